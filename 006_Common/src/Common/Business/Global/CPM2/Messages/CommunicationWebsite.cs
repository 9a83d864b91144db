namespace Common.Business.Global.CPM2.Messages
{
  /// <summary>
  /// Tag ids for website types.
  /// </summary>
  internal class CommunicationWebsite
  {
    /// <summary>
    /// Website - Firmen-URL (Tag-ID)
    /// </summary>
    internal const string FIRMENURL = "47775036-9edc-43ad-aab6-a35e870f339f";
    /// <summary>
    /// Website - Weiterer URL
    /// </summary>
    internal const string WEITEREURL = "38c8a37f-53c7-4a40-93ba-0b78b323e7bd";
  }
}
