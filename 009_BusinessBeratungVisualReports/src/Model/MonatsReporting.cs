/*
 * MonatsReporting is the serializable report container with header data, evaluations and portal
 * tile JSON. MonthPair links a month name to its current and previous period, ReportingWerte holds
 * a named value for the month and cumulated, and Translation maps a Kennzahl to German, English
 * and custom terms. Only members marked DataMember belong to the data contracts, and MonthPair and
 * Translation carry no contract attributes at all.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Business.Beratung.VisualReports.Model
{
    [DataContract]
    public class MonatsReporting
    {
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public int Periode { get; set; }
        [DataMember]
        public int Jahr { get; set; }
        [DataMember]
        public string Bezeichnung { get; set; }
        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// A field without DataMember, initialised to an empty Mandant so it is not null after
        /// construction. It is not part of the serialized report.
        /// </summary>
        public Mandant Mandant = new Mandant();

        public MonatsReporting()
        {
        }

        /// <summary>
        /// Reports built with a period get version 2. The year-only constructor below sets version
        /// 1 and leaves Periode at 0.
        /// </summary>
        public MonatsReporting(string type, int periode, int jahr)
        {
            Version = 2;
            Jahr = jahr;
            Periode = periode;
            Type = type;
        }

        public MonatsReporting(string type, int jahr)
        {
            Version = 1;
            Jahr = jahr;
            Type = type;
        }

        public bool ValidateReport()
        {
            return true;
        }

        [DataMember]
        public bool WithWwwBwa { get; set; }

        [DataMember]
        public string Vorbehaltstext { get; set; }

        [DataMember]
        public AuswertungsKopfDaten KopfDaten { get; set; }

        [DataMember]
        public List<Auswertung> Auswertungen { get; set; }

        [DataMember]
        public string PortalTileJSON { get; set; }

        /// <summary>
        /// Unlike PortalTileJSON, the two chart JSON strings have no DataMember, so they are not
        /// serialized.
        /// </summary>
        public string PortalChartLeftJSON { get; set; }

        public string PortalChartRightJSON { get; set; }
    }

    public class MonthPair
    {
        public string MonthName { get; set; }
        public string MonthNameShort { get; set; }
        public int CurrentPeriode { get; set; }
        public int PreviousPeriode { get; set; }
        /// <summary>
        /// Not set by the constructor, so it starts as false until a caller marks the pair as the
        /// last period.
        /// </summary>
        public bool LastPeriode { get; set; }

        public MonthPair(string monthName, string monthNameShot, int currentPeriode, int previousPeriode)
        {
            MonthName = monthName;
            MonthNameShort = monthNameShot;
            CurrentPeriode = currentPeriode;
            PreviousPeriode = previousPeriode;
        }
    }

    [DataContract]
    public class ReportingWerte
    {
        private ReportingWerte(string id, string bezeichung, decimal wertMonat, decimal wertKumuliert)
        {
            ID = id;
            Bezeichnung = bezeichung;
            WertMonat = wertMonat;
            WertKumuliert = wertKumuliert;
        }

        [DataMember]
        public string ID { get; set; }
        [DataMember]
        public string Bezeichnung { get; set; }
        [DataMember]
        public decimal WertMonat { get; set; }
        [DataMember]
        public decimal WertKumuliert { get; set; }
    }

    public class Translation
    {
        public string Kennzahl { get; set; }
        public string Source { get; set; }
        public string Poeditor { get; set; }
        public string GermanTerm { get; set; }
        public string EnglishTranslation { get; set; }
        public string CustomizeTerm { get; set; }
    }
}
