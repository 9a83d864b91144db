/*
 * Builds a command that deactivates one employee, writes it as a protobuf file and uploads it with
 * a message description. ExecuteCore reads the tenant, office and employee properties from the
 * action and parses the two numbers. It then has GetDeactivateEmployeeCommand look up the employee
 * and fill the command. The command is only written to a temporary file after the lookup succeeds.
 * The description and message id are derived next, the file is uploaded, and the file is deleted
 * on every exit path. Any exception is logged and rethrown unchanged.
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
    /// Baustein DeactivateEmployeeAction
    /// </summary>
    public class DeactivateEmployeeAction : SchedulerAction
    {
        /// <summary>
        /// The same name goes into ActionName, the command header, the message description and the
        /// start of its Description text.
        /// </summary>
        private readonly string _actionName = "DeactivateEmployeeCommand";

        /// <summary>
        ///  bestimmt die Aktion
        /// </summary>
        protected override string ActionName { get => _actionName; } 

        /// <summary>
        /// Überschreibe Methode aus SchedulerAction base: <see cref="SchedulerAction.ExecuteCore"/>
        /// </summary>
        protected override void ExecuteCore(IBOLibrary library)
        {
            // Stays empty until a temporary file exists, so the finally block can tell whether
            // there is anything to delete.
            string filename = string.Empty;

            try
            {
                // Both flags are set before any property is checked, so they are already set on
                // the instance even when a later check throws.
                SendDataOverPortal = true;
                IsCpm2Message = true;
                
                #region von RC-Client
                // von RC-Client
                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out ActionProperty tenantIdProp))
                {
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt.");
                }

                if (!TryGetProperty(ActionPropertyName.KanzleiId.ToString(), out ActionProperty kanzleiIdProp))
                {
                    throw new ArgumentException($"Das ActionProperty {ActionPropertyName.KanzleiId} fehlt.");
                }

                if (!TryGetProperty(ActionPropertyName.MitarbeiterId.ToString(), out ActionProperty mitarbeiterIdProp))
                {
                    throw new ArgumentException($"Das ActionProperty {ActionPropertyName.MitarbeiterId} fehlt.");
                }
                #endregion

                #region Eingangsdaten prüfen
                // Office and employee number must parse as unsigned 32-bit values: "42" gives 42,
                // while "-1", "" or "4294967296" throw. Both are required even when a DorrinexUser
                // later decides the lookup.
                if (!uint.TryParse(kanzleiIdProp.Value, out uint kanzleiNr))
                {
                    throw new ArithmeticException($"Fehler bei der Konvertierung von \"{kanzleiIdProp.Value}\" zu einer Zahl.");
                }

                if (!uint.TryParse(mitarbeiterIdProp.Value, out uint mitarbeiterNr))
                {
                    throw new ArithmeticException($"Fehler bei der Konvertierung von \"{mitarbeiterIdProp.Value}\" zu einer Zahl.");
                }
                #endregion

                #region Eingangsdaten optional
                // The return values are ignored, so missing optional properties are passed on as
                // they come out of TryGetProperty; the command builder checks DorrinexUser for
                // null or an empty value.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out ActionProperty operationIdProp);
                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out ActionProperty operationTagsProp);
                TryGetProperty(ActionPropertyName.DorrinexUser.ToString(), out ActionProperty dorrinexUserProp);
                #endregion

                //Protobuf zusammenstellen
                DeactivateEmployeeCommand deactivateEmployeeCommand = GetDeactivateEmployeeCommand(library, tenantIdProp, operationIdProp, operationTagsProp, dorrinexUserProp, kanzleiNr, mitarbeiterNr, out string mitarbeiterNachname);
                
                //temporäre Datei erstellen
                filename = Path.GetTempFileName();

                //Protobuf speichern
                using (FileStream fs = File.OpenWrite(filename))
                {
                    // GetTempFileName creates the file empty and OpenWrite starts writing at
                    // offset 0, so the file holds exactly the serialized command.
                    Serializer.Serialize(fs, deactivateEmployeeCommand);
                    fs.Close();
                }

                //MessageDescription zusammenstellen
                MessageDescription messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");

                if (messageDescription == null)
                {
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");
                }

                //Beschreibung setzen
                messageDescription.Description = $"{_actionName} {mitarbeiterNachname}";
                // The final message id is derived from the id CreateMessageDescription assigned
                // together with the optional OperationId property.
                messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationIdProp);

                //Datei hochladen
                if (!UploadFile(filename, messageDescription))
                {
                    throw new ApplicationException($"Fehler beim Upload der Datei '{filename}' zu DORRINEX Online.");
                }
            }
            #region Catch
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace, so callers
                // see the real cause after it is logged here.
                LogError("Fehler in DeactivateEmployeeAction.ExecuteCore: ", ex);
                throw;
            }
            #endregion
            #region Final
            finally
            {
                #region DatenContainer löschen
                // Runs after a successful upload too, so the temporary file only exists for the
                // duration of this call.
                if (!String.IsNullOrEmpty(filename) && File.Exists(filename))
                {
                    File.Delete(filename);
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Füllt das 'CommandBody' in den mitgelieferten <see cref="DeactivateEmployeeCommand"/>
        /// </summary>
        public DeactivateEmployeeCommand GetDeactivateEmployeeCommand(IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, ActionProperty dorrinexUser, uint kanzleiNr, uint mitarbeiterNr, out string mitarbeiterNachname)
        {
            // suppressMissingIdError is set here but not in the reactivate employee command.
            DeactivateEmployeeCommand deactivateEmployeeCommand = new DeactivateEmployeeCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName),
                suppressMissingIdError = true
            };

            // Mitarbeiter laden
            // Wenn DorrinexUser exisitert
            IMitarbeiter infos;
            // A non-empty DorrinexUser takes precedence, and the office and employee numbers are
            // then not used for the lookup; an empty value falls back to them.
            if (dorrinexUser != null && dorrinexUser.Value.Length > 0)
            {
                // Only the result of GetMitarbeiter is checked for null, not the user that GetUser
                // returns.
                infos = library.GetUser(dorrinexUser.Value).GetMitarbeiter();
                if (infos == null)
                {
                    throw new ApplicationException($"Keine Daten zu DorrinexUser {dorrinexUser.Value} geladen");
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
            // A null or empty surname falls back to the short designation, so the description
            // always gets the best available label.
            mitarbeiterNachname = infos.Nachname;
            if (string.IsNullOrEmpty(mitarbeiterNachname))
            {
                mitarbeiterNachname = infos.Kurzbezeichnung;
            }

            // aktuell wird keine mitarbeiterId mitgesendet, die lokale Nummer ist hier nicht aussagekräftig
            deactivateEmployeeCommand.EmployeeId = new Uuid
            {
                Value = infos.GUID.ToString()
            };

            return deactivateEmployeeCommand;
        }
    }
}
