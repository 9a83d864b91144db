namespace Common.Business.Global.CPM2.Messages
{
  /// <summary>
  /// Tag ids for phone types, split into business and private kinds. Each value must match the
  /// receiver's tag id exactly.
  /// </summary>
  internal class CommunicationPhone
  {
    /// <summary>
    /// Geschäftlich (Festnetz) (Tag-ID)
    /// </summary>
    internal const string GESCHAEFTFESTNETZ = "463d69a6-edf6-4526-8d71-66c536cb4c79";
    /// <summary>
    /// Geschäftlich (Mobil) (Tag-ID)
    /// </summary>
    internal const string GESCHAEFTMOBIL = "20fdd0c6-5bad-4814-ae8b-6bc855c857f6";
    /// <summary>
    /// Geschäftlich (Fax) (Tag-ID)
    /// </summary>
    internal const string GESCHAEFTFAX = "eeeaec51-fb64-48e1-9319-7fd9fa7aaf19";
    /// <summary>
    /// Geschäftlich (Sonstige) (Tag-ID)
    /// </summary>
    internal const string GESCHAEFTSONSTIGE = "abe2c609-f8eb-459e-b0e7-ea5773a10b8d";
    /// <summary>
    /// Privat (Festnetz) (Tag-ID)
    /// </summary>
    internal const string PRIVATFESTNETZ = "2eb90797-4289-4e10-a68a-be39183bbe61";
    /// <summary>
    /// Privat (Mobil) (Tag-ID)
    /// </summary>
    internal const string PRIVATMOBIL = "06fefb79-0550-4a0c-9e70-c563c0f66480";
    /// <summary>
    /// Privat (Fax) (Tag-ID)
    /// </summary>
    internal const string PRIVATFAX = "79438cd2-e05d-4599-9eaa-596e26b5d0d2";
    /// <summary>
    /// Privat (Sonstige) (Tag-ID)
    /// </summary>
    internal const string PRIVATSONSTIGE = "63609ac0-8343-44a1-9e3c-e466fbbce034";
  }
}
