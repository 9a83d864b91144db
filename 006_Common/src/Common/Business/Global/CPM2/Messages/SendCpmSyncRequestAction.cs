/*
 * Sends a sync request that carries only a command header, built from TenantId and the optional
 * OperationId and OperationTags. The request goes through the same temporary-file and upload path
 * as the other actions. ExecuteCore logs any exception with LogError, rethrows it unchanged, and
 * deletes the temporary file afterwards.
 */
using System;
using Common.Foundation.SDNFileUpload;
using WeldeVia.Definitions;
using System.IO;
using eldetec.cpm.api.proto3;
using Common.Foundation.Global.ConnectSDN;
using Common.SDMessage.CPM2.Messages;

namespace Common.Business.Global.CPM2.Messages
{
    public class SendCpmSyncRequestAction : SchedulerAction
    {
        private readonly string _actionName = "SendCpmSyncRequestCommand";
        protected override string ActionName => _actionName;

        protected override void ExecuteCore(IBOLibrary library)
        {
            var command_file_path = string.Empty;
            try
            {
                SendDataOverPortal = true;
                IsCpm2Message = true;

                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out var tenantId))
                {
                    throw new ArgumentException(string.Format("Das ActionProperty \"{0}\" fehlt!", ActionPropertyName.TenantId));
                }

                TryGetProperty(ActionPropertyName.OperationId.ToString(), out var operationId);

                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out var operationTags);

                // GetSendCpmSyncRequest is protected virtual and receives the library, so a
                // subclass can override it to fill the request; this version builds the header
                // alone.
                var sendCpmSyncRequest = GetSendCpmSyncRequest(library, tenantId, operationId, operationTags);

                command_file_path = Path.GetTempFileName();

                using (var file = File.OpenWrite(command_file_path))
                {
                    ProtoBuf.Serializer.Serialize(file, sendCpmSyncRequest);
                    file.Close();
                }

                var messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");
                if (messageDescription == null)
                {
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription!");
                }

                // The description is just the action name, with no extra text.
                messageDescription.Description = _actionName;

                messageDescription.ClientNo = 0;
                messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationId);

                if (!UploadFile(command_file_path, messageDescription))
                {
                    throw new ApplicationException("Fehler beim Upload der Datei '" + command_file_path + "' zu DORRINEX OneClick!");
                }
            }
            catch (Exception ex)
            {
                LogError("Fehler in SendCpmSyncRequestAction.ExecuteCore: ", ex);
                // A bare throw keeps the original stack trace, and the finally block below still
                // runs after the rethrow.
                throw;
            }
            finally
            {
                if (!string.IsNullOrEmpty(command_file_path) && File.Exists(command_file_path))
                {
                    File.Delete(command_file_path);
                }
            }
        }

        protected virtual SendCpmSyncRequestCommand GetSendCpmSyncRequest(IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags)
        {
            return new SendCpmSyncRequestCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };
        }
    }
}
