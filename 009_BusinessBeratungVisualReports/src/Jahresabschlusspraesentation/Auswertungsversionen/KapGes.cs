/*
 * Assembles the annual-report evaluations for the "KapGes_JaP" type: balance sheet, profit and
 * loss, profit appropriation and liquidity, in that order. GetAuswertungen builds each section's
 * position list, then calls that section's overview builder on a list from a second call to the
 * same getter. Most getters and overview builders hand the work to UniversalSchema, passing the
 * constant art. Only the balance sheet is assembled here. It adds equity positions to the
 * universal balance sheet, and its overview selects detail rows through
 * PositionHelper.GetAvailableFromSource. The only state shared across calls is that constant.
 */
using System.Collections.Generic;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Model;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    public static class KapGes
    {
        /// <summary>
        /// Evaluation type key handed to every UniversalSchema call. The positions built in
        /// GetBilanz repeat the same text as a literal, so changing this constant does not reach
        /// them.
        /// </summary>
        private const string art = "KapGes_JaP";
        /// <summary>
        /// Always returns four entries in a fixed order. The flag only switches profit and loss and
        /// liquidity to their 2016 schemes; the balance sheet and profit appropriation are built
        /// the same way either way.
        /// </summary>
        public static List<JahresabschlussAuswertung> GetAuswertungen(bool after2015)
        {
            var listJahresabschlussAuswertung = new List<JahresabschlussAuswertung>();
            // GetBilanz runs twice: once for the positions shown and once as input for the
            // overview. Each run builds a new list, so the overview reads a separate instance with
            // the same content.
            var auswertung = new JahresabschlussAuswertung("Bilanz", GetBilanz(), GetBilanzOverview(GetBilanz()), TranslationTerms.bilanzPOID);
            listJahresabschlussAuswertung.Add(auswertung);

            // The pre-2016 profit and loss evaluation is built first and kept when after2015 is
            // false.
            var guv = new JahresabschlussAuswertung("Gewinn und Verlust", GetGuV(), GetGuvOverview(GetGuV()), TranslationTerms.gewinnUndVerlustPOID);
            if (after2015)
            {
                // The overview must come from the same variant as the positions, so the 2016
                // scheme is used for both arguments.
                guv = new JahresabschlussAuswertung("Gewinn und Verlust", GetGuV2016(), GetGuvOverview(GetGuV2016()), TranslationTerms.gewinnUndVerlustPOID);
            }
            listJahresabschlussAuswertung.Add(guv);

            var gv = new JahresabschlussAuswertung("Gewinnverwendung", GetGewinnverwendung(), GetGewinnverwendungOverview(GetGewinnverwendung()), TranslationTerms.gewinnverwendungPOID);
            listJahresabschlussAuswertung.Add(gv);

            // Same pattern as profit and loss: the older liquidity scheme is the default, and it
            // is replaced when after2015 is true.
            var liquiditaet = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet(), GetLiquiditaetOverview(GetLiquiditaet()), TranslationTerms.liquiditaetPOID);
            if (after2015)
            {
                liquiditaet = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet2016(), GetLiquiditaetOverview(GetLiquiditaet2016()), TranslationTerms.liquiditaetPOID);
            }
            listJahresabschlussAuswertung.Add(liquiditaet);
            return listJahresabschlussAuswertung;
        }

        /// <summary>
        /// Starts from the universal balance sheet for art and appends two positions: a deficit
        /// position keyed 36/1910–1911 and an equity position keyed 36/2170–2171 with eleven grid
        /// sub-rows. It then inserts a tax adjustment item under the position keyed 36/2290. The
        /// insert runs last because it searches the finished list.
        /// </summary>
        private static List<Auswertungsposition> GetBilanz()
        {
            var liste = new List<Auswertungsposition>();
            liste.AddRange(UniversalSchema.GetUniversalBilanz(art));
     
            // Appended at the end of the universal positions with Operatoren.Equal and a single
            // horizontal chart. Its key 1910 is also requested in the AKTIVA box of the overview.
            var fehlbetragPos = new Auswertungsposition("Nicht durch Eigenkapital gedeckter Fehlbetrag", "", "", 36, 1910, 1911, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, true, false, false, true, "KapGes_JaP", false);
            liste.Add(fehlbetragPos);

            // The eighth argument is 1 here and 0 on every other position in this method.
            var eigenkapital = new Auswertungsposition("Eigenkapital", "", "", 36, 2170, 2171, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, true, false, false, true, "KapGes_JaP", false);
            var unterposEK = new List<Auswertungsposition>();
            // The sub-rows keep this insertion order in the grid. The leading " + ", " - " and " =
            // " are only label text. Every sub-row carries Operatoren.Plus, and each has a single
            // number (start equals end).
            unterposEK.Add(new Auswertungsposition("Gezeichnetes Kapital", "", "", 36, 2060, 2060, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            unterposEK.Add(new Auswertungsposition(" + Eigene Anteile", "", "", 36, 2065, 2065, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            unterposEK.Add(new Auswertungsposition(" - Nicht eingeforderte ausstehende Einlagen", "", "", 36, 2070, 2070, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            unterposEK.Add(new Auswertungsposition(" = Eingefordertes Kapital", "", "", 36, 2075, 2075, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            unterposEK.Add(new Auswertungsposition("Kapitalrücklagen", "", "", 36, 2080, 2080, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            unterposEK.Add(new Auswertungsposition("Gewinnrücklagen", "", "", 36, 2085, 2085, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            // The third argument holds a second label text. Only four rows set it: Gewinnvortrag,
            // Gewinn, Bilanzgewinn and their counterparts.
            unterposEK.Add(new Auswertungsposition("Gewinnvortrag", "", "Verlustvortrag", 36, 2090, 2090, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            unterposEK.Add(new Auswertungsposition("Gewinn", "", "Verlust", 36, 2095, 2095, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            unterposEK.Add(new Auswertungsposition("Vortrag auf neue Rechnung", "", "", 36, 2100, 2100, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            unterposEK.Add(new Auswertungsposition("Bilanzgewinn", "", "Bilanzverlust", 36, 2105, 2105, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            unterposEK.Add(new Auswertungsposition("Nicht durch Eigenkapital gedeckter Fehlbetrag", "", "", 36, 2110, 2110, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, "KapGes_JaP", false));
            // The sub-rows are attached before the equity position is appended, so the list holds
            // the position already complete.
            eigenkapital.UnterPositionen = unterposEK;

            liste.Add(eigenkapital);      

            var ausgleichsposten = new Auswertungsposition("Steuerrechtlicher Ausgleichsposten", "", "", 36, 2175, 2175, 0, 0,Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, true, false, false, true, "KapGes_JaP", false);
            // AddPositionToUnterposition gets the list and returns it. GetBilanz hands back
            // whatever it returns, so the result has to be assigned back to liste.
            liste = PositionHelper.AddPositionToUnterposition(36, 2290, liste, ausgleichsposten);

            return liste;
        }

        /// <summary>
        /// Builds four parts from the same position list: a top row for 1960, 2660 and 2670 without
        /// charts; a chart with 1960 as columns and 2660 as a line; a bar for 2671; and two boxes.
        /// One listDetails object is cleared and refilled for each GetAvailableFromSource request.
        /// </summary>
        private static Overview GetBilanzOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            var listDetails = new List<Details>();
            var detailsAnlagevermoegen = new Details(36, 1960, Constants.ChartType.none);
            listDetails.Add(detailsAnlagevermoegen);

            // Only this entry and the box headers set a label and formatting; the others use the
            // shorter constructor.
            var detailsFremdkapital = new Details(36, 2660, "Fremdkapital", Constants.Formatting.None, Constants.ChartType.none);
            listDetails.Add(detailsFremdkapital);

            var deckung = new Details(36, 2670, Constants.ChartType.none);
            listDetails.Add(deckung);

            var retDetails = new List<Details>();
            var returnValueTop = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();
            detailsAnlagevermoegen = new Details(36, 1960, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);

            detailsFremdkapital = new Details(36, 2660, "Fremdkapital", Constants.Formatting.None, Constants.ChartType.line);
            listDetails.Add(detailsFremdkapital);

            var retChart = new List<Details>();

            retChart = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();

            // The bar asks for 2671, while the top row uses 2670.
            deckung = new Details(36, 2671, Constants.ChartType.bar);
            listDetails.Add(deckung);

            var retBar = new List<Details>();
            retBar = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            var retBox = new OverviewDetails();

            listDetails.Clear();

            // The AKTIVA box opens with 1950 as a Sum header, followed by 1420, 1800, 1890 and the
            // deficit position 1910 added in GetBilanz.
            detailsAnlagevermoegen = new Details(36, 1950, "AKTIVA", Constants.Formatting.Sum, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);
            detailsAnlagevermoegen = new Details(36, 1420, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);
            detailsAnlagevermoegen = new Details(36, 1800, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);
            detailsAnlagevermoegen = new Details(36, 1890, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);
            detailsAnlagevermoegen = new Details(36, 1910, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);

            retBox.Details = new List<Details>();
            // Only the details GetAvailableFromSource returns for this list are copied into the
            // box.
            retBox.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));

            var lstretBox = new List<OverviewDetails>();

            lstretBox.Add(retBox);

            var retBox2 = new OverviewDetails();

            listDetails.Clear();
            // The PASSIVA box opens with 2650 as a Sum header. Equity 2170 is shown as FatRow, and
            // 2290 is the position that received the tax adjustment item in GetBilanz.
            detailsAnlagevermoegen = new Details(36, 2650, "PASSIVA", Constants.Formatting.Sum, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);
            detailsAnlagevermoegen = new Details(36, 2170, "", Constants.Formatting.FatRow, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);
            detailsAnlagevermoegen = new Details(36, 2290, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);
            detailsAnlagevermoegen = new Details(36, 2360, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);
            detailsAnlagevermoegen = new Details(36, 2540, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);
            detailsAnlagevermoegen = new Details(36, 2640, Constants.ChartType.column);
            listDetails.Add(detailsAnlagevermoegen);

            retBox2.Details = new List<Details>();
            retBox2.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));
            lstretBox.Add(retBox2);

            // Arguments in constructor order: top row, chart, bar, then the list holding the
            // AKTIVA box followed by the PASSIVA box.
            return new Overview(returnValueTop, retChart, retBar, lstretBox);
        }

        private static List<Auswertungsposition> GetGuV()
        {
            return UniversalSchema.GetUniversalGUV(art);
        }

        private static List<Auswertungsposition> GetGuV2016()
        {
            return UniversalSchema.GetUniversalGUV2016(art);
        }

        /// <summary>
        /// Both profit and loss variants share this overview builder; only the position list passed
        /// in differs.
        /// </summary>
        private static Overview GetGuvOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetGuvOverview(listAuswertungsposition);
        }

        private static List<Auswertungsposition> GetLiquiditaet()
        {
            return UniversalSchema.GetLiquiditaet(art);
        }

        private static List<Auswertungsposition> GetLiquiditaet2016()
        {
            return UniversalSchema.GetLiquiditaet2016(art);
        }

        /// <summary>
        /// Serves both liquidity variants, like the profit and loss overview.
        /// </summary>
        private static Overview GetLiquiditaetOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetLiquiditaetOverview(listAuswertungsposition);
        }

        /// <summary>
        /// Profit appropriation has a single scheme, used whatever the value of after2015.
        /// </summary>
        private static List<Auswertungsposition> GetGewinnverwendung()
        {
            return UniversalSchema.GetGewinnverwendung(art);
        }

        private static Overview GetGewinnverwendungOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetGewinnverwendungOverview(listAuswertungsposition);
        }
    }
}
