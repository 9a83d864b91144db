using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Kontakt (Person oder Firma) mit Adressen und Kommunikationsdaten.
    /// </summary>
    public interface IKontakt : IDisposable
    {
        string Name { get; }
        string Name2 { get; }
        string Name3 { get; }
        string Name4 { get; }

        /// <summary>Die erste Adresse ist die Hauptadresse.</summary>
        List<Adresse> Adresse { get; }

        List<Kommunikation> Kommunikation { get; }

        /// <summary>Personendaten, null bei Firmen.</summary>
        IKontaktPerson PersonDaten { get; }
    }

    public interface IKontaktPerson : IDisposable
    {
        string Anrede { get; }
    }

    /// <summary>
    /// Eine Telefonnummer, E-Mail-Adresse o.ä. eines Kontakts.
    /// </summary>
    public class Kommunikation
    {
        public KommunikationsTyp Typ { get; set; }
        public bool Bevorzugt { get; set; }
        public string Nummer { get; set; }
    }
}
