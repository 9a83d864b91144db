namespace Dorrinex.Business.Global.PortalApiHelper
{
    /// <summary>
    /// The online apps (licences on the portal) that the migration switches on or off for a client.
    /// </summary>
    public static class MigrationLicenseHelper
    {
        public enum AppToActivate
        {
            SmcIntegration,
            SmcBox,
            SmcWorkflow,
            Document,
            Banking,
            Basecone,
            ErfassungDeprecated,
        }
    }
}
