using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Kontaktdaten einer Person oder eines Unternehmens.
    /// </summary>
    public interface IKontakt : IDisposable
    {
        Guid? GUID { get; }

        string Name { get; }

        string Name2 { get; }

        string Name3 { get; }

        string Name4 { get; }

        bool IsPerson { get; }

        bool IsFirma { get; }

        /// <summary>Personendaten, null bei Unternehmen.</summary>
        PersonDaten PersonDaten { get; }

        /// <summary>Unternehmensdaten, null bei Personen.</summary>
        FirmenDaten FirmenDaten { get; }

        List<Kommunikation> Kommunikation { get; }

        /// <summary>Die erste Adresse ist die Hauptadresse.</summary>
        List<Adresse> Adresse { get; }

        List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; }

        List<Bankverbindung> Bankverbindungen { get; }
    }

    public interface IKontaktPerson : IDisposable
    {
        string Anrede { get; }
    }

    /// <summary>
    /// Persönliche Daten eines Kontakts.
    /// </summary>
    public class PersonDaten : IKontaktPerson
    {
        public string Anrede { get; set; }

        public DateTime? Geburtstag { get; set; }

        public string Vorname { get; set; }

        public string Name { get; set; }

        public string Titel { get; set; }

        public string Beruf { get; set; }

        /// <summary>Steuer-Identifikationsnummer; leer, wenn die Person keine hat.</summary>
        public string SteuerIdentnummer { get; set; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Daten eines Unternehmens-Kontakts.
    /// </summary>
    public class FirmenDaten : IDisposable
    {
        public string Bezeichnung { get; set; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Ein Kind eines Mandanten.
    /// </summary>
    public interface IKind
    {
        IKontakt Kontakt { get; }
    }
}
