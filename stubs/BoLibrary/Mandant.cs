// Stand-in for a client of the business-object library (IMandant) and its master data (IMandantenDaten), as the JSON
// data set holds them.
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
    public class Mandant : IMandant, IMandantenDaten
    {
        public uint MandantNr { get; set; }

        public string Kurzbezeichnung { get; set; }

        /// <summary>Der Mandantensatz der Kanzlei selbst.</summary>
        [JsonProperty("IsKanzlei")]
        public bool IstKanzlei { get; set; }

        public Guid? PortalOrganizationId { get; set; }

        public MandantenPortalStatus PortalStatus { get; set; }

        /// <summary>Benutzer mit Zugriff auf den Mandanten; ohne Liste haben alle Benutzer Zugriff.</summary>
        public List<string> Zugriff { get; set; }

        /// <summary>SDN-ID eines Mandanten ohne Portal, von <see cref="GenerateSDNMandantId"/> angelegt.</summary>
        public Guid? SDNMandantId { get; set; }

        public Guid? CpmBusinessUnitId { get; set; }

        public Guid? CpmBusinessUnitGroupId { get; set; }

        public MandantenType MandantTyp { get; set; }

        public DateTime? MandatBeginn { get; set; }

        public DateTime? MandatEnde { get; set; }

        public DateTime? Gruendungsdatum { get; set; }

        public string Profession { get; set; }

        public string UmsatzsteuerIdentnummer { get; set; }

        public string GlaeubigerId { get; set; }

        public Rechtsform Rechtsform { get; set; }

        public string RechtsformBezeichnung { get; set; }

        public string UnternehmensArt { get; set; }

        public string BrancheId { get; set; }

        public string Branche { get; set; }

        public List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; set; } = new List<SteuernummerFinanzamt>();

        public List<Bankverbindung> Bankverbindungen { get; set; } = new List<Bankverbindung>();

        public List<Zustaendigkeit> Zustaendigkeiten { get; set; } = new List<Zustaendigkeit>();

        /// <summary>Kontaktdaten der Person, des Ehegatten und des Unternehmens (bei der Kanzlei: der Kanzlei).</summary>
        public Kontakt Person { get; set; }

        public Kontakt Ehegatte { get; set; }

        public Kontakt Firma { get; set; }

        public List<Kind> Kinder { get; set; } = new List<Kind>();

        public List<CpmWirtschaftsjahr> Wirtschaftsjahre { get; set; } = new List<CpmWirtschaftsjahr>();

        public List<Kalenderjahr> Kalenderjahre { get; set; } = new List<Kalenderjahr>();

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

        public int MandantId => IstKanzlei ? -(int)MandantNr : (int)MandantNr;

        public string GetKurzbezeichnung()
        {
            return Kurzbezeichnung;
        }

        public Guid? GetPortalOrganizationId()
        {
            return PortalOrganizationId;
        }

        public Guid? GetPortalOrganizationId(bool auchInaktive)
        {
            return auchInaktive || PortalStatus == MandantenPortalStatus.aktiv ? PortalOrganizationId : null;
        }

        public void GenerateSDNMandantId()
        {
            if (SDNMandantId != null)
                return;
            SDNMandantId = Guid.NewGuid();
            Bestand?.Speichern();
        }

        public Guid? GetSDNMandantId()
        {
            return SDNMandantId;
        }

        public bool IsKanzlei()
        {
            return IstKanzlei;
        }

        /// <summary>Die Stammdaten; der Bestand hält nur die aktuellen, der Stichtag ändert nichts.</summary>
        public IMandantenDaten GetMandantenInterface(DateTime? stichtag = null)
        {
            return this;
        }

        public IKontakt GetKontaktInterface(KontaktType kontaktType)
        {
            switch (kontaktType)
            {
                case KontaktType.StammdatenPerson:
                    return Person;
                case KontaktType.StammdatenEhepartner:
                    return Ehegatte;
                default:
                    return Firma;
            }
        }

        /// <summary>Der Bestand führt den Ehegatten nur beim Mandanten, mit und ohne EhepartnerIndirect.</summary>
        public IKontakt GetKontaktInterface(KontaktType kontaktType, KontaktInterfaceOptions options)
        {
            return GetKontaktInterface(kontaktType);
        }

        public void GetBranche(out string brancheId, out string brancheText)
        {
            brancheId = BrancheId;
            brancheText = Branche;
        }

        public List<IKind> GetKinder()
        {
            return Kinder.Cast<IKind>().ToList();
        }

        public List<ICpmFiscalYear> CpmFiscalYearsFromYear(int jahr)
        {
            return Wirtschaftsjahre.Where(w => w.Ende.Year >= jahr).Cast<ICpmFiscalYear>().ToList();
        }

        public List<IKalenderjahr> KalenderjahreAbJahr(int jahr)
        {
            return Kalenderjahre.Where(k => k.Beginn.Year >= jahr).Cast<IKalenderjahr>().ToList();
        }

        List<IKalenderjahr> IMandantenDaten.Kalenderjahre => Kalenderjahre.Cast<IKalenderjahr>().ToList();

        List<ICpmFiscalYear> IMandantenDaten.CpmFiscalYears => Wirtschaftsjahre.Cast<ICpmFiscalYear>().ToList();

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

        public IWuerfel GetWuerfel()
        {
            return Fibu == null ? null : new Wuerfel(this);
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

        public void Dispose()
        {
        }
    }
}
