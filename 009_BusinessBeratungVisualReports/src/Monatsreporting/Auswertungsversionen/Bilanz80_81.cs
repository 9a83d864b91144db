/*
 * Assembles the report sections for the Bilanz_80_81 evaluation. Each public method returns a
 * fresh list of Auswertung objects. Each Auswertung is fed by one private builder that returns a
 * KeyValuePair of a literal identifier string and an ordered list of row definitions. The public
 * methods differ only in which sections they include: the Kapitalgesellschaft variants use a
 * second liquidity builder, and the OhneEntnahmen variants leave out Entnahmen im Detail. Each Www
 * variant calls its base method and appends a BWA Hochrechnung section built from
 * AuswertungspositionHochrechnung rows. No state is shared between calls except the constant art,
 * which every section and row receives.
 */
using System.Collections.Generic;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants;

namespace Business.Beratung.VisualReports.Monatsreporting.Auswertungsversionen
{
    /// <summary>
    /// Holds no instance state besides a constant, so its methods can be called in any order and on
    /// any instance; each call rebuilds every list from literals.
    /// </summary>
    class Bilanz80_81
    {
        /// <summary>
        /// Tag passed as art to every Auswertung and every row built in this class, so changing it
        /// retags all sections and rows at once.
        /// </summary>
        private const string art = "Bilanz_80_81";

        /// <summary>
        /// Builds the six standard sections in this order: Auf einen Blick, Erfolgsrechnung,
        /// Praxiseinnahmen, Praxisausgaben, Liquiditätsentwicklung, Entnahmen im Detail. Every
        /// section calls its builder twice, once for Value and once for Key. The pairing only holds
        /// because each builder returns the same literal key and an equivalent freshly built row
        /// list on every call. A builder whose key or rows depended on changing state would let the
        /// two calls disagree.
        /// </summary>
        public List<Auswertung> GetAuswertungen()
        {
            // A new list per call, so callers that append to the result (as the Www methods do)
            // never affect one another.
            var auswertungen = new List<Auswertung>();

            // Auf einen Blick is the only section in the class with SingleChart layout. It uses
            // the constructor overload that takes an extra integer after the layout (2 here). The
            // same argument set is repeated verbatim in every non-Www method, so a change here has
            // to be mirrored in the other three copies.
            var aufEinenBlickAuswertung = new Auswertung(
                "Auf einen Blick",
                GetListOfAufEinenBlick().Value,
                Constants.ReportLayout.SingleChart, 2,
                false,
                true, GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID
            );

            auswertungen.Add(aufEinenBlickAuswertung);

            // Uses the overload without the extra integer. Among the six standard sections, only
            // Erfolgsrechnung passes true as the first boolean; BWA Hochrechnung in the Www
            // methods does too.
            var erfolgsrechnung = new Auswertung(
                "Erfolgsrechnung",
                GetListOfErfolgsrechnung().Value,
                Constants.ReportLayout.Grid,
                true,
                true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID

                );

            auswertungen.Add(erfolgsrechnung);

            // Praxiseinnahmen reads its rows from GetListOfErtraeger and passes 2 as the extra
            // integer, while Praxisausgaben below passes 3. Apart from title, rows, key and
            // translation term, that integer is the only argument in which the two grid sections
            // differ.
            var praxiseinnahmen = new Auswertung(
                "Praxiseinnahmen",
                GetListOfErtraeger().Value,
                Constants.ReportLayout.Grid, 2,
                false,
                true, GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID
                );

            auswertungen.Add(praxiseinnahmen);

            var praxisausgaben = new Auswertung(
                "Praxisausgaben",
                GetListOfAufwendungenImDetail().Value,
                Constants.ReportLayout.Grid, 3,
                false,
                true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID
                );

            auswertungen.Add(praxisausgaben);

            // In the non-Kapitalgesellschaft methods Liquiditätsentwicklung is fed by
            // GetListOfLiquiditaet. The Kapitalgesellschaft methods pass
            // GetListOfLiquiditaetKapitalgesellschaft instead, with the same title, layout, flags
            // and translation term.
            var liquiditaetsentwicklung = new Auswertung(
                "Liquiditätsentwicklung",
                GetListOfLiquiditaet().Value,
                Constants.ReportLayout.Grid,
                false,
                true, GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID
                );

            auswertungen.Add(liquiditaetsentwicklung);

            // Entnahmen im Detail is added last, so in GetAuswertungenWww the BWA Hochrechnung
            // section becomes the seventh entry right after it.
            var entnahmenImDetail = new Auswertung(
                "Entnahmen im Detail",
                GetListOfEntnahmen().Value,
                Constants.ReportLayout.Grid,
                false,
                true, GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID
                );

            auswertungen.Add(entnahmenImDetail);

            return auswertungen;

        }
        /// <summary>
        /// Extends the standard list instead of copying it. This is harmless because
        /// GetAuswertungen builds a new list on each call, so adding the Hochrechnung section here
        /// never changes what another caller of GetAuswertungen receives. The result holds seven
        /// sections, with BWA Hochrechnung last.
        /// </summary>
        public List<Auswertung> GetAuswertungenWww()
        {
            var auswertungenWww = new List<Auswertung>();

            // The six standard sections come first; their order is the one fixed in
            // GetAuswertungen.
            var auswertungen = GetAuswertungen();


            // BWA Hochrechnung is the only section built from AuswertungspositionHochrechnung rows
            // and the only one with the Hochrechnung layout. Like the others, it calls its builder
            // twice to get the rows and the key.
            var bWAHochrechnungAuswertung = new Auswertung(
                "BWA Hochrechnung",
                GetListOfWasWaereWenn().Value,
                Constants.ReportLayout.Hochrechnung,
                true,
                true, GetListOfWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID
                );

            auswertungen.Add(bWAHochrechnungAuswertung);
            return auswertungen;
        }

        /// <summary>
        /// Same six sections in the same order as GetAuswertungen. The only difference is that
        /// Liquiditätsentwicklung is fed by GetListOfLiquiditaetKapitalgesellschaft, whose rows
        /// differ from the other liquidity builder only in the label of the fourth change row, and
        /// whose key literal is its own.
        /// </summary>
        public List<Auswertung> GetAuswertungenKapitalgesellschaft()
        {
            var auswertungen = new List<Auswertung>();

            var aufEinenBlickAuswertung = new Auswertung(
                "Auf einen Blick",
                GetListOfAufEinenBlick().Value,
                Constants.ReportLayout.SingleChart, 2,
                false,
                true, GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID
            );

            auswertungen.Add(aufEinenBlickAuswertung);

            var erfolgsrechnung = new Auswertung(
                "Erfolgsrechnung",
                GetListOfErfolgsrechnung().Value,
                Constants.ReportLayout.Grid,
                true,
                true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID

                );

            auswertungen.Add(erfolgsrechnung);

            var praxiseinnahmen = new Auswertung(
                "Praxiseinnahmen",
                GetListOfErtraeger().Value,
                Constants.ReportLayout.Grid, 2,
                false,
                true, GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID
                );

            auswertungen.Add(praxiseinnahmen);

            var praxisausgaben = new Auswertung(
                "Praxisausgaben",
                GetListOfAufwendungenImDetail().Value,
                Constants.ReportLayout.Grid, 3,
                false,
                true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID
                );

            auswertungen.Add(praxisausgaben);

            // The builder swap below is the single point where this method departs from
            // GetAuswertungen; title and translation term stay the same.
            var liquiditaetsentwicklung = new Auswertung(
                "Liquiditätsentwicklung",
                GetListOfLiquiditaetKapitalgesellschaft().Value,
                Constants.ReportLayout.Grid,
                false,
                true, GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID
                );

            auswertungen.Add(liquiditaetsentwicklung);

            var entnahmenImDetail = new Auswertung(
                "Entnahmen im Detail",
                GetListOfEntnahmen().Value,
                Constants.ReportLayout.Grid,
                false,
                true, GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID
                );

            auswertungen.Add(entnahmenImDetail);

            return auswertungen;
        }

        /// <summary>
        /// Appends the same BWA Hochrechnung section as GetAuswertungenWww, built from the same
        /// builder, so only the six base sections differ between the two Www variants.
        /// </summary>
        public List<Auswertung> GetAuswertungenKapitalgesellschaftWww()
        {
            var auswertungenWww = new List<Auswertung>();

            // Fresh list from the Kapitalgesellschaft base method; the Hochrechnung section is
            // appended after its six entries.
            var auswertungen = GetAuswertungenKapitalgesellschaft();


            var bWAHochrechnungAuswertung = new Auswertung(
                "BWA Hochrechnung",
                GetListOfWasWaereWenn().Value,
                Constants.ReportLayout.Hochrechnung,
                true,
                true, GetListOfWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID
                );

            auswertungen.Add(bWAHochrechnungAuswertung);
            return auswertungen;
        }

        /// <summary>
        /// Returns five sections: the first five of GetAuswertungen with identical arguments,
        /// leaving out Entnahmen im Detail, so Liquiditätsentwicklung is the last entry.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneEntnahmen()
        {
            var auswertungen = new List<Auswertung>();

            var aufEinenBlickAuswertung = new Auswertung(
                "Auf einen Blick",
                GetListOfAufEinenBlick().Value,
                Constants.ReportLayout.SingleChart, 2,
                false,
                true, GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID
            );

            auswertungen.Add(aufEinenBlickAuswertung);

            var erfolgsrechnung = new Auswertung(
                "Erfolgsrechnung",
                GetListOfErfolgsrechnung().Value,
                Constants.ReportLayout.Grid,
                true,
                true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID

                );

            auswertungen.Add(erfolgsrechnung);

            var praxiseinnahmen = new Auswertung(
                "Praxiseinnahmen",
                GetListOfErtraeger().Value,
                Constants.ReportLayout.Grid, 2,
                false,
                true, GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID
                );

            auswertungen.Add(praxiseinnahmen);

            var praxisausgaben = new Auswertung(
                "Praxisausgaben",
                GetListOfAufwendungenImDetail().Value,
                Constants.ReportLayout.Grid, 3,
                false,
                true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID
                );

            auswertungen.Add(praxisausgaben);

            var liquiditaetsentwicklung = new Auswertung(
                "Liquiditätsentwicklung",
                GetListOfLiquiditaet().Value,
                Constants.ReportLayout.Grid,
                false,
                true, GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID
                );

            auswertungen.Add(liquiditaetsentwicklung);


            return auswertungen;

        }
        /// <summary>
        /// Yields six sections. BWA Hochrechnung directly follows Liquiditätsentwicklung, as the
        /// sixth entry instead of the seventh it takes in GetAuswertungenWww.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneEntnahmenWww()
        {
            var auswertungenWww = new List<Auswertung>();

            // Five-section base list; the appended Hochrechnung section becomes entry six.
            var auswertungen = GetAuswertungenOhneEntnahmen();


            var bWAHochrechnungAuswertung = new Auswertung(
                "BWA Hochrechnung",
                GetListOfWasWaereWenn().Value,
                Constants.ReportLayout.Hochrechnung,
                true,
                true, GetListOfWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID
                );

            auswertungen.Add(bWAHochrechnungAuswertung);
            return auswertungen;
        }

        /// <summary>
        /// Combines both variations: five sections without Entnahmen im Detail, with
        /// Liquiditätsentwicklung fed by the Kapitalgesellschaft liquidity builder.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneEntnahmenKapitalgesellschaft()
        {
            var auswertungen = new List<Auswertung>();

            var aufEinenBlickAuswertung = new Auswertung(
                "Auf einen Blick",
                GetListOfAufEinenBlick().Value,
                Constants.ReportLayout.SingleChart, 2,
                false,
                true, GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID
            );

            auswertungen.Add(aufEinenBlickAuswertung);

            var erfolgsrechnung = new Auswertung(
                "Erfolgsrechnung",
                GetListOfErfolgsrechnung().Value,
                Constants.ReportLayout.Grid,
                true,
                true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID

                );

            auswertungen.Add(erfolgsrechnung);

            var praxiseinnahmen = new Auswertung(
                "Praxiseinnahmen",
                GetListOfErtraeger().Value,
                Constants.ReportLayout.Grid, 2,
                false,
                true, GetListOfErtraeger().Key, art, TranslationTerms.praxiseinnahmenPOID
                );

            auswertungen.Add(praxiseinnahmen);

            var praxisausgaben = new Auswertung(
                "Praxisausgaben",
                GetListOfAufwendungenImDetail().Value,
                Constants.ReportLayout.Grid, 3,
                false,
                true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.praxisausgabenPOID
                );

            auswertungen.Add(praxisausgaben);

            var liquiditaetsentwicklung = new Auswertung(
                "Liquiditätsentwicklung",
                GetListOfLiquiditaetKapitalgesellschaft().Value,
                Constants.ReportLayout.Grid,
                false,
                true, GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID
                );

            auswertungen.Add(liquiditaetsentwicklung);

            return auswertungen;
        }
        /// <summary>
        /// Six sections: the five from GetAuswertungenOhneEntnahmenKapitalgesellschaft followed by
        /// BWA Hochrechnung.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneEntnahmenKapitalgesellschaftWww()
        {
            var auswertungenWww = new List<Auswertung>();

            var auswertungen = GetAuswertungenOhneEntnahmenKapitalgesellschaft();


            var bWAHochrechnungAuswertung = new Auswertung(
                "BWA Hochrechnung",
                GetListOfWasWaereWenn().Value,
                Constants.ReportLayout.Hochrechnung,
                true,
                true, GetListOfWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID
                );

            auswertungen.Add(bWAHochrechnungAuswertung);
            return auswertungen;
        }

        /// <summary>
        /// Builds fourteen rows, all DisplayType.chartSingle and horizontal, each passing true as
        /// the first positional boolean. Several rows repeat numbers used in other builders.
        /// Praxis-Gesamtleistung (29, 3029) matches the first row of GetListOfErfolgsrechnung.
        /// Vorläufiger Gewinn/Verlust (339, 3339) matches Vorläufiger Jahreserfolg. The three rows
        /// from Anlagenverkäufe to Einlagen repeat triples of the liquidity builders. A change to
        /// one of these numbers should be checked against its counterpart.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufEinenBlick()
        {
            var auswertungspositionen = new List<Auswertungsposition>();

            var PraxisGesamtleistung = new Auswertungsposition(
                "Praxis-Gesamtleistung", "", "", (int)OE.Bilanz, 29, 3029, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(PraxisGesamtleistung);


            // Percentage row: 1 in the fourth numeric position and true in the third positional
            // boolean. Every row labelled 'in %' in this class passes true there, and every other
            // row passes false. The 1 also appears on both EBITDA rows, which are not percentages.
            var PraxisRohertragprozent = new Auswertungsposition(
                "Praxis-Rohertrag in %", "", "", (int)OE.Bilanz, 3049, 3049, 0, 1, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, true, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(PraxisRohertragprozent);
            
            
            // Personalquote passes Operatoren.Minus in the trailing operator position. In this
            // list so do Entnahmequote, Forderungen gegenüber Patienten and
            // Lieferantenverbindlichkeiten; all remaining rows pass Plus.
            var Personalquote = new Auswertungsposition(
                "Personalquote in %", "", "", (int)OE.Bilanz, 3080, 3080, 0, 1, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, true, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(Personalquote);

            // EBITDA passes 209 in both of the first two numeric positions instead of a pair like
            // 29/3029. The EBITDA row in GetListOfErfolgsrechnung uses exactly the same four
            // numbers.
            var ebitda = new Auswertungsposition(
                "EBITDA", "", "", (int)OE.Bilanz, 209, 209, 0, 1, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(ebitda);
            
            
            var ebitdaprozent = new Auswertungsposition(
                "EBITDA in %", "", "", (int)OE.Bilanz, 3209, 3209, 0, 1, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, true, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(ebitdaprozent);
            
            
            // Praxiserfolg (EBIT) in % uses 3229, which is the second number of the '=
            // Praxiserfolg (EBIT)' row in GetListOfErfolgsrechnung. The other percentage rows
            // follow the same pattern: 3049 for Rohertrag, 3080 for Personalquote, 3209 for
            // EBITDA.
            var PraxiserfolgProzent = new Auswertungsposition(
                "Praxiserfolg (EBIT) in %", "", "", (int)OE.Bilanz, 3229, 3229, 0, 1, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, true, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(PraxiserfolgProzent);
            
            // Uses 339/3339. These are the numbers of Vorläufiger Jahreserfolg in
            // GetListOfErfolgsrechnung and of Vorläufiger Einnahmenüberschuss in
            // GetListOfEinnahmenueberschuss.
            var VorläufigerGewinnVerlust = new Auswertungsposition(
                "Vorläufiger Gewinn/Verlust", "", "", (int)OE.Bilanz, 339, 3339, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(VorläufigerGewinnVerlust);

            // The only row before the liquidity rows with a nonzero third number (3628). Its first
            // number, 3629, is also the second number of both Nettoentnahmen rows in
            // GetListOfEntnahmen.
            var EntnahmequoteProzent = new Auswertungsposition(
              "Entnahmequote in %", "", "", (int)OE.Bilanz, 3629, 3629, 3628, 1, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
               DisplayType.chartSingle, Orientation.horizontal, true, false, true, showLastPeriod: true,
               art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(EntnahmequoteProzent);

            // Forderungen gegenüber Patienten (510/3510) and Lieferantenverbindlichkeiten
            // (520/3520) use numbers that no other builder in this class references, so these two
            // rows appear only in Auf einen Blick.
            var ForderungenPatienten = new Auswertungsposition(
                "Forderungen gegenüber Patienten", "", "", (int)OE.Bilanz, 510, 3510, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(ForderungenPatienten);

            var Lieferantenverbindlichkeiten = new Auswertungsposition(
                "Lieferantenverbindlichkeiten", "", "", (int)OE.Bilanz, 520, 3520, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(Lieferantenverbindlichkeiten);
            


            // The three rows from here to Einlagen - Entnahmen repeat, with identical triples,
            // change rows 2 to 4 of the liquidity builders: 8255/8254/8254, 8257/8256/8256 and
            // 8259/8258/8258. In each, the first number is one above the other two.
            var anlagenverkaeufeInvestitionen = new Auswertungsposition(
                "Anlagenverkäufe - Investitionen", "", "", (int)OE.Bilanz, 8255, 8254, 8254, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(anlagenverkaeufeInvestitionen);

            var NeuverschuldungTilgung = new Auswertungsposition(
                "Neuverschuldung - Tilgung", "", "", (int)OE.Bilanz, 8257, 8256, 8256, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(NeuverschuldungTilgung);

            var EinlagenEntnahmen = new Auswertungsposition(
                "Einlagen - Entnahmen", "", "", (int)OE.Bilanz, 8259, 8258, 8258, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(EinlagenEntnahmen);


            // Liquide Mittel breaks that pattern with 8260, 8260, 8261, where the third number is
            // the one above. 8260 is also the first number of the closing-balance row in both
            // liquidity builders, which pass zeros for the other two.
            var liquideMittel = new Auswertungsposition(
                "Liquide Mittel", "", "", (int)OE.Bilanz, 8260, 8260, 8261, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(liquideMittel);

            // Every builder has its own key literal. The two liquidity builders use different ones
            // even though their rows are nearly identical, so the key tells them apart.
            return new KeyValuePair<string, List<Auswertungsposition>>("5c3b6b3a-f238-43c4-8c42-b7e40f3cc759", auswertungspositionen);
        }
        /// <summary>
        /// Builds a result scheme in three blocks. Income rows prefixed '+' lead to '=
        /// BETRIEBSEINNAHMEN' (399/3399). After an empty row, expense rows prefixed '-' lead to '=
        /// BETRIEBSAUSGABEN' (499/3499). After another empty row comes the closing '= Vorläufiger
        /// Einnahmenüberschuss' (339/3339). Each row's label prefix matches its leading operator:
        /// '+' rows pass Plus, '-' rows Minus, '=' rows Equal, and the unprefixed first row None.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfEinnahmenueberschuss()
        {
            var auswertungspositionen = new List<Auswertungsposition>();

            // The first row uses Fat formatting and true as the first boolean. The other income
            // rows, including their total, pass false there.
            var praxiseinnahmenH1 = new Auswertungsposition(
                "Praxiserlöse", "", "", (int)OE.Bilanz, 29, 3029, 0, 0, Operatoren.None, Constants.Formatting.Fat, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(praxiseinnahmenH1);

            var sbe = new Auswertungsposition(
                "+ Sonstige betriebliche Einnahmen", "", "", (int)OE.Bilanz, 60, 3060, 0, 0, Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(sbe);

            // The income rows from here on pass Plus in both operator positions and use the n / n
            // + 3000 numbering, for example 240/3240 and 280/3280.
            var zfe = new Auswertungsposition(
                "+ Zinsen und andere Finanzeinnahmen", "", "", (int)OE.Bilanz, 240, 3240, 0, 0, Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(zfe);

            var aoe = new Auswertungsposition(
                "+ Außerordentliche Einnahmen", "", "", (int)OE.Bilanz, 280, 3280, 0, 0, Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(aoe);

            var usta = new Auswertungsposition(
               "+ Vereinnahmte Umsatzsteuer", "", "", (int)OE.Bilanz, 312, 3312, 0, 0, Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus,
                DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
               );
            auswertungspositionen.Add(usta);

            var fueae = new Auswertungsposition(
                 "+ Forderungseingänge und Ähnliches", "", "", (int)OE.Bilanz, 313, 3313, 0, 0, Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus,
                  DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
                 );
            auswertungspositionen.Add(fueae);

            var summes1 = new Auswertungsposition(
                "= BETRIEBSEINNAHMEN", "", "", (int)OE.Bilanz, 399, 3399, 0, 0, Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(summes1);

            // Row with an empty label, -1 in place of the OE.Bilanz value, -1 as the first number
            // and zeros elsewhere. The same shape appears in every builder that separates blocks;
            // copy it unchanged when another gap is needed.
            var leerH3 = new Auswertungsposition(
                "", "", "", -1, -1, 0, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(leerH3);

            // Expense rows pass Minus in both operator positions, the mirror of the Plus/Plus
            // income rows above.
            var prozessbedarfueb = new Auswertungsposition(
                "- Praxisbedarf und Laborleistungen", "", "", (int)OE.Bilanz, 40, 3040, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(prozessbedarfueb);

            var perso = new Auswertungsposition(
                "- Personalkosten", "", "", (int)OE.Bilanz, 80, 3080, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(perso);

            var abscheib = new Auswertungsposition(
                "- Abschreibungen", "", "", (int)OE.Bilanz, 220, 3220, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(abscheib);

            var sonstigeBetrAusgH3 = new Auswertungsposition(
                "- Sonstige Praxisausgaben", "", "", (int)OE.Bilanz, 199, 3199, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(sonstigeBetrAusgH3);

            // From the interest row on, every row of this list passes true as the first boolean,
            // including both totals after it. The four expense rows before it pass false.
            var zfausg = new Auswertungsposition(
                "- Zinsen und andere Finanzausgaben", "", "", (int)OE.Bilanz, 250, 3250, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(zfausg);

            var ausgordH3 = new Auswertungsposition(
                "- Außerordentliche Ausgaben", "", "", (int)OE.Bilanz, 290, 3290, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(ausgordH3);

            var vstgezH3 = new Auswertungsposition(
               "- Gezahlte Vor- und Umsatzsteuer", "", "", (int)OE.Bilanz, 315, 3315, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
               );
            auswertungspositionen.Add(vstgezH3);

            var gVUE = new Auswertungsposition(
                "- Gezahlte Verbindlichkeiten und Ähnliches", "", "", (int)OE.Bilanz, 316, 3316, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(gVUE);


            // The two operator arguments differ here: Equal for the leading one and Minus for the
            // trailing one, the same trailing value the expense rows above carry.
            var summes2 = new Auswertungsposition(
                "= BETRIEBSAUSGABEN", "", "", (int)OE.Bilanz, 499, 3499, 0, 0, Operatoren.Equal, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(summes2);

            var leerH4 = new Auswertungsposition(
                "", "", "", -1, -1, 0, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(leerH4);

            // The closing row uses FatRow, the formatting the other builders also give their final
            // result rows (Vorläufiger Jahreserfolg, Über-/Unterentnahmen).
            var vorlÖR = new Auswertungsposition(
               "= Vorläufiger Einnahmenüberschuss", "", "", (int)OE.Bilanz, 339, 3339, 0, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
               );
            auswertungspositionen.Add(vorlÖR);

            // Key literal of its own, returned together with the seventeen rows built above.
            var auswertung = new KeyValuePair<string, List<Auswertungsposition>>(
                "e804f1c6-b2ed-4956-a0ba-50dda728ad29",
                auswertungspositionen
                );

            return auswertung;


        }
        /// <summary>
        /// Builds the result cascade as a grid. Each '=' row comes after the rows its label derives
        /// it from. For example, Praxis-Gesamtleistung (29) minus Praxisbedarf (40) gives '=
        /// Praxis-Rohertrag' (49), and adding Sonstige betriebliche Erlöse (60) gives '=
        /// Betrieblicher Rohertrag' (69). GetListOfWasWaereWenn repeats most of these rows with
        /// formula texts that spell out the arithmetic, so a row added or renumbered here needs a
        /// matching change there.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfErfolgsrechnung()
        {
            var auswertungspositionen = new List<Auswertungsposition>();

            // Unprefixed starting row with Operatoren.None and Fat formatting; every row after it
            // carries a '-', '+', '=' or '+/-' prefix, except the 'davon' row.
            var praxiseinnahmenH1 = new Auswertungsposition(
                "Praxis-Gesamtleistung", "", "", (int)OE.Bilanz, 29, 3029, 0, 0, Operatoren.None, Constants.Formatting.Fat, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(praxiseinnahmenH1);

            var prozessbedarfueb = new Auswertungsposition(
                "- Praxisbedarf und Laborleistungen", "", "", (int)OE.Bilanz, 40, 3040, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(prozessbedarfueb);

            var praxisrohertrag = new Auswertungsposition(
                "= Praxis-Rohertrag", "", "", (int)OE.Bilanz, 49, 3049, 0, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(praxisrohertrag);

            // '+' row with Plus in both operator positions; it is the only addition between the
            // two Rohertrag totals.
            var bStbE = new Auswertungsposition(
                "+ Sonstige betriebliche Erlöse", "", "", (int)OE.Bilanz, 60, 3060, 0, 0, Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(bStbE);


            var BetrRohertr = new Auswertungsposition(
                "= Betrieblicher Rohertrag", "", "", (int)OE.Bilanz, 69, 3069, 0, 0, Operatoren.Equal, Constants.Formatting.Fat, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(BetrRohertr);

            // Personalaufwand (80) and Sonstige Praxisaufwendungen (199) are the two deductions
            // between Betrieblicher Rohertrag and the EBITDA row.
            var perso = new Auswertungsposition(
                "- Personalaufwand", "", "", (int)OE.Bilanz, 80, 3080, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(perso);

            var sonstedienstleists = new Auswertungsposition(
                "- Sonstige Praxisaufwendungen", "", "", (int)OE.Bilanz, 199, 3199, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(sonstedienstleists);

            // EBITDA is the only row in this list set to DisplayType.chartSingle with horizontal
            // orientation; all others are grid and vertical. Like the EBITDA row of
            // GetListOfAufEinenBlick, it passes 209 twice and 1 as the fourth number.
            var ebitda = new Auswertungsposition(
                "= Cashflow Praxiserfolg (EBITDA)", "", "", (int)OE.Bilanz, 209, 209, 0, 1, Operatoren.Equal, Constants.Formatting.Fat, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            // Appends '/Erfolgsrechnung' to the POID the constructor set. This is the only place
            // in the class where a row is changed after construction. The EBITDA row in
            // GetListOfAufEinenBlick, built from the same numbers, keeps its POID without the
            // suffix.
            ebitda.POID = ebitda.POID + @"/Erfolgsrechnung";
            auswertungspositionen.Add(ebitda);

            // Abschreibungen (220) is deducted after EBITDA, so the EBIT row below comes from
            // EBITDA minus this row.
            var abschereibungH4 = new Auswertungsposition(
                "- Abschreibungen", "", "", (int)OE.Bilanz, 220, 3220, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(abschereibungH4);

            // EBIT is row 229. The matching Hochrechnung row states it as 40.69 - 40.80 - 40.220 -
            // 40.199: Betrieblicher Rohertrag minus Personalaufwand, Abschreibungen and Sonstige
            // Praxisaufwendungen.
            var praxiserfolg = new Auswertungsposition(
                "= Praxiserfolg (EBIT)", "", "", (int)OE.Bilanz, 229, 3229, 0, 0, Operatoren.Plus, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(praxiserfolg);

            // Zins- und Finanzerfolg and AO Erfolg match their '+/-' labels with
            // Operatoren.PlusMinus, and both pass Plus as the trailing operator.
            var zinsFinErfolg = new Auswertungsposition(
                "+/- Zins- und Finanzerfolg", "", "", (int)OE.Bilanz, 259, 3259, 0, 0, Operatoren.PlusMinus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(zinsFinErfolg);

            var Erfolgpraxis = new Auswertungsposition(
                "= Erfolg der gewöhnlichen Praxistätigkeit", "", "", (int)OE.Bilanz, 269, 3269, 0, 0, Operatoren.Equal, Constants.Formatting.Fat, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(Erfolgpraxis);

            // AO Erfolg uses 309/3309 here. GetListOfWasWaereWenn uses 308/3308 for its AO row and
            // names 308 in its final formula, so the AO numbers are set separately in each list.
            var aoErfolg = new Auswertungsposition(
                "+/- AO Erfolg", "", "", (int)OE.Bilanz, 309, 3309, 0, 0, Operatoren.PlusMinus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(aoErfolg);

            // The 'davon' row has no sign prefix and passes Operatoren.None. Its Hochrechnung
            // counterpart is instead a '+/-' row with PlusMinus that the final formula adds in.
            var verrkalkH4 = new Auswertungsposition(
                "davon verrechnete kalkulatorische Kosten", "", "", (int)OE.Bilanz, 317, 3317, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(verrkalkH4);

            // Closing row with FatRow formatting. In the Hochrechnung list the same row is defined
            // as 40.269 + 40.308 + 40.317.
            var vorlJE = new Auswertungsposition(
                "= Vorläufiger Jahreserfolg", "", "", (int)OE.Bilanz, 339, 3339, 0, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(vorlJE);




            var auswertung = new KeyValuePair<string, List<Auswertungsposition>>(
                "065b21ff-2b63-4b75-abcc-6d6bb40e60eb",
                auswertungspositionen
                );

            return auswertung;

        }
        /// <summary>
        /// Builds the projection rows for BWA Hochrechnung. They largely mirror
        /// GetListOfErfolgsrechnung, but without the EBITDA row and with Abschreibungen before
        /// Sonstige Praxisaufwendungen. Result rows pass ermittelt: true with a formelKlartext that
        /// names source rows as '40.' followed by their first number; for example, '40.49 + 40.60'
        /// is row 49 plus row 60. The other rows pass ermittelt: false with an empty formula text.
        /// The Praxisbedarf row is the exception: it passes numeric formula arguments instead of a
        /// text.
        /// </summary>
        private KeyValuePair<string, List<AuswertungspositionHochrechnung>> GetListOfWasWaereWenn()
        {
            var auswertungspositionen = new List<AuswertungspositionHochrechnung>();

            // Starting row; ermittelt is false and the formula and exclusion texts are empty, so
            // it carries no derivation of its own.
            var praxiseinnahmenH1 = new AuswertungspositionHochrechnung(
                "Praxis-Gesamtleistung", (int)OE.Bilanz, 29, 3029, 0, 0, Operatoren.None, Constants.Formatting.Fat, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true, ermittelt: false,
                 formelKlartext: "", exklusionText: "", art: art
                );
            auswertungspositionen.Add(praxiseinnahmenH1);

            // Uses the overload with formelWert, formelIst and formelSollHaben instead of texts.
            // formelIst is 40, this row's own number; formelSollHaben is 29, the number of the
            // Praxis-Gesamtleistung row above; formelWert is 0. It is the only row here with
            // ermittelt: true and no formula text.
            var prozessbedarfueb = new AuswertungspositionHochrechnung(
                "- Praxisbedarf und Laborleistungen", (int)OE.Bilanz, 40, 3040, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 ermittelt: true,
                 formelWert: 0,
                 formelIst: 40,
                 formelSollHaben: 29,
                 art: art
                );
            auswertungspositionen.Add(prozessbedarfueb);

            // '40.29 - 40.40' is Gesamtleistung (29) minus Praxisbedarf (40), the relation the two
            // rows above form in GetListOfErfolgsrechnung.
            var praxisrohertrag = new AuswertungspositionHochrechnung(
                "= Praxis-Rohertrag", (int)OE.Bilanz, 49, 3049, 0, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 ermittelt: true,
                 formelKlartext: "40.29 - 40.40",
                 exklusionText: "", art: art
                );
            auswertungspositionen.Add(praxisrohertrag);

            var bStbE = new AuswertungspositionHochrechnung(
                "+ Sonstige betriebliche Erlöse", (int)OE.Bilanz, 60, 3060, 0, 0, Operatoren.Plus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 ermittelt: false, formelKlartext: "", exklusionText: "", art: art
                );
            auswertungspositionen.Add(bStbE);


            // '40.49 + 40.60' adds Sonstige betriebliche Erlöse (60) to the Praxis-Rohertrag (49)
            // row above it.
            var BetrRohertr = new AuswertungspositionHochrechnung(
                "= Betrieblicher Rohertrag", (int)OE.Bilanz, 69, 3069, 0, 0, Operatoren.Equal, Constants.Formatting.Fat, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 ermittelt: true,
                 formelKlartext: "40.49 + 40.60",
                 exklusionText: "", art: art
                );
            auswertungspositionen.Add(BetrRohertr);

            // The three cost rows from here on pass ermittelt: false; each is named in the EBIT
            // formula below.
            var perso = new AuswertungspositionHochrechnung(
                "- Personalaufwand", (int)OE.Bilanz, 80, 3080, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 ermittelt: false, formelKlartext: "", exklusionText: "", art: art
                );
            auswertungspositionen.Add(perso);
            var abscheib = new AuswertungspositionHochrechnung(
                "- Abschreibungen", (int)OE.Bilanz, 220, 3220, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 ermittelt: false, formelKlartext: "", exklusionText: "", art: art
                );
            auswertungspositionen.Add(abscheib);
            var sonstedienstleists = new AuswertungspositionHochrechnung(
                "- Sonstige Praxisaufwendungen", (int)OE.Bilanz, 199, 3199, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 ermittelt: false, formelKlartext: "", exklusionText: "", art: art
                );
            auswertungspositionen.Add(sonstedienstleists);


            // The EBIT formula '40.69 - 40.80 - 40.220 - 40.199' lists each deducted row
            // explicitly. Adding or removing a cost row between Betrieblicher Rohertrag and this
            // row therefore also needs a change to this text.
            var praxiserfolg = new AuswertungspositionHochrechnung(
                "= Praxiserfolg (EBIT)", (int)OE.Bilanz, 229, 3229, 0, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 ermittelt: true,
                 formelKlartext: "40.69 - 40.80 - 40.220 - 40.199",
                 exklusionText: "", art: art
                );
            auswertungspositionen.Add(praxiserfolg);

            var zFErfolg = new AuswertungspositionHochrechnung(
                "+/- Zins- und Finanzerfolg", (int)OE.Bilanz, 259, 3259, 0, 0, Operatoren.PlusMinus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 ermittelt: false, formelKlartext: "", exklusionText: "", art: art
                );
            auswertungspositionen.Add(zFErfolg);

            // '40.229 + 40.259' adds the Zins- und Finanzerfolg row (259) to EBIT (229); both are
            // rows of this list.
            var Erfolgpraxis = new AuswertungspositionHochrechnung(
                "= Erfolg der gewöhnlichen Praxistätigkeit", (int)OE.Bilanz, 269, 3269, 0, 0, Operatoren.Equal, Constants.Formatting.Fat, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 ermittelt: true,
                 formelKlartext: @"40.229 + 40.259",
                 exklusionText: "", art: art
                );
            auswertungspositionen.Add(Erfolgpraxis);

            // Uses 308/3308, not the 309/3309 of GetListOfErfolgsrechnung. It is the only row with
            // a non-empty exklusionText, which states that AO items are carried forward as 0
            // because they are extraordinary and irregular.
            var aOErfolg = new AuswertungspositionHochrechnung(
                "+/- AO Erfolg", (int)OE.Bilanz, 308, 3308, 0, 0, Operatoren.PlusMinus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 ermittelt: false, formelKlartext: "",
                 exklusionText: @"*) AO Posten werden generell mit 0 fortgeschrieben, da diese Posten außerordentlich und unregelmäßig sind",
                 art: art
                );
            auswertungspositionen.Add(aOErfolg);

            // A '+/-' row with PlusMinus and ermittelt: false. Its number 317 is the last term of
            // the closing formula.
            var vrvKalk = new AuswertungspositionHochrechnung(
                "+/- Verrechnete kalkulatorische Kosten", (int)OE.Bilanz, 317, 3317, 0, 0, Operatoren.PlusMinus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, false, false, false, showLastPeriod: true,
                 ermittelt: false, formelKlartext: "", exklusionText: "", art: art
                );
            auswertungspositionen.Add(vrvKalk);

            // The closing formula '40.269 + 40.308 + 40.317' names the three rows directly above
            // it, including this list's 308 AO row.
            var vorlJE = new AuswertungspositionHochrechnung(
                "= Vorläufiger Jahreserfolg", (int)OE.Bilanz, 339, 3339, 0, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.vertical, true, false, false, showLastPeriod: true,
                 ermittelt: true,
                 formelKlartext: @"40.269 + 40.308 + 40.317",
                 exklusionText: "", art: art
                );
            auswertungspositionen.Add(vorlJE);

            var auswertung = new KeyValuePair<string, List<AuswertungspositionHochrechnung>>(
                "5b565507-5c55-4d02-beff-5595209f264f",
                auswertungspositionen
                );


            return auswertung;
        }
        /// <summary>
        /// Lists the income breakdown as grid rows in horizontal orientation. The labels carry no
        /// sign prefix and each row passes Operatoren.None. The detail rows use the n / n + 3000
        /// pairs from 11/3011 to 280/3280, and the list ends with the Betriebseinnahmen total.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfErtraeger()
        {
            var auswertungspositionen = new List<Auswertungsposition>();

            // First boolean true on every row of this list, total included.
            var haeufigPrivat = new Auswertungsposition(
                "Kassenabrechnungen", "", "", (int)OE.Bilanz, 11, 3011, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                  art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(haeufigPrivat);

            var nichtHaeufig = new Auswertungsposition(
                "Privatabrechnungen", "", "", (int)OE.Bilanz, 14, 3014, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true, art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(nichtHaeufig);

            var gutachtenOSonst = new Auswertungsposition(
               "Gutachten und sonstige Tätigkeiten", "", "", (int)OE.Bilanz, 16, 3016, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
               );
            auswertungspositionen.Add(gutachtenOSonst);

            var bestandsveraenderung = new Auswertungsposition(
                "Bestandsveränderungen fertige/unfertige Erz./Lstg.", "", "", (int)OE.Bilanz, 20, 3020, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(bestandsveraenderung);

            var eigenverbrLstg = new Auswertungsposition(
                "Eigenverbrauch (Kfz. und sonstige Lstg.)", "", "", (int)OE.Bilanz, 24, 3024, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(eigenverbrLstg);



            var sonstigeBetrEin = new Auswertungsposition(
                "Andere sonstige betriebliche Einnahmen", "", "", (int)OE.Bilanz, 26, 3026, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(sonstigeBetrEin);

            // Zinsen und andere Finanzeinnahmen (240) and Außerordentliche Einnahmen (280) reuse
            // the numbers of the '+' rows in GetListOfEinnahmenueberschuss.
            var zinsenFinanz = new Auswertungsposition(
                "Zinsen und andere Finanzeinnahmen", "", "", (int)OE.Bilanz, 240, 3240, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(zinsenFinanz);

            var ausszOrdEin = new Auswertungsposition(
                "Außerordentliche Einnahmen", "", "", (int)OE.Bilanz, 280, 3280, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(ausszOrdEin);

            // The total uses 399, the number of '= BETRIEBSEINNAHMEN' in
            // GetListOfEinnahmenueberschuss. Here it fills both numeric positions instead of
            // 399/3399, and the row uses Fat formatting.
            var einn = new Auswertungsposition(
                "Betriebseinnahmen", "", "", (int)OE.Bilanz, 399, 399, 0, 0, Operatoren.None, Constants.Formatting.Fat, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(einn);

            var auswertung = new KeyValuePair<string, List<Auswertungsposition>>(
                "6f48d831-35e5-4cd4-a0bd-9946d65b8e14",
                auswertungspositionen
                );

            return auswertung;
        }
        /// <summary>
        /// Lists the expense breakdown: thirteen chartSingle rows followed by a Betriebsausgaben
        /// total. Every row passes Operatoren.None as its leading operator and Minus as its
        /// trailing operator. The rows are not sorted by number; Abschreibungen (220) sits between
        /// Reise- und Fortbildungskosten (160) and Kosten der Praxiseinrichtung (180), so list
        /// order is independent of the numbers.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufwendungenImDetail()
        {
            var auswertungspositionen = new List<Auswertungsposition>();

            // Praxis- und Laborbedarf (41) and Fremdlabor (42) use numbers next to the 40 of the
            // Praxisbedarf row in the result lists.
            var materialaufwand = new Auswertungsposition(
                "Praxis- und Laborbedarf", "", "", (int)OE.Bilanz, 41, 3041, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                  art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(materialaufwand);

            var bezahlteLeistungen = new Auswertungsposition(
                "Fremdlabor und andere Fremdleistungen", "", "", (int)OE.Bilanz, 42, 3042, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(bezahlteLeistungen);

            // Personalkosten (80), Abschreibungen (220), Zins- und Finanzaufwendungen (250) and
            // Außerordentliche Aufwendungen (290) reuse numbers from the cascade lists. The other
            // detail rows here (110 to 190) appear only in this builder.
            var personalkosten = new Auswertungsposition(
                "Personalkosten", "", "", (int)OE.Bilanz, 80, 3080, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(personalkosten);


            var raumkosten = new Auswertungsposition(
                "Raumkosten", "", "", (int)OE.Bilanz, 110, 3110, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(raumkosten);

            var verwaltungskostenKassen = new Auswertungsposition(
                "Verwaltungskosten KZV/PZV", "", "", (int)OE.Bilanz, 120, 3120, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(verwaltungskostenKassen);

            var versicherungenBeitraege = new Auswertungsposition(
                 "Versicherungen/Beiträge", "", "", (int)OE.Bilanz, 130, 3130, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                  DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                  art: art, XmlHasFormula: false
                 );
            auswertungspositionen.Add(versicherungenBeitraege);


            var fahrzeugkosten = new Auswertungsposition(
              "Fahrzeugkosten", "", "", (int)OE.Bilanz, 150, 3150, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
               DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
              );
            auswertungspositionen.Add(fahrzeugkosten);

            var reiseUndFortbildungskosten = new Auswertungsposition(
              "Reise- und Fortbildungskosten", "", "", (int)OE.Bilanz, 160, 3160, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
               DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
              );
            auswertungspositionen.Add(reiseUndFortbildungskosten);

            var abschreibungen = new Auswertungsposition(
               "Abschreibungen", "", "", (int)OE.Bilanz, 220, 3220, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
               );
            auswertungspositionen.Add(abschreibungen);

            var raumeinrichtung = new Auswertungsposition(
                "Kosten der Praxiseinrichtung", "", "", (int)OE.Bilanz, 180, 3180, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(raumeinrichtung);

            var teilreg = new Auswertungsposition(
                "Allgemeine Kosten", "", "", (int)OE.Bilanz, 190, 3190, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(teilreg);

            var zinsenFinanz = new Auswertungsposition(
                "Zins- und Finanzaufwendungen", "", "", (int)OE.Bilanz, 250, 3250, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(zinsenFinanz);

            var ausserordAufwendung = new Auswertungsposition(
                "Außerordentliche Aufwendungen", "", "", (int)OE.Bilanz, 290, 3290, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(ausserordAufwendung);

            // The total is the only grid row in this list. It passes 499 twice, mirroring the 399
            // total of GetListOfErtraeger.
            var gesamtKosten = new Auswertungsposition(
                "Betriebsausgaben", "", "", (int)OE.Bilanz, 499, 499, 0, 0, Operatoren.None, Constants.Formatting.Fat, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(gesamtKosten);

            var auswertung = new KeyValuePair<string, List<Auswertungsposition>>(
                "6fec70c7-762d-409b-9a7e-3606abe677da",
                auswertungspositionen
                );

            return auswertung;
        }
        /// <summary>
        /// Builds the liquidity bridge: an opening balance (R1), a heading row (R2), four change
        /// rows (N1 to N4), their sum (Equal) and the closing balance (R3), with two empty rows in
        /// between. The leading operator position carries these R and N markers instead of Plus or
        /// Minus. The change rows use triples whose first number is one above the other two
        /// (8253/8252/8252 up to 8259/8258/8258), as does the sum row (8231/8230/8230).
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfLiquiditaet()
        {
            var auswertungspositionen = new List<Auswertungsposition>();

            // Passes 8250 followed by 8251 twice. It is the only triple in this list whose first
            // number is below the other two.
            var liquiditaetAnfang = new Auswertungsposition(
                "I. Praxisliquidität (Anfangsbestand)", "", "", (int)OE.Bilanz, 8250, 8251, 8251, 0, Operatoren.R1, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                art: art,
                 XmlHasFormula: false
                );
            auswertungspositionen.Add(liquiditaetAnfang);

            // Empty-row shape shared with the other builders; the second one sits before the
            // closing balance.
            var leerLiq1 = new Auswertungsposition(
                "", "", "", -1, -1, 0, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(leerLiq1);


            // Passes -1 in place of the OE.Bilanz value and 1 as the first number. Only this row
            // and its copy in the other liquidity builder use that combination. Its label ends in
            // a colon and introduces the numbered rows below.
            var uberschuss = new Auswertungsposition(
                "II. Liquiditätsveränderungen aus:", "", "", -1, 1, 0, 0, 0, Operatoren.R2, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(uberschuss);

            // Change rows 1 to 4 pass true as the first boolean, as the opening balance does. The
            // sum and the closing balance pass false.
            var cashflow = new Auswertungsposition(
                "1. laufender Praxistätigkeit (Cashflow)", "", "", (int)OE.Bilanz, 8253, 8252, 8252, 0, Operatoren.N1, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(cashflow);

            var anlagenverkaeufeInvestition = new Auswertungsposition(
                "2. Anlagenverkäufen - Investitionen", "", "", (int)OE.Bilanz, 8255, 8254, 8254, 0, Operatoren.N2, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(anlagenverkaeufeInvestition);

            var neuverschuldungTilgung = new Auswertungsposition(
               "3. Neuverschuldung - Tilgung", "", "", (int)OE.Bilanz, 8257, 8256, 8256, 0, Operatoren.N3, Constants.Formatting.None, Constants.Operatoren.Plus,
                DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
               );
            auswertungspositionen.Add(neuverschuldungTilgung);

            var entnahmen = new Auswertungsposition(
                "4. Einlagen - Entnahmen/Ausschüttungen", "", "", (int)OE.Bilanz, 8259, 8258, 8258, 0, Operatoren.N4, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(entnahmen);

            // The sum row has Operatoren.Equal and FatRow formatting, with the triple
            // 8231/8230/8230.
            var summeLiquiditaetsveraenderung = new Auswertungsposition(
               "= Summe der Liquiditätsveränderung", "", "", (int)OE.Bilanz, 8231, 8230, 8230, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                DisplayType.chartSingle, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
               );
            auswertungspositionen.Add(summeLiquiditaetsveraenderung);

            var leerLiq2 = new Auswertungsposition(
                "", "", "", -1, -1, 0, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(leerLiq2);


            // Passes 8260 with zeros for the other two numbers. 8260 is also the first number of
            // the Liquide Mittel row in GetListOfAufEinenBlick.
            var liquiditaetEnde = new Auswertungsposition(
                "III. Praxisliquidität (Endbestand)", "", "", (int)OE.Bilanz, 8260, 0, 0, 0, Operatoren.R3, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art,
                 XmlHasFormula: false
                );
            auswertungspositionen.Add(liquiditaetEnde);


            var auswertung = new KeyValuePair<string, List<Auswertungsposition>>(
                "ee92cbec-13f4-4a9b-9c32-92ae086a6805",
                auswertungspositionen
                );

            return auswertung;


        }
        /// <summary>
        /// Same rows, numbers and order as GetListOfLiquiditaet. Only the label of the fourth
        /// change row ('4. Einlagen - Ausschüttungen' instead of '4. Einlagen -
        /// Entnahmen/Ausschüttungen') and the key literal differ, so structural changes have to be
        /// made in both builders.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfLiquiditaetKapitalgesellschaft()
        {
            var auswertungspositionen = new List<Auswertungsposition>();

            var liquiditaetAnfang = new Auswertungsposition(
                "I. Praxisliquidität (Anfangsbestand)", "", "", (int)OE.Bilanz, 8250, 8251, 8251, 0, Operatoren.R1, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                art: art,
                 XmlHasFormula: false
                );
            auswertungspositionen.Add(liquiditaetAnfang);

            var leerLiq1 = new Auswertungsposition(
                "", "", "", -1, -1, 0, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(leerLiq1);


            var uberschuss = new Auswertungsposition(
                "II. Liquiditätsveränderungen aus:", "", "", -1, 1, 0, 0, 0, Operatoren.R2, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(uberschuss);

            var cashflow = new Auswertungsposition(
                "1. laufender Praxistätigkeit (Cashflow)", "", "", (int)OE.Bilanz, 8253, 8252, 8252, 0, Operatoren.N1, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(cashflow);

            var anlagenverkaeufeInvestition = new Auswertungsposition(
                "2. Anlagenverkäufen - Investitionen", "", "", (int)OE.Bilanz, 8255, 8254, 8254, 0, Operatoren.N2, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(anlagenverkaeufeInvestition);

            var neuverschuldungTilgung = new Auswertungsposition(
               "3. Neuverschuldung - Tilgung", "", "", (int)OE.Bilanz, 8257, 8256, 8256, 0, Operatoren.N3, Constants.Formatting.None, Constants.Operatoren.Plus,
                DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
               );
            auswertungspositionen.Add(neuverschuldungTilgung);

            var entnahmen = new Auswertungsposition(
                "4. Einlagen - Ausschüttungen", "", "", (int)OE.Bilanz, 8259, 8258, 8258, 0, Operatoren.N4, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, true, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(entnahmen);

            var summeLiquiditaetsveraenderung = new Auswertungsposition(
               "= Summe der Liquiditätsveränderung", "", "", (int)OE.Bilanz, 8231, 8230, 8230, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                DisplayType.chartSingle, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
               );
            auswertungspositionen.Add(summeLiquiditaetsveraenderung);

            var leerLiq2 = new Auswertungsposition(
                "", "", "", -1, -1, 0, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(leerLiq2);


            var liquiditaetEnde = new Auswertungsposition(
                "III. Praxisliquidität (Endbestand)", "", "", (int)OE.Bilanz, 8260, 0, 0, 0, Operatoren.R3, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.chartSingle, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art,
                 XmlHasFormula: false
                );
            auswertungspositionen.Add(liquiditaetEnde);


            // A key literal distinct from GetListOfLiquiditaet's, so the two liquidity variants
            // differ by key even though the sections built from them share title and translation
            // term.
            var auswertung = new KeyValuePair<string, List<Auswertungsposition>>(
                "64bd2682-8f4b-4b30-a371-f0ff577be314",
                auswertungspositionen
                );

            return auswertung;
        }
        /// <summary>
        /// Builds the withdrawals section from grid rows in horizontal orientation, in three
        /// blocks. First, Entnahmen minus Einlagen gives '= Nettoentnahmen' (629/3629). Next comes
        /// the indented 'davon' breakdown. After an empty row, Vorläufiger Einnahmenüberschuss
        /// (601/3601) minus Nettoentnahmen gives '= Über-/Unterentnahmen' (699/3699). The
        /// Entnahmequote percentage row closes the list.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfEntnahmen()
        {
            var auswertungspositionen = new List<Auswertungsposition>();

            // Entnahmen (8190) and Einlagen (8180) pass zeros in the other numeric positions,
            // unlike the n / n + 3000 pairs of the rest of this list. Entnahmen is the only row in
            // the class that passes true as the second positional boolean.
            var entnahmenueberschussrechnung = new Auswertungsposition(
                "Entnahmen", "", "", (int)OE.Bilanz, 8190, 0, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, false, true, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(entnahmenueberschussrechnung);

            // A '-' row with Operatoren.Minus but Plus as the trailing operator. Entnahmen above
            // is the reverse, with None and Minus.
            var einlagenueberschussrechnung = new Auswertungsposition(
                "- Einlagen", "", "", (int)OE.Bilanz, 8180, 0, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(einlagenueberschussrechnung);


            // The sum row carries Equal with Minus as the trailing operator, the same trailing
            // value as Entnahmen.
            var summeEntnahmenEB = new Auswertungsposition(
                "= Nettoentnahmen", "", "", (int)OE.Bilanz, 629, 3629, 0, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(summeEntnahmenEB);

            // The 'davon' rows keep their leading spaces in the label and pass Operatoren.None
            // rather than a sign operator. Their numbers run from 710 to 792, each paired with n +
            // 3000.
            var davonprivSteuern = new Auswertungsposition(
                "    davon für private Steuern", "", "", (int)OE.Bilanz, 710, 3710, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(davonprivSteuern);

            var davonprivSonderaugaben = new Auswertungsposition(
                "    davon für Sonderausgaben", "", "", (int)OE.Bilanz, 720, 3720, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(davonprivSonderaugaben);

            var davonprivSpenden = new Auswertungsposition(
                "    davon für Spenden", "", "", (int)OE.Bilanz, 730, 3730, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(davonprivSpenden);

            var davonprivAgb = new Auswertungsposition(
                "    davon für außergewöhnliche Belastungen", "", "", (int)OE.Bilanz, 740, 3740, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(davonprivAgb);

            var davonpriveigenverbrauch = new Auswertungsposition(
                "    davon für Eigenverbrauch", "", "", (int)OE.Bilanz, 750, 3750, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(davonpriveigenverbrauch);

            var davonprivPrivGrund = new Auswertungsposition(
                "    davon für private Grundstücke", "", "", (int)OE.Bilanz, 789, 3789, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(davonprivPrivGrund);

            var davonprivRest = new Auswertungsposition(
                "    davon Rest ohne Verwendung", "", "", (int)OE.Bilanz, 792, 3792, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(davonprivRest);

            var leerH5 = new Auswertungsposition(
                "", "", "", -1, -1, 0, 0, 0, Operatoren.None, Constants.Formatting.None, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                 art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(leerH5);

            // Unprefixed row with Operatoren.None and FatRow formatting. It uses 601/3601, which
            // appear nowhere else in this class.
            var vorlEinnahmeueberschuss = new Auswertungsposition(
                "Vorläufiger Einnahmenüberschuss", "", "", (int)OE.Bilanz, 601, 3601, 0, 0, Operatoren.None, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(vorlEinnahmeueberschuss);

            // Nettoentnahmen appears a second time with the same 629/3629, now as a '-' row with
            // Minus. It is a separate object from the sum row above, so changing one does not
            // change the other.
            var sumentnahmen = new Auswertungsposition(
                " - Nettoentnahmen", "", "", (int)OE.Bilanz, 629, 3629, 0, 0, Operatoren.Minus, Constants.Formatting.None, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.horizontal, true, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(sumentnahmen);

            // The result of the reconciliation block: Equal with Plus as trailing operator and
            // FatRow formatting.
            var ueberunterentnahmen = new Auswertungsposition(
                " = Über-/Unterentnahmen", "", "", (int)OE.Bilanz, 699, 3699, 0, 0, Operatoren.Equal, Constants.Formatting.FatRow, Constants.Operatoren.Plus,
                 DisplayType.grid, Constants.Orientation.horizontal, false, false, false, showLastPeriod: true,
                art: art, XmlHasFormula: false);
            auswertungspositionen.Add(ueberunterentnahmen);

            // Passes 3629, 3628, 3628 with FatRow formatting. The Entnahmequote row of
            // GetListOfAufEinenBlick passes 3629, 3629, 3628, so the two definitions are kept
            // separately.
            var entnahmequote = new Auswertungsposition(
                "Entnahmequote in %", "", "", (int)OE.Bilanz, 3629, 3628, 3628, 1, Operatoren.None, Constants.Formatting.FatRow, Constants.Operatoren.Minus,
                 DisplayType.grid, Constants.Orientation.horizontal, false, false, true, showLastPeriod: true,
                art: art, XmlHasFormula: false
                );
            auswertungspositionen.Add(entnahmequote);

            var auswertung = new KeyValuePair<string, List<Auswertungsposition>>(
                "08889beb-2265-42fd-a93f-963e6d03176e",
                auswertungspositionen
                );

            return auswertung;
        }
    }
}
