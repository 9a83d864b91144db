/*
 * Builds JSON strings for portal tiles from evaluation data: a line chart of two positions'
 * monthly values, a bar chart comparing two positions' business-year and prior-year totals, and an
 * at-a-glance tile with a percentage change and a formatted sum. Each public method first finds
 * the requested positions by schema and position number, converts their decimals to ints, passes
 * them to a private builder that fills the nested part classes, and serializes the result through
 * GetJSONSerializer. The nested classes hold no logic; their public members, including the fixed
 * type strings, make up the JSON shape. Calls share no state.
 */
using Business.Beratung.VisualReports.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using static Business.Beratung.VisualReports.Helper.PortalTileHelper.ChartLeftPart;
using static Business.Beratung.VisualReports.Helper.PortalTileHelper.ChartLeftPart.ChartLeftPartData;

namespace Business.Beratung.VisualReports.Helper
{
    internal static class PortalTileHelper
    {
        /// <summary>
        /// Root object of every tile: it serializes as an object with a single "parts" array. When
        /// GetPortalChartRight leaves the list unset, Json.NET's default null handling writes
        /// "parts": null.
        /// </summary>
        internal class Parts
        {
            public List<Part> parts { get; set; }
        }

        /// <summary>
        /// Empty base so that parts of different kinds can sit in one List&lt;Part&gt;; Json.NET
        /// serializes each item by its runtime type, so the derived members still reach the JSON.
        /// </summary>
        internal class Part
        {
        }

        internal class InfoPart : Part
        {
            /// <summary>
            /// Public fields with initializers are serialized just like the properties, so each
            /// part carries its kind as a fixed "type" value.
            /// </summary>
            public string type = "info";
            public bool gradient { get; set; }
            public InfoData data { get; set; }
        }

        internal class InfoData
        {
            public string headline { get; set; }
            public string subtitle { get; set; }
            public string info { get; set; }
            public Link link { get; set; }
        }

        internal class Link
        {
            /// <summary>
            /// Defaults of the link shown in the info part; nothing in this class changes them
            /// after construction.
            /// </summary>
            public string url = "/aufeinenblick";
            public string text = "Aufruf";
        }

        internal class ReportPart : Part
        {
            public string type = "reports";
            public List<ReportData> data { get; set; }
        }

        internal class ReportData
        {
            public string title { get; set; }
            public List<Row> rows { get; set; }
        }

        internal class Row
        {
            public string title { get; set; }
            public string value { get; set; }
            public int percent { get; set; }
            public string color { get; set; }
        }

        internal class ReportInfoPart : Part
        {
            public string type = "report-info";
            /// <summary>
            /// Gradient defaults to true here, while InfoPart leaves it to its property default of
            /// false.
            /// </summary>
            public bool gradient = true;
            public ReportInfoData data { get; set; }
        }

        internal class ReportInfoData
        {
            public string headline { get; set; }
        }

        internal class ReportAmountPart : Part
        {
            public string type = "report-amount";
            public ReportAmountData data { get; set; }
        }

        internal class ReportAmountData
        {
            public string amount { get; set; }
            public string prediction { get; set; }
            public string info { get; set; }
            public string sum { get; set; }
        }

        /// <summary>
        /// Shared part for both charts: GetPortalChartLeft puts a ChartLeftPartData in data, and
        /// GetPortalChartRight puts the derived ChartRightPartData there.
        /// </summary>
        internal class ChartLeftPart : Part
        {
            public string type = "chart";
            public ChartLeftPartData data { get; set; }

            internal class ChartLeftPartData
            {
                public string title { get; set; }
                public string subtitle { get; set; }
                public string charttype { get; set; }
                /// <summary>
                /// Holds labels and series; for the line chart each inner list of series is one
                /// line with one value per label.
                /// </summary>
                public ChartLeftData chartdata { get; set; }
                public ChartLeftOption chartoptions { get; set; }
                public List<ChartLeftPlugins> plugins { get; set; }

                internal class ChartLeftData
                {
                    public List<string> labels { get; set; }
                    public List<List<int>> series { get; set; }
                }

                internal class ChartRightData : ChartLeftData
                {
                    /// <summary>
                    /// The bar chart uses a single flat list of values in place of the list of
                    /// lines declared in the base class.
                    /// </summary>
                    public List<int> series { get; set; }
                }

                /// <summary>
                /// Axis limits come from the constructor and are derived from the plotted values.
                /// Every other display flag is fixed by the field initializers.
                /// </summary>
                internal class ChartLeftOption
                {
                    public int high { get; set; }
                    public int low { get; set; }
                    public bool showArea = true;
                    public bool showLine = true;
                    public bool showPoint = true;
                    public bool fullWidth = true;
                    public bool showLabels = true;
                    public bool distributeSeries = true;

                    public ChartLeftAxisX axisX = new ChartLeftAxisX();

                    internal class ChartLeftAxisX
                    {
                        public bool showGrid = false;
                        public bool showLabel = true;
                    }

                    public ChartLeftAxisY axisY = new ChartLeftAxisY();

                    internal class ChartLeftAxisY
                    {
                        public bool showLabel = true;
                        public bool showGrid = true;
                        /// <summary>
                        /// Every axis formatter is created with the euro sign as its currency.
                        /// </summary>
                        public ChartLeftFormatter formatter = new ChartLeftFormatter() { currency = "€" };

                        internal class ChartLeftFormatter
                        {
                            public string currency { get; set; }
                            public bool smallNumbers = true;
                        }
                    }

                    /// <summary>
                    /// Takes the largest and smallest plotted values as the axis upper and lower
                    /// bounds.
                    /// </summary>
                    public ChartLeftOption(int maxHeigt, int maxLow)
                    {
                        this.high = maxHeigt;
                        this.low = maxLow;
                    }
                }

                internal class ChartLeftPlugins
                {
                    /// <summary>
                    /// Defaults to "threshold". GetPortalChartLeft overrides it to "tooltip" for
                    /// its second plugin.
                    /// </summary>
                    public string type = "threshold";
                }

                internal class ChartLeftPluginsThreshold : ChartLeftPlugins
                {
                    public ChartLeftPluginsOption options = new ChartLeftPluginsOption();

                    internal class ChartLeftPluginsOption
                    {
                        /// <summary>
                        /// Threshold line sits at zero for every line chart built here.
                        /// </summary>
                        public int threshold = 0;
                    }
                }
            }

            internal class ChartRightPartData : ChartLeftPartData
            {
                public List<ChartRightPlugins> plugins { get; set; }

                internal class ChartRightPlugins
                {
                    /// <summary>
                    /// Has no default, so each instance needs a type. GetPortalChartRight sets
                    /// "pointlabels" and "tooltip".
                    /// </summary>
                    public string type { get; set; }
                    public ChartLeftPluginsOption options = new ChartLeftPluginsOption();

                    internal class ChartLeftPluginsOption
                    {
                        /// <summary>
                        /// Every bar-chart plugin, the tooltip included, serializes with this text
                        /// anchor option.
                        /// </summary>
                        public string textAnchor = "middle";
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the labels and the two value lists in a single line-chart part. It assumes each
        /// value list lines up index by index with the labels, as GetPortalChartLeftJSON builds
        /// them. The threshold plugin is added before the tooltip plugin, so the serialized plugins
        /// array keeps that order.
        /// </summary>
        private static Parts GetPortalChartLeft(string inTilte, string inSubtilte, List<string> inMonatsbezeichnung, List<int> wertePosition1, List<int> wertePosition2)
        {
            Parts parts = new Parts();

            ChartLeftPart inParts = new ChartLeftPart();

            List<ChartLeftPartData.ChartLeftPlugins> plugins = new List<ChartLeftPartData.ChartLeftPlugins>();
            plugins.Add(new ChartLeftPartData.ChartLeftPluginsThreshold());
            plugins.Add(new ChartLeftPartData.ChartLeftPlugins() { type = "tooltip" });

            ChartLeftPartData data = new ChartLeftPartData() { title = inTilte, subtitle = inSubtilte, charttype = "Line" };
            data.plugins = plugins;

            ChartLeftPartData.ChartLeftData inData = new ChartLeftPartData.ChartLeftData();
            inData.labels = inMonatsbezeichnung;
            inData.series = new List<List<int>>();

            List<List<int>> inSeries = new List<List<int>>();
            // Series order sets line order: the first list is the first line in the chart.
            inSeries.Add(wertePosition1);
            inSeries.Add(wertePosition2);
            inData.series = inSeries;
            data.chartdata = inData;
            inParts.data = data;

            // When both lists are empty, because no month of the positions matched the index range
            // 0 to 11, high and low fall back to 0.
            List<int> max = new List<int> { };
            // Both lines are merged so that one shared axis range spans them. Example: values {5,
            // -3} and {7, 2} give high 7 and low -3.
            max.AddRange(wertePosition1);
            max.AddRange(wertePosition2);
            var maxHeight = max.DefaultIfEmpty().Max(t => t);

            var maxLow = max.DefaultIfEmpty().Min(t => t);
            
            data.chartoptions = new ChartLeftOption(maxHeight, maxLow);

            var _parts = new List<Part>() { inParts };

            parts.parts = _parts;

            return parts;
        }
        /// <summary>
        /// Returns an empty string unless at least two of the requested positions are found. Only
        /// the first two found positions are charted, in the order of listPosition. The periode
        /// splits the twelve month indices between prior-year and current-year values.
        /// </summary>
        public static string GetPortalChartLeftJSON(List<Auswertung> listOfAuswertung, List<KeyValuePair<int, int>> listPosition, string tilte, string subtilte, int periode)
        {
            List<Auswertungsposition> listPos = new List<Auswertungsposition>();
            listPos = GetAuswertungspositions(listOfAuswertung, listPosition);

            // GetAuswertungspositions skips requests with no match, so listPos[1] may belong to a
            // later entry of listPosition than the second one.
            if (listPos.Count>1)
            {
                List<string> monatsbekzeichnung = new List<string>();
                List<int> wertePosition1 = new List<int>();
                List<int> wertePosition2 = new List<int>();


                List<int> _iAktuellesGJ = new List<int>();
                List<int> _iVorjahrGJ = new List<int>();

                // Month indices below periode count as current business year, the rest as prior
                // year. Example: periode 3 puts 0, 1 and 2 in the current list and 3 to 11 in the
                // prior list. A periode of 0 or less sends all twelve indices to the prior list,
                // and 12 or more sends all of them to the current list.
                for (int i = 0; i < 12; i++)
                {
                    if (i < periode)
                        _iAktuellesGJ.Add(i);
                    else
                        _iVorjahrGJ.Add(i);
                }

                int _value = 0;

                // Prior-year months go first, so the timeline runs from index periode up to 11 and
                // then wraps to 0. Labels are taken only from the first position's months, in this
                // same order.
                for (int i = 0; i < _iVorjahrGJ.Count; i++)
                {
                    foreach (Jahresuebersicht item in listPos[0].JahresUebersicht)
                    {
                        if (item.MonatInt.Equals(_iVorjahrGJ[i]))
                        {
                            monatsbekzeichnung.Add(item.MonatKurz);
                            _value = 0;
                            decimal inVorjahr = item.VorJahresuebersicht;
                            // Convert.ToInt32 on a decimal rounds to the nearest integer, with
                            // ties going to the even number: 2.5 becomes 2 and 3.5 becomes 4. A
                            // value outside the int range throws OverflowException.
                            _value = Convert.ToInt32(item.VorJahresuebersicht);
                            wertePosition1.Add(_value);
                        }
                    }
                }
                // Current-year months follow the prior-year months. Example with periode 3: months
                // 3 to 11 show prior-year values, then months 0 to 2 show current-year values.
                for (int i = 0; i < _iAktuellesGJ.Count; i++)
                {
                    foreach (Jahresuebersicht item in listPos[0].JahresUebersicht)
                    {
                        if (item.MonatInt.Equals(_iAktuellesGJ[i]))
                        {
                            _value = 0;
                            monatsbekzeichnung.Add(item.MonatKurz);
                            decimal inAktuellJahr = item.AktuellJahresuebersicht;
                            _value = Convert.ToInt32(item.AktuellJahresuebersicht);
                            wertePosition1.Add(_value);
                        }
                    }
                }

                List<int> inBlatt3Position1 = new List<int>();
                // The second position follows the same prior-then-current order but adds no
                // labels. It relies on the first position's months to line up with its values.
                for (int i = 0; i < _iVorjahrGJ.Count; i++)
                {
                    foreach (Jahresuebersicht item in listPos[1].JahresUebersicht)
                    {
                        if (item.MonatInt.Equals(_iVorjahrGJ[i]))
                        {
                            _value = 0;
                            decimal inVorjahr = item.VorJahresuebersicht;
                            _value = Convert.ToInt32(item.VorJahresuebersicht);
                            inBlatt3Position1.Add(_value);
                        }
                    }
                }
                for (int i = 0; i < _iAktuellesGJ.Count; i++)
                {
                    foreach (Jahresuebersicht item in listPos[1].JahresUebersicht)
                    {
                        if (item.MonatInt.Equals(_iAktuellesGJ[i]))
                        {
                            _value = 0;
                            decimal inAktuellJahr = item.AktuellJahresuebersicht;
                            _value = Convert.ToInt32(item.AktuellJahresuebersicht);
                            inBlatt3Position1.Add(_value);
                        }
                    }
                }

                Parts parts = new Parts();

                // The second argument is passed as a name; the JSON produced depends only on the
                // parts object.
                return GetJSONSerializer(GetPortalChartLeft(tilte, subtilte, monatsbekzeichnung, wertePosition1, inBlatt3Position1), "Verlaufsgrafik1");
            }

            return "";
        }

        /// <summary>
        /// Needs at least two values in each list. With fewer it returns a Parts whose list was
        /// never set. Bars are interleaved so that each position's current value sits next to its
        /// prior-year value.
        /// </summary>
        private static Parts GetPortalChartRight(string inTilte, string inSubtilte, List<int> listDataSource1, List<int> listDataSource2)
        {
            Parts parts = new Parts();

            if (listDataSource1.Count < 2 || listDataSource2.Count < 2)
            {
                return parts;
            }

            List<ChartLeftPart.ChartRightPartData.ChartRightPlugins> plugins = new List<ChartLeftPart.ChartRightPartData.ChartRightPlugins>();
            plugins.Add(new ChartLeftPart.ChartRightPartData.ChartRightPlugins() { type = "pointlabels" });
            plugins.Add(new ChartLeftPart.ChartRightPartData.ChartRightPlugins() { type = "tooltip" });

            ChartLeftPart inParts = new ChartLeftPart();
            ChartLeftPart.ChartRightPartData data = new ChartLeftPart.ChartRightPartData() { title = inTilte, subtitle = inSubtilte, charttype = "Bar" };
            data.plugins = plugins;


            ChartLeftPartData.ChartRightData inData = new ChartLeftPartData.ChartRightData();
            inData.labels = new List<string>();
            inData.labels.Add("Jahr");
            inData.labels.Add("Vorjahr");
            inData.labels.Add("Jahr");
            inData.labels.Add("Vorjahr");

            List<int> inSeries = new List<int>();
            // Order is position 1 current, position 1 prior, position 2 current, position 2 prior,
            // which matches the Jahr/Vorjahr labels above.
            inSeries.Add(listDataSource1[0]);
            inSeries.Add(listDataSource2[0]);
            inSeries.Add(listDataSource1[1]);
            inSeries.Add(listDataSource2[1]);

            inData.series = inSeries;
            data.chartdata = inData;
            inParts.data = data;

            // The series here always holds four values, so Max and Min have data to work on and
            // need no empty fallback.
            var maxHeight = inSeries.Max(t => t);

            var maxLow = inSeries.Min(t => t);

            data.chartoptions = new ChartLeftPartData.ChartLeftOption(maxHeight, maxLow);

            var _parts = new List<Part>() { inParts };

            parts.parts = _parts;

            return parts;
        }
        /// <summary>
        /// Compares the business-year total and the prior-year total of the first two found
        /// positions as a bar chart. It returns an empty string when fewer than two positions
        /// match.
        /// </summary>
        public static string GetPortalChartRightJSON(string headline, string subtitle, List<Auswertung> listOfAuswertung, List<KeyValuePair<int, int>> listPosition)
        {
            List<Auswertungsposition> listPos = new List<Auswertungsposition>();
            listPos = GetAuswertungspositions(listOfAuswertung, listPosition);

            if (listPos.Count > 1)
            {
                int _value = 0;
                List<int> value1 = new List<int>();
                decimal varp1 = listPos[0].Geschaeftsjahr;
                // decimal.ToInt32 truncates toward zero: -1234.9 becomes -1234. Values outside the
                // int range throw OverflowException.
                _value = decimal.ToInt32(listPos[0].Geschaeftsjahr);

                // Only the pair schema 40 with position 8259 has its sign flipped. Example: a
                // stored -1234 is charted as 1234. The same check repeats for every value taken
                // from a position.
                if (listPos[0].Schema.Equals(40))
                    if (listPos[0].PositionNr.Equals(8259))
                        _value = _value * -1;

                value1.Add(_value);

                _value = 0;
                decimal varp2 = listPos[1].Geschaeftsjahr;
                _value = decimal.ToInt32(listPos[1].Geschaeftsjahr);

                if (listPos[1].Schema.Equals(40))
                    if (listPos[1].PositionNr.Equals(8259))
                        _value = _value * -1;

                value1.Add(_value);

                // value1 collects the current business-year values and value2 the prior-year
                // values, each as [first position, second position].
                List<int> value2 = new List<int>();
                _value = 0;
                decimal varp1Vorjahr = listPos[0].GeschaeftsjahrVorjahr;
                _value = decimal.ToInt32(listPos[0].GeschaeftsjahrVorjahr);

                if (listPos[0].Schema.Equals(40))
                    if (listPos[0].PositionNr.Equals(8259))
                        _value = _value * -1;

                value2.Add(_value);

                _value = 0;
                decimal varp2Vorjahr = listPos[1].GeschaeftsjahrVorjahr;
                _value = decimal.ToInt32(listPos[1].GeschaeftsjahrVorjahr);

                if (listPos[1].Schema.Equals(40))
                    if (listPos[1].PositionNr.Equals(8259))
                        _value = _value * -1;

                value2.Add(_value);

                Parts parts = new Parts();

                return GetJSONSerializer(GetPortalChartRight(headline, subtitle, value1, value2), "Verlaufsgrafik2");
            }
            return "";            
        }

        /// <summary>
        /// Collects at most one position for each requested (schema, position number) pair. The
        /// requests are handled in order, so the result follows listPosition with unmatched pairs
        /// left out. When the same pair appears in several evaluations, only the first occurrence
        /// is added. A null Positionen list is skipped.
        /// </summary>
        private static List<Auswertungsposition> GetAuswertungspositions(List<Auswertung> listOfAuswertung, List<KeyValuePair<int, int>> listPosition)
        {
            List<Auswertungsposition> listAuswertungsposition = new List<Auswertungsposition>();

            for (int i = 0; i < listPosition.Count; i++)
            {
                foreach (Auswertung auswertung in listOfAuswertung)
                {
                    if (auswertung.Positionen != null)
                    {
                        foreach (Auswertungsposition position in auswertung.Positionen)
                        {
                            if (listPosition[i].Key == position.Schema)
                            {
                                if (listPosition[i].Value == position.PositionNr)
                                {
                                    // A pair already collected is not added again. If listPosition
                                    // repeats a pair, the count can never reach
                                    // listPosition.Count, so every loop runs to its end.
                                    bool isValid = true;
                                    if (listAuswertungsposition.Count > 0)
                                    {
                                        foreach (Auswertungsposition _position in listAuswertungsposition)
                                        {
                                            if (_position.Schema == position.Schema && _position.PositionNr == position.PositionNr)
                                            {
                                                isValid = false;
                                                break;
                                            }
                                        }
                                    }

                                    if (isValid == true)
                                        listAuswertungsposition.Add(position);
                                }
                            }
                        }

                        // Once each request has a match, the search stops. This break leaves only
                        // the evaluation loop; the check below then leaves the request loop.
                        if (listAuswertungsposition.Count == listPosition.Count)
                            break;
                    }
                }

                if (listAuswertungsposition.Count == listPosition.Count)
                    break;
            }

            return listAuswertungsposition;
        }
        /// <summary>
        /// Serializes with camel-cased property names and enums written as camel-cased strings. The
        /// name argument plays no part in the output.
        /// </summary>
        private static string GetJSONSerializer(Object parts, string name)
        {
            var jsonSerializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };
            jsonSerializerSettings.Converters.Add(new StringEnumConverter { CamelCaseText = true });

            return JsonConvert.SerializeObject(parts, jsonSerializerSettings);
        }

        /// <summary>
        /// Builds the at-a-glance tile for one position. The break only leaves the inner loop, so
        /// when several evaluations hold the pair, the match from the last one wins. With no match,
        /// result stays a freshly constructed Auswertungsposition.
        /// </summary>
        public static string GetReportInfoPartsJSON(List<Auswertung> listOfAuswertung, KeyValuePair<int, int> auswertungspositionen)
        {
            Auswertungsposition result = new Auswertungsposition();



            foreach (Auswertung auswertung in listOfAuswertung)
            {
                if (auswertung.Positionen != null)
                {
                    foreach (Auswertungsposition position in auswertung.Positionen)
                    {
                        if (auswertungspositionen.Key == position.Schema && auswertungspositionen.Value == position.PositionNr)
                        {
                            result = position;
                            break;
                        }
                    }
                }
            }

            Parts parts = new Parts();

            decimal sum = result.Geschaeftsjahr;


            // The Greek culture supplies "." as group separator for the sum. Example: 1234567.6
            // formatted with "0,0" gives "1.234.568 €", because this pattern shows no decimals.
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.CreateSpecificCulture("el-GR");

            var _sum = sum.ToString("0,0", c) + " €";

            // This format uses the current thread culture, so its separators can differ from those
            // of the sum. A missing percentage is shown as "*** %".
            var amount = result.GeschaeftsjahrAbweichungProzent.HasValue ? result.GeschaeftsjahrAbweichungProzent.Value.ToString("#,##0.0") + " %" : "*** %";
            var prediction = "success";
            // Zero gives "warning" and a negative value gives "alert". A null percentage fails
            // both lifted comparisons and so stays at "success".
            if (result.GeschaeftsjahrAbweichungProzent == 0)
            {
                prediction = "warning";
            }
            else if (result.GeschaeftsjahrAbweichungProzent < 0)
            {
                prediction = "alert";
            }

            return GetJSONSerializer(GetReportInfoParts("Auf einen Blick", amount, prediction, result.PositionName + " und Wachstum", _sum), "AufeinenBlick");
        }

        /// <summary>
        /// Returns two parts in fixed order: the report-info part with the headline, then the
        /// report-amount part with the amount, prediction, info text and sum.
        /// </summary>
        private static Parts GetReportInfoParts(string inHeadline, string inAmount, string inPrediction, string inInfo, string inSum)
        {
            List<Part> _parts = new List<Part>();

            ReportInfoPart inReportInfo = new ReportInfoPart();
            ReportInfoData inReportInfoData = new ReportInfoData() { headline = inHeadline };

            inReportInfo.data = inReportInfoData;

            _parts.Add(inReportInfo);

            ReportAmountPart inReportAmountPart = new ReportAmountPart();
            ReportAmountData inReportAmountData = new ReportAmountData() { amount = inAmount, prediction = inPrediction, info = inInfo, sum = inSum };

            inReportAmountPart.data = inReportAmountData;

            _parts.Add(inReportAmountPart);

            return new Parts() { parts = _parts };
        }

    }
}
