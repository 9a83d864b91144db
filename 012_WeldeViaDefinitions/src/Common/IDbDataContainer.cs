namespace WeldeVia.Definitions.Common
{
    /// <summary>
    /// Datencontainer eines Mandanten: eine Liste benannter Datensätze einer <see cref="EnumDbDataType"/>.
    /// </summary>
    public interface IDbDataContainer
    {
        uint GetAnzahl();

        IDbData GetAt(uint index);

        /// <summary>
        /// Legt einen leeren Datensatz mit der Bezeichnung an.
        /// </summary>
        IDbData Add(string bezeichnung);

        /// <summary>
        /// Löscht den Datensatz aus der Datenbank.
        /// </summary>
        void Loesche(IDbData dbData);
    }
}
