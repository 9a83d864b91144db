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
    /// Builds a stop command for one process of a service agreement and uploads it as a protobuf
    /// file.
    /// </summary>
    public class ServiceAgreementStopProcessAction : SchedulerAction
    {
        private readonly string _actionName = nameof(ServiceAgreementStopProcessCommand);

        protected override string ActionName => _actionName;

        protected override void ExecuteCore(IBOLibrary library)
        {
            // Empty until a temp file is created, so the finally block never deletes a file it did
            // not create.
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
                    throw new ArgumentException(String.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.TenantId));

                // Die Mandantennummer; muss übergeben werden.
                ActionProperty mandantIdActionProperty;
                if (!TryGetProperty(ActionPropertyName.MandantId.ToString(), out mandantIdActionProperty))
                    throw new ArgumentException(String.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.MandantId));

                uint mandantId;
                // Only a non-negative number that fits in uint passes; anything else aborts before
                // any file is written.
                if (!uint.TryParse(mandantIdActionProperty.Value, out mandantId))
                    throw new ArithmeticException("Fehler bei der Konvertierung von \"" + mandantIdActionProperty.Value + "\" zu einer Zahl.");

                // Die ServiceAgreementId; muss übergeben werden.
                ActionProperty serviceAgreementIdActionProperty;
                if (!TryGetProperty(ActionPropertyName.ServiceAgreementId.ToString(),
                    out serviceAgreementIdActionProperty))
                    throw new ArgumentException(String.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.ServiceAgreementId));

                // Die VorgangsId; muss übergeben werden.
                ActionProperty processIdActionProperty;
                if (!TryGetProperty(ActionPropertyName.VorgangsId.ToString(), out processIdActionProperty))
                    throw new ArgumentException(String.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.VorgangsId));

                // Das Endedatum; muss nicht übergeben werden.
                string endDate = string.Empty;
                // EndeDatum is optional; without it the effective date is sent as an empty string.
                ActionProperty processEndDateActionProperty;
                // The value is taken as it stands, with no date parsing, unlike the start date of
                // the restart action.
                if (TryGetProperty(ActionPropertyName.EndeDatum.ToString(), out processEndDateActionProperty))
                    endDate = processEndDateActionProperty.Value;

                // Die OperationId kann fehlen
                ActionProperty operationIdActionProperty;
                // Optional; null is passed through to the header and the message id.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out operationIdActionProperty);
                // Die OperationTags kann fehlen
                ActionProperty operationTagsActionProperty;
                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out operationTagsActionProperty);

                // Throws if the client number is unknown; returns the client name for the
                // description.
                ServiceAgreementStopProcessCommand saspc = GetServiceAgreementStopProcessCommand(library,
                    tenantIdActionProperty, operationIdActionProperty, operationTagsActionProperty, mandantId,
                    serviceAgreementIdActionProperty.Value, processIdActionProperty.Value, endDate,
                    out String mandantName);

                if (saspc == null)
                    return; // dann ist der Mandant kein CPM Mandant

                // Created only after every required property has passed its checks.
                tempFile = Path.GetTempFileName();
                using (FileStream stream = File.OpenWrite(tempFile))
                {
                    // Protobuf serialization; Close flushes the stream before the upload reads the
                    // file.
                    Serializer.Serialize(stream, saspc);
                    stream.Close();
                }

                MessageDescription md = CreateMessageDescription(_actionName, "", "PracticeManagementDomain",
                    "sdn.intl.domain.cpm");

                if (md == null)
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");

                // The client name makes messages for different clients distinguishable.
                md.Description = _actionName + " " + mandantName;
                md.ClientNo = mandantId;
                // Uses the OperationId when one is given.
                md.messageId = FillCommandHelper.GetMessageId(md.messageId, operationIdActionProperty);
                if (!UploadFile(tempFile, md))
                    throw new ApplicationException($"Fehler beim Upload der Datei '{tempFile}' zu DORRINEX Online.",
                        Exception);
            }
            finally
            {
                // Cleans up the temp file on every exit path after it was created.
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
        /// <param name="serviceAgreementId">Die ServiceAgreementId; darf nicht null sein</param>
        /// <param name="vorgangsId">Die Vorgangs-Id; darf nicht null sein</param>
        /// <param name="endeDatum">Das Endedatum; darf null sein</param>
        /// <param name="mandantName">Out: Der Mandantenname</param>
        public ServiceAgreementStopProcessCommand GetServiceAgreementStopProcessCommand(IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, uint mandantNr,
            string serviceAgreementId, string vorgangsId, string endeDatum, out String mandantName)
        {
            // Assigned before any throw, as the out parameter requires.
            mandantName = "";
            var command = new ServiceAgreementStopProcessCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };

            // An unknown client number stops the action with an exception.
            IMandant m = library.GetMandant(mandantNr, false);

            if (m == null)
            {
                throw new ApplicationException($"Mandant Nr. {mandantNr} existiert nicht");
            }
            mandantName = m.GetKurzbezeichnung();

            // The end date string goes unchanged into LocalDate, so its format must already match
            // what the service expects.
            command.ProcessesToStop = new StopProcess
            {
                EffectiveDate = new LocalDate
                {
                    Value = endeDatum,
                },

                ProcessMasterId = new Uuid
                {
                    Value = vorgangsId,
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
