// Stand-in for a client's master data of the business-object library (IMandantenDaten) and its contacts (IKontakt),
// as the JSON data set holds them with the client (Mandant.Person, .Ehegatte, .Firma, .Steuernummern).
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    public class MandantenDaten : IMandantenDaten
    {
        private readonly Mandant _mandant;

        public MandantenDaten(Mandant mandant)
        {
            _mandant = mandant;
            SteuernummerFinanzamtListe = new List<SteuernummerFinanzamt>(mandant.Steuernummern ?? new List<SteuernummerFinanzamt>());
        }

        public MandantenType MandantTyp => _mandant.MandantTyp;

        public Rechtsform Rechtsform => _mandant.Rechtsform;

        public List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; }

        public IKontakt GetKontaktInterface(KontaktType kontaktType)
        {
            switch (kontaktType)
            {
                case KontaktType.Steuerpflichtiger:
                    return _mandant.Person;
                case KontaktType.Ehegatte:
                    return _mandant.Ehegatte;
                default:
                    return _mandant.Firma;
            }
        }
    }

    /// <summary>Eine Person (Name, Vorname, SteuerId, Geburtstag) oder eine Firma (Bezeichnung).</summary>
    public class Kontakt : IKontakt, IPersonDaten, IFirmenDaten
    {
        public string Name { get; set; }

        public string Vorname { get; set; }

        public string Titel { get; set; }

        public string SteuerId { get; set; }

        /// <summary>Leer, nicht null, wenn der Kontakt keine Steuer-ID hat, wie die Bibliothek es liefert.</summary>
        string IPersonDaten.SteuerIdentnummer => SteuerId ?? "";

        public DateTime? Geburtstag { get; set; }

        public string Bezeichnung { get; set; }

        /// <summary>Eigene Finanzämter und Steuernummern des Kontakts (z. B. des Ehegatten).</summary>
        [JsonProperty("Steuernummern")]
        public List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        public bool IsFirma => Bezeichnung != null;

        public bool IsPerson => !IsFirma;

        [JsonIgnore]
        public IPersonDaten PersonDaten => IsPerson ? this : null;

        [JsonIgnore]
        public IFirmenDaten FirmenDaten => IsFirma ? this : null;

        public void Dispose()
        {
        }
    }
}
