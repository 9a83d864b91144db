// Stand-in for a client's master data (IMandantenDaten) as the JSON data set holds them beside the client:
// "MandantTyp", "Person" or "Firma", "Adresse", "UStIdNr" and "Bankverbindungen".
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    public class MandantenDaten : IMandantenDaten
    {
        private readonly Mandant _mandant;

        internal MandantenDaten(Mandant mandant)
        {
            _mandant = mandant;
        }

        private JToken Wert(string name)
        {
            JToken wert;
            return _mandant.Weitere.TryGetValue(name, out wert) && wert.Type != JTokenType.Null ? wert : null;
        }

        public MandantenType MandantTyp
        {
            get
            {
                switch ((string)Wert("MandantTyp"))
                {
                    case "Kanzlei":
                        return MandantenType.Kanzlei;
                    case "NatuerlichePerson":
                        return MandantenType.Natürliche_Person;
                    default:
                        return MandantenType.Nicht_Natürliche_Person;
                }
            }
        }

        /// <summary>Der Kontakt aus "Person" bzw. "Firma" mit der Hauptadresse aus "Adresse".</summary>
        public IKontakt GetKontaktInterface(KontaktType kontaktType)
        {
            var daten = Wert(kontaktType == KontaktType.Person ? "Person" : "Firma");
            if (daten == null)
                return null;
            var kontakt = new MandantKontakt
            {
                GUID = (Guid?)daten["Guid"] ?? Guid.Empty,
                Name = (string)(kontaktType == KontaktType.Person ? daten["Name"] : daten["Bezeichnung"]),
            };
            if (kontaktType == KontaktType.Person)
                kontakt.PersonDaten = new PersonDaten { Vorname = (string)daten["Vorname"], Name = (string)daten["Name"] };
            else
                kontakt.FirmenDaten = new FirmenDaten { Bezeichnung = (string)daten["Bezeichnung"] };
            var adresse = Wert("Adresse")?.ToObject<Adresse>();
            if (adresse != null)
            {
                adresse.AdressTyp = AdressTyp.Haupt;
                kontakt.Adresse.Add(adresse);
            }
            return kontakt;
        }

        public string UmsatzsteuerIdentnummer => (string)Wert("UStIdNr");

        /// <summary>Die Steuernummer der Firma gilt für die Umsatzsteuer.</summary>
        public List<SteuernummerFinanzamt> SteuernummerFinanzamtListe
        {
            get
            {
                var liste = new List<SteuernummerFinanzamt>();
                var steuernummer = (string)Wert("Firma")?["Steuernummer"];
#pragma warning disable CS0618
                if (steuernummer != null)
                    liste.Add(new SteuernummerFinanzamt { Steuerart = Steuerart.UmsatzsteuerAllgemein, Steuernummer = steuernummer });
#pragma warning restore CS0618
                return liste;
            }
        }

        public List<Bankverbindung> Bankverbindungen => Wert("Bankverbindungen")?.ToObject<List<Bankverbindung>>() ?? new List<Bankverbindung>();

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Der Kontakt eines Mandanten (Person oder Firma).
    /// </summary>
    public class MandantKontakt : IKontakt
    {
        public string Name { get; set; }
        public string Name2 { get; set; }
        public string Name3 { get; set; }
        public string Name4 { get; set; }
        public PersonDaten PersonDaten { get; set; }
        public FirmenDaten FirmenDaten { get; set; }
        public List<Kommunikation> Kommunikation { get; set; } = new List<Kommunikation>();
        public List<Adresse> Adresse { get; set; } = new List<Adresse>();
        public Guid GUID { get; set; }

        public void Dispose()
        {
        }
    }
}
