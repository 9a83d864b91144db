using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Fibu
{
    public enum EnumWareneinsatzErmittlung
    {
        Automatisch,
        ErmittlungUeberProzent
    }

    /// <summary>
    /// Kind of a BWA line: accounts added up, a sum of other lines, or a heading.
    /// </summary>
    public enum PositionsArt
    {
        Konten,
        Summe,
        Ueberschrift
    }

    /// <summary>
    /// What a BWA is asked for: frame (line scheme), period, evaluation circle and the cost of
    /// goods rule.
    /// </summary>
    public class BwaInfoParameter
    {
        public int BwaRahmen { get; set; }
        public int Periode { get; set; }
        public int BwaDichte { get; set; }
        public bool UnterKonten { get; set; }
        public bool MitZeileNichtAndrucken { get; set; }
        public EnumWareneinsatzErmittlung WareneinsatzErmittlung { get; set; }
        public int WareneinsatzProzent { get; set; }
        public uint WareneinsatzBasisZeile { get; set; }
        public uint WareneinsatzZeile { get; set; }
        public List<IMandant> KumulierungsMandanten { get; set; } = new List<IMandant>();
        public Auswertungskreis Auswertungskreis { get; set; } = new Auswertungskreis();
    }

    /// <summary>
    /// A column layout of a BWA (Auswertungsart), chosen by its key.
    /// </summary>
    public class Auswertungsart
    {
        public string Bezeichnung { get; set; }
        public IEnumerable<AuswertungSpaltendefinition> Spalten { get; set; }
    }

    public class AuswertungSpaltendefinition
    {
        public string Ueberschrift1 { get; set; }
        public string Ueberschrift2 { get; set; }
        public string Ueberschrift3 { get; set; }
        public bool Grafik { get; set; }
    }

    public class PositionsWert
    {
        public decimal Betrag { get; set; }
    }

    /// <summary>
    /// An account's share of a BWA line, one value per column.
    /// </summary>
    public class KontenInfo
    {
        public uint MandantNummer { get; set; }
        public ulong Konto { get; set; }
        public int Unterkonto { get; set; }
        public string Bezeichnung { get; set; }
        public bool IsUnterkonto { get; set; }
        public List<PositionsWert> Werte { get; set; }
    }

    public interface IAuswPosition
    {
        uint Position { get; }
        string Bezeichnung { get; }
        List<PositionsWert> Bilanzwerte { get; }
    }

    public interface IBwaPosition : IAuswPosition
    {
        PositionsArt PositionsArt { get; }
        bool BalkenGrafik { get; }
        bool GrafikVZUmkehren { get; }
        bool FormatBold { get; }
        bool FormatShaded { get; }
        bool ZeileNichtAndrucken { get; }
    }

    public interface IAuswInfo
    {
        List<KontenInfo> GetKontenZurPosition(IAuswPosition position, Auswertungsart art);
    }

    /// <summary>
    /// A computed BWA of one period: its lines with their values per column.
    /// </summary>
    public interface IBwaInfo : IAuswInfo, IDisposable
    {
        /// <summary>The column layout with this key, or null.</summary>
        Auswertungsart GetAuswertungsart(string key);
        List<IBwaPosition> GetBwaPositionen(Auswertungsart art);
    }
}
