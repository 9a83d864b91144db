using System.IO;
using Common.Business.ReWe.ExportTool;
using Common.Foundation.Global.ConnectSDN;
using Suite.Stubs.Sdn;
using WeldeVia.Definitions;

namespace Suite.Start
{
    /// <summary>
    /// Starts the SDN stand-in for the verbs that talk to the portal: on the addresses and with the login of the
    /// export tool's settings (<c>Common.Business.ReWe.ExportTool.Properties.Settings</c> in <c>Suite.exe.config</c>),
    /// with the organisations of the business-object library, storing into <c>sdn</c> in the data folder. The
    /// framework's portal connection is pointed at the same place.
    /// </summary>
    internal static class SdnStandIn
    {
        internal static SdnPortal Start()
        {
            var settings = SDNHelper.Impl;
            var portal = new SdnPortal(settings.SDNOAuth, settings.SDNServer, settings.SDNUserName, settings.SDNPasswort,
                Path.Combine(ResourceConnection.DataFolder, "sdn"));
            using (var library = ResourceConnection.ConnectToLibrary())
                portal.AddOrganisations(library);
            SDNConnect.SDNOAuth = settings.SDNOAuth;
            SDNConnect.SDNServer = settings.SDNServer;
            SDNConnect.SDNUserName = settings.SDNUserName;
            SDNConnect.SDNPasswort = settings.SDNPasswort;
            SDNConnect.SDNClientNumber = settings.SDNClientNumber;
            portal.Start();
            return portal;
        }
    }
}
