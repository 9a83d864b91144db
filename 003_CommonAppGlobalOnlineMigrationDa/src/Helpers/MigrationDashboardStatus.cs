using WeldeVia.Definitions;

namespace Common.App.Global.Online.MigrationDashboard.Helpers
{
    public class MigrationDashboardStatus
    {
        // Data to save in the JSON
        public bool SyncRebToSmcTriggered { get; set; }
        public bool MigrationCompleted { get; set; }
        public ClientMigrationInfo.StateEnum State { get; set; }

        /// <summary>
        /// Copy from client info object to JSON data.
        /// </summary>
        public void CopyFromClientMigrationInfo(ClientMigrationInfo clientMigrationInfo)
        {
            // Stored as a bool, so any job text other than "Erledigt" is saved as not triggered.
            SyncRebToSmcTriggered = clientMigrationInfo.JobSyncInvoiceReceiptBookToSmc == "Erledigt";
            MigrationCompleted = clientMigrationInfo.Completed;
            State = clientMigrationInfo.State;
        }

        /// <summary>
        /// Copy from JSON data to client info object.
        /// </summary>
        public void CopyToClientMigrationInfo(ClientMigrationInfo clientMigrationInfo)
        {
            // Loading turns false into "Optional", so any other original text is not restored.
            clientMigrationInfo.JobSyncInvoiceReceiptBookToSmc = SyncRebToSmcTriggered ? "Erledigt" : "Optional";
            clientMigrationInfo.Completed = MigrationCompleted;
            clientMigrationInfo.State = State;
        }

    }
}
