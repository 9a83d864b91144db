/*
 * Builds a fixed two-level list of Auswertungsposition entries. Their labels are German income and
 * expense items, running through the totals to a profit line and a return ratio. Each top-level
 * entry is created inline, optionally given a fresh list of child entries through UnterPositionen,
 * and then appended to the result, so the append order is the order callers receive. Nothing is
 * shared between calls: every call allocates new lists and objects and passes the caller's art
 * value unchanged into each entry.
 */
using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants;
using System.Collections.Generic;
using Dorrinex.ModelSystem;
using System.Drawing.Drawing2D;
using WeldeVia.Definitions;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    public static partial class UniversalSchema
    {
        /// <summary>
        /// Returns 16 top-level entries, nine of which carry children (38 children in all). art is
        /// not checked or altered here; it is only forwarded as the last constructor argument of
        /// all 54 entries, so any handling of null or unknown values is left to Auswertungsposition
        /// and later consumers.
        /// </summary>
        public static List<Auswertungsposition> GetUniversalGUV(string art)
        {
            // Only top-level entries are added to Result; child entries are reachable only through
            // their parent's UnterPositionen, so a caller walking the tree must descend into that
            // property.
            List<Auswertungsposition> Result = new List<Auswertungsposition>();
            Auswertungsposition parentaus = null; ;

            // Every top-level entry uses Operatoren.Equal, DisplayType.chartSingle and
            // Orientation.horizontal. Every child uses Operatoren.Plus, DisplayType.grid and
            // Orientation.none. For a top-level entry the second numeric code is the first plus
            // 1000 (here 3035 and 4035), except for Umsatzrendite at the end. The constant 36 and
            // the trailing flag pattern true, false, false, true repeat on every entry except that
            // one.
            parentaus = new Auswertungsposition("Gesamtleistung", "", "", 36, 3035, 4035, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            // Each parent's first code is higher than all its children's codes: here 3035 follows
            // children 3010, 3020 and 3030. The same holds for every group below, for example 3058
            // after 3042 to 3056.
            List<Auswertungsposition> unterunterunter = new List<Auswertungsposition>();
            unterunterunter.Add(new Auswertungsposition("Umsatzerlöse", "", "", 36, 3010, 3010, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Bestandsveränderungen uE/fE", "", "", 36, 3020, 3020, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Aktivierte Eigenleistungen", "", "", 36, 3030, 3030, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            // The list is attached by reference, which is why every later group assigns a new list
            // to unterunterunter before adding children. Reusing this instance would append the
            // next group's children to Gesamtleistung as well.
            parentaus.UnterPositionen = unterunterunter;
            // Appending immediately after the children are attached means parentaus can be
            // reassigned on the next line without losing this entry.
            Result.Add(parentaus);
            // The eight children use even codes from 3042 to 3056, added in ascending order, so
            // the grid rows follow that order.
            parentaus = new Auswertungsposition("Sonstige betriebliche Erträge", "", "", 36, 3058, 4058, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            unterunterunter = new List<Auswertungsposition>();
            unterunterunter.Add(new Auswertungsposition("Grundstückserträge", "", "", 36, 3042, 3042, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Verwendung von Gegenständen und unentgeltliche Wertabgaben", "", "", 36, 3044, 3044, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Sonstige ordentliche Erträge", "", "", 36, 3046, 3046, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Erträge aus dem Abgang von Anlagevermögen", "", "", 36, 3048, 3048, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Auflösung von Wertberichtigungen auf Forderungen", "", "", 36, 3050, 3050, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Auflösung von Rückstellungen", "", "", 36, 3052, 3052, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Auflösung von Sonderposten mit Rücklageanteil", "", "", 36, 3054, 3054, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Sonstige Erträge der gewöhnlichen Geschäftstätigkeit", "", "", 36, 3056, 3056, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            parentaus.UnterPositionen = unterunterunter;
            Result.Add(parentaus);
            // Four children with codes 3250 to 3290 sit under parent code 3299.
            parentaus = new Auswertungsposition("Finanzerträge", "", "", 36, 3299, 4299, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            unterunterunter = new List<Auswertungsposition>();
            unterunterunter.Add(new Auswertungsposition("Erträge aus Beteiligungen", "", "", 36, 3250, 3250, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Erträge aus einer Gewinngemeinschaft", "", "", 36, 3260, 3260, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Erträge aus Wertpapieren und Ausleihungen", "", "", 36, 3270, 3270, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Zinsen und ähnliche Erträge", "", "", 36, 3290, 3290, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            parentaus.UnterPositionen = unterunterunter;
            Result.Add(parentaus);
            // Added without children, so its UnterPositionen keeps whatever value the
            // Auswertungsposition constructor leaves there. Code that iterates child lists must
            // handle that state for this entry and the other childless entries below.
            parentaus = new Auswertungsposition("Außerordentliche Erträge", "", "", 36, 3350, 4350, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            Result.Add(parentaus);
            // This entry closes the income block and has no children. Its codes 3459 and 4459 are
            // the highest among the income entries, and nothing in this method computes it from
            // the entries above.
            parentaus = new Auswertungsposition("Erträge", "", "", 36, 3459, 4459, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            Result.Add(parentaus);


            // The expense block starts here and keeps the same layout as the income groups.
            // Materialaufwand gets two children, 3070 and 3080, under parent code 3090.
            parentaus = new Auswertungsposition("Materialaufwand", "", "", 36, 3090, 4090, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            unterunterunter = new List<Auswertungsposition>();
            unterunterunter.Add(new Auswertungsposition("Aufwendungen für Roh-, Hilfs-, Betriebsstoffe und Waren", "", "", 36, 3070, 3070, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Aufwendungen für bezogene Leistungen", "", "", 36, 3080, 3080, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            parentaus.UnterPositionen = unterunterunter;
            Result.Add(parentaus);

            // Two children, 3120 and 3130, under parent code 3150. The fresh list on the next line
            // keeps them separate from the material children.
            parentaus = new Auswertungsposition("Personalaufwand", "", "", 36, 3150, 4150, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            unterunterunter = new List<Auswertungsposition>();
            unterunterunter.Add(new Auswertungsposition("Löhne und Gehälter", "", "", 36, 3120, 3120, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Sozialabgaben und Aufwendungen für Altersversorgung", "", "", 36, 3130, 3130, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            parentaus.UnterPositionen = unterunterunter;
            Result.Add(parentaus);


            // Two children, 3170 and 3180, under parent code 3190.
            parentaus = new Auswertungsposition("Abschreibungen", "", "", 36, 3190, 4190, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            unterunterunter = new List<Auswertungsposition>();
            unterunterunter.Add(new Auswertungsposition("Abschreibungen des Anlagevermögens", "", "", 36, 3170, 3170, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Abschreibungen des Umlaufvermögens", "", "", 36, 3180, 3180, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            parentaus.UnterPositionen = unterunterunter;
            Result.Add(parentaus);



            // The largest group, with 12 children. They use even codes from 3212 to 3230 and then
            // 3236 and 3238, all below parent code 3240, and are added in ascending code order.
            parentaus = new Auswertungsposition("Sonstige betriebliche Aufwendungen", "", "", 36, 3240, 4240, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            unterunterunter = new List<Auswertungsposition>();
            unterunterunter.Add(new Auswertungsposition("Raumkosten", "", "", 36, 3212, 3212, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Grundstücksaufwendungen", "", "", 36, 3214, 3214, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Versicherungen, Beiträge und Abgaben", "", "", 36, 3216, 3216, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Reparaturen und Instandhaltungen", "", "", 36, 3218, 3218, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Fahrzeugkosten", "", "", 36, 3220, 3220, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Werbe- und Reisekosten", "", "", 36, 3222, 3222, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Kosten der Warenabgabe", "", "", 36, 3224, 3224, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Verschiedene betriebliche Kosten", "", "", 36, 3226, 3226, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Verluste aus dem Abgang von Anlagevermögen", "", "", 36, 3228, 3228, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Wertminderungen des Umlaufvermögens", "", "", 36, 3230, 3230, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Einstellung in Sonderposten mit Rücklageanteil", "", "", 36, 3236, 3236, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Sonstige Aufwendungen der gewöhnlichen Geschäftstätigkeit", "", "", 36, 3238, 3238, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            parentaus.UnterPositionen = unterunterunter;
            Result.Add(parentaus);


            // Three children, 3310, 3320 and 3330, under parent code 3334.
            parentaus = new Auswertungsposition("Finanzaufwendungen", "", "", 36, 3334, 4334, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            unterunterunter = new List<Auswertungsposition>();
            unterunterunter.Add(new Auswertungsposition("Abschreibungen auf Finanzanlagen und Wertpapiere", "", "", 36, 3310, 3310, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));

            unterunterunter.Add(new Auswertungsposition("Zinsen und ähnliche Aufwendungen", "", "", 36, 3320, 3320, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Aufwendungen aus Verlustübernahmen", "", "", 36, 3330, 3330, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            parentaus.UnterPositionen = unterunterunter;
            Result.Add(parentaus);

            // Childless, like Außerordentliche Erträge. Its codes are 3360 and 4360.
            parentaus = new Auswertungsposition("Außerordentliche Aufwendungen", "", "", 36, 3360, 4360, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            Result.Add(parentaus);


            // Two children, 3380 and 3390, under parent code 3399.
            parentaus = new Auswertungsposition("Steuern", "", "", 36, 3399, 4399, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            unterunterunter = new List<Auswertungsposition>();
            unterunterunter.Add(new Auswertungsposition("Steuern aus dem Einkommen und Ertrag", "", "", 36, 3380, 3380, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            unterunterunter.Add(new Auswertungsposition("Sonstige Steuern", "", "", 36, 3390, 3390, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
            parentaus.UnterPositionen = unterunterunter;
            Result.Add(parentaus);

            // Childless entry with codes 3419 and 4419. It is placed after Steuern and before the
            // expense total.
            parentaus = new Auswertungsposition("Verlust-/ bzw. Gewinnabführungen", "", "", 36, 3419, 4419, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            Result.Add(parentaus);

            // Expense total with codes 3469 and 4469, mirroring Erträge at 3459 and 4459 in the
            // income block. It is childless and only positioned here; no value is calculated in
            // this method.
            parentaus = new Auswertungsposition("- Aufwendungen", "", "", 36, 3469, 4469, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            Result.Add(parentaus);

            // The only entry whose third string argument is not empty: it passes "Verlust". All
            // other entries pass "" in both string slots after the label.
            parentaus = new Auswertungsposition("Gewinn", "", "Verlust", 36, 3420, 4420, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            Result.Add(parentaus);

            // Differs from every other entry in three ways: both numeric codes are 4420, equal to
            // the second code of Gewinn; the code is not first plus 1000; and the third boolean
            // flag is true instead of false. It is appended last, so it is the final element of
            // the result.
            parentaus = new Auswertungsposition("Umsatzrendite", "", "", 36, 4420, 4420, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
            Result.Add(parentaus);

            // The caller receives a new list whose objects are owned by that caller only. Changing
            // labels, children or order affects no later call, because each call rebuilds
            // everything.
            return Result;
        }


    }
}
