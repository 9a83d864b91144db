/*
 * Assembles the year-end presentation evaluations for the evaluation version in `art`: balance
 * sheet, profit and loss, withdrawals and liquidity, each pairing a position list with an overview
 * derived from that list. Most lists and overviews come from `UniversalSchema`, called with `art`.
 * The balance sheet instead extends the universal balance sheet with an equity block and builds
 * its overview locally by filtering `Details` through `PositionHelper.GetAvailableFromSource`.
 * Each overview is built from a second call to the same getter rather than from the list handed to
 * the evaluation. The `after2015` flag switches profit and loss and liquidity to their 2016
 * schemas.
 */
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Model;
using System.Collections.Generic;
using Business.Beratung.VisualReports.Helper;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    public static class EU
    {
        /// <summary>
        /// Version tag passed to every `UniversalSchema` getter and to each position built here, so
        /// all positions of these evaluations carry the same version.
        /// </summary>
        private const string art = "EU_JaP";

        /// <summary>
        /// Returns exactly four evaluations in fixed order: Bilanz, Gewinn und Verlust, Entnahmen,
        /// Liquidität. The `after2015` flag changes only which schema backs the second and fourth;
        /// titles and translation ids stay the same.
        /// </summary>
        public static List<JahresabschlussAuswertung> GetAuswertungen(bool after2015)
        {
            List<JahresabschlussAuswertung> listAuswertungen = new List<JahresabschlussAuswertung>();
            #region Bilanz, GuV, Entnahmen, Liquidität

            //Bilanz
            JahresabschlussAuswertung bilanzAusw = new JahresabschlussAuswertung("Bilanz", GetBilanz(), GetBilanzOverview(GetBilanz()), TranslationTerms.bilanzPOID);
            listAuswertungen.Add(bilanzAusw);

            //GuV
            JahresabschlussAuswertung guvAusw = new JahresabschlussAuswertung("Gewinn und Verlust", GetGuV(), GetGuvOverview(GetGuV()), TranslationTerms.gewinnUndVerlustPOID);
            // The pre-2016 evaluation is always built first and then replaced, so its getters
            // still run when `after2015` is true and their result is discarded.
            if (after2015)
            {
                guvAusw = new JahresabschlussAuswertung("Gewinn und Verlust", GetGuV2016(), GetGuvOverview(GetGuV2016()), TranslationTerms.gewinnUndVerlustPOID);
            }
            listAuswertungen.Add(guvAusw);

            //Entnahmen
            JahresabschlussAuswertung entnahmenAusw = new JahresabschlussAuswertung("Entnahmen", GetEntnahmen(), GetEntnahmenOverview(GetEntnahmen()), TranslationTerms.entnahmenPOID);
            listAuswertungen.Add(entnahmenAusw);

            //Liquidität
            JahresabschlussAuswertung liquidAusw = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet(), GetLiquiditaetOverview(GetLiquiditaet()), TranslationTerms.liquiditaetPOID);
            // Same replace-after-build pattern as for profit and loss: with `after2015` true the
            // liquidity evaluation is rebuilt from the 2016 schema.
            if (after2015)
            {
                liquidAusw = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet2016(), GetLiquiditaetOverview(GetLiquiditaet2016()), TranslationTerms.liquiditaetPOID);
            }
            listAuswertungen.Add(liquidAusw);

            #endregion

            return listAuswertungen;
        }

        #region Bilanz

        /// <summary>
        /// Starts from the universal balance sheet for `art` and appends two positions: the deficit
        /// line and equity, with equity carrying its breakdown as sub-positions.
        /// </summary>
        private static List<Auswertungsposition> GetBilanz()
        {
            List<Auswertungsposition> ListAuswertungsposition = new List<Auswertungsposition>();
            ListAuswertungsposition.AddRange(UniversalSchema.GetUniversalBilanz(art));
            // Node group 36 is the same group id used by every `Details` entry in
            // `GetBilanzOverview`, which is how the overview finds these positions.
            int nodeGroupId = 36;

            // Its number 1910 reappears in the Aktiva overview group, so removing or renumbering
            // this position changes what that group can show.
            Auswertungsposition unerledigteFehlbetrag = new Auswertungsposition("Nicht durch Vermögenseinlagen gedeckter Fehlbetrag", "", "", nodeGroupId,
               1910, 1911, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, true, false, false, true, art, false);

            ListAuswertungsposition.Add(unerledigteFehlbetrag);

            // Equity uses 2170, the same number the Passiva overview requests with FatRow
            // formatting.
            Auswertungsposition eigenkapitalBilanz = new Auswertungsposition("Eigenkapital", "", "", nodeGroupId,
              2170, 2171, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, true, false, false, true, art, false);

            // Sub-positions are plain grid rows, not charts, each spanning a single number (for
            // example 2000 to 2000).
            List<Auswertungsposition> subPositionenEigenkapital = new List<Auswertungsposition>();

            subPositionenEigenkapital.Add(new Auswertungsposition("Anfangskapital", "", "", nodeGroupId,
              2000, 2000, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, art, false));

            subPositionenEigenkapital.Add(new Auswertungsposition("Kapitalanpassungen nach BilMoG", "", "", nodeGroupId,
              2005, 2005, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, art, false));

            subPositionenEigenkapital.Add(new Auswertungsposition("Netto-Entnahmen", "", "", nodeGroupId,
              2010, 2010, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, art, false));

            subPositionenEigenkapital.Add(new Auswertungsposition("- davon Entnahmen", "", "", nodeGroupId,
              2015, 2015, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, art, false));

            subPositionenEigenkapital.Add(new Auswertungsposition("- davon Einlagen", "", "", nodeGroupId,
              2020, 2020, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, art, false));

            // The only sub-position with a non-empty third text argument.
            subPositionenEigenkapital.Add(new Auswertungsposition("Gewinn", "", "Verlust", nodeGroupId,
              2025, 2025, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, art, false));

            subPositionenEigenkapital.Add(new Auswertungsposition("Nicht durch Vermögenseinlagen gedeckter Fehlbetrag", "", "", nodeGroupId,
              2030, 2030,  0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, true, false, false, true, art, false));

            // Attached before the parent is added to the list, so these rows appear only as
            // children of equity and not as top-level positions.
            eigenkapitalBilanz.UnterPositionen = subPositionenEigenkapital;

            ListAuswertungsposition.Add(eigenkapitalBilanz);
            return ListAuswertungsposition;
        }

        /// <summary>
        /// Builds four groups by refilling one shared `details` list and filtering it against the
        /// given positions each time. The groups are the summary, a positive and a negative chart
        /// group, and the side-by-side Aktiva/Passiva lists.
        /// </summary>
        private static Overview GetBilanzOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            List<Details> details = new List<Details>();

            Details gewinnVerlust = new Details(36, 1960, Constants.ChartType.none);
            details.Add(gewinnVerlust);

            Details fremdkapital = new Details(36, 2660, "Fremdkapital", Constants.Formatting.None, Constants.ChartType.none);
            details.Add(fremdkapital);

            Details deckung = new Details(36, 2670, Constants.ChartType.none);
            details.Add(deckung);

            // The summary group asks for 1960, 2660 and 2670 without charts. Only entries that
            // `GetAvailableFromSource` finds in the source list end up in `bilanzUebersicht`.
            List<Details> bilanzUebersicht = PositionHelper.GetAvailableFromSource(listAuswertungsposition, details);

            // Clearing is needed before each new group. Otherwise the previous group's entries
            // would be filtered again and included in the next result.
            details.Clear();
            // 1960 and 2660 are requested again, now as column and line charts for the positive
            // group.
            gewinnVerlust = new Details(36, 1960, Constants.ChartType.column);
            details.Add(gewinnVerlust);

            fremdkapital = new Details(36, 2660, Constants.ChartType.line);
            details.Add(fremdkapital);

            List<Details> vermoegenPositiv = new List<Details>();
            vermoegenPositiv = PositionHelper.GetAvailableFromSource(listAuswertungsposition, details);

            details.Clear();
            // The negative group uses 2671, not the 2670 requested in the summary group.
            deckung = new Details(36, 2671, Constants.ChartType.bar);
            details.Add(deckung);

            List<Details> vermoegenNegativ = new List<Details>();
            vermoegenNegativ = PositionHelper.GetAvailableFromSource(listAuswertungsposition, details);


            // Aktiva lists the total (1950, labelled and Sum-formatted) first, then its
            // components, ending with the deficit position 1910 added in `GetBilanz`.
            OverviewDetails uebersichtAktiva = new OverviewDetails();

            details.Clear();
            Details aktiva = new Details(36, 1950, "AKTIVA", Constants.Formatting.Sum, Constants.ChartType.column);
            details.Add(aktiva);
            Details umlAktiva = new Details(36, 1420, Constants.ChartType.column);
            details.Add(umlAktiva);
            Details anlAktiva = new Details(36, 1800, Constants.ChartType.column);
            details.Add(anlAktiva);
            Details optiAktiva = new Details(36, 1890, Constants.ChartType.column);
            details.Add(optiAktiva);

            Details nichtGedeckt = new Details(36, 1910, Constants.ChartType.column);
            details.Add(nichtGedeckt);

            // The filtered result is copied into a fresh list via `AddRange` before `details` is
            // cleared for Passiva.
            uebersichtAktiva.Details = new List<Details>();
            uebersichtAktiva.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, details));

            // Despite its name, this list ends up holding both sides: Aktiva at index 0 and
            // Passiva at index 1.
            List<OverviewDetails> aktivSeite = new List<OverviewDetails>();
            aktivSeite.Add(uebersichtAktiva);

            OverviewDetails uebersichtPassiva = new OverviewDetails();
            details.Clear();
            // The same `Details` constructor as elsewhere, written with fully qualified type
            // names. 2650 is the Passiva total with Sum formatting.
            Details passiva = new global::Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model.Details(36, 2650, "PASSIVA", global::Business.Beratung.VisualReports.Model.Constants.Formatting.Sum, global::Business.Beratung.VisualReports.Model.Constants.ChartType.column);
            details.Add(passiva);
            Details eigenkapital = new Details(36, 2170, "", Constants.Formatting.FatRow, Constants.ChartType.column);
            details.Add(eigenkapital);
            Details privatdeckung = new Details(36, 2290, Constants.ChartType.column);
            details.Add(privatdeckung);
            Details langfrist = new Details(36, 2360, Constants.ChartType.column);
            details.Add(langfrist);
            Details kurzfrist = new Details(36, 2540, Constants.ChartType.column);
            details.Add(kurzfrist);
            Details rechn = new Details(36, 2640, Constants.ChartType.column);
            details.Add(rechn);

            uebersichtPassiva.Details = new List<Details>();
            uebersichtPassiva.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, details));

            aktivSeite.Add(uebersichtPassiva);

            // The overview receives the groups in the order summary, positive chart, negative
            // chart, side-by-side balance.
            return new Overview(bilanzUebersicht, vermoegenPositiv, vermoegenNegativ, aktivSeite);
        }
        #endregion

        #region GuV
        /// <summary>
        /// Profit and loss for this version is taken unchanged from the universal schema.
        /// </summary>
        private static List<Auswertungsposition> GetGuV()
        {
            return UniversalSchema.GetUniversalGUV(art);
        }

        private static List<Auswertungsposition> GetGuV2016()
        {
            return UniversalSchema.GetUniversalGUV2016(art);
        }

        /// <summary>
        /// The overview is derived from whichever list is passed, so the 2016 positions yield a
        /// 2016-based overview when `after2015` is set.
        /// </summary>
        private static Overview GetGuvOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetGuvOverview(listAuswertungsposition);
        }

        #endregion

        #region Liquidität

        /// <summary>
        /// Liquidity positions come unchanged from the universal schema, tagged with `art`.
        /// </summary>
        private static List<Auswertungsposition> GetLiquiditaet()
        {
            return UniversalSchema.GetLiquiditaet(art);
        }

        private static List<Auswertungsposition> GetLiquiditaet2016()
        {
            return UniversalSchema.GetLiquiditaet2016(art);
        }

        /// <summary>
        /// As with profit and loss, the result depends only on the passed positions, so one method
        /// serves both schema years.
        /// </summary>
        private static Overview GetLiquiditaetOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetLiquiditaetOverview(listAuswertungsposition);
        }
        #endregion

        #region Entnahmen

        /// <summary>
        /// Withdrawals use the EU-specific universal getter and have no 2016 variant, so
        /// `after2015` does not affect them.
        /// </summary>
        private static List<Auswertungsposition> GetEntnahmen()
        {
            return UniversalSchema.GetEntnahmenEU(art);
        }

        /// <summary>
        /// Pairs with `GetEntnahmen` and expects that method's positions as input.
        /// </summary>
        private static Overview GetEntnahmenOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetEntnahmenOverviewEU(listAuswertungsposition);
        }
        #endregion
    }
}
