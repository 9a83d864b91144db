/*
 * Builds a SyncRolesCommand with a header and the role list, serializes it with protobuf into a
 * temporary file, and uploads that file with a message description. ExecuteCore checks the
 * required tenant property, reads the optional operation values, calls GetSyncRolesCommand, then
 * deletes the temporary file in finally whether the upload worked or not.
 */
using System;
using System.IO;
using Common.Foundation.SDNFileUpload;
using ProtoBuf;
using eldetec.cpm.api.proto3;
using WeldeVia.Definitions;

namespace Common.Business.Global.CPM2.Messages
{
	public class SyncRolesCommandAction : SchedulerAction
	{
		private readonly string _actionName = "SyncRolesCommand";         // #235284 Id17634 Einbindung der Mitarbeiter-Bereiche in die SDN-Integration

		protected override string ActionName => _actionName;              // #235284 Id17634 / Id18305 Funktionsnamen des Jobs nur dort ändern!

		protected override void ExecuteCore(IBOLibrary library)
		{
			string fileName = string.Empty;

			try
			{
				SendDataOverPortal = true;             // #318016 Daten werden ausschließlich über Datenportal versendet
				IsCpm2Message = true;                  // #315307

				ActionProperty tenantId;
				// Only TenantId is required; if it is missing, the exception comes before any file
				// exists, so finally sees an empty fileName and deletes nothing.
				if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out tenantId))
				{
					throw new ArgumentException(String.Format("Das ActionProperty \"{0}\" fehlt!", ActionPropertyName.TenantId));
				}

				// optionale Tickliste ausgelesener Werte (wird zum Abgleich mit den Envelope-Werten verwendet)
				ActionProperty operationId;
				// A missing OperationId or OperationTags is no error; whatever TryGetProperty
				// yields is handed on to the header and message id helpers.
				TryGetProperty(ActionPropertyName.OperationId.ToString(), out operationId);

				ActionProperty operationTags;
				TryGetProperty(ActionPropertyName.OperationTags.ToString(), out operationTags);

				fileName = Path.GetTempFileName();         // #225781 Id17451 Methodenparameter inlinen

				using (FileStream file = File.OpenWrite(fileName))
				{
					// The command is built inside the using block, so a failure while loading
					// roles still closes the stream, and finally removes the temporary file.
					var command = GetSyncRolesCommand(library, tenantId, operationId, operationTags);

					// serialisiert in die lokale Datei
					Serializer.Serialize(file, command);
					file.Close();
				}

				var messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");
				if (messageDescription == null)
				{
					throw new ApplicationException("Fehler beim Anlegen der MessageDescription!");
				}
				messageDescription.Description = (_actionName ?? "");

				messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationId); // #320678 MessageID durchreichen an das Zielsystem

				// A false result is turned into an exception so that catch logs it and rethrows to
				// the caller.
				if (!UploadFile(fileName, messageDescription))
				{
					throw new ApplicationException("Fehler beim Upload der Datei '" + fileName + "' zu DORRINEX OneClick!");
				}
			}
			catch (Exception ex)
			{
				LogError("Fehler in SyncRolesCommandAction.ExecuteCore: ", ex);
				throw;
			}
			finally
			{
				if (!string.IsNullOrEmpty(fileName) && (File.Exists(fileName)))
				{
					File.Delete(fileName);
				}
			}
		}

		// Jobs für functional UnitTests #237646
		public SyncRolesCommand GetSyncRolesCommand(IBOLibrary library, ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags)
		{
			SyncRolesCommand result = new SyncRolesCommand
			{
				Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName),    // #243396, #318016, #320678
			};

			Fachbereich fbRoot;
			// FillRolesList adds its entries straight into result.Roles; the fbRoot out value is
			// not used here.
			FillCommandHelper.FillRolesList(library, result.Roles, out fbRoot);

			return result;
		}
	}
}
