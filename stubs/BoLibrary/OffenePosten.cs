// Stand-in for the business-object library's open items (Offene Posten) of a Fibu project, over the JSON data set
// ("OffenePosten" of a client's "Fibu"): each names its posting line and what was paid on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WeldeVia.Definitions.Fibu;

namespace Suite.Stubs.BoLibrary
{
    /// <summary>
    /// Builds each open item from its stored data and the posting containing the named line,
    /// skipping items without one and, under a set filter, items whose settled state differs.
    /// Settled means paid reaches the line's amount; the account is the line's own if inside a
    /// debtor or creditor range, else the contra account.
    /// </summary>
    public class OffenerPostenDaten
    {
        /// <summary>Die Buchungszeile, aus der der Posten stammt.</summary>
        public Guid Zeile { get; set; }
        public decimal Bezahlt { get; set; }
        public int ZahlungszielTage { get; set; }
        public List<DateTime> Mahnungen { get; set; } = new List<DateTime>();
        public DateTime? MahnsperreBis { get; set; }
    }

    public class OffenePosten : IOPs
    {
        private readonly FibuProjekt _projekt;
        private OPFilter _filter;

        internal OffenePosten(FibuProjekt projekt)
        {
            _projekt = projekt;
        }

        public void SetFilter(OPFilter filter)
        {
            _filter = filter;
        }

        public IEnumerator<IOP> GetEnumerator()
        {
            return _projekt.Daten.OffenePosten
                .Select(daten => new OffenerPosten(_projekt, _projekt.FindeBuchung(b => b.Zeilen.Any(z => z.Guid == daten.Zeile)), daten))
                .Where(op => op.Buchung != null && (_filter == null || op.IsAusgeziffert == _filter.Ausgeziffert))
                .GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class OffenerPosten : IOP
    {
        private readonly OffenerPostenDaten _daten;
        private readonly BuchungsZeileDaten _zeile;

        internal OffenerPosten(FibuProjekt projekt, Buchung buchung, OffenerPostenDaten daten)
        {
            Buchung = buchung;
            _daten = daten;
            _zeile = buchung?.Daten.Zeilen.First(z => z.Guid == daten.Zeile);
            if (_zeile != null)
                KontoNr = IstPersonenkonto(projekt.Daten, _zeile.Konto) ? _zeile.Konto : _zeile.GegenKonto;
        }

        private static bool IstPersonenkonto(FibuDaten fibu, ulong konto)
        {
            return fibu.Debitorkontenbereiche.Concat(fibu.Kreditorkontenbereiche).Any(b => b.KontoVon <= konto && konto <= b.KontoBis);
        }

        internal Buchung Buchung { get; }

        internal bool IsAusgeziffert => _daten.Bezahlt >= _zeile.Betrag;

        public int BuchungsdatumJahr => Buchung.BuchungsJahr;
        public int BuchungsdatumMonat => Buchung.BuchungsMonat;
        /// <summary>Das Personenkonto (Debitor, Kreditor) der Buchungszeile.</summary>
        public ulong KontoNr { get; }
        public int Mahnstufe => _daten.Mahnungen.Count;

        public Zahlstatus Zahlstatus => _daten.Bezahlt == 0 ? Zahlstatus.Offen : IsAusgeziffert ? Zahlstatus.Bezahlt : Zahlstatus.Teilbezahlt;

        public DateTime GetDatumLetzteMahnung(int mahnstufe)
        {
            return mahnstufe >= 1 && mahnstufe <= _daten.Mahnungen.Count ? _daten.Mahnungen[mahnstufe - 1] : DateTime.MinValue;
        }

        public bool IsMahnungGesperrt(DateTime stichtag)
        {
            return _daten.MahnsperreBis.HasValue && stichtag <= _daten.MahnsperreBis.Value;
        }

        public decimal GetRestbetragProBelegNr1()
        {
            return _zeile.Betrag - _daten.Bezahlt;
        }

        public DateTime GetErrechneteFaelligkeit()
        {
            return Buchung.BelegDatum.AddDays(_daten.ZahlungszielTage);
        }

        public IBuchungsDetail GetBuchungsDetail()
        {
            return new BuchungsDetail(_zeile);
        }

        public IBuchung GetBuchung()
        {
            return Buchung;
        }

        public void Dispose()
        {
        }
    }
}
