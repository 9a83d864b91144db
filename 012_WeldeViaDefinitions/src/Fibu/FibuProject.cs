using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Fibu
{
    public enum WirtschaftsjahrTyp
    {
        BilanzWj,
        Planung,
        /// <summary>Holds accounts only (no postings); the exports skip it.</summary>
        KontoDummyWirtschaftsjahr
    }

    public enum TargetTopic
    {
        Undefined,
        ForAccounting
    }

    /// <summary>
    /// The financial accounting (Fibu) project of a client: its fiscal years, open items and change
    /// journal. Enumerating it hands out every fiscal year, oldest first; the caller disposes each.
    /// </summary>
    public interface IFibuProject : IProject, IEnumerable<IWirtschaftsjahr>
    {
        /// <summary>The fiscal year that contains the date, or null.</summary>
        IWirtschaftsjahr GetWJ(DateTime datum);

        /// <summary>The youngest fiscal year that is not a planning year, or null.</summary>
        IWirtschaftsjahr GetLastWJ();

        int AnzahlWJ { get; }

        /// <summary>The fiscal year at the index, oldest first.</summary>
        IWirtschaftsjahr GetWJAt(int index);

        /// <summary>The last fiscal year that ends in the year.</summary>
        IWirtschaftsjahr GetLastWJFuerVeranlagungsjahr(int jahr);

        IFibuActionJournalManager GetFibuActionJournalManager();

        IOPs GetOPs();

        List<Auswertungskreis> GetAuswertungskreise(TargetTopic targetTopic);

        Kontenbereich GetGeltendenSachkontenbereich();

        IEnumerable<Kontenbereich> GetGeltendeDebitorkontenbereiche();

        IEnumerable<Kontenbereich> GetGeltendeKreditorkontenbereiche();
    }

    public interface IWirtschaftsjahr : IDisposable
    {
        DateTime Beginn { get; }
        DateTime Ende { get; }
        WirtschaftsjahrTyp Typ { get; }
        int AktuellePeriode { get; }
        bool EinnahmeUeberschuss { get; }
        /// <summary>Number of the chart of accounts.</summary>
        int KRNummer { get; }

        List<AuswSchemaInfos> GetBilanzSchemenFiltered(BilanzSchemenFilter filter);
        AuswSchemaInfos GetBwaSchema(string bezeichnung);
        BwaInfoParameter GetDefaultBwaParameter(AuswSchemaInfos schema);

        /// <summary>A placeholder year (e.g. 01.01.2009-01.01.2009) without real accounting.</summary>
        bool DummyWj { get; }

        IKontenrahmen GetKontenrahmen();
        bool HasOPVerwaltung();
        AbcAnalyseEinstellung GetAbcAnalyseEinstellung();

        IKonten GetSachkonten();
        IKonten GetDebitorkonten();
        IKonten GetKreditorkonten();

        /// <summary>The account of any kind with this number, or null.</summary>
        IKonto GetKonto(ulong nummer);

        IBuchungen GetBuchungen();

        /// <summary>The BWA (business evaluation) of one period, or null without a BWA frame.</summary>
        IBwaInfo LoadInfo(BwaInfoParameter parameter);
    }

    /// <summary>
    /// Chart of accounts with its group totals (Gruppensummen).
    /// </summary>
    public interface IKontenrahmen : IDisposable
    {
        int Nummer { get; }
        string Bezeichnung { get; }
        int UrsprungsKontenrahmenNr { get; }
        IEnumerable<Gruppensumme> GetGruppensummen();
    }

    /// <summary>
    /// A group total: the accounts VonKonto..BisKonto add up on the account NachKonto.
    /// </summary>
    public class Gruppensumme
    {
        public ulong NachKonto { get; set; }
        public string Bezeichnung { get; set; }
        public ulong VonKonto { get; set; }
        public ulong BisKonto { get; set; }
    }

    /// <summary>
    /// A range of account numbers.
    /// </summary>
    public class Kontenbereich
    {
        public ulong KontoVon { get; set; }
        public ulong KontoBis { get; set; }
    }

    /// <summary>
    /// Bounds of the ABC analysis of debtors and creditors (groups A to D).
    /// </summary>
    public class AbcAnalyseEinstellung
    {
        public decimal KreditorGruppeA { get; set; }
        public decimal KreditorGruppeB { get; set; }
        public decimal KreditorGruppeC { get; set; }
        public decimal KreditorGruppeD { get; set; }
        public bool KreditorBrutto { get; set; }
        public decimal DebitorGruppeA { get; set; }
        public decimal DebitorGruppeB { get; set; }
        public decimal DebitorGruppeC { get; set; }
        public decimal DebitorGruppeD { get; set; }
        public bool DebitorBrutto { get; set; }
    }
}
