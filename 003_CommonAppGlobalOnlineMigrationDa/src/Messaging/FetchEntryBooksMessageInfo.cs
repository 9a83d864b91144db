namespace Common.App.Global.Online.MigrationDashboard.Messaging
{
    /// <summary>
    /// Body of the REB-to-SMC sync message (BCRSyncAccountMasterDataREBSMC). The message carries the
    /// tenant and the client organisation in its URL; the body is sent as it is built, empty.
    /// </summary>
    internal class FetchEntryBooksMessageInfo
    {
    }
}
