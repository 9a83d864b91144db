// Stand-in for the contact data of the business-object library (IKontakt, IKind), as the JSON data set holds them
// (a client's person, spouse, company and children; the contact of a debtor or creditor account).
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    public class Kontakt : IKontakt
    {
        public Guid? GUID { get; set; }

        /// <summary>Anrede einer Person; Unternehmen haben keine.</summary>
        public string Anrede { get; set; }

        public string Vorname { get; set; }

        /// <summary>Nachname einer Person.</summary>
        public string Name { get; set; }

        /// <summary>Name eines Unternehmens; ohne ihn ist der Name des Kontakts der Nachname.</summary>
        public string Bezeichnung { get; set; }

        public string Name2 { get; set; }

        public string Name3 { get; set; }

        public string Name4 { get; set; }

        public string Titel { get; set; }

        public string Beruf { get; set; }

        public DateTime? Geburtstag { get; set; }

        public List<Kommunikation> Kommunikation { get; set; } = new List<Kommunikation>();

        public List<Adresse> Adresse { get; set; } = new List<Adresse>();

        public List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; set; } = new List<SteuernummerFinanzamt>();

        public List<Bankverbindung> Bankverbindungen { get; set; } = new List<Bankverbindung>();

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        string IKontakt.Name => Bezeichnung ?? Name;

        /// <summary>Personendaten; ein Unternehmen (mit Bezeichnung, ohne Anrede und Vorname) hat keine.</summary>
        [JsonIgnore]
        public PersonDaten PersonDaten => Bezeichnung == null && (Anrede != null || Vorname != null)
            ? new PersonDaten { Anrede = Anrede, Geburtstag = Geburtstag, Vorname = Vorname, Name = Name, Titel = Titel, Beruf = Beruf, SteuerIdentnummer = SteuerId ?? "" }
            : null;

        /// <summary>Steuer-Identifikationsnummer einer Person.</summary>
        public string SteuerId { get; set; }

        [JsonIgnore]
        public bool IsPerson => PersonDaten != null;

        [JsonIgnore]
        public bool IsFirma => Bezeichnung != null;

        [JsonIgnore]
        public FirmenDaten FirmenDaten => IsFirma ? new FirmenDaten { Bezeichnung = Bezeichnung } : null;

        public void Dispose()
        {
        }
    }

    public class Kind : IKind
    {
        public Kontakt Kontakt { get; set; }

        IKontakt IKind.Kontakt => Kontakt;
    }
}
