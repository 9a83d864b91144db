/*
 * Drives the migration dashboard's JobExecutionHelper against a portal on a free port, using a
 * fresh data folder for each test. The constructor points the shared Settings1 defaults and
 * IniAccess.Ordner at that portal and folder, and Dispose stops the portal, clears the folder
 * setting and deletes the folder. Clients loads the clients through MigrationVerb and sets _stb as
 * a side effect, so it must run before Helper or anything that reads _stb. Each test adds clients
 * with job flags and runs Execute, where true is a dry run. It then checks the portal's app
 * assignments and bus messages, the helper's error list and the status saved per client.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Common.App.Global.Online.MigrationDashboard.Helpers;
using Common.App.Global.Online.MigrationDashboard.Properties;
using Common.Business.ReWe.ExportTool;
using Dorrinex.Business.Global.SDNApi;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using Suite.Start;
using Suite.Stubs.Host;
using Suite.Stubs.Sdn;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;
using Xunit;
using Jobs = Common.App.Global.Online.MigrationDashboard.Helpers.JobExecutionHelper.JobsToExecute;

namespace Tests
{
    /// <summary>The migration dashboard's helpers (003) as the start joins them, against the SDN stand-in on a free port.</summary>
    public class MigrationTests : IDisposable
    {
        private readonly string _folder;
        private readonly SdnPortal _portal;
        private readonly string _url;
        /// <summary>
        /// Set only by Clients through its out parameter; until then it is null.
        /// </summary>
        private Guid? _stb;

        public MigrationTests()
        {
            _folder = ModelTests.FreshData();
            _url = ModelTests.SdnOnFreePort();
            _portal = SdnStandIn.Start();
            // These are process-wide settings, written before any helper is built, that send the
            // dashboard to the local portal with test credentials.
            Settings1.Default["EnableLocalSDN"] = true;
            Settings1.Default["LocalSDNURL"] = _url;
            Settings1.Default["LocalSDNTenant"] = "10000";
            Settings1.Default["LocalSDNUser"] = "test";
            Settings1.Default["LocalSDNPW"] = "geheim";
            Settings1.Default["LocalSDNOrgID"] = Guid.NewGuid();
            // Points ini lookups at the data folder; the dry-run test writes its ini file there.
            IniAccess.Ordner = _folder;
        }

        public void Dispose()
        {
            _portal.Dispose();
            // The folder setting is cleared before the folder is deleted so no later code reads
            // the removed path.
            IniAccess.Ordner = null;
            Directory.Delete(_folder, true);
        }

        private BindingList<ClientMigrationInfo> Clients(string numbers)
        {
            return MigrationVerb.Clients(numbers, out _stb);
        }

        private JobExecutionHelper Helper(Guid? stb = null)
        {
            // Authorizes with the same tenant and credentials that the settings hold, so direct
            // calls and settings-based calls reach the same portal account.
            var caller = SDNApiBo.Authorize(_url, "10000", "test", "geheim");
            var helper = new JobExecutionHelper(new MigrationHelper(caller, stb ?? _stb), new StatusPersistenceHelper("Test"));
            // Empty ids are passed here; the token store test shows the form with real ids.
            helper.InitSdnApiCaller(Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty);
            return helper;
        }

        [Fact]
        public void RealRunSwitchesAppsPostsTheSyncMessageAndStoresTheState()
        {
            var clients = Clients("10001,10002");
            // Only the first client gets a connected network state; the second stays open.
            clients[0].State = ClientMigrationInfo.StateEnum.Netzwerk_verbunden;
            string hoffmann = clients[0].ClientOrganizationId.ToString();
            Directory.CreateDirectory(_portal.StoreFolder);
            // The portal's store starts with the first client holding the BaseCone app.
            File.WriteAllText(Path.Combine(_portal.StoreFolder, "apps.json"), $"{{\"{hoffmann}\":[\"{ClientMigrationInfo.BaseCone}\"]}}");
            var helper = Helper();
            foreach (var client in clients)
                helper.AddClientToExecutionList(client, Jobs.ActivateSmcBox | Jobs.DeactivateBasecone | Jobs.SyncRebToSmc);

            helper.Execute(false);

            Assert.False(helper.HasClientsWithErrors());
            Assert.False(helper.HasClientsInExecutionList());
            // After the real run, BaseCone has been replaced by SmartConnectBox for that client.
            Assert.Equal(new[] { ClientMigrationInfo.SmartConnectBox }, _portal.Apps[hoffmann]);
            Assert.Equal(1, clients[0].JobSmartConnectBox);
            Assert.Equal(ClientMigrationInfo.Erledigt, clients[0].JobCancelContracts);
            var messages = _portal.BusMessages;
            Assert.Equal(new[] { "10001", "10002" }, messages.Select(m => m.Nummer).OrderBy(n => n));
            // Each message goes to the accounting domain with the sync type, version 1.0 and the
            // tenant taken from _stb.
            Assert.All(messages, m => Assert.Equal(new[] { "AccountingDomain", "BCRSyncAccountMasterDataREBSMC", "1.0", _stb.ToString() }, new[] { m.Target, m.Type, m.Version, m.Tenant }));

            // A fresh list loaded from saved status shows what was persisted: the first client
            // reaches the migrated state and the second stays open, though both have the sync job
            // marked done.
            var loaded = Clients("10001,10002");
            new StatusPersistenceHelper("Test").LoadStatus(loaded);
            Assert.Equal(new[] { ClientMigrationInfo.StateEnum.REB_auf_SMC_migriert, ClientMigrationInfo.StateEnum.open }, loaded.Select(c => c.State).ToArray());
            Assert.All(loaded, c => Assert.Equal(ClientMigrationInfo.Erledigt, c.JobSyncInvoiceReceiptBookToSmc));
        }

        [Fact]
        public void PortalFailuresEndInTheErrorsListWhileTheOthersGoOn()
        {
            var clients = Clients("10001");
            // A client number that does not exist in the data, with a random organization id,
            // makes the portal answer NotFound.
            var unknown = new ClientMigrationInfo { ClientNumber = 99999, ClientOrganizationId = Guid.NewGuid() };
            var helper = Helper();
            helper.AddClientToExecutionList(unknown, Jobs.ActivateSmcBox | Jobs.SyncRebToSmc);
            helper.AddClientToExecutionList(clients[0], Jobs.ActivateSmcBox | Jobs.SyncRebToSmc);

            helper.Execute(false);

            Assert.Contains("NotFound", helper.GetClientsWithErrors().Single(e => e.Key == unknown).Value.Message);
            // The failure does not stop the run; the valid client still gets its message.
            Assert.Equal("10001", _portal.BusMessages.Single().Nummer);

            // The portal refuses the message for an unknown tenant: its status is kept for the client.
            helper = Helper(Guid.NewGuid());
            helper.AddClientToExecutionList(clients[0], Jobs.SyncRebToSmc);
            helper.Execute(false);

            Assert.True(helper.HasClientsWithErrors());
            Assert.Equal("Forbidden", helper.GetFailedSdnMessageResponseForClient(clients[0]));
            // The refused message is not stored, so the count stays at one.
            Assert.Single(_portal.BusMessages);
        }

        [Fact]
        public void DryRunFailsTheClientFromTheIniFileAndSendsNothing()
        {
            // The ini file in the data folder names client 10002 as the one to fail.
            File.WriteAllText(Path.Combine(_folder, "dorrinexdebug.ini"), "[MigrationDashboard]\r\nClientWithError=10002\r\n");
            var clients = Clients("10001,10002");
            var helper = Helper();
            foreach (var client in clients)
                helper.AddClientToExecutionList(client, Jobs.ActivateSmcBox | Jobs.SyncRebToSmc);

            helper.Execute(true);

            Assert.Equal(new uint[] { 10002 }, helper.GetClientsWithErrors().Keys.Select(c => c.ClientNumber));
            // A dry run sends no bus message and changes no apps.
            Assert.Empty(_portal.BusMessages);
            Assert.Empty(_portal.Apps);
        }

        [Fact]
        public async Task CancelledExecuteAsyncStopsAfterTheCurrentClient()
        {
            var clients = Clients("10001,10002,10004");
            var helper = Helper();
            foreach (var client in clients)
                helper.AddClientToExecutionList(client, Jobs.SyncRebToSmc);
            var cancel = new CancellationTokenSource();
            var progress = new System.Collections.Generic.List<int>();
            ((HostApplication)ApplicationFactory.Application).Progress += (sender, e) =>
            {
                progress.Add(e.MaxCount == 0 ? 0 : e.Current);
                cancel.Cancel();
            };

            await helper.ExecuteAsync(true, cancel.Token);

            // Progress reports 1 for the first client and then an event with MaxCount 0, after
            // which the run stops.
            Assert.Equal(new[] { 1, 0 }, progress);
            // The clients not yet processed stay in the execution list, and cancellation is not
            // counted as an error.
            Assert.True(helper.HasClientsInExecutionList());
            Assert.False(helper.HasClientsWithErrors());
        }

        [Fact]
        public void TokenStoreOfTheHostConnectsWhenTheLocalSdnIsOff()
        {
            // With the local SDN off, the helper must get its connection through the token store
            // registered in the host under storeId.
            Settings1.Default["EnableLocalSDN"] = false;
            Guid portalId = Guid.NewGuid(), storeId = Guid.NewGuid();
            var store = new TokenStore(portalId, _url, "10000", "test", "geheim");
            ((HostApplication)ApplicationFactory.Application).NamedObjects[storeId] = store;
            var clients = Clients("10004");
            // _stb.Value requires Clients to have run on the line above.
            var portalApi = SDNApiBo.AuthorizeByNetworkMemberId(portalId, _stb.Value, Guid.NewGuid(), store);
            var helper = new JobExecutionHelper(new MigrationHelper(portalApi, _stb), new StatusPersistenceHelper("Test"));
            helper.InitSdnApiCaller(portalId, _stb.Value, Guid.NewGuid(), storeId);
            helper.AddClientToExecutionList(clients[0], Jobs.SyncRebToSmc);

            helper.Execute(false);

            Assert.Equal("10004", _portal.BusMessages.Single().Nummer);
        }

        [Fact]
        public void SavingTheListSkipsClientsStillOpenAndDeleteRemovesTheRecord()
        {
            var clients = Clients("10001,10002,10004");
            // The first client stays open, the second gets a state and the third gets a finished
            // sync job.
            clients[1].State = ClientMigrationInfo.StateEnum.Netzwerk_verbunden;
            clients[2].JobSyncInvoiceReceiptBookToSmc = ClientMigrationInfo.Erledigt;
            var status = new StatusPersistenceHelper("Test");

            status.SaveStatus(clients);
            // Counts the records in each company's Reserve data container, which is where saved
            // status ends up.
            Func<uint, uint> records = nr =>
            {
                using (var library = ResourceConnection.ConnectToLibrary())
                using (var mandant = library.GetMandant(nr))
                    return mandant.GetDataContainer(EnumDbDataType.Reserve).GetAnzahl();
            };
            // The client still open gets no record; each of the other two gets one.
            Assert.Equal(new uint[] { 0, 1, 1 }, clients.Select(c => records(c.ClientNumber)));

            status.DeleteStatus(clients[1]);
            // DeleteStatus removes that company's record again.
            Assert.Equal(0u, records(10002));
        }
    }
}
