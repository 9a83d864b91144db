/*
 * Loads one business unit by GUID from the library and turns it into a
 * CreateOrUpdateBusinessUnitCommand with a command header. The command is written as protobuf to a
 * temporary file, which is then uploaded with a message description. ExecuteCore does this in a
 * fixed order: check properties, call GetCreateOrUpdateBusinessUnitCommand, serialize, describe,
 * upload. Exceptions are logged and rethrown, and a temporary file, once created, is deleted
 * whether or not the upload worked. If the library has no such unit, nothing is written or sent
 * and the action ends without error.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using ProtoBuf;
using WeldeVia.Definitions;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
    public class CreateOrUpdateBusinessUnitAction : SchedulerAction
    {
		#region Private Fields

		/// <summary>
		/// nameof yields the bare type name "CreateOrUpdateBusinessUnitCommand", which serves as
		/// action name, header action name, message name and description prefix.
		/// </summary>
		private readonly string _actionName = nameof(CreateOrUpdateBusinessUnitCommand);

		#endregion

		protected override string ActionName => _actionName;

		protected override void ExecuteCore(IBOLibrary library)
        {
			// Stays empty until a temporary file exists, so the finally block deletes only a file
			// this call created.
			string tempFileName = string.Empty;

			try
			{
				// allways send Data over the Portal (instead of using the old channel)
				SendDataOverPortal = true;

				// Mark this as the new variant of messages
				// Overriding a Boolean property here assumes that older messages use the new forward compatible format as well: field names may not be used to transfer information through Protobuf
				IsCpm2Message = true;

				#region Prüfen der Parameter

				if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out ActionProperty tenantId))
				{
					throw new ArgumentException($@"Das {nameof(ActionProperty)} ""{ActionPropertyName.TenantId}"" fehlt.");
				}

				if (!TryGetProperty(ActionPropertyName.BusinessUnitGuid.ToString(), out ActionProperty businessUnitGuidProperty))
				{
					throw new ArgumentException($@"Das {nameof(ActionProperty)} {ActionPropertyName.BusinessUnitGuid} fehlt.");
				}

				// Any format Guid.TryParse accepts is taken; a failure stops the action before any
				// command or file exists.
				if (!Guid.TryParse(businessUnitGuidProperty.Value, out Guid businessUnitGuid))
				{
					throw new ArithmeticException($@"Fehler bei der Konvertierung von ""{businessUnitGuidProperty.Value}"" zu einer GUID");
				}

				// Operation ID and tags are optional, so the results are ignored and the out
				// values go on as they are to the header and message ID.
				TryGetProperty(ActionPropertyName.OperationId.ToString(), out ActionProperty operationId);
				TryGetProperty(ActionPropertyName.OperationTags.ToString(), out ActionProperty operationTags);

				#endregion

				CreateOrUpdateBusinessUnitCommand command = GetCreateOrUpdateBusinessUnitCommand(
					library, 
					tenantId, 
					operationId, 
					operationTags, 
					businessUnitGuid,
					out string businessUnitName);

				// Null means the library returned no business unit; returning here skips the
				// upload and logs nothing.
				if (command == null)
				{
					return;
				}

				#region Photobuf-Datei erzeugen
				// GetTempFileName already creates an empty file, so its name is stored before
				// writing and finally removes it even if serialization throws.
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

				// For a unit named "Main Office" this gives "CreateOrUpdateBusinessUnitCommand
				// Main Office"; with an empty name it ends in a space.
				messageDescription.Description = $"{_actionName} {businessUnitName}";
				messageDescription.ClientNo = 0;

				// MessageId wird ggfs. aus den (optionalen) OperationProperties geholt
				messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationId);
				#endregion

				#region Datei an SDN senden

				if (!UploadFile(tempFileName, messageDescription))
				{
					throw new ApplicationException($"Fehler beim Upload der Datei '{tempFileName}' zu DORRINEX OneClick.");
				}
				#endregion
			}
			catch (Exception ex)
			{
				// throw; rethrows the same exception with its original stack trace after it has
				// been logged.
				LogError($"Fehler in {nameof(CreateOrUpdateBusinessUnitAction)}.{nameof(ExecuteCore)}: ", ex);
				throw;
			}
			finally
			{
				if (!string.IsNullOrEmpty(tempFileName) && File.Exists(tempFileName))
				{
					File.Delete(tempFileName);
				}
			}
		}

		///<summary>
		///Vollständiger Header für den SDN-Command, ggfs. wird der Tag-Header gesetzt.
		///</summary>
		public CreateOrUpdateBusinessUnitCommand GetCreateOrUpdateBusinessUnitCommand(
			IBOLibrary library,
			ActionProperty tenantId,
			ActionProperty operationId,
			ActionProperty operationTags,
			Guid businessUnitGuid,
			out string businessUnitName
			)
		{
			// Set first so the out parameter has a value on the early null return.
			businessUnitName = "";

			CreateOrUpdateBusinessUnitCommand command = new CreateOrUpdateBusinessUnitCommand
			{
				Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
			};

			CPMBusinessUnit businessUnitObject = library.GetCPMBusinessUnit(businessUnitGuid);
			if (businessUnitObject == null)
			{
				return null;
			}

			// The name is taken from the mapped protobuf unit, not from the library object, and
			// stays empty if mapping returns null.
			command.BusinessUnit = FillCommandHelper.GetBusinessUnit(businessUnitObject);
			if (command.BusinessUnit != null)
            {
				businessUnitName = command.BusinessUnit.Name;
			}
			return command;
		}
	}
}
