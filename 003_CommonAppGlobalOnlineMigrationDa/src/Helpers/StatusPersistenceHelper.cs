/*
 * Saves, loads and deletes each client's migration dashboard state as one record in the reserve
 * data container of that client's mandant. Every entry point opens a BoLibraryConnectionHelper,
 * fetches the mandant by ClientOrganizationId and works on the record at index 0 of the
 * EnumDbDataType.Reserve container. Saving copies ClientMigrationInfo fields into a
 * MigrationDashboardStatus, serializes it into that record while the record is locked, and stores
 * it. Loading deserializes the record and copies the values back onto the bound item, and deleting
 * removes the record under a lock. Clients without an organization id are skipped, and errors
 * while handling a record are traced and shown in a message box titled with the view title.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrinex.Diagnostics;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;

namespace Common.App.Global.Online.MigrationDashboard.Helpers
{
    internal class StatusPersistenceHelper
    {
        /// <summary>
        /// Caption for every error message box this helper shows.
        /// </summary>
        private readonly string _viewTitle;

        internal StatusPersistenceHelper(string viewTitle)
        {
            Static.Trace.TraceInformation($"StatusPersistenceHelper: ctor.");
            _viewTitle = viewTitle;
        }

        /// <summary>
        /// Unlike the list overload, this saves regardless of State or Completed. It does nothing
        /// for a null client or a client without an organization id.
        /// </summary>
        internal void SaveStatus(ClientMigrationInfo? clientMigrationInfo)
        {
            Static.Trace.TraceInformation($"StatusPersistenceHelper: SaveStatus(). client={clientMigrationInfo?.ClientNumber}.");
            if(clientMigrationInfo != null)
            {
                if (clientMigrationInfo.ClientOrganizationId.HasValue)
                {
                    using (BoLibraryConnectionHelper boHelper = new())
                    {
                        // Declared inside the helper's block, so the mandant is disposed before
                        // the connection helper that produced it.
                        using var mandant = boHelper.BoLibrary.GetMandant(clientMigrationInfo.ClientOrganizationId.Value);

                        SaveStatusToMandant(mandant, clientMigrationInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Opens one connection helper and reuses it for the whole list, rather than one per
        /// client.
        /// </summary>
        internal void SaveStatus(BindingList<ClientMigrationInfo>? clientMigrationInfos)
        {
            Static.Trace.TraceInformation($"StatusPersistenceHelper: SaveStatus().");
            if (clientMigrationInfos != null)
            {
                using (BoLibraryConnectionHelper boHelper = new())
                {
                    foreach (var clientMigrationInfo in clientMigrationInfos)
                    {
                        if (clientMigrationInfo.ClientOrganizationId.HasValue)
                        {
                            // Only clients that have progressed get a record. For example, State
                            // open, a sync job value other than "Erledigt" and Completed false is
                            // skipped, so untouched clients leave nothing in their mandant.
                            if ((clientMigrationInfo.State != ClientMigrationInfo.StateEnum.open) || clientMigrationInfo.JobSyncInvoiceReceiptBookToSmc.Equals("Erledigt") || clientMigrationInfo.Completed)
                            {
                                using var mandant = boHelper.BoLibrary.GetMandant(clientMigrationInfo.ClientOrganizationId.Value);

                                SaveStatusToMandant(mandant, clientMigrationInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the bound items in place. A client with no stored record, or whose record
        /// deserializes to null, keeps its current values. Each client has its own try, so one
        /// failure is reported and the loop goes on to the next client.
        /// </summary>
        public void LoadStatus(BindingList<ClientMigrationInfo>? clientMigrationInfos)
        {
            Static.Trace.TraceInformation($"StatusPersistenceHelper: LoadStatus().");
            if (clientMigrationInfos != null)
            {
                using (BoLibraryConnectionHelper boHelper = new())
                {
                    foreach (var clientMigrationInfo in clientMigrationInfos)
                    {
                        if (clientMigrationInfo.ClientOrganizationId.HasValue)
                        {
                            using var mandant = boHelper.BoLibrary.GetMandant(clientMigrationInfo.ClientOrganizationId.Value);

                            try
                            {
                                // A null mandant makes the container and the record null, so the
                                // client is left unchanged.
                                var dbContainer = mandant?.GetDataContainer(EnumDbDataType.Reserve);

                                // We use an empty one in Idx 0 with a unique identifieable.
                                var dbData = ((dbContainer?.GetAnzahl() ?? 0) > 0) ? dbContainer?.GetAt(0) : null;

                                var clientMigrationState = dbData?.DeserializeData<MigrationDashboardStatus>();
                                if (clientMigrationState != null)
                                {
                                    Static.Trace.TraceInformation($"StatusPersistenceHelper: LoadStatus(). Found data for client {clientMigrationInfo.ClientNumber} in DB. " +
                                                                  $"SyncRebToSmcTriggered={clientMigrationState.SyncRebToSmcTriggered}, " +
                                                                  $"MigrationCompleted={clientMigrationState.MigrationCompleted}, " +
                                                                  $"State={clientMigrationState.State}");

                                    // Copies the stored fields onto the same object the grid is
                                    // bound to, replacing values that were set when the list was
                                    // built.
                                    clientMigrationState.CopyToClientMigrationInfo(clientMigrationInfo);
                                }
                            }
                            catch (Exception ex)
                            {
                                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, -1,
                                    $"StatusPersistenceHelper: {nameof(LoadStatus)}() for client {clientMigrationInfo.ClientNumber}. Error deserializing MigrationDashboardStatus. ex={ex}");

                                // The message box is modal, so each failing client stops the loop
                                // until the user confirms.
                                MessageBox.Show($"Fehler beim Laden der Migrationsdaten für Mandant {clientMigrationInfo.ClientNumber}:\n{ex}).", _viewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the record at index 0 only if it exists. An empty or missing container is a
        /// silent no-op.
        /// </summary>
        internal void DeleteStatus(ClientMigrationInfo? clientMigrationInfo)
        {
            Static.Trace.TraceInformation($"StatusPersistenceHelper: DeleteStatus(). client={clientMigrationInfo?.ClientNumber}.");
            if (clientMigrationInfo != null)
            {
                if (clientMigrationInfo.ClientOrganizationId.HasValue)
                {
                    using (BoLibraryConnectionHelper boHelper = new())
                    {
                        using var mandant = boHelper.BoLibrary.GetMandant(clientMigrationInfo.ClientOrganizationId.Value);

                        try
                        {
                            var dbContainer = mandant?.GetDataContainer(EnumDbDataType.Reserve);

                            // We use an empty one in Idx 0 with a unique identifieable.
                            var dbData = ((dbContainer?.GetAnzahl() ?? 0) > 0) ? dbContainer?.GetAt(0) : null;
                            if (dbData != null)
                            {
                                // The record is deleted only while this code holds its lock. If
                                // Lock returns false, the record stays and the user is told it is
                                // already locked.
                                if (dbData.Lock())
                                {
                                    dbContainer.Loesche(dbData);
                                    dbData.UnLock();
                                }
                                else
                                {
                                    Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, -1,
                                    $"StatusPersistenceHelper: {nameof(DeleteStatus)}() for client {clientMigrationInfo.ClientNumber}. Error locking IDbData.");

                                    MessageBox.Show($"Fehler beim Löschen der Migrationsdaten für Mandant {clientMigrationInfo.ClientNumber}: Objekt ist bereits gelockt.",
                                        _viewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, -1,
                                $"StatusPersistenceHelper: {nameof(DeleteStatus)}() for client {clientMigrationInfo.ClientNumber}. Error deleting MigrationDashboardStatus. ex={ex}");

                            MessageBox.Show($"Fehler beim Löschen der Migrationsdaten für Mandant {clientMigrationInfo.ClientNumber}:\n{ex}).", _viewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike load and delete, this creates the record when none exists. It never throws to the
        /// caller, because every failure ends in a trace entry and a message box.
        /// </summary>
        private void SaveStatusToMandant(IMandant? mandant, ClientMigrationInfo clientMigrationInfo)
        {
            Static.Trace.TraceInformation($"StatusPersistenceHelper: {nameof(this.SaveStatusToMandant)}(). mandant={mandant?.MandantNr}.");

            try
            {
                var dbContainer = mandant?.GetDataContainer(EnumDbDataType.Reserve);

                // We use an empty one in Idx 0 with a unique identifieable.
                var dbData = ((dbContainer?.GetAnzahl() ?? 0) > 0) ? dbContainer?.GetAt(0) : dbContainer?.Add(typeof(MigrationDashboardStatus).ToString());

                if (dbData != null)
                {
                    if (dbData.Lock())
                    {
                        MigrationDashboardStatus clientMigrationState = new();
                        clientMigrationState.CopyFromClientMigrationInfo(clientMigrationInfo);

                        // SerializeData returns a number. A value above 0 counts as success, and a
                        // value of 0 or below is shown to the user as an error code.
                        var result = dbData.SerializeData(clientMigrationState);
                        if (result > 0)
                        {
                            // Serializing only fills the record, and Store is the step that
                            // persists it. A false result means nothing was written.
                            if (!dbData.Store())
                            {
                                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, -1,
                                    $"StatusPersistenceHelper: {nameof(this.SaveStatusToMandant)}() for client {clientMigrationInfo.ClientNumber}. Error storing IDbData.");

                                MessageBox.Show($"Fehler beim Speichern der Migrationsdaten für Mandant {clientMigrationInfo.ClientNumber}: Objekt konnte nicht gespeichert werden.", _viewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, -1,
                                $"StatusPersistenceHelper: {nameof(this.SaveStatusToMandant)}() for client {clientMigrationInfo.ClientNumber}. Error serializing MigrationDashboardStatus. result={result}");

                            MessageBox.Show($"Fehler beim Speichern der Migrationsdaten für Mandant {clientMigrationInfo.ClientNumber}: Objekt ist nicht serialisierbar (Fehler {result}).", _viewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Reached after both the success branch and the error branches, so the
                        // lock is released after a serialization or store failure as well.
                        dbData.UnLock();
                    }
                    else
                    {
                        Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, -1,
                            $"StatusPersistenceHelper: {nameof(this.SaveStatusToMandant)}() for client {clientMigrationInfo.ClientNumber}. Error locking IDbData.");

                        MessageBox.Show($"Fehler beim Speichern der Migrationsdaten für Mandant {clientMigrationInfo.ClientNumber}: Objekt ist bereits gelockt.", _viewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, -1,
                    $"StatusPersistenceHelper: {nameof(this.SaveStatusToMandant)}() for client {clientMigrationInfo.ClientNumber}. Error serializing MigrationDashboardStatus. ex={ex}");

                MessageBox.Show($"Fehler beim Speichern der Migrationsdaten für Mandant {clientMigrationInfo.ClientNumber}:\n{ex}).", _viewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
