/*
 * Assembles the annual-statement evaluations for the KapCoRiLiG variant: balance sheet, profit and
 * loss, profit appropriation and liquidity. GetAuswertungen is the entry point, and each
 * evaluation pairs a position list with an overview built from a list produced by the same
 * builder. The balance sheet starts from the universal schema and adds partnership equity
 * positions, while the other three delegate to UniversalSchema with the same art tag. The
 * after2015 flag switches profit and loss and liquidity to their 2016 builders. The only shared
 * state is the constant art.
 */
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using static Business.Beratung.VisualReports.Model.Constants;
using System.Collections.Generic;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Model;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    public static class KapCoRiLiG
    {
        /// <summary>
        /// Tag passed into every position created here and into every UniversalSchema builder call,
        /// so all positions of this variant carry the same value.
        /// </summary>
        const string art = "KapCoRiLiG_JaP";

        /// <summary>
        /// Returns four evaluations in a fixed order: Bilanz, Gewinn und Verlust, Gewinnverwendung,
        /// Liquidität. When after2015 is true, only GuV and Liquidität switch to their 2016
        /// schemas; Bilanz and Gewinnverwendung are the same either way.
        /// </summary>
        public static List<JahresabschlussAuswertung> GetAuswertungen(bool after2015)
        {
            List<JahresabschlussAuswertung> listJahresabschlussAuswertung = new List<JahresabschlussAuswertung>();

            // GetBilanz runs twice here, once for the stored positions and once as overview input,
            // and each run builds a new outer list.
            JahresabschlussAuswertung ja = new JahresabschlussAuswertung("Bilanz", GetBilanz(), GetBilanzOverview(GetBilanz()), TranslationTerms.bilanzPOID);
            listJahresabschlussAuswertung.Add(ja);

            JahresabschlussAuswertung jaGUV = new JahresabschlussAuswertung("Gewinn und Verlust", GetGuV(), GetGuvOverview(GetGuV()), TranslationTerms.gewinnUndVerlustPOID);
            // With after2015 true, the pre-2016 evaluation built on the previous line is replaced,
            // so only the 2016 GuV ends up in the result.
            if (after2015) { jaGUV = new JahresabschlussAuswertung("Gewinn und Verlust", GetGuV2016(), GetGuvOverview(GetGuV2016()), TranslationTerms.gewinnUndVerlustPOID); }
            listJahresabschlussAuswertung.Add(jaGUV);

            JahresabschlussAuswertung jaGewinnverwendung = new JahresabschlussAuswertung("Gewinnverwendung", GetGewinnverwendung(), GetGewinnverwendungOverview(GetGewinnverwendung()), TranslationTerms.gewinnverwendungPOID);
            listJahresabschlussAuswertung.Add(jaGewinnverwendung);

            JahresabschlussAuswertung jaLiquiditaet = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet(), GetLiquiditaetOverview(GetLiquiditaet()), TranslationTerms.liquiditaetPOID);
            // Same replacement pattern as for GuV: the 2016 liquidity list and its overview take
            // the place of the earlier object.
            if (after2015) { jaLiquiditaet = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet2016(), GetLiquiditaetOverview(GetLiquiditaet2016()), TranslationTerms.liquiditaetPOID); }
            listJahresabschlussAuswertung.Add(jaLiquiditaet);

            return listJahresabschlussAuswertung;
        }

        /// <summary>
        /// Starts from the universal balance sheet, then appends a deficit position (36/1910) and
        /// an equity position (36/2170) carrying ten grid sub-positions, and finally hangs two
        /// compensating items under position 36/2290.
        /// </summary>
        static List<Auswertungsposition> GetBilanz()
        {
            List<Auswertungsposition> listAuswertungsposition = new List<Auswertungsposition>();
            listAuswertungsposition.AddRange(UniversalSchema.GetUniversalBilanz(art));

            // Details in GetBilanzOverview refer back to the pairs created here, such as 36/1910
            // in the AKTIVA group and 36/2170 in the PASSIVA group.
            Auswertungsposition ak = new Auswertungsposition("Nicht durch Vermögenseinlagen gedeckter Fehlbetrag", "", "", 36, 1910, 1911, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            listAuswertungsposition.Add(ak);

            // This equity position is only added at the end of the block, after its sub-position
            // list has been attached.
            ak = new Auswertungsposition("Eigenkapital", "", "", 36, 2170, 2171, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);

            List<Auswertungsposition> listUPS = new List<Auswertungsposition>();
            // Each sub-position uses Operatoren.Plus, DisplayType.grid and Orientation.none,
            // whereas the parent uses Operatoren.Equal, chartSingle and horizontal.
            listUPS.Add(new Auswertungsposition("Kapitalanteile persönlich haftender Gesellschafter", "", "", 36, 2115, 2115, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            listUPS.Add(new Auswertungsposition(" - davon durch Entnahmen entstandenes negatives Eigenkapital", "", "", 36, 2120, 2120, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            listUPS.Add(new Auswertungsposition(" - davon durch Verluste entstandenes negatives Eigenkapital", "", "", 36, 2125, 2125, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            listUPS.Add(new Auswertungsposition("Kapitalanteile Kommanditisten", "", "", 36, 2130, 2130, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            listUPS.Add(new Auswertungsposition(" - davon durch Entnahmen entstandenes negatives Eigenkapital", "", "", 36, 2135, 2135, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            listUPS.Add(new Auswertungsposition(" - davon durch Verluste entstandenes negatives Eigenkapital", "", "", 36, 2140, 2140, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            listUPS.Add(new Auswertungsposition("Rücklagen", "", "", 36, 2145, 2145, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            // These three rows carry a second label in the third argument, the loss counterpart of
            // the first label; the other rows leave it empty.
            listUPS.Add(new Auswertungsposition("Gewinnvortrag", "", "Verlustvortrag", 36, 2150, 2150, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            listUPS.Add(new Auswertungsposition("Gewinn", "", "Verlust", 36, 2155, 2155, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            listUPS.Add(new Auswertungsposition("Bilanzgewinn", "", "Bilanzverlust", 36, 2160, 2160, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            ak.UnterPositionen = listUPS;
            listAuswertungsposition.Add(ak);

            //Ausgleichsposten für aktivierte eigene Anteile
            ak = new Auswertungsposition("Ausgleichsposten für aktivierte eigene Anteile", "", "", 36, 2185, 2185, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            // The helper receives and returns the whole list, so the result is reassigned. Both
            // compensating items target the same parent, 36/2290, in this order.
            listAuswertungsposition = PositionHelper.AddPositionToUnterposition(36, 2290, listAuswertungsposition, ak);

            ak = new Auswertungsposition("Ausgleichsposten für aktivierte eigene Bilanzierungshilfen", "", "", 36, 2190, 2190, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            listAuswertungsposition = PositionHelper.AddPositionToUnterposition(36, 2290, listAuswertungsposition, ak);

            return listAuswertungsposition;
        }
        /// <summary>
        /// Builds four detail groups and packs them into an Overview. listDetails serves as scratch
        /// input: each group is filled, passed to GetAvailableFromSource, and cleared only after
        /// that call has returned its result.
        /// </summary>
        static Overview GetBilanzOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            List<Details> listDetails = new List<Details>();
            Details d = new Details(36, 1960, ChartType.none);
            listDetails.Add(d);
            d = new Details(36, 2660, "Fremdkapital", Formatting.None, ChartType.none);
            listDetails.Add(d);
            d = new Details(36, 2670, ChartType.none);
            listDetails.Add(d);

            // These initial empty lists are overwritten by the helper results further down.
            List<Details> orUpper = new List<Details>();
            List<Details> orUpper2 = new List<Details>();

            // First upper group: 1960, 2660 with the label Fremdkapital, and 2670, all with
            // ChartType.none.
            List<Details> listDetailsUpper = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();
            // 1960 and 2660 appear again, this time drawn as column and line.
            d = new Details(36, 1960, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 2660, "Fremdkapital", Formatting.None, ChartType.line);
            listDetails.Add(d);

            orUpper = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();
            // Third upper group holds only 2671, drawn as a bar chart.
            d = new Details(36, 2671, ChartType.bar);
            listDetails.Add(d);

            orUpper2 = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            OverviewDetails od = new OverviewDetails();

            listDetails.Clear();
            // AKTIVA group: a Sum-formatted heading row 1950 followed by 1420, 1800, 1890 and
            // 1910. The last of these is the deficit position added in GetBilanz.
            d = new Details(36, 1950, "AKTIVA", Formatting.Sum, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 1420, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 1800, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 1890, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 1910, ChartType.column);
            listDetails.Add(d);

            od.Details = new List<Details>();
            od.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));
            List<OverviewDetails> orDown = new List<OverviewDetails>();
            orDown.Add(od);

            OverviewDetails od2 = new OverviewDetails();
            listDetails.Clear();
            // PASSIVA group: a Sum heading 2650, then equity 2170 as a FatRow, and 2290, which
            // receives the two compensating items from GetBilanz.
            d = new Details(36, 2650, "PASSIVA", Formatting.Sum, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 2170, "", Formatting.FatRow, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 2290, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 2360, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 2540, ChartType.column);
            listDetails.Add(d);
            d = new Details(36, 2640, ChartType.column);
            listDetails.Add(d);

            od2.Details = new List<Details>();
            od2.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));
            orDown.Add(od2);

            // Argument order is the first upper group, the column and line group, the bar group,
            // then the AKTIVA and PASSIVA lower groups.
            return new Overview(listDetailsUpper, orUpper, orUpper2, orDown);
        }

        /// <summary>
        /// GuV and the builders below add nothing of their own; they only pass art or the list
        /// through to UniversalSchema.
        /// </summary>
        static List<Auswertungsposition> GetGuV()
        {
            return UniversalSchema.GetUniversalGUV(art);
        }
        static List<Auswertungsposition> GetGuV2016()
        {
            return UniversalSchema.GetUniversalGUV2016(art);
        }
        /// <summary>
        /// The overview builders take the position list rather than art, so they depend on
        /// whichever GuV variant GetAuswertungen passes in.
        /// </summary>
        static Overview GetGuvOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetGuvOverview(listAuswertungsposition);
        }
        static List<Auswertungsposition> GetLiquiditaet()
        {
            return UniversalSchema.GetLiquiditaet(art);
        }
        static List<Auswertungsposition> GetLiquiditaet2016()
        {
            return UniversalSchema.GetLiquiditaet2016(art);
        }
        static Overview GetLiquiditaetOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetLiquiditaetOverview(listAuswertungsposition);
        }

        static List<Auswertungsposition> GetGewinnverwendung()
        {
            return UniversalSchema.GetGewinnverwendung(art);
        }
        /// <summary>
        /// Like the other overview wrappers, this receives a list from the matching
        /// GetGewinnverwendung call.
        /// </summary>
        static Overview GetGewinnverwendungOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetGewinnverwendungOverview(listAuswertungsposition);
        }
    }
}
