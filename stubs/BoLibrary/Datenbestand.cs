// Stand-in for the business-object library's database: the whole data set as one JSON file in the data folder.
// The file is made from the sample data (Beispieldaten.json beside the program) on first use; Speichern writes it
// back. Fields the classes don't know are kept (Weitere) and written back unchanged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    public class Datenbestand : IGlobalDataFactory
    {
        public const string Dateiname = "BoLibrary.json";
        public const string Beispieldaten = "Beispieldaten.json";

        private static readonly object Sperre = new object();
        private static readonly Dictionary<string, Datenbestand> Offene = new Dictionary<string, Datenbestand>(StringComparer.OrdinalIgnoreCase);

        private static readonly JsonSerializerSettings Einstellungen = new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = { new StringEnumConverter() },
        };

        public Kanzlei Kanzlei { get; set; }

        public List<Benutzer> Benutzer { get; set; } = new List<Benutzer>();

        public List<Mandant> Mandanten { get; set; } = new List<Mandant>();

        /// <summary>Das Produkt, das die Bibliothek bedient (<see cref="IBOLibrary.SourceType"/>), und sein Name.</summary>
        public Implementierung Implementierung { get; set; }

        public string Quellname { get; set; }

        public List<Mitarbeiter> Mitarbeiter { get; set; } = new List<Mitarbeiter>();

        public List<Fachbereich> Fachbereiche { get; set; } = new List<Fachbereich>();

        public Dictionary<CpmHelpUrlTypes, string> CpmHilfeseiten { get; set; } = new Dictionary<CpmHelpUrlTypes, string>();

        public List<CPMBusinessUnit> Organisationseinheiten { get; set; } = new List<CPMBusinessUnit>();

        public List<CPMBusinessUnitGroup> Organisationsgruppen { get; set; } = new List<CPMBusinessUnitGroup>();

        /// <summary>Die ELSTER-Vollmachten der Mandanten.</summary>
        public List<Vollmacht> Vollmachten { get; set; } = new List<Vollmacht>();

        /// <summary>Die Zertifikatsaufträge, aus denen die Zertifikate (CertInfo) gelesen werden.</summary>
        public List<Zertifikatsauftrag> Zertifikatsauftraege { get; set; } = new List<Zertifikatsauftrag>();

        /// <summary>Die per DIVA abgeholten Bescheide, beim Mandanten abgelegt.</summary>
        public List<AbgelegterBescheid> DivaBescheide { get; set; } = new List<AbgelegterBescheid>();

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        /// <summary>Pfad der Datendatei.</summary>
        [JsonIgnore]
        public string Pfad { get; private set; }

        /// <summary>Offene Verbindungen auf diesen Bestand.</summary>
        [JsonIgnore]
        internal int Verbindungen { get; set; }

        /// <summary>
        /// Der Bestand des Ordners. Solange Verbindungen offen sind, teilen sie sich einen Bestand; die erste
        /// Verbindung liest die Datei (neu).
        /// </summary>
        internal static Datenbestand Oeffnen(string ordner)
        {
            string pfad = Path.GetFullPath(Path.Combine(ordner, Dateiname));
            lock (Sperre)
            {
                Datenbestand bestand;
                if (!Offene.TryGetValue(pfad, out bestand) || bestand.Verbindungen == 0)
                {
                    if (!File.Exists(pfad))
                    {
                        Directory.CreateDirectory(ordner);
                        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Beispieldaten), pfad);
                    }
                    bestand = JsonConvert.DeserializeObject<Datenbestand>(File.ReadAllText(pfad), Einstellungen);
                    bestand.Pfad = pfad;
                    bestand.Mandanten.ForEach(m => m.Bestand = bestand);
                    bestand.Benutzer.ForEach(b => b.Bestand = bestand);
                    Offene[pfad] = bestand;
                }
                bestand.Verbindungen++;
                return bestand;
            }
        }

        internal void Schliessen()
        {
            lock (Sperre)
                Verbindungen--;
        }

        /// <summary>
        /// Schreibt den ganzen Bestand in die Datendatei.
        /// </summary>
        public void Speichern()
        {
            lock (Sperre)
            {
                string neu = Pfad + ".neu";
                File.WriteAllText(neu, JsonConvert.SerializeObject(this, Einstellungen));
                if (File.Exists(Pfad))
                    File.Delete(Pfad);
                File.Move(neu, Pfad);
            }
        }

        public Mandant FindeMandant(uint mandantNr, bool isKanzlei)
        {
            return Mandanten.FirstOrDefault(m => m.MandantNr == mandantNr && m.IstKanzlei == isKanzlei);
        }

        public List<Fachbereich> GetFachbereiche()
        {
            return Fachbereiche;
        }

        public Dictionary<CpmHelpUrlTypes, string> GetCpmHelpUrls()
        {
            return CpmHilfeseiten;
        }

        public IVollmachtContainer GetRechtContainer()
        {
            return new VollmachtContainer(this);
        }

        public IEnumerable<CertInfo> GetCertInfos(Dictionary<string, string> parameter)
        {
            return Zertifikatsauftrag.CertInfos(Zertifikatsauftraege, parameter);
        }

        public IDivaHandler GetDivaHandler()
        {
            return new DivaHandler(this);
        }
    }
}
