/*
 * Sends the team of one client as a SyncClientTeamCommand serialized with protobuf-net.
 * ExecuteCore requires TenantId and a numeric MandantId, builds the command while writing it into
 * a temp file, and uploads it with a description that names the client. The finally block deletes
 * the temp file, whether or not the upload worked. GetSyncClientTeamCommand looks up the client,
 * throws for an unknown number and fills the team member list under the client's uuid. Failures
 * are logged and rethrown.
 */
using System;
using System.IO;
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using ProtoBuf;
using WeldeVia.Definitions;

namespace Common.Business.Global.CPM2.Messages
{
    public class SyncClientTeamAction : SchedulerAction
    {
        private readonly string _actionName = "SyncClientTeamCommand";
        protected override string ActionName => _actionName;

        protected override void ExecuteCore(IBOLibrary library)
        {
            // Stays empty until a temp file is created, so the finally block only deletes a file
            // this call made.
            var filename = string.Empty;
            try
            {
                SendDataOverPortal = true;
                IsCpm2Message = true;

                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out var tenantProperty))
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt!");

                if (!TryGetProperty(ActionPropertyName.MandantId.ToString(), out var mandantProperty))
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.MandantId}\" fehlt!");
                // A non-numeric or negative MandantId raises ArithmeticException before any file
                // is created.
                if (!uint.TryParse(mandantProperty.Value, out uint mandantNr)) { throw new ArithmeticException("Fehler bei der Konvertierung von \"" + mandantProperty.Value + "\" zu einer Zahl"); }

                // OperationId and OperationTags are optional, and the TryGetProperty results are
                // ignored.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out var operationIdValue);

                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out var operationTags);

                // The file exists before the command is built, so an unknown client throws inside
                // the using block and the finally block still removes the empty file.
                filename = Path.GetTempFileName();
                string mandantName;
                using (var fileStream = File.OpenWrite(filename))
                {
                    var syncClientTeamCommand = GetSyncClientTeamCommand(library, tenantProperty, operationIdValue, operationTags, mandantNr, out mandantName);
                    Serializer.Serialize(fileStream, syncClientTeamCommand);
                    fileStream.Close();
                }
                var messageDescription = CreateMessageDescription(_actionName, $"", "PracticeManagementDomain", "sdn.intl.domain.cpm");
                if (messageDescription == null) { throw new ApplicationException("Fehler beim Anlegen der MessageDescription!"); }

                // The short name from GetSyncClientTeamCommand makes the description name the
                // client.
                messageDescription.Description = _actionName + " " + mandantName;
                messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationIdValue);

                if (!UploadFile(filename, messageDescription))
                {
                    throw new ApplicationException($"Fehler beim Upload der Datei '{filename}' zu DORRINEX OneClick!");
                }
            }
            catch (Exception ex)
            {
                LogError("Fehler in SyncClientTeamAction.ExecuteCore: ", ex);
                // Bare throw keeps the stack trace, and the temp file is still deleted.
                throw;
            }
            finally
            {
                if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
        }

        /// <summary>
        /// Header first, then the client lookup. An unknown number throws ApplicationException
        /// before any team member is added.
        /// </summary>
        public eldetec.cpm.api.proto3.SyncClientTeamCommand GetSyncClientTeamCommand(IBOLibrary library,
            ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, uint mandantNr, out string mandantName)
        {
            var syncClientTeamCommand = new eldetec.cpm.api.proto3.SyncClientTeamCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };

            var rcMandant = library.GetMandant(mandantNr, false);
            if (rcMandant == null) { throw new ApplicationException($"Mandant Nr. {mandantNr} existiert nicht"); }
            mandantName = rcMandant.GetKurzbezeichnung();

            var rcMandantenDaten = rcMandant.GetMandantenInterface(null);
            // Team members are keyed by the client's uuid from GetMandantUuid.
            FillCommandHelper.GetClientTeamMembers(syncClientTeamCommand.ClientTeamMembers, FillCommandHelper.GetMandantUuid(rcMandant), rcMandantenDaten);

            return syncClientTeamCommand;
        }
    }
}
