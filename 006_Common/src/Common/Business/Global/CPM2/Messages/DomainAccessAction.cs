/*
 * Builds a protobuf command that grants or withdraws access per member, organisation and domain
 * group, then uploads it as a message. ExecuteCore checks the input list and the TenantId
 * property, and GetDomainAccessCommand turns the list into a DomainAccessCommand. ExecuteCore then
 * serialises the command into a temporary file and uploads that file with a message description
 * whose id comes from the operation id. The list is the only shared state: GetDomainAccessCommand
 * reads it and then sets it to null, so it has to be filled again before each run. Once the
 * temporary file exists, the finally block deletes it.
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
    public class DomainAccessAction : SchedulerAction
    {
        private readonly string _actionName = "DomainAccessCommand";

        protected override string ActionName => _actionName;

        public List<DomainAccessItem> DomainAccessList { get; set; } = new List<DomainAccessItem>();

        public string MessageDescription { get; set; } = "";

        protected override void ExecuteCore(IBOLibrary library)
        {
            var command_file_path = string.Empty;
            try
            {
                SendDataOverPortal = true;
                IsCpm2Message = true;

                // Rejects a null or empty list. This also catches a second run after
                // GetDomainAccessCommand has set the list to null.
                if (DomainAccessList == null || DomainAccessList.Count == 0)
                {
                    throw new ArgumentException("Es wurden keine Zugriffsberechtigungen übergeben.");
                }

                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out var tenantId))
                {
                    throw new ArgumentException(string.Format("Das ActionProperty \"{0}\" fehlt.", ActionPropertyName.TenantId));
                }

                // OperationId and OperationTags are optional. The results of TryGetProperty are
                // ignored, and whatever the out variables hold is passed on to the header and to
                // the message id.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out var operationId);

                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out var operationTags);

                var domainAccess = GetDomainAccessCommand(tenantId, operationId, operationTags);

                // GetTempFileName already creates an empty file, so OpenWrite starts at offset
                // zero and the file ends up holding exactly the serialised command.
                command_file_path = Path.GetTempFileName();

                using (var file = File.OpenWrite(command_file_path))
                {
                    ProtoBuf.Serializer.Serialize(file, domainAccess);
                    file.Close();
                }

                var messageDescription = CreateMessageDescription(_actionName, "", "PracticeManagementDomain", "sdn.intl.domain.cpm");

                if (messageDescription == null)
                {
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");
                }

                // Example: with MessageDescription empty or null, the concatenation gives
                // "DomainAccessCommand " and the Trim below cuts it to "DomainAccessCommand"; with
                // "Batch 3" it becomes "DomainAccessCommand Batch 3".
                messageDescription.Description = _actionName + " " + MessageDescription;

                messageDescription.Description = messageDescription.Description.Trim();

                messageDescription.ClientNo = 0;
                messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationId);

                if (!UploadFile(command_file_path, messageDescription))
                {
                    throw new ApplicationException("Fehler beim Upload der Datei '" + command_file_path + "' zu DORRINEX Online.", Exception);
                }
            }
            finally
            {
                // The path stays empty when something throws before the temporary file exists, and
                // then nothing is deleted.
                if (!string.IsNullOrEmpty(command_file_path) && File.Exists(command_file_path))
                {
                    File.Delete(command_file_path);
                }
            }
        }

        /// <summary>
        /// Public, and it sets DomainAccessList to null after use. Calling it directly before
        /// ExecuteCore therefore makes ExecuteCore fail on the empty-list check.
        /// </summary>
        public DomainAccessCommand GetDomainAccessCommand(ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags)
        {
            var domainAccess = new DomainAccessCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };

            foreach (var item in DomainAccessList)
            {
                // Guid.ToString() gives the hyphenated 32-digit form, and that text is what goes
                // into each Uuid value.
                var domainAccessItem = new DomainAccess
                {
                    memberId = new Uuid { Value = item.MemberId.ToString() }
                };

                // A member with an empty OrganizationAccessList still produces a DomainAccess
                // entry, only with no organisation entries.
                foreach (var org in item.OrganizationAccessList)
                {
                    domainAccessItem.organizationAccessLists.Add(new OrganizationDomainAccess
                    {
                        organizationId = new Uuid { Value = org.OrganizationId.ToString() },
                        domainGroupId = new Uuid { Value = org.DomainGroupId.ToString() },
                        isAccessGranted = org.IsAccessGranted
                    });
                }

                domainAccess.domainAccessLists.Add(domainAccessItem);
            }

            // The property is set to null rather than cleared, so the list object the caller
            // passed in is left unchanged.
            DomainAccessList = null;

            return domainAccess;
        }

        public class DomainAccessItem
        {
            public Guid MemberId { get; set; }
            /// <summary>
            /// A public field, not a property, initialised to an empty list; setting it to null
            /// makes the inner loop of GetDomainAccessCommand throw.
            /// </summary>
            public List<OrganizationDomainAccessItem> OrganizationAccessList = new List<OrganizationDomainAccessItem>();
        }

        public class OrganizationDomainAccessItem
        {
            public Guid OrganizationId { get; set; }
            public Guid DomainGroupId { get; set; }
            public bool IsAccessGranted { get; set; }
        }

        /// <summary>
        /// These ids are strings while OrganizationDomainAccessItem.DomainGroupId is a Guid, so a
        /// caller has to parse one before assigning it.
        /// </summary>
        public class DomainGroupIds
        {
            public const string Anlagenbuchhaltung = "e33e6f6d-4b1f-4b64-8068-c0e29ca4bb58";
            public const string Bewertung = "e3004c7a-4b54-4128-896d-ee551f07ff6d";
            public const string Bescheinigungs_und_Formularwesen = "bd42731f-a71f-40d3-a95d-ed8ec9cb4385";
            public const string Bescheinigungs_und_Formularwesen_Steuern = "94b83bf6-36b6-4b69-9e53-83aca3c5128a";
            public const string GuE_Feststellungserklaerung = "19306a0d-66a2-4906-8015-c73563dfa175";
            public const string Erbschaftsteuer = "fd83d3f6-cac9-49a1-86e1-bc7d5420d2c8";
            public const string Einkommensteuer = "fca6494c-1786-4c84-8883-a158a28296aa";
            public const string Finanzbuchhaltung = "5f56f5c0-3a8d-4d46-a310-400c6b67195b";
            public const string Grundsteuer = "7771871d-225c-4cf7-95fe-debf86f87df0";
            public const string Kapitalertragsteuer = "170219b5-32ee-4389-8552-928078452061";
            public const string Kostenrechnung = "7635d182-d09b-4014-b6d0-ecf4e05ac430";
            public const string KStGewSt = "b2ee81ba-c33c-4296-b772-eb2e45295a08";
            public const string Lohn = "ac47e4e1-2b33-4756-8d92-5a8b68165440";
            public const string Lohnsteuerermaessigung = "7dcbf0ef-ae22-4d29-906d-15c4293132a8";
            public const string Schenkungsteuer = "4bf9c6ad-f493-465a-a1a5-01157d985a35";
            public const string Umsatzsteuer = "a410fd99-23e9-4130-b41c-78eefe53970d";
            public const string Stammdaten = "15833fcd-cbcd-4287-b8c5-1aa09c805581";
            public const string OnlineBanking = "06464976-d152-438b-8798-17e189977a97";
        }
    }
}
