/*
 * Loads one business unit group by GUID from the library and turns it into a
 * CreateOrUpdateBusinessUnitGroupCommand with a command header. The command is written as protobuf
 * to a temporary file, which is then uploaded with a message description. ExecuteCore does this in
 * a fixed order: check properties, call GetCreateOrUpdateBusinessUnitGroupCommand, serialize,
 * describe, upload. Exceptions are logged and rethrown, and a temporary file, once created, is
 * deleted whether or not the upload worked. If the library has no such group, nothing is written
 * or sent and the action ends without error.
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
    public class CreateOrUpdateBusinessUnitGroupAction : SchedulerAction
    {
		#region Private Fields

		/// <summary>
		/// nameof yields the bare type name "CreateOrUpdateBusinessUnitGroupCommand", used as
		/// action name, header action name, message name and description prefix.
		/// </summary>
		private readonly string _actionName = nameof(CreateOrUpdateBusinessUnitGroupCommand);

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

				if (!TryGetProperty(ActionPropertyName.BusinessUnitGroupGuid.ToString(), out ActionProperty businessUnitGroupGuidProperty))
				{
					throw new ArgumentException($@"Das {nameof(ActionProperty)} {ActionPropertyName.BusinessUnitGroupGuid} fehlt.");
				}

				// Any format Guid.TryParse accepts is taken; a failure stops the action before any
				// command or file exists.
				if (!Guid.TryParse(businessUnitGroupGuidProperty.Value, out Guid businessUnitGroupGuid))
				{
					throw new ArithmeticException($@"Fehler bei der Konvertierung von ""{businessUnitGroupGuidProperty.Value}"" zu einer GUID");
				}

				// Operation ID and tags are optional, so the results are ignored and the out
				// values go on as they are to the header and message ID.
				TryGetProperty(ActionPropertyName.OperationId.ToString(), out ActionProperty operationId);
				TryGetProperty(ActionPropertyName.OperationTags.ToString(), out ActionProperty operationTags);

				#endregion

				CreateOrUpdateBusinessUnitGroupCommand command = GetCreateOrUpdateBusinessUnitGroupCommand(
					library, 
					tenantId, 
					operationId, 
					operationTags, 
					businessUnitGroupGuid,
					out string businessUnitGroupName);

				// Null means the library returned no group; returning here skips the upload and
				// logs nothing.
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

				// For a group named "North" this gives "CreateOrUpdateBusinessUnitGroupCommand
				// North".
				messageDescription.Description = $"{_actionName} {businessUnitGroupName}";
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
				LogError($"Fehler in {nameof(CreateOrUpdateBusinessUnitGroupAction)}.{nameof(ExecuteCore)}: ", ex);
				// throw; rethrows the same exception with its original stack trace after it has
				// been logged.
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
		public CreateOrUpdateBusinessUnitGroupCommand GetCreateOrUpdateBusinessUnitGroupCommand(
			IBOLibrary library,
			ActionProperty tenantId,
			ActionProperty operationId,
			ActionProperty operationTags,
			Guid businessUnitGroupGuid,
			out string businessUnitGroupName
			)
		{
			// Set first so the out parameter has a value on the early null return.
			businessUnitGroupName = "";

			CreateOrUpdateBusinessUnitGroupCommand command = new CreateOrUpdateBusinessUnitGroupCommand
			{
				Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
			};

			CPMBusinessUnitGroup businessUnitGroupObject = library.GetCPMBusinessUnitGroup(businessUnitGroupGuid);
			if (businessUnitGroupObject == null)
			{
				return null;
			}

			command.BusinessUnitGroup = FillCommandHelper.GetBusinessUnitGroup(businessUnitGroupObject);
			// The name comes from the mapped protobuf group and becomes the second part of the
			// message description.
			businessUnitGroupName = command.BusinessUnitGroup.Name;
			return command;
		}
	}
}
