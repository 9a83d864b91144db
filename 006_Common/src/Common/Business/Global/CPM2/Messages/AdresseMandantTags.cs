namespace Common.Business.Global.CPM2.Messages
{
  /// <summary>
  /// Tag ids for the address types of a client. The values are compared as plain strings.
  /// </summary>
  internal class AdresseMandantTags
  {
    /// <summary>
    /// Hauptanschrift
    /// </summary>
    internal const string HAUPTANSCHRIFT = "70396cb8-ee9a-42a7-af44-a954dc3786a1";
    /// <summary>
    /// Rechnungsadresse
    /// </summary>
    internal const string RECHNUNGSANSCHRIFT = "332be567-6127-443a-84ed-3d49343cd59e";
    /// <summary>
    /// Phantomadresse für den gesetzlichen Vertreter
    /// </summary>
    internal const string GESETZLICHERVERTRETER = "a5e04ce3-0662-4516-9dcf-313472ac4ecf";
    /// <summary>
    /// Zusätzliche Adresse (ehem Niederlassung)
    /// </summary>
    internal const string ANSCHRIFTNIEDERLASSUNG = "16cc8bb7-6f72-4f25-a86b-dc0f8fc6f0bc";
    /// <summary>
    /// Privatanschrift des Organs
    /// </summary>
    internal const string PRIVATANSCHRIFT = "1024c824-2687-48d6-aa1e-5587615e7a50";
  }
}
