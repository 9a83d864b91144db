/*
 * Runs the CPM actions as the start creates them and checks the commands the SDN portal receives.
 * The constructor prepares fresh data, moves SDN to a free port and starts the portal; Dispose
 * stops the portal and deletes the data folder. xUnit builds a new instance for every test, so
 * each test starts with an empty message list. Execute turns "Key=Value" strings into the action's
 * properties and runs it on a library connection. Run also decodes the last received message file
 * with protobuf-net into the expected command type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Common.Business.ReWe.ExportTool;
using Common.Foundation.Global.ConnectSDN;
using Common.SDMessage.CPM2.Messages;
using eldetec.cpm.api.proto3;
using eldetec.cpm.api.proto3.frameDe;
using Ionic.Zip;
using ProtoBuf;
using Suite.Start;
using Suite.Stubs.BoLibrary;
using Suite.Stubs.Sdn;
using WeldeVia.Definitions;
using Xunit;

namespace Tests
{
    /// <summary>The CPM sync jobs (006) as the start runs them, against the sample data and the SDN stand-in.</summary>
    public class CpmActionTests : IDisposable
    {
        private const string Tenant = "6c1d2e3f-4a5b-4c6d-8e7f-901a2b3c4d5e";
        /// <summary>
        /// Organisation id passed in the agreement, checkpoint and access arguments and expected
        /// back as the client id.
        /// </summary>
        private const string Wagner = "3f2c1a9e-5b7d-4e61-9a0c-1d2e3f405102";
        private readonly string _folder;
        private readonly SdnPortal _portal;

        /// <summary>
        /// The data is prepared and the SDN port chosen before the portal starts.
        /// </summary>
        public CpmActionTests()
        {
            _folder = ModelTests.FreshData();
            ModelTests.SdnOnFreePort();
            _portal = SdnStandIn.Start();
        }

        public void Dispose()
        {
            // The portal is stopped before the folder is deleted with all its contents.
            _portal.Dispose();
            Directory.Delete(_folder, true);
        }

        /// <summary>Runs the action with the start's properties and decodes the command the stand-in received.</summary>
        private T Run<T>(string action, params string[] arguments)
        {
            Execute(action, arguments);
            // Only the latest message is decoded, so a test running several actions checks each
            // command right after its action.
            using (var stream = File.OpenRead(_portal.Messages.Last().Path))
                return Serializer.Deserialize<T>(stream);
        }

        private static void Execute(string action, params string[] arguments)
        {
            // Each argument is split at its first '=': "MandantId=10001,10002" gives key
            // "MandantId" and value "10001,10002", so a value may hold further '=' signs. An
            // argument without '=' makes Substring throw, and a repeated key makes ToDictionary
            // throw.
            var values = arguments.ToDictionary(a => a.Substring(0, a.IndexOf('=')), a => a.Substring(a.IndexOf('=') + 1));
            using (var library = ResourceConnection.ConnectToLibrary())
                CpmVerb.CreateAction(action, values).Execute(library);
        }

        [Fact]
        public void ClientFullSyncCarriesClientsWithSpouseChildrenTeamAndFrames()
        {
            const string operation = "0d9e8f7a-6b5c-4d3e-8f2a-1b0c9d8e7f60";
            // The operation id and the "Quelle:Test" tag, split at ':' into key and value, are
            // passed on into the command header.
            var command = Run<ClientFullSyncCommand>("CreateOrUpdateFullClientAction", "TenantId=" + Tenant, "MandantId=10001,10002",
                "OperationId=" + operation, "OperationTags=Quelle:Test");

            var message = _portal.Messages.Single();
            // 10001u is needed because the arrays hold boxed values, and a boxed int is not equal
            // to the uint ClientNo; the number is the first of the two clients given.
            Assert.Equal(new object[] { "sdn.intl.domain.cpm", "ClientFullSyncCommand", 10001u, operation, "ClientFullSyncCommand Hoffmann, Peter und Sabine und weitere" },
                new object[] { message.Receiver, message.Command, message.ClientNo, message.MessageId, message.Description });
            // Besides the given tag, the header gets an "OriginalCommand" tag holding the command
            // name.
            Assert.Equal(new[] { Tenant, operation, "ClientFullSyncCommand", "Test" },
                new[] { command.Header.TenantId.Value, command.Header.OperationId.Value, command.Header.OperationTags["OriginalCommand"], command.Header.OperationTags["Quelle"] });

            var hoffmann = command.Clients[0].Contact;
            var person = hoffmann.Person;
            Assert.Equal(new[] { "3f2c1a9e-5b7d-4e61-9a0c-1d2e3f405101", "Peter", "Hoffmann", "Dr.", "1971-04-12", "217/5123/4567", "Ingenieur" },
                new[] { hoffmann.Id.Value, person.BaseData.FirstName, person.BaseData.Surname, person.BaseData.Title, person.BaseData.Birthday.Value, person.BaseData.TaxReferenceNumber, person.BaseData.Profession });
            Assert.Equal("DE89 3704 0044 0532 0130 00", person.BankAccounts.bank_accounts.Single().Iban);
            Assert.Equal("06fefb79-0550-4a0c-9e70-c563c0f66480", person.Communication.phoneNumbers.Single(p => p.Value == "0171 2233445").Tag.Value);
            Assert.Equal("Gartenweg 7", person.Addresses.addresses.Single().AddressLine1);

            // The spouse and both children are related to the first client; both children share
            // one relationship type id, and the spouse has another.
            Assert.Equal(new[] { "2943f585-e126-45f0-bce9-48c746e0cbe6 Sabine Hoffmann", "9ad363bf-2417-4121-bc69-467213f78b8a Lena Hoffmann", "9ad363bf-2417-4121-bc69-467213f78b8a Jonas Hoffmann" },
                command.Relationships.Select(r => r.RelationshipTypes.Single().Value + " " + r.PrivateContact.Person.BaseData.FirstName + " " + r.PrivateContact.Person.BaseData.Surname));
            Assert.All(command.Relationships, r => Assert.Equal(hoffmann.Id, r.SourceContact));
            Assert.Equal(3, command.ClientTeamMembers.Count);

            var wagner = command.Clients[1];
            var firma = wagner.Contact.LegalEntity.BaseData;
            Assert.Equal(new[] { "Bäckerei Wagner GmbH", "DE811234567", "5214/0815/4711", "Herstellung von Backwaren", "1998-03-01" },
                new[] { firma.Name, firma.VatId, firma.TaxReferenceNumber, firma.Business, firma.FoundingDate.Value });
            // Frames are compared in list order, which is not sorted by start: the fourth frame
            // starts in 2025 again and carries the VAT settings with their periods, while the
            // third is marked as missing on premise.
            Assert.Equal(new[] { "2024-01-01", "2025-01-01", "2026-01-01", "2025-01-01" }, wagner.Frames.FramesLists.Select(f => f.Start.Value));
            Assert.True(wagner.Frames.FramesLists[2].FrameDe.MissingInOnPremise);
            var vat = wagner.Frames.FramesLists[3].FrameDe.CalendarYear.a_vat_settings;
            Assert.True(vat.PermanentAVatExtension);
            Assert.Equal(new[] { "2025-01-01 NotSet", "2025-04-01 Quarterly", "2025-07-01 Monthly" }, vat.AVatPeriodLists.Select(p => p.From.Value + " " + p.a_vat_period));
        }

        [Fact]
        public void FullSyncCarriesFirmActiveEmployeesRolesCompanionAndBusinessUnits()
        {
            var command = Run<FullSyncCommand>("FullSyncAction", "TenantId=" + Tenant);

            var firm = command.TaxAdvisorFirm;
            Assert.Equal(new[] { "Brenner & Partner", "www.brenner-partner.example", "DE123456789" }, new[] { firm.Name, firm.Homepage, firm.VatId });
            Assert.Equal(new[] { "Köln", "Bonn" }, firm.Addresses.addresses.Select(a => a.City));
            // Client codes are sorted as strings, so "1" comes before "10001".
            Assert.Equal(new[] { "1", "10001", "10002", "10003", "10004" }, command.Clients.Select(c => c.ClientCode).OrderBy(c => c));

            Assert.Equal(new[] { "1", "11" }, command.Employees.Select(e => e.BaseData.Number));
            // Employees are listed by number, so index 1 is the employee with number 11.
            var mueller = command.Employees[1];
            Assert.Equal(Gender.Female, mueller.BaseData.Gender);
            Assert.Equal(450, mueller.workingTimes.working_times.Single().MinutesMonday);
            Assert.True(mueller.Member.OrganizationAccess.DeniedList.Active);
            Assert.Equal("3f2c1a9e-5b7d-4e61-9a0c-1d2e3f405104", mueller.Member.OrganizationAccess.DeniedList.Organizations.Single().Value);
            // Of the four app access entries only the last one is granted.
            Assert.Equal(new[] { false, false, false, true }, mueller.Member.AppAccessLists.Select(a => a.IsAccessGranted));

            Assert.Equal(7, command.Roles.Count);
            Assert.Equal("Finanzbuchhaltung und Belege", command.Roles.Single(r => r.RoleName == "Fibu").RoleDescription);
            Assert.Equal("Lohn- und Gehaltsabrechnung", command.Roles.Single(r => r.RoleName == "Lohn").RoleDescription);
            var companion = command.CompanionConfiguration;
            Assert.Equal(new[] { "Mandantenbetreuung", "Brenner & Partner Kanzleisoftware", "https://hilfe.brenner-partner.example/cpm/team" },
                new[] { companion.ClientManager.Name, companion.CompanionName, companion.HelpUrls.ReadOnlyClientTeam.Value });
            Assert.Equal(new[] { "Standort Köln", "Standort Bonn" }, command.BusinessUnits.Select(b => b.Name));
            Assert.Equal(2, command.BusinessUnitGroups.Single().BusinessUnits.Count);

            // A client without portal organisation gets an SDN id, which the library keeps.
            var schulz = command.Clients.Single(c => c.ClientCode == "10003").Contact.Id.Value;
            // A new library connection reads the id back, showing it was saved and not only sent.
            using (var library = ResourceConnection.ConnectToLibrary())
                Assert.Equal(schulz, library.GetMandant(10003).GetSDNMandantId().ToString());
        }

        [Fact]
        public void EmployeeCommandsFindTheEmployeeByNumberOrByLogin()
        {
            var mueller = Run<CreateOrUpdateEmployeeCommand>("CreateOrUpdateEmployeeAction", "TenantId=" + Tenant, "KanzleiId=0", "MitarbeiterId=11").Employee;
            Assert.Equal(new[] { "Anna", "Müller", "mueller", "9c1f0b6e-2a41-4d7e-8b3a-5e60c7d10002" },
                new[] { mueller.BaseData.FirstName, mueller.BaseData.Surname, mueller.Member.UserName, mueller.BaseData.businessUnit.Value });

            // With DorrinexUser also given, the login decides: the same MitarbeiterId now yields a
            // different employee, an admin.
            var brenner = Run<CreateOrUpdateEmployeeCommand>("CreateOrUpdateEmployeeAction", "TenantId=" + Tenant, "KanzleiId=0", "MitarbeiterId=11", "DorrinexUser=brenner").Employee;
            Assert.True(brenner.Member.Admin);
            Assert.Equal("Brenner", brenner.BaseData.Surname);

            // Deactivation sends only the employee id, and the message description names the
            // employee.
            var becker = Run<DeactivateEmployeeCommand>("DeactivateEmployeeAction", "TenantId=" + Tenant, "KanzleiId=0", "MitarbeiterId=12");
            Assert.Equal("5b8e2d4a-7c19-4f3e-9a62-0d1e2f300012", becker.EmployeeId.Value);
            Assert.Equal("DeactivateEmployeeCommand Becker", _portal.Messages.Last().Description);
        }

        [Fact]
        public void BusinessUnitCommandsCarryTheUnitOrNothingForAnUnknownOne()
        {
            var bonn = Run<CreateOrUpdateBusinessUnitCommand>("CreateOrUpdateBusinessUnitAction", "TenantId=" + Tenant, "BusinessUnitGuid=9c1f0b6e-2a41-4d7e-8b3a-5e60c7d10002").BusinessUnit;
            Assert.Equal(new[] { "Standort Bonn", "Bonn", "0228 2020-0", "", "fa1a8cf0-a60c-44d6-b2c9-7db391876e97" },
                new[] { bonn.Name, bonn.Address.Address.Town, bonn.Address.phoneNumber, bonn.Address.emailAddress, bonn.LegalEntityType.Value });

            var group = Run<CreateOrUpdateBusinessUnitGroupCommand>("CreateOrUpdateBusinessUnitGroupAction", "TenantId=" + Tenant, "BusinessUnitGroupGuid=9c1f0b6e-2a41-4d7e-8b3a-5e60c7d10010").BusinessUnitGroup;
            Assert.Equal(new[] { "9c1f0b6e-2a41-4d7e-8b3a-5e60c7d10001", "9c1f0b6e-2a41-4d7e-8b3a-5e60c7d10002" }, group.BusinessUnits.Select(b => b.BusinessUnitId.Value));

            // Execute instead of Run because no message is expected: the count stays at the two
            // sent above, so an unknown unit sends nothing and throws nothing.
            Execute("CreateOrUpdateBusinessUnitAction", "TenantId=" + Tenant, "BusinessUnitGuid=" + Guid.NewGuid());
            Assert.Equal(2, _portal.Messages.Count);
        }

        [Fact]
        public void ServiceAgreementFromTemplateMergesTheFiscalYearIntoTheClientsFrames()
        {
            // The agreement and the fiscal year are passed as '/'-separated fields; ';' separates
            // the agreement part from a process start with its id, name and start date.
            var command = Run<CreateServiceAgreementFromTemplateCommand>("CreateServiceAgreementFromTemplateAction", "TenantId=" + Tenant, "MandantId=10002",
                "ServiceAgreement=5e4d3c2b-1a09-4f8e-9d7c-6b5a49382716/" + Wagner + "/0a0b0c0d-1e2f-4a3b-9c4d-5e6f7a8b9c0d/;11112222-3333-4444-5555-666677778888/Jahresabschluss/2026-02-01",
                "Wirtschaftsjahr=bb22cc33-dd44-4e55-8f66-a77b88c92025/2025-01-01/2025-12-31/Monthly/2025-02-01/AfterEndOfFiscalYear6month");

            var agreement = command.ServiceAgreement;
            Assert.Equal(new[] { Wagner, "Jahresabschluss", "2026-02-01" }, new[] { agreement.ClientId.Value, agreement.ProcessStarts.Single().ProcessName, agreement.ProcessStarts[0].startDate.Value });
            Assert.Null(agreement.BusinessUnitId);
            Assert.Null(agreement.ProcessStarts[0].firmDeliveryDate);

            var frames = command.FramesUpdate.FramesToCreateOrUpdates;
            // The first frame gets no annual accounts settings; only the frames from the fiscal
            // year on get them, as checked below.
            Assert.Null(frames[0].FrameDe.FiscalYear.annual_accounts_settings);
            // The fiscal year and the pseudo year after it get the bookkeeping period and the deadline.
            Assert.Equal(new[] { "2025-02-01 Monthly", "2026-01-01 Monthly" },
                new[] { frames[1], frames[2] }.Select(f => f.FrameDe.FiscalYear.bookkeeping_settings.BookkeepingPeriods.Select(p => p.From.Value + " " + p.bookkeepingPeriod).Single()));
            Assert.All(new[] { frames[1], frames[2] }, f => Assert.Equal(new object[] { FiscalYear.AnnualAccountsType.AnnualAccountTypeTaxBalance, FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline.AfterEndOfFiscalYear6month },
                new object[] { f.FrameDe.FiscalYear.annual_accounts_settings.TypeOfAnnualAccounts, f.FrameDe.FiscalYear.annual_accounts_settings.annual_accounts_deadline }));
        }

        [Fact]
        public void CheckpointAndAccessCommandsCarryWhatTheStartHandsOver()
        {
            // Each checkpoint is id/date/flag, separated by ';'; flag 1 becomes Done true and 0
            // becomes false.
            var checkpoints = Run<SetCheckpointCommand>("SetCheckpointAction", "TenantId=" + Tenant, "MandantId=10002", "MandantOrgId=" + Wagner,
                "Checkpoints=0f1e2d3c-4b5a-4697-8877-665544332211/2026-01-31/1;0f1e2d3c-4b5a-4697-8877-665544332212/2026-02-28/0");
            Assert.Equal(Wagner, checkpoints.ClientId.Value);
            Assert.Equal(new[] { "2026-01-31 True", "2026-02-28 False" }, checkpoints.Checkpoints.Select(c => c.ModificationDate.Value + " " + c.Done));
            // The client number on the message comes from MandantId.
            Assert.Equal(10002u, _portal.Messages.Last().ClientNo);

            const string member = "7d3a9e1c-5f2b-4c8d-a0e1-2b3c4d5e0011";
            // Each entry is member/organisation/domain/flag; the domain names come back as domain
            // group ids and the flags as isAccessGranted.
            var domains = Run<DomainAccessCommand>("DomainAccessAction", "TenantId=" + Tenant, $"DomainAccessList={member}/{Wagner}/Finanzbuchhaltung/1;{member}/{Wagner}/Lohn/0");
            Assert.Equal(new[] { "5f56f5c0-3a8d-4d46-a310-400c6b67195b True", "ac47e4e1-2b33-4756-8d92-5a8b68165440 False" },
                domains.domainAccessLists.Single().organizationAccessLists.Select(o => o.domainGroupId.Value + " " + o.isAccessGranted));

            // The app is named by text in the argument and sent as its access id.
            var apps = Run<MemberAppAccessCommand>("MemberAppAccessAction", "TenantId=" + Tenant, $"MitarbeiterAppZugriffsListe={member}/Konfigurator/1");
            Assert.Equal("bcbf4a3e-4bf1-454d-afe1-b062a94ce695", apps.MemberAppAccessLists.Single().AppAccessLists.Single().AppAccessId.Value);
        }

        [Fact]
        public void MissingUnparsableOrRefusedInputFailsAsTheCodeSays()
        {
            // A missing TenantId throws ArgumentException with a German message naming the
            // property.
            var missing = Assert.Throws<ArgumentException>(() => Execute("DeactivateClientAction", "MandantId=10001"));
            Assert.Equal("Das ActionProperty \"TenantId\" fehlt.", missing.Message);
            // A client list entry that is not a number, "7a", throws ArithmeticException; an
            // unknown client 999 and an unknown office 7 throw ApplicationException.
            Assert.Throws<ArithmeticException>(() => Execute("CreateOrUpdateFullClientAction", "TenantId=" + Tenant, "MandantId=10001,7a"));
            Assert.Throws<ApplicationException>(() => Execute("DeactivateClientAction", "TenantId=" + Tenant, "MandantId=999"));
            Assert.Equal("Kanzlei Nr. 7 existiert nicht", Assert.Throws<ApplicationException>(() => Execute("UpdateTaxAdvisorFirmAction", "TenantId=" + Tenant, "KanzleiId=7")).Message);

            // A wrong SDN password makes sending fail: the WebException comes wrapped in an
            // ApplicationException, and the portal records no message.
            SDNConnect.SDNPasswort = "falsch";
            var refused = Assert.Throws<ApplicationException>(() => Execute("DeactivateClientAction", "TenantId=" + Tenant, "MandantId=10001"));
            Assert.IsType<WebException>(refused.InnerException);
            Assert.Empty(_portal.Messages);
        }

        [Fact]
        public void FullSyncFailedResponseUploadsAZipOfTheNamedFiles()
        {
            // Both files are written into the data folder, which Dispose deletes.
            var a = Path.Combine(_folder, "sync.log");
            var b = Path.Combine(_folder, "fehler.txt");
            File.WriteAllText(a, "Fehler beim Sync");
            File.WriteAllText(b, "Details");

            // FileNames separates paths by '#'; the zip holds each file under its bare name, in
            // the given order.
            Execute("FullSyncFailedResponseAction", "TenantId=" + Tenant, $"FileNames={a}#{b}");

            var message = _portal.Messages.Single();
            Assert.Equal("FullSyncFailedResponse", message.Command);
            using (var zip = ZipFile.Read(message.Path))
                Assert.Equal(new[] { "sync.log", "fehler.txt" }, zip.Entries.Select(e => e.FileName));
        }
    }
}
