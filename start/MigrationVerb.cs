/*
 * Drives client migration from the command line. Clients builds the client list from the
 * business-object library and sets one shared firm organisation as the tenant. Run loads the
 * stored status of each client and then prints it, deletes it, or hands the list to Execute.
 * Execute authorises a portal API, either with the local SDN settings or through a token store
 * registered on the host. It then initialises the JobExecutionHelper, queues every client with the
 * chosen job flags and runs them in the chosen mode. Afterwards it prints the clients, the errors
 * and the apps and bus messages that the portal from SdnStandIn.Start() recorded.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Common.App.Global.Online.MigrationDashboard.Helpers;
using Common.App.Global.Online.MigrationDashboard.Properties;
using Dorrinex.Business.Global.SDNApi;
using Dorrinex.Framework.Base;
using Suite.Stubs.Host;
using WeldeVia.Definitions;

namespace Suite.Start
{
    /// <summary>
    /// <c>migration run|dry-run|status|delete [clients=10001,10002] [jobs=SyncRebToSmc,ActivateSmcBox,...]
    /// [mode=sequential|async|parallel] [connect=local|tokenstore]</c>: the migration dashboard's part (its window is
    /// not in the tree). Builds the clients from the business-object library, loads their stored status
    /// (<see cref="StatusPersistenceHelper"/>), and for a run connects <see cref="JobExecutionHelper"/> to the SDN
    /// stand-in, queues the clients with the jobs, runs them and prints the clients, the errors and what the stand-in
    /// kept.
    /// </summary>
    internal static class MigrationVerb
    {
        /// <summary>
        /// The name under which StatusPersistenceHelper keeps the stored client status.
        /// </summary>
        internal const string ViewTitle = "Migration Dashboard";

        internal static int Run(Arguments args)
        {
            Guid? stbOrganizationId;
            // The tenant id comes back through the out parameter, because Execute needs it apart
            // from the client list.
            var clients = Clients(args.Get("clients"), out stbOrganizationId);
            var statusHelper = new StatusPersistenceHelper(ViewTitle);
            // Status is loaded before the switch, so status, delete and run all start from the
            // stored state.
            statusHelper.LoadStatus(clients);
            // A missing or unknown first word prints the usage and exits with 1.
            switch (args.Words.FirstOrDefault())
            {
                case "status":
                    Print(clients);
                    return 0;
                case "delete":
                    foreach (var client in clients)
                        statusHelper.DeleteStatus(client);
                    // After the stored status is deleted, the list is rebuilt from the library and
                    // reloaded, so the printout shows what remains in storage rather than the old
                    // objects.
                    clients = Clients(args.Get("clients"), out stbOrganizationId);
                    statusHelper.LoadStatus(clients);
                    Print(clients);
                    return 0;
                case "run":
                case "dry-run":
                    return Execute(clients, stbOrganizationId, statusHelper, args);
                default:
                    Console.WriteLine("migration run|dry-run|status|delete [clients=10001,10002] [jobs=SyncRebToSmc,...] [mode=sequential|async|parallel] [connect=local|tokenstore]");
                    return 1;
            }
        }

        /// <summary>The clients of the library (all, or the numbers given), the firm's portal organisation as the tenant.</summary>
        internal static BindingList<ClientMigrationInfo> Clients(string numbers, out Guid? stbOrganizationId)
        {
            // Without clients= the list stays null and every client is taken. The numbers go
            // through uint.Parse, so an empty entry or a non-number throws.
            var wanted = numbers?.Split(',').Select(uint.Parse).ToList();
            var clients = new BindingList<ClientMigrationInfo>();
            using (var boHelper = new BoLibraryConnectionHelper())
            {
                // The first client from GetMandanten(true) that has a portal organisation id
                // supplies the tenant for every client below. If none has one, the tenant stays
                // null.
                stbOrganizationId = boHelper.BoLibrary.GetMandanten(true).Select(m => m.GetPortalOrganizationId()).FirstOrDefault(id => id != null);
                foreach (var mandant in boHelper.BoLibrary.GetMandanten(false).Where(m => wanted == null || wanted.Contains(m.MandantNr)))
                {
                    clients.Add(new ClientMigrationInfo
                    {
                        ClientNumber = mandant.MandantNr,
                        ClientName = mandant.GetKurzbezeichnung(),
                        ClientOrganizationId = mandant.GetPortalOrganizationId(),
                        TenantId = stbOrganizationId?.ToString(),
                    });
                }
            }
            return clients;
        }

        private static int Execute(BindingList<ClientMigrationInfo> clients, Guid? stbOrganizationId, StatusPersistenceHelper statusHelper, Arguments args)
        {
            // A comma list of job names is combined by Enum.Parse into one flags value, ignoring
            // case. The default joins all names, so without jobs= every job is queued.
            var jobs = (JobExecutionHelper.JobsToExecute)Enum.Parse(typeof(JobExecutionHelper.JobsToExecute),
                args.Get("jobs", string.Join(",", Enum.GetNames(typeof(JobExecutionHelper.JobsToExecute)))), true);
            // The cast requires the running application to be a HostApplication and throws
            // otherwise.
            var host = (HostApplication)ApplicationFactory.Application;
            // A progress event with MaxCount 0 prints "Fertig."; every other event prints its
            // message with a current/max count.
            host.Progress += (sender, e) => Console.WriteLine(e.MaxCount == 0 ? "Fertig." : $"{e.Message} ({e.Current}/{e.MaxCount})");

            // The portal is disposed when Execute returns, after its apps and messages have been
            // printed.
            using (var portal = SdnStandIn.Start())
            {
                var settings = Settings1.Default;
                // The three ids are generated anew on every run and link the token store, the
                // portal API and the job helper.
                Guid portalId = Guid.NewGuid(), networkMemberId = Guid.NewGuid(), tokenStoreId = Guid.NewGuid();
                SDNApiCaller portalApi;
                if (args.Get("connect", "local") == "tokenstore")
                {
                    // The host hands in its token store instead of the local SDN login.
                    settings["EnableLocalSDN"] = false;
                    var tokenStore = new TokenStore(portalId, settings.LocalSDNURL, settings.LocalSDNTenant, settings.LocalSDNUser, settings.LocalSDNPW);
                    // The token store is registered under tokenStoreId, the same id that
                    // InitSdnApiCaller receives below.
                    host.NamedObjects[tokenStoreId] = tokenStore;
                    // A missing firm organisation is passed on as Guid.Empty.
                    portalApi = SDNApiBo.AuthorizeByNetworkMemberId(portalId, stbOrganizationId ?? Guid.Empty, networkMemberId, tokenStore);
                }
                else
                {
                    portalApi = SDNApiBo.Authorize(settings.LocalSDNURL, settings.LocalSDNTenant, settings.LocalSDNUser, settings.LocalSDNPW);
                }

                var jobHelper = new JobExecutionHelper(new MigrationHelper(portalApi, stbOrganizationId), statusHelper);
                try
                {
                    // A failure here prints only the exception message and exits with 1 before any
                    // client is queued.
                    jobHelper.InitSdnApiCaller(portalId, stbOrganizationId ?? Guid.Empty, networkMemberId, tokenStoreId);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return 1;
                }
                foreach (var client in clients)
                {
                    // The dashboard shows a client with a portal organisation as connected to the network.
                    if (client.State == ClientMigrationInfo.StateEnum.open && client.ClientOrganizationId.HasValue)
                        client.State = ClientMigrationInfo.StateEnum.Netzwerk_verbunden;
                    // Each client is queued with the same job flags after any state change above.
                    jobHelper.AddClientToExecutionList(client, jobs);
                }

                // Reaching this point means the first word is run or dry-run, so First() has a
                // word to read.
                bool dryRun = args.Words.First() == "dry-run";
                // Both async modes block on Wait. Any mode value other than async or parallel runs
                // sequentially.
                switch (args.Get("mode", "sequential"))
                {
                    case "async":
                        jobHelper.ExecuteAsync(dryRun, CancellationToken.None).Wait();
                        break;
                    case "parallel":
                        jobHelper.ExecuteMultiThreadedAsync(dryRun, CancellationToken.None).Wait();
                        break;
                    default:
                        jobHelper.Execute(dryRun);
                        break;
                }

                Print(clients);
                var errors = jobHelper.GetClientsWithErrors();
                // Errors print in client-number order, each with the failed SDN response and the
                // exception message.
                foreach (var error in errors.OrderBy(e => e.Key.ClientNumber))
                    Console.WriteLine("Fehler {0}: {1} {2}", error.Key.ClientNumber, jobHelper.GetFailedSdnMessageResponseForClient(error.Key), error.Value.Message);

                var apps = portal.Apps;
                // The apps are keyed by the organisation id as a string. Clients without an id or
                // without an entry are skipped.
                foreach (var client in clients.Where(c => c.ClientOrganizationId.HasValue && apps.ContainsKey(c.ClientOrganizationId.ToString())))
                    Console.WriteLine("SDN stand-in apps {0}: {1}", client.ClientNumber, string.Join(",", apps[client.ClientOrganizationId.ToString()]));
                foreach (var message in portal.BusMessages)
                    Console.WriteLine("SDN stand-in message {0:s} {1} {2} {3} tenant={4} organization={5}", message.Time, message.Nummer, message.Target, message.Type, message.Tenant, message.Organisation);
                // Any client with errors gives exit code 2, which keeps it apart from the setup
                // failures that return 1.
                return errors.Count == 0 ? 0 : 2;
            }
        }

        /// <summary>
        /// Prints one line per client, with its state, its job results and its completion flag.
        /// </summary>
        private static void Print(BindingList<ClientMigrationInfo> clients)
        {
            foreach (var client in clients)
            {
                Console.WriteLine("{0,6}  {1,-28}  Status={2}  Lieferanten={3}  Abgeschlossen={4}  SMC-Integration={5} SMC-Box={6} SMC-Workflow={7} Upload={8} Banking={9} Basecone={10} Rechnungseingang={11}",
                    client.ClientNumber, client.ClientName, client.State, client.JobSyncInvoiceReceiptBookToSmc, client.Completed,
                    client.JobSmartConnectIntegration, client.JobSmartConnectBox, client.JobSmartConnectWorkflow, client.JobReceiptUpload,
                    client.JobOnlineBankingActivation, client.JobCancelContracts, client.JobDeactivateAcquisitionBooks);
            }
        }
    }
}
