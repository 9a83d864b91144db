using System;
using System.IO;
using Common.Foundation.SDNFileUpload;
using ProtoBuf;
using eldetec.cpm.api.proto3;
using WeldeVia.Definitions;

namespace Common.Business.Global.CPM2.Messages
{
	/// <summary>
	/// Scheduler job that sends one employee's data as a protobuf CreateOrUpdateEmployeeCommand
	/// through the data portal.
	/// </summary>
	public class CreateOrUpdateEmployeeAction : SchedulerAction
	{
		private readonly string _actionName = "CreateOrUpdateEmployeeCommand";

		protected override string ActionName => _actionName; // #235284 Funktionsnamen des Jobs nur dort ändern!

		protected override void ExecuteCore(IBOLibrary library)
		{
			string fileName = string.Empty;

			try
			{
				SendDataOverPortal = true; // #318016 Daten werden ausschließlich über Datenportal versendet
				IsCpm2Message = true;      // #315307

				ActionProperty tenantId;
				if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out tenantId))
				{
					throw new ArgumentException(String.Format("Das ActionProperty \"{0}\" fehlt!", ActionPropertyName.TenantId));
				}

				ActionProperty kanzleiProp;
				if (!TryGetProperty(ActionPropertyName.KanzleiId.ToString(), out kanzleiProp))
				{
					throw new ArgumentException(String.Format("Das ActionProperty {0} fehlt!", ActionPropertyName.KanzleiId));
				}

				ActionProperty mitarbeiterProp;
				if (!TryGetProperty(ActionPropertyName.MitarbeiterId.ToString(), out mitarbeiterProp))
				{
					throw new ArgumentException(String.Format("Das ActionProperty {0} fehlt!", ActionPropertyName.MitarbeiterId));
				}

				uint kanzleiNummer;
				// Both numbers must parse as unsigned 32-bit values; a negative, empty or too
				// large value throws before a temp file is created.
				if (!UInt32.TryParse(kanzleiProp.Value, out kanzleiNummer))
				{
					throw new ArithmeticException("Fehler bei der Konvertierung von \"" + kanzleiProp.Value + "\" zu einer Zahl");
				}
				uint mitarbeiterNummer;

				if (!UInt32.TryParse(mitarbeiterProp.Value, out mitarbeiterNummer))
				{
					throw new ArithmeticException("Fehler bei der Konvertierung von \"" + mitarbeiterProp.Value + "\" zu einer Zahl");
				}

				// optionale Tickliste ausgelesener Werte (wird zum Abgleich mit den Envelope-Werten verwendet)
				ActionProperty operationId;
				TryGetProperty(ActionPropertyName.OperationId.ToString(), out operationId);

				ActionProperty operationTags;
				TryGetProperty(ActionPropertyName.OperationTags.ToString(), out operationTags);

				// DorrinexUser is optional; when it is missing or empty, the employee is found by
				// office number and employee number.
				ActionProperty dorrinexUser;
				TryGetProperty(ActionPropertyName.DorrinexUser.ToString(), out dorrinexUser);

				fileName = Path.GetTempFileName();

				string mitarbeiterNachname;
				using (FileStream file = File.OpenWrite(fileName))
				{
					// The surname comes out of the builder so the description can be set after the
					// file is written.
					var createEmployeeCmd = GetCreateOrUpdateEmployeeCommand(library, tenantId, operationId, operationTags, dorrinexUser, kanzleiNummer, mitarbeiterNummer, out mitarbeiterNachname);

					// serialisiert in die lokale Datei
					Serializer.Serialize(file, createEmployeeCmd);
					file.Close();
				}

				var messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");
				if (messageDescription == null)
				{
					throw new ApplicationException("Fehler beim Anlegen der MessageDescription!");
				}
				// The description carries the employee's surname, for example
				// "CreateOrUpdateEmployeeCommand Smith".
				messageDescription.Description = _actionName + " " + mitarbeiterNachname; // 05.03.2019 lt. OCPM-3894 wird im Header die ZielAdr. nur auf "core" gesetzt, im Body den Nachnamen des MA einfügen

				messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationId);  // MessageId aus ProcessProperty an MessageId weitergeben #325712

				if (!UploadFile(fileName, messageDescription))
				{
					throw new ApplicationException("Fehler beim Upload der Datei '" + fileName + "' zu DORRINEX OneClick!");
				}
			}
			catch (Exception ex)
			{
				LogError("Fehler in CreateOrUpdateEmployeeAction.ExecuteCore: ", ex);
				throw;
			}
			finally
			{
				// Deletes the temp file on both success and failure; an empty fileName means
				// nothing was created yet.
				if (!string.IsNullOrEmpty(fileName) && (File.Exists(fileName)))
				{
					File.Delete(fileName);
				}
			}
		}

		// Jobs für functional UnitTests #237646
		public eldetec.cpm.api.proto3.CreateOrUpdateEmployeeCommand GetCreateOrUpdateEmployeeCommand(IBOLibrary library, ActionProperty tenantId,
			ActionProperty operationId, ActionProperty operationTags, ActionProperty dorrinexUser, uint kanzleiNr, uint mitarbeiterNr, out string mitarbeiterNachname)
		{
			eldetec.cpm.api.proto3.CreateOrUpdateEmployeeCommand result = new eldetec.cpm.api.proto3.CreateOrUpdateEmployeeCommand
			{
				Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName) // #243396, #318016, #320678
			};

			IMitarbeiter mitarbeiter = null;
			// A non-empty DorrinexUser takes precedence over the office and employee numbers, which
			// are then parsed but not used for the lookup.
			if (dorrinexUser != null && dorrinexUser.Value.Length > 0)
			{
				mitarbeiter = library.GetUser(dorrinexUser.Value).GetMitarbeiter();
				if (mitarbeiter == null)
				{
					throw new ApplicationException("Keine Daten zu DorrinexUser " + dorrinexUser.Value + " geladen");
				}
			}
			else
			{
				mitarbeiter = library.GetMitarbeiter(kanzleiNr, mitarbeiterNr);

				if (mitarbeiter == null)
				{
					throw new ApplicationException(String.Format("Keine Daten zu Mitarbeiter Nr. {0} der Kanzlei {1} geladen", mitarbeiterNr, kanzleiNr));
				}
			}
			// Falls back to the short name when the surname is null or empty, so the description
			// below still names the employee.
			mitarbeiterNachname = mitarbeiter.Nachname;

			if (string.IsNullOrEmpty(mitarbeiterNachname))
			{
				mitarbeiterNachname = mitarbeiter.Kurzbezeichnung; // z.B. bei Roboterbenutzern den Nachnamen mit der Kurzbez. setzen
			}

			result.Employee = FillCpmEmployee.GetCpmEmployee(mitarbeiter, activeEmployeesOnly: false); // 11.08.2020 / #423033 / Business-BusinessHome: Für Roboter-Benutzer den Tree Filter für Fachbereiche nicht anwenden

			return result;
		}
	}
}
