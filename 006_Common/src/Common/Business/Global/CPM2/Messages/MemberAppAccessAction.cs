/*
 * Builds a protobuf command that grants or withdraws app access per member, then uploads it as a
 * message, following the same sequence as the domain-access action. ExecuteCore rejects an empty
 * list and a missing TenantId, and builds the command from MitarbeiterAppZugriffsListe. It then
 * serialises the command to a temporary file, describes and uploads it, and removes the file in a
 * finally block. Unlike the domain-access action, building the command leaves the list untouched,
 * so the same input stays available afterwards.
 */
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using Ionic.Zip;
using WeldeVia.Definitions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Xml.XPath;
using eldetec.cpm.api.proto3;
using Common.SDMessage.CPM2.Messages;

namespace Common.Business.Global.CPM2.Messages
{
    public class MemberAppAccessAction : SchedulerAction
    {
        private readonly string _actionName = "MemberAppAccessCommand";

        protected override string ActionName => _actionName;

        public List<MitarbeiterAppZugriff> MitarbeiterAppZugriffsListe { get; set; } = new List<MitarbeiterAppZugriff>();

        protected override void ExecuteCore(IBOLibrary library)
        {
            var command_file_path = string.Empty;
            try
            {
                SendDataOverPortal = true;
                IsCpm2Message = true;

                // Rejects a null or empty list before anything is built or written to disk.
                if (MitarbeiterAppZugriffsListe == null || MitarbeiterAppZugriffsListe.Count == 0)
                {
                    throw new ArgumentException("Es wurden keine Zugriffsberechtigungen übergeben.");
                }

                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out var tenantId))
                {
                    throw new ArgumentException(string.Format("Das ActionProperty \"{0}\" fehlt.", ActionPropertyName.TenantId));
                }

                // OperationId and OperationTags are optional: the results are ignored and the out
                // values go straight into the header and the message id.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out var operationId);

                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out var operationTags);

                var memberAppAccess = GetMemberAppAccessCommand(tenantId, operationId, operationTags);

                command_file_path = Path.GetTempFileName();

                using (var file = File.OpenWrite(command_file_path))
                {
                    ProtoBuf.Serializer.Serialize(file, memberAppAccess);
                    file.Close();
                }

                var messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");

                if (messageDescription == null)
                {
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");
                }

                // The description is the action name alone; this action has no extra text to
                // append or trim.
                messageDescription.Description = _actionName ?? "";

                messageDescription.ClientNo = 0;
                messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationId);

                if (!UploadFile(command_file_path, messageDescription))
                {
                    throw new ApplicationException("Fehler beim Upload der Datei '" + command_file_path + "' zu DORRINEX Online.", Exception);
                }
            }
            finally
            {
                // Runs whether or not the upload succeeded. The path is empty only if an exception
                // came before the temporary file was created.
                if (!string.IsNullOrEmpty(command_file_path) && File.Exists(command_file_path))
                {
                    File.Delete(command_file_path);
                }
            }
        }

        /// <summary>
        /// Private, so only ExecuteCore uses it. Each MitarbeiterAppZugriff becomes one
        /// MemberAppAccess, with one AppAccessEntry per AppZugriff, in list order.
        /// </summary>
        private MemberAppAccessCommand GetMemberAppAccessCommand(ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags)
        {
            var memberAppAccess = new MemberAppAccessCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };

            foreach (var item in MitarbeiterAppZugriffsListe)
            {
                var memberAppAccessItem = new MemberAppAccess
                {
                    MemberId = new Uuid { Value = item.MemberId.ToString() }
                };

                // An entry with an empty AppZugriffsListe still yields a MemberAppAccess, only
                // with no app entries.
                foreach (var appZugriff in item.AppZugriffsListe)
                {
                    memberAppAccessItem.AppAccessLists.Add(new AppAccessEntry
                    {
                        AppAccessId = new Uuid { Value = appZugriff.AppAccessId.ToString() },
                        IsAccessGranted = appZugriff.IsAccessGranted
                    });
                }

                memberAppAccess.MemberAppAccessLists.Add(memberAppAccessItem);
            }

            return memberAppAccess;
        }

        public class MitarbeiterAppZugriff
        {
            public Guid MemberId { get; set; }
            /// <summary>
            /// A public field initialised to an empty list; setting it to null makes the inner loop
            /// of GetMemberAppAccessCommand throw.
            /// </summary>
            public List<AppZugriff> AppZugriffsListe = new List<AppZugriff>();
        }

        public class AppZugriff
        {
            public Guid AppAccessId { get; set; }
            public bool IsAccessGranted { get; set; }
        }

        /// <summary>
        /// These ids are strings while AppZugriff.AppAccessId is a Guid, so a caller has to parse
        /// one before assigning it.
        /// </summary>
        public class AppAccessIds
        {
            public const string Portaladmin = "38b774cb-49be-4fa7-b986-8db2fe562eb2";
            public const string Konfigurator = "bcbf4a3e-4bf1-454d-afe1-b062a94ce695";
            public const string Kommunikation = "5470a23e-7d49-43fe-aa65-32199ccfacd8";
            public const string Vorerfassung = "76566ed9-e480-49f0-885d-5dee344072ae";
        }
    }
}
