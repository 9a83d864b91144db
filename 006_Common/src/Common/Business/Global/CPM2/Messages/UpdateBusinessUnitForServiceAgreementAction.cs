/*
 * Sends an UpdateBusinessUnitForServiceAgreementCommand that always carries a service agreement
 * GUID, plus a business unit GUID only when one is given. ExecuteCore reads and checks the
 * properties, builds the command without touching the library, and serializes it as protobuf to a
 * temporary file. It then builds a description that may add a mandant number, and uploads. There
 * is no catch block, so exceptions leave this method without being logged here, but finally still
 * deletes the temporary file.
 */
using System;
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using ProtoBuf;
using WeldeVia.Definitions;
using System.IO;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
    public class UpdateBusinessUnitForServiceAgreementAction : SchedulerAction
    {
		#region Private Fields

		/// <summary>
		/// Used as action name, header action name, message name and start of the description.
		/// </summary>
		private readonly string _actionName = "UpdateBusinessUnitForServiceAgreementCommand";

		#endregion

		protected override string ActionName => _actionName;

		protected override void ExecuteCore(IBOLibrary library)
		{
			// Stays empty until a temporary file exists, so the finally block deletes only a file
			// this call created.
			string tempFileName = string.Empty;
			try
			{
				// immer über das Portal senden (anstelle des alten Kanals senden)
				SendDataOverPortal = true;

				IsCpm2Message = true;

				#region Prüfen der Parameter

				if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out ActionProperty tenantId))
				{
					throw new ArgumentException($@"Das {nameof(ActionProperty)} ""{ActionPropertyName.TenantId}"" fehlt.");
				}

				// The mandant number is optional and only affects the description text. It stays 0
				// when the property is absent, and int.TryParse also writes 0 on failure. So "abc"
				// ends as 0, just like a missing property.
				int mandantId = 0;
				if (TryGetProperty(ActionPropertyName.MandantId.ToString(), out ActionProperty mandantIdProperty))
				{
					int.TryParse(mandantIdProperty.Value, out mandantId);
				}

				if (!TryGetProperty(ActionPropertyName.ServiceAgreementId.ToString(), out ActionProperty servicAgreementIdProperty))
				{
					throw new ArgumentException($@"Das {nameof(ActionProperty)} {ActionPropertyName.ServiceAgreementId} fehlt.");
				}

				// Unlike the business unit, the service agreement GUID must be present and valid;
				// a failure stops the action before any file exists.
				if (!Guid.TryParse(servicAgreementIdProperty.Value, out Guid serviceAgreementGuid))
				{
					throw new ArithmeticException($@"Fehler bei der Konvertierung von ""{servicAgreementIdProperty.Value}"" zu einer GUID");
				}

				// The property must exist even though its value may be empty.
				if (!TryGetProperty(ActionPropertyName.BusinessUnitGuid.ToString(), out ActionProperty businessUnitGuidProperty))
				{
					throw new ArgumentException($@"Das {nameof(ActionProperty)} {ActionPropertyName.BusinessUnitGuid} fehlt.");
				}

				// Null stands for "no business unit". An empty value gives null and leaves
				// BusinessUnitId unset, while a non-empty value that does not parse, such as
				// "xyz", throws.
				Guid? businessUnitGuid = null;
				if (!string.IsNullOrEmpty(businessUnitGuidProperty.Value))
				{
					if (Guid.TryParse(businessUnitGuidProperty.Value, out Guid newBusinessUnitGuid))
					{
						businessUnitGuid = newBusinessUnitGuid;
					}
					else
					{
						throw new ArithmeticException($@"Fehler bei der Konvertierung von ""{businessUnitGuidProperty.Value}"" zu einer GUID");
					}
				}

				// Operation ID and tags are optional; the out values go on as they are to the
				// header and message ID.
				TryGetProperty(ActionPropertyName.OperationId.ToString(), out ActionProperty operationId);
				TryGetProperty(ActionPropertyName.OperationTags.ToString(), out ActionProperty operationTags);

				#endregion

				UpdateBusinessUnitForServiceAgreementCommand command = 
					GetUpdateBusinessUnitForServiceAgreementCommand(tenantId, operationId, operationTags, serviceAgreementGuid, businessUnitGuid);

				if (command == null)
				{
					return;
				}

				#region Photobuf-Datei erzeugen
				// The name is stored before writing so finally removes the file even if
				// serialization throws.
				tempFileName = Path.GetTempFileName();
				using (FileStream file = File.OpenWrite(tempFileName))
				{
					Serializer.Serialize(file, command);
					file.Close();
				}
				#endregion

				#region MessageDescription erzeugen

				MessageDescription messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");
				if (messageDescription == null)
				{
					throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");
				}

				messageDescription.Description = _actionName ?? "";
				// For mandant "12" the description becomes
				// "UpdateBusinessUnitForServiceAgreementCommand für Mandant Nr. 12"; for 0 it
				// stays the bare action name.
				if (mandantId != 0)
				{
					messageDescription.Description += $" für Mandant Nr. {mandantId}";
				}
				messageDescription.ClientNo = 0;
				messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationId);

				#endregion

				#region Datei an SDN senden

				if (!UploadFile(tempFileName, messageDescription))
				{
					throw new ApplicationException($"Fehler beim Upload der Datei '{tempFileName}' zu DORRINEX Online.");
				}

				#endregion
			}
			finally
			{
				// Runs on success, on the early return and on every exception, but only once a
				// temporary file name has been stored.
				if (!string.IsNullOrEmpty(tempFileName) && File.Exists(tempFileName))
				{
					File.Delete(tempFileName);
				}
			}
		}

		///<summary>
		///Vollständiger Header für den SDN-Command, ggfs. wird der Tag-Header gesetzt.
		///</summary>
		public UpdateBusinessUnitForServiceAgreementCommand GetUpdateBusinessUnitForServiceAgreementCommand(
			ActionProperty tenantId,
			ActionProperty operationId, 
			ActionProperty operationTags,
			Guid serviceAgreementGuid, 
			Guid? businessUnitGuid
			)
		{
			UpdateBusinessUnitForServiceAgreementCommand command = new UpdateBusinessUnitForServiceAgreementCommand()
			{
				Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
			};

			command.serviceAgreementId = new Uuid { Value = serviceAgreementGuid.ToString() };
			// When no business unit was given, BusinessUnitId is not assigned, so the message
			// carries only the header and the service agreement ID.
			if (businessUnitGuid.HasValue)
			{
				// ToString() on a Guid? with a value gives the same lowercase hyphenated text as
				// on the Guid itself.
				command.BusinessUnitId = new Uuid { Value = businessUnitGuid.ToString() };
			}
			return command;
		}
	}
}
