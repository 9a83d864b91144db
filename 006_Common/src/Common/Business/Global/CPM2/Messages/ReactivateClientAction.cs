/*
 * Builds a command that reactivates one client, writes it as a protobuf file and uploads it with a
 * message description. ExecuteCore requires the tenant and client properties and parses the client
 * number. It also reads an optional flag that marks the client as the office itself.
 * GetReactivateClientCommand loads the client with that number and flag and fills the command
 * header and client id. The file is then written, described, uploaded and deleted in a finally
 * block, and errors are logged and rethrown.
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
    /// <summary>
    /// Baustein ReactivateClientAction
    /// </summary>
    public class ReactivateClientAction : SchedulerAction
    {
        /// <summary>
        /// The same name goes into ActionName, the command header and the message description.
        /// </summary>
        private readonly string _actionName = "ReactivateClientCommand";

        /// <summary>
        /// bestimmt die Aktion
        /// </summary>
        protected override string ActionName { get => _actionName; } 

        /// <summary>
        /// Überschreibt die Basis-Methode <see cref="SchedulerAction.ExecuteCore(IBOLibrary)"/>
        /// </summary>
        protected override void ExecuteCore(IBOLibrary library)
        {
            string filename = string.Empty;
            try
            {
                // Both flags are set first, so they are set on the instance even when a required
                // property turns out to be missing.
                SendDataOverPortal = true;
                IsCpm2Message = true;

                #region mandantsids
                // Mandantid
                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out ActionProperty tenantIdProp))
                {
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt!");
                }

                // MandantId
                if (!TryGetProperty(ActionPropertyName.MandantId.ToString(), out ActionProperty mandatIdProp))
                {
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.MandantId}\" fehlt!");
                }

                #endregion mandantsids

                #region Eingangsdaten prüfen und konvertieren
                // Wert der Eigenschaft MandantId = Mandantnummer
                if (!uint.TryParse(mandatIdProp.Value, out uint mandantNr))
                {
                    throw new ArithmeticException($"Fehler bei der Konvertierung von \"{mandatIdProp.Value}\" zu einer Zahl");
                }
               
                // Eigenschaft IsKanzlei = 1 steht wenn der Mandant die Kanzlei selbst ist
                bool isKanzlei = false;
                if (TryGetProperty(ActionPropertyName.IsKanzlei.ToString(), out ActionProperty isKanzleiProp))
                {
                    // Only the exact value "1" sets the flag; "true", "01" or an absent property
                    // leave it false.
                    isKanzlei = isKanzleiProp.Value == "1";
                }
                #endregion

                #region Eingangsdaten optional
                // These are optional and their results are ignored; no DorrinexUser is read for
                // clients.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out ActionProperty operationIdProp);
                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out ActionProperty operationTagsProp);
                #endregion

                //Protobuf Zusammenstellen
                ReactivateClientCommand protobuf = GetReactivateClientCommand(library, tenantIdProp, operationIdProp, operationTagsProp, mandantNr, isKanzlei, out string mandantName);
                
                //temporäre Datei erstellen
                filename = Path.GetTempFileName();
                
                // Protobuf schreiben
                using (FileStream fs = File.OpenWrite(filename))
                {
                    // The command is built before the temporary file exists, so a failed client
                    // lookup leaves nothing to delete.
                    Serializer.Serialize(fs, protobuf);
                    fs.Close();
                }

                // MessageDescription anlegen
                // MessageDescription filled with CommandName, PathID, ApplicationID and Receiver information
                MessageDescription messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");

                if (messageDescription == null)
                {
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription!");
                }

                messageDescription.Description = $"{_actionName} {mandantName}";
                // The message id combines the id from CreateMessageDescription with the optional
                // OperationId property.
                messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationIdProp);

                // Datei hochladen
                if (!UploadFile(filename, messageDescription))
                {
                    throw new ApplicationException($"Fehler beim Upload der Datei '{filename}' zu DORRINEX OneClick!");
                }
            }
            #region Catch
            catch (Exception ex)
            {
                // Logs and rethrows the original exception without wrapping it.
                LogError("Fehler in ReactivateClientAction.ExecuteCore: ", ex);
                throw;
            }
            #endregion
            #region Final
            finally
            {
                #region DatenContainer löschen
                // filename is still empty when a failure happens before GetTempFileName, and then
                // nothing is deleted.
                if (!String.IsNullOrEmpty(filename) && File.Exists(filename))
                {
                    File.Delete(filename);
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Füllt das 'CommandBody' in den mitgelieferten <see cref="ReactivateClientCommand"/>
        /// </summary>
        public ReactivateClientCommand GetReactivateClientCommand(IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, uint mandantNr, bool isKanzlei, out string mandantName)
        {
            ReactivateClientCommand reactivateClientCommand = new ReactivateClientCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };

            // The isKanzlei flag is passed into the lookup, so the same number can resolve
            // differently depending on whether the client is the office.
            IMandant mandant = library.GetMandant(mandantNr, isKanzlei);
            if (mandant == null)
            {
                throw new ApplicationException($"Mandant Nr. {mandantNr} existiert nicht");
            }
            // The short designation becomes the text after the action name in the message
            // Description.
            mandantName = mandant.GetKurzbezeichnung();

            // Client id
            reactivateClientCommand.ClientId = FillCommandHelper.GetMandantUuid(mandant);

            return reactivateClientCommand;
        }
    }
}
