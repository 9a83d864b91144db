/*
 * Builds a fixed two-level hierarchy of Auswertungsposition objects for a profit-and-loss layout
 * and returns it in a fixed order. Each top-level entry uses Equal, chartSingle and horizontal,
 * and carries a pair of numbers where the second is the first plus 1000. Most top-level entries
 * also get a fresh child list of grid/none entries built with Plus and the same number twice. The
 * bare constant names in the constructor calls, such as Equal, Plus, None, grid and horizontal,
 * resolve through the static imports below.
 */
using Business.Beratung.VisualReports.Model;
using System.Collections.Generic;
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
        /// Has no branching, so the shape of the result is the same for any art, including null or
        /// empty; art is only forwarded unchanged as the last argument of every constructor call.
        /// The result has 14 top-level entries and 37 children spread across nine of them.
        /// </summary>
        public static List<Auswertungsposition> GetUniversalGUV2016(string art)
        {
            // A List keeps insertion order, so the order of the result.Add calls below is exactly
            // the order callers receive the positions in; moving a block moves that position.
            var result = new List<Auswertungsposition>();
            // Gesamtleistung
            Auswertungsposition pos2 = new Auswertungsposition("Gesamtleistung", "", "", 36, 3035, 4035, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);
            // Parent and child entries differ in a consistent way, shown here with Gesamtleistung.
            // The parent has the pair 3035/4035, which is 3035 plus 1000, along with Equal,
            // chartSingle and horizontal. Each child repeats its number, as in 3010/3010, and uses
            // Plus, grid and none.
            List<Auswertungsposition> unterPositionen = new List<Auswertungsposition>();
            // The three child numbers, 3010, 3020 and 3030, all sit below the parent's 3035. Every
            // group in this method follows this pattern: the children's numbers come just before
            // the parent's first number.
            unterPositionen.Add(new Auswertungsposition("Umsatzerlöse", "", "", 36, 3010, 3010, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Bestandsveränderungen uE/fE", "", "", 36, 3020, 3020, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Aktivierte Eigenleistungen", "", "", 36, 3030, 3030, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));

            // The children are attached while pos2 still refers to this parent; once pos2 is
            // reassigned for the next group, this parent is reachable only through result.
            pos2.UnterPositionen = unterPositionen;
            result.Add(pos2);
            // Sonstige Erträge
            pos2 = new Auswertungsposition("Sonstige betriebliche Erträge", "", "", 36, 3058, 4058, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);
            // A new list is created for every group rather than reusing the previous one, so no
            // two parents are handed the same list instance.
            unterPositionen = new List<Auswertungsposition>();
            // The seven children run from 3044 to 3056 in steps of 2, and the parent is 3058/4058.
            unterPositionen.Add(new Auswertungsposition("Verwendung von Gegenständen und unentgeltliche Wertabgaben", "", "", 36, 3044, 3044, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Sonstige ordentliche Erträge", "", "", 36, 3046, 3046, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Erträge aus dem Abgang von Anlagevermögen", "", "", 36, 3048, 3048, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Auflösung von Wertberichtigungen auf Forderungen", "", "", 36, 3050, 3050, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Auflösung von Rückstellungen", "", "", 36, 3052, 3052, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Auflösung von Sonderposten mit Rücklageanteil", "", "", 36, 3054, 3054, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Sonstige Erträge der gewöhnlichen Geschäftstätigkeit", "", "", 36, 3056, 3056, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            pos2.UnterPositionen = unterPositionen;

            result.Add(pos2);
            // Finanzerträge
            pos2 = new Auswertungsposition("Finanzerträge", "", "", 36, 3299, 4299, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);

            // The children are 3250, 3260, 3270 and 3290, with no entry for 3280. The parent is
            // 3299/4299.
            unterPositionen = new List<Auswertungsposition>();
            unterPositionen.Add(new Auswertungsposition("Erträge aus Beteiligungen", "", "", 36, 3250, 3250, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Erträge aus einer Gewinngemeinschaft", "", "", 36, 3260, 3260, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Erträge aus Wertpapieren und Ausleihungen", "", "", 36, 3270, 3270, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Zinsen und ähnliche Erträge", "", "", 36, 3290, 3290, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));

            pos2.UnterPositionen = unterPositionen;
            result.Add(pos2);
            // Erträge
            pos2 = new Auswertungsposition("Erträge", "", "", 36, 3459, 4459, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);
            // This entry is added without setting UnterPositionen, so it keeps whatever the
            // constructor leaves there. It comes after the three income groups, and its pair is
            // 3459/4459.
            result.Add(pos2);
            // Materialaufwand
            pos2 = new Auswertungsposition("Materialaufwand", "", "", 36, 3090, 4090, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);


            // This is the first expense group. Its children are 3070 and 3080, and the parent is
            // 3090/4090.
            unterPositionen = new List<Auswertungsposition>();
            unterPositionen.Add(new Auswertungsposition("Aufwendungen für Roh-, Hilfs-, Betriebsstoffe und Waren", "", "", 36, 3070, 3070, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Aufwendungen für bezogene Leistungen", "", "", 36, 3080, 3080, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));

            pos2.UnterPositionen = unterPositionen;
            result.Add(pos2);
            // Personalaufwand
            pos2 = new Auswertungsposition("Personalaufwand", "", "", 36, 3150, 4150, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);

            // The children are 3120 and 3130, below the parent's 3150/4150.
            unterPositionen = new List<Auswertungsposition>();
            unterPositionen.Add(new Auswertungsposition("Löhne und Gehälter", "", "", 36, 3120, 3120, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Sozialabgaben und Aufwendungen für Altersversorgung", "", "", 36, 3130, 3130, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));

            pos2.UnterPositionen = unterPositionen;
            result.Add(pos2);
            // Abschreibungen
            pos2 = new Auswertungsposition("Abschreibungen", "", "", 36, 3190, 4190, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);

            // The children are 3170 and 3180, below the parent's 3190/4190.
            unterPositionen = new List<Auswertungsposition>();
            unterPositionen.Add(new Auswertungsposition("Abschreibungen des Anlagevermögens", "", "", 36, 3170, 3170, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Abschreibungen des Umlaufvermögens", "", "", 36, 3180, 3180, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));

            pos2.UnterPositionen = unterPositionen;
            result.Add(pos2);

            // sonstige betriebliche Aufwendungen
            pos2 = new Auswertungsposition("Sonstige betriebliche Aufwendungen", "", "", 36, 3240, 4240, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);

            // This is the largest group, with twelve children from 3212 to 3238 in steps of 2. The
            // numbers 3232 and 3234 are skipped, and the parent is 3240/4240.
            unterPositionen = new List<Auswertungsposition>();
            unterPositionen.Add(new Auswertungsposition("Raumkosten", "", "", 36, 3212, 3212, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Grundstücksaufwendungen", "", "", 36, 3214, 3214, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Versicherungen, Beiträge und Abgaben", "", "", 36, 3216, 3216, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Reparaturen und Instandhaltungen", "", "", 36, 3218, 3218, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Fahrzeugkosten", "", "", 36, 3220, 3220, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Werbe- und Reisekosten", "", "", 36, 3222, 3222, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Kosten der Warenabgabe", "", "", 36, 3224, 3224, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Verschiedene betriebliche Kosten", "", "", 36, 3226, 3226, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Verluste aus dem Abgang von Anlagevermögen", "", "", 36, 3228, 3228, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Wertminderungen des Umlaufvermögens", "", "", 36, 3230, 3230, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Einstellung in Sonderposten mit Rücklageanteil", "", "", 36, 3236, 3236, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Sonstige Aufwendungen der gewöhnlichen Geschäftstätigkeit", "", "", 36, 3238, 3238, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            pos2.UnterPositionen = unterPositionen;
            result.Add(pos2);


            // Finanzaufwendungen
            pos2 = new Auswertungsposition("Finanzaufwendungen", "", "", 36, 3334, 4334, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);

            // The children are 3310, 3320 and 3330, below the parent's 3334/4334.
            unterPositionen = new List<Auswertungsposition>();
            unterPositionen.Add(new Auswertungsposition("Abschreibungen auf Finanzanlagen und Wertpapiere", "", "", 36, 3310, 3310, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Zinsen und ähnliche Aufwendungen", "", "", 36, 3320, 3320, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Aufwendungen aus Verlustübernahmen", "", "", 36, 3330, 3330, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            pos2.UnterPositionen = unterPositionen;
            result.Add(pos2);

            // Steuern
            pos2 = new Auswertungsposition("Steuern", "", "", 36, 3399, 4399, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);

            // The children are 3380 and 3390, below the parent's 3399/4399.
            unterPositionen = new List<Auswertungsposition>();
            unterPositionen.Add(new Auswertungsposition("Steuern aus dem Einkommen und Ertrag", "", "", 36, 3380, 3380, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            unterPositionen.Add(new Auswertungsposition("Sonstige Steuern", "", "", 36, 3390, 3390, 0, 0, Plus, None, Plus, grid, none, true, false, false, true, art));
            pos2.UnterPositionen = unterPositionen;
            result.Add(pos2);

            // This entry is added with no children, and its pair is 3419/4419.
            pos2 = new Auswertungsposition("Verlust-/ bzw. Gewinnabführungen", "", "", 36, 3419, 4419, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);
            result.Add(pos2);

            //Aufwendungen
            pos2 = new Auswertungsposition("- Aufwendungen", "", "", 36, 3469, 4469, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);
            // The leading "- " is part of the label string passed to the constructor. This
            // childless entry follows all expense groups, and its pair is 3469/4469.
            result.Add(pos2);

            // Gewinn/Verlust
            pos2 = new Auswertungsposition("Gewinn", "", "Verlust", 36, 3420, 4420, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, false, true, art);
            // This is the only entry whose third argument is not empty; it passes "Verlust"
            // alongside the label "Gewinn". Its pair is 3420/4420.
            result.Add(pos2);
            //Umsatzrendite
            pos2 = new Auswertungsposition("Umsatzrendite", "", "", 36, 4420, 4420, 0, 0, Equal, None, Plus, chartSingle, horizontal, true, false, true, true, art);            
            // This entry breaks the plus-1000 pattern: both numbers are 4420, which equals
            // Gewinn's second number. It is also the only entry whose third boolean argument is
            // true.
            result.Add(pos2);
            // A new list is built on every call, so a caller that changes the returned list does
            // not affect the result of later calls.
            return result;
        }
    }
}
