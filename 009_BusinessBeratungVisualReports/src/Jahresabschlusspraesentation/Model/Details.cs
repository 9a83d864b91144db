/*
 * Describes one position to show in an Overview, identified by schema and position number, with an
 * optional replacement name, a display format and a chart type. Both enums are stored as their
 * member names, so the serialized form holds plain strings. The constructors differ in which of
 * these values they fill in or default.
 */
using System.Runtime.Serialization;

using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model
{
    [DataContract(Name = "Details", Namespace = "http://www.dorrinex.de")]
    public class Details
    {
        /// <summary>
        /// Serialized under the short keys s, pnr, rn, df and ct, so renaming a property leaves the
        /// stored form unchanged.
        /// </summary>
        [DataMember(Name = "s")]
        public int Schema { get; private set; }
        [DataMember(Name = "pnr")]
        public int Positionsnummer { get; private set; }
        [DataMember(Name = "rn")]
        public string ReplaceName { get; private set; }
        [DataMember(Name = "df")]
        public string DisplayFormatting { get; private set; }
        [DataMember(Name = "ct")]
        public string ChartType { get; private set; }

        public Details()
        {
            
        }

        /// <summary>
        /// Takes schema and number from the position but never assigns DisplayFormatting, so it
        /// stays null rather than the None text set by the next constructor.
        /// </summary>
        public Details(Auswertungsposition auswertungsposition, string replaceName, ChartType chartType)
        {
            Schema = auswertungsposition.Schema;
            Positionsnummer = auswertungsposition.PositionNr;
            ReplaceName = replaceName;
            ChartType = chartType.ToString();
        }

        public Details(int schema, int positionnummer, ChartType chartType)
        {
            Schema = schema;
            Positionsnummer = positionnummer;
            DisplayFormatting = Formatting.None.ToString();
            ReplaceName = "";
            ChartType = chartType.ToString();
        }

        public Details(int schema, int positionnummer,  string replaceName, Formatting diyplayFormatting, ChartType chartType)
        {
            Schema = schema;
            Positionsnummer = positionnummer;
            ReplaceName = replaceName;
            DisplayFormatting = diyplayFormatting.ToString();
            ChartType = chartType.ToString();
        }
    }
}
