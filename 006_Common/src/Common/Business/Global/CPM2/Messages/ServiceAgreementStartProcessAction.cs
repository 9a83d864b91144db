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
    /// Builds a restart command for one process of a service agreement from the action properties
    /// and uploads it as a protobuf file.
    /// </summary>
    public class ServiceAgreementStartProcessAction : SchedulerAction
    {
        /// <summary>
        /// The message type and the header name come from the restart command, not from the class
        /// name.
        /// </summary>
        private readonly string _actionName = nameof(ServiceAgreementRestartProcessCommand);

        protected override string ActionName => _actionName;

        protected override void ExecuteCore(IBOLibrary library)
        {
            // Stays empty until the temp file exists, so an early throw or return leaves nothing
            // to delete.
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
                // Only a non-negative number that fits in uint is accepted; for example "-1" or
                // "abc" fails here.
                if (!uint.TryParse(mandantIdActionProperty.Value, out mandantId))
                    throw new ArithmeticException("Fehler bei der Konvertierung von \"" + mandantIdActionProperty.Value + "\" zu einer Zahl");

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

                // Das Startdatum; muss übergeben werden.
                ActionProperty processStartDateActionProperty;
                if (!TryGetProperty(ActionPropertyName.ProcessStartDate.ToString(), out processStartDateActionProperty))
                    throw new ArgumentException(String.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.ProcessStartDate));
                DateTime startDate;
                // Parsed with the current culture's rules, so the accepted date format depends on
                // the machine running the scheduler.
                if (!DateTime.TryParse(processStartDateActionProperty.Value, out startDate))
                    throw new ArgumentException(String.Format("Für das ActionProperty \"{0}\" wurde kein gültiger Wert übergeben. processStartDateActionProperty.Value = {1}",
                        ActionPropertyName.ProcessStartDate, processStartDateActionProperty.Value));

                // Die OperationId kann fehlen
                ActionProperty operationIdActionProperty;
                // Optional; the property stays null and is passed on as such.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out operationIdActionProperty);
                // Die OperationTags kann fehlen
                ActionProperty operationTagsActionProperty;
                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out operationTagsActionProperty);

                // Throws if the client number does not exist; the client name comes back for the
                // message description.
                ServiceAgreementRestartProcessCommand saspc = GetServiceAgreementStartProcessCommand(library,
                    tenantIdActionProperty, operationIdActionProperty, operationTagsActionProperty, mandantId,
                    serviceAgreementIdActionProperty.Value, processIdActionProperty.Value, startDate,
                    out String mandantName);
                if (saspc == null)
                    return; // dann ist der Mandant kein CPM Mandant

                // The command must be fully built before this point, so validation failures never
                // create a temp file.
                tempFile = Path.GetTempFileName();
                using (FileStream stream = File.OpenWrite(tempFile))
                {
                    // Protobuf binary; the stream is flushed on Close before the upload reads the
                    // file.
                    Serializer.Serialize(stream, saspc);
                    stream.Close();
                }

                MessageDescription md = CreateMessageDescription(_actionName, "", "PracticeManagementDomain",
                    "sdn.intl.domain.cpm");

                if (md == null)
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");

                // The client name is added so messages for different clients can be told apart.
                md.Description = _actionName + " " + mandantName;
                md.ClientNo = mandantId;
                // An OperationId, when present, is used to build the message id; otherwise the
                // generated id is passed in.
                md.messageId = FillCommandHelper.GetMessageId(md.messageId, operationIdActionProperty);
                if (!UploadFile(tempFile, md))
                    throw new ApplicationException($"Fehler beim Upload der Datei '{tempFile}' zu DORRINEX Online.",
                        Exception);
            }
            finally
            {
                // Deletes the temp file whether the upload succeeded or threw.
                if (!String.IsNullOrEmpty(tempFile) && File.Exists(tempFile))
                    File.Delete(tempFile);
            }
        }

        /// <summary>
        /// Ermittelt aus den übergebenen Values das CPM Command
        /// </summary>
        /// <param name="library">Die WeldeVia Bibliothek; darf nicht null sein</param>
        /// <param name="actionPropertyTenantId">Das ActionProperty mit der Tenant-Id; darf nicht null sein</param>
        /// <param name="actionPropertyOperationId">Das ActionProperty mit der Operation-Id; darf null sein</param>
        /// <param name="actionPropertyOperationTags">Das ActionProperty mit der Operation-Tag; darf null sein</param>
        /// <param name="mandantNr">Die Mandantennummer</param>
        /// <param name="serviceAgreementId">Die ServiceAgreementId; darf nicht null sein</param>
        /// <param name="vorgangsId">Die Vorgangs-Id; darf nicht null sein</param>
        /// <param name="startDatum">Das Startdatum</param>
        /// <param name="mandantName">Out: Der Mandantenname</param>
        public ServiceAgreementRestartProcessCommand GetServiceAgreementStartProcessCommand(IBOLibrary library,
            ActionProperty actionPropertyTenantId, ActionProperty actionPropertyOperationId, ActionProperty actionPropertyOperationTags, uint mandantNr,
            string serviceAgreementId, string vorgangsId, DateTime startDatum, out string mandantName)
        {
            // Set first because an out parameter must be assigned before the method can throw.
            mandantName = "";
            var command = new ServiceAgreementRestartProcessCommand
            {
                Header = FillCommandHelper.GetCommandHeader(actionPropertyTenantId, actionPropertyOperationId, actionPropertyOperationTags, _actionName)
            };

            // The client must exist locally; a null result aborts the whole action.
            IMandant m = library.GetMandant(mandantNr, false);

            if (m == null)
            {
                throw new ApplicationException($"Mandant Nr. {mandantNr} existiert nicht");
            }
            mandantName = m.GetKurzbezeichnung();

            // The restart date is converted to the service's date format; both ids are passed on
            // as strings without checking.
            command.ProcessesToRestart = new RestartProcess
            {
                ServiceAgreementId = new Uuid
                {
                    Value = serviceAgreementId,
                },

                ProcessId = new Uuid
                {
                    Value = vorgangsId,
                },

                RestartDate = FillCommandHelper.DateTimeToCPMDate(startDatum),
            };

            return command;
        }
    }
}
