using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Kontaktdaten einer Person oder eines Unternehmens.
    /// </summary>
    public interface IKontakt
    {
        Guid? GUID { get; }

        string Name { get; }

        string Name2 { get; }

        string Name4 { get; }

        PersonDaten PersonDaten { get; }

        List<Kommunikation> Kommunikation { get; }

        List<Adresse> Adresse { get; }

        List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; }

        List<Bankverbindung> Bankverbindungen { get; }
    }

    /// <summary>
    /// Persönliche Daten eines Kontakts.
    /// </summary>
    public class PersonDaten
    {
        public DateTime? Geburtstag { get; set; }

        public string Vorname { get; set; }

        public string Name { get; set; }

        public string Titel { get; set; }

        public string Beruf { get; set; }
    }

    /// <summary>
    /// Ein Kind eines Mandanten.
    /// </summary>
    public interface IKind
    {
        IKontakt Kontakt { get; }
    }
}
