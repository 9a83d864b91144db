/*
 * Builds, as fixed data, the page and row definitions for evaluations of type "Bilanz" in several
 * variants. There is a base page set, and each Www method appends a BWA projection page to its
 * set. The Kapitalgesellschaft methods take their Auf-einen-Blick and liquidity rows from separate
 * builders, and the Ohne methods leave out either the Erfolgsrechnung or the Entnahmen page. Each
 * public method creates a new list of Auswertung objects in a fixed order. Each page gets its rows
 * and a key string from a private builder that returns them as a KeyValuePair. No figures are
 * computed here, and apart from the constant type tag no state is shared, so the methods can be
 * called in any order and any number of times.
 */
using System.Collections.Generic;
using Business.Beratung.VisualReports.Model;
using Business.Beratung.VisualReports.Helper;
using static Business.Beratung.VisualReports.Model.Constants;

namespace Business.Beratung.VisualReports.Monatsreporting.Auswertungsversionen
{
    /// <summary>
    /// Declares no instance fields, only a constant, so every instance behaves the same and each
    /// call returns newly constructed pages and rows that the caller may change freely.
    /// </summary>
    class AuswertungsBilanz
    {
        /// <summary>
        /// Type tag passed both to every Auswertung and to every row built in this class, so every
        /// page and position produced here carries the same value and changing it changes all of
        /// them at once.
        /// </summary>
        const string art = "Bilanz";
        /// <summary>
        /// Base page set with six pages: Auf einen Blick, Erfolgsrechnung, Erträge, Aufwendungen,
        /// Liquidität and Entnahmen, using the non-corporate Auf-einen-Blick and liquidity
        /// builders. Pages appear in the order they are added, so moving a region block moves the
        /// page in the result.
        /// </summary>
        public List<Auswertung> GetAuswertungen()
        {
            // A new list is created per call, so a caller that reorders or extends the result does
            // not affect later calls.
            var auswertungen = new List<Auswertung>();
            
            // One variable is reassigned for each page; the list keeps the references, so
            // reassigning after Add leaves earlier pages untouched.
            Auswertung auswertung;

            #region Auf einen Blick

            // The builder is called twice, once for the rows (Value) and once for the key (Key).
            // Each call constructs a new list, but the key is a constant string, so both calls
            // give the same key. This page uses the constructor overload that takes an extra
            // integer (2 here) and the SingleChart layout, unlike every other page in this method.
            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlick().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erfolgsrechnung

            // Uses the constructor overload without the integer argument. Its first flag is true,
            // while the other base pages pass false there, and its title, rows and POID are
            // identical in every method that includes this page.
            auswertung = new Auswertung("Erfolgsrechnung", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            // Same overload and integer 2 as the Auf-einen-Blick page, but laid out as a Grid.
            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            // The only page in the file that passes 3 as the integer argument.
            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            // Non-corporate liquidity rows, whose fourth change row is labelled for both Entnahmen
            // and Ausschüttungen; the corporate methods swap in
            // GetListOfLiquiditaetKapitalgesellschaft here under the same title and POID.
            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Entnahmen im Detail

            // The Entnahmen page is added last in this method; it is the page that the
            // Ohne-Entnahmen variants leave out.
            auswertung = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true, GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            // Always six pages; the result is never null or empty.
            return auswertungen;

        }

        /// <summary>
        /// Same six pages as GetAuswertungen, built from the same builders with the same arguments,
        /// followed by the BWA Hochrechnung page as seventh and last entry.
        /// </summary>
        public List<Auswertung> GetAuswertungenWww()
        {
            // New list per call, as in GetAuswertungen; nothing is cached between the plain and
            // the Www variants.
            var auswertungen = new List<Auswertung>();
            
            Auswertung auswertung;

            #region Auf einen Blick

            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlick().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erfolgsrechnung

            auswertung = new Auswertung("Erfolgsrechnung", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Entnahmen im Detail

            auswertung = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true, GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Was wäre Wenn

            // The projection builder returns rows of type AuswertungspositionHochrechnung rather
            // than Auswertungsposition, and they are paired with ReportLayout.Hochrechnung. The
            // title string passed is "BWA Hochrechnung", while the surrounding region label
            // differs, so search by the title when tracing this page. Like the Erfolgsrechnung
            // page, it passes true as its first flag.
            auswertung = new Auswertung("BWA Hochrechnung", GetListOfWasWaereWenn().Value, ReportLayout.Hochrechnung, true, true, GetListOfWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            // Seven pages: the base six plus the projection.
            return auswertungen;

        }

        /// <summary>
        /// Corporate variant of the base set. It has the same six pages, titles and POIDs, but the
        /// Auf-einen-Blick and liquidity pages take their rows and keys from the
        /// Kapitalgesellschaft builders. The Erfolgsrechnung, Erträge, Aufwendungen and Entnahmen
        /// pages use the same builders as the non-corporate sets.
        /// </summary>
        public List<Auswertung> GetAuswertungenKapitalgesellschaft()
        {
            var auswertungen = new List<Auswertung>();

            Auswertung auswertung;
            #region Auf einen Blick

            // Corporate Auf-einen-Blick rows. They differ from the non-corporate ones in one
            // sub-position, one label and the returned key, while the page title and POID stay the
            // same.
            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickKapitalgesellschaft().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlickKapitalgesellschaft().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erfolgsrechnung

            auswertung = new Auswertung("Erfolgsrechnung", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            // Corporate liquidity rows. The title and POID are unchanged, so the two liquidity
            // variants can be told apart only by the key the builder returns.
            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaetKapitalgesellschaft().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Entnahmen im Detail

            auswertung = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true, GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion


            // Six pages, in the same order as the non-corporate base set.
            return auswertungen;
        }

        /// <summary>
        /// Corporate page set of GetAuswertungenKapitalgesellschaft followed by the BWA
        /// Hochrechnung page. The projection rows come from the same builder that the non-corporate
        /// Www methods use.
        /// </summary>
        public List<Auswertung> GetAuswertungenKapitalgesellschaftWww()
        {
            var auswertungen = new List<Auswertung>();
            
            Auswertung auswertung;

            #region Auf einen Blick

            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickKapitalgesellschaft().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlickKapitalgesellschaft().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erfolgsrechnung

            auswertung = new Auswertung("Erfolgsrechnung", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaetKapitalgesellschaft().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Entnahmen im Detail

            auswertung = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true, GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion


            #region Was wäre Wenn

            // Same projection page as in the non-corporate Www methods, with no corporate-specific
            // projection rows.
            auswertung = new Auswertung("BWA Hochrechnung", GetListOfWasWaereWenn().Value, ReportLayout.Hochrechnung, true, true, GetListOfWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            // Seven pages.
            return auswertungen;
        }

        /// <summary>
        /// Base set without the Erfolgsrechnung page, giving five pages. The Erfolgsrechnung
        /// builder is not called here, so its two rows with a suffixed POID are absent from the
        /// result.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneErfolgsrechnung()
        {
            var auswertungen = new List<Auswertung>();
            
            Auswertung auswertung;

            #region Auf einen Blick

            // Unchanged Auf-einen-Blick page, which still includes the EBITDA and Vorläufiger
            // Gewinn/Verlust rows with the same number pairs that the Erfolgsrechnung would have
            // used.
            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlick().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Entnahmen im Detail

            auswertung = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true, GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            // Five pages, starting with Auf einen Blick and ending with Entnahmen.
            return auswertungen;

        }

        /// <summary>
        /// Base set without the Entnahmen page: five pages ending with Liquiditätsentwicklung. The
        /// Auf-einen-Blick builder is unchanged, so that page still contains the Entnahmequote row
        /// and the Einlagen - Entnahmen row.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneEntnahmen()
        {
            var auswertungen = new List<Auswertung>();
            
            Auswertung auswertung;

            #region Auf einen Blick

            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlick().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erfolgsrechnung

            auswertung = new Auswertung("Erfolgsrechnung", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);
            #endregion

            // Five pages.
            return auswertungen;
        }

        /// <summary>
        /// The five pages of GetAuswertungenOhneEntnahmen followed by the BWA Hochrechnung page,
        /// six in total.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneEntnahmenWww()
        {
            var auswertungen = new List<Auswertung>();
            
            Auswertung auswertung;

            #region Auf einen Blick

            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlick().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlick().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erfolgsrechnung

            auswertung = new Auswertung("Erfolgsrechnung", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaet().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaet().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Was wäre Wenn

            // The projection page sits directly after the liquidity page here, because no
            // Entnahmen page comes between them.
            auswertung = new Auswertung("BWA Hochrechnung", GetListOfWasWaereWenn().Value, ReportLayout.Hochrechnung, true, true, GetListOfWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            // Six pages.
            return auswertungen;

        }

        /// <summary>
        /// Corporate set without the Erfolgsrechnung page. It has five pages and uses both
        /// Kapitalgesellschaft builders for the Auf-einen-Blick and liquidity pages.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneErfolgsrechnungKapitalgesellschaft()
        {
            var auswertungen = new List<Auswertung>();
            
            Auswertung auswertung;

            #region Auf einen Blick

            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickKapitalgesellschaft().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlickKapitalgesellschaft().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaetKapitalgesellschaft().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Entnahmen im Detail

            auswertung = new Auswertung("Entnahmen im Detail", GetListOfEntnahmen().Value, ReportLayout.Grid, false, true, GetListOfEntnahmen().Key, art, TranslationTerms.entnahmenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            // Five pages, ending with Entnahmen.
            return auswertungen;
        }

        /// <summary>
        /// Corporate set without the Entnahmen page: five pages ending with the corporate liquidity
        /// page.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneEntnahmeKapitalgesellschaft()
        {
            var auswertungen = new List<Auswertung>();
            
            Auswertung auswertung;

            #region Auf einen Blick

            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickKapitalgesellschaft().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlickKapitalgesellschaft().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erfolgsrechnung

            auswertung = new Auswertung("Erfolgsrechnung", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaetKapitalgesellschaft().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);

        
            #endregion

            // Five pages.
            return auswertungen;

        }
        /// <summary>
        /// The five pages of GetAuswertungenOhneEntnahmeKapitalgesellschaft followed by the BWA
        /// Hochrechnung page, six in total.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneEntnahmeKapitalgesellschaftWww()
        {
            var auswertungen = new List<Auswertung>();
            
            Auswertung auswertung;

            #region Auf einen Blick

            auswertung = new Auswertung("Auf einen Blick", GetListOfAufEinenBlickKapitalgesellschaft().Value, ReportLayout.SingleChart, 2, false, true, GetListOfAufEinenBlickKapitalgesellschaft().Key, art, TranslationTerms.aufEinenBlickPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erfolgsrechnung

            auswertung = new Auswertung("Erfolgsrechnung", GetListOfErfolgsrechnung().Value, ReportLayout.Grid, true, true, GetListOfErfolgsrechnung().Key, art, TranslationTerms.erfolgsrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Erträge im Detail

            auswertung = new Auswertung("Erträge im Detail", GetListOfErtraeger().Value, ReportLayout.Grid, 2, false, true, GetListOfErtraeger().Key, art, TranslationTerms.ertraegeImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Aufwendungen im Detail

            auswertung = new Auswertung("Aufwendungen im Detail", GetListOfAufwendungenImDetail().Value, ReportLayout.Grid, 3, false, true, GetListOfAufwendungenImDetail().Key, art, TranslationTerms.aufwendungenImDetailPOID);
            auswertungen.Add(auswertung);
            #endregion

            #region Liquiditätsentwicklung

            auswertung = new Auswertung("Liquiditätsentwicklung", GetListOfLiquiditaetKapitalgesellschaft().Value, ReportLayout.Grid, false, true, GetListOfLiquiditaetKapitalgesellschaft().Key, art, TranslationTerms.liquiditaetsentwicklungPOID);
            auswertungen.Add(auswertung);

            #endregion

            #region BWA Hochrechnung

            // Same projection builder and arguments as every other Www method.
            auswertung = new Auswertung("BWA Hochrechnung", GetListOfWasWaereWenn().Value, ReportLayout.Hochrechnung, true, true, GetListOfWasWaereWenn().Key, art, TranslationTerms.bWAHochrechnungPOID);
            auswertungen.Add(auswertung);
            #endregion

            // Six pages.
            return auswertungen;

        }

        #region [Gets for models]

        /**************************************** Auf einen Blick ********************************/

        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufEinenBlick()
        {
            #region list and positions of auf einen blick

            // Rows of the non-corporate Auf-einen-Blick page, all typed chartSingle with
            // horizontal orientation. After the constant 40, most absolute rows pass a pair
            // following n and 3000 + n (Betriebsleistung: 29 and 3029). The ratio rows repeat one
            // number instead (Rohertrag in %: 3049, 3049), pass 1 in the fourth number and set the
            // third flag true. Each call returns a new list under the same fixed key.
            var auswertungspositionen = new List<Auswertungsposition>();
            // A single variable is reassigned for every row; each Add stores the current object,
            // so the next assignment leaves rows already added unchanged.
            Auswertungsposition position;

            // Betriebsleistung
            position = new Auswertungsposition("Betriebsleistung", "", "", 40, 29, 3029, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // No sub-position is set on Betriebsleistung here; the corporate builder sets 2995 on
            // the otherwise identical row.
            auswertungspositionen.Add(position);

            // Rohertrag
            position = new Auswertungsposition("Rohertrag in %", "", "", 40, 3049, 3049, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            auswertungspositionen.Add(position);

            // Personalquote
            position = new Auswertungsposition("Personalquote in %", "", "", 40, 3080, 3080, 0, 1, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            // Personalquote is the first row with Minus as its sign argument. In this list
            // Personalquote, Entnahmequote, Kundenforderungen and Lieferantenverbindlichkeiten
            // pass Minus, and all others pass Plus.
            auswertungspositionen.Add(position);

            // EBITDA
            position = new Auswertungsposition("EBITDA", "", "", 40, 209, 209, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // EBITDA passes 209 for both numbers instead of the n / 3000 + n pattern, and 1 in the
            // fourth number like the ratio rows, although its third flag is false.
            auswertungspositionen.Add(position);

            // EBITDA in %
            position = new Auswertungsposition("EBITDA in %", "", "", 40, 3209, 3209, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            auswertungspositionen.Add(position);

            // Betriebserfolg (EBIT) in %
            position = new Auswertungsposition("Betriebserfolg (EBIT) in %", "", "", 40, 3229, 3229, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            auswertungspositionen.Add(position);

            // Vorläufiger Gewinn/Verlust
            position = new Auswertungsposition("Vorläufiger Gewinn/Verlust", "", "", 40, 339, 3339, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Passes 339 and 3339, the same pair as the "= Vorläufiger Jahreserfolg" row of the
            // Erfolgsrechnung list; that row additionally gets a POID suffix.
            auswertungspositionen.Add(position);

            //Entnahmequote
            position = new Auswertungsposition("Entnahmequote in %", "", "", 40, 3629, 3629, 3628, 1, Operatoren.None, Formatting.None,  Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            // The first row here with a non-zero third number: 3629, 3629, 3628. The Entnahmen
            // list builds its Entnahmequote row from 3629, 3628, 3628, so the two pages do not
            // pass identical numbers for this ratio.
            auswertungspositionen.Add(position);

            // Kundenforderung
            position = new Auswertungsposition("Kundenforderungen", "", "", 40, 510, 3510, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // From this row on, every row also sets both sub-position fields, each time with 62 as
            // the BwaArt. The constructor does not take these values, so they are assigned on the
            // object before it is added to the list.
            position.UnterPositionBwaArt = 62;
            // The receivables row uses 7200 and the payables row below uses 7210; both rows follow
            // the n / 3000 + n pattern (510/3510 and 520/3520).
            position.UnterPositionNr = 7200;
            auswertungspositionen.Add(position);

            // Lieferantenverbindlichkeiten
            position = new Auswertungsposition("Lieferantenverbindlichkeiten", "", "", 40, 520, 3520, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 7210;
            auswertungspositionen.Add(position);

            // Anlagenverkäufe-Investitionen
            position = new Auswertungsposition("Anlagenverkäufe - Investitionen", "", "", 40, 8255, 8255, 8254, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // The cash-flow rows follow their own scheme. Here the first and second numbers are
            // equal (8255) and the third is one lower (8254), whereas the Liquiditätsentwicklung
            // list passes 8255, 8254, 8254 for the row with the same sub-position 8170.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8170;
            auswertungspositionen.Add(position);

            // Neuverschuldung-Tilgung
            position = new Auswertungsposition("Neuverschuldung - Tilgung", "", "", 40, 8257, 8257, 8256, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Same scheme with 8257, 8257, 8256. The sub-position 8222 is shared with the "3.
            // Neuverschuldung - Tilgung" row of both liquidity lists.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8222;
            auswertungspositionen.Add(position);

            // Einlagen-Entnahmen
            position = new Auswertungsposition("Einlagen - Entnahmen", "", "", 40, 8259, 8259, 8258, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // This row is labelled with Entnahmen; the corporate builder passes the same numbers
            // and sub-position 8224 under the label Einlagen - Ausschüttungen.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8224;
            auswertungspositionen.Add(position);

            // Liquide Mittel
            position = new Auswertungsposition("Liquide Mittel", "", "", 40, 8260, 8260, 8261, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Unlike the three rows above, the third number of Liquide Mittel is one higher (8260,
            // 8260, 8261), and its sub-position 8260 equals its first number. The closing-balance
            // row of the liquidity lists uses the same sub-position.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8260;
            auswertungspositionen.Add(position);

            #endregion

            // Fixed key returned with the rows. It differs from the corporate builder's key, which
            // is how the two Auf-einen-Blick variants are told apart, since both share the page
            // title and POID.
            return new KeyValuePair<string, List<Auswertungsposition>>("673a331b-6912-4f67-8948-49b481b0e3ff", auswertungspositionen);
        }


        /// <summary>
        /// Corporate copy of the Auf-einen-Blick rows. Compared with GetListOfAufEinenBlick it
        /// changes three things: Betriebsleistung also sets sub-position 2995, the Einlagen row is
        /// labelled with Ausschüttungen, and a different key is returned. Row order, numbers, flags
        /// and the other sub-positions are identical, so a change meant for both company forms has
        /// to be made in both builders.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufEinenBlickKapitalgesellschaft()
        {
            #region list and positions of auf einen blick

            var auswertungspositionen = new List<Auswertungsposition>();
            Auswertungsposition position;

            // Betriebsleistung
            position = new Auswertungsposition("Betriebsleistung", "", "", 40, 29, 3029, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // The only row in this list whose numbers or sub-positions differ from the
            // non-corporate list; the Erfolgsrechnung Betriebsleistung row sets the same 2995.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 2995;
            auswertungspositionen.Add(position);

            // Rohertrag
            position = new Auswertungsposition("Rohertrag in %", "", "", 40, 3049, 3049, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            auswertungspositionen.Add(position);

            // Personalquote
            position = new Auswertungsposition("Personalquote in %", "", "", 40, 3080, 3080, 0, 1, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            auswertungspositionen.Add(position);

            // EBITDA
            position = new Auswertungsposition("EBITDA", "", "", 40, 209, 209, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            auswertungspositionen.Add(position);

            // EBITDA in %
            position = new Auswertungsposition("EBITDA in %", "", "", 40, 3209, 3209, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            auswertungspositionen.Add(position);

            // Betriebserfolg (EBIT) in %
            position = new Auswertungsposition("Betriebserfolg (EBIT) in %", "", "", 40, 3229, 3229, 0, 1, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            auswertungspositionen.Add(position);

            // Vorläufiger Gewinn/Verlust
            position = new Auswertungsposition("Vorläufiger Gewinn/Verlust", "", "", 40, 339, 3339, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            auswertungspositionen.Add(position);

            //Entnahmequote
            position = new Auswertungsposition("Entnahmequote in %", "", "", 40, 3629, 3629, 3628, 1, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            // Same numbers as the non-corporate Entnahmequote row (3629, 3629, 3628) and the same
            // flags.
            auswertungspositionen.Add(position);

            // Kundenforderung
            position = new Auswertungsposition("Kundenforderungen", "", "", 40, 510, 3510, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 7200;
            auswertungspositionen.Add(position);

            // Lieferantenverbindlichkeiten
            position = new Auswertungsposition("Lieferantenverbindlichkeiten", "", "", 40, 520, 3520, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 7210;
            auswertungspositionen.Add(position);

            // Anlagenverkäufe-Investitionen
            position = new Auswertungsposition("Anlagenverkäufe - Investitionen", "", "", 40, 8255, 8255, 8254, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8170;
            auswertungspositionen.Add(position);

            // Neuverschuldung-Tilgung
            position = new Auswertungsposition("Neuverschuldung - Tilgung", "", "", 40, 8257, 8257, 8256, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8222;
            auswertungspositionen.Add(position);

            // Einlagen-Ausschüttungen
            position = new Auswertungsposition("Einlagen - Ausschüttungen", "", "", 40, 8259, 8259, 8258, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Only the label differs from the non-corporate Einlagen row; the numbers 8259, 8259,
            // 8258 and sub-position 8224 are the same.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8224;
            auswertungspositionen.Add(position);

            // Liquide Mittel
            position = new Auswertungsposition("Liquide Mittel", "", "", 40, 8260, 8260, 8261, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8260;
            auswertungspositionen.Add(position);

            #endregion

            // Key of the corporate Auf-einen-Blick rows, distinct from the non-corporate key.
            return new KeyValuePair<string, List<Auswertungsposition>>("0f541244-ed71-48de-95ba-4a8aea8c1538", auswertungspositionen);
        }


        /**************************************** Erfolgsrechnung ********************************/

        private KeyValuePair<string, List<Auswertungsposition>> GetListOfErfolgsrechnung()
        {
            #region list and positions of erfolgsrechnung

            // Rows of the income-statement grid, top to bottom. The label prefix and the first
            // Operatoren argument agree row by row: "- " rows pass Minus, "= " rows pass Equal, "+
            // " rows pass Plus, "+/- " rows pass PlusMinus, and the unprefixed Betriebsleistung
            // and kalkulatorische-Kosten rows pass None. The "=" rows are formatted Fat or FatRow
            // and set no sub-position. Keep prefix and operator in step when adding a row.
            var auswertungspositionen = new List<Auswertungsposition>();
            Auswertungsposition position;

            #region Kosten und Erlöse

            // Betriebsleistung
            position = new Auswertungsposition("Betriebsleistung", "", "", 40, 29, 3029, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art, false);
            // This Betriebsleistung row passes the same 29 and 3029 as the Auf-einen-Blick row,
            // but it is formatted Fat, drawn as a grid row in vertical orientation, and sets
            // sub-position 2995.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 2995;
            auswertungspositionen.Add(position);

            // Materialaufwand
            position = new Auswertungsposition("- Materialaufwand", "", "", 40, 40, 3040, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            // Sub-positions set in this list rise in list order: 2995, 3000, 4000, 4100, 5150.
            position.UnterPositionNr = 3000;
            auswertungspositionen.Add(position);

            // Rohertrag
            position = new Auswertungsposition("= Rohertrag", "", "", 40, 49, 3049, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art, false);
            // "= Rohertrag" passes 49 and 3049; 3049 is also the number the "Rohertrag in %" row
            // of Auf einen Blick repeats. This row is FatRow, while the next two subtotals are
            // Fat.
            auswertungspositionen.Add(position);

            // Sonstige betrieblichen Erlöse
            position = new Auswertungsposition("+ Sonstige betriebliche Erlöse", "", "", 40, 60, 3060, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4000;
            auswertungspositionen.Add(position);

            // Betrieblicher Rohertrag 1
            position = new Auswertungsposition("= Betrieblicher Rohertrag 1", "", "", 40, 69, 3069, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            // Subtotal rows pass Plus as the sign argument even where the preceding step is a
            // Minus row, so the sign argument follows what a row is, not which operator comes
            // before it.
            auswertungspositionen.Add(position);

            // Personalaufwand
            position = new Auswertungsposition("- Personalaufwand", "", "", 40, 80, 3080, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4100;
            auswertungspositionen.Add(position);

            // Betrieblicher Rohertrag 2
            position = new Auswertungsposition("= Betrieblicher Rohertrag 2", "", "", 40, 89, 3089, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            auswertungspositionen.Add(position);

            // sonstigen betrieblichen AUfwendungen
            position = new Auswertungsposition("- Sonstige betriebliche Aufwendungen", "", "", 40, 199, 3199, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            // Sonstige betriebliche Aufwendungen passes 199 and 3199 and sets no sub-position. The
            // Aufwendungen list has separate rows numbered 110 to 190 with their own
            // sub-positions.
            auswertungspositionen.Add(position);

            // Cashflow Betriebserfolg (EBITDA)
            position = new Auswertungsposition("= Cashflow Betriebserfolg (EBITDA)", "", "", 40, 209, 209, 0, 1, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Extends the POID set by the constructor with a fixed suffix. The Auf-einen-Blick
            // lists build an EBITDA row from the same 209/209 pair without a suffix, so the two
            // rows end up with different POIDs.
            position.POID = position.POID + "/Erfolgsrechnung";
            // Unlike its grid/vertical neighbours, this row is typed chartSingle with horizontal
            // orientation and passes 1 in the fourth number, matching the EBITDA row on Auf einen
            // Blick.
            auswertungspositionen.Add(position);

            // Abschreibungen
            position = new Auswertungsposition("- Abschreibungen", "", "", 40, 220, 3220, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            auswertungspositionen.Add(position);

            //Betriebserfolg (EBIT)
            position = new Auswertungsposition("= Betriebserfolg (EBIT)", "", "", 40, 229, 3229, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art, false);
            // "= Betriebserfolg (EBIT)" passes 229 and 3229; the Auf-einen-Blick "Betriebserfolg
            // (EBIT) in %" row repeats 3229.
            auswertungspositionen.Add(position);

            //Zinsergebnis
            position = new Auswertungsposition("+/- Zins- und Finanzerfolg", "", "", 40, 259, 3259, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art, false);
            // The two "+/-" rows (Zins and AO) pass PlusMinus as operator together with Plus as
            // the sign argument.
            auswertungspositionen.Add(position);

            //Erfolg der gewöhnlichen Geschäftstätigkeit
            position = new Auswertungsposition("= Erfolg der gewöhnlichen Geschäftstätigkeit", "", "", 40, 269, 3269, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            auswertungspositionen.Add(position);

            //AO Erfolg
            position = new Auswertungsposition("+/- AO Erfolg", "", "", 40, 309, 3309, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art, false);
            auswertungspositionen.Add(position);

            //Kalkulatorischen Kosten
            position = new Auswertungsposition("davon verrechnete kalkulatorische Kosten", "", "", 40, 317, 3317, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            // Labelled "davon" and passed None, like the unprefixed Betriebsleistung row. The
            // projection list labels the same 317 row with "+/-", passes PlusMinus and names it in
            // its Ergebnis-vor-Steuern formula.
            auswertungspositionen.Add(position);

            //Ergebnis vor Steuern
            position = new Auswertungsposition("= Ergebnis vor Steuern", "", "", 40, 319, 3319, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            auswertungspositionen.Add(position);

            //Betriebliche Ertragsteuern
            position = new Auswertungsposition("- Betriebliche Ertragsteuern", "", "", 40, 330, 3330, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            // Ertragsteuern sets sub-position 5150, the highest one in this list. The Aufwendungen
            // list builds an Ertragsteuern row from 330 and 330 with no sub-position.
            position.UnterPositionNr = 5150;
            auswertungspositionen.Add(position);

            //Vorlaufiger Erfolg
            position = new Auswertungsposition("= Vorläufiger Jahreserfolg", "", "", 40, 339, 3339, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art, false);
            // Gets the same suffix as the EBITDA row above, so it differs in POID from the
            // Auf-einen-Blick row that also passes 339 and 3339.
            position.POID = position.POID + "/Erfolgsrechnung";
            auswertungspositionen.Add(position);

            #endregion

            #endregion

            // Fixed key for the Erfolgsrechnung rows; every page set that includes this page gets
            // the same rows and key.
            return new KeyValuePair<string, List<Auswertungsposition>>("7e4e71b0-3522-43d5-9109-58e2e588d1fd", auswertungspositionen);
        }

        /// <summary>
        /// Rows of the BWA projection grid, typed AuswertungspositionHochrechnung; its constructor
        /// takes the label first and the type tag last, without the two empty strings. Rows take
        /// one of three forms. Input rows pass false as the fifth flag and an empty formula.
        /// Computed rows pass true and a formula naming other rows as "40.n". Two rows use an
        /// overload with 0.0M and a row pair. Every formula and pair names a row added earlier in
        /// this list.
        /// </summary>
        private KeyValuePair<string, List<AuswertungspositionHochrechnung>> GetListOfWasWaereWenn()
        {
            #region list and positions of was wäre wenn

            var auswertungspositionen = new List<AuswertungspositionHochrechnung>();
            AuswertungspositionHochrechnung position;

            #region Kosten und Erlöse

            // Betriebsleistung
            position = new AuswertungspositionHochrechnung("Betriebsleistung", 40, 29, 3029, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "", art);
            // Input row: fifth flag false with empty formula and note strings, so it carries no
            // formula.
            auswertungspositionen.Add(position);

            // Materialaufwand
            position = new AuswertungspositionHochrechnung("- Materialaufwand", 40, 40, 3040, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, 0.0M, 40, 29, art);
            
            // Materialaufwand uses the decimal overload. It passes 0.0M and the pair 40, 29, which
            // is the Betriebsleistung row added just before it, rather than a formula string.
            // Betriebliche Ertragsteuern further down uses the same form with 40, 319.
            auswertungspositionen.Add(position);

            // Rohertrag
            position = new AuswertungspositionHochrechnung("= Rohertrag", 40, 49, 3049, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, true, "40.29 - 40.40", "", art);
            // Formula strings address rows by their first two numbers joined with a dot. "40.29 -
            // 40.40" names Betriebsleistung (40, 29) and Materialaufwand (40, 40), matching the "-
            // Materialaufwand" row above this subtotal.
            auswertungspositionen.Add(position);

            // Sonstige betrieblichen Erlöse
            position = new AuswertungspositionHochrechnung("+ Sonstige betriebliche Erlöse", 40, 60, 3060, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);

            // Input row with empty formula; it passes 60 and 3060 like the Erfolgsrechnung row,
            // but sets no sub-position here, as no row in this list does.
            auswertungspositionen.Add(position);

            // Betrieblicher Rohertrag 1
            position = new AuswertungspositionHochrechnung("= Betrieblicher Rohertrag 1", 40, 69, 3069, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, "40.49 + 40.60", "",art);

            // "40.49 + 40.60" names the Rohertrag row and the sonstige Erlöse row.
            auswertungspositionen.Add(position);

            // Personalaufwand
            position = new AuswertungspositionHochrechnung("- Personalaufwand", 40, 80, 3080, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);

            // Input row, passes 80 and 3080 like the Erfolgsrechnung Personalaufwand row.
            auswertungspositionen.Add(position);

            // Betrieblicher Rohertrag 2
            position = new AuswertungspositionHochrechnung("= Betrieblicher Rohertrag 2", 40, 89, 3089, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, "40.69 - 40.80", "", art);

            // "40.69 - 40.80" names Betrieblicher Rohertrag 1 and Personalaufwand.
            auswertungspositionen.Add(position);

            // Abschreibungen
            position = new AuswertungspositionHochrechnung("- Abschreibungen", 40, 220, 3220, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);

            // Abschreibungen is added before Sonstige betriebliche Aufwendungen here, the reverse
            // of the Erfolgsrechnung order, and this list has no EBITDA row; the EBIT formula
            // below names both cost rows directly.
            auswertungspositionen.Add(position);

            // sonstigen betrieblichen AUfwendungen
            position = new AuswertungspositionHochrechnung("- Sonstige betriebliche Aufwendungen", 40, 199, 3199, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);

            auswertungspositionen.Add(position);
            
            //Betriebserfolg (EBIT)
            position = new AuswertungspositionHochrechnung("= Betriebserfolg (EBIT)", 40, 229, 3229, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, true, "40.89 - 40.220 - 40.199", "",art);

            // "40.89 - 40.220 - 40.199" names Betrieblicher Rohertrag 2, Abschreibungen and
            // Sonstige betriebliche Aufwendungen.
            auswertungspositionen.Add(position);

            //Zinsergebnis
            position = new AuswertungspositionHochrechnung("+/- Zins- und Finanzerfolg", 40, 259, 3259, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "", art);

            // Input row (fifth flag false) for the interest result, with the same 259 and 3259 as
            // in the Erfolgsrechnung.
            auswertungspositionen.Add(position);

            //Erfolg der gewöhnlichen Geschäftstätigkeit
            position = new AuswertungspositionHochrechnung("= Erfolg der gewöhnlichen Geschäftstätigkeit", 40, 269, 3269, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, "40.229 + 40.259", "",art);

            // "40.229 + 40.259" names the EBIT row and the Zins- und Finanzerfolg row.
            auswertungspositionen.Add(position);

            //AO Erfolg
            position = new AuswertungspositionHochrechnung("+/- AO Erfolg", 40, 308, 3308, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, false, "", "*) AO Posten werden generell mit 0 fortgeschrieben, da diese Posten außerordentlich und unregelmäßig sind",art);

            // This AO row passes 308 and 3308, whereas the Erfolgsrechnung AO row passes 309 and
            // 3309. The Ergebnis-vor-Steuern formula below names 40.308, matching this list. It is
            // the only row whose note string is filled; the note says AO items are carried forward
            // as zero.
            auswertungspositionen.Add(position);

            //Kalkulatorischen Kosten
            position = new AuswertungspositionHochrechnung("+/- Verrechnete kalkulatorische Kosten", 40, 317, 3317, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, false, "", "", art);

            // Unlike the Erfolgsrechnung, this list labels the kalkulatorische-Kosten row "+/-"
            // and passes PlusMinus; it stays an input row with an empty formula.
            auswertungspositionen.Add(position);

            //Ergebnis vor Steuern
            position = new AuswertungspositionHochrechnung("= Ergebnis vor Steuern", 40, 319, 3319, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, "40.269 + 40.308 + 40.317", "", art);

            // "40.269 + 40.308 + 40.317" names Erfolg der gewöhnlichen Geschäftstätigkeit, the AO
            // row and the kalkulatorische-Kosten row of this list.
            auswertungspositionen.Add(position);

            //Betriebliche Ertragsteuern
            position = new AuswertungspositionHochrechnung("- Betriebliche Ertragsteuern", 40, 330, 3330, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, true, 0.0M, 40, 319, art);

            // Second decimal-overload row: it passes 0.0M and the pair 40, 319, which is the
            // Ergebnis-vor-Steuern row directly above, with the fifth flag true.
            auswertungspositionen.Add(position);

            //Vorlaufiger Erfolg
            position = new AuswertungspositionHochrechnung("= Vorläufiger Jahreserfolg", 40, 339, 3339, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, true, "40.319 - 40.330", "",art);

            // "40.319 - 40.330" names Ergebnis vor Steuern and Betriebliche Ertragsteuern, closing
            // the chain that starts at Betriebsleistung.
            auswertungspositionen.Add(position);

            #endregion

            #endregion

            // The value type here is List<AuswertungspositionHochrechnung>, unlike the other
            // builders; the key is fixed like theirs.
            return new KeyValuePair<string, List<AuswertungspositionHochrechnung>>("cbe7410f-110d-45e6-a3dc-9250e7725f48", auswertungspositionen);
        }
        /**************************************** Erträge im Detail ******************************/

        private KeyValuePair<string, List<Auswertungsposition>> GetListOfErtraeger()
        {
            #region list and positions of erträge im detail

            // Income rows for the Erträge grid, in horizontal orientation. All rows pass None as
            // operator and Plus as the sign argument, so none is marked as a calculation step. The
            // six input rows follow n and 3000 + n, and their sub-positions rise in list order
            // from 1000 to 5350. The closing sum row is formatted Fat and repeats 399 for both
            // numbers.
            var auswertungspositionen = new List<Auswertungsposition>();
            Auswertungsposition position;

            #region Kosten und Erlöse

            // Umsatzerlöse
            position = new Auswertungsposition("Umsatzerlöse", "", "", 40, 10, 3010, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 1000;
            auswertungspositionen.Add(position);

            // Bestandsveränderungen
            position = new Auswertungsposition("Bestandsveränderungen fertige/unfertige Erz./Lstg.", "", "", 40, 20, 3020, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 2000;
            auswertungspositionen.Add(position);

            // Aktivierte Eigenleistungen
            position = new Auswertungsposition("Aktivierte Eigenleistungen", "", "", 40, 25, 3025, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 2991;
            // Aktivierte Eigenleistungen passes 25 and 3025, with sub-position 2991 between those
            // of Bestandsveränderungen (2000) and Sonstige Erlöse (4000).
            auswertungspositionen.Add(position);

            // Sonstige Erlöse
            position = new Auswertungsposition("Sonstige betriebliche Erlöse", "", "", 40, 60, 3060, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4000;
            // Same numbers and sub-position (60, 3060, 4000) as the "+ Sonstige betriebliche
            // Erlöse" row of the Erfolgsrechnung, but with None as operator.
            auswertungspositionen.Add(position);

            // Zins- und Beteiligungserträge
            position = new Auswertungsposition("Zins- und Beteiligungserträge", "", "", 40, 240, 3240, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 5300;
            auswertungspositionen.Add(position);

            // AO Erträge
            position = new Auswertungsposition("AO Erträge", "", "", 40, 280, 3280, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 5350;
            // AO Erträge passes 280 and 3280 with sub-position 5350, the highest one in this list.
            auswertungspositionen.Add(position);

            // Summe Erträge
            position = new Auswertungsposition("Summe Erträge", "", "", 40, 399, 399, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            // The sum row sets no sub-position and repeats 399 instead of passing 399 and 3399.
            auswertungspositionen.Add(position);
            #endregion

            #endregion

            // Fixed key for the Erträge rows, shared by every page set that includes this page.
            return new KeyValuePair<string, List<Auswertungsposition>>("c15cb908-43ab-4f2f-b6b8-c8de16dc20fb", auswertungspositionen);
        }


        /**************************************** Aufwendungen im Detail *************************/

        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufwendungenImDetail()
        {
            #region list and positions of aufwendungen im detail

            // Cost rows for the Aufwendungen page. Every row passes None as operator and Minus as
            // the sign argument. The detail rows are typed chartSingle, while the last two,
            // Betriebliche Ertragsteuern and Summe Aufwendungen, are grid rows, and each of those
            // repeats one number (330, 499) instead of n and 3000 + n.
            var auswertungspositionen = new List<Auswertungsposition>();
            Auswertungsposition position;

            #region Kosten und Erlöse

            // Materialaufwand
            position = new Auswertungsposition("Material-/ und Wareneinsatz", "", "", 40, 41, 3041, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Material-/Wareneinsatz (41/3041) and Fremdleistungen (42/3042) set no sub-position.
            // The Erfolgsrechnung uses 40/3040 for the combined Materialaufwand row.
            auswertungspositionen.Add(position);

            // fremd-Leistungen
            position = new Auswertungsposition("Fremdleistungen", "", "", 40, 42, 3042, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            auswertungspositionen.Add(position);


            // Personalaufwand
            position = new Auswertungsposition("Personalkosten", "", "", 40, 80, 3080, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4100;
            // Sub-positions rise in list order from 4100 to 4600, then 5000 and 5200.
            auswertungspositionen.Add(position);

            // RaumAufwand
            position = new Auswertungsposition("Raumkosten", "", "", 40, 110, 3110, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4150;
            auswertungspositionen.Add(position);

            // sonstigen betrieblichen Steuern
            position = new Auswertungsposition("Sonstige betriebliche Steuern", "", "", 40, 120, 3120, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4200;
            auswertungspositionen.Add(position);

            // Versicherungen
            position = new Auswertungsposition("Versicherungen/Beiträge", "", "", 40, 130, 3130, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4250;
            auswertungspositionen.Add(position);

            // Besondere Kosten
            position = new Auswertungsposition("Besondere Kosten", "", "", 40, 140, 3140, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4300;
            auswertungspositionen.Add(position);

            // Fahrzeugkosten
            position = new Auswertungsposition("Fahrzeugkosten", "", "", 40, 150, 3150, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4350;
            auswertungspositionen.Add(position);

            // Werbung/Reisekosten
            position = new Auswertungsposition("Werbe- und Reisekosten", "", "", 40, 160, 3160, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4400;
            auswertungspositionen.Add(position);

            // Kosten der Warenabgabe
            position = new Auswertungsposition("Kosten der Warenabgabe", "", "", 40, 170, 3170, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4450;
            auswertungspositionen.Add(position);

            // Abschreibungen
            position = new Auswertungsposition("Abschreibungen", "", "", 40, 220, 3220, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4500;
            // Abschreibungen (220) is placed between the rows with 170 and 180, in line with its
            // sub-position 4500 between 4450 and 4550, so this list is ordered by sub-position
            // rather than by first number.
            auswertungspositionen.Add(position);

            // Reparaturen
            position = new Auswertungsposition("Reparaturen/Instandhaltungen", "", "", 40, 180, 3180, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4550;
            auswertungspositionen.Add(position);

            // Sonstige Kosten
            position = new Auswertungsposition("Sonstige Kosten", "", "", 40, 190, 3190, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 4600;
            auswertungspositionen.Add(position);

            // Zins
            position = new Auswertungsposition("Zins- und Finanzaufwendungen", "", "", 40, 250, 3250, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 5000;
            // Zins- und Finanzaufwendungen passes 250 and 3250 with sub-position 5000; the Erträge
            // list has the matching income row at 240/3240 with 5300.
            auswertungspositionen.Add(position);

            // AO Aufwendungen
            position = new Auswertungsposition("Außerordentliche Aufwendungen", "", "", 40, 290, 3290, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 5200;
            auswertungspositionen.Add(position);

            // Steuern vom Einkommen und Ertrag
            position = new Auswertungsposition("Betriebliche Ertragsteuern", "", "", 40, 330, 330, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            // Ertragsteuern passes 330 twice and sets no sub-position, while the Erfolgsrechnung
            // row with the same label passes 330, 3330 and sub-position 5150.
            auswertungspositionen.Add(position);

            // Summe Aufwendungen
            position = new Auswertungsposition("Summe Aufwendungen", "", "", 40, 499, 499, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            // The sum row is formatted Fat like Summe Erträge and repeats 499 for both numbers.
            auswertungspositionen.Add(position);

            #endregion

            #endregion

            // Fixed key for the Aufwendungen rows.
            return new KeyValuePair<string, List<Auswertungsposition>>("52e6e339-1fb5-48a7-90b2-98000f9c3ac5", auswertungspositionen);
        }

        /**************************************** Liquiditätsentwicklung *************************/

        private KeyValuePair<string, List<Auswertungsposition>> GetListOfLiquiditaet()
        {
            #region list and positions of liquiditätsentwicklung

            // Rows of the liquidity statement. The operator enum gives each row its role rather
            // than a label prefix: opening balance R1, header R2, four change rows N1 to N4, their
            // sum Equal and closing balance R3. The change rows and the sum pass a first number
            // one higher than a repeated second and third (8253, 8252, 8252). All rows except the
            // header set a sub-position.
            var auswertungspositionen = new List<Auswertungsposition>();
            Auswertungsposition position;

            #region Liquidität

            //Anfangsbestand
            position = new Auswertungsposition("I. Liquide Mittel (Anfangsbestand)", "", "", 40, 8250, 8251, 8251, 0, Operatoren.R1, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // The opening balance inverts that scheme: 8250, then 8251 twice, with sub-position
            // 8250 equal to its first number.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8250;
            auswertungspositionen.Add(position);

            //Liquiditätsveränderungen Anfang
            position = new Auswertungsposition("II. Liquiditätsveränderungen aus:", "", "", -1, -1, 0, 0, 0, Operatoren.R2, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art, false);
            // The header row passes -1 for both the 40 slot and the first number, zeros for the
            // rest, and no sub-position. Its first flag is false, as is the case for the sum and
            // closing rows.
            auswertungspositionen.Add(position);

            //1. Geschäftstätigkeit
            position = new Auswertungsposition("1. laufender Geschäftstätigkeit", "", "", 40, 8253, 8252, 8252, 0, Operatoren.N1, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8060;
            // The sub-position 8060 here does not repeat any of the row's numbers, unlike the
            // opening, sum and closing rows.
            auswertungspositionen.Add(position);

            //2. Anlagenverkäufe
            position = new Auswertungsposition("2. Anlagenverkäufen - Investitionen", "", "", 40, 8255, 8254, 8254, 0, Operatoren.N2, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8170;
            // Same sub-position 8170 as the Anlagenverkäufe row of Auf einen Blick, which passes
            // 8255, 8255, 8254 instead of 8255, 8254, 8254.
            auswertungspositionen.Add(position);

            //3. Neuverschuldung
            position = new Auswertungsposition("3. Neuverschuldung - Tilgung", "", "", 40, 8257, 8256, 8256, 0, Operatoren.N3, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8222;
            auswertungspositionen.Add(position);


            // Einlagen/Entnahmen
            position = new Auswertungsposition("4. Einlagen - Entnahmen/Ausschüttungen", "", "", 40, 8259, 8258, 8258, 0, Operatoren.N4, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8224;
            // The label names both Entnahmen and Ausschüttungen; the corporate list labels this
            // row with Ausschüttungen only and keeps everything else.
            auswertungspositionen.Add(position);

            // Summe der Liquiditätsveränderung
            position = new Auswertungsposition("= Summe der Liquiditätsveränderung", "", "", 40, 8231, 8230, 8230, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8230;
            // The sum row passes 8231, 8230, 8230 with sub-position 8230, the same scheme as the
            // change rows, but is formatted FatRow.
            auswertungspositionen.Add(position);

            //Endbestand
            position = new Auswertungsposition("III. Liquide Mittel (Endbestand)", "", "", 40, 8260, 0, 0, 0, Operatoren.R3, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8260;
            // The closing balance passes 8260 with zeros for the second and third numbers. Its
            // sub-position 8260 is also the one used by the Liquide Mittel row of Auf einen Blick.
            auswertungspositionen.Add(position);
            #endregion

            #endregion

            // Fixed key for the non-corporate liquidity rows; the corporate builder returns a
            // different one.
            return new KeyValuePair<string, List<Auswertungsposition>>("2c4660cf-b971-41e3-ac63-a13be7197f09", auswertungspositionen);
        }


        /// <summary>
        /// Identical to GetListOfLiquiditaet row for row, including numbers, operators, flags and
        /// sub-positions, except for the label of the fourth change row and the returned key.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfLiquiditaetKapitalgesellschaft()
        {
            #region list and positions of liquiditätsentwicklung

            var auswertungspositionen = new List<Auswertungsposition>();
            Auswertungsposition position;

            #region Liquidität

            //Anfangsbestand
            position = new Auswertungsposition("I. Liquide Mittel (Anfangsbestand)", "", "", 40, 8250, 8251, 8251, 0, Operatoren.R1, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Opening balance with 8250, 8251, 8251 and sub-position 8250, as in the non-corporate
            // list.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8250;
            auswertungspositionen.Add(position);

            //Liquiditätsveränderungen Anfang
            position = new Auswertungsposition("II. Liquiditätsveränderungen aus:", "", "", -1, -1, 0, 0, 0, Operatoren.R2, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art, false);
            auswertungspositionen.Add(position);

            //1. Geschäftstätigkeit
            position = new Auswertungsposition("1. laufender Geschäftstätigkeit", "", "", 40, 8253, 8252, 8252, 0, Operatoren.N1, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8060;
            auswertungspositionen.Add(position);

            //2. Anlagenverkäufe
            position = new Auswertungsposition("2. Anlagenverkäufen - Investitionen", "", "", 40, 8255, 8254, 8254, 0, Operatoren.N2, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8170;
            auswertungspositionen.Add(position);

            //3. Neuverschuldung
            position = new Auswertungsposition("3. Neuverschuldung - Tilgung", "", "", 40, 8257, 8256, 8256, 0, Operatoren.N3, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8222;
            auswertungspositionen.Add(position);


            // Einlagen/Ausschüttungen
            position = new Auswertungsposition("4. Einlagen - Ausschüttungen", "", "", 40, 8259, 8258, 8258, 0, Operatoren.N4, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // This is the only row whose label differs from the non-corporate list; its numbers
            // and sub-position 8224 are the same.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8224;
            auswertungspositionen.Add(position);

            // Summe der Liquiditätsveränderung
            position = new Auswertungsposition("= Summe der Liquiditätsveränderung", "", "", 40, 8231, 8230, 8230, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8230;
            auswertungspositionen.Add(position);

            //Endbestand
            position = new Auswertungsposition("III. Liquide Mittel (Endbestand)", "", "", 40, 8260, 0, 0, 0, Operatoren.R3, Formatting.FatRow, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8260;
            auswertungspositionen.Add(position);
            #endregion

            #endregion

            // Key of the corporate liquidity rows; it is what distinguishes this page from the
            // non-corporate one, since title and POID match.
            return new KeyValuePair<string, List<Auswertungsposition>>("db061f2f-1f65-4949-aab2-0142f7006922", auswertungspositionen);
        }


        /**************************************** Entnahmen im Detail *************************/

        private KeyValuePair<string, List<Auswertungsposition>> GetListOfEntnahmen()
        {
            #region list and positions of entnahmen im detail

            // Rows of the Entnahmen grid in two blocks separated by an empty row. The first block
            // is Entnahmen minus Einlagen giving Nettoentnahmen, followed by its indented "davon"
            // breakdown. The second block is Vorläufiger Gewinn/Verlust minus Nettoentnahmen
            // giving Über-/Unterentnahmen. The Entnahmequote row comes last. The pair 629/3629
            // appears in both blocks, once as the "=" result and once as a "-" step.
            var auswertungspositionen = new List<Auswertungsposition>();
            Auswertungsposition position;

            #region Entnahmen

            // Entnahmen
            position = new Auswertungsposition("Entnahmen", "", "", 40, 8190, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, true, false, true, art, false);
            // Entnahmen passes 0 as its second number and is the only row in the file with the
            // second flag true. Its sub-position 8190 equals its first number, as the Einlagen row
            // below does with 8180.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8190;
            auswertungspositionen.Add(position);

            // Einlagen
            position = new Auswertungsposition("- Einlagen", "", "", 40, 8180, 0, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            // "- Einlagen" passes Minus as operator but Plus as the sign argument, the opposite
            // pairing to the Entnahmen row above, which passes None and Minus.
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 8180;
            auswertungspositionen.Add(position);

            // Nettoentnahmen
            position = new Auswertungsposition("= Nettoentnahmen", "", "", 40, 629, 3629, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            // Nettoentnahmen passes 629 and 3629, formatted FatRow, with no sub-position; the same
            // pair is reused in the second block.
            auswertungspositionen.Add(position);

            // Steuern
            position = new Auswertungsposition("    davon für private Steuern", "", "", 40, 710, 3710, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 7710;
            // For the first five "davon" rows the sub-position is 7000 plus the first number, for
            // example 710 → 7710. The labels are indented with leading spaces and the operator is
            // None.
            auswertungspositionen.Add(position);


            // Sonderausgaben
            position = new Auswertungsposition("    davon für Sonderausgaben", "", "", 40, 720, 3720, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 7720;
            auswertungspositionen.Add(position);

            // Spenden
            position = new Auswertungsposition("    davon für Spenden", "", "", 40, 730, 3730, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 7730;
            auswertungspositionen.Add(position);

            // außergewöhnliche_belastungen
            position = new Auswertungsposition("    davon für außergewöhnliche Belastungen", "", "", 40, 740, 3740, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 7740;
            auswertungspositionen.Add(position);

            // Eigenverbrauch
            position = new Auswertungsposition("    davon für Eigenverbrauch", "", "", 40, 750, 3750, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 7750;
            auswertungspositionen.Add(position);



            // Grundstücke
            position = new Auswertungsposition("    davon für private Grundstücke", "", "", 40, 789, 3789, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            position.UnterPositionBwaArt = 62;
            position.UnterPositionNr = 7899;
            auswertungspositionen.Add(position);

            // ohne Verwendung
            position = new Auswertungsposition("    davon Rest ohne Verwendung", "", "", 40, 792, 3792, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            // "Rest ohne Verwendung" passes 792 and 3792 and is the only "davon" row with no
            // sub-position.
            auswertungspositionen.Add(position);

            //Gewinn
            position = new Auswertungsposition("", "", "", -1, -1, 0, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            // Separator row with an empty label, -1 in the first two numeric slots and zeros
            // elsewhere, like the header row of the liquidity lists.
            auswertungspositionen.Add(position);

            //vorläufiger Erfolg
            position = new Auswertungsposition("Vorläufiger Gewinn/Verlust", "", "", 40, 601, 3601, 0, 0, Operatoren.None, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            // Passes 601 and 3601, not the 339/3339 pair used by the Auf-einen-Blick row with the
            // same label, and its first flag is true.
            auswertungspositionen.Add(position);

            //Nettoentnahme
            position = new Auswertungsposition(" - Nettoentnahmen", "", "", 40, 629, 3629, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art, false);
            // Second use of 629/3629, here as the "-" step with Minus as both operator and sign
            // argument, while the first-block row passes Equal and Minus.
            auswertungspositionen.Add(position);

            //Unter- und Überentnahme
            position = new Auswertungsposition(" = Über-/Unterentnahmen", "", "", 40, 699, 3699, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, false, false, false, true, art, false);
            // The "=" result of the second block, with 699/3699, FatRow and Plus as the sign
            // argument.
            auswertungspositionen.Add(position);

            //Entnahmequote in %
            position = new Auswertungsposition("Entnahmequote in %", "", "", 40, 3629, 3628, 3628, 1, Operatoren.None, Formatting.FatRow, Operatoren.Minus, DisplayType.grid, Orientation.horizontal, false, false, true, true, art, false);

            // Entnahmequote passes 3629, 3628, 3628 with 1 in the fourth number and the third flag
            // true, like the ratio rows of Auf einen Blick, but as a FatRow grid row.
            auswertungspositionen.Add(position);

            #endregion

            #endregion

            // Fixed key for the Entnahmen rows; the builder is called only by methods that include
            // the Entnahmen page.
            return new KeyValuePair<string, List<Auswertungsposition>>("ccbcaf56-3a62-443e-af2a-06ba17c06fd2", auswertungspositionen);
        }

        #endregion

    }
}
