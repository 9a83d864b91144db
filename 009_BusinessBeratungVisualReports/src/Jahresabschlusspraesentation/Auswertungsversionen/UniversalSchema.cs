/*
 * Builds the universal balance-sheet layout as a list of report positions, with a new list on each
 * call and the caller's art value placed in every position. GetUniversalBilanz creates top-level
 * group rows in a fixed order. It attaches a new child list to each group that has detail lines,
 * then appends each group to one result list, which it returns. Group and total rows share one
 * argument pattern: Equal, chartSingle, horizontal and a pair of neighbouring numbers such as 1420
 * and 1421. Detail rows use Plus, grid and none, with one number given twice. No state is kept
 * between calls.
 */
using System.Collections.Generic;
using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants.Formatting;
using static Business.Beratung.VisualReports.Model.Constants.Operatoren;
using static Business.Beratung.VisualReports.Model.Constants.DisplayType;
using static Business.Beratung.VisualReports.Model.Constants.Orientation;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    using static global::Business.Beratung.VisualReports.Model.Constants.Formatting;
    using static global::Business.Beratung.VisualReports.Model.Constants.Orientation;
    public static partial class UniversalSchema
    {
        /// <summary>
        /// Universelle Bilanz mit hinterlegten Kontenbereichen
        /// </summary>
        public static List<Auswertungsposition> GetUniversalBilanz(string art)
        {
            // Despite its name, this list collects the asset rows, the liability rows and the
            // closing equity figures. Its insertion order is the order of the returned result.
            System.Collections.Generic.List<Auswertungsposition> PositionenAktiva = new System.Collections.Generic.List<Auswertungsposition>();

            // Group header: the numeric pair 1420/1421 follows the pattern of all group rows,
            // where the second number is one above the first. Detail rows instead repeat a single
            // number, as 1260/1260 below.
            Auswertungsposition EntityToAdd = new Auswertungsposition("Anlagevermögen", "", "", 36, 1420, 1421, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            // Each group gets a new child list because the previous list object stays attached to
            // the previous group. Adding to the old list would also show these lines under the
            // earlier heading.
            List<Auswertungsposition> UnterPositionen = new List<Auswertungsposition>();
            // Each detail row passes art through unchanged and repeats its group's flag pattern
            // (true, false, false, true).
            UnterPositionen.Add(new Auswertungsposition("Immaterielle Vermögensgegenstände", "", "", 36, 1260, 1260, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Sachanlagen", "", "", 36, 1320, 1320, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Finanzanlagen", "", "", 36, 1410, 1410, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            EntityToAdd.UnterPositionen = UnterPositionen;
            // Only top-level rows go into the result. Detail rows can be reached only through
            // their parent's UnterPositionen.
            PositionenAktiva.Add(EntityToAdd);

            EntityToAdd = new Auswertungsposition("Umlaufvermögen", "", "", 36, 1800, 1801, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            UnterPositionen = new List<Auswertungsposition>();
            UnterPositionen.Add(new Auswertungsposition("Vorräte", "", "", 36, 1570, 1570, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Forderungen u. sonstige Vermögensgegenstände", "", "", 36, 1650, 1650, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            // Although the label marks it as a "davon" share, this row is added as an ordinary
            // sibling with Plus like the others. Nothing here nests it under the receivables line
            // or subtracts it.
            UnterPositionen.Add(new Auswertungsposition("-davon Kundenforderungen", "", "", 36, 1590, 1590, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Wertpapiere", "", "", 36, 1700, 1700, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Kassenbestände, Bankguthaben", "", "", 36, 1710, 1710, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            EntityToAdd.UnterPositionen = UnterPositionen;
            PositionenAktiva.Add(EntityToAdd);

            EntityToAdd = new Auswertungsposition("Rechnungsabgrenzung und Folgeposten", "", "", 36, 1890, 1891, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            UnterPositionen = new List<Auswertungsposition>();
            UnterPositionen.Add(new Auswertungsposition("Aktive Rechnungsabgrenzungsposten", "", "", 36, 1810, 1810, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Aktive latente Steuern", "", "", 36, 1830, 1830, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Steuerrechtlicher Ausgleichsposten", "", "", 36, 1840, 1840, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Aktiver Unterschiedsbetrag aus der Vermögensverrechnung", "", "", 36, 1860, 1860, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            EntityToAdd.UnterPositionen = UnterPositionen;
            PositionenAktiva.Add(EntityToAdd);
            // AKTIVA is a total row with no children. It comes after the three asset groups and
            // before the liability groups, so it splits the list into its two halves.
            EntityToAdd = new Auswertungsposition("AKTIVA", "", "", 36, 1950, 1951, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            PositionenAktiva.Add(EntityToAdd);

            // From here the same list receives the liability side: special items, provisions and
            // liabilities.
            EntityToAdd = new Auswertungsposition("Sonderposten", "", "", 36, 2290, 2291, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            UnterPositionen = new List<Auswertungsposition>();
            UnterPositionen.Add(new Auswertungsposition("Einlagen stiller Gesellschafter", "", "", 36, 2180, 2180, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Sonderposten mit Rücklageanteil", "", "", 36, 2210, 2210, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Sonstige Sonderposten", "", "", 36, 2220, 2220, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            EntityToAdd.UnterPositionen = UnterPositionen;
            PositionenAktiva.Add(EntityToAdd);

            EntityToAdd = new Auswertungsposition("Rückstellungen", "", "", 36, 2360, 2361, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            UnterPositionen = new List<Auswertungsposition>();
            UnterPositionen.Add(new Auswertungsposition("Rückstellungen für Pensionen und ähnliche Verpflichtungen", "", "", 36, 2320, 2320, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Steuerrückstellungen", "", "", 36, 2330, 2330, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Sonstige Rückstellungen", "", "", 36, 2350, 2350, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            EntityToAdd.UnterPositionen = UnterPositionen;
            PositionenAktiva.Add(EntityToAdd);

            // Verbindlichkeiten is the largest group, with nine detail rows.
            EntityToAdd = new Auswertungsposition("Verbindlichkeiten", "", "", 36, 2540, 2541, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            UnterPositionen = new List<Auswertungsposition>();
            UnterPositionen.Add(new Auswertungsposition("Anleihen", "", "", 36, 2420, 3420, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Verbindlichkeiten gegenüber Kreditinstituten", "", "", 36, 2440, 2440, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            // Like the receivables share above, this "davon" line is a plain sibling; its number
            // 2441 is one above the 2440 of the line before it. The leading space belongs to the
            // label text.
            UnterPositionen.Add(new Auswertungsposition(" -davon mit Restlaufzeit bis zu einem Jahr (Kontokorrent)", "", "", 36, 2441, 2441, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Erhaltene Anzahlungen auf Bestellungen", "", "", 36, 2450, 2450, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Verbindlichkeiten aus Lieferungen und Leistungen", "", "", 36, 2460, 2460, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Verbindlichkeiten aus der Annahme gezogener Wechsel und der Ausstellung eigener Wechsel", "", "", 36, 2470, 2470, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Verbindlichkeiten gegenüber verbundenen Unternehmen", "", "", 36, 2480, 2480, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Verbindlichkeiten gegenüber Unternehmen, mit denen ein Beteiligungsverhältnis besteht", "", "", 36, 2490, 2490, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Sonstige Verbindlichkeiten", "", "", 36, 2510, 2510, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            EntityToAdd.UnterPositionen = UnterPositionen;
            PositionenAktiva.Add(EntityToAdd);



            // PASSIVA (2650/2651) is added before the accrual group numbered 2640/2641, so list
            // order does not follow numeric order. Code that relies on position in the list sees
            // this total first.
            EntityToAdd = new Auswertungsposition("PASSIVA", "", "", 36, 2650, 2651, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false); ;
            PositionenAktiva.Add(EntityToAdd);

            // This is the second group with the label "Rechnungsabgrenzung und Folgeposten". The
            // asset-side one uses 1890/1891 and this one uses 2640/2641, so the label alone does
            // not identify a row.
            EntityToAdd = new Auswertungsposition("Rechnungsabgrenzung und Folgeposten", "", "", 36, 2640, 2641, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            UnterPositionen = new List<Auswertungsposition>();
            UnterPositionen.Add(new Auswertungsposition("Passive Rechnungsabgrenzungsposten", "", "", 36, 2610, 2610, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            UnterPositionen.Add(new Auswertungsposition("Passive latente Steuern", "", "", 36, 2620, 2620, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art, false));
            EntityToAdd.UnterPositionen = UnterPositionen;
            PositionenAktiva.Add(EntityToAdd);

            // The rows below are closing figures without children. Total assets 1960 and borrowed
            // capital 2660 each repeat one number, like detail rows, but keep the chart styling of
            // group rows.
            EntityToAdd = new Auswertungsposition("Gesamtvermögen", "", "", 36, 1960, 1960, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            PositionenAktiva.Add(EntityToAdd);
            EntityToAdd = new Auswertungsposition("- Fremdkapital", "", "", 36, 2660, 2660, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art, false);
            PositionenAktiva.Add(EntityToAdd);
            // Two EK-Quote rows share a label. They differ in their number (2171 versus 2671) and
            // in the eighth argument, which is 0 here and 1 in the next row. Both set the third
            // flag to true, unlike every other row.
            EntityToAdd = new Auswertungsposition("EK-Quote", "", "", 36, 2171, 2171, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, true, true, art, false);
            PositionenAktiva.Add(EntityToAdd);
            EntityToAdd = new Auswertungsposition("EK-Quote", "", "", 36, 2671, 2671, 0, 1, Equal, None, Plus, chartSingle, horizontal, true, false, true, true, art, false);
            PositionenAktiva.Add(EntityToAdd);
            // Eigenkapital is the only row with a third text ("Fehlbetrag") and the only one with
            // Minus instead of Plus as its eleventh argument. It is the last entry in the list.
            EntityToAdd = new Auswertungsposition("Eigenkapital", "", "Fehlbetrag", 36, 2670, 2671, 0, 0, Equal, None, Minus, chartSingle, horizontal, true, false, false, true, art, false);
            PositionenAktiva.Add(EntityToAdd);

            // Every object in the returned list is built in this call, so changes a caller makes
            // to the list or its positions do not carry over to later calls.
            return PositionenAktiva;
        }

    }
}
