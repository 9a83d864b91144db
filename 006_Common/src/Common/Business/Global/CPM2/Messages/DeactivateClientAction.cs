/*
 * Builds a deactivation command for one client or firm number, serializes it with protobuf-net
 * into a temporary file and uploads that file together with a message description. ExecuteCore
 * reads the required TenantId and MandantId properties and the optional IsKanzlei, OperationId and
 * OperationTags properties. It hands them to GetDeactivateClientCommand, which resolves the record
 * through the library and stores its UUID in the command. Any failure is logged and rethrown, and
 * the temporary file is removed whether or not the upload succeeded.
 */
using System;
using System.IO;
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using Microsoft.Extensions.Logging;

using WeldeVia.Definitions;
using ProtoBuf;
using eldetec.cpm.api.proto3;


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
	public class DeactivateClientAction : SchedulerAction
	{
		private readonly string _actionName = "DeactivateClientCommand";
		/// <summary>
		/// Copied into the command's suppressMissingIdError flag each time
		/// GetDeactivateClientCommand builds a command; it stays true unless a caller changes it
		/// beforehand.
		/// </summary>
		public bool SuppressMissingIdError { get; set; } = true;

		protected override string ActionName => _actionName;

		protected override void ExecuteCore(WeldeVia.Definitions.IBOLibrary library)
		{
			// Declared outside the try so the finally block can see it; it stays empty if an
			// exception occurs before the temp file is created, and then nothing is deleted.
			string fullPath = string.Empty;
			try
			{
				// Set on the base action before any property check, so the flags are already in
				// place even when a later step throws.
				this.SendDataOverPortal = true;
				this.IsCpm2Message = true;
				ActionProperty tenantId;
				if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out tenantId))
				{
					throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt.");
				}
				ActionProperty mandantId;
				if (!TryGetProperty(ActionPropertyName.MandantId.ToString(), out mandantId))
				{
					throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.MandantId}\" fehlt.");
				}
				uint mandantNr;
				// Only a single plain number is accepted here; text such as "1-5" or "1, 3" does
				// not parse and raises an ArithmeticException.
				if (!uint.TryParse(mandantId.Value, out mandantNr))
				{
					throw new ArithmeticException($"Fehler bei der Konvertierung von \"{mandantId.Value}\" zu einer Zahl.");
				}
				bool isKanzlei = false;
				ActionProperty apMandantIsKanzlei;
				if (TryGetProperty(ActionPropertyName.IsKanzlei.ToString(), out apMandantIsKanzlei))
				{
					// Only the exact string "1" selects a firm; a missing property or any other
					// value keeps the client lookup.
					isKanzlei = apMandantIsKanzlei.Value == "1";
				}

				ActionProperty apOperationId;
				// The return values are ignored, so a missing operation id or tag property is
				// passed on as is to the header and message id helpers.
				TryGetProperty(ActionPropertyName.OperationId.ToString(), out apOperationId);
				ActionProperty apOperationTags;
				TryGetProperty(ActionPropertyName.OperationTags.ToString(), out apOperationTags);
				string mandantName;
				var command = GetDeactivateClientCommand(library, tenantId, apOperationId, apOperationTags, mandantNr, isKanzlei, out mandantName);

				fullPath = System.IO.Path.GetTempFileName();
				// GetTempFileName has already created an empty file, so OpenWrite just fills it;
				// the using block closes the file before UploadFile reads the path.
				using (FileStream file = File.OpenWrite(fullPath))
				{
					Serializer.Serialize(file, command);
					file.Close();
				}

				MessageDescription messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");
				if (messageDescription == null)
				{
					throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");
				}

				// The description combines the action name with the short name of the resolved
				// record.
				messageDescription.Description = $"{_actionName} {mandantName}";
				messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, apOperationId);

				// A false return from UploadFile is turned into an exception, so the catch block
				// logs it like any other failure.
				bool uploaded = UploadFile(fullPath, messageDescription);
				if (!uploaded)
				{
					throw new ApplicationException($"Fehler beim Upload der Datei '{fullPath}' zu DORRINEX Online.", Exception);
				}
			}
			catch (Exception ex)
			{

				LogError("Fehler in DeactivateClientAction.ExecuteCore: ", ex);
				// A bare throw keeps the original stack trace after logging, so the caller still
				// sees the failure.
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
		public DeactivateClientCommand GetDeactivateClientCommand(WeldeVia.Definitions.IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, uint mandantNr, bool isKanzlei, out string mandantName)
		{
			var command = new DeactivateClientCommand
			{
				 
				Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName),
				suppressMissingIdError = SuppressMissingIdError
			};

			// The isKanzlei flag chooses between a firm and a client lookup; only a null result
			// counts as not found, and the message names the kind that was searched.
			IMandant mandant = library.GetMandant(mandantNr, isKanzlei);
			if (mandant == null)
			{
				string str = isKanzlei ? "Kanzlei" : "Mandant";
				throw new System.ApplicationException($"{str} Nr. {mandantNr} existiert nicht");
			}

			mandantName = mandant.GetKurzbezeichnung();
			// The command identifies the record only by its UUID; the short name is returned
			// solely for the message description.
			Uuid mdt_ID = FillCommandHelper.GetMandantUuid(mandant);
			command.ClientId = mdt_ID;
			return command;
		}
		#endregion
	}
}
