/*
 * Sends a ReactivateBusinessUnitGroupCommand that carries only a command header and the group's
 * GUID. ExecuteCore checks the tenant and group properties, builds the command, serializes it as
 * protobuf to a temporary file, builds a message description and uploads the file, in that order.
 * Exceptions are logged and rethrown, and the temporary file is deleted afterwards once it exists.
 * No group data is loaded, so any well-formed GUID leads to a message.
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
    public class ReactivateBusinessUnitGroupAction : SchedulerAction
    {
		#region Private Fields

		/// <summary>
		/// nameof yields "ReactivateBusinessUnitGroupCommand", used as action name, header action
		/// name, message name and description.
		/// </summary>
		private readonly string _actionName = nameof(ReactivateBusinessUnitGroupCommand);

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
				// file exists.
				if (!Guid.TryParse(businessUnitGroupGuidProperty.Value, out Guid businessUnitGroupGuid))
				{
					throw new ArithmeticException($@"Fehler bei der Konvertierung von ""{businessUnitGroupGuidProperty.Value}"" zu einer GUID");
				}

				// Operation ID and tags are optional; the out values go on as they are to the
				// header and message ID.
				TryGetProperty(ActionPropertyName.OperationId.ToString(), out ActionProperty operationId);
				TryGetProperty(ActionPropertyName.OperationTags.ToString(), out ActionProperty operationTags);

				#endregion

				// ReSharper disable once InvalidXmlDocComment
				ReactivateBusinessUnitGroupCommand command = GetReactivateBusinessUnitGroupCommand(library, tenantId, operationId, operationTags, businessUnitGroupGuid);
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
					throw new ApplicationException("Fehler beim Anlegen der MessageDescription!");
				}

				// The description is only the action name, with no group name, since nothing was
				// loaded that could supply one.
				messageDescription.Description = _actionName ?? "";
				messageDescription.ClientNo = 0;

				// MessageId wird ggfs. aus den (optionalen) OperationProperties geholt
				messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationId);
                #endregion

                #region Datei an DORRINEX OneClick senden

                if (!UploadFile(tempFileName, messageDescription))
				{
					throw new ApplicationException($"Fehler beim Upload der Datei '{tempFileName}' zu DORRINEX Online.");
				}

				#endregion

			}
			catch (Exception ex)
			{
				LogError($"Fehler in {nameof(ReactivateBusinessUnitGroupAction)}.{nameof(ExecuteCore)}: ", ex);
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
		public ReactivateBusinessUnitGroupCommand GetReactivateBusinessUnitGroupCommand(
			IBOLibrary library,
			ActionProperty tenantId,
			ActionProperty operationId,
			ActionProperty operationTags,
			Guid businessUnitGroupGuid
			)
		{
			// Guid.ToString() writes the lowercase hyphenated form, so
			// "{3F2504E0-4F89-11D3-9A0C-0305E82C3301}" is sent as
			// "3f2504e0-4f89-11d3-9a0c-0305e82c3301".
			ReactivateBusinessUnitGroupCommand command = new ReactivateBusinessUnitGroupCommand()
			{
				Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName),
                BusinessUnitGroupId = new Uuid { Value = businessUnitGroupGuid.ToString() }
            };

			return command;
		}
	}
}
