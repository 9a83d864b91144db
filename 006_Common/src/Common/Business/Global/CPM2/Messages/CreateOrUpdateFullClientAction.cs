using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Extensions.Logging;
using Common.Foundation.SDNFileUpload;
using Common.Foundation.Global.ConnectSDN;

using WeldeVia.Definitions;
using eldetec.cpm.api.proto3;
using ProtoBuf;

namespace Common.Business.Global.CPM2.Messages
{
	/// <summary>
	/// Implementierung einer Nachricht auf Basis des WorkPackages CPM2.
	/// Im Quellsystem wird dazu die Action im SDNConnect-Client angelegt. Natürlich muss es im 
	/// Quellsystem (On-Premise) auch ein Schedulerdefinition geben, die diese Aktion startet. Diese findet sich in der
	/// Common.Service.Scheduling im Ordner CPMIntegration.
	/// Zusätzlich wird eine Aktion in der SDNFileUploadService benötigt, die die per Protobuf generierte Datei mit einem
	/// AdxRoot in ein Archiv packt und es nach DORRINEX Online überträgt.
	/// <seealso cref="Common.Foundation.SDNFileUpload.SchedulerAction"/>
	/// </summary>
	public class CreateOrUpdateFullClientAction : SchedulerAction
	{
		/// <summary>
		/// The action name is used both as the header command name and as the message type passed
		/// to CreateMessageDescription, so both must change together.
		/// </summary>
		private readonly string _actionName = "ClientFullSyncCommand";

		protected override string ActionName => _actionName;

		protected override void ExecuteCore(WeldeVia.Definitions.IBOLibrary library)
		{

			string fullPath = string.Empty;
			try
			{
				// Both flags are set before any property is read, so they are already in place
				// even when a later check throws.
				this.SendDataOverPortal = true;
				this.IsCpm2Message = true;
				ActionProperty tenantId;
				if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out tenantId))
				{
					throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt!");
				}

				ActionProperty mandantId;
				if (!TryGetProperty(ActionPropertyName.MandantId.ToString(), out mandantId))
				{
					throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.MandantId}\" fehlt!");
				}
				bool isKanzlei = false;
				ActionProperty apMandantIsKanzlei;
				if (TryGetProperty(ActionPropertyName.IsKanzlei.ToString(), out apMandantIsKanzlei))
				{
					// Only the exact string "1" selects Kanzlei; any other value, including
					// "true", loads a Mandant.
					isKanzlei = apMandantIsKanzlei.Value == "1";
				}

				uint mandantNr;
				// mandantNr becomes the lower bound of the first range, so for "3-5, 7" the
				// message carries ClientNo 3 although clients 3, 4, 5 and 7 are included.
				var mandantArgs = GetMandantArguments(mandantId, out mandantNr);

				ActionProperty apOperationId;
				// Operation id and tags are optional; when missing they are passed on as null to
				// the header and message id helpers.
				_ = TryGetProperty(ActionPropertyName.OperationId.ToString(), out apOperationId);
				ActionProperty apOperationTags;
				_ = TryGetProperty(ActionPropertyName.OperationTags.ToString(), out apOperationTags);
				string mandantName;
				eldetec.cpm.api.proto3.ClientFullSyncCommand command = GetCreateOrUpdateFullClientCommand(library, tenantId, apOperationId, apOperationTags, mandantArgs, isKanzlei, out mandantName);

				// GetTempFileName creates an empty file, and the finally block deletes it whether
				// the upload succeeded or not.
				fullPath = System.IO.Path.GetTempFileName();
				using (FileStream file = File.OpenWrite(fullPath))
				{
					Serializer.Serialize(file, command);
					file.Close();
				}


				MessageDescription md = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");
				if (md == null)
				{
					throw new ApplicationException("Fehler beim Anlegen der MessageDescription!");
				}

				md.Description = $"{_actionName} {mandantName}";
				md.ClientNo = mandantNr;
				md.messageId = FillCommandHelper.GetMessageId(md.messageId, apOperationId);

				bool result = UploadFile(fullPath, md);
				if (!result)
				{
					throw new ApplicationException($"Fehler beim Upload der Datei '{fullPath}' zu DORRINEX OneClick!");
				}
			}
			catch (Exception ex)
			{
				// The error is logged and then rethrown, so the scheduler still sees the action as
				// failed.
				LogError("Fehler in CreateOrUpdateFullClientAction.ExecuteCore: ", ex);
				throw;
			}
			finally
			{
				if (!string.IsNullOrEmpty(fullPath))
				{
					if (File.Exists(fullPath))
					{
						File.Delete(fullPath);
					}
				}
			}


		}


		#region ErstelleNachrichten

		public ClientFullSyncCommand GetCreateOrUpdateFullClientCommand(WeldeVia.Definitions.IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, uint mandantNr, bool isKanzlei, out string mandantName)
		{
			// A single number becomes the one-element range (n, n).
			var mandanten = new List<Tuple<uint, uint>>() { new Tuple<uint, uint>(mandantNr, mandantNr) };
			return GetCreateOrUpdateFullClientCommand(library, tenantId, operationId, operationTags, mandanten, isKanzlei, out mandantName);
		}

		/// <summary>
		/// Diese Methode lädt die Mandanten, den Mandanten-Ansprechpartner und alle verknüpfte Ansprechpartner in eine
		/// Nachricht. Abgefragt werden alle Mandantennummern im Bereich von und bis.
		/// </summary>
		/// <param name="library">MIA-Bibliothek</param>
		/// <param name="tenantId">Tenant-Id</param>
		/// <param name="mandanten">Bereiche von Mandantennummern</param>
		/// <param name="isKanzlei">True, wenn Kanzleien statt Mandanten geladen werden</param>
		/// <param name="mandantName">Der ermittelte Name. Der sollte nach Möglichkeit ausgegeben werden, z.B. bei der Protokollierung</param>
		/// <returns></returns>
		public ClientFullSyncCommand GetCreateOrUpdateFullClientCommand(WeldeVia.Definitions.IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, List<Tuple<uint, uint>> mandanten, bool isKanzlei, out string mandantName)
		{
			mandantName = "";
			var command = new ClientFullSyncCommand
			{
				Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
			};

			string str = isKanzlei ? "Kanzlei" : "Mandant";

			foreach (var args in mandanten)
			{
				// A range whose lower bound is above its upper bound, such as 5-3, runs no
				// iterations and adds no client. An upper bound of uint.MaxValue would make i wrap
				// to 0 and never end the loop.
				for (uint i = args.Item1; i <= args.Item2; i++)
				{
					IMandant mandant = library.GetMandant(i, isKanzlei);
					// A missing number aborts the whole command, so in a range 1-5 one gap in the
					// numbering means no message is sent.
					if (mandant == null || mandant.MandantNr == 0)
					{
						throw new System.ApplicationException($"{str} Nr. {i} existiert nicht");
					}

					// Only the first client names the message. "und weitere" is added when there
					// is more than one range or the first range spans several numbers.
					if (string.IsNullOrEmpty(mandantName))
					{
						mandantName = mandant.GetKurzbezeichnung();
						if (mandanten.Count > 1 || args.Item1 < args.Item2)
						{
							mandantName += " und weitere";
						}
					}

					Static.Logger.LogInformation($"Ermittle Daten für {str} {mandantName} ({i})");

					// A null client is skipped without error, unlike a missing Mandant. Its
					// contacts and team members are then not added either.
					var client = FillCpmClient.GetCpmClient(mandant, false, true, out var currentMandantenDaten);
					if(client != null)
					{
						string pflichtfeldUnternehmensName = FillCommandHelper.GetPflichtfeldNachname(client, mandantName, i);
						FillCpmClientContacts.FillContactsForClient(command.Contacts, client.Contact.Id, currentMandantenDaten, command.Relationships, pflichtfeldUnternehmensName);
						//Berater / Mitarbeiter ?
						FillCommandHelper.GetClientTeamMembers(command.ClientTeamMembers, client.Contact.Id, currentMandantenDaten);

						command.Clients.Add(client);
					}
				}
			}
			return command;
		}

		/// <summary>
		/// Eine Mandantennummer als Zeichenfolge unterstützt entweder eine Mandantennummer (1) oder einen Bereich aus
		/// einer unteren und einer oberen Mandantenummer, getrennt durch ein Minuszeichen (1-5), oder eine Combination
		/// aus beiden (1, 3-5, 7)
		/// </summary>
		/// <param name="mandantId">Mandantennummer als Zeichenfolge (1)</param>
		/// <returns>Liste mit Bereichen von Mandantenummern.</returns>
		/// <exception cref="ArithmeticException"></exception>
		private List<Tuple<uint, uint>> GetMandantArguments(ActionProperty mandantId, out uint mandantNr)
		{
			mandantNr = 0;
			var mandantNrArgs = new List<Tuple<uint, uint>>();

			List<string> mandantIds = null;
			// A single value and a value list are both handled as a list of strings, each parsed
			// on its own.
			if (mandantId.Type == ActionProperty.ValueType.Value)
			{
				mandantIds = new List<string>() { mandantId.Value };
			}
			else
			{
				mandantIds = mandantId.Values;
			}
			foreach (var item in mandantIds)
			{
				// Only the first minus sign splits a range. "1-2-3" fails because "2-3" is not a
				// uint, and a leading "-5" fails on the empty lower part.
				int pos = item.IndexOf('-');
				uint iVon, iBis;
				if (pos == -1)
				{
					if (uint.TryParse(item, out iVon))
					{
						mandantNrArgs.Add(new Tuple<uint, uint>(iVon, iVon));
					}
					else
					{
						// Whitespace and signs follow uint.TryParse rules, so " 7" parses but "7a"
						// aborts the whole action.
						throw new ArithmeticException($"Fehler bei der Konvertierung von \"{item}\" zu einer Zahl");
					}
				}
				else
				{
					if (uint.TryParse(item.Substring(0, pos), out iVon)
						&& uint.TryParse(item.Substring(pos + 1), out iBis))
					{
						mandantNrArgs.Add(new Tuple<uint, uint>(iVon, iBis));
					}
					else
					{
						throw new ArithmeticException($"Fehler bei der Konvertierung von \"{item}\" zu einem Zahlenbereich");
					}
				}
			}

			// With an empty value list no range is found, mandantNr stays 0 and the command holds
			// no clients.
			if (mandantNrArgs.Count > 0)
			{
				mandantNr = mandantNrArgs[0].Item1;
			}
			return mandantNrArgs;

		}
		#endregion
	}
}
