/*
 * Builds a command that reactivates one employee, writes it as a protobuf file and uploads it with
 * a message description. ExecuteCore validates the tenant, office and employee properties and
 * reads the optional ones. Unlike the deactivate action, it creates the temporary file first and
 * builds the command while the file stream is open. GetReactivateEmployeeCommand finds the
 * employee through a DorrinexUser or through office and employee number, and supplies the surname
 * for the description. Upload failure or any other exception is logged and rethrown, and the file
 * is removed in the finally block.
 */
using System;
using System.IO;

using ProtoBuf;

using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using WeldeVia.Definitions;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
    /// <summary>
    /// Baustein ReactivateEmployeeAction
    /// </summary>
    public class ReactivateEmployeeAction : SchedulerAction
    {
        /// <summary>
        /// The same name goes into ActionName, the command header and the message description.
        /// </summary>
        private readonly string _actionName = "ReactivateEmployeeCommand";

        /// <summary>
        /// bestimmt die Aktion
        /// </summary>
        protected override string ActionName { get => _actionName; } 
        
        /// <summary>
        /// Hauptlogik
        /// </summary>
        protected override void ExecuteCore(IBOLibrary library)
        {
            string filename = string.Empty;
            try
            {
                // Set before validation, so they stay set on the instance even if a check below
                // throws.
                SendDataOverPortal = true;
                IsCpm2Message = true;

                #region von RC-Client
                // von RC-Client
                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out ActionProperty tenantIdProp))
                {
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt!");
                }

                if (!TryGetProperty(ActionPropertyName.KanzleiId.ToString(), out ActionProperty kanzleiIdProp))
                {
                    throw new ArgumentException($"Das ActionProperty {ActionPropertyName.KanzleiId} fehlt!");
                }

                if (!TryGetProperty(ActionPropertyName.MitarbeiterId.ToString(), out ActionProperty mitarbeiterIdProp))
                {
                    throw new ArgumentException($"Das ActionProperty {ActionPropertyName.MitarbeiterId} fehlt!");
                }
                #endregion

                #region Eingangsdaten prüfen
                // Both numbers must parse as unsigned 32-bit values, for example "5" gives 5 and
                // "x5" throws. They are required even when a DorrinexUser is supplied.
                if (!uint.TryParse(kanzleiIdProp.Value, out uint kanzleiNr))
                {
                    throw new ArithmeticException($"Fehler bei der Konvertierung von \"{kanzleiIdProp.Value}\" zu einer Zahl");
                }

                if (!uint.TryParse(mitarbeiterIdProp.Value, out uint mitarbeiterNr))
                {
                    throw new ArithmeticException($"Fehler bei der Konvertierung von \"{mitarbeiterIdProp.Value}\" zu einer Zahl");
                }
                #endregion

                #region Eingangsdaten optional
                // Optional properties stay null when absent; a null DorrinexUser leads to the
                // lookup by office and employee number.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out ActionProperty operationIdProp);     
                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out ActionProperty operationTagsProp);
                TryGetProperty(ActionPropertyName.DorrinexUser.ToString(), out ActionProperty dorrinexUserProp);      
                #endregion

                //temporäre Datei erstellen
                filename = Path.GetTempFileName();
                // Declared outside the using block because the surname is only filled inside it
                // and is still needed for the description afterwards.
                string mitarbeiterNachname;
                MessageDescription messageDescription;
                // Protobuf schreiben
                using (FileStream fs = File.OpenWrite(filename))
                {
                    //Protobuf Zusammenstellen
                    ReactivateEmployeeCommand protobuf = GetReactivateEmployeeCommand(library, tenantIdProp, operationIdProp, operationTagsProp,dorrinexUserProp, kanzleiNr, mitarbeiterNr, out mitarbeiterNachname);
                    // The command is built while the temporary file is already open, so a failed
                    // employee lookup throws after the file exists and the finally block removes
                    // it.
                    Serializer.Serialize(fs, protobuf);
                    fs.Close();
                }

                // MessageDescription anlegen
                messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");

                if (messageDescription == null)
                {
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription!");
                }

                // The surname, or its short-designation fallback, follows the action name,
                // separated by one space.
                messageDescription.Description = $"{_actionName} {mitarbeiterNachname}";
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
                // The bare throw keeps the original exception and stack trace for the caller.
                LogError("Fehler in ReactivateEmployeeAction.ExecuteCore: ", ex);
                throw;
            }
            #endregion
            #region Final
            finally
            {
                // DatenContainer löschen
                if (!String.IsNullOrEmpty(filename) && File.Exists(filename))
                {
                    // Runs on success as well, so the file never outlives this call.
                    File.Delete(filename);
                }
            }
            #endregion
        }

        /// <summary>
        /// Füllt das 'CommandBody' in den mitgelieferten <see cref="ReactivateEmployeeCommand"/>
        /// </summary>
        public ReactivateEmployeeCommand GetReactivateEmployeeCommand(IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, ActionProperty dorrinexUser, uint kanzleiNr, uint mitarbeiterNr, out string mitarbeiterNachname)
        {
            // Only the header is set here; unlike the deactivate command, suppressMissingIdError
            // is left at its default.
            ReactivateEmployeeCommand reactivateEmployeeCommand = new ReactivateEmployeeCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };

            // Mitarbeiter laden
            // Wenn DorrinexUser exisitert
            IMitarbeiter infos;
            // A non-empty DorrinexUser takes precedence over the lookup by office and employee
            // number.
            if (dorrinexUser != null && dorrinexUser.Value.Length > 0)
            {
                // Only the employee returned by GetMitarbeiter is checked for null, not the user
                // object from GetUser.
                infos = library.GetUser(dorrinexUser.Value).GetMitarbeiter();
                if (infos == null)
                {
                    throw new ApplicationException("Keine Daten zu DorrinexUser " + dorrinexUser.Value + " geladen");
                }
            }
            // sonst wird ueber Kanzlei und Mitarbeiternummer gesucht
            else
            {
                infos = library.GetMitarbeiter(kanzleiNr, mitarbeiterNr);
                if (infos == null)
                {
                    throw new ApplicationException($"Keine Daten zu Mitarbeiter Nr. {mitarbeiterNr} der Kanzlei {kanzleiNr} geladen");
                }
            }

            // A null or empty surname falls back to the short designation.
            mitarbeiterNachname = infos.Nachname;
            if (string.IsNullOrEmpty(mitarbeiterNachname))
            {
                mitarbeiterNachname = infos.Kurzbezeichnung;
            }

            // The employee is identified by its GUID as a string, not by the local employee
            // number.
            reactivateEmployeeCommand.EmployeeId = new Uuid
            {
                Value = infos.GUID.ToString()
            };

            return reactivateEmployeeCommand;
        }
    }
}
