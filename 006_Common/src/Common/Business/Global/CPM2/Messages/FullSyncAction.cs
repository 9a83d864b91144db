/*
 * Builds one FullSyncCommand and uploads it through a temp file serialized with protobuf-net. The
 * command holds the firm, all clients with their contacts, relationships and team members, the
 * employees, relationship types, roles, companion settings and business units. GetFullSyncCommand
 * fills the command's lists in a fixed order and reports progress through Static.ProgressUpdater.
 * GetClients first announces a #MAXCOUNT, then sends one message per client or firm. Two messages
 * follow for the later phases and _progressPuffer closing ones, so the messages add up to the
 * announced count. _infoText holds the step in progress so a failure log can name it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using Microsoft.Extensions.Logging;
using ProtoBuf;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using eldetec.cpm.api.proto3;
using Mitarbeiter = eldetec.cpm.api.proto3.Employee;

namespace Common.Business.Global.CPM2.Messages
{
	public class FullSyncAction : SchedulerAction
	{
		private const string _actionName = "FullSyncCommand";
		/// <summary>
		/// Used both in the #MAXCOUNT total and in the closing loop, so the announced maximum and
		/// the messages actually sent stay equal.
		/// </summary>
		private const int _progressPuffer = 10;
		protected override string ActionName => _actionName;

		protected override void ExecuteCore(IBOLibrary library)
		{
			var filename = string.Empty;
			try
			{
				SendDataOverPortal = true;
				IsCpm2Message = true;
				ActionProperty tenantProperty;
				if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out tenantProperty))
				{
					throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt!");
				}

				ActionProperty operationIdValue;
				TryGetProperty(ActionPropertyName.OperationId.ToString(), out operationIdValue);

				ActionProperty operationTags;
				TryGetProperty(ActionPropertyName.OperationTags.ToString(), out operationTags);

				// Unlike the single-client actions, this one builds the command before the temp
				// file exists, so a failure while gathering data leaves no file behind.
				var fullSyncCommand = GetFullSyncCommand(library, tenantProperty, operationIdValue, operationTags);

				filename = Path.GetTempFileName();
				using (var fileStream = File.OpenWrite(filename))
				{
					Serializer.Serialize(fileStream, fullSyncCommand);
					fileStream.Close();
				}
				var messageDescription = CreateMessageDescription(_actionName, $"", "PracticeManagementDomain",
					"sdn.intl.domain.cpm");
				if (messageDescription == null)
				{
					throw new ApplicationException("Fehler beim Anlegen der MessageDescription!");
				}

				messageDescription.Description = _actionName;
				messageDescription.ClientNo = 0;
				messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationIdValue);

				if (!UploadFile(filename, messageDescription))
				{
					throw new ApplicationException($"Fehler beim Upload der Datei '{filename}' zu DORRINEX OneClick!");
				}
			}
			catch (Exception ex)
			{
				// _infoText names the client, firm or phase that was in progress, so the log shows
				// where the sync stopped. It is empty if the failure came after a loop reset it.
				LogError($"Fehler in FullSyncAction.ExecuteCore: {_infoText}", ex);
                Static.Logger.LogInformation($"Fehler in FullSyncAction.ExecuteCore: {_infoText}", ex);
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

		public FullSyncCommand GetFullSyncCommand(IBOLibrary library, ActionProperty tenantId, ActionProperty operationId,
			ActionProperty operationTags)
		{
			var command = new FullSyncCommand
			{
				Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
			};

            // Firm number 0 is passed, and the id and name outputs are discarded. Only the
            // returned firm is kept.
            command.TaxAdvisorFirm = FillCpmTaxAdvisorFirm.GetTaxAdvisorFirm(library, 0, out _, out var temp);
            // Fills the command's client, contact, relationship and team member lists in place. It
            // also sends the #MAXCOUNT message, so it must run before any other progress message.
            GetClients(library, command.Clients, command.Contacts, command.Relationships, command.ClientTeamMembers);

            _infoText = "Ermittle Stammdaten der Mitarbeiter";
            // First of the two phase messages counted as the +2 in #MAXCOUNT.
            Static.ProgressUpdater.LogInformation(_infoText);
            GetEmployees(library, command.Employees, null);
			
			_infoText = "Ermittle weitere Daten (Zuständigkeiten, Organisationseinheiten usw.)";
			// Second of the two phase messages counted in #MAXCOUNT.
			Static.ProgressUpdater.LogInformation(_infoText);

            GetRelationshipTypes(command.RelationshipTypes);

            // Fills command.Roles and hands back the main contact role. GetCompanionConfiguration
            // needs that role, so this call must come first.
            FillCommandHelper.FillRolesList(library, command.Roles, out var hauptAnsprechpartner);
			GetCompanionConfiguration(library, command, hauptAnsprechpartner);

			GetFreeFields(library, command);
			GetBusinessUnits(library, command);
			GetBusinessUnitGroups(library, command);

			// Sends the closing messages that complete the announced count. For example, 40
			// clients and no firms give #MAXCOUNT=52, which matches 40 client messages + 2 phase
			// messages + 10 closing messages.
			for (var _i = 0; _i < _progressPuffer; _i++)
			{
				Static.ProgressUpdater.LogInformation("Abschluss der Übertragung...");
			}

			return command;
		}

		/// <summary>
		/// Shared progress text. The gathering methods set it, the error log reads it, and it is
		/// reset to empty after each loop.
		/// </summary>
		private string _infoText = "";

		/// <summary>
		/// Clients and, only for the DorrinexAcom source, firms are turned into Client entries, and
		/// their contacts, relationships and team members are appended to the shared lists.
		/// </summary>
		private void GetClients(IBOLibrary library, List<Client> clients, List<Contact> contacts,
			List<Relationship> relationships, List<ClientTeamMember> clientTeamMembers)
		{
			int current = 0;
			int lastProgressValue = 0;
			var mandanten = library.GetMandanten(false);
			var mandantenCount = (int)mandanten.Count;
			IMandanten kanzleien = null;
			var kanzleienCount = 0;
			// Firms are read only for the DorrinexAcom source. For other sources kanzleien stays
			// null and adds 0 to the total.
			if (library.SourceType == Implementierung.DorrinexAcom)
			{
				kanzleien = library.GetMandanten(true);
				kanzleienCount = (int)kanzleien.Count;
			}
			var totalCount = mandantenCount + kanzleienCount;
			Static.Logger.LogInformation($"Anzahl Mandanten: {mandantenCount}, Anzahl Kanzleien: {kanzleienCount}");
			Static.ProgressUpdater.LogCritical($"#MAXCOUNT={totalCount + 2 + _progressPuffer}");
			foreach (IMandant mandant in mandanten)
			{
				current++;
				// Integer percentage over clients and firms together; with totalCount 3 the
				// entries give 33, 66 and 100. The body only runs when there is at least one
				// entry, so totalCount is never zero here.
				int progressValue = (current * 100) / totalCount;
				// The percentage is logged only when it changes. With 300 entries it rises on
				// every third entry, and the others log just the number.
				if (progressValue != lastProgressValue)
				{
					lastProgressValue = progressValue;
					Static.Logger.LogInformation($"FullSync Mandanten Nr {mandant.MandantNr} Fortschritt {progressValue}%\n");
				}
				else
				{
					Static.Logger.LogInformation($"FullSync Mandanten Nr {mandant.MandantNr}");
				}

				_infoText = $"Ermittle Daten für Mandant Nr: {mandant.MandantNr}";
				Static.ProgressUpdater.LogInformation(_infoText);

				// A null client is skipped, but it has already counted towards current and the
				// progress message.
				var client = GetClient(mandant, contacts, relationships, clientTeamMembers);
				if (client != null)
				{
					clients.Add(client);
				}
			}

			// Cleared so that an error after the client loop is not blamed on the last client.
			_infoText = "";
			if (kanzleien != null)
			{
				foreach (IMandant kanzlei in kanzleien)
				{
					current++;
					// current carries on from the client loop, so progress continues to 100
					// percent across firms.
					int progressValue = (current * 100) / totalCount;
					if (progressValue != lastProgressValue)
					{
						lastProgressValue = progressValue;
						Static.Logger.LogInformation($"FullSync Kanzlei Nr {kanzlei.MandantNr} Fortschritt {progressValue}%\n");
					}
					else
					{
						Static.Logger.LogInformation($"FullSync Kanzlei Nr {kanzlei.MandantNr}");
					}

					_infoText = $"Ermittle Daten für Kanzlei-Nr: {kanzlei.MandantNr}";
					Static.ProgressUpdater.LogInformation(_infoText);

					var client = GetClient(kanzlei, contacts, relationships, clientTeamMembers);
					if (client != null)
					{
						clients.Add(client);
					}
				}
			}

			_infoText = "";
		}

		/// <summary>
		/// Converts one client or firm and appends its contacts, relationships and team members to
		/// the shared lists, keyed by the client's contact id. Returns null and leaves the lists
		/// untouched when the conversion yields no client.
		/// </summary>
		private Client GetClient(IMandant rcMandant, List<Contact> contacts, List<Relationship> relationships, List<ClientTeamMember> clientTeamMembers)
		{
			var client = FillCpmClient.GetCpmClient(rcMandant, true, false, out var rcMandantenDaten);
			if (client == null) { return null; }

			// Built from the converted client, its short name and its number, then passed on to
			// the contact filling.
			var pflichtfeldNachname = FillCommandHelper.GetPflichtfeldNachname(client, rcMandant.GetKurzbezeichnung(), rcMandant.MandantNr);

			FillCpmClientContacts.FillContactsForClient(contacts, client.Contact.Id, rcMandantenDaten, relationships, pflichtfeldNachname);
			FillCommandHelper.GetClientTeamMembers(clientTeamMembers, client.Contact.Id, rcMandantenDaten);

			return client;
		}

		/// <summary>
		/// Employees come from the employee list for DorrinexAcom and from the active user accounts
		/// for UnternehmenOnline; other source types add nothing. A null kanzleiId reads the list
		/// for id zero.
		/// </summary>
		private void GetEmployees(IBOLibrary library, List<Mitarbeiter> employees, uint? kanzleiId)
		{
			// DORRINEX oneClick

			if (library.SourceType == Implementierung.DorrinexAcom)
			{
				// A null kanzleiId becomes 0, and FullSync always passes null.
				var kid = !kanzleiId.HasValue ? 0 : kanzleiId.Value;
				var mitarbeiterListe = library.GetMitarbeiterListe(kid);
				// A null list ends the method with no employees added.
				if (mitarbeiterListe == null) { return; }
				foreach (var rcMitarbeiter in mitarbeiterListe)
				{
					// Set only for the error log. No progress message is sent, so employees are
					// not part of the #MAXCOUNT total.
					_infoText = $"Ermittle Daten für Mitarbeiter Nr. {rcMitarbeiter.MitarbeiterNr}";
					var mitarbeiter = FillCpmEmployee.GetCpmEmployee(rcMitarbeiter, true);
					if (mitarbeiter != null)
					{
						employees.Add(mitarbeiter);
					}
				}
                _infoText = "";
			}

			// Unternehmen online

			if (library.SourceType == Implementierung.UnternehmenOnline)
			{
				var users = library.GetUsers();
				if (users == null) { return; }
				foreach (var rcUser in users)
				{
					// Only active users count, and their employee record needs a nonzero
					// MitarbeiterNr or a NetworkmemberId.
					if (!rcUser.IsDeactivated)
					{
						var rcMitarbeiter = rcUser.GetMitarbeiter();
						if (rcMitarbeiter != null)
						{
							if (rcMitarbeiter.MitarbeiterNr != 0 || rcMitarbeiter.NetworkmemberId != null)
							{
								var mitarbeiter = FillCpmEmployee.GetCpmEmployee(rcMitarbeiter, true);
								if (mitarbeiter != null)
								{
									employees.Add(mitarbeiter);
								}
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Adds two fixed relationship types, Ehegatte and Kind, in one shared group. The ids are
        /// constants, so every full sync sends the same ids.
        /// </summary>
        private void GetRelationshipTypes(List<RelationshipType> relationshipTypes)
        {
            var einstufung = new RelationshipType()
            {
                Id = new Uuid() { Value = "2943f585-e126-45f0-bce9-48c746e0cbe6" },
                Description = "",
                Group = new Uuid() { Value = "982346a1-108b-472b-af62-2920d672ac4e" },
                Name = "Ehegatte"
            };

            relationshipTypes.Add(einstufung);

            einstufung = new RelationshipType()
            {
                Id = new Uuid() { Value = "9ad363bf-2417-4121-bc69-467213f78b8a" },
                Description = "",
                Group = new Uuid() { Value = "982346a1-108b-472b-af62-2920d672ac4e" },
                Name = "Kind"
            };

            relationshipTypes.Add(einstufung);
        }

        /// <summary>
        /// Help URLs are set only for the types found in the returned map, and with no map HelpUrls
        /// goes out empty. ClientManager stays null when no main contact role was found.
        /// CompanionApp is Dorrinex for UnternehmenOnline and Akte otherwise.
        /// </summary>
        private void GetCompanionConfiguration(IBOLibrary library, FullSyncCommand fullSyncCommand, Fachbereich hauptansprechpartner)
		{
			var helpUrlsObj = new HelpUrls();
			var helpUrls = library.GetGlobalDataFactory().GetCpmHelpUrls();
			if (helpUrls != null)
			{
				string url;
				if (helpUrls.TryGetValue(CpmHelpUrlTypes.ReadOnlyRoles, out url))
				{
					helpUrlsObj.ReadOnlyRoles = new Url { Value = url };
				}
				if (helpUrls.TryGetValue(CpmHelpUrlTypes.ReadOnlyTeam, out url))
				{
					helpUrlsObj.ReadOnlyClientTeam = new Url { Value = url };
				}
			}

			ClientManager clientManager = null;
			if (hauptansprechpartner != null)
            {
				clientManager = new ClientManager
				{
					Id = new Uuid { Value = hauptansprechpartner.GUID.ToString() },
					Description = hauptansprechpartner.Beschreibung,
					Name = hauptansprechpartner.Name
				};
			}

			fullSyncCommand.CompanionConfiguration = new CompanionConfiguration
			{
				ClientManager = clientManager,
                CompanionApp = library.SourceType == Implementierung.UnternehmenOnline ? CompanionApp.Dorrinex: CompanionApp.Akte,
				CompanionName = library.SourceName,
				HelpUrls = helpUrlsObj
			};
		}

		private void GetBusinessUnits(IBOLibrary library, FullSyncCommand fullSyncCommand)
		{
			// A null collection leaves BusinessUnits empty, and units whose conversion returns
			// null are skipped.
			var businessUnits = library.GetCPMBusinessUnits();
			if (businessUnits == null) { return; }
			foreach (var rcBussinessUnit in businessUnits)
			{
				var cpmBussinessUnit = FillCommandHelper.GetBusinessUnit(rcBussinessUnit);
				if (cpmBussinessUnit != null)
				{
					fullSyncCommand.BusinessUnits.Add(cpmBussinessUnit);
				}
			}
		}

		private void GetBusinessUnitGroups(IBOLibrary library, FullSyncCommand fullSyncCommand)
		{
			// Same pattern as the business units: a null collection adds nothing, and null
			// conversions are skipped.
			var businessUnitGroups = library.GetCPMBusinessUnitGroups();
			if (businessUnitGroups == null) { return; }
			foreach (var rcBussinessUnitGroup in businessUnitGroups)
			{
				var cpmBussinessUnitGroup = FillCommandHelper.GetBusinessUnitGroup(rcBussinessUnitGroup);
				if (cpmBussinessUnitGroup != null)
				{
					fullSyncCommand.BusinessUnitGroups.Add(cpmBussinessUnitGroup);
				}
			}
		}

		private void GetFreeFields(IBOLibrary library, FullSyncCommand fullSyncCommand)
		{
		}
	}
}
