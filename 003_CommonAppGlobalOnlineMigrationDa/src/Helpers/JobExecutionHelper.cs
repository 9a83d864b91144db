/*
 * Runs migration jobs for a queue of clients. Callers add each ClientMigrationInfo with a
 * JobsToExecute bit mask, may call InitSdnApiCaller, then run one of three Execute variants. For
 * each client, the app flags become activate and deactivate sets handed to MigrationHelper. When
 * SyncRebToSmc is set, a message is posted over the SDN client and the updated status is persisted
 * through StatusPersistenceHelper. Each processed client is removed from the queue whether it
 * succeeds or fails. Exceptions per client and failed post status codes per organization id are
 * kept for the getters and reset at the start of every run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Dorrinex.Business.Global.PortalApiHelper;
using Dorrinex.Business.Global.SDNApi;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using Common.App.Global.Online.MigrationDashboard.Messaging;
using Newtonsoft.Json;
using WeldeVia.Definitions;

namespace Common.App.Global.Online.MigrationDashboard.Helpers
{
    /// <summary>
    /// Performs the actual migration for all clients passed into it.
    /// </summary>
    internal class JobExecutionHelper
    {
        /// <summary>
        /// Url for sending the accounting sync REB SMC message
        /// </summary>
        private const string UrlAccountingSyncRebMessage =
            @"/sdn/message?target=AccountingDomain&type=BCRSyncAccountMasterDataREBSMC&version=1.0&traceId={2}&tenantId={0}&organizationId={1}";

        /// <summary>
        /// Queue of clients and their job masks. AddClientToExecutionList fills it and the Execute
        /// methods drain it, removing each client after it is processed. It is a concurrent
        /// dictionary because the multithreaded run removes entries from several tasks at once.
        /// </summary>
        private readonly ConcurrentDictionary<ClientMigrationInfo, JobsToExecute> _clientExecuctionList = new ConcurrentDictionary<ClientMigrationInfo, JobsToExecute>();
        /// <summary>
        /// Exception per client from the last run. Each Execute variant clears it first, and
        /// GetClientsWithErrors reads it through a copy.
        /// </summary>
        private readonly ConcurrentDictionary<ClientMigrationInfo, Exception> _clientsWithErrors = new ConcurrentDictionary<ClientMigrationInfo, Exception>();
        /// <summary>
        /// Status code text of a failed sync post, keyed by the client's organization id rather
        /// than by the client object, so a lookup needs ClientOrganizationId to have a value.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, string> _failedSdnMessageResponsePerClient = new ConcurrentDictionary<Guid, string>();
        private readonly MigrationHelper _migrationHelper;
        private readonly StatusPersistenceHelper _statusPersistenceHelper;
        /// <summary>
        /// Set only by InitSdnApiCaller. While it is null, TriggerSyncRebToSmcMessage sends nothing
        /// and does not throw.
        /// </summary>
        private SDNApiCaller _sdnApiCaller;

        internal JobExecutionHelper(MigrationHelper migrationHelper, StatusPersistenceHelper statusPersistenceHelper)
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: ctor.");
            _migrationHelper = migrationHelper;
            _statusPersistenceHelper = statusPersistenceHelper;
        }

        /// <summary>
        /// We define JobsToExecute as bitflags.
        /// </summary>
        [Flags]
        internal enum JobsToExecute
        {
            /// <summary>
            /// Each value is a single bit, so several jobs combine in one mask. For example,
            /// ActivateSmcBox | SyncRebToSmc is 2 | 32 = 34. None (0) is refused by
            /// AddClientToExecutionList.
            /// </summary>
            None = 0,
            ActivateSmcIntegration = 1 << 0,
            ActivateSmcBox = 1 << 1,
            ActivateSmcWorkflow = 1 << 2,
            DeactivateBasecone = 1 << 3,
            ActivateBelegUndDateiupload = 1 << 4,
            /// <summary>
            /// Not mapped to any app in ActivateDeactivateApps. The Execute methods check it
            /// separately and send the sync message only after the app changes have been made.
            /// </summary>
            SyncRebToSmc = 1 << 5,
            ActivateOnlineBanking = 1 << 6,
            DeactivateErfassungsbuecher = 1 << 7,
        }

        /// <summary>
        /// Adds the given client to the execution list (if it does not alrealdy exist).
        /// </summary>
        internal bool AddClientToExecutionList(ClientMigrationInfo clientMigrationInfo, JobsToExecute jobsToExecute)
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: AddClientToExecutionList(). client={clientMigrationInfo?.ClientNumber}.");
            if (clientMigrationInfo != null && jobsToExecute != JobsToExecute.None)
            {
                // TryAdd leaves an existing entry untouched. Re-adding a client keeps its first
                // job mask, yet the method still returns true.
                _clientExecuctionList.TryAdd(clientMigrationInfo, jobsToExecute);
                return true;
            }

            // A null client or an empty mask queues nothing.
            return false;
        }

        /// <summary>
        /// Removes the given client from the execution list.
        /// </summary>
        internal bool RemoveClientFromExecutionList(ClientMigrationInfo clientMigrationInfo)
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: RemoveClientFromExecutionList(). client={clientMigrationInfo?.ClientNumber}.");
            // Returns false for null or for a client not in the list. The Execute methods call
            // this in finally, so clients that failed are drained as well.
            return clientMigrationInfo != null && _clientExecuctionList.TryRemove(clientMigrationInfo, out _);
        }

        /// <summary>
        /// Clears the execution list.
        /// </summary>
        internal void ClearClientExecutionList()
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: ClearClientExecutionList().");
            _clientExecuctionList.Clear();
        }

        /// <summary>
        /// Check if the client execution list contains any clients.
        /// </summary>
        internal bool HasClientsInExecutionList()
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: HasClientsInExecutionList().");
            return _clientExecuctionList.Count > 0;
        }

        /// <summary>
        /// Check if any clients ran into errors during the execution.
        /// </summary>
        internal bool HasClientsWithErrors()
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: HasClientsWithErrors().");
            return _clientsWithErrors.Count > 0;
        }

        /// <summary>
        /// Get clients that ran into errors during the execution.
        /// </summary>
        internal Dictionary<ClientMigrationInfo, Exception> GetClientsWithErrors()
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: GetClientsWithErrors().");
            // Returns a snapshot, so callers can enumerate it while a later run clears or refills
            // the live dictionary.
            return new Dictionary<ClientMigrationInfo, Exception>(_clientsWithErrors); // Copy dictionary
        }

        /// <summary>
        /// Initializes the SdnApiCaller by connecting to the RootOrg SDN, incl. Setting its access token etc.
        /// </summary>
        /// <exception cref="Exception">Thrown in any error case</exception>
        internal void InitSdnApiCaller(Guid portalGuid, Guid kanzleiGuid, Guid networkMemberGuid, Guid tokenStoreGuid)
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: InitSdnApiCaller().");

            // With the local SDN switch on, the method parameters are ignored and the connection
            // is built only from the local settings. A missing setting throws instead of falling
            // back to the token store path.
            if (Properties.Settings1.Default.EnableLocalSDN)
            {
                if (!string.IsNullOrEmpty(Properties.Settings1.Default.LocalSDNURL)
                    && !string.IsNullOrEmpty(Properties.Settings1.Default.LocalSDNUser)
                    && !string.IsNullOrEmpty(Properties.Settings1.Default.LocalSDNTenant)
                    && !string.IsNullOrEmpty(Properties.Settings1.Default.LocalSDNPW)
                    && Guid.Empty != Properties.Settings1.Default.LocalSDNOrgID)
                {
                    // Authorize takes URL, tenant, user and password in that order. LocalSDNOrgID
                    // is only checked for being non-empty and shown in the error text.
                    _sdnApiCaller = SDNApiBo.Authorize(
                        Properties.Settings1.Default.LocalSDNURL,
                        Properties.Settings1.Default.LocalSDNTenant,
                        Properties.Settings1.Default.LocalSDNUser,
                        Properties.Settings1.Default.LocalSDNPW
                    );
                    if (_sdnApiCaller == null)
                    {
                        var msg =
                            $"Could not get authorized SDNApiCaller for organization Id {Properties.Settings1.Default.LocalSDNOrgID}: Incorrect local SDN properties?";
                        Static.Trace.TraceEvent(TraceEventType.Error, 0, msg);
                        throw new Exception(msg);
                    }

                    // Returns here so the token store path below cannot overwrite the locally
                    // authorized caller.
                    return;
                }

                var msg2 = $"Could not get authorized SDNApiCaller: Missing local SDN properties";
                Static.Trace.TraceEvent(TraceEventType.Error, 0, msg2);
                throw new Exception(msg2);
            }

            // The token store is resolved as a named application object. If the lookup or the cast
            // yields null, no caller is set, no exception is raised, and _sdnApiCaller keeps its
            // previous value.
            var tokenStore = ApplicationFactory.Application.GetNamedObject(tokenStoreGuid)
                as Dorrinex.OneClick.Connector.Services.ITokenStore;
            if (tokenStore != null)
            {
                // Authorizes by portal, kanzlei and network member ids through the resolved token
                // store. A null result throws.
                _sdnApiCaller = SDNApiBo.AuthorizeByNetworkMemberId(portalGuid, kanzleiGuid, networkMemberGuid, tokenStore);
                if (_sdnApiCaller == null)
                {
                    var msg = $"Could not get authorized SDNApiCaller for portalId {portalGuid}";
                    Static.Trace.TraceEvent(TraceEventType.Error, 0, msg);
                    throw new Exception(msg);
                }
            }
        }

        /// <summary>
        /// Perform the selected migration steps for all clients in the execution list. Will do this sequentially,
        /// one client after another.
        /// </summary>
        internal void Execute(bool dryRun)
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: Execute(). dryRun={dryRun}, _clientExecuctionList.Count={_clientExecuctionList.Count}.");

            // Both error stores are reset per run, so the getters reflect only this execution.
            _clientsWithErrors.Clear();
            _failedSdnMessageResponsePerClient.Clear();

            // Loop over a copy of the dictionary, so it can be modified while we iterate over it.
            foreach (var (clientMigrationInfo, jobsToExecute) in _clientExecuctionList.ToList()) // materialize list for safety
            {
                // The loop runs over a ToList snapshot because the finally block removes entries
                // from the live dictionary while it iterates. A failure for one client is caught
                // and recorded, and the loop moves on to the next client.
                try
                {
                    if (dryRun)
                    {
                        // Debugging only: simulate an error for the client configured as ClientWithError
                        // in section [MigrationDashboard] of the debug INI file.

                        Thread.Sleep(500);
                        if (IniAccess.GetKonfigurationsWert("MigrationDashboard", "ClientWithError", -1, "dorrinexdebug.ini") == clientMigrationInfo.ClientNumber)
                        {
                            throw new Exception("DEBUG: Mandant with error triggered by INI.");
                        }
                    }
                    else
                    {
                        // Apps are changed first. If that throws, the sync message for this client
                        // is never sent and the exception is recorded instead.
                        ActivateDeactivateApps(clientMigrationInfo, jobsToExecute);
                        if (jobsToExecute.HasFlag(JobsToExecute.SyncRebToSmc))
                        {
                            TriggerSyncRebToSmcMessage(clientMigrationInfo);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _clientsWithErrors.TryAdd(clientMigrationInfo, ex);
                }
                finally
                {
                    RemoveClientFromExecutionList(clientMigrationInfo);
                }
            }
        }

        /// <summary>
        /// Perform the selected migration steps for all clients in the execution list. Will do this parallelized (async tasks),
        /// but sequentially one client after another.
        /// </summary>
        internal async Task ExecuteAsync(bool dryRun, CancellationToken cancellationToken)
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: ExecuteAsync(). dryRun={dryRun}, _clientExecuctionList.Count={_clientExecuctionList.Count}.");

            // The counter is raised before each client, so with three clients progress reports 1,
            // 2, 3. The maximum is read before the loop because the list shrinks while it runs.
            var current = 0;
            var max = _clientExecuctionList.Count;
            var args = new ProgressEventArgs(string.Empty, string.Empty, "Bearbeite Mandanten...")
            {
                Current = current,
                MaxCount = max,
            };

            _clientsWithErrors.Clear();
            _failedSdnMessageResponsePerClient.Clear();

            // Loop over a copy of the dictionary, so it can be modified while we iterate over it.
            await Task.Run(() =>
            {
                // The whole loop runs on one pool thread, so clients are still processed strictly
                // in order; only the caller is freed while it runs.
                foreach (var (clientMigrationInfo, jobsToExecute) in _clientExecuctionList.ToList()) // materialize list for safety
                {
                    try
                    {
                        args.Message = $"Bearbeite Mandant {clientMigrationInfo.ClientNumber}...";
                        args.Current = ++current;

                        // Called from the pool thread. The same argument object is mutated and
                        // reused for every client.
                        ApplicationFactory.Application.OnRaiseProgress(this, args); // Callback to Main thread

                        if (dryRun)
                        {
                            // Debugging only: simulate an error for the client configured as ClientWithError
                            // in section [MigrationDashboard] of the debug INI file.

                            Thread.Sleep(1000);
                            if (IniAccess.GetKonfigurationsWert("MigrationDashboard", "ClientWithError", -1, "dorrinexdebug.ini") == clientMigrationInfo.ClientNumber)
                            {
                                throw new Exception("DEBUG: Mandant with error triggered by INI.");
                            }
                        }
                        else
                        {
                            ActivateDeactivateApps(clientMigrationInfo, jobsToExecute);
                            if (jobsToExecute.HasFlag(JobsToExecute.SyncRebToSmc))
                            {
                                TriggerSyncRebToSmcMessage(clientMigrationInfo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _clientsWithErrors.TryAdd(clientMigrationInfo, ex);
                    }
                    finally
                    {
                        RemoveClientFromExecutionList(clientMigrationInfo);
                    }

                    // Cancellation is checked only after a client has finished, so the client in
                    // progress is never interrupted. Clients not yet reached stay in the list for
                    // a later run.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        Static.Trace.TraceInformation($"JobExecutionHelper: ExecuteAsync(). Cancellation requested after client {clientMigrationInfo.ClientNumber}. Breaking...");
                        break;
                    }
                }
            }, cancellationToken);

            // Finalize
            args.MaxCount = 0;
            // The final progress event carries MaxCount 0. If the token was already cancelled
            // before Task.Run started the loop, the await throws and this call is not reached.
            ApplicationFactory.Application.OnRaiseProgress(this, args); // Callback to Main thread
        }

        /// <summary>
        /// Perform the selected migration steps for all clients in the execution list. Will do this parallelized (async tasks),
        /// also multithreaded for each client.
        /// </summary>
        internal async Task ExecuteMultiThreadedAsync(bool dryRun, CancellationToken cancellationToken)
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: ExecuteMultiThreadedAsync(). dryRun={dryRun}, _clientExecuctionList.Count={_clientExecuctionList.Count}.");

            var current = 0;
            var max = _clientExecuctionList.Count;
            var args = new ProgressEventArgs(string.Empty, string.Empty, "Bearbeite Mandanten...")
            {
                Current = current,
                MaxCount = max,
            };
            // Collects one task per client. All tasks are started at once with no limit on
            // parallelism, so clients finish in no fixed order.
            var clientTasks = new ConcurrentBag<Task>();

            _clientsWithErrors.Clear();
            _failedSdnMessageResponsePerClient.Clear();

            // Loop over a copy of the dictionary, so it can be modified while we iterate over it.
            foreach (var (clientMigrationInfo, jobsToExecute) in _clientExecuctionList.ToList()) // materialize list for safety
            {
                args.Message = $"Bearbeite Mandant {clientMigrationInfo.ClientNumber}...";
                args.Current = ++current;

                // Progress here counts tasks as they are queued, not clients as they finish, so it
                // can reach MaxCount while work is still running.
                ApplicationFactory.Application.OnRaiseProgress(this, args); // Callback to Main thread

                // Each closure captures that iteration's own deconstructed client and mask. Error
                // records and removals go to concurrent dictionaries that several tasks update at
                // the same time.
                clientTasks.Add(Task.Run(() =>
                {
                    try
                    {
                        if (dryRun)
                        {
                            // Debugging only: simulate an error for the client configured as ClientWithError
                            // in section [MigrationDashboard] of the debug INI file.

                            Thread.Sleep(2000);
                            if (IniAccess.GetKonfigurationsWert("MigrationDashboard", "ClientWithError", -1, "dorrinexdebug.ini") == clientMigrationInfo.ClientNumber)
                            {
                                throw new Exception("DEBUG: Mandant with error triggered by INI.");
                            }
                        }
                        else
                        {
                            // Runs alongside other clients' tasks. These calls share
                            // _migrationHelper, _sdnApiCaller and _statusPersistenceHelper across
                            // all running tasks.
                            ActivateDeactivateApps(clientMigrationInfo, jobsToExecute);
                            if (jobsToExecute.HasFlag(JobsToExecute.SyncRebToSmc))
                            {
                                TriggerSyncRebToSmcMessage(clientMigrationInfo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _clientsWithErrors.TryAdd(clientMigrationInfo, ex);
                    }
                    finally
                    {
                        RemoveClientFromExecutionList(clientMigrationInfo);
                    }

                    // Inside a task this check only traces and does not stop other tasks. Tasks
                    // not yet started when the token is cancelled are cancelled by Task.Run, which
                    // makes the WhenAll below throw.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        Static.Trace.TraceInformation($"JobExecutionHelper: ExecuteMultiThreadedAsync(). Cancellation requested after client {clientMigrationInfo.ClientNumber}. Breaking...");
                    }
                }, cancellationToken));
            }

            // Waits for every client task. Per-client exceptions are caught inside the tasks, so
            // they do not surface here.
            await Task.WhenAll(clientTasks);

            // Finalize
            args.MaxCount = 0;
            ApplicationFactory.Application.OnRaiseProgress(this, args); // Callback to Main thread
        }

        internal string GetFailedSdnMessageResponseForClient(ClientMigrationInfo clientMigrationInfo)
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: GetFailedSdnMessageResponseForClient(). client={clientMigrationInfo?.ClientNumber}.");
            // Returns an empty string for a null client, a client without an organization id, or
            // one whose last sync post did not fail.
            if (clientMigrationInfo == null || !clientMigrationInfo.ClientOrganizationId.HasValue)
            {
                return string.Empty;
            }

            return _failedSdnMessageResponsePerClient.TryGetValue(clientMigrationInfo.ClientOrganizationId.Value, out var response)
                ? response
                : string.Empty;
        }

        /// <summary>
        /// Activate/deactivate migration-related apps for this client via the Portal API.
        /// </summary>
        /// <exception cref="Exception">Thrown when any error occur during HTTP communication.</exception>
        private void ActivateDeactivateApps(ClientMigrationInfo clientMigrationInfo, JobsToExecute jobsToExecute)
        {
            Static.Trace.TraceInformation($"JobExecutionHelper: ActivateDeactivateApps(). client={clientMigrationInfo?.ClientNumber}.");

            // HashSets keep each app once, and the flags map one to one. For example, a mask of 1
            // | 8 = 9 yields SmcIntegration to activate and Basecone to deactivate.
            var appsToActivate = new HashSet<MigrationLicenseHelper.AppToActivate>();
            var appsToDeactivate = new HashSet<MigrationLicenseHelper.AppToActivate>();

            if (jobsToExecute.HasFlag(JobsToExecute.ActivateSmcIntegration)) { appsToActivate.Add(MigrationLicenseHelper.AppToActivate.SmcIntegration); }
            if (jobsToExecute.HasFlag(JobsToExecute.ActivateSmcBox)) { appsToActivate.Add(MigrationLicenseHelper.AppToActivate.SmcBox); }
            if (jobsToExecute.HasFlag(JobsToExecute.ActivateSmcWorkflow)) { appsToActivate.Add(MigrationLicenseHelper.AppToActivate.SmcWorkflow); }
            if (jobsToExecute.HasFlag(JobsToExecute.ActivateBelegUndDateiupload)) { appsToActivate.Add(MigrationLicenseHelper.AppToActivate.Document); }
            if (jobsToExecute.HasFlag(JobsToExecute.ActivateOnlineBanking)) { appsToActivate.Add(MigrationLicenseHelper.AppToActivate.Banking); }
            if (jobsToExecute.HasFlag(JobsToExecute.DeactivateBasecone)) { appsToDeactivate.Add(MigrationLicenseHelper.AppToActivate.Basecone); }
            if (jobsToExecute.HasFlag(JobsToExecute.DeactivateErfassungsbuecher)) { appsToDeactivate.Add(MigrationLicenseHelper.AppToActivate.ErfassungDeprecated); }

            // Both sets are passed even when empty. SyncRebToSmc plays no part here.
            _migrationHelper.ActivateDeactivateApps(clientMigrationInfo, appsToActivate, appsToDeactivate);
        }

        /// <summary>
        /// Trigger the SMC message to sync REB to SMC.
        /// </summary>
        /// <exception cref="Exception">Thrown when any error occur during HTTP communication.</exception>
        private void TriggerSyncRebToSmcMessage(ClientMigrationInfo clientMigrationInfo)
        {
            // Stays false unless the post succeeds, so every early skip leaves the client's status
            // unchanged and unsaved.
            var messageSuccessfullySend = false;
            Static.Trace.TraceInformation($"JobExecutionHelper: TriggerSyncRebToSmcMessage(). client={clientMigrationInfo?.ClientNumber}.");

            if (clientMigrationInfo != null)
            {
                // Build accounting sync REB SMC message url
                var tenantId = "";
                var organizationId = clientMigrationInfo.ClientOrganizationId?.ToString();
                if (_migrationHelper != null)
                {
                    // The tenant is the root organization id from MigrationHelper. A null helper
                    // or a null id leaves the tenant empty, and the message is skipped.
                    tenantId = _migrationHelper.StbOrganizationId?.ToString(); // the RootOrgId
                }

                // All three prerequisites are needed. If one is missing, the method returns
                // quietly without error, so Execute records no failure for this client.
                if (_sdnApiCaller != null
                    && !string.IsNullOrEmpty(tenantId)
                    && !string.IsNullOrEmpty(organizationId))
                {
                    using (var httpClient = _sdnApiCaller.CreateHTTPClient())
                    {
                        // Placeholders are filled as tenantId, organizationId, then a fresh Guid
                        // as traceId, so every post carries its own trace id.
                        var url = string.Format(UrlAccountingSyncRebMessage, tenantId, organizationId, Guid.NewGuid());
                        HttpResponseMessage response;
                        // The body is a newly created FetchEntryBooksMessageInfo, serialized and
                        // sent as UTF-8 JSON.
                        HttpContent content = new StringContent(JsonConvert.SerializeObject(new FetchEntryBooksMessageInfo()), Encoding.UTF8, "application/json");
                        try
                        {
                            // Blocks on the async post. A transport failure surfaces here as an
                            // AggregateException and is rethrown below as a plain Exception
                            // carrying its text.
                            response = httpClient.PostAsync(url, content).Result;
                        }
                        catch (Exception ex)
                        {
                            var msg = $"Could not call HTTP GET for url {httpClient.BaseAddress.AbsoluteUri} {url} " +
                                      $"(tenantId '{tenantId}' " +
                                      $"and orgID '{organizationId}'): {ex}";
                            Static.Trace.TraceEvent(TraceEventType.Error, 0, $"MigrationDashboard.Todo: {msg}");
                            throw new Exception(msg);
                        }

                        // Any success status counts as sent, and the response body is not read.
                        if (response.IsSuccessStatusCode)
                        {
                            // No result entity available
                            messageSuccessfullySend = true;
                        }
                        else
                        {
                            var msg = $"Could not send ,REB sync message count for tenantId '{tenantId}' and orgID '{organizationId}': " +
                                      $"Status: {response.StatusCode}, Request: {response.RequestMessage?.RequestUri}, Reason: {response.ReasonPhrase}";
                            Static.Trace.TraceEvent(TraceEventType.Error, 0, $"MigrationDashboard.Todo: {msg}");

                            // Stores the status code name by organization id before throwing, so
                            // it can be read after Execute records the exception. Value is present
                            // because the guard above required a non-empty organizationId.
                            _failedSdnMessageResponsePerClient[clientMigrationInfo.ClientOrganizationId.Value] = response.StatusCode.ToString();

                            throw new Exception(msg);
                        }
                    }
                }
            }

            if (messageSuccessfullySend)
            {
                // "Erledigt" is the literal that MigrationDashboardStatus compares against when it
                // records that the sync was triggered.
                clientMigrationInfo.JobSyncInvoiceReceiptBookToSmc = "Erledigt";

                // State advances only from Netzwerk_verbunden. A client in any other state keeps
                // its state, though the job field is still updated and saved.
                if (clientMigrationInfo.State == ClientMigrationInfo.StateEnum.Netzwerk_verbunden)
                {
                    clientMigrationInfo.State = ClientMigrationInfo.StateEnum.REB_auf_SMC_migriert;
                }

                // Persisted only after a successful post. Any exception from SaveStatus propagates
                // to the calling Execute method and is recorded as this client's error.
                _statusPersistenceHelper.SaveStatus(clientMigrationInfo);
            }
        }
    }
}
