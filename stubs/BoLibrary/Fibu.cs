// Stand-in for the business-object library's financial accounting (Fibu) of a client: fiscal years, accounts,
// postings, open items and evaluation circles as the JSON data set holds them ("Fibu" of a client).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace Suite.Stubs.BoLibrary
{
    /// <summary>
    /// Die Fibu eines Mandanten im Datenbestand.
    /// </summary>
    public class FibuDaten
    {
        public List<WirtschaftsjahrDaten> Wirtschaftsjahre { get; set; } = new List<WirtschaftsjahrDaten>();
        public List<Buchungskreis> Buchungskreise { get; set; } = new List<Buchungskreis>();
        public List<AuswertungskreisDaten> Auswertungskreise { get; set; } = new List<AuswertungskreisDaten>();
        public Kontenbereich Sachkontenbereich { get; set; }
        public List<Kontenbereich> Debitorkontenbereiche { get; set; } = new List<Kontenbereich>();
        public List<Kontenbereich> Kreditorkontenbereiche { get; set; } = new List<Kontenbereich>();
        public List<OffenerPostenDaten> OffenePosten { get; set; } = new List<OffenerPostenDaten>();
        public BwaDaten Bwa { get; set; }

        /// <summary>Das Änderungsjournal, fortgeschrieben von der Buchhaltung.</summary>
        public List<JournalEintrag> Journal { get; set; } = new List<JournalEintrag>();

        public List<SyncStand> SyncStaende { get; set; } = new List<SyncStand>();

        /// <summary>Sperre für eine Synchronisation, solange der Bestand offen ist.</summary>
        [JsonIgnore]
        internal bool GesperrtFuerSynchronisation { get; set; }

        internal IEnumerable<Auswertungskreis> LadeAuswertungskreise()
        {
            return Auswertungskreise.Select(a => new Auswertungskreis(a.Bezeichnung, a.Id,
                Buchungskreise.Where(b => a.Buchungskreise.Contains(b.Nummer)).ToList()));
        }
    }

    public class AuswertungskreisDaten
    {
        public int Id { get; set; }
        public string Bezeichnung { get; set; }
        public List<int> Buchungskreise { get; set; } = new List<int>();
    }

    public class WirtschaftsjahrDaten
    {
        public DateTime Beginn { get; set; }
        public DateTime Ende { get; set; }
        public WirtschaftsjahrTyp Typ { get; set; }
        public int AktuellePeriode { get; set; }
        public bool OPVerwaltung { get; set; }
        public KontenrahmenDaten Kontenrahmen { get; set; }
        public AbcAnalyseEinstellung AbcAnalyse { get; set; } = new AbcAnalyseEinstellung();
        public List<KontoDaten> Konten { get; set; } = new List<KontoDaten>();
        public List<BuchungDaten> Buchungen { get; set; } = new List<BuchungDaten>();
        /// <summary>Einnahmenüberschussrechnung statt Bilanz.</summary>
        public bool EinnahmeUeberschuss { get; set; }
        /// <summary>Die BWA- und Bilanzschemata des Jahres.</summary>
        public List<AuswSchemaInfos> Schemata { get; set; } = new List<AuswSchemaInfos>();
        /// <summary>Die Kennzahlen des Jahres (der Kennzahlenwürfel).</summary>
        public List<KennzahlDaten> Kennzahlen { get; set; } = new List<KennzahlDaten>();

        /// <summary>Ein Platzhalter-Wirtschaftsjahr ohne Buchhaltung.</summary>
        public bool Dummy { get; set; }
    }

    public class KontenrahmenDaten : IKontenrahmen
    {
        public int Nummer { get; set; }
        public string Bezeichnung { get; set; }
        public int UrsprungsKontenrahmenNr { get; set; }
        public List<Gruppensumme> Gruppensummen { get; set; } = new List<Gruppensumme>();

        public IEnumerable<Gruppensumme> GetGruppensummen()
        {
            return Gruppensummen;
        }

        public void Dispose()
        {
        }
    }

    public class KontoDaten
    {
        public ulong Nummer { get; set; }
        public KontoArt Art { get; set; }
        public Guid Guid { get; set; }
        public string Kurzbezeichnung { get; set; }
        public string Langbezeichnung { get; set; }
        public bool Finanzkonto { get; set; }
        public bool Steuerkonto { get; set; }
        public KontoBilanzBereichV2 BilanzBereich { get; set; }

        /// <summary>Kontakt eines Debitors oder Kreditors.</summary>
        public Kontakt Kontakt { get; set; }

        public string UStId { get; set; }
        public string TaxonomieId { get; set; }
        public string Steuernummer { get; set; }
        public List<Bankverbindung> Bankverbindungen { get; set; } = new List<Bankverbindung>();
    }

    public class BuchungDaten
    {
        public Guid Guid { get; set; }
        public int Nr { get; set; }
        public int Monat { get; set; }
        public int Jahr { get; set; }
        public int Buchungskreis { get; set; }
        public DateTime BelegDatum { get; set; }
        public bool AB { get; set; }
        public bool Storno { get; set; }
        public int Buchungsschluessel { get; set; }
        public Buchungsherkunft Herkunft { get; set; }
        public string Herkunftstext { get; set; }
        public Buchungsart Art { get; set; }
        public string AnlageBenutzer { get; set; }
        public DateTime? AnlageDatum { get; set; }
        public string AenderungBenutzer { get; set; }
        public DateTime? AenderungDatum { get; set; }
        public Dictionary<int, string> FreieFelder { get; set; } = new Dictionary<int, string>();
        public string FreiesFeldKategorie { get; set; }
        public List<string> Beleglinks { get; set; } = new List<string>();
        public Guid ReceiptId { get; set; }
        public int Buchungsphase { get; set; }
        public bool Festgeschrieben { get; set; }
        public List<BuchungsZeileDaten> Zeilen { get; set; } = new List<BuchungsZeileDaten>();
    }

    public class BuchungsZeileDaten
    {
        public Guid Guid { get; set; }
        public ulong Konto { get; set; }
        public ulong GegenKonto { get; set; }
        public int UnterKonto { get; set; }
        public string BelegNr1 { get; set; }
        public string BelegNr2 { get; set; }
        public decimal Betrag { get; set; }
        public int Steuerschluessel { get; set; }
        public string Text { get; set; }
        public string UStId { get; set; }
        public string Sortierschluessel { get; set; }
        public bool Brutto { get; set; }
        public List<KostAufteilungDaten> Kostaufteilungen { get; set; } = new List<KostAufteilungDaten>();
    }

    public class KostAufteilungDaten : IKostAufteilung
    {
        /// <summary>Kostkreis 1 oder 2.</summary>
        public int Kreis { get; set; }
        public ulong Kostenstelle { get; set; }
        public decimal Betrag { get; set; }
        public decimal Menge { get; set; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Das Fibu-Projekt eines Mandanten über seinen Daten.
    /// </summary>
    public class FibuProjekt : IFibuProject
    {
        internal FibuProjekt(Mandant mandant)
        {
            Mandant = mandant;
            Daten = mandant.Fibu;
        }

        internal Mandant Mandant { get; }
        internal FibuDaten Daten { get; }

        public bool IsAbstract => Daten.Wirtschaftsjahre.Count == 0;

        public string ProjektName => "Finanzbuchhaltung";

        public int AnzahlWJ => Daten.Wirtschaftsjahre.Count;

        public IWirtschaftsjahr GetWJAt(int index)
        {
            return Jahre.ElementAtOrDefault(index);
        }

        public IWirtschaftsjahr GetLastWJFuerVeranlagungsjahr(int jahr)
        {
            return Jahre.LastOrDefault(w => w.Ende.Year == jahr);
        }

        internal IEnumerable<Wirtschaftsjahr> Jahre => Daten.Wirtschaftsjahre.OrderBy(w => w.Beginn).Select(w => new Wirtschaftsjahr(this, w));

        public IEnumerator<IWirtschaftsjahr> GetEnumerator()
        {
            return Jahre.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IWirtschaftsjahr GetWJ(DateTime datum)
        {
            return Jahre.FirstOrDefault(w => w.Beginn <= datum && datum <= w.Ende);
        }

        public IWirtschaftsjahr GetLastWJ()
        {
            return Jahre.LastOrDefault(w => w.Typ != WirtschaftsjahrTyp.Planung);
        }

        public IFibuActionJournalManager GetFibuActionJournalManager()
        {
            return new FibuJournal(this);
        }

        public IOPs GetOPs()
        {
            return new OffenePosten(this);
        }

        public List<Auswertungskreis> GetAuswertungskreise(TargetTopic targetTopic)
        {
            return Daten.LadeAuswertungskreise().ToList();
        }

        public Kontenbereich GetGeltendenSachkontenbereich()
        {
            return Daten.Sachkontenbereich;
        }

        public IEnumerable<Kontenbereich> GetGeltendeDebitorkontenbereiche()
        {
            return Daten.Debitorkontenbereiche;
        }

        public IEnumerable<Kontenbereich> GetGeltendeKreditorkontenbereiche()
        {
            return Daten.Kreditorkontenbereiche;
        }

        /// <summary>Sucht ein Konto über alle Wirtschaftsjahre.</summary>
        internal Konto FindeKonto(Guid guid)
        {
            return Jahre.SelectMany(w => w.Daten.Konten.Where(k => k.Guid == guid).Select(k => new Konto(w, k))).FirstOrDefault();
        }

        /// <summary>Sucht eine Buchung über alle Wirtschaftsjahre.</summary>
        internal Buchung FindeBuchung(Func<BuchungDaten, bool> bedingung)
        {
            return Jahre.SelectMany(w => w.Daten.Buchungen.Where(bedingung).Select(b => new Buchung(b))).FirstOrDefault();
        }

        public void Dispose()
        {
        }
    }

    public class Wirtschaftsjahr : IWirtschaftsjahr
    {
        internal Wirtschaftsjahr(FibuProjekt projekt, WirtschaftsjahrDaten daten)
        {
            Projekt = projekt;
            Daten = daten;
        }

        internal FibuProjekt Projekt { get; }
        internal WirtschaftsjahrDaten Daten { get; }

        public DateTime Beginn => Daten.Beginn;
        public DateTime Ende => Daten.Ende;
        public WirtschaftsjahrTyp Typ => Daten.Typ;
        public int AktuellePeriode => Daten.AktuellePeriode;
        public bool EinnahmeUeberschuss => Daten.EinnahmeUeberschuss;
        public int KRNummer => Daten.Kontenrahmen?.Nummer ?? 0;

        public List<AuswSchemaInfos> GetBilanzSchemenFiltered(BilanzSchemenFilter filter)
        {
            return Daten.Schemata.Where(s => s.Kennzeichen == filter.Kennzeichen && s.Gesellschaftstyp == filter.Gesellschaftstyp).ToList();
        }

        public AuswSchemaInfos GetBwaSchema(string bezeichnung)
        {
            return Daten.Schemata.FirstOrDefault(s => s.Kennzeichen == BilanzSchemaKennzeichen.BWA && (s.Bezeichnung == bezeichnung || s.Schema.ToString() == bezeichnung));
        }

        public BwaInfoParameter GetDefaultBwaParameter(AuswSchemaInfos schema)
        {
            return new BwaInfoParameter { BwaRahmen = Projekt.Daten.Bwa?.Rahmen ?? 0, Periode = AktuellePeriode };
        }
        public bool DummyWj => Daten.Dummy;

        public IKontenrahmen GetKontenrahmen()
        {
            return Daten.Kontenrahmen;
        }

        public bool HasOPVerwaltung()
        {
            return Daten.OPVerwaltung;
        }

        public AbcAnalyseEinstellung GetAbcAnalyseEinstellung()
        {
            return Daten.AbcAnalyse;
        }

        public IKonten GetSachkonten()
        {
            return Konten(KontoArt.Sachkonto);
        }

        public IKonten GetDebitorkonten()
        {
            return Konten(KontoArt.Debitor);
        }

        public IKonten GetKreditorkonten()
        {
            return Konten(KontoArt.Kreditor);
        }

        private IKonten Konten(KontoArt art)
        {
            return new Konten(Daten.Konten.Where(k => k.Art == art).OrderBy(k => k.Nummer).Select(k => new Konto(this, k)));
        }

        public IKonto GetKonto(ulong nummer)
        {
            var daten = Daten.Konten.FirstOrDefault(k => k.Nummer == nummer);
            return daten == null ? null : new Konto(this, daten);
        }

        public IBuchungen GetBuchungen()
        {
            return new Buchungen(Daten.Buchungen.OrderBy(b => b.Jahr).ThenBy(b => b.Monat).ThenBy(b => b.Nr).Select(b => new Buchung(b)));
        }

        public IBwaInfo LoadInfo(BwaInfoParameter parameter)
        {
            var bwa = Projekt.Daten.Bwa;
            return bwa == null || bwa.Rahmen != parameter.BwaRahmen ? null : new BwaInfo(this, bwa, parameter);
        }

        public void Dispose()
        {
        }
    }

    public class Konto : IKonto, ISachKonto, IPersKonto
    {
        private readonly Wirtschaftsjahr _wj;

        internal Konto(Wirtschaftsjahr wj, KontoDaten daten)
        {
            _wj = wj;
            Daten = daten;
        }

        internal KontoDaten Daten { get; }

        public ulong Nummer => Daten.Nummer;
        public string Kurzbezeichnung => Daten.Kurzbezeichnung;
        public string Langbezeichnung => Daten.Langbezeichnung;
        public KontoArt KontoArt => Daten.Art;
        public string UStId => Daten.UStId;
        public string KtoTaxonomyID => Daten.TaxonomieId ?? string.Empty;
        public string Steuernummer => Daten.Steuernummer;
        public List<Bankverbindung> Bankverbindungen => Daten.Bankverbindungen;

        public Guid GetCreateKontoGuid(bool create)
        {
            if (Daten.Guid == Guid.Empty && create)
                Daten.Guid = Guid.NewGuid();
            return Daten.Guid;
        }

        public ISachKonto GetSachKonto()
        {
            return KontoArt == KontoArt.Sachkonto ? this : null;
        }

        public IPersKonto GetPersKonto()
        {
            return KontoArt == KontoArt.Sachkonto ? null : this;
        }

        public IWirtschaftsjahr GetWJ()
        {
            return _wj;
        }

        public bool IsFinanzkonto()
        {
            return Daten.Finanzkonto;
        }

        public bool IsSteuerkonto()
        {
            return Daten.Steuerkonto;
        }

        public KontoBilanzBereichV2 GetBilanzBereichSimple()
        {
            return Daten.BilanzBereich;
        }

        public IKontakt GetKontakt()
        {
            return Daten.Kontakt;
        }

        public void Dispose()
        {
        }
    }

    public class Buchung : IBuchung
    {
        internal Buchung(BuchungDaten daten)
        {
            Daten = daten;
        }

        internal BuchungDaten Daten { get; }

        public int BuchungsNr => Daten.Nr;
        public int BuchungsMonat => Daten.Monat;
        public int BuchungsJahr => Daten.Jahr;
        public int BuchungskreisNr => Daten.Buchungskreis;
        public DateTime BelegDatum => Daten.BelegDatum;
        public bool IsABBuchung => Daten.AB;
        public bool IsStornoBuchung => Daten.Storno;
        public bool IsAufhebungSteuerschluesselAutomatik => false;
        public bool IsBuchungOhneWarenumsatz => false;
        public int BuchungsschluesselNr => Daten.Buchungsschluessel;
        public Buchungsherkunft Herkunft => Daten.Herkunft;
        public string Herkunftstext => Daten.Herkunftstext;
        public Buchungsart Art => Daten.Art;
        public string AnlageBenutzer => Daten.AnlageBenutzer;
        public DateTime? AnlageDatum => Daten.AnlageDatum;
        public string LetzteAenderungBenutzer => Daten.AenderungBenutzer;
        public DateTime? LetzteAenderungDatum => Daten.AenderungDatum;
        public IEnumerable<string> Beleglinks => Daten.Beleglinks;
        public int Buchungsphase => Daten.Buchungsphase;
        public bool IsFestgeschrieben => Daten.Festgeschrieben;

        public Guid GetCreateBuchungsGuid(bool create)
        {
            if (Daten.Guid == Guid.Empty && create)
                Daten.Guid = Guid.NewGuid();
            return Daten.Guid;
        }

        public Guid GetReceiptId()
        {
            return Daten.ReceiptId;
        }

        public string GetFreiesFeld(int nummer)
        {
            string wert;
            return Daten.FreieFelder.TryGetValue(nummer, out wert) ? wert : string.Empty;
        }

        public string GetFreiesFeldKategorie()
        {
            return Daten.FreiesFeldKategorie;
        }

        public IEnumerator<IBuchungsDetail> GetEnumerator()
        {
            return Daten.Zeilen.Select(z => (IBuchungsDetail)new BuchungsDetail(z)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class BuchungsDetail : IBuchungsDetail
    {
        internal BuchungsDetail(BuchungsZeileDaten daten)
        {
            Daten = daten;
        }

        internal BuchungsZeileDaten Daten { get; }

        public ulong KontoNr => Daten.Konto;
        public ulong GegenKontoNr => Daten.GegenKonto;
        public int UnterKontoNr => Daten.UnterKonto;
        public string BelegNr1 => Daten.BelegNr1;
        public string BelegNr2 => Daten.BelegNr2;
        public decimal Betrag => Daten.Betrag;
        public int SteuerschluesselNr => Daten.Steuerschluessel;
        public string Buchungstext => Daten.Text ?? string.Empty;
        public string UStId => Daten.UStId;
        public string AbweichenderSortierschluessel => Daten.Sortierschluessel;

        public Guid GetCreateBuchungsDetailId(bool create)
        {
            if (Daten.Guid == Guid.Empty && create)
                Daten.Guid = Guid.NewGuid();
            return Daten.Guid;
        }

        public bool IsBrutto()
        {
            return Daten.Brutto;
        }

        /// <summary>Kostenrelevant ist eine Zeile mit Kostenaufteilung.</summary>
        public bool IsKostRelevant()
        {
            return Daten.Kostaufteilungen.Count > 0;
        }

        public IEnumerable<IKostAufteilung> GetKostaufteilungen(int kreis)
        {
            return Daten.Kostaufteilungen.Where(k => k.Kreis == kreis);
        }

        public void Dispose()
        {
        }
    }

    internal class Konten : List<IKonto>, IKonten
    {
        public Konten(IEnumerable<IKonto> konten) : base(konten)
        {
        }

        public void Dispose()
        {
        }
    }

    internal class Buchungen : List<IBuchung>, IBuchungen
    {
        public Buchungen(IEnumerable<IBuchung> buchungen) : base(buchungen)
        {
        }

        public void Dispose()
        {
        }
    }
}
