/*
 * Builds the fixed report definitions for the "EUR_80_81" evaluation type and returns them as
 * lists of Auswertung objects. Each of the eight public builders calls private row-list methods.
 * From each result it passes the Value (the ordered rows) and the Key (a fixed GUID-formatted
 * string) into an Auswertung, together with a title, a ReportLayout and a TranslationTerms
 * identifier. The builders differ only in which reports they include. They also differ in which
 * variant of the overview and liquidity lists they use. The only shared state is the constant art.
 * Every call builds new lists and row objects, so the methods need no particular call order and
 * can be called repeatedly.
 */
using System.Collections.Generic;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants;

namespace Business.Beratung.VisualReports.Monatsreporting.Auswertungsversionen
{
    /// <summary>
    /// Holds no instance fields. Every method only builds and returns new objects, so an instance
    /// carries no state between calls and repeated calls return equal but separate lists.
    /// </summary>
    internal class EUR80_81
    {
        /// <summary>
        /// Passed as the last argument to every Auswertung and every row built in this class, so
        /// all reports and rows from here carry the same type string. Changing it changes the tag
        /// on every object at once.
        /// </summary>
        private const string art = "EUR_80_81";
        /// <summary>
        /// Assembles six reports in this order: overview chart, Einnahmenüberschuss grid, income
        /// detail, expense detail, liquidity and withdrawals. The order of the Add calls is the
        /// order of the returned list. This set has neither the Erfolgsrechnung grid nor the BWA
        /// Hochrechnung, and it uses the overview list without the "MitErfolgsrechnung" codes.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneErfolgsrechnung()
        {
            // A new list is created on every call, so callers may change the result without
            // affecting later calls.
            var auswertungen = new List<Auswertung>();

            // The row-list method is called twice, once for Value and once for Key. Each call
            // builds a new row list, and only the list from the first call ends up in the report.
            // The Key is the same string literal on every call, so the pair stays consistent. The
            // extra integer 2 before the booleans selects a different Auswertung constructor
            // overload than the grid reports without it.
            var auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlick().Value,
                ReportLayout.SingleChart, 2, false, true,
                GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID);
            // Each Auswertung is added right after construction, so a report's position in the
            // result depends only on where its Add call stands.
            auswertungen.Add(auswertung);
            // This constructor call passes no integer before the booleans (true, true). The
            // overview, income and expense reports pass 2 or 3 there, so two Auswertung overloads
            // are in use within one builder.
            var auswertung2 = new Auswertung("Einnahmenüberschuss", GetListOfEinnahmenueberschuss().Value, ReportLayout.Grid, true, true,
                GetListOfEinnahmenueberschuss().Key, art, TranslationTerms.einnahmenUeberschussPOID);
            auswertungen.Add(auswertung2);
            // Income detail and expense detail, next, are the reports that pass an integer (2
            // here, 3 for Praxisausgaben). They are built in the same way in every public builder
            // of this class.
            var auswertung3 = new Auswertung("Praxiseinnahmen", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true,
                GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID);
            auswertungen.Add(auswertung3);
            // The variable numbering skips auswertung4. The numbers in the names have no effect,
            // because only the Add order matters.
            var auswertung5 = new Auswertung("Praxisausgaben", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true,
                GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID);
            auswertungen.Add(auswertung5);
            // Uses the liquidity list with "Einlagen - Entnahmen" as its fourth change row. The
            // Kapitalgesellschaft builders swap in the list whose fourth row reads "Einlagen -
            // Ausschüttungen", and both lists share the same title and translation term.
            var auswertung6 = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true,
                GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung6);
            // Withdrawals come last in this set. The same row list is used by every builder,
            // including the Kapitalgesellschaft ones.
            var auswertung7 = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true,
                GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung7);
            return auswertungen;
        }
        /// <summary>
        /// Same six reports in the same order as GetAuswertungenOhneErfolgsrechnung, with one
        /// projection report added at the end. Adding or removing a report in one of these parallel
        /// builders does not change the others, because each repeats its own construction calls.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneErfolgsrechnungWww()
        {
            var auswertungen = new List<Auswertung>();

            var auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlick().Value,
                ReportLayout.SingleChart, 2, false, true,
                GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            var auswertung2 = new Auswertung("Einnahmenüberschuss", GetListOfEinnahmenueberschuss().Value, ReportLayout.Grid, true, true,
                GetListOfEinnahmenueberschuss().Key, art, TranslationTerms.einnahmenUeberschussPOID);
            auswertungen.Add(auswertung2);
            var auswertung3 = new Auswertung("Praxiseinnahmen", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true,
                GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID);
            auswertungen.Add(auswertung3);
            var auswertung5 = new Auswertung("Praxisausgaben", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true,
                GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID);
            auswertungen.Add(auswertung5);
            var auswertung6 = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true,
                GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung6);
            var auswertung7 = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true,
                GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung7);

            // The projection report uses ReportLayout.Hochrechnung, and its Value is a List of
            // AuswertungspositionHochrechnung rather than Auswertungsposition. So this Auswertung
            // constructor takes a different element type than the other reports. Its rows follow
            // the Einnahmenüberschuss layout.
            var auswertung8 = new Auswertung("BWA Hochrechnung", GetListEinahmeueberschussWasWaereWenn().Value, ReportLayout.Hochrechnung, true, true,
                GetListEinahmeueberschussWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID);
            auswertungen.Add(auswertung8);
            return auswertungen;
        }
        /// <summary>
        /// Five reports: it omits the Einnahmenüberschuss grid and the projection. For the
        /// liquidity report it uses the Kapitalgesellschaft list. The overview list is the variant
        /// without the "MitErfolgsrechnung" codes.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneErfolgsrechnungKapitalgesellschaft()
        {
            var auswertungen = new List<Auswertung>();

            var auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlick().Value,
                ReportLayout.SingleChart, 2, false, true,
                GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            // Without the Einnahmenüberschuss report, income detail directly follows the overview
            // here. The report at index 1 is therefore a different one than in the other builders.
            var auswertung3 = new Auswertung("Praxiseinnahmen", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true,
                GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID);
            auswertungen.Add(auswertung3);
            var auswertung5 = new Auswertung("Praxisausgaben", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true,
                GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID);
            auswertungen.Add(auswertung5);
            // The only difference between this liquidity report and those in the
            // non-Kapitalgesellschaft builders is the row list and its key. Title, layout, flags
            // and translation term are the same.
            var auswertung6 = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaetKapitalgesellschaft().Value, ReportLayout.Grid, false, true,
                GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung6);
            var auswertung7 = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true,
                GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung7);

            return auswertungen;
        }

        /// <summary>
        /// Seven reports. The Erfolgsrechnung grid takes the place of the Einnahmenüberschuss grid,
        /// and the overview list is the "MitErfolgsrechnung" variant. The projection is still
        /// appended at the end, and it still uses the Einnahmenüberschuss-style projection rows.
        /// </summary>
        public List<Auswertung> GetAuswertungenMitErfolgsrechnung()
        {
            var auswertungen = new List<Auswertung>();

            // The "MitErfolgsrechnung" overview list differs from the plain one only in the codes
            // of its last four rows. The title, layout, integer 2 and translation term stay the
            // same.
            var auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickMitErfolgsrechnung().Value,
                ReportLayout.SingleChart, 2, false, true,
                GetListOfAufEinenBlickMitErfolgsrechnung().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            // The Erfolgsrechnung rows lead to the same final row (codes 339/3339) as the
            // Einnahmenüberschuss rows. This report gets its own title "Erfolgsrechnung EÜR" and
            // translation term.
            var auswertung2 = new Auswertung("Erfolgsrechnung EÜR", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true,
                GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung2);
            var auswertung3 = new Auswertung("Praxiseinnahmen", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true,
                GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID);
            auswertungen.Add(auswertung3);
            var auswertung5 = new Auswertung("Praxisausgaben", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true,
                GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID);
            auswertungen.Add(auswertung5);
            var auswertung6 = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true,
                GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung6);
            var auswertung7 = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true,
                GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung7);

            // Although this set has no Einnahmenüberschuss grid, the projection still comes from
            // GetListEinahmeueberschussWasWaereWenn. The projection rows therefore follow the
            // Einnahmenüberschuss layout, not the Erfolgsrechnung shown two reports earlier.
            var auswertung8 = new Auswertung("BWA Hochrechnung", GetListEinahmeueberschussWasWaereWenn().Value, ReportLayout.Hochrechnung, true, true,
                GetListEinahmeueberschussWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID);
            auswertungen.Add(auswertung8);
            return auswertungen;
        }
        /// <summary>
        /// Same seven reports as GetAuswertungenMitErfolgsrechnung, with the Kapitalgesellschaft
        /// liquidity list swapped in. Unlike the Kapitalgesellschaft builder without
        /// Erfolgsrechnung, this one keeps the projection.
        /// </summary>
        public List<Auswertung> GetAuswertungenMitErfolgsrechnungKapitalgesellschaft()
        {
            var auswertungen = new List<Auswertung>();

            var auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickMitErfolgsrechnung().Value,
                ReportLayout.SingleChart, 2, false, true,
                GetListOfAufEinenBlickMitErfolgsrechnung().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            var auswertung2 = new Auswertung("Erfolgsrechnung EÜR", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true,
                GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung2);
            var auswertung3 = new Auswertung("Praxiseinnahmen", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true,
                GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID);
            auswertungen.Add(auswertung3);
            var auswertung5 = new Auswertung("Praxisausgaben", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true,
                GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID);
            auswertungen.Add(auswertung5);
            // Only this call and its Key differ from GetAuswertungenMitErfolgsrechnung. Both calls
            // use the same method, so Value and Key come from the same list definition.
            var auswertung6 = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaetKapitalgesellschaft().Value, ReportLayout.Grid, false, true,
                GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung6);
            var auswertung7 = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true,
                GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung7);

            var auswertung8 = new Auswertung("BWA Hochrechnung", GetListEinahmeueberschussWasWaereWenn().Value, ReportLayout.Hochrechnung, true, true,
                GetListEinahmeueberschussWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID);
            auswertungen.Add(auswertung8);
            return auswertungen;
        }

        /// <summary>
        /// Seven reports: the overview uses the "MitErfolgsrechnung" list, and both the
        /// Einnahmenüberschuss and the Erfolgsrechnung grids follow, in that order. There is no
        /// projection. This is the only set that shows both income statements side by side.
        /// </summary>
        public List<Auswertung> GetAuswertungenMitEinahmeUeberschuss()
        {
            var auswertungen = new List<Auswertung>();

            var auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickMitErfolgsrechnung().Value,
                ReportLayout.SingleChart, 2, false, true,
                GetListOfAufEinenBlickMitErfolgsrechnung().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            // Index 1 here is the Einnahmenüberschuss grid and index 2 the Erfolgsrechnung grid,
            // so income detail moves to index 3. Consumers that pick a report by position would
            // see a different report than in the other sets.
            var auswertung2 = new Auswertung("Einnahmenüberschuss", GetListOfEinnahmenueberschuss().Value, ReportLayout.Grid, true, true,
                GetListOfEinnahmenueberschuss().Key, art, TranslationTerms.einnahmenUeberschussPOID);
            auswertungen.Add(auswertung2);
            var auswertung3 = new Auswertung("Erfolgsrechnung EÜR", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true,
                GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung3);
            var auswertung5 = new Auswertung("Praxiseinnahmen", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true,
                GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID);
            auswertungen.Add(auswertung5);
            var auswertung6 = new Auswertung("Praxisausgaben", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true,
                GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID);
            auswertungen.Add(auswertung6);
            var auswertung7 = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true,
                GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung7);
            var auswertung8 = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true,
                GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung8);


            // Returns without the projection report, which the Www and Kapitalgesellschaft
            // variants below add.
            return auswertungen;
        }

        /// <summary>
        /// The set from GetAuswertungenMitEinahmeUeberschuss plus the projection report, making
        /// eight reports, the largest set in this class.
        /// </summary>
        public List<Auswertung> GetAuswertungenMitEinahmeUeberschussWww()
        {
            var auswertungen = new List<Auswertung>();

            var auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickMitErfolgsrechnung().Value,
                ReportLayout.SingleChart, 2, false, true,
                GetListOfAufEinenBlickMitErfolgsrechnung().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            var auswertung2 = new Auswertung("Einnahmenüberschuss", GetListOfEinnahmenueberschuss().Value, ReportLayout.Grid, true, true,
                GetListOfEinnahmenueberschuss().Key, art, TranslationTerms.einnahmenUeberschussPOID);
            auswertungen.Add(auswertung2);
            var auswertung3 = new Auswertung("Erfolgsrechnung EÜR", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true,
                GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung3);
            var auswertung5 = new Auswertung("Praxiseinnahmen", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true,
                GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID);
            auswertungen.Add(auswertung5);
            var auswertung6 = new Auswertung("Praxisausgaben", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true,
                GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID);
            auswertungen.Add(auswertung6);
            var auswertung7 = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true,
                GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung7);
            var auswertung8 = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true,
                GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung8);

            // The projection is added last, so it is the eighth entry in this set.
            var auswertung9 = new Auswertung("BWA Hochrechnung", GetListEinahmeueberschussWasWaereWenn().Value, ReportLayout.Hochrechnung, true, true,
                GetListEinahmeueberschussWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID);
            auswertungen.Add(auswertung9);
            return auswertungen;
        }

        /// <summary>
        /// The report set of the Www variant, with the Kapitalgesellschaft liquidity list.
        /// </summary>
        public List<Auswertung> GetAuswertungenMitEinahmeUeberschussKapitalgesellschaft()
        {
            // Builds the same eight reports in the same order as
            // GetAuswertungenMitEinahmeUeberschussWww. Only the liquidity row list and its key
            // differ.
            var auswertungen = new List<Auswertung>();

            var auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickMitErfolgsrechnung().Value,
                ReportLayout.SingleChart, 2, false, true,
                GetListOfAufEinenBlickMitErfolgsrechnung().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            var auswertung2 = new Auswertung("Einnahmenüberschuss", GetListOfEinnahmenueberschuss().Value, ReportLayout.Grid, true, true,
                GetListOfEinnahmenueberschuss().Key, art, TranslationTerms.einnahmenUeberschussPOID);
            auswertungen.Add(auswertung2);
            var auswertung3 = new Auswertung("Erfolgsrechnung EÜR", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true,
                GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung3);
            var auswertung5 = new Auswertung("Praxiseinnahmen", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true,
                GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID);
            auswertungen.Add(auswertung5);
            var auswertung6 = new Auswertung("Praxisausgaben", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true,
                GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID);
            auswertungen.Add(auswertung6);
            // The Kapitalgesellschaft liquidity list has the same codes and operators as the
            // standard one. So any processing keyed on those codes sees identical rows, and only
            // the label of the fourth change row and the list key differ.
            var auswertung7 = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaetKapitalgesellschaft().Value, ReportLayout.Grid, false, true,
                GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung7);
            var auswertung8 = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true,
                GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung8);

            // Like every projection in this class, it uses the Einnahmenüberschuss-style
            // projection rows regardless of the liquidity variant chosen above.
            var auswertung9 = new Auswertung("BWA Hochrechnung", GetListEinahmeueberschussWasWaereWenn().Value, ReportLayout.Hochrechnung, true, true,
                GetListEinahmeueberschussWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID);
            auswertungen.Add(auswertung9);
            return auswertungen;
        }

        /// <summary>
        /// Builds the twelve rows of the overview chart without the "MitErfolgsrechnung" codes.
        /// Every row uses DisplayType.chartSingle with horizontal orientation, and the row order is
        /// the order of the Add calls. The returned Key is a fixed string literal, so each call
        /// yields the same key with a new list.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufEinenBlick()
        {
            var aufEinenBlick = new List<Auswertungsposition>();
            // Row arguments follow a fixed pattern: label, two empty strings, 40, then three
            // codes, then 0 or 1, two Operatoren with a Formatting between them, display type,
            // orientation, four booleans and art. In most rows of this file the second code is the
            // first plus 3000, as with 29 and 3029.
            var ergEbene1 = new Auswertungsposition("Praxiserlöse", "", "", 40, 29, 3029, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            // The third boolean is true on exactly the rows whose label ends in "in %". That holds
            // for the five such rows here and for the one in the withdrawals list. All other rows
            // in the class pass false there.
            ergEbene1 = new Auswertungsposition("Praxis-Rohertrag in %", "", "", 40, 3049, 3049, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
            aufEinenBlick.Add(ergEbene1);
            // The second Operatoren argument is Minus here, while the neighbouring ratio rows use
            // Plus. The same Minus appears on Entnahmequote below and on the expense rows
            // elsewhere in the class.
            ergEbene1 = new Auswertungsposition("Personalquote in %", "", "", 40, 3080, 3080, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
            aufEinenBlick.Add(ergEbene1);
            // EBITDA repeats 209 for both codes instead of the usual +3000 pair. It has the 1 that
            // the ratio rows carry but false as its third boolean, because its label has no "in
            // %". The same 209/209 pair appears in the Erfolgsrechnung list.
            aufEinenBlick.Add(new Auswertungsposition("EBITDA", "", "", 40, 209, 209, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art));
            aufEinenBlick.Add(new Auswertungsposition("EBITDA in %", "", "", 40, 3209, 3209, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art));
            ergEbene1 = new Auswertungsposition("Praxiserfolg (EBIT) in %", "", "", 40, 3229, 3229, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
            aufEinenBlick.Add(ergEbene1);
            // Shares the codes 339/3339 with the final row of the Einnahmenüberschuss,
            // Erfolgsrechnung and projection lists. The overview shows the same position that
            // those grids total up to.
            ergEbene1 = new Auswertungsposition("Vorläufiger Einnahmenüberschuss", "", "", 40, 339, 3339, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            // The only row in this list with a non-zero third code (3628). It pairs with the
            // identically labelled row at the end of the withdrawals list.
            ergEbene1 = new Auswertungsposition("Entnahmequote in %", "", "", 40, 3629, 3629, 3628, 1, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
            aufEinenBlick.Add(ergEbene1);
            // In this list the three cash-flow rows use the same three codes as the matching rows
            // 2 to 4 of GetListOfLiquiditaet, for example 8255, 8254, 8254. The
            // "MitErfolgsrechnung" list uses 8255, 8255, 8254 instead.
            ergEbene1 = new Auswertungsposition("Anlagenverkäufe - Investitionen", "", "", 40, 8255, 8254, 8254, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Neuverschuldung - Tilgung", "", "", 40, 8257, 8256, 8256, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Einlagen - Entnahmen", "", "", 40, 8259, 8258, 8258, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            // Only the first code is set here (8260), the same as the Endbestand row of the
            // liquidity lists. The "MitErfolgsrechnung" variant uses 8260, 8261, 8261.
            ergEbene1 = new Auswertungsposition("Liquide Mittel", "", "", 40, 8260, 0, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);


            // The Key is a constant distinct from the "MitErfolgsrechnung" variant's key, so the
            // two overview lists stay distinguishable even though their titles and translation
            // terms match.
            return new KeyValuePair<string, List<Auswertungsposition>>("7bf02941-fc70-4970-b35c-86dc6fe1e2aa", aufEinenBlick);
        }

        /// <summary>
        /// Builds the same twelve overview rows with the same labels, operators and flags as
        /// GetListOfAufEinenBlick. Only the codes of the last four rows and the returned key
        /// differ. Keeping the first eight rows in step between the two methods has to be done by
        /// hand.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufEinenBlickMitErfolgsrechnung()
        {
            var aufEinenBlick = new List<Auswertungsposition>();
            var ergEbene1 = new Auswertungsposition("Praxiserlöse", "", "", 40, 29, 3029, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Praxis-Rohertrag in %", "", "", 40, 3049, 3049, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
            aufEinenBlick.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Personalquote in %", "", "", 40, 3080, 3080, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
            aufEinenBlick.Add(ergEbene1);
            aufEinenBlick.Add(new Auswertungsposition("EBITDA", "", "", 40, 209, 209, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art));
            aufEinenBlick.Add(new Auswertungsposition("EBITDA in %", "", "", 40, 3209, 3209, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art));
            ergEbene1 = new Auswertungsposition("Praxiserfolg (EBIT) in %", "", "", 40, 3229, 3229, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
            aufEinenBlick.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Vorläufiger Einnahmenüberschuss", "", "", 40, 339, 3339, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Entnahmequote in %", "", "", 40, 3629, 3629, 3628, 1, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
            aufEinenBlick.Add(ergEbene1);
            // Here the first two codes are equal and the third is one lower (8255, 8255, 8254). In
            // the plain overview list the second and third codes are equal instead.
            ergEbene1 = new Auswertungsposition("Anlagenverkäufe - Investitionen", "", "", 40, 8255, 8255, 8254, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Neuverschuldung - Tilgung", "", "", 40, 8257, 8257, 8256, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Einlagen - Entnahmen", "", "", 40, 8259, 8259, 8258, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);
            // Unlike the plain overview, this Liquide Mittel row sets all three codes (8260, 8261,
            // 8261) rather than leaving the second and third at 0.
            ergEbene1 = new Auswertungsposition("Liquide Mittel", "", "", 40, 8260, 8261, 8261, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufEinenBlick.Add(ergEbene1);


            // A separate constant key, returned with each new list. Callers receive it as the
            // Auswertung key for the overview in every "Mit" builder.
            return new KeyValuePair<string, List<Auswertungsposition>>("3cfbcb77-2d38-4970-8073-f7157925b8ef", aufEinenBlick);
        }

        /// <summary>
        /// Builds the Erfolgsrechnung grid as an ordered chain whose labels carry the arithmetic.
        /// Revenue minus material costs gives Rohertrag (49), plus other income gives Betrieblicher
        /// Rohertrag (69). Minus personnel and other costs gives EBITDA (209), minus depreciation
        /// gives EBIT (229). Then plus or minus financial result gives 269, and the three "+/-"
        /// rows lead to the final row 339. Reordering rows changes that chain as displayed.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfErfolgsrechnung()
        {
            var erfolgsrechnung = new List<Auswertungsposition>();
            // The first row uses Operatoren.None and Formatting.Fat. In the following rows the
            // first Operatoren argument matches the label prefix: Minus for "- ", Plus for "+ ",
            // Equal for "= " and PlusMinus for "+/- ".
            var ergEbene1 = new Auswertungsposition("Praxiserlöse", "", "", 40, 29, 3029, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            // Subtractive rows pass Minus in both Operatoren slots. Rows that add or total pass
            // Plus in the second slot, so the second slot separates cost rows from the others.
            ergEbene1 = new Auswertungsposition("- Praxisbedarf und Laborleistungen", "", "", 40, 40, 3040, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            // Subtotals marked FatRow (49, 229, 339) alternate with subtotals marked Fat (69, 209,
            // 269). Both are Equal rows, and only the Formatting value differs.
            ergEbene1 = new Auswertungsposition("= Praxis-Rohertrag", "", "", 40, 49, 3049, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("+ Sonstige betriebliche Erträge", "", "", 40, 60, 3060, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("= Betrieblicher Rohertrag", "", "", 40, 69, 3069, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("- Personalkosten", "", "", 40, 80, 3080, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            erfolgsrechnung.Add(new Auswertungsposition("- Sonstige Praxisaufwendungen", "", "", 40, 199, 3199, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art));
            // EBITDA is the only row of this grid list built as chartSingle with horizontal
            // orientation. It keeps the 209/209 codes and the 1 of the overview's EBITDA row.
            ergEbene1 = new Auswertungsposition("= Cashflow Praxiserfolg (EBITDA)", "", "", 40, 209, 209, 0, 1, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            // Appends to the POID that the constructor assigned, so this row's POID differs from
            // what the same constructor call alone produces. This relies on POID being settable
            // after construction. The suffix is added before Add, so the stored object already
            // carries it.
            ergEbene1.POID += "/Erfolgsrechnung";
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("- Abschreibungen", "", "", 40, 220, 3220, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("= Praxiserfolg (EBIT)", "", "", 40, 229, 3229, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            // Rows from here on, except the subtotal 269, pass true as their first boolean, as do
            // the revenue and other subtotal rows marked true above. The cost detail rows pass
            // false.
            ergEbene1 = new Auswertungsposition("+/- Zins- und Finanzerfolg", "", "", 40, 259, 3259, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("= Erfolg der gewöhnlichen Praxistätigkeit", "", "", 40, 269, 3269, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("+/- AO Erfolg", "", "", 40, 309, 3309, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("+/- Gezahlte Umsatz-/Vorsteuer", "", "", 40, 322, 3322, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("+/- Gebuchte Forderungen/Verbindlichkeiten", "", "", 40, 323, 3323, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);
            // The final row has the same codes 339/3339 and label as the final row of
            // GetListOfEinnahmenueberschuss. Both reports end at the same position, reached
            // through different intermediate rows.
            ergEbene1 = new Auswertungsposition("= Vorläufiger Einnahmenüberschuss", "", "", 40, 339, 3339, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            erfolgsrechnung.Add(ergEbene1);

            // A constant key returned with each new list. It is the Key for every "Erfolgsrechnung
            // EÜR" report built in this class.
            return new KeyValuePair<string, List<Auswertungsposition>>("7443119b-60a4-49cb-952c-4d81fc957146", erfolgsrechnung);
        }
        private KeyValuePair<string, List<AuswertungspositionHochrechnung>> GetListOfWasWaereWennOld()
        {
            var erfolgsrechnung = new List<AuswertungspositionHochrechnung>();
            var ergEbene1 = new AuswertungspositionHochrechnung("Praxiserlöse", 40, 29, 3029, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("- Praxisbedarf und Laborleistungen", 40, 40, 3040, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, 0, 40, 29, art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("= Praxis-Rohertrag", 40, 49, 3049, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, true, "40.29 - 40.40", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("+ Sonstige betriebliche Erträge", 40, 60, 3060, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("= Betrieblicher Rohertrag " , 40, 69, 3069, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, "40.49 + 40.60", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("- Personalkosten", 40, 80, 3080, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true , false, "", "", art);
            erfolgsrechnung.Add(ergEbene1);
            erfolgsrechnung.Add(new AuswertungspositionHochrechnung("- Abschreibungen", 40, 220, 3220, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art));
            ergEbene1 = new AuswertungspositionHochrechnung("- Sonstige Praxisaufwendungen", 40, 199, 3199, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("= Praxiserfolg (EBIT)", 40, 229, 3229, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, true, "40.69 - 40.80 - 40.220 - 40.199", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("+/- Zins- und Finanzerfolg", 40, 259, 3259, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("= Erfolg der gewöhnlichen Praxistätigkeit", 40, 269, 3269, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, "40.229 + 40.259", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("+/- AO Erfolg", 40, 309, 3309, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "*) AO Posten werden generell mit 0 fortgeschrieben, da diese Posten außerordentlich und unregelmäßig sind", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("+/- Gezahlte Umsatz-/Vorsteuer", 40, 322, 3322, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("+/- Gebuchte Forderungen/Verbindlichkeiten", 40, 323, 3323, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "", art);
            erfolgsrechnung.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("= Vorläufiger Einnahmenüberschuss", 40, 339, 3339, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, true, "40.269 + 40.309 + 40.322 + 40.323", "", art);
            erfolgsrechnung.Add(ergEbene1);
            
            return new KeyValuePair<string, List<AuswertungspositionHochrechnung>>("871ee24a-6b71-40d8-84ab-c946b019cb0b", erfolgsrechnung);
        }
        /// <summary>
        /// Builds the Einnahmenüberschuss grid in three blocks. Six "+" income rows end in "=
        /// Betriebseinnahmen" (399/3399), then eight "-" expense rows end in "= Betriebsausgaben"
        /// (499/3499), then comes the final row 339/3339. An unlabelled row sits between the
        /// blocks. The projection list further down uses the same rows and codes and spells out the
        /// arithmetic as formula strings.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfEinnahmenueberschuss()
        {
            var einnahmenueberschuss = new List<Auswertungsposition>();
            // The first row uses Operatoren.None, so it carries no sign prefix, while the other
            // income rows use Plus. This matches how the Erfolgsrechnung list opens with the same
            // 29/3029 row.
            var ergEbene1 = new Auswertungsposition("Praxiserlöse", "", "", 40, 29, 3029, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("+ Sonstige betriebliche Einnahmen", "", "", 40, 60, 3060, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("+ Zinsen und andere Finanzeinnahmen", "", "", 40, 240, 3240, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("+ Außerordentliche Einnahmen", "", "", 40, 280, 3280, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("+ Vereinnahmte Umsatzsteuer", "", "", 40, 312, 3312, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("+ Forderungseingänge und Ähnliches", "", "", 40, 313, 3313, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            // The income subtotal passes Plus as its second Operatoren argument. The expense
            // subtotal below passes Minus, in line with the rows it closes.
            ergEbene1 = new Auswertungsposition("= Betriebseinnahmen", "", "", 40, 399, 3399, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            // The unlabelled row passes -1 for both the 40 slot and the first code and zeros for
            // the other codes. It is not tied to any position code and only occupies a place in
            // the row order.
            ergEbene1 = new Auswertungsposition("", "", "", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art ); 
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("- Praxisbedarf und Laborleistungen", "", "", 40, 40, 3040, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("- Personalkosten", "", "", 40, 80, 3080, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("- Abschreibungen", "", "", 40, 220, 3220, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("- Sonstige Praxisausgaben", "", "", 40, 199, 3199, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            // From this row on, the expense rows pass true as their first boolean, while the four
            // expense rows above pass false. The projection list keeps the same split.
            ergEbene1 = new Auswertungsposition("- Zinsen und andere Finanzausgaben", "", "", 40, 250, 3250, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("- Außerordentliche Ausgaben", "", "", 40, 290, 3290, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("- Gezahlte Vor- und Umsatzsteuer", "", "", 40, 315, 3315, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("- Gezahlte Verbindlichkeiten und Ähnliches", "", "", 40, 316, 3316, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            // Unlike the other total rows, this one passes Minus as its second Operatoren
            // argument, grouping it with the expense rows it closes.
            ergEbene1 = new Auswertungsposition("= Betriebsausgaben", "", "", 40, 499, 3499, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            // A second unlabelled row with -1 in the code slots, placed before the final result
            // row.
            ergEbene1 = new Auswertungsposition("", "", "", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);
            // The final row reuses 339/3339, the code shared with the overview's "Vorläufiger
            // Einnahmenüberschuss" row and the end of the Erfolgsrechnung list.
            ergEbene1 = new Auswertungsposition("= Vorläufiger Einnahmenüberschuss", "", "", 40, 339, 3339, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
            einnahmenueberschuss.Add(ergEbene1);


            // A constant key, returned with each new list and used as the Key for every
            // "Einnahmenüberschuss" report.
            return new KeyValuePair<string, List<Auswertungsposition>>("8db5439c-b916-4b89-973a-df0d083e3ef0", einnahmenueberschuss);
        }
        /// <summary>
        /// Builds the projection rows using the layout, codes and operators of
        /// GetListOfEinnahmenueberschuss, with AuswertungspositionHochrechnung instead of
        /// Auswertungsposition. Each row has three extra arguments before art: a boolean, a formula
        /// string and a footnote string. These carry the arithmetic and the notes shown with the
        /// projection.
        /// </summary>
        private KeyValuePair<string, List<AuswertungspositionHochrechnung>> GetListEinahmeueberschussWasWaereWenn()
        {
            var einnahmenueberschuss = new List<AuswertungspositionHochrechnung>();
            // The trailing arguments false, "", "" mark a row with no formula and no footnote. The
            // boolean is true on exactly the three rows that carry a non-empty formula string.
            var ergEbene1 = new AuswertungspositionHochrechnung("Praxiserlöse", 40, 29, 3029, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("+ Sonstige betriebliche Einnahmen", 40, 60, 3060, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("+ Zinsen und andere Finanzeinnahmen", 40, 240, 3240, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            // The footnote text says that extraordinary items are carried forward at 0. The same
            // note is attached to the matching expense row 290. The row itself passes no formula.
            ergEbene1 = new AuswertungspositionHochrechnung("+ Außerordentliche Einnahmen", 40, 280, 3280, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "*) AO Posten werden generell mit 0 fortgeschrieben, da diese Posten außerordentlich und unregelmäßig sind", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("+ Vereinnahmte Umsatzsteuer", 40, 312, 3312, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            // Carries a shorter note saying this item is carried forward at 0. The matching
            // expense row 316 carries the same note.
            ergEbene1 = new AuswertungspositionHochrechnung("+ Forderungseingänge und Ähnliches", 40, 313, 3313, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "*) Dieser Posten wird generell mit 0 fortgeschrieben", art);
            einnahmenueberschuss.Add(ergEbene1);
            // The formula lists the six income rows above by their "40." code prefix. With
            // Praxiserlöse 80000, other income 5000 and the remaining four at 0, Betriebseinnahmen
            // comes to 85000. Adding an income row without extending this string leaves it out of
            // the formula.
            ergEbene1 = new AuswertungspositionHochrechnung("= Betriebseinnahmen", 40, 399, 3399, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, "40.29 + 40.60 + 40.240 + 40.280 + 40.312 + 40.313", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            // The blank rows use the same -1 codes as in the grid list and pass false with empty
            // formula and footnote strings.
            ergEbene1 = new AuswertungspositionHochrechnung("", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            // Each expense row passes Minus in both Operatoren slots as in the grid list. The
            // total below nevertheless adds their codes with "+", so the formula works on the
            // amounts as listed.
            ergEbene1 = new AuswertungspositionHochrechnung("- Praxisbedarf und Laborleistungen", 40, 40, 3040, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("- Personalkosten", 40, 80, 3080, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("- Abschreibungen", 40, 220, 3220, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("- Sonstige Praxisausgaben", 40, 199, 3199, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("- Zinsen und andere Finanzausgaben", 40, 250, 3250, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("- Außerordentliche Ausgaben", 40, 290, 3290, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "*) AO Posten werden generell mit 0 fortgeschrieben, da diese Posten außerordentlich und unregelmäßig sind", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("- Gezahlte Vor- und Umsatzsteuer", 40, 315, 3315, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("- Gezahlte Verbindlichkeiten und Ähnliches", 40, 316, 3316, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "*) Dieser Posten wird generell mit 0 fortgeschrieben", art);
            einnahmenueberschuss.Add(ergEbene1);
            // Sums the eight expense codes with "+". With the eight amounts totalling 60000,
            // Betriebsausgaben is 60000, and the sign is applied once in the final formula rather
            // than per row. The code order in the string follows the row order above (40, 80, 220,
            // 199 ...).
            ergEbene1 = new AuswertungspositionHochrechnung("= Betriebsausgaben", 40, 499, 3499, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Minus, DisplayType.grid, Orientation.vertical, true, false, false, true, true, "40.40 + 40.80 + 40.220 + 40.199 + 40.250 + 40.290 + 40.315 + 40.316", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            ergEbene1 = new AuswertungspositionHochrechnung("", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, false, "", "", art);
            einnahmenueberschuss.Add(ergEbene1);
            // The result is the income total minus the expense total. With 85000 and 60000 from
            // the examples above, this gives 25000. Both operands are subtotal codes, so this
            // formula depends on the two formulas above rather than on individual rows.
            ergEbene1 = new AuswertungspositionHochrechnung("= Vorläufiger Einnahmenüberschuss", 40, 339, 3339, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, true, "40.399 - 40.499", "", art);
            einnahmenueberschuss.Add(ergEbene1);


            // A constant key, returned with each new list. Every "BWA Hochrechnung" report in this
            // class uses it as its Key.
            return new KeyValuePair<string, List<AuswertungspositionHochrechnung>>("56eb68a0-5012-4317-988b-a855b4f9b286", einnahmenueberschuss);
        }

        /// <summary>
        /// Builds the income-detail list: ten single income rows followed by a total. All rows use
        /// Operatoren.None with grid display and horizontal orientation, so no row is marked as
        /// added or subtracted.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfErtraeger()
        {
            var ertraeger = new List<Auswertungsposition>();
            // The second codes of these rows (11, 14, 16, 20, 24, 26) lie below the 29 that the
            // Praxiserlöse row uses elsewhere. The later rows reuse the codes of the "+" rows in
            // the Einnahmenüberschuss list (240, 280, 312, 313).
            var ergEbene1 = new Auswertungsposition("Kassenabrechnungen", "", "", 40, 11, 3011, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Privatabrechnungen", "", "", 40, 14, 3014, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Gutachten und sonstige Tätigkeiten", "", "", 40, 16, 3016, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Bestandsveränderungen fertige/unfertige Erz./Lstg.", "", "", 40, 20, 3020, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Eigenverbrauch (Kfz. und sonstige Lstg.)", "", "", 40, 24, 3024, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Andere sonstige betriebliche Einnahmen", "", "", 40, 26, 3026, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Zinsen und andere Finanzeinnahmen", "", "", 40, 240, 3240, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Außerordentliche Einnahmen", "", "", 40, 280, 3280, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Vereinnahmte Umsatzsteuer", "", "", 40, 312, 3312, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Forderungseingänge und Ähnliches", "", "", 40, 313, 3313, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            ertraeger.Add(ergEbene1);

            // The total row uses 399 for both codes instead of 399/3399 as in the
            // Einnahmenüberschuss list. It is the only row here with Formatting.Fat, and it is
            // added inline without the ergEbene1 variable.
            ertraeger.Add(new Auswertungsposition("Betriebseinnahmen", "", "", 40, 399, 399, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art));

            // A constant key, returned with each new list and used by every "Praxiseinnahmen"
            // report.
            return new KeyValuePair<string, List<Auswertungsposition>>("f0cea76e-2cbd-4809-b389-5d45d31a7291", ertraeger);
        }

        /// <summary>
        /// Builds the expense-detail list: fifteen single expense rows as chartSingle and a closing
        /// total as grid. Every row passes Minus as its second Operatoren argument and None as its
        /// first.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufwendungenImDetail()
        {
            var aufwendungenImDetail = new List<Auswertungsposition>();
            // The first two rows (41, 42) use codes just above the 40 that groups material costs
            // in the Erfolgsrechnung and Einnahmenüberschuss lists.
            var ergEbene1 = new Auswertungsposition("Praxis- und Laborbedarf", "", "", 40, 41, 3041, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Fremdlabor und andere Fremdleistungen", "", "", 40, 42, 3042, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Personalkosten", "", "", 40, 80, 3080, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Raumkosten", "", "", 40, 110, 3110, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Verwaltungskosten KZV/PZV", "", "", 40, 120, 3120, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Versicherungen/Beiträge", "", "", 40, 130, 3130, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Fahrzeugkosten", "", "", 40, 150, 3150, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Reise- und Fortbildungskosten", "", "", 40, 160, 3160, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            // Abschreibungen (220) stands between 160 and 180, so the rows are not sorted by code.
            // The order of the Add calls decides the order of the rows.
            ergEbene1 = new Auswertungsposition("Abschreibungen", "", "", 40, 220, 3220, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Kosten der Praxiseinrichtung", "", "", 40, 180, 3180, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Allgemeine Kosten", "", "", 40, 190, 3190, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Zins- und Finanzaufwendungen", "", "", 40, 250, 3250, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Außerordentliche Aufwendungen", "", "", 40, 290, 3290, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Gezahlte Vor- und Umsatzsteuer", "", "", 40, 315, 3315, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("Gezahlte Verbindlichkeiten und Ähnliches", "", "", 40, 316, 3316, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            aufwendungenImDetail.Add(ergEbene1);
            // The total repeats 499 for both codes, mirroring the 399/399 total in the income
            // detail list. It is the only row of this list built as grid with Formatting.Fat.
            aufwendungenImDetail.Add(new Auswertungsposition("Betriebsausgaben", "", "", 40, 499, 499, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art));

            // A constant key, returned with each new list and used by every "Praxisausgaben"
            // report.
            return new KeyValuePair<string, List<Auswertungsposition>>("234307e2-82fa-4071-8107-71dfcf3e5258", aufwendungenImDetail);
        }

        /// <summary>
        /// Builds the liquidity statement: opening balance (Operatoren.R1), a header row (R2), four
        /// change rows (N1 to N4), their sum (Equal) and the closing balance (R3), with unlabelled
        /// rows around the change block. R1, R2, R3 and N1 to N4 appear only in this and the
        /// Kapitalgesellschaft list.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfLiquiditaet()
        {
            var liquiditaet = new List<Auswertungsposition>();
            // The opening balance has the codes 8250, 8251, 8251, following the same pattern as
            // the change rows below. In that pattern the second and third codes are equal and one
            // higher than the first.
            var ergEbene1 = new Auswertungsposition("I. Liquide Mittel (Anfangsbestand)", "", "", 40, 8250, 8251, 8251, 0, Operatoren.R1, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            // An unlabelled row with -1 codes as grid, although the surrounding rows are
            // chartSingle.
            ergEbene1 = new Auswertungsposition("", "", "", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            // The header row passes -1 in the 40 slot but 1 as its first code. This distinguishes
            // it from the fully blank rows, which pass -1 in both.
            ergEbene1 = new Auswertungsposition("II. Liquiditätsveränderungen aus:", "", "", -1, 1, 0, 0, 0, Operatoren.R2, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            // The four change rows each pass true as their first boolean, as the opening balance
            // does. For each of them the second and third codes are one below the first, for
            // example 8253, 8252, 8252.
            ergEbene1 = new Auswertungsposition("1. laufender Geschäftstätigkeit", "", "", 40, 8253, 8252, 8252, 0, Operatoren.N1, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("2. Anlagenverkäufen - Investitionen", "", "", 40, 8255, 8254, 8254, 0, Operatoren.N2, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("3. Neuverschuldung - Tilgung", "", "", 40, 8257, 8256, 8256, 0, Operatoren.N3, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("4. Einlagen - Entnahmen", "", "", 40, 8259, 8258, 8258, 0, Operatoren.N4, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            // The sum row follows the same code pattern (8231, 8230, 8230). Its first boolean is
            // false, unlike the four rows it totals.
            ergEbene1 = new Auswertungsposition("= Summe der Liquiditätsveränderung", "", "", 40, 8231, 8230, 8230, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("", "", "", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            // The closing balance sets only its first code (8260), the same as the "Liquide
            // Mittel" row of the plain overview list. The other two codes are 0.
            ergEbene1 = new Auswertungsposition("III. Liquide Mittel (Endbestand)", "", "", 40, 8260, 0, 0, 0, Operatoren.R3, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            // A constant key, returned with each new list and used by the non-Kapitalgesellschaft
            // builders.
            return new KeyValuePair<string, List<Auswertungsposition>>("cae4e7d6-fb1a-4085-a6da-a83794544b58", liquiditaet);
        }

        /// <summary>
        /// Builds the same ten rows as GetListOfLiquiditaet with identical codes, operators and
        /// flags. Only the fourth change row's label and the returned key differ, so changes to one
        /// list have to be repeated here by hand.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfLiquiditaetKapitalgesellschaft()
        {
            var liquiditaet = new List<Auswertungsposition>();
            var ergEbene1 = new Auswertungsposition("I. Liquide Mittel (Anfangsbestand)", "", "", 40, 8250, 8251, 8251, 0, Operatoren.R1, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("", "", "", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("II. Liquiditätsveränderungen aus:", "", "", -1, 1, 0, 0, 0, Operatoren.R2, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("1. laufender Geschäftstätigkeit", "", "", 40, 8253, 8252, 8252, 0, Operatoren.N1, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("2. Anlagenverkäufen - Investitionen", "", "", 40, 8255, 8254, 8254, 0, Operatoren.N2, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("3. Neuverschuldung - Tilgung", "", "", 40, 8257, 8256, 8256, 0, Operatoren.N3, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            // The one row that differs from the standard liquidity list: the label reads
            // "Ausschüttungen" where the other list reads "Entnahmen", with the same codes 8259,
            // 8258, 8258 and operator N4.
            ergEbene1 = new Auswertungsposition("4. Einlagen - Ausschüttungen", "", "", 40, 8259, 8258, 8258, 0, Operatoren.N4, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("= Summe der Liquiditätsveränderung", "", "", 40, 8231, 8230, 8230, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("", "", "", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("III. Liquide Mittel (Endbestand)", "", "", 40, 8260, 0, 0, 0, Operatoren.R3, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art);
            liquiditaet.Add(ergEbene1);
            // A separate constant key, so reports built from this list can be told apart from the
            // standard liquidity report by key.
            return new KeyValuePair<string, List<Auswertungsposition>>("29c2e30b-b677-452c-b491-110b387d2f98", liquiditaet);
        }

        /// <summary>
        /// Builds the withdrawals grid. Gross withdrawals minus deposits give net withdrawals
        /// (629), followed by six indented "davon" breakdown rows. After a blank row, the surplus
        /// minus net withdrawals gives over- or under-withdrawals (699), and the withdrawal ratio
        /// closes the list. The codes 629/3629 appear twice, once as a total and once as a
        /// subtrahend.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfEntnahmen()
        {
            var entnahmen = new List<Auswertungsposition>();
            // Unlike every other row in this class, this one passes true as its second boolean. It
            // also passes false as its last boolean and sets only its first code (8190).
            var ergEbene1 = new Auswertungsposition("Entnahmen", "", "", 40, 8190, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, true, false, false, art);
            entnahmen.Add(ergEbene1);
            // Deposits use Minus as the first Operatoren argument and Plus as the second. Like the
            // row above, this row sets only one code and passes false as the last boolean.
            ergEbene1 = new Auswertungsposition("- Einlagen", "", "", 40, 8180, 0, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, false, art);
            entnahmen.Add(ergEbene1);
            // Net withdrawals get Equal with FatRow and Minus as the second operator. The same
            // codes reappear as the subtrahend further down, so the value shown here feeds the
            // over- or under-withdrawal calculation.
            ergEbene1 = new Auswertungsposition("= Nettoentnahmen", "", "", 40, 629, 3629, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            // The "davon" rows are indented with four leading spaces in their labels and use
            // Operatoren.None. They break down net withdrawals without being part of the sum
            // chain.
            ergEbene1 = new Auswertungsposition("    davon für private Steuern", "", "", 40, 710, 3710, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("    davon für Sonderausgaben", "", "", 40, 720, 3720, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("    davon für Spenden", "", "", 40, 730, 3730, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("    davon für außergewöhnliche Belastungen", "", "", 40, 740, 3740, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("    davon für Eigenverbrauch", "", "", 40, 750, 3750, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("    davon für private Grundstücke", "", "", 40, 789, 3789, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("    davon Rest ohne Verwendung", "", "", 40, 792, 3792, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            ergEbene1 = new Auswertungsposition("", "", "", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            // This surplus row uses 601/3601, not the 339/3339 that the same label uses in the
            // overview, Einnahmenüberschuss and Erfolgsrechnung lists.
            ergEbene1 = new Auswertungsposition("Vorläufiger Einnahmenüberschuss", "", "", 40, 601, 3601, 0, 0, Operatoren.None, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            entnahmen.Add(ergEbene1);
            // The leading space in the label is part of the text and is kept as written. By the
            // labels, a surplus of 50000 minus net withdrawals of 42000 gives 8000 in the row
            // below.
            ergEbene1 = new Auswertungsposition(" - Nettoentnahmen", "", "", 40, 629, 3629, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
            entnahmen.Add(ergEbene1);
            // Result of the two rows above, with Equal and FatRow. Its first boolean is false,
            // while both operand rows pass true.
            ergEbene1 = new Auswertungsposition(" = Über-/Unterentnahmen", "", "", 40, 699, 3699, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art);
            entnahmen.Add(ergEbene1);
            // The ratio row uses the codes 3629, 3628, 3628 and the 1 and true third boolean of
            // the other "in %" rows. Here it is placed in a grid with Operatoren.None.
            ergEbene1 = new Auswertungsposition("Entnahmequote in %", "", "", 40, 3629, 3628, 3628, 1, Operatoren.None, Formatting.FatRow, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, true, true, art);
            entnahmen.Add(ergEbene1);
            // A constant key, returned with each new list and used by every "Entnahmen im Detail"
            // report.
            return new KeyValuePair<string, List<Auswertungsposition>>("0edda225-4530-490a-99bd-487840b226fd", entnahmen);
        }
    }
}
