/*
 * Sends the data of one tax advisor firm as an UpdateTaxAdvisorFirmCommand serialized with
 * protobuf-net. ExecuteCore requires TenantId and a numeric KanzleiId. It builds the command
 * first, writes it into a temp file and uploads it with a description naming the firm. The finally
 * block deletes the temp file, and any failure is logged and rethrown.
 * GetUpdateTaxAdvisorFirmCommand throws when the firm lookup yields no id.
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
    public class UpdateTaxAdvisorFirmAction : SchedulerAction
    {
        private readonly string _actionName = "UpdateTaxAdvisorFirmCommand";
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

                if (!TryGetProperty(ActionPropertyName.KanzleiId.ToString(), out var kanzleiProperty))
                    throw new ArgumentException($"Das ActionProperty {ActionPropertyName.KanzleiId} fehlt!");

                // KanzleiId must parse as an unsigned integer. A value such as "x1" raises
                // ArithmeticException.
                if (!uint.TryParse(kanzleiProperty.Value, out uint kanzleiNr)) 
                    throw new ArithmeticException("Fehler bei der Konvertierung von \"" + kanzleiProperty.Value + "\" zu einer Zahl");

                // OperationId and OperationTags are optional, and the TryGetProperty results are
                // ignored.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out var operationIdValue);

                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out var operationTags);

                // The command is built before the temp file exists, so an unknown firm throws
                // without creating a file.
                var updateTaxAdvisorFirmCommand = GetUpdateTaxAdvisorFirmCommand(library, tenantProperty, operationIdValue, operationTags, kanzleiNr, out var kanzleiName);

                filename = Path.GetTempFileName();
                using (var fileStream = File.OpenWrite(filename))
                {
                    Serializer.Serialize(fileStream, updateTaxAdvisorFirmCommand);
                    fileStream.Close();
                }
                var messageDescription = CreateMessageDescription(_actionName, $"", "PracticeManagementDomain", "sdn.intl.domain.cpm");
                if (messageDescription == null) { throw new ApplicationException("Fehler beim Anlegen der MessageDescription!"); }

                // kanzleiName comes from the lookup, or from the firm's Name when the lookup gave
                // none.
                messageDescription.Description = _actionName + " " + kanzleiName;
                messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationIdValue);

                if (!UploadFile(filename, messageDescription))
                {
                    throw new ApplicationException($"Fehler beim Upload der Datei '{filename}' zu DORRINEX OneClick!");
                }
            }
            catch (Exception ex)
            {
                LogError("Fehler in UpdateTaxAdvisorFirmAction.ExecuteCore: ", ex);
                // Bare throw keeps the stack trace, and the finally block still cleans up.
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

        public UpdateTaxAdvisorFirmCommand GetUpdateTaxAdvisorFirmCommand(IBOLibrary library,
            ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, uint kanzleiNr, out string kanzleiName)
        {
            var command = new UpdateTaxAdvisorFirmCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };

            // Returns the firm together with its optional id and name through out parameters.
            command.TaxAdvisorFirm = FillCpmTaxAdvisorFirm.GetTaxAdvisorFirm(library, kanzleiNr, out var kanzleiId, out kanzleiName);
            // A missing id means the firm number was not found, and the command is not returned.
            if (!kanzleiId.HasValue) throw new ApplicationException($"Kanzlei Nr. {kanzleiNr} existiert nicht");
            // An empty or null name falls back to the firm's own Name, so the description still
            // names the firm.
            if (string.IsNullOrEmpty(kanzleiName)) kanzleiName = command.TaxAdvisorFirm.Name;

            return command;
        }
    }
}
