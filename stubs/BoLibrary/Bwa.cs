// Stand-in for the business-object library's BWA (business evaluation) of a fiscal year: the line scheme and
// column layouts come from the JSON data set ("Bwa" of a client's "Fibu"); the values are added up from the
// fiscal year's postings for the period and evaluation circle asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace Suite.Stubs.BoLibrary
{
    /// <summary>
    /// Ein BWA-Rahmen: Zeilenschema und Spaltenschemata (Auswertungsarten).
    /// </summary>
    public class BwaDaten
    {
        public int Rahmen { get; set; }
        public List<BwaArtDaten> Auswertungsarten { get; set; } = new List<BwaArtDaten>();
        public List<BwaZeileDaten> Zeilen { get; set; } = new List<BwaZeileDaten>();
    }

    public class BwaArtDaten
    {
        public string Key { get; set; }
        public string Bezeichnung { get; set; }
        public List<BwaSpalteDaten> Spalten { get; set; } = new List<BwaSpalteDaten>();
    }

    /// <summary>
    /// Eine Spalte: der Monat der Periode oder kumuliert vom Beginn des Wirtschaftsjahrs bis zur Periode.
    /// </summary>
    public class BwaSpalteDaten : AuswertungSpaltendefinition
    {
        public bool Kumuliert { get; set; }
    }

    /// <summary>
    /// Eine Zeile: Summe der Konten ihrer Bereiche (mal Vorzeichen) oder Summe anderer Zeilen.
    /// </summary>
    public class BwaZeileDaten
    {
        public uint Position { get; set; }
        public PositionsArt Art { get; set; }
        public string Bezeichnung { get; set; }
        public List<Kontenbereich> Konten { get; set; } = new List<Kontenbereich>();
        public int Vorzeichen { get; set; } = 1;
        public List<uint> Summanden { get; set; } = new List<uint>();
        public bool Fett { get; set; }
        public bool Schattiert { get; set; }
        public bool Balken { get; set; }
        public bool NichtAndrucken { get; set; }
    }

    public class BwaInfo : IBwaInfo
    {
        private readonly Wirtschaftsjahr _wj;
        private readonly BwaDaten _bwa;
        private readonly BwaInfoParameter _parameter;
        private readonly Dictionary<Auswertungsart, BwaArtDaten> _arten = new Dictionary<Auswertungsart, BwaArtDaten>();

        internal BwaInfo(Wirtschaftsjahr wj, BwaDaten bwa, BwaInfoParameter parameter)
        {
            _wj = wj;
            _bwa = bwa;
            _parameter = parameter;
        }

        public Auswertungsart GetAuswertungsart(string key)
        {
            var daten = _bwa.Auswertungsarten.FirstOrDefault(a => a.Key == key);
            if (daten == null)
                return null;
            var art = _arten.FirstOrDefault(a => a.Value == daten).Key;
            if (art == null)
            {
                art = new Auswertungsart { Bezeichnung = daten.Bezeichnung, Spalten = daten.Spalten };
                _arten[art] = daten;
            }
            return art;
        }

        public List<IBwaPosition> GetBwaPositionen(Auswertungsart art)
        {
            var spalten = _arten[art].Spalten;
            var werte = new Dictionary<uint, List<PositionsWert>>();
            var positionen = new List<IBwaPosition>();
            foreach (var zeile in _bwa.Zeilen)
            {
                List<PositionsWert> zeilenWerte;
                if (zeile.Art == PositionsArt.Summe)
                    zeilenWerte = spalten.Select((s, i) => Wert(zeile.Summanden.Where(werte.ContainsKey).Sum(p => werte[p][i].Betrag))).ToList();
                else if (IstWareneinsatzUeberProzent(zeile) && werte.ContainsKey(_parameter.WareneinsatzBasisZeile))
                {
                    // Der Wareneinsatz als Anteil der Basiszeile (Umsatz), mit umgekehrtem Soll/Haben.
                    int vorzeichen = -zeile.Vorzeichen * _bwa.Zeilen.First(z => z.Position == _parameter.WareneinsatzBasisZeile).Vorzeichen;
                    zeilenWerte = werte[_parameter.WareneinsatzBasisZeile].Select(w => Wert(Math.Round(vorzeichen * w.Betrag * _parameter.WareneinsatzProzent / 100m, 2))).ToList();
                }
                else
                    zeilenWerte = spalten.Select(s => Wert(KontenDerZeile(zeile).Sum(k => Saldo(k.Nummer, s)) * zeile.Vorzeichen)).ToList();
                werte[zeile.Position] = zeilenWerte;
                if (!zeile.NichtAndrucken || _parameter.MitZeileNichtAndrucken)
                    positionen.Add(new BwaPosition(zeile, zeilenWerte));
            }
            return positionen;
        }

        public List<KontenInfo> GetKontenZurPosition(IAuswPosition position, Auswertungsart art)
        {
            var spalten = _arten[art].Spalten;
            var zeile = _bwa.Zeilen.First(z => z.Position == position.Position);
            if (zeile.Art != PositionsArt.Konten || IstWareneinsatzUeberProzent(zeile))
                return new List<KontenInfo>();
            return KontenDerZeile(zeile)
                .Select(k => new KontenInfo
                {
                    MandantNummer = _wj.Projekt.Mandant.MandantNr,
                    Konto = k.Nummer,
                    Bezeichnung = k.Langbezeichnung ?? k.Kurzbezeichnung,
                    Werte = spalten.Select(s => Wert(Saldo(k.Nummer, s) * zeile.Vorzeichen)).ToList(),
                })
                .Where(k => k.Werte.Any(w => w.Betrag != 0))
                .ToList();
        }

        private bool IstWareneinsatzUeberProzent(BwaZeileDaten zeile)
        {
            return _parameter.WareneinsatzErmittlung == EnumWareneinsatzErmittlung.ErmittlungUeberProzent && zeile.Position == _parameter.WareneinsatzZeile;
        }

        private IEnumerable<KontoDaten> KontenDerZeile(BwaZeileDaten zeile)
        {
            return _wj.Daten.Konten.Where(k => k.Art == KontoArt.Sachkonto && zeile.Konten.Any(b => b.KontoVon <= k.Nummer && k.Nummer <= b.KontoBis))
                .OrderBy(k => k.Nummer);
        }

        /// <summary>
        /// Soll minus Haben des Kontos im Monat der Periode oder (kumuliert) vom Beginn des Wirtschaftsjahrs bis
        /// dorthin, aus den Buchungen der Buchungskreise des Auswertungskreises.
        /// </summary>
        private decimal Saldo(ulong konto, BwaSpalteDaten spalte)
        {
            int monate = (_wj.Ende.Year - _wj.Beginn.Year) * 12 + _wj.Ende.Month - _wj.Beginn.Month + 1;
            var bis = _wj.Beginn.AddMonths(Math.Max(1, Math.Min(_parameter.Periode, monate)) - 1);
            var von = spalte.Kumuliert ? _wj.Beginn : bis;
            var kreise = _parameter.Auswertungskreis?.Buchungskreise;
            decimal saldo = 0;
            foreach (var buchung in _wj.Daten.Buchungen)
            {
                var monat = new DateTime(buchung.Jahr, buchung.Monat, 1);
                if (monat < new DateTime(von.Year, von.Month, 1) || monat > bis
                    || (kreise != null && kreise.Count > 0 && !kreise.Any(k => k.Nummer == buchung.Buchungskreis)))
                    continue;
                foreach (var z in buchung.Zeilen)
                    saldo += (z.Konto == konto ? z.Betrag : 0) - (z.GegenKonto == konto ? z.Betrag : 0);
            }
            return saldo;
        }

        private static PositionsWert Wert(decimal betrag)
        {
            return new PositionsWert { Betrag = betrag };
        }

        public void Dispose()
        {
        }
    }

    public class BwaPosition : IBwaPosition
    {
        private readonly BwaZeileDaten _zeile;

        internal BwaPosition(BwaZeileDaten zeile, List<PositionsWert> werte)
        {
            _zeile = zeile;
            Bilanzwerte = werte;
        }

        public uint Position => _zeile.Position;
        public string Bezeichnung => _zeile.Bezeichnung;
        public List<PositionsWert> Bilanzwerte { get; }
        public PositionsArt PositionsArt => _zeile.Art;
        public bool BalkenGrafik => _zeile.Balken;
        public bool GrafikVZUmkehren => _zeile.Vorzeichen < 0;
        public bool FormatBold => _zeile.Fett;
        public bool FormatShaded => _zeile.Schattiert;
        public bool ZeileNichtAndrucken => _zeile.NichtAndrucken;
    }
}
