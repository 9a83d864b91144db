/*
 * Builds a CreateOrUpdateContactCommand for one client and uploads it as a protobuf message.
 * ExecuteCore checks the required TenantId and MandantId properties and parses the client number.
 * GetCreateOrUpdateContactCommand then fills only the command header, looks up the client and
 * returns its short name. The command is serialized into a temp file, described and uploaded, and
 * the finally block deletes the temp file. Any failure is logged and rethrown.
 */
using System;
using System.IO;
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using ProtoBuf;
using WeldeVia.Definitions;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
    public class CreateOrUpdateContactAction : SchedulerAction
    {
        private readonly string _actionName = "CreateOrUpdateContactCommand";
        protected override string ActionName => _actionName;

        protected override void ExecuteCore(IBOLibrary library)
        {
            // Starts empty so the finally block can tell whether a temp file was ever created.
            var filename = string.Empty;
            try
            {
                SendDataOverPortal = true;
                IsCpm2Message = true;
                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out var tenantProperty))
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt!");

                if (!TryGetProperty(ActionPropertyName.MandantId.ToString(), out var mandantProperty))
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.MandantId}\" fehlt!");
                // MandantId must parse as an unsigned integer. A value such as "-3" or "12a"
                // raises ArithmeticException before any file exists.
                if (!uint.TryParse(mandantProperty.Value, out uint mandantNr)) { throw new ArithmeticException("Fehler bei der Konvertierung von \"" + mandantProperty.Value + "\" zu einer Zahl"); }

                // OperationId and OperationTags are optional, and the TryGetProperty result is
                // ignored. Whatever the out values hold goes on to the header and to the message
                // id.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out var operationIdValue);

                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out var operationTags);

                // The temp file is created before the command is built. If the client is not
                // found, the call throws inside the using block and the finally block still
                // removes the empty file.
                filename = Path.GetTempFileName();
                string mandantName;
                using (var fileStream = File.OpenWrite(filename))
                {
                    var command = GetCreateOrUpdateContactCommand(library, tenantProperty, operationIdValue, operationTags, mandantNr, out mandantName);
                    Serializer.Serialize(fileStream, command);
                    fileStream.Close();
                }
                var messageDescription = CreateMessageDescription(_actionName, $"", "PracticeManagementDomain", "sdn.intl.domain.cpm");
                if (messageDescription == null) { throw new ApplicationException("Fehler beim Anlegen der MessageDescription!"); }

                // The short name comes back through the out parameter, so the description names
                // the client.
                messageDescription.Description = _actionName + " " + mandantName;
                messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationIdValue);

                if (!UploadFile(filename, messageDescription))
                {
                    throw new ApplicationException($"Fehler beim Upload der Datei '{filename}' zu DORRINEX OneClick!");
                }
            }
            catch (Exception ex)
            {
                LogError("Fehler in CreateOrUpdateContactAction.ExecuteCore: ", ex);
                // Bare throw keeps the original stack trace, and the finally block still runs.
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
        /// Sets the header from the tenant and operation properties, then looks up the client by
        /// number. An unknown number throws ApplicationException.
        /// </summary>
        public eldetec.cpm.api.proto3.CreateOrUpdateContactCommand GetCreateOrUpdateContactCommand(IBOLibrary library,
            ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, uint mandantNr, out string mandantName)
        {
            var command = new eldetec.cpm.api.proto3.CreateOrUpdateContactCommand();
            command.Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName);

            var rcMandant = library.GetMandant(mandantNr, false);
            if (rcMandant == null) { throw new ApplicationException($"Mandant Nr. {mandantNr} existiert nicht"); }
            mandantName = rcMandant.GetKurzbezeichnung();

            var rcMandantenDaten = rcMandant.GetMandantenInterface(null);

            return command;
        }
    }
}
