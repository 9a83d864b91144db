// Stand-in for a client of the business-object library (IMandant), as the JSON data set holds it.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    public class Mandant : IMandant
    {
        public uint MandantNr { get; set; }

        public string Kurzbezeichnung { get; set; }

        /// <summary>Der Mandantensatz der Kanzlei selbst.</summary>
        public bool IsKanzlei { get; set; }

        public Guid? PortalOrganizationId { get; set; }

        public MandantenPortalStatus PortalStatus { get; set; }

        /// <summary>Benutzer mit Zugriff auf den Mandanten; ohne Liste haben alle Benutzer Zugriff.</summary>
        public List<string> Zugriff { get; set; }

        /// <summary>Die Datencontainer des Mandanten nach Art.</summary>
        public Dictionary<EnumDbDataType, List<DbDatensatz>> Datencontainer { get; set; } = new Dictionary<EnumDbDataType, List<DbDatensatz>>();

        /// <summary>Die Finanzbuchhaltung, null ohne Fibu.</summary>
        public FibuDaten Fibu { get; set; }

        /// <summary>Die Kostenrechnung, null ohne.</summary>
        public KostenrechnungDaten Kostenrechnung { get; set; }

        [JsonIgnore]
        internal Datenbestand Bestand { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        public string GetKurzbezeichnung()
        {
            return Kurzbezeichnung;
        }

        public Guid? GetPortalOrganizationId()
        {
            return PortalOrganizationId;
        }

        public MandantenPortalStatus GetPortalStatus()
        {
            return PortalStatus;
        }

        public bool IsAccessGranted(IUser user)
        {
            var benutzer = user as Benutzer;
            return benutzer != null && (Zugriff == null || Zugriff.Exists(name => string.Equals(name, benutzer.Name, StringComparison.OrdinalIgnoreCase)));
        }

        public IDbDataContainer GetDataContainer(EnumDbDataType dataType)
        {
            List<DbDatensatz> saetze;
            if (!Datencontainer.TryGetValue(dataType, out saetze))
                Datencontainer[dataType] = saetze = new List<DbDatensatz>();
            return new DbDatenContainer(saetze, Bestand);
        }

        bool IMandant.IsKanzlei()
        {
            return IsKanzlei;
        }

        public IProject GetProject(ProjektSachgebiet sachgebiet, int version = 0)
        {
            if (sachgebiet == ProjektSachgebiet.Kostenrechnung)
                return Kostenrechnung == null ? null : new ControllingProjekt(Kostenrechnung);
            return Fibu == null ? null : new FibuProjekt(this);
        }

        public List<Auswertungskreis> LoadAuswertungskreise()
        {
            return Fibu?.LadeAuswertungskreise().ToList();
        }

        public IEnumerable<Buchungskreis> LoadBuchungskreise(DateTime stichtag)
        {
            return Fibu?.Buchungskreise ?? new List<Buchungskreis>();
        }

        /// <summary>Der erste Auswertungskreis mit einem handelsrechtlichen Buchungskreis.</summary>
        public Auswertungskreis GetAuswertungskreisHandelsbilanz(DateTime stichtag)
        {
            return LoadAuswertungskreise()?.FirstOrDefault(a => a.Buchungskreise.Any(b => b.BilanzierungsArtFibu == BuchKreisBilanzierungsArt.HGB));
        }

        /// <summary>Der erste Auswertungskreis mit einem steuerrechtlichen Buchungskreis.</summary>
        public Auswertungskreis GetAuswertungskreisSteuerbilanz(DateTime stichtag)
        {
            return LoadAuswertungskreise()?.FirstOrDefault(a => a.Buchungskreise.Any(b => b.BilanzierungsArtFibu == BuchKreisBilanzierungsArt.Steuerlich));
        }

        public IMandantenDaten GetMandantenInterface(DateTime? stichtag = null)
        {
            return new MandantenDaten(this);
        }

        public void Dispose()
        {
        }
    }
}
