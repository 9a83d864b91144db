namespace Common.Business.Global.CPM2.Messages
{
  /// <summary>
  /// Constants shared by the scheduler messages.
  /// </summary>
  internal class Constants
  {
    /// <summary>
    /// Pflichtfelder die bisher fehlen werden validiert und der Sharepoint mit "---" gefüllt.
    /// </summary>
    internal const string PLACEHOLDER_REQUIRED_FIELD = "---";
    /// <summary>
    /// Application Id für AAD ID DorrinexOneClick
    /// </summary>
    internal const string APPLICATION_ID_DORRINEX = "YOUR_DORRINEX_AAD_APPLICATION_ID";
    /// <summary>
    /// Application Id für AAD ID Akte
    /// </summary>
    internal const string APPLICATION_ID_AKTE = "YOUR_AKTE_AAD_APPLICATION_ID";
  }
}
