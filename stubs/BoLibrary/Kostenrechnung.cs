// Stand-in for the business-object library's cost accounting (Kostenrechnung) of a client: fiscal years and cost
// circles with their cost centres, as the JSON data set holds them ("Kostenrechnung" of a client).
using System;
using System.Collections.Generic;
using System.Linq;
using WeldeVia.Definitions.Controlling;

namespace Suite.Stubs.BoLibrary
{
    public class KostenrechnungDaten
    {
        public List<KostWirtschaftsjahr> Wirtschaftsjahre { get; set; } = new List<KostWirtschaftsjahr>();
        public List<Kostkreis> Kostkreise { get; set; } = new List<Kostkreis>();
    }

    public class KostWirtschaftsjahr : IControllingWirtschaftsjahr
    {
        public DateTime Beginn { get; set; }
        public DateTime Ende { get; set; }
        public bool Planjahr { get; set; }

        public void Dispose()
        {
        }
    }

    public class Kostkreis : IKostkreis
    {
        public int KostKreisNr { get; set; }
        public List<Kostenstelle> Kostenstellen { get; set; } = new List<Kostenstelle>();

        public IEnumerable<IKostenstelle> GetKostenstellen(DateTime? gueltigAm)
        {
            return Kostenstellen.Where(k => gueltigAm == null
                || ((k.GueltigAb == null || k.GueltigAb <= gueltigAm) && (k.GueltigBis == null || gueltigAm <= k.GueltigBis)));
        }
    }

    public class Kostenstelle : IKostenstelle
    {
        public ulong Nummer { get; set; }
        public bool Bereich { get; set; }
        public string Bezeichnung { get; set; }
        public string Kurzbezeichnung { get; set; }
        public string Verantwortlicher { get; set; }
        public DateTime? GueltigAb { get; set; }
        public DateTime? GueltigBis { get; set; }

        public string GetBezeichnung()
        {
            return Bezeichnung;
        }

        public string GetKurzBezeichnung()
        {
            return Kurzbezeichnung;
        }
    }

    public class ControllingProjekt : IControllingProject
    {
        private readonly KostenrechnungDaten _daten;

        internal ControllingProjekt(KostenrechnungDaten daten)
        {
            _daten = daten;
        }

        public bool IsAbstract => _daten.Kostkreise.Count == 0;

        public string ProjektName => "Kostenrechnung";
        public int AnzahlWJ => _daten.Wirtschaftsjahre.Count;
        public int AnzahlKostkreise => _daten.Kostkreise.Count;

        public IControllingWirtschaftsjahr GetWJAt(int index)
        {
            return _daten.Wirtschaftsjahre.OrderBy(w => w.Beginn).ElementAt(index);
        }

        public IKostkreis GetKostkreisAt(int index)
        {
            return _daten.Kostkreise[index];
        }

        public void Dispose()
        {
        }
    }
}
