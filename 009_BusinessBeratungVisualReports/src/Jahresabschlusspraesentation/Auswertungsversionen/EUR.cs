/*
 * Builds the fixed report definitions for four annual-statement evaluations, titled
 * Einnahmenüberschuss, Steuerliche Korrekturen, Entnahmen and Liquidität. GetAuswertungen is the
 * entry point. For each evaluation it calls a Get… method that assembles a two-level tree of
 * Auswertungsposition rows keyed by StandardPositions2013 members. It also calls a matching
 * Get…Overview method that describes charts and summary blocks through Details entries keyed to
 * the same members. Each Overview method sends its Details requests, together with the position
 * list, through PositionHelper.GetAvailableFromSource and hands the results to an Overview. The
 * constant art is the only shared state, so every call returns newly built objects.
 */
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Visualsation.Modules;
using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants;
using System.Collections.Generic;
using System.Linq;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    /// <summary>
    /// Static holder with no mutable fields. Every public call rebuilds the whole definition tree
    /// from literals, so callers can change the returned lists without affecting later calls.
    /// </summary>
    public static class EUR
    {
        /// <summary>
        /// Passed as the fristigkeit argument to every Auswertungsposition created in this class.
        /// Because it is a const, all four evaluations carry the same value, and changing it here
        /// changes every row at once.
        /// </summary>
        private const string art = "EUR_JaP";
        /// <summary>
        /// Returns the four evaluations in a fixed order: Einnahmenüberschuss, Steuerliche
        /// Korrekturen, Entnahmen, Liquidität. This order differs from the order in which the
        /// builder methods are declared below; the list order is what callers receive, so
        /// reordering the Add calls reorders the result.
        /// </summary>
        public static List<JahresabschlussAuswertung> GetAuswertungen()
        {
            // A fresh list per call, filled in the order the evaluations are constructed below.
            List<JahresabschlussAuswertung> list = new List<JahresabschlussAuswertung>();

            // GetEUR is called twice here: once for the rows stored in the evaluation, and once to
            // feed GetEUROverview. The overview therefore works against a second, separately built
            // list with the same content, not against the instance that ends up in the
            // JahresabschlussAuswertung. The last argument is the translation term for this
            // evaluation.
            var auswertung = new JahresabschlussAuswertung("Einnahmenüberschuss", GetEUR(), GetEUROverview(GetEUR()), TranslationTerms.einnahmenUeberschussPOID);
        list.Add(auswertung);
            // Same pattern as the first evaluation. GetSteuerlicheKorrekturen runs twice, so the
            // overview is computed from its own copy of the rows. Its tax-profit row refers back
            // to the EURGewinnVerlust position that the first evaluation also uses.
            auswertung = new JahresabschlussAuswertung("Steuerliche Korrekturen", GetSteuerlicheKorrekturen(), GetSteuerlicheKorrekturenOverview(GetSteuerlicheKorrekturen()), TranslationTerms.steuerlicheKorrekturenPOID);
        list.Add(auswertung);
            // The withdrawals evaluation is added third, although GetEntnahmen is declared after
            // GetLiquiditaet. Its rows use FSB-prefixed positions, unlike the EUR-prefixed
            // positions of the first two evaluations.
            auswertung = new JahresabschlussAuswertung("Entnahmen", GetEntnahmen(), GetEntnahmenOverview(GetEntnahmen()), TranslationTerms.entnahmenPOID);
            list.Add(auswertung);
            // The liquidity evaluation comes last. Its builder is the largest of the FSB-based
            // ones, with mirrored pairs of groups that its overview splits into two blocks.
            auswertung = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet(), GetLiquiditaetOverview(GetLiquiditaet()), TranslationTerms.liquiditaetPOID);
            list.Add(auswertung);

            // The list always holds exactly four entries; no condition skips any of them.
            return list;
        }
        /// <summary>
        /// Builds eighteen top-level rows for the income-surplus evaluation, from Umsatzerlöse down
        /// to Umsatzrendite. Most of them carry a list of detail sub-positions. Top-level rows pass
        /// a StandardPositions2013 member plus its …Pos counterpart as the two id arguments, while
        /// sub-positions pass the same member twice.
        /// </summary>
        private static List<Auswertungsposition> GetEUR()
        {
            // Rows are appended in display order. The overview below lists the same ids in this
            // order, so a new group should be added to both places.
            List<Auswertungsposition> list = new List<Auswertungsposition>();
            #region Anlage1
            // A single variable is reused for each top-level row. Each assignment replaces the
            // previous reference only after that row has been added to list, so the earlier rows
            // stay in place.
            Auswertungsposition listItem = null;
            // Template for a top-level row: label, two extra texts, the shared 37, the position id
            // and its Pos variant, 0, then a 0/1 argument, Operatoren.Equal, Formatting.None,
            // Operatoren.Plus, DisplayType.chartSingle and Orientation.horizontal. This first row
            // passes 0 in the eighth slot, while the seventeen other top-level rows of GetEUR pass
            // 1.
            listItem = new Auswertungsposition("Umsatzerlöse", "", "", 37, (int)StandardPositions2013.EURUmsatzerloese, (int)StandardPositions2013.EURUmsatzerlösePos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            // Umsatzerlöse is the only top-level row here that receives an explicitly empty child
            // list. The other rows without children never set UnterPositionen, so they keep
            // whatever the constructor leaves there, and the two kinds can differ when a consumer
            // checks the property.
            List<Auswertungsposition> unterPos = new List<Auswertungsposition>();
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Aktivierte Eigenleistungen has no sub-positions and does not touch UnterPositionen
            // at all.
            listItem = new Auswertungsposition("Aktivierte Eigenleistungen", "", "", 37, (int)StandardPositions2013.EURAktivierteEigenleistungen, (int)StandardPositions2013.EURAktivierteEigenleistungenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            list.Add(listItem);
            // Sonstige betriebliche Einnahmen passes isHigher true. In GetEUR this flag varies
            // from row to row: true here and on Zinsen und andere Finanzeinnahmen,
            // Betriebseinnahmen, Abschreibungen, Sonstige betriebliche Aufwendungen, Zinsen und
            // andere Finanzausgaben, Betriebsausgaben, Gewinn and Umsatzrendite; false on the
            // rest.
            listItem = new Auswertungsposition("Sonstige betriebliche Einnahmen", "", "", 37, (int)StandardPositions2013.EURSonstigeBetrieblicheEinnahmen, (int)StandardPositions2013.EURSonstigeBetrieblicheEinnahmenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            // A new list is created for each group instead of clearing the previous one. The row
            // built before keeps its own children no matter how the UnterPositionen setter stores
            // the list it is given.
            unterPos = new List<Auswertungsposition>();
            // Template for a sub-position: the same StandardPositions2013 member in both id slots,
            // 0 and 0, Operatoren.Plus instead of Equal, DisplayType.grid and Orientation.none,
            // with isHigher false. Every sub-position in this class follows this shape.
            unterPos.Add(new Auswertungsposition("Veräußerung oder Entnahme von Anlagevermögen", "", "", 37, (int)StandardPositions2013.EURVeraeußerungOderEntnahmeVonAnlagevermoegen, (int)StandardPositions2013.EURVeraeußerungOderEntnahmeVonAnlagevermoegen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Private Fahrzeugnutzung", "", "", 37, (int)StandardPositions2013.EURPrivateFahrzeugnutzung, (int)StandardPositions2013.EURPrivateFahrzeugnutzung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Sonstige Sach-, Nutzungs- und Leistungsentnahmen", "", "", 37, (int)StandardPositions2013.EURSonstigeSachNutzungUndLeistungsentnahmen, (int)StandardPositions2013.EURSonstigeSachNutzungUndLeistungsentnahmen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Weitere sonstige betriebliche Einnahmen", "", "", 37, (int)StandardPositions2013.EURWeitereSonstigeBetrieblicheEinnahmen, (int)StandardPositions2013.EURWeitereSonstigeBetrieblicheEinnahmen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            // The four children are attached before the parent is added to list; both statements
            // refer to the same object, so either order gives the same tree.
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // The financial-income group has three children: interest, participation income and
            // other financial income.
            listItem = new Auswertungsposition("Zinsen und andere Finanzeinnahmen", "", "", 37, (int)StandardPositions2013.EURZinsenUndAndereFinanzeinnahmen, (int)StandardPositions2013.EURZinsenUndAndereFinanzeinnahmenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Zinseinnahmen", "", "", 37, (int)StandardPositions2013.EURZinseinnahmen, (int)StandardPositions2013.EURZinseinnahmen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Einnahmen aus Beteiligungen", "", "", 37, (int)StandardPositions2013.EURBeteiligungseinnahmen, (int)StandardPositions2013.EURBeteiligungseinnahmen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Sonstige Finanzeinnahmen", "", "", 37, (int)StandardPositions2013.EURSonstigeFinanzeinnahmen, (int)StandardPositions2013.EURSonstigeFinanzeinnahmen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Außerordentliche Erträge has no breakdown, like Aktivierte Eigenleistungen.
            listItem = new Auswertungsposition("Außerordentliche Erträge", "", "", 37, (int)StandardPositions2013.EURAusserordentlicheErtraege, (int)StandardPositions2013.EURAusserordentlicheErtraegePos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            list.Add(listItem);
            // First of two top-level rows labelled Umsatzsteuer. This one uses EURUst/EURUstPos
            // and holds the collected and refunded VAT children. The overview places it among the
            // income items, so the label alone does not tell the two rows apart; the id does.
            listItem = new Auswertungsposition("Umsatzsteuer", "", "", 37, (int)StandardPositions2013.EURUst, (int)StandardPositions2013.EURUstPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Vereinnahmte Umsatzsteuer", "", "", 37, (int)StandardPositions2013.EURVereinnahmteUst, (int)StandardPositions2013.EURVereinnahmteUst, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            // The label speaks of VAT, while the id member is EURVomFAErstatteteVorsteuer. The
            // label is what this row displays, and the id decides which value it is bound to.
            unterPos.Add(new Auswertungsposition("Vom Finanzamt erstattete/verrechnete Umsatzsteuer", "", "", 37, (int)StandardPositions2013.EURVomFAErstatteteVorsteuer, (int)StandardPositions2013.EURVomFAErstatteteVorsteuer, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Betriebseinnahmen is a total row with no children. GetEUROverview uses its id as the
            // Sum header of the income block and as the column series of the line chart.
            listItem = new Auswertungsposition("Betriebseinnahmen", "", "", 37, (int)StandardPositions2013.EURBetriebseinnahmen, (int)StandardPositions2013.EURBetriebseinnahmenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            // First expense group. From here to the second Umsatzsteuer row, the eight groups
            // match, in order, the components of the second overview block.
            listItem = new Auswertungsposition("Materialausgaben", "", "", 37, (int)StandardPositions2013.EURMaterialAusgaben, (int)StandardPositions2013.EURMaterialAusgabenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Waren, Roh- und Hilfsstoffe einschließlich Nebenkosten", "", "", 37, (int)StandardPositions2013.EURWarenEtc, (int)StandardPositions2013.EURWarenEtc, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Bezogene Fremdleistungen", "", "", 37, (int)StandardPositions2013.EURBezogeneFremdleistungen, (int)StandardPositions2013.EURBezogeneFremdleistungen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Personalausgaben holds two children: wages and social charges.
            listItem = new Auswertungsposition("Personalausgaben", "", "", 37, (int)StandardPositions2013.EURPersonalausgaben, (int)StandardPositions2013.EURPersonalausgabenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Löhne und Gehälter", "", "", 37, (int)StandardPositions2013.EURLoehneUndGehaelter, (int)StandardPositions2013.EURLoehneUndGehaelter, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Soziale Abgaben", "", "", 37, (int)StandardPositions2013.EURSozialeAbgaben, (int)StandardPositions2013.EURSozialeAbgaben, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Abschreibungen groups five depreciation kinds, including the release of the GWG
            // pool.
            listItem = new Auswertungsposition("Abschreibungen", "", "", 37, (int)StandardPositions2013.EURAbschreibungen, (int)StandardPositions2013.EURAbschreibungenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Abschreibungen auf immaterielle Wirtschaftsgüter", "", "", 37, (int)StandardPositions2013.EURAbschreibungenImmaterielle, (int)StandardPositions2013.EURAbschreibungenImmaterielle, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Afa auf unbewegliche Wirtschaftsgüter", "", "", 37, (int)StandardPositions2013.EURAbschreibungenUnbewegliche, (int)StandardPositions2013.EURAbschreibungenUnbewegliche, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Afa auf bewegliche Wirtschaftsgüter", "", "", 37, (int)StandardPositions2013.EURAbschreibungenBewegliche, (int)StandardPositions2013.EURAbschreibungenBewegliche, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Afa auf geringwertige Wirtschaftsgüter", "", "", 37, (int)StandardPositions2013.EURAbschreibungenGWG, (int)StandardPositions2013.EURAbschreibungenGWG, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Auflösung GWG-Sammelposten", "", "", 37, (int)StandardPositions2013.EURAufloesungGWGSammelposten, (int)StandardPositions2013.EURAufloesungGWGSammelposten, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // The largest group, with fifteen children running from room costs to the flat-rate
            // allowances for specific trades. Each child is a plain grid row added with
            // Operatoren.Plus.
            listItem = new Auswertungsposition("Sonstige betriebliche Aufwendungen", "", "", 37, (int)StandardPositions2013.EURSonstigeBetrieblicheAufwendungen, (int)StandardPositions2013.EURSonstigeBetrieblicheAufwendungenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Raum- und sonstige Grundstücksausgaben", "", "", 37, (int)StandardPositions2013.EURRaumUndSonstigeGrundstuecksausgaben, (int)StandardPositions2013.EURRaumUndSonstigeGrundstuecksausgaben, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Ausgaben und Afa für ein häusliches Arbeitszimmer", "", "", 37, (int)StandardPositions2013.EURHaeuslichesArbeitszimmer, (int)StandardPositions2013.EURHaeuslichesArbeitszimmer, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Miete/Leasing für bewegliche Wirtschaftsgüter", "", "", 37, (int)StandardPositions2013.EURMieteLeasingBeweglich, (int)StandardPositions2013.EURMieteLeasingBeweglich, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Sonstige Steuern", "", "", 37, (int)StandardPositions2013.EURSonstigeSteuern, (int)StandardPositions2013.EURSonstigeSteuern, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Beiträge, Gebühren, Abgaben und Versicherungen", "", "", 37, (int)StandardPositions2013.EURBeitraegeGebuehrenAbgabenUndVersicherungen, (int)StandardPositions2013.EURBeitraegeGebuehrenAbgabenUndVersicherungen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Tatsächliche Fahrzeugkosten und andere Fahrtkosten", "", "", 37, (int)StandardPositions2013.EURFahrzeugkostenUndAndereFahrtkosten, (int)StandardPositions2013.EURFahrzeugkostenUndAndereFahrtkosten, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Ausgaben für Werbung und Geschäftsreisen", "", "", 37, (int)StandardPositions2013.EURWerbungUndGeschaeftsreisen, (int)StandardPositions2013.EURWerbungUndGeschaeftsreisen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Ausgaben für Telekommunikation", "", "", 37, (int)StandardPositions2013.EURAusgabenTelekommunikation, (int)StandardPositions2013.EURAusgabenTelekommunikation, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Ausgaben für Fortbildung", "", "", 37, (int)StandardPositions2013.EURAusgabenFortbildung, (int)StandardPositions2013.EURAusgabenFortbildung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Ausgaben für Rechtsberatung, Steuerberatung und Buchführung", "", "", 37, (int)StandardPositions2013.EURAusgabenRechtsberatung, (int)StandardPositions2013.EURAusgabenRechtsberatung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Restbuchwert der ausgeschiedenen Anlagegüter", "", "", 37, (int)StandardPositions2013.EURRestbuchwertAusgeschiedeneAnlagegueter, (int)StandardPositions2013.EURRestbuchwertAusgeschiedeneAnlagegueter, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Sonstige beschränkt abziehbare Ausgaben", "", "", 37, (int)StandardPositions2013.EURSonstigeBeschraenkt, (int)StandardPositions2013.EURSonstigeBeschraenkt, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Weitere sonstige betriebliche Ausgaben", "", "", 37, (int)StandardPositions2013.EURWeitereSonstigeAusgaben, (int)StandardPositions2013.EURWeitereSonstigeAusgaben, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Betriebsausgabenpauschale für bestimmte Berufsgruppen", "", "", 37, (int)StandardPositions2013.EURBetriebsausgabenPauschale, (int)StandardPositions2013.EURBetriebsausgabenPauschale, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Sachliche Bebauungspauschale (Weinbau)/Betriebsausgabenpauschale (Forstwirte)", "", "", 37, (int)StandardPositions2013.EURSachlicheBebauungspauschale, (int)StandardPositions2013.EURSachlicheBebauungspauschale, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Financial-expense group with four children. Its id,
            // EURZinsenUndAndereFinanzausgaben, appears in the expense block of the overview.
            listItem = new Auswertungsposition("Zinsen und andere Finanzausgaben", "", "", 37, (int)StandardPositions2013.EURZinsenUndAndereFinanzausgaben, (int)StandardPositions2013.EURZinsenUndAndereFinanzausgabenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Schuldzinsen zur Finanzierung von Wirtschaftsgütern des Anlagevermögens", "", "", 37, (int)StandardPositions2013.EURSchuldzinsenZurFinanzierungVonAnlagevermoegen, (int)StandardPositions2013.EURSchuldzinsenZurFinanzierungVonAnlagevermoegen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Übrige Schuldzinsen", "", "", 37, (int)StandardPositions2013.EURUebrigeSchuldzinsen, (int)StandardPositions2013.EURUebrigeSchuldzinsen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Verlustanteile aus Beteiligungen", "", "", 37, (int)StandardPositions2013.EURVerlustanteileAusBeteiligungen, (int)StandardPositions2013.EURVerlustanteileAusBeteiligungen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Sonstige Finanzausgaben", "", "", 37, (int)StandardPositions2013.EURSonstigeFinanzausgaben, (int)StandardPositions2013.EURSonstigeFinanzausgaben, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Außerordentliche Ausgaben has no children.
            listItem = new Auswertungsposition("Außerordentliche Ausgaben", "", "", 37, (int)StandardPositions2013.EURAusserordentlicheAusgaben, (int)StandardPositions2013.EURAusserordentlicheAusgabenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            list.Add(listItem);
            // Income and trade taxes are split into Gewerbesteuer and the remaining taxes on
            // income.
            listItem = new Auswertungsposition("Steuern vom Einkommen und vom Ertrag", "", "", 37, (int)StandardPositions2013.EURSteuernVomEinkommenUndErtrag, (int)StandardPositions2013.EURSteuernVomEinkommenUndErtragPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Gewerbesteuer", "", "", 37, (int)StandardPositions2013.EURGewerbesteuer, (int)StandardPositions2013.EURGewerbesteuer, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Sonstige Steuern vom Einkommen und vom Ertrag", "", "", 37, (int)StandardPositions2013.EURSonstigeSteuernVomEinkommenUndErtrag, (int)StandardPositions2013.EURSonstigeSteuernVomEinkommenUndErtrag, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Second Umsatzsteuer row, bound to EURUmsatzsteuer rather than EURUst. Its children
            // are paid input tax and VAT paid to the tax office. The overview lists it as the last
            // expense component.
            listItem = new Auswertungsposition("Umsatzsteuer", "", "", 37, (int)StandardPositions2013.EURUmsatzsteuer, (int)StandardPositions2013.EURUmsatzsteuerPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Gezahlte Vorsteuer", "", "", 37, (int)StandardPositions2013.EURVorsteuer, (int)StandardPositions2013.EURVorsteuer, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("An das Finanzamt gezahlte/verrechnete Umsatzsteuer", "", "", 37, (int)StandardPositions2013.EURAnDasFAGezahlteVorsteuer, (int)StandardPositions2013.EURAnDasFAGezahlteVorsteuer, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Total of expenses. The leading dash is part of the label. The overview addresses the
            // same id with its own texts, "Betriebsausgaben" and "- BETRIEBSAUSGABEN".
            listItem = new Auswertungsposition("- Betriebsausgaben", "", "", 37, (int)StandardPositions2013.EURBetriebsausgaben, (int)StandardPositions2013.EURBetriebsausgabenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            // The third string is filled only on rows whose label has a counterpart, here
            // "Verlust" next to "Gewinn". The id EURGewinnVerlust is reused by the Steuerliche
            // Korrekturen evaluation as its Betrieblicher Gewinn child.
            listItem = new Auswertungsposition("Gewinn", "", "Verlust", 37, (int)StandardPositions2013.EURGewinnVerlust, (int)StandardPositions2013.EURGewinnVerlustPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            // Umsatzrendite has no id of its own: both id slots take EURGewinnVerlustPos, the
            // second id of the Gewinn row. It is one of two rows in this class with
            // useOrganisationKennzahlenModul true; the other is Entnahmequote.
            listItem = new Auswertungsposition("Umsatzrendite", "", "", 37, (int)StandardPositions2013.EURGewinnVerlustPos, (int)StandardPositions2013.EURGewinnVerlustPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: true, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            #endregion Anlage1
            // The caller receives the list in the order rows were appended, with children already
            // attached.
            return list;
        }
        /// <summary>
        /// Builds the chart and table description for the income-surplus evaluation. Four Details
        /// requests are resolved against listAuswertungsposition: the available set, the
        /// column/line pair, the bar series, and two summary blocks for income and expenses. Only
        /// what GetAvailableFromSource returns reaches the Overview.
        /// </summary>
        private static Overview GetEUROverview(List<Auswertungsposition> listAuswertungsposition)
        {
            // listDetails is a scratch request list that is reused for every query below. It is
            // cleared between queries after each result has been taken.
            List<Details> listDetails = new List<Details>();
            // The short constructor takes only the shared 37, the id and a chart type.
            // ChartType.none marks these three entries as plain values, not series.
            Details detail = new Details(37, (int)StandardPositions2013.EURBetriebseinnahmen, Constants.ChartType.none);
            listDetails.Add(detail);
            // Of the three entries, only the middle one uses the long overload, which carries its
            // own label "Betriebsausgaben" and Formatting.None. Each of the four overview methods
            // in this class builds its available set with this same three-entry shape.
            detail = new Details(37, (int)StandardPositions2013.EURBetriebsausgaben, "Betriebsausgaben", Constants.Formatting.None, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURGewinnVerlust, Constants.ChartType.none);
            listDetails.Add(detail);

            // Resolves the three requested ids against the positions. The returned list, not
            // listDetails, becomes the first Overview argument.
            List<Details> listAvailable = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            // Clearing is only correct if the list returned above is not listDetails itself,
            // because clearing the shared request list would otherwise empty the available set as
            // well.
            listDetails.Clear();

            // Income totals are requested as the column series and expense totals as the line
            // series. Both end up in the list the code calls listDetailsLine.
            detail = new Details(37, (int)StandardPositions2013.EURBetriebseinnahmen, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURBetriebsausgaben, Constants.ChartType.line);
            listDetails.Add(detail);

            List<Details> listDetailsLine = new List<Details>();
            // The empty list allocated on the previous statement is replaced at once by the
            // helper's result.
            listDetailsLine = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();

            // The bar series uses the Pos variant EURGewinnVerlustPos, the same id that the
            // Umsatzrendite row uses for both of its slots, and not the plain EURGewinnVerlust of
            // the Gewinn row.
            detail = new Details(37, (int)StandardPositions2013.EURGewinnVerlustPos, Constants.ChartType.bar);
            listDetails.Add(detail);

            List<Details> listDetailsBar = new List<Details>();
            listDetailsBar = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);


            // First summary block: an income breakdown that closes with expenses and profit.
            OverviewDetails overview1Det1 = new OverviewDetails();
            listDetails.Clear();
            // The block opens with the income total, labelled in capitals and formatted as Sum.
            // Each following entry in this block uses ChartType.column.
            detail = new Details(37, (int)StandardPositions2013.EURBetriebseinnahmen, "BETRIEBSEINNAHMEN", Constants.Formatting.Sum, Constants.ChartType.column);
            listDetails.Add(detail);
            // The six income components follow in the same order as their groups appear in GetEUR,
            // ending with the income-side EURUst row.
            detail = new Details(37, (int)StandardPositions2013.EURUmsatzerloese, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURAktivierteEigenleistungen, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURSonstigeBetrieblicheEinnahmen, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURZinsenUndAndereFinanzeinnahmen, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURAusserordentlicheErtraege, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURUst, Constants.ChartType.column);
            listDetails.Add(detail);
            // The expense total is added as a second Sum row inside the income block, with its own
            // label "- BETRIEBSAUSGABEN". The detailed expense items appear only in the second
            // block.
            detail = new Details(37, (int)StandardPositions2013.EURBetriebsausgaben, "- BETRIEBSAUSGABEN", Constants.Formatting.Sum, Constants.ChartType.column);
            listDetails.Add(detail);
            // The block ends with EURGewinnVerlust, labelled "BETRIEBLICHER GEWINN" and formatted
            // as FatRow. Worked example: the block reads Betriebseinnahmen, its six parts,
            // Betriebsausgaben, then the profit line.
            detail = new Details(37, (int)StandardPositions2013.EURGewinnVerlust, "BETRIEBLICHER GEWINN", Constants.Formatting.FatRow, Constants.ChartType.column);
            listDetails.Add(detail);
            // Details gets a fresh list before AddRange, so the block holds only what the helper
            // returned for the nine requested entries.
            overview1Det1.Details = new List<Details>();
            overview1Det1.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));

            // Blocks are collected in order; the income block is first.
            List<OverviewDetails> listOverviewDetails1 = new List<OverviewDetails>();
            listOverviewDetails1.Add(overview1Det1);

            // Second summary block: an expense breakdown. It has a Sum header but, unlike the
            // first block, no FatRow closing line.
            OverviewDetails overview1Det2 = new OverviewDetails();
            listDetails.Clear();
            // The header reuses EURBetriebsausgaben, this time without the leading dash in its
            // label.
            detail = new Details(37, (int)StandardPositions2013.EURBetriebsausgaben, "BETRIEBSAUSGABEN", Constants.Formatting.Sum, Constants.ChartType.column);
            listDetails.Add(detail);
            // The eight expense components follow in GetEUR order, from Materialausgaben to the
            // second Umsatzsteuer row.
            detail = new Details(37, (int)StandardPositions2013.EURMaterialAusgaben, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURPersonalausgaben, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURAbschreibungen, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURSonstigeBetrieblicheAufwendungen, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURZinsenUndAndereFinanzausgaben, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURAusserordentlicheAusgaben, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURSteuernVomEinkommenUndErtrag, Constants.ChartType.column);
            listDetails.Add(detail);
            // EURUmsatzsteuer, not EURUst, so this block shows the expense-side VAT group.
            detail = new Details(37, (int)StandardPositions2013.EURUmsatzsteuer, Constants.ChartType.column);
            listDetails.Add(detail);
            // As in the first block, only the helper's result is stored.
            overview1Det2.Details = new List<Details>();
            overview1Det2.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));

            // The expense block is added after the income block; the final list therefore has two
            // entries.
            listOverviewDetails1.Add(overview1Det2);

            // Argument order: available set, column/line pair, bar series, summary blocks. The
            // other three overview methods keep the same order.
            return new Overview(listAvailable, listDetailsLine, listDetailsBar, listOverviewDetails1);
        }


        /// <summary>
        /// Builds the four rows of the tax-correction evaluation: deductions, additions, the sum of
        /// corrections, and the tax profit. Each top-level row passes the same id in both id slots
        /// and 0 in the eighth slot, and each sets ProzentwertAusblenden. No other builder in this
        /// class sets that property.
        /// </summary>
        private static List<Auswertungsposition> GetSteuerlicheKorrekturen()
        {
            List<Auswertungsposition> list = new List<Auswertungsposition>();

            #region Anlage1
            Auswertungsposition listItem = null;

            // The label starts with a dash, while the operator is Operatoren.Equal like every
            // other top-level row. The sign is carried only in the text.
            listItem = new Auswertungsposition("- Abrechnungen", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungen, (int)StandardPositions2013.EURSteuerlichAbrechnungen, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            List<Auswertungsposition> unterPos = new List<Auswertungsposition>();
            // Eleven deduction children follow. Each uses an EURSteuerlichAbrechnungen… member in
            // both id slots.
            unterPos.Add(new Auswertungsposition("Ertragsteuerlich nicht steuerbare oder nach DBA steuerfreie Einnahmen", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenNichtSteuerbareEinnahmenNachDBASteuerfrei, (int)StandardPositions2013.EURSteuerlichAbrechnungenNichtSteuerbareEinnahmenNachDBASteuerfrei, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));

            unterPos.Add(new Auswertungsposition("Steuerfreie Einnahmen nach § 3 Nr. 40 EStG und § 8b KStG (Teileinkünfteverfahren)", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenSteuerfreieEinnahmenNachTeileinkünfteverfahren, (int)StandardPositions2013.EURSteuerlichAbrechnungenSteuerfreieEinnahmenNachTeileinkünfteverfahren, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));

            unterPos.Add(new Auswertungsposition("Investitionsabzugsbetrag nach § 7g Abs. 1 EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenInvestitionsabzugsbetrag, (int)StandardPositions2013.EURSteuerlichAbrechnungenInvestitionsabzugsbetrag, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Sonderabschreibungen nach § 7g Abs. 5 EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenSonderabschreibungen, (int)StandardPositions2013.EURSteuerlichAbrechnungenSonderabschreibungen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Herabsetzungsbeträge nach § 7g Abs. 2 EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenHerabsetzungsbeträge, (int)StandardPositions2013.EURSteuerlichAbrechnungenHerabsetzungsbeträge, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Bildung Rücklagen nach § 6c i.V.m. § 6b EStG, R 6.6 EStR", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenBildungRuecklagen, (int)StandardPositions2013.EURSteuerlichAbrechnungenBildungRuecklagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Übertragung von stillen Reserven nach § 6c i.V.m. § 6b EStG, R 6.6 EStR", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenUebertragungStillerReserven, (int)StandardPositions2013.EURSteuerlichAbrechnungenUebertragungStillerReserven, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Steuerfreie Einnahmen nach § 3 Nr. 26, 26a und/oder 26b EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenSteuerfreieEinnahmen, (int)StandardPositions2013.EURSteuerlichAbrechnungenSteuerfreieEinnahmen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Übrige steuerfreie Einnahmen", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenUebrigeSteuerfreie, (int)StandardPositions2013.EURSteuerlichAbrechnungenUebrigeSteuerfreie, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Bildung Ausgleichsposten nach § 4g EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungenAusgleichsposten, (int)StandardPositions2013.EURSteuerlichAbrechnungenAusgleichsposten, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Übrige Korrekturen", "", "", 37, (int)StandardPositions2013.EURSteuerlichAbrechnungUebrigeKorrekturen, (int)StandardPositions2013.EURSteuerlichAbrechnungUebrigeKorrekturen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            // Set after the children are attached. The property is set on all four top-level rows
            // of this method and on none of its sub-positions.
            listItem.ProzentwertAusblenden = true;
            list.Add(listItem);

            // The additions group collects thirteen children, each bound to an
            // EURSteuerlichHinzurechnungen… member.
            listItem = new Auswertungsposition("Hinzurechnungen", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungen, (int)StandardPositions2013.EURSteuerlichHinzurechnungen, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Nicht abzugsfähige Betriebsausgaben für Geschenke nach § 4 Abs. 5 S. 1 Nr. 1 EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenGeschenkbewirtung, (int)StandardPositions2013.EURSteuerlichHinzurechnungenGeschenkbewirtung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Nicht abzugsfähige Betriebsausgaben für Bewirtung nach § 4 Abs. 5 S. 1 Nr. 2 EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenBewirtung, (int)StandardPositions2013.EURSteuerlichHinzurechnungenBewirtung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Nicht abzugsfähige Betriebsausgaben für ein häusliches Arbeitszimmer nach § 4 Abs. 5 S. 1 Nr. 6b EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenArbeitszimmer, (int)StandardPositions2013.EURSteuerlichHinzurechnungenArbeitszimmer, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Nicht abzugsfähige Gewerbesteuer nach § 4 Abs. 5b EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenNichtAbzugsfaehigeGewerbesteuer, (int)StandardPositions2013.EURSteuerlichHinzurechnungenNichtAbzugsfaehigeGewerbesteuer, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Nicht abzugsfähige Fahrzeugkosten nach § 4 Abs. 5 S. 1 Nr. 6 EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenNichtAbzugsfaehigeFahrzeugkosten, (int)StandardPositions2013.EURSteuerlichHinzurechnungenNichtAbzugsfaehigeFahrzeugkosten, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Weitere nicht abzugsfähige Betriebsausgaben nach § 4 Abs. 5 S. 1 Nr. 3, 4, 7-13 EStG und § 4 Abs. 7 EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenWeitereNichtAbzugsfaehige, (int)StandardPositions2013.EURSteuerlichHinzurechnungenWeitereNichtAbzugsfaehige, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Auflösung Investitionsabzugsbetrag nach § 7g Abs. 2 EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenInvestitionsabzugsbetrag, (int)StandardPositions2013.EURSteuerlichHinzurechnungenInvestitionsabzugsbetrag, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Auflösung Rücklagen nach § 6c i.V.m. § 6b EStG, R 6.6 EStR", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenRuecklagen, (int)StandardPositions2013.EURSteuerlichHinzurechnungenRuecklagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Auflösung Ansparabschreibung für Existenzgründer nach § 7g Abs. 7 und 8 EStG a. F.", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenAnsparabschreibung, (int)StandardPositions2013.EURSteuerlichHinzurechnungenAnsparabschreibung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Gewinnzuschlag nach § 6b Abs. 7 und 10 EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenGewinnzuschlag, (int)StandardPositions2013.EURSteuerlichHinzurechnungenGewinnzuschlag, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Auflösung Ausgleichposten nach § 4g EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungenAusgleichsposten, (int)StandardPositions2013.EURSteuerlichHinzurechnungenAusgleichsposten, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Übrige Korrekturen (z.B. § 4h EStG, § 160 AO)", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungUebrigeKorrekturen, (int)StandardPositions2013.EURSteuerlichHinzurechnungUebrigeKorrekturen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            // Last child of the additions group, added after the "Übrige Korrekturen" entry.
            unterPos.Add(new Auswertungsposition("Hinzurechnungsbetrag nach § 4 Abs. 4a EStG", "", "", 37, (int)StandardPositions2013.EURSteuerlichHinzurechnungAB4Abs4aEstg, (int)StandardPositions2013.EURSteuerlichHinzurechnungAB4Abs4aEstg, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            // Same percentage suppression as on the deductions row.
            listItem.ProzentwertAusblenden = true;
            list.Add(listItem);

            // Korrekturen has no breakdown. The overview uses its id as the bar series and as the
            // closing FatRow of its summary block.
            listItem = new Auswertungsposition("Korrekturen", "", "", 37, (int)StandardPositions2013.EURSteuerlichSummeKorrekturen, (int)StandardPositions2013.EURSteuerlichSummeKorrekturen, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            // Because this row has no children, the flag is the only property set after
            // construction.
            listItem.ProzentwertAusblenden = true;
            list.Add(listItem);

            // The counterpart text is the upper-case "STEUERLICHER VERLUST", whereas the other
            // Gewinn/Verlust rows in this class use mixed case.
            listItem = new Auswertungsposition("Steuerlicher Gewinn", "", "STEUERLICHER VERLUST", 37, (int)StandardPositions2013.EURSteuerlichGewinnVerlust, (int)StandardPositions2013.EURSteuerlichGewinnVerlust, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false);
            unterPos = new List<Auswertungsposition>();
            // The single child points to EURGewinnVerlust, the profit position of the
            // Einnahmenüberschuss evaluation. The tax profit row therefore shows the operating
            // profit as its starting item, with the counterpart text "Betrieblicher Verlust".
            unterPos.Add(new Auswertungsposition("Betrieblicher Gewinn", "", "Betrieblicher Verlust", 37, (int)StandardPositions2013.EURGewinnVerlust, (int)StandardPositions2013.EURGewinnVerlust, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));

            listItem.UnterPositionen = unterPos;
            // The flag is set only after the child list is assigned, the same order as on the
            // other grouped rows of this method.
            listItem.ProzentwertAusblenden = true;
            list.Add(listItem);
            #endregion Anlage1

            return list;
        }
        /// <summary>
        /// Describes the tax-correction charts and one summary block, following the same four-step
        /// shape as GetEUROverview. Here the available set and the line/column pair are built from
        /// additions and deductions, and the bar series from the sum of corrections.
        /// </summary>
        private static Overview GetSteuerlicheKorrekturenOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            List<Details> listDetails = new List<Details>();
            // Additions come first in the available set, although the builder lists deductions
            // first.
            Details detail = new Details(37, (int)StandardPositions2013.EURSteuerlichHinzurechnungen, Constants.ChartType.none);
            listDetails.Add(detail);
            // The long overload gives deductions the label "Abrechnungen", without the leading
            // dash that the row itself carries.
            detail = new Details(37, (int)StandardPositions2013.EURSteuerlichAbrechnungen, "Abrechnungen", Constants.Formatting.None, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURSteuerlichSummeKorrekturen, Constants.ChartType.none);
            listDetails.Add(detail);

            // The result is taken before listDetails is cleared; the same reuse rule as in the
            // other overview methods applies.
            List<Details> listAvailable = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();

            // Additions form the column series and deductions the line series.
            detail = new Details(37, (int)StandardPositions2013.EURSteuerlichHinzurechnungen, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURSteuerlichAbrechnungen, Constants.ChartType.line);
            listDetails.Add(detail);

            List<Details> listDetailsLine = new List<Details>();
            listDetailsLine = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();

            // The bar series is EURSteuerlichSummeKorrekturen, the row that has no breakdown.
            detail = new Details(37, (int)StandardPositions2013.EURSteuerlichSummeKorrekturen, Constants.ChartType.bar);
            listDetails.Add(detail);

            List<Details> listDetailsBar = new List<Details>();
            listDetailsBar = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);


            // The only summary block for this evaluation.
            OverviewDetails overview1Det1 = new OverviewDetails();
            listDetails.Clear();
            // The block is headed by the tax profit, formatted as Sum with ChartType.column.
            detail = new Details(37, (int)StandardPositions2013.EURSteuerlichGewinnVerlust, "STEUERLICHER GEWINN", Constants.Formatting.Sum, Constants.ChartType.column);
            listDetails.Add(detail);
            // The deductions and additions entries that follow use ChartType.none, unlike the
            // column components in the EUR blocks.
            detail = new Details(37, (int)StandardPositions2013.EURSteuerlichAbrechnungen, "Abrechnungen", Constants.Formatting.None, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.EURSteuerlichHinzurechnungen, Constants.ChartType.none);
            listDetails.Add(detail);
            // The closing FatRow is the sum of corrections with an empty label string, so the text
            // for this row comes from the empty label passed here or from wherever the consumer
            // falls back.
            detail = new Details(37, (int)StandardPositions2013.EURSteuerlichSummeKorrekturen, "", Constants.Formatting.FatRow, Constants.ChartType.column);
            listDetails.Add(detail);
            overview1Det1.Details = new List<Details>();
            overview1Det1.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));

            List<OverviewDetails> listOverviewDetails1 = new List<OverviewDetails>();
            listOverviewDetails1.Add(overview1Det1);

            // Only one block is passed; the chart lists are built as in the other overview
            // methods.
            return new Overview(listAvailable, listDetailsLine, listDetailsBar, listOverviewDetails1);
        }
        /// <summary>
        /// Builds the liquidity evaluation as two mirrored halves. Operating cash flow, asset sales
        /// and purchases, borrowing and repayment, and deposits and withdrawals are each defined
        /// once in one direction and once in the opposite direction, with identical child lists.
        /// Totals for inflows, outflows, the change in cash and cash on hand follow at the end.
        /// Every row here uses FSB-prefixed positions.
        /// </summary>
        private static List<Auswertungsposition> GetLiquiditaet()
        {
            List<Auswertungsposition> list = new List<Auswertungsposition>();

            #region Anlage1
            Auswertungsposition listItem = null;

            // First half, source side: operating liquidity. Its id is
            // FSBLiquiditaetAusLaufenderGeschaeftstaetigkeit, and every top-level row of this
            // method passes isHigher true.
            listItem = new Auswertungsposition("Liquidität aus laufender Geschäftstätigkeit", "", "", 37, (int)StandardPositions2013.FSBLiquiditaetAusLaufenderGeschaeftstaetigkeit, (int)StandardPositions2013.FSBLiquiditaetAusLaufenderGeschaeftstaetigkeitPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            List<Auswertungsposition> unterPos = new List<Auswertungsposition>();
            // Seven operating children. The same seven are rebuilt under the Liquiditätsverlust
            // row further down, so a change to one list has to be repeated in the other.
            unterPos.Add(new Auswertungsposition("Einzahlungen von Kunden", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenVonKunden, (int)StandardPositions2013.FSBEinzahlungenVonKunden, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            // Leading "-" and "+" signs appear only in the labels. Every child here is built with
            // Operatoren.Plus, so the operator argument does not differ between inflows and
            // outflows.
            unterPos.Add(new Auswertungsposition(" - Auszahlungen an Lieferanten und Beschäftigte", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAnLieferantenUndBeschaeftigte, (int)StandardPositions2013.FSBAuszahlungenAnLieferantenUndBeschaeftigte, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" + Sonstige Einzahlungen aus dem laufenden Geschäft", "", "", 37, (int)StandardPositions2013.FSBSonstigeEinzahlungenAusDemLaufendenGeschaeft, (int)StandardPositions2013.FSBSonstigeEinzahlungenAusDemLaufendenGeschaeft, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Sonstige Auszahlungen aus dem laufenden Geschäft", "", "", 37, (int)StandardPositions2013.FSBSonstigeAuszahlungenAusDemLaufendenGeschaeft, (int)StandardPositions2013.FSBSonstigeAuszahlungenAusDemLaufendenGeschaeft, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" + Einzahlungen aus außerordentlichen Posten", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusAusserordentlichenPosten, (int)StandardPositions2013.FSBEinzahlungenAusAusserordentlichenPosten, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus außerordentlichen Posten", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusAusserordentlichenPosten, (int)StandardPositions2013.FSBAuszahlungenAusAusserordentlichenPosten, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Ertragsteuerzahlungen", "", "", 37, (int)StandardPositions2013.FSBErtragsteuerzahlungen, (int)StandardPositions2013.FSBErtragsteuerzahlungen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);

            // Asset sales minus purchases. This group has ten children, mirrored under
            // "Anschaffung - Verkauf von Anlagevermögen".
            listItem = new Auswertungsposition("Verkauf - Anschaffung von Anlagevermögen", "", "", 37, (int)StandardPositions2013.FSBVerkaufAnschaffungAnlagevermoegen, (int)StandardPositions2013.FSBVerkaufAnschaffungAnlagevermoegenPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von immateriellem Anlagevermögen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufImateriellemAnlagevermoegen, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufImateriellemAnlagevermoegen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Sachanlagen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufSachanlagen, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufSachanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Finanzanlagen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufFinanzanlagen, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufFinanzanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von kurzfristigen Finanzanlagen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufKurzfristigenFinanzanlagen, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufKurzfristigenFinanzanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));

            // Received interest and dividends are listed inside the asset-sale group, between the
            // sale and purchase entries.
            unterPos.Add(new Auswertungsposition("Erhaltene Zinsen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenZinsen, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenZinsen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Erhaltene Dividenden", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenDividenden, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenDividenden, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus der Anschaffung von immateriellem Anlagevermögen", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungImmateriellemAnlagevermoegen, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungImmateriellemAnlagevermoegen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus der Anschaffung von Sachanlagen", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungSachanlagen, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungSachanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus der Anschaffung von Finanzanlagen", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungFinanzanlagen, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungFinanzanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus der Anschaffung von kurzfristigen Finanzanlagen", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungKurzfristigenFinanzanlagen, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungKurzfristigenFinanzanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);
            // Borrowing minus repayment. The group includes grants and paid interest, and is
            // mirrored under "Tilgung - Neuverschuldung".
            listItem = new Auswertungsposition("Neuverschuldung - Tilgung", "", "", 37, (int)StandardPositions2013.FSBNeuverschuldungTilgung, (int)StandardPositions2013.FSBNeuverschuldungTilgungPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Neuverschuldung ", "", "", 37, (int)StandardPositions2013.FSBNeuverschuldung, (int)StandardPositions2013.FSBNeuverschuldung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Tilgungen", "", "", 37, (int)StandardPositions2013.FSBTilgung, (int)StandardPositions2013.FSBTilgung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" + Einzahlungen aus erhaltenen Zuschüssen/Zuwendungen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenZuschuessen, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenZuschuessen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Gezahlte Zinsen", "", "", 37, (int)StandardPositions2013.FSBGezahlteZinsen, (int)StandardPositions2013.FSBGezahlteZinsen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);

            // Deposits minus withdrawals, with two children. It is mirrored under "Entnahmen -
            // Einlagen".
            listItem = new Auswertungsposition("Einlagen - Entnahmen", "", "", 37, (int)StandardPositions2013.FSBEinlagenEntnahmen, (int)StandardPositions2013.FSBEinlagenEntnahmenPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Einlagen", "", "", 37, (int)StandardPositions2013.FSBEinlagen, (int)StandardPositions2013.FSBEinlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Entnahmen", "", "", 37, (int)StandardPositions2013.FSBEntnahmen, (int)StandardPositions2013.FSBEntnahmen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);

            // The second string is used only here and on the matching Aufbau row, where it holds
            // "(Liquiditätsreserve)". This row has no children and closes the Mittelherkunft block
            // in the overview.
            listItem = new Auswertungsposition("Abbau liquider Mittel", "(Liquiditätsreserve)", "", 37, (int)StandardPositions2013.FSBAbbauLiquiderMittel, (int)StandardPositions2013.FSBAbbauLiquiderMittelPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);

            // Mittelherkunft is a total row without children. The overview uses it as the Sum
            // header of the first block.
            listItem = new Auswertungsposition("Mittelherkunft", "", "", 37, (int)StandardPositions2013.FSBMittelherkunft, (int)StandardPositions2013.FSBMittelherkunftPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);

            // Start of the mirrored half. This row has the same seven children as the first
            // operating row, but its own id pair, which the overview places in the
            // Mittelverwendung block.
            listItem = new Auswertungsposition("Liquiditätsverlust aus laufender Geschäftstätigkeit", "", "", 37, (int)StandardPositions2013.FSBLiquiditaetsverlustAusLaufenderGeschaeftstaetigkeit, (int)StandardPositions2013.FSBLiquiditaetsverlustAusLaufenderGeschaeftstaetigkeitPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Einzahlungen von Kunden", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenVonKunden, (int)StandardPositions2013.FSBEinzahlungenVonKunden, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen an Lieferanten und Beschäftigte", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAnLieferantenUndBeschaeftigte, (int)StandardPositions2013.FSBAuszahlungenAnLieferantenUndBeschaeftigte, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" + Sonstige Einzahlungen aus dem laufenden Geschäft", "", "", 37, (int)StandardPositions2013.FSBSonstigeEinzahlungenAusDemLaufendenGeschaeft, (int)StandardPositions2013.FSBSonstigeEinzahlungenAusDemLaufendenGeschaeft, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Sonstige Auszahlungen aus dem laufenden Geschäft", "", "", 37, (int)StandardPositions2013.FSBSonstigeAuszahlungenAusDemLaufendenGeschaeft, (int)StandardPositions2013.FSBSonstigeAuszahlungenAusDemLaufendenGeschaeft, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" + Einzahlungen aus außerordentlichen Posten", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusAusserordentlichenPosten, (int)StandardPositions2013.FSBEinzahlungenAusAusserordentlichenPosten, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus außerordentlichen Posten", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusAusserordentlichenPosten, (int)StandardPositions2013.FSBAuszahlungenAusAusserordentlichenPosten, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Ertragsteuerzahlungen", "", "", 37, (int)StandardPositions2013.FSBErtragsteuerzahlungen, (int)StandardPositions2013.FSBErtragsteuerzahlungen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);

            // Mirror of the asset-sale group, with the same ten children.
            listItem = new Auswertungsposition("Anschaffung - Verkauf von Anlagevermögen", "", "", 37, (int)StandardPositions2013.FSBAnschaffungVerkaufAnlagevermoegen, (int)StandardPositions2013.FSBAnschaffungVerkaufAnlagevermoegenPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von immateriellem Anlagevermögen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufImateriellemAnlagevermoegen, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufImateriellemAnlagevermoegen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Sachanlagen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufSachanlagen, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufSachanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Finanzanlagen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufFinanzanlagen, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufFinanzanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von kurzfristigen Finanzanlagen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufKurzfristigenFinanzanlagen, (int)StandardPositions2013.FSBEinzahlungenAusDemVerkaufKurzfristigenFinanzanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));

            unterPos.Add(new Auswertungsposition("Erhaltene Zinsen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenZinsen, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenZinsen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Erhaltene Dividenden", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenDividenden, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenDividenden, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus der Anschaffung von immateriellem Anlagevermögen", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungImmateriellemAnlagevermoegen, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungImmateriellemAnlagevermoegen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus der Anschaffung von Sachanlagen", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungSachanlagen, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungSachanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus der Anschaffung von Finanzanlagen", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungFinanzanlagen, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungFinanzanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Auszahlungen aus der Anschaffung von kurzfristigen Finanzanlagen", "", "", 37, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungKurzfristigenFinanzanlagen, (int)StandardPositions2013.FSBAuszahlungenAusDerAnschaffungKurzfristigenFinanzanlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);

            // Mirror of the borrowing group, with the same four children.
            listItem = new Auswertungsposition("Tilgung - Neuverschuldung", "", "", 37, (int)StandardPositions2013.FSBTilgungNeuverschuldung, (int)StandardPositions2013.FSBTilgungNeuverschuldungPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Neuverschuldung ", "", "", 37, (int)StandardPositions2013.FSBNeuverschuldung, (int)StandardPositions2013.FSBNeuverschuldung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Tilgungen", "", "", 37, (int)StandardPositions2013.FSBTilgung, (int)StandardPositions2013.FSBTilgung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));

            unterPos.Add(new Auswertungsposition(" + Einzahlungen aus erhaltenen Zuschüssen/Zuwendungen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenZuschuessen, (int)StandardPositions2013.FSBEinzahlungenAusErhaltenenZuschuessen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Gezahlte Zinsen", "", "", 37, (int)StandardPositions2013.FSBGezahlteZinsen, (int)StandardPositions2013.FSBGezahlteZinsen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);

            // Mirror of the deposit group, with the same two children.
            listItem = new Auswertungsposition("Entnahmen - Einlagen", "", "", 37, (int)StandardPositions2013.FSBEntnahmenEinlagen, (int)StandardPositions2013.FSBEntnahmenEinlagenPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            unterPos.Add(new Auswertungsposition("Einlagen", "", "", 37, (int)StandardPositions2013.FSBEinlagen, (int)StandardPositions2013.FSBEinlagen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition(" - Entnahmen", "", "", 37, (int)StandardPositions2013.FSBEntnahmen, (int)StandardPositions2013.FSBEntnahmen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);

            // Closing row of the use-of-funds side, paired with Abbau liquider Mittel on the
            // source side.
            listItem = new Auswertungsposition("Aufbau liquider Mittel", "(Liquiditätsreserve)", "", 37, (int)StandardPositions2013.FSBAufbauLiquiderMittel, (int)StandardPositions2013.FSBAufbauLiquiderMittelPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);

            // Total row used as the Sum header of the second overview block.
            listItem = new Auswertungsposition("Mittelverwendung", "", "", 37, (int)StandardPositions2013.FSBMittelverwendung, (int)StandardPositions2013.FSBMittelverwendungPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);

            // From here on, the total rows pass the same member in both id slots and have no
            // children.
            listItem = new Auswertungsposition("Einzahlungen", "", "", 37, (int)StandardPositions2013.FSBEinzahlungen, (int)StandardPositions2013.FSBEinzahlungen, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            // The only row in this class with useFirmenkennzahlenModul true. The overview refers
            // to its id with the label "Auszahlungen", without the dash.
            listItem = new Auswertungsposition("- Auszahlungen", "", "", 37, (int)StandardPositions2013.FSBAuszahlungen, (int)StandardPositions2013.FSBAuszahlungen, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: true, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            // A single id, FSBAbbauAufbauLiquider, with "Aufbau" as its label and "Abbau" as its
            // counterpart text. It appears in the overview's available set.
            listItem = new Auswertungsposition("Aufbau", "", "Abbau", 37, (int)StandardPositions2013.FSBAbbauAufbauLiquider, (int)StandardPositions2013.FSBAbbauAufbauLiquider, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            // Cash on hand. The overview uses this id as the bar series.
            listItem = new Auswertungsposition("Liquide Mittel", "", "", 37, (int)StandardPositions2013.FSBLiquideMittel, (int)StandardPositions2013.FSBLiquideMittel, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            #endregion Anlage1

            // Returns sixteen top-level rows: ten with children and six totals.
            return list;
        }
        /// <summary>
        /// Describes the liquidity charts and two summary blocks. Inflows and outflows form the
        /// column/line pair, cash on hand forms the bar, and the two blocks split the mirrored
        /// groups into sources and uses of funds.
        /// </summary>
        private static Overview GetLiquiditaetOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            List<Details> listDetails = new List<Details>();
            // The available set holds total inflows, total outflows (labelled through the long
            // overload) and the change in cash.
            Details detail = new Details(37, (int)StandardPositions2013.FSBEinzahlungen, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBAuszahlungen, "Auszahlungen", Constants.Formatting.None, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBAbbauAufbauLiquider, Constants.ChartType.none);
            listDetails.Add(detail);

            // The result must be kept before listDetails is cleared, as in the other overview
            // methods.
            List<Details> listAvailable = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();

            // Inflows as the column series, outflows as the line series.
            detail = new Details(37, (int)StandardPositions2013.FSBEinzahlungen, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBAuszahlungen, Constants.ChartType.line);
            listDetails.Add(detail);

            List<Details> listDetailsLine = new List<Details>();
            listDetailsLine = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();

            // FSBLiquideMittel is used for the bar series without a Pos variant, unlike the EUR
            // and Entnahmen bars.
            detail = new Details(37, (int)StandardPositions2013.FSBLiquideMittel, Constants.ChartType.bar);
            listDetails.Add(detail);

            List<Details> listDetailsBar = new List<Details>();
            listDetailsBar = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);


            // Sources-of-funds block.
            OverviewDetails overview1Det1 = new OverviewDetails();
            listDetails.Clear();
            // The header is Mittelherkunft as Sum, followed by the four source-side groups in
            // builder order, all with ChartType.none.
            detail = new Details(37, (int)StandardPositions2013.FSBMittelherkunft, "MITTELHERKUNFT", Constants.Formatting.Sum, Constants.ChartType.column);
            listDetails.Add(detail);
            // These ids belong to the first-half rows, so the block shows the source direction of
            // each pair.
            detail = new Details(37, (int)StandardPositions2013.FSBLiquiditaetAusLaufenderGeschaeftstaetigkeit, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBVerkaufAnschaffungAnlagevermoegen, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBNeuverschuldungTilgung, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBEinlagenEntnahmen, Constants.ChartType.none);
            listDetails.Add(detail);
            // Closes with Abbau liquider Mittel as FatRow with an empty label. Worked example: the
            // block reads Mittelherkunft, operating liquidity, asset sales, net borrowing, net
            // deposits, cash drawdown.
            detail = new Details(37, (int)StandardPositions2013.FSBAbbauLiquiderMittel, "", Constants.Formatting.FatRow, Constants.ChartType.column);
            listDetails.Add(detail);
            overview1Det1.Details = new List<Details>();
            overview1Det1.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));

            List<OverviewDetails> listOverviewDetails1 = new List<OverviewDetails>();
            listOverviewDetails1.Add(overview1Det1);

            // Uses-of-funds block, the mirror of the first.
            OverviewDetails overview1Det2 = new OverviewDetails();
            listDetails.Clear();
            // Header Mittelverwendung, followed by the four mirrored group ids from the second
            // half of the builder.
            detail = new Details(37, (int)StandardPositions2013.FSBMittelverwendung, "MITTELVERWENDUNG", Constants.Formatting.Sum, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBLiquiditaetsverlustAusLaufenderGeschaeftstaetigkeit, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBAnschaffungVerkaufAnlagevermoegen, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBTilgungNeuverschuldung, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBEntnahmenEinlagen, Constants.ChartType.none);
            listDetails.Add(detail);
            // Closes with Aufbau liquider Mittel as FatRow with an empty label, matching the
            // source block.
            detail = new Details(37, (int)StandardPositions2013.FSBAufbauLiquiderMittel, "", Constants.Formatting.FatRow, Constants.ChartType.column);
            listDetails.Add(detail);
            overview1Det2.Details = new List<Details>();
            overview1Det2.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));

            // Sources come first and uses second in the block list.
            listOverviewDetails1.Add(overview1Det2);

            // Same Overview argument order as the other three methods.
            return new Overview(listAvailable, listDetailsLine, listDetailsBar, listOverviewDetails1);
        }
        /// <summary>
        /// Builds the withdrawals evaluation: profit, net withdrawals with their private uses, the
        /// under- or over-withdrawal with its deposits child, and the withdrawal ratio.
        /// </summary>
        private static List<Auswertungsposition> GetEntnahmen()
        {
            List<Auswertungsposition> list = new List<Auswertungsposition>();
            #region Anlage1
            Auswertungsposition listItem = null;

            // Profit on the FSB side, with "Verlust" as counterpart text. This is a different id
            // from the EURGewinnVerlust used by the first evaluation.
            listItem = new Auswertungsposition("Gewinn", "", "Verlust", 37, (int)StandardPositions2013.FSBGewinn, (int)StandardPositions2013.FSBGewinnPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            // The net withdrawals total keeps a leading dash in its label. Its Pos id is reused by
            // the Entnahmequote row and by the overview's bar series.
            listItem = new Auswertungsposition("- Netto-Entnahmen", "", "", 37, (int)StandardPositions2013.FSBNettoEntnahmen, (int)StandardPositions2013.FSBNettoEntnahmenPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            List<Auswertungsposition> unterPos = new List<Auswertungsposition>();
            // Seven children describe the uses of withdrawals, from private taxes to booked
            // withdrawals without a recorded use.
            unterPos.Add(new Auswertungsposition("Private Steuern", "", "", 37, (int)StandardPositions2013.FSBPrivateSteuern, (int)StandardPositions2013.FSBPrivateSteuern, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Sonderausgaben", "", "", 37, (int)StandardPositions2013.FSBSonderausgaben, (int)StandardPositions2013.FSBSonderausgaben, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Spenden", "", "", 37, (int)StandardPositions2013.FSBSpenden, (int)StandardPositions2013.FSBSpenden, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Außergewöhnliche Belastungen", "", "", 37, (int)StandardPositions2013.FSBAussergewoehnlicheBelastungen, (int)StandardPositions2013.FSBAussergewoehnlicheBelastungen, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Eigenverbrauch", "", "", 37, (int)StandardPositions2013.FSBEigenverbrauch, (int)StandardPositions2013.FSBEigenverbrauch, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Private Grundstücke", "", "", 37, (int)StandardPositions2013.FSBNetPrivateGrundstuecke, (int)StandardPositions2013.FSBNetPrivateGrundstuecke, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            unterPos.Add(new Auswertungsposition("Gebuchte Entnahmen ohne Verwendung", "", "", 37, (int)StandardPositions2013.FSBGebuchteEntnahmenOhneVerwendung, (int)StandardPositions2013.FSBGebuchteEntnahmenOhneVerwendung, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);

            // Counterpart texts "Unterentnahme" and "Überentnahme" share a single id pair.
            listItem = new Auswertungsposition("Unterentnahme", "", "Überentnahme", 37, (int)StandardPositions2013.FSBUnterUeberentnahmen, (int)StandardPositions2013.FSBUnterUeberentnahmenPos, 0, 0, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: true);
            unterPos = new List<Auswertungsposition>();
            // The only child of the Unterentnahme row. Unlike every other sub-position here, its
            // second id is a number literal instead of a StandardPositions2013 cast.
            unterPos.Add(new Auswertungsposition(" -davon Einlagen", "", "", 37, (int)StandardPositions2013.FSBDavonEinlagen, 3821, 0, 0, Constants.Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.grid, Constants.Orientation.none, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: false, useChartApi: true, fristigkeit: art, isHigher: false));
            listItem.UnterPositionen = unterPos;
            list.Add(listItem);

            // The ratio row reuses FSBNettoEntnahmenPos in both id slots, passes 1 in the eighth
            // slot (the only row of this method to do so), and sets useOrganisationKennzahlenModul
            // true, the same combination as Umsatzrendite.
            listItem = new Auswertungsposition("Entnahmequote", "", "", 37, (int)StandardPositions2013.FSBNettoEntnahmenPos, (int)StandardPositions2013.FSBNettoEntnahmenPos, 0, 1, Constants.Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus, Constants.DisplayType.chartSingle, Constants.Orientation.horizontal, useKennzahlenModul: true, useFirmenkennzahlenModul: false, useOrganisationKennzahlenModul: true, useChartApi: true, fristigkeit: art, isHigher: true);
            list.Add(listItem);
            #endregion Anlage1

            // Four top-level rows, two of them with children.
            return list;
        }
        /// <summary>
        /// Describes the withdrawal charts and one summary block. Profit and net withdrawals form
        /// the column/line pair, and the Pos variant of net withdrawals forms the bar.
        /// </summary>
        private static Overview GetEntnahmenOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            List<Details> listDetails = new List<Details>();
            // The available set: profit, net withdrawals (labelled through the long overload) and
            // under/over-withdrawal.
            Details detail = new Details(37, (int)StandardPositions2013.FSBGewinn, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBNettoEntnahmen, "Netto-Entnahmen", Constants.Formatting.None, Constants.ChartType.none);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBUnterUeberentnahmen, Constants.ChartType.none);
            listDetails.Add(detail);
            // The result is taken before the shared request list is cleared.
            List<Details> listAvailable = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();

            // Profit as the column series and net withdrawals as the line series.
            detail = new Details(37, (int)StandardPositions2013.FSBGewinn, Constants.ChartType.column);
            listDetails.Add(detail);
            detail = new Details(37, (int)StandardPositions2013.FSBNettoEntnahmen, Constants.ChartType.line);
            listDetails.Add(detail);

            List<Details> listDetailsLine = new List<Details>();
            listDetailsLine = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);

            listDetails.Clear();

            // The bar uses FSBNettoEntnahmenPos, the same id the Entnahmequote row binds to.
            detail = new Details(37, (int)StandardPositions2013.FSBNettoEntnahmenPos, Constants.ChartType.bar);
            listDetails.Add(detail);

            List<Details> listDetailsBar = new List<Details>();
            listDetailsBar = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);


            // The only summary block for this evaluation.
            OverviewDetails overview1Det1 = new OverviewDetails();
            listDetails.Clear();
            // Profit as the Sum header, with the label "Gewinn".
            detail = new Details(37, (int)StandardPositions2013.FSBGewinn, "Gewinn", Constants.Formatting.Sum, Constants.ChartType.column);
            listDetails.Add(detail);
            // Net withdrawals get the label "- Netto-Entnahmen" and ChartType.none.
            detail = new Details(37, (int)StandardPositions2013.FSBNettoEntnahmen, "- Netto-Entnahmen", Constants.Formatting.None, Constants.ChartType.none);
            listDetails.Add(detail);
            // Under/over-withdrawal is the last entry. Unlike the other blocks that end with a
            // total, it uses the short overload with no FatRow formatting.
            detail = new Details(37, (int)StandardPositions2013.FSBUnterUeberentnahmen, Constants.ChartType.none);
            listDetails.Add(detail);
            overview1Det1.Details = new List<Details>();
            overview1Det1.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));

            List<OverviewDetails> listOverviewDetails1 = new List<OverviewDetails>();
            listOverviewDetails1.Add(overview1Det1);

            // Returns the Overview in the same argument order as the other builders.
            return new Overview(listAvailable, listDetailsLine, listDetailsBar, listOverviewDetails1);
        }
    }
}
