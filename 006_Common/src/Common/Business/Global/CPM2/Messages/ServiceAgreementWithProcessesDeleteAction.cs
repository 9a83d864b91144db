using System;
using System.IO;
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using ProtoBuf;
using WeldeVia.Definitions;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
    /// <summary>
    /// Builds a command that deletes a service agreement together with its processes and uploads it
    /// as a protobuf file.
    /// </summary>
    public class ServiceAgreementWithProcessesDeleteAction : SchedulerAction
    {
        private readonly string _actionName = nameof(ServiceAgreementWithProcessesDeleteCommand);

        protected override string ActionName => _actionName;

        protected override void ExecuteCore(IBOLibrary library)
        {
            // Empty until created, so only a file made by this run is deleted.
            string tempFile = String.Empty;
            try
            {
                // Sende Daten über das UpDown Portal, wenn die Datei größer ist, als der konfigurierte Websender damit umgehen kann.
                SendDataOverPortal = true;

                // Wenn diese Eigenschaft auf "true" gesetzt ist, wird verhindert, dass der Upload an Client Mandanten gesendet wird,
                // N heißt es an OnPremise.
                IsCpm2Message = true;

                // Werte aus den Actionsproperties holen
                // Die CPM Tenant-Id; muss übergeben werden.
                ActionProperty tenantIdActionProperty;
                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out tenantIdActionProperty))
                    throw new ArgumentException(string.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.TenantId));

                // Die Mandantennummer; muss übergeben werden.
                ActionProperty mandantIdActionProperty;
                if (!TryGetProperty(ActionPropertyName.MandantId.ToString(), out mandantIdActionProperty))
                    throw new ArgumentException(string.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.MandantId));

                uint mandantId;
                // Rejects a negative or non-numeric client number before any lookup.
                if (!uint.TryParse(mandantIdActionProperty.Value, out mandantId))
                    throw new ArithmeticException("Fehler bei der Konvertierung von \"" + mandantIdActionProperty.Value + "\" zu einer Zahl.");

                // Die ServiceAgreementId; muss übergeben werden.
                ActionProperty serviceAgreementIdActionProperty;
                if (!TryGetProperty(ActionPropertyName.ServiceAgreementId.ToString(),
                    out serviceAgreementIdActionProperty))
                    throw new ArgumentException(string.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.ServiceAgreementId));

                // Die MandantOrgId; muss übergeben werden.
                ActionProperty mandantOrgIdActionProperty;
                // The service identifies the client by this org id, while the local lookup uses
                // the client number.
                if (!TryGetProperty(ActionPropertyName.MandantOrgId.ToString(), out mandantOrgIdActionProperty))
                    throw new ArgumentException(string.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.MandantOrgId));

                // Die OperationId kann fehlen
                ActionProperty operationIdActionProperty;
                // Optional; null is passed on.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out operationIdActionProperty);
                // Die OperationTags kann fehlen
                ActionProperty operationTagsActionProperty;
                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out operationTagsActionProperty);

                // The org id and the agreement id are passed on unchecked as strings.
                ServiceAgreementWithProcessesDeleteCommand saspc = GetServiceAgreementWithProcessesDeleteCommand(library,
                    tenantIdActionProperty, operationIdActionProperty, operationTagsActionProperty, mandantId,
                    mandantOrgIdActionProperty.Value, serviceAgreementIdActionProperty.Value,
                    out String mandantName);
                if (saspc == null)
                    return; // dann ist der Mandant kein CPM Mandant

                // Created only after all required inputs are present.
                tempFile = Path.GetTempFileName();
                using (FileStream stream = File.OpenWrite(tempFile))
                {
                    // Written as protobuf and flushed on Close before the upload.
                    Serializer.Serialize(stream, saspc);
                    stream.Close();
                }

                MessageDescription md = CreateMessageDescription(_actionName, "", "PracticeManagementDomain",
                    "sdn.intl.domain.cpm");

                if (md == null)
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");

                // The client name is appended to tell messages apart.
                md.Description = _actionName + " " + mandantName;
                md.ClientNo = mandantId;
                md.messageId = FillCommandHelper.GetMessageId(md.messageId, operationIdActionProperty);
                if (!UploadFile(tempFile, md))
                    throw new ApplicationException($"Fehler beim Upload der Datei '{tempFile}' zu DORRINEX Online.",
                        Exception);
            }
            finally
            {
                // Deletes the temp file whether the upload succeeded or failed.
                if (!String.IsNullOrEmpty(tempFile) && File.Exists(tempFile))
                    File.Delete(tempFile);
            }
        }

        /// <summary>
        /// Ermittelt aus den übergebenen Values das CPM Command
        /// </summary>
        /// <param name="library">Die WeldeVia Bibliothek; darf nicht null sein</param>
        /// <param name="tenantId">Die Tenant-Id; darf nicht null sein</param>
        /// <param name="operationId">Die Operation-Id; darf null sein</param>
        /// <param name="operationTags">Die Operation-Tag; darf null sein</param>
        /// <param name="mandantNr">Die Mandantennummer</param>
        /// <param name="mandantOrgId">Die MandantOrgId; darf nicht null sein</param>
        /// <param name="serviceAgreementId">Die ServiceAgreementId; darf nicht null sein</param>
        /// <param name="mandantName">Out: Der Mandantenname</param>
        public ServiceAgreementWithProcessesDeleteCommand GetServiceAgreementWithProcessesDeleteCommand(
            IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, uint mandantNr,
            string mandantOrgId, string serviceAgreementId, out String mandantName)
        {
            // Out parameter assigned before a possible throw.
            mandantName = "";
            var command = new ServiceAgreementWithProcessesDeleteCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };

            // The client is looked up only for its name and to make sure it exists; the command
            // carries the org id.
            IMandant m = library.GetMandant(mandantNr, false);

            if (m == null)
            {
                throw new ApplicationException($"Mandant Nr. {mandantNr} existiert nicht");
            }
            mandantName = m.GetKurzbezeichnung();

            // ClientId holds the org id, not the numeric client number.
            command.ServiceAgreementDelete = new ServiceAgreementDelete()
            {
                ClientId = new Uuid
                {
                    Value = mandantOrgId,
                },

                ServiceAgreementId = new Uuid
                {
                    Value = serviceAgreementId,
                }
            };

            return command;
        }
    }
}
