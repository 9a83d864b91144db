/*
 * Builds a fixed, ordered list of Auswertungsposition rows for a liquidity view. The list has a
 * source-of-funds half, a mirrored use-of-funds half, a few balance rows and one Liquiditätsgrad 2
 * row. The only input, art, is passed unchanged to every row and child row. Parent rows share one
 * argument pattern (Operatoren.Equal, DisplayType.chartSingle, Orientation.horizontal), and their
 * child rows share another (Operatoren.Plus, DisplayType.grid, Orientation.none). Nothing is read
 * or cached: each call builds new objects from literals, so a caller can change the result without
 * affecting later calls.
 */
using Business.Beratung.VisualReports.Model;
using System.Collections.Generic;
using static Business.Beratung.VisualReports.Model.Constants;
using Operatoren = Business.Beratung.VisualReports.Model.Constants.Operatoren;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    public static partial class UniversalSchema
    {
        /// <summary>
        /// Returns 16 top-level rows in the order they are added below. The method has no branches,
        /// so the count, order and values never depend on art. art is not checked here and reaches
        /// every constructor as given.
        /// </summary>
        public static List<Auswertungsposition> GetLiquiditaet(string art)
        {
            // Rows are only ever appended, never inserted or removed, so the list order is exactly
            // the order of the Add calls that follow.
            List<Auswertungsposition> auswertungspositionen = new List<Auswertungsposition>();
            //Cashflow
            Auswertungsposition ap = new Auswertungsposition("Liquidität aus laufender Geschäftstätigkeit", "", "", 43, 2700, 2710, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            
            // Children of the operating cash-flow row. Each child passes the same number twice
            // (101 and 101 here), while its parent passes a pair 10 apart (2700 and 2710). Every
            // parent that has children follows this same pattern.
            List<Auswertungsposition> unterpositionen = new List<Auswertungsposition>();
            // Child rows end with false where every top-level row ends with true. The four flags
            // before art are the same (true, false, false, true) for all children.
            unterpositionen.Add(new Auswertungsposition("Einzahlungen von Kunden", "", "", 43, 101, 101, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            // The leading "-" or "+" is part of the label text only. The operator argument is
            // Operatoren.Plus here, as it is for every child row in the method.
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen an Lieferanten und Beschäftigte", "", "", 43, 102, 102, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("+ Sonstige Einzahlungen aus dem laufenden Geschäft", "", "", 43, 103, 103, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Sonstige Auszahlungen aus dem laufenden Geschäft", "", "", 43, 104, 104, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("+/- Ein- und Auszahlungen aus außerordentlichen Posten", "", "", 43, 105, 105, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));

            // UnterPositionen is assigned only after the list is filled. Each block then adds its
            // parent to the result, always in the order fill, assign, Add.
            ap.UnterPositionen = unterpositionen;

            // First top-level row; the source-of-funds half runs from here to MITTELHERKUNFT.
            auswertungspositionen.Add(ap);

            //Investitionscashflow
            ap = new Auswertungsposition("Verkauf - Anschaffung von Anlagevermögen", "", "", 43, 2702, 2712, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);

            // A new list is created rather than clearing the previous one, which is already
            // assigned to the operating row's UnterPositionen.
            unterpositionen = new List<Auswertungsposition>();
            // Sales come first, in the order 1090, 1070, 1110, 1150, and the four purchases follow
            // in the same asset order.
            unterpositionen.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von immateriellem Anlagevermögen", "", "", 43, 1090, 1090, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Sachanlagen", "", "", 43, 1070, 1070, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Finanzanlagen", "", "", 43, 1110, 1110, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von kurzfristigen Finanzanlagen", "", "", 43, 1150, 1150, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            // Each purchase number is the matching sale number plus 10, e.g. Sachanlagen 1070 and
            // 1080, or immaterielles Anlagevermögen 1090 and 1100.
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von immateriellem Anlagevermögen", "", "", 43, 1100, 1100, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von Sachanlagen", "", "", 43, 1080, 1080, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von Finanzanlagen", "", "", 43, 1120, 1120, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von kurzfristigen Finanzanlagen", "", "", 43, 1160, 1160, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));

            // The investing parent gets eight children, the largest child set in the method.
            ap.UnterPositionen = unterpositionen;

            auswertungspositionen.Add(ap);

            //Financingcashflow
            ap = new Auswertungsposition("Neuverschuldung - Tilgung", "", "", 43, 2704, 2714, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);

            // Financing children: new debt 1200 and repayment 1210, again 10 apart.
            unterpositionen = new List<Auswertungsposition>();
            unterpositionen.Add(new Auswertungsposition("Neuverschuldung ", "", "", 43, 1200, 1200, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Tilgungen", "", "", 43, 1210, 1210, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));

            ap.UnterPositionen = unterpositionen;

            auswertungspositionen.Add(ap);

            //Entnahmen Einlagen
            ap = new Auswertungsposition("Einlagen - Entnahmen", "", "", 43, 2706, 2716, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);

            // Owner capital children: Kapitaleinlagen 1180 and Entnahmen 1190. Labels keep their
            // surrounding spaces as written.
            unterpositionen = new List<Auswertungsposition>();
            unterpositionen.Add(new Auswertungsposition("Kapitaleinlagen ", "", "", 43, 1180, 1180, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            // The leading space in this label is kept as part of the text passed to the
            // constructor.
            unterpositionen.Add(new Auswertungsposition(" - Entnahmen und Ausschüttungen", "", "", 43, 1190, 1190, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));

            ap.UnterPositionen = unterpositionen;

            auswertungspositionen.Add(ap);


            //Abbau liquider Mittel(Liquiditätsreserve)
            ap = new Auswertungsposition("Abbau liquider Mittel", "(Liquiditätsreserve)", "", 43, 2708, 2718, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);


            // Abbau liquider Mittel is added with no children, and UnterPositionen is never set
            // for it here. It is the only source-side row with a non-empty second string.
            auswertungspositionen.Add(ap);

            //MITTELHERKUNFT
            ap = new Auswertungsposition("MITTELHERKUNFT", "", "", 43, 2709, 2719, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);


            // MITTELHERKUNFT closes the source half with 2709/2719 and has no children. The parent
            // numbers of this half are 2700, 2702, 2704, 2706, 2708 and 2709.
            auswertungspositionen.Add(ap);

            //Liquiditätsverlust aus laufender Geschäftstätigkeit	
            ap = new Auswertungsposition("Liquiditätsverlust aus laufender Geschäftstätigkeit", "", "", 43, 2720, 2730, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);

            // The use half mirrors the source half. Each parent number is its counterpart plus 20
            // (2700 becomes 2720, 2710 becomes 2730). The children 101 to 105 repeat the first
            // block but are new objects, not the instances attached to the operating row.
            unterpositionen = new List<Auswertungsposition>();
            unterpositionen.Add(new Auswertungsposition("Einzahlungen von Kunden", "", "", 43, 101, 101, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen an Lieferanten und Beschäftigte", "", "", 43, 102, 102, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("+ Sonstige Einzahlungen aus dem laufenden Geschäft", "", "", 43, 103, 103, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Sonstige Auszahlungen aus dem laufenden Geschäft", "", "", 43, 104, 104, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("+/- Ein- und Auszahlungen aus außerordentlichen Posten", "", "", 43, 105, 105, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));

            ap.UnterPositionen = unterpositionen;

            // The loss row is added right after MITTELHERKUNFT, so the use half starts here in the
            // result list.
            auswertungspositionen.Add(ap);

            //Anschaffung - Verkauf von Anlagevermögen
            ap = new Auswertungsposition("Anschaffung - Verkauf von Anlagevermögen", "", "", 43, 2722, 2732, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);

            // Same eight asset children as the investing block, in the same order and with the
            // same numbers. The parent pair is 2722/2732, 20 above 2702/2712.
            unterpositionen = new List<Auswertungsposition>();
            unterpositionen.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von immateriellem Anlagevermögen", "", "", 43, 1090, 1090, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Sachanlagen", "", "", 43, 1070, 1070, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Finanzanlagen", "", "", 43, 1110, 1110, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von kurzfristigen Finanzanlagen", "", "", 43, 1150, 1150, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von immateriellem Anlagevermögen", "", "", 43, 1100, 1100, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von Sachanlagen", "", "", 43, 1080, 1080, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von Finanzanlagen", "", "", 43, 1120, 1120, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von kurzfristigen Finanzanlagen", "", "", 43, 1160, 1160, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));

            // This list is separate from the one held by the source-side investing row, so
            // changing one parent's children leaves the other's unchanged.
            ap.UnterPositionen = unterpositionen;

            auswertungspositionen.Add(ap);
            //Tilgung - Neuverschuldung
            ap = new Auswertungsposition("Tilgung - Neuverschuldung", "", "", 43, 2724, 2734, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);

            // Repayment mirror of the financing block: parent 2724/2734 against 2704/2714, with
            // the same children 1200 and 1210.
            unterpositionen = new List<Auswertungsposition>();
            unterpositionen.Add(new Auswertungsposition("Neuverschuldung ", "", "", 43, 1200, 1200, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition("- Tilgungen", "", "", 43, 1210, 1210, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));

            ap.UnterPositionen = unterpositionen;

            auswertungspositionen.Add(ap);
            //Entnahmen - Einlagen
            ap = new Auswertungsposition("Entnahmen - Einlagen", "", "", 43, 2726, 2736, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);

            // Withdrawal mirror of the capital block: parent 2726/2736 against 2706/2716, with the
            // same children 1180 and 1190.
            unterpositionen = new List<Auswertungsposition>();
            unterpositionen.Add(new Auswertungsposition("Kapitaleinlagen ", "", "", 43, 1180, 1180, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterpositionen.Add(new Auswertungsposition(" - Entnahmen und Ausschüttungen", "", "", 43, 1190, 1190, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));

            ap.UnterPositionen = unterpositionen;

            auswertungspositionen.Add(ap);

            //Aufbau liquider Mittel(Liquiditätsreserve)
            ap = new Auswertungsposition("Aufbau liquider Mittel", "(Liquiditätsreserve)", "", 43, 2728, 2738, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);


            // Aufbau liquider Mittel mirrors Abbau (2728/2738 against 2708/2718), takes the same
            // second string and also has no children.
            auswertungspositionen.Add(ap);

            //MITTELVERWENDUNG
            ap = new Auswertungsposition("MITTELVERWENDUNG", "", "", 43, 2729, 2739, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);


            // MITTELVERWENDUNG closes the use half with 2729/2739, 20 above MITTELHERKUNFT's
            // 2709/2719.
            auswertungspositionen.Add(ap);
            //Mittelherkunft
            ap = new Auswertungsposition("Mittelherkunft", "", "", 43, 2707, 2707, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);


            // From here on, each top-level row passes the same number twice instead of a pair 10
            // apart. 2707 and 2727 appear nowhere else in this method.
            auswertungspositionen.Add(ap);

                        //- Mittelverwendung
            ap = new Auswertungsposition("- Mittelverwendung", "", "", 43, 2727, 2727, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);


            // The Aufbau row is the only row with a non-empty third string ("Abbau"). It passes
            // 1230 twice, a number no other row here uses.
            auswertungspositionen.Add(ap);
            //Aufbau/Abbau
            ap = new Auswertungsposition("Aufbau", "", "Abbau", 43, 1230, 1230, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);


            // The Aufbau row is added before Liquiditätsgrad 2, so it is second to last in the
            // result.
            auswertungspositionen.Add(ap);
            //Liqudiditätsgrad 2

            ap = new Auswertungsposition("Liquiditätsgrad 2", "", "", 36, 2710, 2710, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, true);


            // Liquiditätsgrad 2 is the last row and differs from all others: its fourth argument
            // is 36 instead of 43, and the third flag before art is true. It passes 2710 twice,
            // the same value as the second number of the first row.
            auswertungspositionen.Add(ap);

            // The caller receives the only reference to this list; the method keeps no copy.
            return auswertungspositionen;
        }
    }

}
