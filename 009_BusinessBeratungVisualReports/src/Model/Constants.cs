/*
 * Shared constants and enums for the report model. Most enums tag their members with an
 * EnumToString text that can differ from the member name, e.g. Operatoren.Plus carries "+".
 * Orientation, ReportLayout, AbweichungFarbe and OE have no such texts. Three static methods
 * return path pieces for the online-report files.
 */
using Business.Beratung.VisualReports.Helper;
using System;

namespace Business.Beratung.VisualReports.Model
{
    public static class Constants
    {
        public const Int32 COUNT_AWAY_FROM_ZERO = 3;
        public const string JAHRESABSCHLUSS = "Jahresabschluss";

        public enum Formatting
        {
            [EnumToString("Fat")]
            Fat,
            [EnumToString("FatRow")]
            FatRow,
            [EnumToString("Row")]
            Row,
            [EnumToString("None")]
            None,
            [EnumToString("Sum")]
            Sum
        };

        /// <summary>
        /// Mixes arithmetic signs, Roman and Arabic list numbering, and None. The
        /// AuswertungspositionHochrechnung constructors use it both for the sign passed to
        /// getValueFromEnum and for the tendency.
        /// </summary>
        public enum Operatoren
        {
            [EnumToString("+")]
            Plus,
            [EnumToString("-")]
            Minus,
            [EnumToString("=")]
            Equal,
            [EnumToString("+/-")]
            PlusMinus,
            [EnumToString("I.")]
            R1,
            [EnumToString("II.")]
            R2,
            [EnumToString("III.")]
            R3,
            [EnumToString("IV.")]
            R4,
            [EnumToString("1.")]
            N1,
            [EnumToString("2.")]
            N2,
            [EnumToString("3.")]
            N3,
            [EnumToString("4.")]
            N4,
            [EnumToString("5.")]
            N5,
            /// <summary>
            /// None carries an empty attribute text, while Enum.ToString on it still returns
            /// "None".
            /// </summary>
            [EnumToString("")]
            None
        };

        /// <summary>
        /// The attribute texts equal the member names, so ToString and the attribute give the same
        /// string. Renaming a member changes both.
        /// </summary>
        public enum DisplayType
        {
            [EnumToString("chart")]
            chart,
            [EnumToString("chartSingle")]
            chartSingle,
            [EnumToString("grid")]
            grid,
            [EnumToString("gridChart")]
            gridChart,
            [EnumToString("none")]
            none
        }

        /// <summary>
        /// No attribute texts here, so only the names and the implicit values are available:
        /// horizontal 0, vertical 1, none 2.
        /// </summary>
        public enum Orientation
        {
            horizontal,
            vertical,
            none
        }

        public enum ReportLayout
        {
            SingleChart,
            Chart,
            Grid,
            GridChart,
            ChartGrid,
            Hochrechnung,
            OverView
        }

        /// <summary>
        /// Implicit values follow declaration order from none = 0, so inserting a member shifts the
        /// numbers of all the members after it.
        /// </summary>
        public enum ChartType
        {
            [EnumToString("none")]
            none,
            [EnumToString("area")]
            area,
            [EnumToString("bar")]
            bar,
            [EnumToString("bubble")]
            bubble,
            [EnumToString("bullet")]
            bullet,
            [EnumToString("candlestick")]
            candlestick,
            [EnumToString("column")]
            column,
            [EnumToString("donut")]
            donut,
            [EnumToString("funnel")]
            funnel,
            [EnumToString("horizontalWaterfall")]
            horizontalWaterfall,
            [EnumToString("line")]
            line,
            [EnumToString("ohlc")]
            ohlc,
            [EnumToString("pie")]
            pie,
            [EnumToString("polarArea")]
            polarArea,
            [EnumToString("polarLine")]
            polarLine,
            [EnumToString("polarScatter")]
            polarScatter,
            [EnumToString("radarArea")]
            radarArea,
            [EnumToString("radarColumn")]
            radarColumn,
            [EnumToString("radarLine")]
            radarLine,
            [EnumToString("rangeBar")]
            rangeBar,
            [EnumToString("rangeColumn")]
            rangeColumn,
            [EnumToString("scatter")]
            scatter,
            [EnumToString("scatterLine")]
            scatterLine,
            [EnumToString("verticalArea")]
            verticalArea,
            [EnumToString("verticalBullet")]
            verticalBullet,
            [EnumToString("verticalLine")]
            verticalLine,
            [EnumToString("waterfall")]
            waterfall
        }

        /// <summary>
        /// Colour code of a deviation, written to the report as a number.
        /// </summary>
        public enum AbweichungFarbe
        {
            /// <summary>
            /// The explicit values keep the written numbers fixed even if the members are
            /// reordered.
            /// </summary>
            Standard = 0,
            Gruen = 1,
            Rot = 2
        }

        /// <summary>
        /// Schema numbers of the monthly reports; the BWA key-figure schema is 40.
        /// </summary>
        public enum OE
        {
            /// <summary>
            /// Same number as the literal schema 40 that the named AuswertungspositionHochrechnung
            /// constructors use as their default.
            /// </summary>
            Bilanz = 40
        }

        public const Decimal ZERO_DECIMAL = 0m;


        /// <summary>
        /// Relative path with a backslash separator, returned fresh on each call.
        /// </summary>
        public static String MobileReportsAppPath()
        {
            return @"Daten\OnlineReport";
        }
        /// <summary>
        /// The file names start with a backslash, so concatenation gives
        /// Daten\OnlineReport\jap.json. Path.Combine would instead treat the name as rooted on
        /// Windows and return just "\jap.json".
        /// </summary>
        public static String MobileReportsJapFilename()
        {
            return @"\jap.json";
        }
        public static String MobileReportsFilename()
        {
            return @"\mor.json";
        }
    }
}
