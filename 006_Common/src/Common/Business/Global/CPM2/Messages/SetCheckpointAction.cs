/*
 * Builds a protobuf SetCheckpointCommand from the Checkpoints list and the action's properties,
 * writes it to a temporary file and uploads that file with a message description. ExecuteCore
 * first validates its inputs, then calls GetSetCheckpointCommand, serializes the result, fills in
 * the description and uploads. A finally block removes the temporary file whatever the outcome.
 * Checkpoints must be filled before the action runs, because an empty or null list is rejected.
 */
using Common.Foundation.SDNFileUpload;
using Common.Foundation.Global.ConnectSDN;
using WeldeVia.Definitions;
using System;
using System.Collections.Generic;
using System.IO;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
    public class SetCheckpointAction : SchedulerAction
    {
        public class Checkpoint
        {
            public string GUID { get; set; }
            public DateTime Stichtag { get; set; }
            public bool Erledigt { get; set; }
        }

        /// <summary>
        /// Passed to the header helper and to CreateMessageDescription, and used as the start of
        /// the description text.
        /// </summary>
        private readonly string _actionName = "SetCheckpointCommand";

        protected override string ActionName
        {
            get
            {
                return _actionName;
            }
        }

        public List<Checkpoint> Checkpoints { get; set; } = new List<Checkpoint>();

        protected override void ExecuteCore(IBOLibrary library)
        {
            var tempFile = string.Empty;

            try
            {
                this.SendDataOverPortal = true;
                this.IsCpm2Message = true;

                if (Checkpoints == null || Checkpoints.Count == 0)
                    throw new ArgumentException("Es wurden keine Checkpoints übergeben.");

                // TenantId and MandantOrgId are required and throw when missing. MandantId is
                // optional and stays 0 when it is absent or not an integer. OperationId and
                // OperationTags are passed on as whatever TryGetProperty yields.
                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out var accountId))
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt.");

                int mandantId = 0;
                if (TryGetProperty(ActionPropertyName.MandantId.ToString(), out var actionProperty))
                    int.TryParse(actionProperty.Value, out mandantId);

                if (!TryGetProperty(ActionPropertyName.MandantOrgId.ToString(), out var mandantOrgIdActionProperty))
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.MandantOrgId}\" fehlt.");
                if (!Guid.TryParse(mandantOrgIdActionProperty.Value, out var mandantOrgId))
                    throw new ArithmeticException($"Fehler bei der Konvertierung der {ActionPropertyName.MandantOrgId} \"{mandantOrgIdActionProperty.Value}\" zu einer GUID");

                TryGetProperty(ActionPropertyName.OperationId.ToString(), out var operationId);
                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out var operationTags);

                var cmd = GetSetCheckpointCommand(library, accountId, operationId, operationTags, mandantOrgId);
                if (cmd == null)
                    return;

                // Nachricht als Datei speichern
                tempFile = Path.GetTempFileName();
                // Path.GetTempFileName has already created the file empty, so after this write the
                // file holds only the serialized command.
                using (var file = File.OpenWrite(tempFile))
                {
                    ProtoBuf.Serializer.Serialize(file, cmd);
                    file.Close();
                }

                // MessageDescription holen
                var description = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");
                if (description == null)
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");

                description.Description = _actionName ?? "";
                description.ClientNo = 0;

                // Example: MandantId "17" gives the description "SetCheckpointCommand für Mandant
                // Nr. 17" and ClientNo 17. A missing or non-numeric MandantId keeps the plain
                // action name and ClientNo 0.
                if (mandantId != 0)
                {
                    description.Description += $" für Mandant Nr. {mandantId}";
                    description.ClientNo = (uint)mandantId;
                }

                // Derives the message id from the id the description was created with and from the
                // optional OperationId property.
                description.messageId = FillCommandHelper.GetMessageId(description.messageId, operationId);

                // Datei hochladen
                if (!UploadFile(tempFile, description))
                    throw new ApplicationException($"Fehler beim Upload der Datei '{tempFile}' zu DORRINEX Online.", Exception);
            }
            finally
            {
                // tempFile is still empty when validation or command building fails, so deletion
                // is attempted only after the file exists.
                if (!string.IsNullOrEmpty(tempFile) && File.Exists(tempFile))
                    File.Delete(tempFile);
            }
        }

        public SetCheckpointCommand GetSetCheckpointCommand(IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, Guid clientId)
        {
            // The application id depends only on the library's source type: one Implementierung
            // member gets one value, and all other types get the other.
            var applicationIdString = library.SourceType == Implementierung.Dorrinex
                ? "<ONLINE_APPLICATION_ID>"    // DORRINEX Online
                : "<BUSINESS_ONLINE_APPLICATION_ID>";   // DORRINEX Business Online

            // The client id is the target GUID in Guid.ToString() default form, which is lowercase
            // with hyphens.
            var result = new SetCheckpointCommand
            {
                // Command Header
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName),

                // Application
                ApplicationId = new Uuid
                {
                    Value = applicationIdString
                },

                //Client (Zielmandant)
                ClientId = new Uuid
                {
                    Value = clientId.ToString()
                }
            };

            // Checkpoints are copied in list order. Each GUID string becomes the checkpoint id
            // without a check, Erledigt becomes Done, and the helper converts Stichtag into
            // ModificationDate.
            foreach (var checkpoint in Checkpoints)
            {
                result.Checkpoints.Add(new eldetec.cpm.api.proto3.Checkpoint
                {
                    CheckpointId = new Uuid { Value = checkpoint.GUID },
                    Done = checkpoint.Erledigt,
                    ModificationDate = FillCommandHelper.DateTimeToCPMDate(checkpoint.Stichtag)
                });
            }

            return result;
        }
    }
}
