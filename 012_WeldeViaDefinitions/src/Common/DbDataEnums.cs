namespace WeldeVia.Definitions.Common
{
    /// <summary>
    /// Art der Datencontainer eines Mandanten.
    /// </summary>
    public enum EnumDbDataType
    {
        Reserve,
        EnumDbData,
        ADDON_DATA,
    }

    /// <summary>
    /// Wie ein <see cref="IDbData"/> sein Objekt serialisiert.
    /// </summary>
    public enum EnumSerialisationType
    {
        JSON,
        XML,
        EnumSerialisationSOAPBinaryCompressed,
    }
}
