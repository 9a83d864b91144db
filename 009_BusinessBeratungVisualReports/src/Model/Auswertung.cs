/*
 * Holds one report definition as a WCF data contract: its name, its rows (Positionen, or
 * PositionenHochrechnung for projection reports), its layout stored as text, and its display
 * flags. Every constructor with arguments goes through CreateAuswertung, which sets the common
 * fields, so later steps in a constructor can override what it wrote. Art is the only property
 * without DataMember, so DataContractSerializer leaves it out of the serialized form.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Business.Beratung.VisualReports.Model
{
    /// <summary>
    /// The contract name and XML namespace given here are part of the serialized identity, so any
    /// reader of this data has to use the same pair.
    /// </summary>
    [DataContract(Name = "Auswertung", Namespace = "http://www.dorrinex.de")]
    public class Auswertung
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int MenuPosition { get; set; }
        [DataMember]
        public List<Auswertungsposition> Positionen { get; set; }
        [DataMember]
        public List<AuswertungspositionHochrechnung> PositionenHochrechnung { get; set; }
        [DataMember]
        public string LayoutString { get; set; }
        [DataMember]
        public int Column { get; set; }
        [DataMember]
        public bool EuroProzent { get; set; }
        [DataMember]
        public bool JahresuebersichtMonate { get; set; }
        [DataMember]
        public string UUID { get; set; }
        /// <summary>
        /// Art has no DataMember, so a serialize and deserialize round trip brings it back as null.
        /// </summary>
        public string Art { get; set; }
        [DataMember(Name = "poid")]
        public string POID { get; set; }

        /// <summary>
        /// Leaves both position lists null and MenuPosition at 0, so code that uses this
        /// constructor has to assign Positionen itself.
        /// </summary>
        public Auswertung()
        {      
        }
       
        public Auswertung(string name, List<Auswertungsposition> listOfAuswertungsPositionen, Constants.ReportLayout reportLayout, int column, bool euroProzent, bool JahresuebersichtMonateAbbildbar, string uuid, string art, string poid)
        {
            // CreateAuswertung always writes Column = 0, so the column has to be assigned after
            // the call, as it is here, or it would be lost.
            this.CreateAuswertung(name, listOfAuswertungsPositionen, reportLayout, euroProzent, JahresuebersichtMonateAbbildbar, uuid, art, poid);
            Column = column;
        }

        public Auswertung(string name, List<Auswertungsposition> listOfAuswertungsPositionen, Constants.ReportLayout reportLayout, bool euroProzent, bool JahresuebersichtMonateAbbildbar, string uuid, string art, string poid)
        {   
            this.CreateAuswertung(name, listOfAuswertungsPositionen, reportLayout, euroProzent, JahresuebersichtMonateAbbildbar, uuid, art, poid);
        }

        public Auswertung(string name, List<AuswertungspositionHochrechnung> listOfAuswertungsPositionen, Constants.ReportLayout reportLayout, bool euroProzent, bool JahresuebersichtMonateAbbildbar, string uuid, string art, string poid)
        {
            // Passes a new empty list so that Positionen is never null for projection reports,
            // whose rows are kept in PositionenHochrechnung instead.
            this.CreateAuswertung(name, new List<Auswertungsposition>(), reportLayout, euroProzent, JahresuebersichtMonateAbbildbar, uuid, art, poid);
            PositionenHochrechnung = listOfAuswertungsPositionen;
        }

        /// <summary>
        /// Named forms used by the EÜR classic layouts.
        /// </summary>
        public Auswertung(string Bezeichnung, List<Auswertungsposition> Auswertungspositionen, Constants.ReportLayout Layout, string POID, string Art, string POIDPortal, int Decimals, bool ShowZeroDecimals, bool ShowChartOnStart)
            : this(Bezeichnung, Auswertungspositionen, Layout, Decimals, ShowZeroDecimals, ShowChartOnStart, POID, Art, POIDPortal)
        {
        }

        /// <summary>
        /// Arguments are forwarded by position to the eight-argument constructor, so
        /// ExpandedStartlevel ends up in EuroProzent, ShowChartOnStart in JahresuebersichtMonate,
        /// POID in UUID and POIDPortal in POID.
        /// </summary>
        public Auswertung(string Bezeichnung, List<Auswertungsposition> Auswertungspositionen, Constants.ReportLayout Layout, string POID, string Art, string POIDPortal, bool ExpandedStartlevel, bool ShowChartOnStart)
            : this(Bezeichnung, Auswertungspositionen, Layout, ExpandedStartlevel, ShowChartOnStart, POID, Art, POIDPortal)
        {
        }

        /// <summary>
        /// Matches the overload above but picks the projection constructor, so the rows go to
        /// PositionenHochrechnung and Positionen is left empty.
        /// </summary>
        public Auswertung(string Bezeichnung, List<AuswertungspositionHochrechnung> Auswertungspositionen, Constants.ReportLayout Layout, string POID, string Art, string POIDPortal, bool ExpandedStartlevel, bool ShowChartOnStart)
            : this(Bezeichnung, Auswertungspositionen, Layout, ExpandedStartlevel, ShowChartOnStart, POID, Art, POIDPortal)
        {
        }

        private void CreateAuswertung(string name, List<Auswertungsposition> listOfAuswertungsPositionen, Constants.ReportLayout reportLayout, bool euroProzent, bool JahresuebersichtMonateAbbildbar, string uuid, string art, string poid)
        {
            Name = name;
            // The instance is new, so MenuPosition goes from its default 0 to 1 here, and it is 1
            // after any constructor with arguments.
            MenuPosition += 1;
            // The layout is stored as the enum member name (ReportLayout.ToString()), so renaming
            // a ReportLayout member changes the serialized value.
            LayoutString = reportLayout.ToString();
            Column = 0;
            Positionen = listOfAuswertungsPositionen;
            EuroProzent = euroProzent;
            JahresuebersichtMonate = JahresuebersichtMonateAbbildbar;
            UUID = uuid;
            Art = art;
            POID = poid;
        }
    }
}
