namespace WeldeVia.Definitions.Common
{
    /// <summary>
    /// Ein Datensatz eines <see cref="IDbDataContainer"/>: ein serialisiertes Objekt unter einer Bezeichnung.
    /// </summary>
    public interface IDbData
    {
        string Bezeichnung { get; }

        /// <summary>
        /// Sperrt den Datensatz; false, wenn er schon gesperrt ist.
        /// </summary>
        bool Lock();

        void UnLock();

        /// <summary>
        /// Serialisiert das Objekt in den Datensatz (noch nicht gespeichert); liefert die Länge der Daten, 0 bei Fehler.
        /// </summary>
        int SerializeData<T>(T data, EnumSerialisationType serialisationType = EnumSerialisationType.JSON);

        T DeserializeData<T>(EnumSerialisationType serialisationType = EnumSerialisationType.JSON);

        /// <summary>
        /// Schreibt den Datensatz in die Datenbank; nur unter Sperre.
        /// </summary>
        bool Store();
    }
}
