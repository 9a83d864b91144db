namespace Common.Business.Global.CPM2.Messages
{
  /// <summary>
  /// Tag ids for mail types. Each value must match the tag id known on the receiving side.
  /// </summary>
  internal class CommunicationMail
  {
    /// <summary>
    /// Geschäftlich (Tag-ID)
    /// </summary>
    internal const string GESCHAEFTLICH = "0cc471c9-0fd7-4b38-af90-6b314f7ec6e6";
    /// <summary>
    /// Geschäftlich (Tag-ID)
    /// </summary>
    internal const string GESCHAEFTLICH2 = "f7331dcf-a3b7-4b23-a73c-8197d899de93";
    /// <summary>
    /// Privat (Tag-ID)
    /// </summary>
    internal const string PRIVAT = "c7bf7e83-1382-4979-b796-62ecaed0ab48";
    /// <summary>
    /// Sonstige (Tag-ID)
    /// </summary>
    internal const string SONSTIGE = "13515e54-acb5-4043-9027-bf8f3745d1c3";
  }
}
