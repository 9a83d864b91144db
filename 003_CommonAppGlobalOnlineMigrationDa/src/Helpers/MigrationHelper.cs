using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;
using Dorrinex.Business.Global.PortalApiHelper;
using Dorrinex.Business.Global.SDNApi;
using Newtonsoft.Json;
using WeldeVia.Definitions;

namespace Common.App.Global.Online.MigrationDashboard.Helpers
{
    /// <summary>
    /// Switches a client's online apps on and off through the Portal API (HTTP) and knows the firm's
    /// root organisation on the portal.
    /// </summary>
    internal class MigrationHelper
    {
        /// <summary>
        /// Url of a client organisation's apps: PUT {"activate":[app ids],"deactivate":[app ids]},
        /// answered with the ids of the apps enabled afterwards.
        /// </summary>
        private const string UrlOrganizationApps = @"/portal/organizations/{0}/apps";

        private static readonly Dictionary<MigrationLicenseHelper.AppToActivate, string> AppIds = new Dictionary<MigrationLicenseHelper.AppToActivate, string>
        {
            { MigrationLicenseHelper.AppToActivate.SmcIntegration, ClientMigrationInfo.SmartConnectIntegration },
            { MigrationLicenseHelper.AppToActivate.SmcBox, ClientMigrationInfo.SmartConnectBox },
            { MigrationLicenseHelper.AppToActivate.SmcWorkflow, ClientMigrationInfo.SmartConnectWorkflow },
            { MigrationLicenseHelper.AppToActivate.Document, ClientMigrationInfo.BelegUndDateiUpload },
            { MigrationLicenseHelper.AppToActivate.Banking, ClientMigrationInfo.OnlineBanking },
            { MigrationLicenseHelper.AppToActivate.Basecone, ClientMigrationInfo.BaseCone },
            { MigrationLicenseHelper.AppToActivate.ErfassungDeprecated, ClientMigrationInfo.Rechnungseingangsbuch },
        };

        private readonly SDNApiCaller _portalApiCaller;

        internal MigrationHelper(SDNApiCaller portalApiCaller, Guid? stbOrganizationId)
        {
            Static.Trace.TraceInformation($"MigrationHelper: ctor. stbOrganizationId={stbOrganizationId}.");
            _portalApiCaller = portalApiCaller;
            StbOrganizationId = stbOrganizationId;
        }

        /// <summary>
        /// The firm's root organisation on the portal (the tenant of the SDN messages).
        /// </summary>
        internal Guid? StbOrganizationId { get; }

        /// <summary>
        /// Activates and deactivates the apps for the client's organisation and keeps the apps enabled
        /// afterwards in EnabledAppIds.
        /// </summary>
        /// <exception cref="Exception">Thrown when the client has no organisation or the portal refuses.</exception>
        internal void ActivateDeactivateApps(ClientMigrationInfo clientMigrationInfo, HashSet<MigrationLicenseHelper.AppToActivate> appsToActivate, HashSet<MigrationLicenseHelper.AppToActivate> appsToDeactivate)
        {
            Static.Trace.TraceInformation($"MigrationHelper: ActivateDeactivateApps(). client={clientMigrationInfo.ClientNumber}, activate={string.Join(",", appsToActivate)}, deactivate={string.Join(",", appsToDeactivate)}.");
            if (!clientMigrationInfo.ClientOrganizationId.HasValue)
            {
                throw new Exception($"Client {clientMigrationInfo.ClientNumber} has no portal organization.");
            }

            using (var httpClient = _portalApiCaller.CreateHTTPClient())
            {
                var url = string.Format(UrlOrganizationApps, clientMigrationInfo.ClientOrganizationId.Value);
                var body = JsonConvert.SerializeObject(new
                {
                    activate = appsToActivate.Select(app => AppIds[app]),
                    deactivate = appsToDeactivate.Select(app => AppIds[app]),
                });
                var response = httpClient.PutAsync(url, new StringContent(body, Encoding.UTF8, "application/json")).Result;
                if (!response.IsSuccessStatusCode)
                {
                    var msg = $"Could not switch apps for client {clientMigrationInfo.ClientNumber} (orgID '{clientMigrationInfo.ClientOrganizationId}'): " +
                              $"Status: {response.StatusCode}, Request: {response.RequestMessage?.RequestUri}, Reason: {response.ReasonPhrase}";
                    Static.Trace.TraceEvent(TraceEventType.Error, 0, msg);
                    throw new Exception(msg);
                }

                clientMigrationInfo.EnabledAppIds = string.Join(",", JsonConvert.DeserializeObject<List<string>>(response.Content.ReadAsStringAsync().Result));
            }
        }
    }
}
