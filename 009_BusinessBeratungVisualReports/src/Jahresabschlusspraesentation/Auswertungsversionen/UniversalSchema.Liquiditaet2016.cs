/*
 * Builds a new list of report positions for a funds-flow liquidity statement on every call. The
 * first half lists where funds come from and the second half lists where they go, and a few
 * comparison rows close the list. Each group heading is created with Operatoren.Equal,
 * DisplayType.chartSingle and a horizontal orientation. Where a heading has detail rows, they are
 * attached through UnterPositionen, and each one is created with Operatoren.Plus and shown as a
 * grid. The caller's art value goes unchanged into every position, no state is shared between
 * calls, and the order of the Add calls sets the order of the returned list.
 */
using Business.Beratung.VisualReports.Model;
using System.Collections.Generic;
using static Business.Beratung.VisualReports.Model.Constants;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    public static partial class UniversalSchema
    {



        /// <summary>
        /// Returns 16 top-level positions, 12 in the two halves plus 4 closing rows, and attaches
        /// 45 detail rows under 8 of them. The art argument is not checked here. Whatever the
        /// caller passes, null included, is handed on as is to every constructor call, so any
        /// handling of it happens inside Auswertungsposition.
        /// </summary>
        public static List<Auswertungsposition> GetLiquiditaet2016(string art)
        {
            // The caller sees top-level entries in exactly this insertion order: the source
            // headings and their two totals, then the application headings and their two totals,
            // then the four closing rows. Reordering the Add calls below reorders the report.
            var retvar = new List<Auswertungsposition>();


            /* Mittelherkunft Start */
            var root = new Auswertungsposition("Liquidität aus laufender Geschäftstätigkeit", "", "", 43, 2700, 2710, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // A new list is needed for each group. Setting UnterPositionen stores a reference to
            // the list, so clearing or refilling one shared list would also change the headings
            // already added.
            var children = new List<Auswertungsposition>();
            // Every detail row passes the same number in both numeric slots (101/101 here). Each
            // heading passes a pair that differs by 10, such as 2700/2710 on this group's heading.
            children.Add(new Auswertungsposition("Einzahlungen von Kunden", "", "", 43, 101, 101, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            // The leading "-" or "+" belongs only to the label text. Every detail row in this
            // method passes Operatoren.Plus, so the label prefix by itself does not change the
            // operator handed to the position.
            children.Add(new Auswertungsposition("- Auszahlungen an Lieferanten und Beschäftigte", "", "", 43, 102, 102, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("+ Sonstige Einzahlungen aus dem laufenden Geschäft", "", "", 43, 103, 103, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Sonstige Auszahlungen aus dem laufenden Geschäft", "", "", 43, 104, 104, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("+/- Ein- und Auszahlungen aus außerordentlichen Posten", "", "", 43, 105, 105, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Ertragsteuerzahlungen", "", "", 43, 108, 108, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            // Children are attached before the heading is added. Because the list is held by
            // reference, rows added to it after this line would still show up under this heading.
            root.UnterPositionen = children;
            retvar.Add(root);


            /* Mittelherkunft */
            root = new Auswertungsposition("Verkauf - Anschaffung von Anlagevermögen", "", "", 43, 2702, 2712, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // This group has ten rows, and their order does not follow the numbers. The four sale
            // rows (1090, 1070, 1110, 1150) come first, then interest and dividends received
            // (1164, 1167), then the four purchase rows (1100, 1080, 1120, 1160). The display
            // order is the order of these Add calls, not a sort by number.
            children = new List<Auswertungsposition>();
            children.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von immateriellem Anlagevermögen", "", "", 43, 1090, 1090, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Sachanlagen", "", "", 43, 1070, 1070, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Finanzanlagen", "", "", 43, 1110, 1110, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von kurzfristigen Finanzanlagen", "", "", 43, 1150, 1150, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            // Interest and dividends received sit in this group rather than in the financing group
            // further down. Only paid interest (1212) appears under borrowing and repayment.
            children.Add(new Auswertungsposition("Erhaltene Zinsen", "", "", 43, 1164, 1164, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("Erhaltene Dividenden", "", "", 43, 1167, 1167, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von immateriellem Anlagevermögen", "", "", 43, 1100, 1100, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von Sachanlagen", "", "", 43, 1080, 1080, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von Finanzanlagen", "", "", 43, 1120, 1120, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von kurzfristigen Finanzanlagen", "", "", 43, 1160, 1160, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            root.UnterPositionen = children;
            retvar.Add(root);


            /* Mittelherkunft */
            root = new Auswertungsposition("Neuverschuldung - Tilgung", "", "", 43, 2704, 2714, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            children = new List<Auswertungsposition>();
            // The label ends with a trailing space, and the same text is used again in the
            // mirrored group of the second half.
            children.Add(new Auswertungsposition("Neuverschuldung ", "", "", 43, 1200, 1200, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Tilgungen", "", "", 43, 1210, 1210, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("+ Einzahlungen aus erhaltenen Zuschüssen/Zuwendungen", "", "", 43, 1211, 1211, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Gezahlte Zinsen", "", "", 43, 1212, 1212, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            root.UnterPositionen = children;
            retvar.Add(root);


            /* Mittelherkunft */
            root = new Auswertungsposition("Einlagen - Entnahmen", "", "", 43, 2706, 2716, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // Only two rows here: capital contributions (1180) and withdrawals and distributions
            // (1190).
            children = new List<Auswertungsposition>();
            children.Add(new Auswertungsposition("Kapitaleinlagen ", "", "", 43, 1180, 1180, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition(" - Entnahmen und Ausschüttungen", "", "", 43, 1190, 1190, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            root.UnterPositionen = children;
            retvar.Add(root);

            /* Mittelherkunft Summe*/
            root = new Auswertungsposition("Abbau liquider Mittel", "(Liquiditätsreserve)", "", 43, 2708, 2718, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // The two totals of this half get no UnterPositionen, so they have no detail rows
            // below them. "(Liquiditätsreserve)" in the second text argument is used only on this
            // row and on the matching build-up row in the second half.
            retvar.Add(root);

            /* MITTELHERKUNFT Summe */
            root = new Auswertungsposition("MITTELHERKUNFT", "", "", 43, 2709, 2719, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // This closes the first half. Its pair 2709/2719 ends the heading sequence that runs
            // 2700, 2702, 2704, 2706, 2708, 2709 in the first slot and 2710 through 2719 in the
            // second.
            retvar.Add(root);

            /* Mittelherkunft Ende */



            /* Mittelverwendung Start */

            /* Mittelverwendung */
            root = new Auswertungsposition("Liquiditätsverlust aus laufender Geschäftstätigkeit", "", "", 43, 2720, 2730, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // The second half mirrors the first. This group reuses detail numbers 101 to 108 in
            // the same order, and its heading pair is shifted by 20 from its counterpart
            // (2720/2730 against 2700/2710). The same cash lines are therefore built twice, as
            // separate objects, once under each half.
            children = new List<Auswertungsposition>();
            children.Add(new Auswertungsposition("Einzahlungen von Kunden", "", "", 43, 101, 101, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Auszahlungen an Lieferanten und Beschäftigte", "", "", 43, 102, 102, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("+ Sonstige Einzahlungen aus dem laufenden Geschäft", "", "", 43, 103, 103, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Sonstige Auszahlungen aus dem laufenden Geschäft", "", "", 43, 104, 104, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("+/- Ein- und Auszahlungen aus außerordentlichen Posten", "", "", 43, 105, 105, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("-Ertragsteuerzahlungen", "", "", 43, 108, 108, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            root.UnterPositionen = children;
            // Each pass creates its own detail objects, so the two halves share no
            // Auswertungsposition instances. Changing a row in one half leaves the other half
            // unaffected.
            retvar.Add(root);

            /* Mittelverwendung */
            root = new Auswertungsposition("Anschaffung - Verkauf von Anlagevermögen", "", "", 43, 2722, 2732, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // The ten rows repeat the numbers and order of the matching first-half group (1090
            // through 1160). Only the heading pair, 2722/2732, and its label order differ.
            children = new List<Auswertungsposition>();
            children.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von immateriellem Anlagevermögen", "", "", 43, 1090, 1090, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Sachanlagen", "", "", 43, 1070, 1070, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von Finanzanlagen", "", "", 43, 1110, 1110, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("Einzahlungen aus dem Verkauf von kurzfristigen Finanzanlagen", "", "", 43, 1150, 1150, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("Erhaltene Zinsen", "", "", 43, 1164, 1164, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("Erhaltene Dividenden", "", "", 43, 1167, 1167, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von immateriellem Anlagevermögen", "", "", 43, 1100, 1100, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von Sachanlagen", "", "", 43, 1080, 1080, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von Finanzanlagen", "", "", 43, 1120, 1120, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Auszahlungen aus der Anschaffung von kurzfristigen Finanzanlagen", "", "", 43, 1160, 1160, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            root.UnterPositionen = children;
            retvar.Add(root);


            /* Mittelverwendung */
            root = new Auswertungsposition("Tilgung - Neuverschuldung", "", "", 43, 2724, 2734, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            children = new List<Auswertungsposition>();
            children.Add(new Auswertungsposition("Neuverschuldung ", "", "", 43, 1200, 1200, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Tilgungen", "", "", 43, 1210, 1210, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("+ Einzahlungen aus erhaltenen Zuschüssen/Zuwendungen", "", "", 43, 1211, 1211, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition("- Gezahlte Zinsen", "", "", 43, 1212, 1212, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            // Dividends paid (1213) are the one detail row with no counterpart in the first half.
            // The mirrored borrowing group above has four rows, while this one has five.
            children.Add(new Auswertungsposition("- Gezahlte Dividenden", "", "", 43, 1213, 1213, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            root.UnterPositionen = children;
            retvar.Add(root);


            /* Mittelverwendung */
            root = new Auswertungsposition("Entnahmen - Einlagen", "", "", 43, 2726, 2736, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // Same two rows as the first-half contributions group, under the heading pair
            // 2726/2736 instead of 2706/2716.
            children = new List<Auswertungsposition>();
            children.Add(new Auswertungsposition("Kapitaleinlagen ", "", "", 43, 1180, 1180, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            children.Add(new Auswertungsposition(" - Entnahmen und Ausschüttungen", "", "", 43, 1190, 1190, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            root.UnterPositionen = children;
            retvar.Add(root);


            /* Mittelverwendung Summe*/
            root = new Auswertungsposition("Aufbau liquider Mittel", "(Liquiditätsreserve)", "", 43, 2728, 2738, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // This total mirrors the liquidity-reduction total of the first half, 2708/2718
            // shifted by 20 to 2728/2738. It carries no detail rows.
            retvar.Add(root);

            /* Mittelverwendung Summe */
            root = new Auswertungsposition("MITTELVERWENDUNG", "", "", 43, 2729, 2739, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // This closes the second half. The pair 2729/2739 ends the sequence 2720 to 2729 and
            // 2730 to 2739, exactly 20 above the first half's closing pair.
            retvar.Add(root);

            /* Mittelverwendung Ende */

            root = new Auswertungsposition("Mittelherkunft", "", "", 43, 2707, 2707, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            // Four closing rows follow, none with detail rows. Unlike the headings, this row and
            // the next pass the same number in both slots (2707/2707, then 2727/2727). Both
            // numbers fall inside the heading ranges yet are not used by any heading in this
            // method.
            retvar.Add(root);

            // The "-" belongs only to the label. Like every heading, this row passes
            // Operatoren.Equal, and nothing in this method subtracts it from the row before.
            root = new Auswertungsposition("- Mittelverwendung", "", "", 43, 2727, 2727, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            retvar.Add(root);

            // This is the only position whose third text argument is filled in ("Abbau"), while
            // its first text is "Aufbau". It also uses 1230 in both slots, a number from the
            // detail range rather than the 27xx heading range.
            root = new Auswertungsposition("Aufbau", "", "Abbau", 43, 1230, 1230, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, true);
            retvar.Add(root);

            // This row differs from all others in two arguments: it passes 36 where every other
            // position passes 43, and its third boolean is true instead of false. Its number 2710
            // also appears as the second number of the first heading.
            root = new Auswertungsposition("Liquiditätsgrad 2", "", "", 36, 2710, 2710, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, true);
            retvar.Add(root);

            // The list and all its positions are built new on each call, so a caller may change
            // the result without affecting later calls.
            return retvar;
        }
    }

}
