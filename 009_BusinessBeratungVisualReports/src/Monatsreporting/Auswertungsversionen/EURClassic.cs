/*
 * Builds the fixed set of report tabs for the EUR_Classic evaluation type. Each public method
 * returns a newly built list of Auswertung objects, one per tab, in the order they are added. Each
 * tab gets its rows from a private builder that returns a KeyValuePair. The Key is a fixed POID
 * string and the Value is a new list of Auswertungsposition or AuswertungspositionHochrechnung
 * rows; the tab reads Value for its positions and Key for its POID. Apart from the constant art,
 * which is stamped on every tab and row, no state is shared, so the methods can be called in any
 * order. The public variants differ in which tabs they include and which builders feed them.
 */
using System.Collections.Generic;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants;
using Dorrinex.Contracts.Runtime.Core;

namespace Business.Beratung.VisualReports.Monatsreporting.Auswertungsversionen
{
    /// <summary>
    /// The class has no instance fields, only the art constant. One instance can serve any number
    /// of calls to the public Get methods. Each call returns independent lists, because every
    /// builder constructs new Auswertung and Auswertungsposition objects instead of caching them.
    /// </summary>
    internal class EURClassic
    {
        /// <summary>
        /// Evaluation type tag passed as Art to every tab and every row built in this class, so all
        /// objects produced here carry the same value. Because it is a const, changing it changes
        /// the tag on all of them at once; no method can set a different tag per tab.
        /// </summary>
        private const string art = "EUR_Classic";

        #region Rückgabe der Auswertungen

        /// <summary>
        /// Returns six tabs in insertion order: Auf einen Blick, Einnahmenüberschuss,
        /// Betriebseinnahmen, Betriebsausgaben, Liquiditätsentwicklung and Entnahmen im Detail.
        /// Each tab takes its rows and POID from one private builder and its portal identifier from
        /// a TranslationTerms constant. The method reads and writes no fields, so repeated calls
        /// produce equal but separate lists.
        /// </summary>
        public List<Auswertung> GetAuswertungen()
        {
            // The list keeps insertion order, so the sequence of the Add calls below is the
            // sequence in which the tabs reach the caller; moving a block moves that tab.
            var Auswertungen = new List<Auswertung>();

            // GetListOfAufEinenBlick is called twice, once for Value and once for Key, and each
            // call builds a complete new row list; only the list from the Value call is kept. The
            // two calls agree because the Key is a string literal inside the builder. SingleChart
            // is used only for this overview tab in every method here; all other tabs use Grid or
            // Hochrechnung.
            var AufEinenBlick = new Auswertung(
                                  Bezeichnung: "Auf einen Blick",
                                  Auswertungspositionen: GetListOfAufEinenBlick().Value,
                                  Layout: ReportLayout.SingleChart,
                                  Decimals: 2,
                                  ShowZeroDecimals: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfAufEinenBlick().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.aufEinenBlickPOID);

            Auswertungen.Add(AufEinenBlick);

            // Passes ExpandedStartlevel true and leaves out Decimals and ShowZeroDecimals, so
            // those two take whatever defaults the Auswertung constructor declares. The rows come
            // from GetListOfEinnahmenueberschuss: income lines, a total, expense lines, a total
            // and the preliminary surplus.
            var EinnahmenUeberschuss = new Auswertung(
                                             Bezeichnung: "Einnahmenüberschuss",
                                             Auswertungspositionen: GetListOfEinnahmenueberschuss().Value,
                                             Layout: ReportLayout.Grid,
                                             ExpandedStartlevel: true,
                                             ShowChartOnStart: true,
                                             POID: GetListOfEinnahmenueberschuss().Key,
                                             Art: art,
                                             POIDPortal: TranslationTerms.einnahmenUeberschussPOID);

            Auswertungen.Add(EinnahmenUeberschuss);

            // Income detail tab. Its rows come from GetListOfErtraeger, it uses two decimals with
            // ShowZeroDecimals false, and it passes no ExpandedStartlevel argument, so that value
            // stays at the constructor default.
            var Betriebseinnahmen = new Auswertung(
                                          Bezeichnung: "Betriebseinnahmen",
                                          Auswertungspositionen: GetListOfErtraeger().Value,
                                          Layout: ReportLayout.Grid,
                                          Decimals: 2,
                                          ShowZeroDecimals: false,
                                          ShowChartOnStart: true,
                                          POID: GetListOfErtraeger().Key,
                                          Art: art,
                                          POIDPortal: TranslationTerms.betriebseinnahmenPOID);

            Auswertungen.Add(Betriebseinnahmen);

            // Expense detail tab. It is the only tab in any method here that asks for three
            // decimals; the income and overview tabs ask for two. Its rows come from
            // GetListOfAufwendungenImDetail: single-chart cost lines closed by a grid total row.
            var Betriebsausgaben = new Auswertung(
                                         Bezeichnung: "Betriebsausgaben",
                                         Auswertungspositionen: GetListOfAufwendungenImDetail().Value,
                                         Layout: ReportLayout.Grid,
                                         Decimals: 3,
                                         ShowZeroDecimals: false,
                                         ShowChartOnStart: true,
                                         POID: GetListOfAufwendungenImDetail().Key,
                                         Art: art,
                                         POIDPortal: TranslationTerms.betriebsausgabenPOID);

            Auswertungen.Add(Betriebsausgaben);

            // Liquidity tab with ExpandedStartlevel false, unlike the surplus tab above, which
            // passes true. Its rows come from GetListOfLiquiditaet, whose fourth change row is
            // labelled Einlagen - Entnahmen. The two Kapitalgesellschaft methods use
            // GetListOfLiquiditaetKapitalGesellschaft instead.
            var Liquiditaetsentwicklung = new Auswertung(
                                                Bezeichnung: "Liquiditätsentwicklung",
                                                Auswertungspositionen: GetListOfLiquiditaet().Value,
                                                Layout: ReportLayout.Grid,
                                                ExpandedStartlevel: false,
                                                ShowChartOnStart: true,
                                                POID: GetListOfLiquiditaet().Key,
                                                Art: art,
                                                POIDPortal: TranslationTerms.liquiditaetsentwicklungPOID);

            Auswertungen.Add(Liquiditaetsentwicklung);

            // Withdrawals tab built from GetListOfEntnahmen; like the liquidity tab it starts with
            // ExpandedStartlevel false. Its POIDPortal comes from TranslationTerms, while its POID
            // is the literal key returned by the builder, so changing one of the two identifiers
            // leaves the other untouched.
            var Entnahmen = new Auswertung(
                                  Bezeichnung: "Entnahmen im Detail",
                                  Auswertungspositionen: GetListOfEntnahmen().Value,
                                  Layout: ReportLayout.Grid,
                                  ExpandedStartlevel: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfEntnahmen().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.entnahmenImDetailPOID);

            Auswertungen.Add(Entnahmen);

            // A new list is returned on each call and nothing in the class keeps a reference to
            // it, so the caller can add, remove or reorder tabs without affecting later calls.
            return Auswertungen;
        }

		/// <summary>
		/// Web variant of GetAuswertungen. It builds the same six tabs with the same arguments and
		/// appends a seventh BWA Hochrechnung tab. The six blocks repeat the arguments instead of
		/// calling GetAuswertungen, so editing a tab in one method leaves the other method's copy
		/// unchanged unless the edit is repeated there.
		/// </summary>
		public List<Auswertung> GetAuswertungenWww()
		{
			var Auswertungen = new List<Auswertung>();

			// Declares the type explicitly instead of using var; the resulting object is
			// configured exactly like the Auf einen Blick tab of GetAuswertungen, with the same
			// POID and portal identifier.
			Auswertung AufEinenBlick = new Auswertung(
								  Bezeichnung: "Auf einen Blick",
								  Auswertungspositionen: GetListOfAufEinenBlick().Value,
								  Layout: ReportLayout.SingleChart,
								  Decimals: 2,
								  ShowZeroDecimals: false,
								  ShowChartOnStart: true,
								  POID: GetListOfAufEinenBlick().Key,
								  Art: art,
								  POIDPortal: TranslationTerms.aufEinenBlickPOID);

			Auswertungen.Add(AufEinenBlick);

			Auswertung EinnahmenUeberschuss = new Auswertung(
											 Bezeichnung: "Einnahmenüberschuss",
											 Auswertungspositionen: GetListOfEinnahmenueberschuss().Value,
											 Layout: ReportLayout.Grid,
											 ExpandedStartlevel: true,
											 ShowChartOnStart: true,
											 POID: GetListOfEinnahmenueberschuss().Key,
											 Art: art,
											 POIDPortal: TranslationTerms.einnahmenUeberschussPOID);

			Auswertungen.Add(EinnahmenUeberschuss);

			Auswertung Betriebseinnahmen = new Auswertung(
										  Bezeichnung: "Betriebseinnahmen",
										  Auswertungspositionen: GetListOfErtraeger().Value,
										  Layout: ReportLayout.Grid,
										  Decimals: 2,
										  ShowZeroDecimals: false,
										  ShowChartOnStart: true,
										  POID: GetListOfErtraeger().Key,
										  Art: art,
										  POIDPortal: TranslationTerms.betriebseinnahmenPOID);

			Auswertungen.Add(Betriebseinnahmen);

			Auswertung Betriebsausgaben = new Auswertung(
										 Bezeichnung: "Betriebsausgaben",
										 Auswertungspositionen: GetListOfAufwendungenImDetail().Value,
										 Layout: ReportLayout.Grid,
										 Decimals: 3,
										 ShowZeroDecimals: false,
										 ShowChartOnStart: true,
										 POID: GetListOfAufwendungenImDetail().Key,
										 Art: art,
										 POIDPortal: TranslationTerms.betriebsausgabenPOID);

			Auswertungen.Add(Betriebsausgaben);

			Auswertung Liquiditaetsentwicklung = new Auswertung(
												Bezeichnung: "Liquiditätsentwicklung",
												Auswertungspositionen: GetListOfLiquiditaet().Value,
												Layout: ReportLayout.Grid,
												ExpandedStartlevel: false,
												ShowChartOnStart: true,
												POID: GetListOfLiquiditaet().Key,
												Art: art,
												POIDPortal: TranslationTerms.liquiditaetsentwicklungPOID);

			Auswertungen.Add(Liquiditaetsentwicklung);

			Auswertung Entnahmen = new Auswertung(
								  Bezeichnung: "Entnahmen im Detail",
								  Auswertungspositionen: GetListOfEntnahmen().Value,
								  Layout: ReportLayout.Grid,
								  ExpandedStartlevel: false,
								  ShowChartOnStart: true,
								  POID: GetListOfEntnahmen().Key,
								  Art: art,
								  POIDPortal: TranslationTerms.entnahmenImDetailPOID);

			Auswertungen.Add(Entnahmen);

			// Projection tab, the only one with Layout Hochrechnung. Its rows come from
			// GetListEinahmeueberschussWasWaereWenn, which returns AuswertungspositionHochrechnung
			// objects with planning flags and formula strings instead of plain positions. Like the
			// other tabs it calls its builder twice, once for the rows and once for the POID, and
			// both calls rebuild the whole list.
			Auswertung BWAHochrechnung = new Auswertung(
												Bezeichnung: "BWA Hochrechnung",
												Auswertungspositionen: GetListEinahmeueberschussWasWaereWenn().Value,
												Layout: ReportLayout.Hochrechnung,
												ExpandedStartlevel: true,
												ShowChartOnStart: true,
												POID: GetListEinahmeueberschussWasWaereWenn().Key,
												Art: art,
												POIDPortal: TranslationTerms.bWAHochrechnungPOID);

			// Added last, so it becomes the seventh and final tab of this web variant.
			Auswertungen.Add(BWAHochrechnung);

			return Auswertungen;
		}

		/// <summary>
		/// Variant that leaves out the Einnahmenüberschuss tab and returns five tabs: Auf einen
		/// Blick, Betriebseinnahmen, Betriebsausgaben, Liquiditätsentwicklung and Entnahmen im
		/// Detail. Every remaining block uses the same builder, layout, decimals and portal
		/// identifier as the matching tab in GetAuswertungen.
		/// </summary>
		public List<Auswertung> GetAuswertungenOhneErfolgsrechnung()
        {
            var Auswertungen = new List<Auswertung>();

            // The local names carry an OhneErfolgsrechnung suffix, but the objects are configured
            // exactly like the matching tabs in GetAuswertungen, including the POIDs. A consumer
            // that looks only at a tab's POID therefore cannot tell which variant produced it.
            var AufEinenBlickOhneErfolgsrechnung = new Auswertung(
                                  Bezeichnung: "Auf einen Blick",
                                  Auswertungspositionen: GetListOfAufEinenBlick().Value,
                                  Layout: ReportLayout.SingleChart,
                                  Decimals: 2,
                                  ShowZeroDecimals: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfAufEinenBlick().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.aufEinenBlickPOID);

            Auswertungen.Add(AufEinenBlickOhneErfolgsrechnung);

            // Comes directly after Auf einen Blick, so in this variant the income tab is second
            // instead of third.
            var BetriebseinnahmenOhneErfolgsrechnung = new Auswertung(
                                          Bezeichnung: "Betriebseinnahmen",
                                          Auswertungspositionen: GetListOfErtraeger().Value,
                                          Layout: ReportLayout.Grid,
                                          Decimals: 2,
                                          ShowZeroDecimals: false,
                                          ShowChartOnStart: true,
                                          POID: GetListOfErtraeger().Key,
                                          Art: art,
                                          POIDPortal: TranslationTerms.betriebseinnahmenPOID);

            Auswertungen.Add(BetriebseinnahmenOhneErfolgsrechnung);

            var BetriebsausgabenOhneErfolgsrechnung = new Auswertung(
                                         Bezeichnung: "Betriebsausgaben",
                                         Auswertungspositionen: GetListOfAufwendungenImDetail().Value,
                                         Layout: ReportLayout.Grid,
                                         Decimals: 3,
                                         ShowZeroDecimals: false,
                                         ShowChartOnStart: true,
                                         POID: GetListOfAufwendungenImDetail().Key,
                                         Art: art,
                                         POIDPortal: TranslationTerms.betriebsausgabenPOID);

            Auswertungen.Add(BetriebsausgabenOhneErfolgsrechnung);

            var LiquiditaetsentwicklungOhneErfolgsrechnung = new Auswertung(
                                                Bezeichnung: "Liquiditätsentwicklung",
                                                Auswertungspositionen: GetListOfLiquiditaet().Value,
                                                Layout: ReportLayout.Grid,
                                                ExpandedStartlevel: false,
                                                ShowChartOnStart: true,
                                                POID: GetListOfLiquiditaet().Key,
                                                Art: art,
                                                POIDPortal: TranslationTerms.liquiditaetsentwicklungPOID);

            Auswertungen.Add(LiquiditaetsentwicklungOhneErfolgsrechnung);

            var EntnahmenOhneErfolgsrechnung = new Auswertung(
                                  Bezeichnung: "Entnahmen im Detail",
                                  Auswertungspositionen: GetListOfEntnahmen().Value,
                                  Layout: ReportLayout.Grid,
                                  ExpandedStartlevel: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfEntnahmen().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.entnahmenImDetailPOID);

            Auswertungen.Add(EntnahmenOhneErfolgsrechnung);

            // Returns the five-tab list. A new list is built on every call, and the caller owns
            // it.
            return Auswertungen;

        }

        /// <summary>
        /// Extended variant with seven tabs: the six of GetAuswertungen plus an Erfolgsrechnung EÜR
        /// tab inserted third, between Einnahmenüberschuss and Betriebseinnahmen. The Auf einen
        /// Blick tab is built from GetListOfAufEinenBlick, as in every other public method of this
        /// class.
        /// </summary>
        public List<Auswertung> GetAuswertungenMitErfolgsrechnung()
        {
            var Auswertungen = new List<Auswertung>();

            var AufEinenBlickMitErfolgsrechnung = new Auswertung(
                                  Bezeichnung: "Auf einen Blick",
                                  Auswertungspositionen: GetListOfAufEinenBlick().Value,
                                  Layout: ReportLayout.SingleChart,
                                  Decimals: 2,
                                  ShowZeroDecimals: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfAufEinenBlick().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.aufEinenBlickPOID);

            Auswertungen.Add(AufEinenBlickMitErfolgsrechnung); 
            
            var EinnahmenUeberschuss = new Auswertung(
                                             Bezeichnung: "Einnahmenüberschuss",
                                             Auswertungspositionen: GetListOfEinnahmenueberschuss().Value,
                                             Layout: ReportLayout.Grid,
                                             ExpandedStartlevel: true,
                                             ShowChartOnStart: true,
                                             POID: GetListOfEinnahmenueberschuss().Key,
                                             Art: art,
                                             POIDPortal: TranslationTerms.einnahmenUeberschussPOID);

            Auswertungen.Add(EinnahmenUeberschuss);

            // Extra tab titled Erfolgsrechnung EÜR with rows from GetListOfErfolgsrechnung: a
            // staged calculation that runs from Betriebliche Erlöse through Rohertrag, EBITDA and
            // EBIT down to the preliminary surplus. Like the Einnahmenüberschuss tab, it starts
            // with ExpandedStartlevel true and passes no Decimals argument.
            var Erfolgsrechnung = new Auswertung(
                                                    Bezeichnung: "Erfolgsrechnung EÜR",
                                                    Auswertungspositionen: GetListOfErfolgsrechnung().Value,
                                                    Layout: ReportLayout.Grid,
                                                    ExpandedStartlevel: true,
                                                    ShowChartOnStart: true,
                                                    POID: GetListOfErfolgsrechnung().Key,
                                                    Art: art,
                                                    POIDPortal: TranslationTerms.erfolgsrechnungPOID);
              // Added before Betriebseinnahmen, which makes it the third of the seven tabs; moving
              // this Add moves the tab.
              Auswertungen.Add(Erfolgsrechnung);

            var Betriebseinnahmen = new Auswertung(
                                          Bezeichnung: "Betriebseinnahmen",
                                          Auswertungspositionen: GetListOfErtraeger().Value,
                                          Layout: ReportLayout.Grid,
                                          Decimals: 2,
                                          ShowZeroDecimals: false,
                                          ShowChartOnStart: true,
                                          POID: GetListOfErtraeger().Key,
                                          Art: art,
                                          POIDPortal: TranslationTerms.betriebseinnahmenPOID);

            Auswertungen.Add(Betriebseinnahmen);

            var Betriebsausgaben = new Auswertung(
                                         Bezeichnung: "Betriebsausgaben",
                                         Auswertungspositionen: GetListOfAufwendungenImDetail().Value,
                                         Layout: ReportLayout.Grid,
                                         Decimals: 3,
                                         ShowZeroDecimals: false,
                                         ShowChartOnStart: true,
                                         POID: GetListOfAufwendungenImDetail().Key,
                                         Art: art,
                                         POIDPortal: TranslationTerms.betriebsausgabenPOID);

            Auswertungen.Add(Betriebsausgaben);

            var Liquiditaetsentwicklung = new Auswertung(
                                                Bezeichnung: "Liquiditätsentwicklung",
                                                Auswertungspositionen: GetListOfLiquiditaet().Value,
                                                Layout: ReportLayout.Grid,
                                                ExpandedStartlevel: false,
                                                ShowChartOnStart: true,
                                                POID: GetListOfLiquiditaet().Key,
                                                Art: art,
                                                POIDPortal: TranslationTerms.liquiditaetsentwicklungPOID);

            Auswertungen.Add(Liquiditaetsentwicklung);

            var Entnahmen = new Auswertung(
                                  Bezeichnung: "Entnahmen im Detail",
                                  Auswertungspositionen: GetListOfEntnahmen().Value,
                                  Layout: ReportLayout.Grid,
                                  ExpandedStartlevel: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfEntnahmen().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.entnahmenImDetailPOID);

            Auswertungen.Add(Entnahmen);

            return Auswertungen;

        }

        /// <summary>
        /// Web form of the extended variant. It builds the seven tabs of
        /// GetAuswertungenMitErfolgsrechnung in the same order and appends BWA Hochrechnung as the
        /// eighth and last tab. The blocks copy the arguments rather than calling the other method,
        /// so each method has to be edited separately.
        /// </summary>
        public List<Auswertung> GetAuswertungenMitErfolgsrechnungWww()
        {
            var Auswertungen = new List<Auswertung>();

            var AufEinenBlickMitErfolgsrechnung = new Auswertung(
                                  Bezeichnung: "Auf einen Blick",
                                  Auswertungspositionen: GetListOfAufEinenBlick().Value,
                                  Layout: ReportLayout.SingleChart,
                                  Decimals: 2,
                                  ShowZeroDecimals: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfAufEinenBlick().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.aufEinenBlickPOID);

            Auswertungen.Add(AufEinenBlickMitErfolgsrechnung);

            var EinnahmenUeberschuss = new Auswertung(
                                             Bezeichnung: "Einnahmenüberschuss",
                                             Auswertungspositionen: GetListOfEinnahmenueberschuss().Value,
                                             Layout: ReportLayout.Grid,
                                             ExpandedStartlevel: true,
                                             ShowChartOnStart: true,
                                             POID: GetListOfEinnahmenueberschuss().Key,
                                             Art: art,
                                             POIDPortal: TranslationTerms.einnahmenUeberschussPOID);

            Auswertungen.Add(EinnahmenUeberschuss);

            var Erfolgsrechnung = new Auswertung(
                                                    Bezeichnung: "Erfolgsrechnung EÜR",
                                                    Auswertungspositionen: GetListOfErfolgsrechnung().Value,
                                                    Layout: ReportLayout.Grid,
                                                    ExpandedStartlevel: true,
                                                    ShowChartOnStart: true,
                                                    POID: GetListOfErfolgsrechnung().Key,
                                                    Art: art,
                                                    POIDPortal: TranslationTerms.erfolgsrechnungPOID);
            Auswertungen.Add(Erfolgsrechnung);

            var Betriebseinnahmen = new Auswertung(
                                          Bezeichnung: "Betriebseinnahmen",
                                          Auswertungspositionen: GetListOfErtraeger().Value,
                                          Layout: ReportLayout.Grid,
                                          Decimals: 2,
                                          ShowZeroDecimals: false,
                                          ShowChartOnStart: true,
                                          POID: GetListOfErtraeger().Key,
                                          Art: art,
                                          POIDPortal: TranslationTerms.betriebseinnahmenPOID);

            Auswertungen.Add(Betriebseinnahmen);

            var Betriebsausgaben = new Auswertung(
                                         Bezeichnung: "Betriebsausgaben",
                                         Auswertungspositionen: GetListOfAufwendungenImDetail().Value,
                                         Layout: ReportLayout.Grid,
                                         Decimals: 3,
                                         ShowZeroDecimals: false,
                                         ShowChartOnStart: true,
                                         POID: GetListOfAufwendungenImDetail().Key,
                                         Art: art,
                                         POIDPortal: TranslationTerms.betriebsausgabenPOID);

            Auswertungen.Add(Betriebsausgaben);

            var Liquiditaetsentwicklung = new Auswertung(
                                                Bezeichnung: "Liquiditätsentwicklung",
                                                Auswertungspositionen: GetListOfLiquiditaet().Value,
                                                Layout: ReportLayout.Grid,
                                                ExpandedStartlevel: false,
                                                ShowChartOnStart: true,
                                                POID: GetListOfLiquiditaet().Key,
                                                Art: art,
                                                POIDPortal: TranslationTerms.liquiditaetsentwicklungPOID);

            Auswertungen.Add(Liquiditaetsentwicklung);

            var Entnahmen = new Auswertung(
                                  Bezeichnung: "Entnahmen im Detail",
                                  Auswertungspositionen: GetListOfEntnahmen().Value,
                                  Layout: ReportLayout.Grid,
                                  ExpandedStartlevel: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfEntnahmen().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.entnahmenImDetailPOID);

            Auswertungen.Add(Entnahmen);

            // Same projection tab as in GetAuswertungenWww, with identical builder, layout and
            // portal identifier, appended after Entnahmen im Detail.
            var BWAHochrechnung = new Auswertung(
                                                    Bezeichnung: "BWA Hochrechnung",
                                                    Auswertungspositionen: GetListEinahmeueberschussWasWaereWenn().Value,
                                                    Layout: ReportLayout.Hochrechnung,
                                                    ExpandedStartlevel: true,
                                                    ShowChartOnStart: true,
                                                    POID: GetListEinahmeueberschussWasWaereWenn().Key,
                                                    Art: art,
                                                    POIDPortal: TranslationTerms.bWAHochrechnungPOID);
            Auswertungen.Add(BWAHochrechnung);

            return Auswertungen;

        }

        /// <summary>
        /// Kapitalgesellschaft variant without the surplus tab, returning only four tabs. Besides
        /// Einnahmenüberschuss it also leaves out Entnahmen im Detail. Its liquidity tab uses
        /// GetListOfLiquiditaetKapitalGesellschaft, whose fourth change row reads Einlagen -
        /// Ausschüttungen.
        /// </summary>
        public List<Auswertung> GetAuswertungenOhneErfolgsrechnungKapitalgesellschaft()
        {
            var Auswertungen = new List<Auswertung>();

            var AufEinenBlickOhneErfolgsrechnung = new Auswertung(
                                  Bezeichnung: "Auf einen Blick",
                                  Auswertungspositionen: GetListOfAufEinenBlick().Value,
                                  Layout: ReportLayout.SingleChart,
                                  Decimals: 2,
                                  ShowZeroDecimals: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfAufEinenBlick().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.aufEinenBlickPOID);

            Auswertungen.Add(AufEinenBlickOhneErfolgsrechnung);

            var BetriebseinnahmenOhneErfolgsrechnung = new Auswertung(
                                          Bezeichnung: "Betriebseinnahmen",
                                          Auswertungspositionen: GetListOfErtraeger().Value,
                                          Layout: ReportLayout.Grid,
                                          Decimals: 2,
                                          ShowZeroDecimals: false,
                                          ShowChartOnStart: true,
                                          POID: GetListOfErtraeger().Key,
                                          Art: art,
                                          POIDPortal: TranslationTerms.betriebseinnahmenPOID);

            Auswertungen.Add(BetriebseinnahmenOhneErfolgsrechnung);

            var BetriebsausgabenOhneErfolgsrechnung = new Auswertung(
                                         Bezeichnung: "Betriebsausgaben",
                                         Auswertungspositionen: GetListOfAufwendungenImDetail().Value,
                                         Layout: ReportLayout.Grid,
                                         Decimals: 3,
                                         ShowZeroDecimals: false,
                                         ShowChartOnStart: true,
                                         POID: GetListOfAufwendungenImDetail().Key,
                                         Art: art,
                                         POIDPortal: TranslationTerms.betriebsausgabenPOID);

            Auswertungen.Add(BetriebsausgabenOhneErfolgsrechnung);

            // Keeps the shared liquiditaetsentwicklungPOID portal term but takes its rows and POID
            // from the Kapitalgesellschaft builder. Its POID therefore differs from the liquidity
            // tab of the other variants, while the portal identifier stays the same.
            var LiquiditaetsentwicklungOhneErfolgsrechnung = new Auswertung(
                                                Bezeichnung: "Liquiditätsentwicklung",
                                                Auswertungspositionen: GetListOfLiquiditaetKapitalGesellschaft().Value,
                                                Layout: ReportLayout.Grid,
                                                ExpandedStartlevel: false,
                                                ShowChartOnStart: true,
                                                POID: GetListOfLiquiditaetKapitalGesellschaft().Key,
                                                Art: art,
                                                POIDPortal: TranslationTerms.liquiditaetsentwicklungPOID);

            Auswertungen.Add(LiquiditaetsentwicklungOhneErfolgsrechnung);

            // Four tabs are returned: overview, income, expenses and liquidity, in that order.
            return Auswertungen;

        }

        /// <summary>
        /// Kapitalgesellschaft variant with five tabs: Auf einen Blick, a tab titled
        /// Einnahmenüberschuss, Betriebseinnahmen, Betriebsausgaben and the Kapitalgesellschaft
        /// liquidity tab. Neither Kapitalgesellschaft method adds an Entnahmen im Detail or a BWA
        /// Hochrechnung tab.
        /// </summary>
        public List<Auswertung> GetAuswertungenMitErfolgsrechnungKapitalgesellschaft()
        {
            var Auswertungen = new List<Auswertung>();

            var AufEinenBlickMitErfolgsrechnung = new Auswertung(
                                  Bezeichnung: "Auf einen Blick",
                                  Auswertungspositionen: GetListOfAufEinenBlick().Value,
                                  Layout: ReportLayout.SingleChart,
                                  Decimals: 2,
                                  ShowZeroDecimals: false,
                                  ShowChartOnStart: true,
                                  POID: GetListOfAufEinenBlick().Key,
                                  Art: art,
                                  POIDPortal: TranslationTerms.aufEinenBlickPOID);

            Auswertungen.Add(AufEinenBlickMitErfolgsrechnung);

            var Einnahmenueberschuss = new Auswertung(
                                             Bezeichnung: "Einnahmenüberschuss",
                                             Auswertungspositionen: GetListOfErfolgsrechnung().Value,
                                             Layout: ReportLayout.Grid,
                                             ExpandedStartlevel: true,
                                             ShowChartOnStart: true,
                                             POID: GetListOfErfolgsrechnung().Key,
                                             Art: art,
                                             POIDPortal: TranslationTerms.einnahmenUeberschussPOID);

            Auswertungen.Add(Einnahmenueberschuss);

            var Betriebseinnahmen = new Auswertung(
                                          Bezeichnung: "Betriebseinnahmen",
                                          Auswertungspositionen: GetListOfErtraeger().Value,
                                          Layout: ReportLayout.Grid,
                                          Decimals: 2,
                                          ShowZeroDecimals: false,
                                          ShowChartOnStart: true,
                                          POID: GetListOfErtraeger().Key,
                                          Art: art,
                                          POIDPortal: TranslationTerms.betriebseinnahmenPOID);

            Auswertungen.Add(Betriebseinnahmen);

            var Betriebsausgaben = new Auswertung(
                                         Bezeichnung: "Betriebsausgaben",
                                         Auswertungspositionen: GetListOfAufwendungenImDetail().Value,
                                         Layout: ReportLayout.Grid,
                                         Decimals: 3,
                                         ShowZeroDecimals: false,
                                         ShowChartOnStart: true,
                                         POID: GetListOfAufwendungenImDetail().Key,
                                         Art: art,
                                         POIDPortal: TranslationTerms.betriebsausgabenPOID);

            Auswertungen.Add(Betriebsausgaben);

            // Takes its rows and POID from the Kapitalgesellschaft liquidity builder, as in the
            // four-tab variant above. Layout, ExpandedStartlevel and portal identifier match the
            // liquidity tab of the other methods.
            var Liquiditaetsentwicklung = new Auswertung(
                                                Bezeichnung: "Liquiditätsentwicklung",
                                                Auswertungspositionen: GetListOfLiquiditaetKapitalGesellschaft().Value,
                                                Layout: ReportLayout.Grid,
                                                ExpandedStartlevel: false,
                                                ShowChartOnStart: true,
                                                POID: GetListOfLiquiditaetKapitalGesellschaft().Key,
                                                Art: art,
                                                POIDPortal: TranslationTerms.liquiditaetsentwicklungPOID);

            Auswertungen.Add(Liquiditaetsentwicklung);

            // The returned list holds five tabs in the order they were added.
            return Auswertungen;
        }

        #endregion

        #region Liste der Auswertungspositionen und POIDs

        /// <summary>
        /// Auf einen Blick ohne Erfolgsrechnung
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufEinenBlick()
        {
            // Builds eleven overview rows, in this order: income, expenses, EBITDA, EBITDA in %,
            // EBIT in %, preliminary surplus, withdrawal ratio, and three liquidity change figures
            // followed by Liquide Mittel. Every row is chartSingle, horizontal and animated.
            // EBITDA and the three % rows are Category 1; the others are Category 0. The same
            // builder serves all seven public methods.
            var listaufeinenblick = new List<Auswertungsposition>();

            // Income row with Summierung Plus; the expense row below uses Minus. XAchsePos and
            // Zeilenpos are given different positions (Pos399 and Pos3399). ZielKZ is Pos0, the
            // value that the comment in GetListOfEntnahmen describes as an empty value.
            var aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Betriebseinnahmen",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos399,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3399,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblick.Add(aufeinenblick);

            // The expense row matches the income row above in every setting except three: its
            // label, its positions Pos499 and Pos3499, and Summierung Minus.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Betriebsausgaben",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos499,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3499,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Minus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblick.Add(aufeinenblick);

            // First Category 1 row. It uses Pos209 for both axis and line position, and passes
            // ZielKZ as the integer literal 0, where the two rows above pass (int)Pos0.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "EBITDA",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos209,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos209,
                                     ZielKZ: 0,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false
                                     );

            listaufeinenblick.Add(aufeinenblick);

            // Percentage counterpart of EBITDA. It has the same settings as the EBITDA row except
            // for the Pos3209 positions and ShowPercentValue true. In this list that flag is set
            // only on rows whose label ends in %.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "EBITDA in %",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos3209,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3209,
                                     ZielKZ: 0,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: true,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false
                                     );

            listaufeinenblick.Add(aufeinenblick);

            // EBIT appears in this list only as a percentage. There is no absolute EBIT row,
            // whereas EBITDA has both an absolute and a percentage row. Apart from the Pos3229
            // positions, the settings match the EBITDA in % row.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Betriebserfolg EBIT in %",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos3229,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3229,
                                     ZielKZ: 0,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: true,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false
                                     );

            listaufeinenblick.Add(aufeinenblick);

            // Preliminary surplus, Category 0, with Pos339 and Pos3339 and ZielKZ Pos0. The same
            // Pos339 and Pos3339 pairing closes GetListOfErfolgsrechnung and
            // GetListOfEinnahmenueberschuss.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Vorläufiger Einnahmenüberschuss",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos339,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3339,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblick.Add(aufeinenblick);

            // First row in this list whose ZielKZ is neither Pos0 nor 0: it targets Pos3628, while
            // axis and line are both Pos3629. Like the expense row, it sums with Minus. A row with
            // the same label closes GetListOfEntnahmen, but there it is a grid row and its
            // Zeilenpos is Pos3628.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Entnahmequote in %",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos3629,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3629,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos3628,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Minus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: true,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblick.Add(aufeinenblick);

            // From here on, each row uses different axis and line positions (Pos8255 against
            // Pos8254), with ZielKZ equal to the line position. The same three values sit on the
            // second change row of both liquidity builders.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Anlagenverkäufe - Investitionen",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos8255,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8254,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos8254,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblick.Add(aufeinenblick);

            // Follows the same pattern one step further: axis Pos8257, line and target Pos8256.
            // These are the same values as on the Neuverschuldung - Tilgung row of both liquidity
            // builders.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Neuverschuldung - Tilgung",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos8257,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8256,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos8256,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblick.Add(aufeinenblick);

            // Axis Pos8259, line and target Pos8258, matching the fourth change row of both
            // liquidity builders. Because the Kapitalgesellschaft methods also use this builder,
            // their overview keeps the label Einlagen - Entnahmen.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Einlagen - Entnahmen",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos8259,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8258,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos8258,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblick.Add(aufeinenblick);

            // Closes the list with axis Pos8260 and with Pos8261 as both line position and target.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Liquide Mittel",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos8260,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8261,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos8261,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblick.Add(aufeinenblick);

            // The Key is a fixed identifier literal, which every public method passes on as the
            // POID of its overview tab. One builder and one key serve all variants, so the
            // overview tab has the same POID whichever method produced it.
            return new KeyValuePair<string, List<Auswertungsposition>>("91c4508e-7f6d-4e5a-8020-8bf9a8f26cbc", listaufeinenblick);

        }

        /// <summary>
        /// Auf einen Blick mit Erfolgsrechnung
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufEinenBlickMitErfolgsrechnung()
        {
            // Alternative overview with twelve chartSingle rows. It opens with Betriebliche
            // Erlöse, Rohertrag in % and Personalquote in % instead of the income and expense
            // totals. It then continues with EBITDA, EBITDA in %, EBIT in %, the preliminary
            // surplus, the withdrawal ratio and four liquidity rows. It returns its own POID key.
            var listaufeinenblickmiterfolgsrechnung = new List<Auswertungsposition>();

            // Opening row using the Pos29 and Pos3029 positions that also open
            // GetListOfErfolgsrechnung, so this overview and the staged calculation start from the
            // same revenue positions.
            var aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Betriebliche Erlöse",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos29,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3029,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // Percentage row, Category 1 with ZielKZ 0. Its Pos3049 positions equal the line
            // position of the Rohertrag subtotal in GetListOfErfolgsrechnung.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Rohertrag in %",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos3049,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3049,
                                     ZielKZ: 0,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: true,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false
                                     );

            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // Staff-cost ratio. Like the withdrawal ratio further down, it sums with Minus, while
            // the margin ratios in this list use Plus. Pos3080 is also the line position of the
            // Personalkosten rows in the Erfolgsrechnung and Einnahmenüberschuss lists.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Personalquote in %",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos3080,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3080,
                                     ZielKZ: 0,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Minus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: true,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false
                                     );
            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // Absolute EBITDA, configured the same way as the EBITDA row of
            // GetListOfAufEinenBlick, including the literal 0 for ZielKZ.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "EBITDA",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos209,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos209,
                                     ZielKZ: 0,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);

            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // Same settings as the EBITDA in % row of GetListOfAufEinenBlick: Pos3209 for both
            // positions and ShowPercentValue true.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "EBITDA in %",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos3209,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3209,
                                     ZielKZ: 0,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: true,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false
                                     );
            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // The label puts EBIT in parentheses, but positions and flags are the same as those of
            // the EBIT percentage row in GetListOfAufEinenBlick.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Betriebserfolg (EBIT) in %",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos3229,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3229,
                                     ZielKZ: 0,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: true,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false
                                     );
            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // This row and the Entnahmequote row after it are configured exactly as in
            // GetListOfAufEinenBlick, including the Pos339 and Pos3339 positions and ZielKZ Pos0.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Vorläufiger Einnahmenüberschuss",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos339,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3339,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);
            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // Withdrawal ratio with Summierung Minus and ShowPercentValue true; its target Pos3628
            // differs from its axis and line value Pos3629.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Entnahmequote in %",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos3629,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3629,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos3628,
                                     Category: 1,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Minus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: true,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);
            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // In the liquidity rows of this list, each row's line position equals its axis
            // position (Pos8255 here), while ZielKZ keeps a separate value (Pos8254).
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Anlagenverkäufe - Investitionen",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos8255,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8255,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos8254,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);
            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // Same arrangement as the row above: axis and line Pos8257, target Pos8256.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Neuverschuldung - Tilgung",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos8257,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8257,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos8256,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);
            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // Axis and line Pos8259, target Pos8258, with the Einlagen - Entnahmen label.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Einlagen - Entnahmen",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos8259,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8259,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos8258,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);
            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // Last row: axis and line Pos8260, target Pos8261.
            aufeinenblick = new Auswertungsposition(
                                     Posbezeichnung: "Liquide Mittel",
                                     Zusatzzeile: "",
                                     PosBemerkung: "",
                                     Website: 40,
                                     XAchsePos: (int)CO.PO.ZEILENPOS.Pos8260,
                                     Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8260,
                                     ZielKZ: (int)CO.PO.ZEILENPOS.Pos8261,
                                     Category: 0,
                                     Operator: Operatoren.None,
                                     Formatting: Formatting.None,
                                     Summierung: Operatoren.Plus,
                                     DisplayType: DisplayType.chartSingle,
                                     Orientation: Orientation.horizontal,
                                     Animation: true,
                                     ShowCaption: false,
                                     ShowPercentValue: false,
                                     Abgrenzung: true,
                                     Art: art,
                                     IsPlaningValue: false);
            listaufeinenblickmiterfolgsrechnung.Add(aufeinenblick);

            // Returns its own POID literal, distinct from the key of GetListOfAufEinenBlick, so
            // the two overview lists cannot share a POID.
            return new KeyValuePair<string, List<Auswertungsposition>>("0643ec00-d7f2-45f0-8a0f-38622ac88d36", listaufeinenblickmiterfolgsrechnung);
        }

        /// <summary>
        /// Erfolgsrechnung mit Einnahmen-/Überschussrechnung
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfErfolgsrechnung()
        {
            // Builds the staged result calculation as eighteen rows. Starting and detail rows
            // carry label prefixes -, + or +/- that match their Operator values. Subtotals start
            // with = and use Operator Equal with Fat or FatRow formatting. All rows are vertical
            // grid rows except the EBITDA subtotal. The list order follows the labels' arithmetic,
            // so each = row comes after the rows it sums.
            var listofErfolgsrechnung = new List<Auswertungsposition>();

            #region Erfolgsrechnung

            // Opening row with Operator None, Formatting Fat and ZielKZ Pos0. It shares Pos29 and
            // Pos3029 with the first row of the Einnahmenüberschuss list, though the label differs
            // (Betriebliche Erlöse against Betriebliche Umsatzerlöse (netto)).
            var Erfolgsrechnung = new Auswertungsposition(
                Posbezeichnung: "Betriebliche Erlöse",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos29,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3029,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(Erfolgsrechnung);

            // Subtracted line with Operator and Summierung both Minus. Animation is off, as on
            // most detail rows here. The opening row, the FatRow subtotals and the +/- rows
            // animate.
            var MaterialWareFremdleistungen = new Auswertungsposition(
                Posbezeichnung: "- Material, Ware und Fremdleistungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos40,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3040,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(MaterialWareFremdleistungen);

            // First subtotal. No ZielKZ is passed, so the constructor default applies.
            // Betrieblicher Rohertrag, EBIT, Erfolg der gewöhnlichen Geschäftstätigkeit and the
            // closing surplus also omit it, while Erfolg vor Gewerbesteuer passes Pos0 explicitly.
            var Rohertrag = new Auswertungsposition(
                Posbezeichnung: "= Rohertrag",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos49,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3049,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(Rohertrag);

            // Added to the gross profit; Operator and Summierung are both Plus, and the row is not
            // animated.
            var SonstigeBetrieblicheErtraege = new Auswertungsposition(
                Posbezeichnung: "+ Sonstige betriebliche Erträge",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos60,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3060,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(SonstigeBetrieblicheErtraege);

            // Second subtotal, formatted Fat rather than FatRow and not animated. The label ends
            // with a trailing space, which is part of the text handed to the row.
            var BetrieblicherRohertag = new Auswertungsposition(
                Posbezeichnung: "= Betrieblicher Rohertrag ",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos69,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3069,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(BetrieblicherRohertag);

            // Subtracted after the operating gross profit. Pos80 and Pos3080 recur on the
            // Personalkosten rows of the Einnahmenüberschuss, expense-detail and projection lists.
            var Personalkosten = new Auswertungsposition(
                Posbezeichnung: "- Personalkosten",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos80,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3080,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(Personalkosten);

            // Last subtraction before the EBITDA subtotal, using Pos199 and Pos3199. The same
            // positions appear on the Sonstige betriebliche Ausgaben rows of the
            // Einnahmenüberschuss lists.
            var SonstigeBetrieblicheAufwendungen = new Auswertungsposition(
                Posbezeichnung: "- Sonstige betriebliche Aufwendungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos199,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3199,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(SonstigeBetrieblicheAufwendungen);

            // EBITDA subtotal. It is the only row in this list configured like the overview rows:
            // Category 1, chartSingle, horizontal, ZielKZ literal 0 and Pos209 for both positions.
            // The EBITDA rows of both overview builders use the same settings.
            var CashflowEBITDA = new Auswertungsposition(
                Posbezeichnung: "= Cashflow Betriebserfolg (EBITDA)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos209,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos209,
                ZielKZ: 0,
                Category: 1,
                Operator: Operatoren.Equal,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            // Appends /Erfolgsrechnung to the POID the constructor assigned. The overview builders
            // create EBITDA rows with the same Pos209 positions but leave their POID as
            // constructed, so only this row's POID ends in /Erfolgsrechnung.
            CashflowEBITDA.POID = $"{CashflowEBITDA.POID}/Erfolgsrechnung";

            listofErfolgsrechnung.Add(CashflowEBITDA);

            // Depreciation is subtracted after EBITDA, which is what separates the EBITDA subtotal
            // from the EBIT subtotal. In the projection lists it sits among the other cost lines
            // instead.
            var Abschreibung = new Auswertungsposition(
                Posbezeichnung: "- Abschreibungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos220,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3220,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(Abschreibung);

            // EBIT subtotal shown as a FatRow grid row. Its line position Pos3229 is the value
            // that the EBIT percentage rows in the overview builders use for both axis and line.
            var Betriebserfolg = new Auswertungsposition(
                Posbezeichnung: "= Betriebserfolg (EBIT)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos229,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3229,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(Betriebserfolg);

            // First +/- row: Operator PlusMinus with Summierung Plus. The AO, tax and receivables
            // rows below use the same pair.
            var ZinsUndFinanzerfolg = new Auswertungsposition(
                Posbezeichnung: "+/- Zins- und Finanzerfolg",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos259,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3259,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.PlusMinus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(ZinsUndFinanzerfolg);

            // Subtotal for ordinary business activity, Fat and not animated; it omits ZielKZ like
            // most subtotals here.
            var GewoehnlicheGeschaeftstaetigkeit = new Auswertungsposition(
                Posbezeichnung: "= Erfolg der gewöhnlichen Geschäftstätigkeit",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos269,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3269,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(GewoehnlicheGeschaeftstaetigkeit);

            // Extraordinary result, configured as a +/- row in the same way as the interest and
            // finance line.
            var AOErfolg = new Auswertungsposition(
                Posbezeichnung: "+/- AO Erfolg",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos309,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3309,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.PlusMinus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(AOErfolg);

            // Paid VAT and input tax, also PlusMinus. The projection formula for Erfolg vor
            // Gewerbesteuer in GetListOfWasWaereWennOld sums exactly the four items whose position
            // numbers are 269, 309, 322 and 323: the ordinary result, this AO row, this tax row
            // and the receivables row below.
            var GezahlteUmsatzUndVorsteuer = new Auswertungsposition(
                Posbezeichnung: "+/- Gezahlte Umsatz-/Vorsteuer",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos322,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3322,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.PlusMinus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(GezahlteUmsatzUndVorsteuer);

            // Booked receivables and payables, the last +/- row before the pre-trade-tax subtotal.
            var GebuchteForderungenUndVerbindlichkeiten = new Auswertungsposition(
                Posbezeichnung: "+/- Gebuchte Forderungen/Verbindlichkeiten",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos323,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3323,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.PlusMinus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(GebuchteForderungenUndVerbindlichkeiten);

            // Subtotal before trade tax. Unlike the other = rows, it passes ZielKZ Pos0
            // explicitly. It is Fat and not animated.
            var ErfolgVorGewerbesteuer = new Auswertungsposition(
                Posbezeichnung: "= Erfolg vor Gewerbesteuer",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos319,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3319,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(ErfolgVorGewerbesteuer);

            // Trade tax, subtracted last with Operator and Summierung Minus.
            var Gewerbesteuer = new Auswertungsposition(
                Posbezeichnung: "- Gewerbesteuer",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos330,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3330,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(Gewerbesteuer);

            // Closing subtotal with Pos339 and Pos3339, the same positions used for the
            // preliminary surplus in the overview builders and at the end of the
            // Einnahmenüberschuss list.
            var VorlaeufigerEinnahmenueberschuss = new Auswertungsposition(
                Posbezeichnung: "= Vorläufiger Einnahmenüberschuss",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos339,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3339,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofErfolgsrechnung.Add(VorlaeufigerEinnahmenueberschuss);

            #endregion

            // Key used as the POID of the Erfolgsrechnung EÜR tab in
            // GetAuswertungenMitErfolgsrechnung and its Www form.
            return new KeyValuePair<string, List<Auswertungsposition>>("a4b663c6-1b36-4a0c-931b-171abff9b3d6", listofErfolgsrechnung);

        }

        /// <summary> 
        /// ohne ID POIDPortal: 052dfff6-a0b0-4ccc-8361-6734b4f35863
        /// Gibt die Auswertungspositionen des Einnahmenüberschuss-Bericht für "Was Wäre Wenn" zurück,
        /// und berechnet die neuen Werte für die Darstellung der Hochrechung. 
        /// </summary>
        private KeyValuePair<string, List<AuswertungspositionHochrechnung>> GetListOfWasWaereWennOld()
        {
            // Builds seventeen projection rows of type AuswertungspositionHochrechnung. They
            // follow the Erfolgsrechnung sequence without the EBITDA subtotal, with depreciation
            // placed among the costs before EBIT. Rows with IsPlaning false pass empty
            // ReplaceWert1 and ReplaceWert2 strings. Rows with IsPlaning true pass either a
            // formula string as ReplaceWert1 or a number together with ZielKZOrigin and
            // ZeilenposOrigin.
            List<AuswertungspositionHochrechnung> listofEinnahmenueberschuss = new List<AuswertungspositionHochrechnung>();

            #region Erfolgsrechnung

            // Not planned: the starting revenue row passes empty ReplaceWert strings and ZielKZ 0,
            // like every row in this list.
            var Erfolgsrechnung = new AuswertungspositionHochrechnung(
                Posbezeichnung: "Betriebliche Erlöse",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos29,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3029,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            listofEinnahmenueberschuss.Add(Erfolgsrechnung);

            // Planned row that passes the number 0 as ReplaceWert1, plus two origin positions:
            // ZielKZOrigin Pos40, which is its own axis value, and ZeilenposOrigin Pos29, which is
            // the revenue row's axis value.
            var MaterialWareFremdleistungen = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Material, Ware und Fremdleistungen",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos40,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3040,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: 0,
                ZielKZOrigin: (int)CO.PO.ZEILENPOS.Pos40,
                ZeilenposOrigin: (int)CO.PO.ZEILENPOS.Pos29,
                Art: art);

            listofEinnahmenueberschuss.Add(MaterialWareFremdleistungen);

            // Gross-profit formula. As written, 40.29 - 40.40 subtracts the material row from the
            // revenue row, so revenue 100,000 and material 30,000 read as 70,000. Both terms refer
            // to rows built above this one.
            var Rohertrag = new AuswertungspositionHochrechnung(
                Posbezeichnung: "= Rohertrag",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos49,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3049,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: "40.29 - 40.40",
                Art: art);

            listofEinnahmenueberschuss.Add(Rohertrag);

            // Other operating income stays unplanned, with empty ReplaceWert strings; it is a term
            // of the next subtotal's formula.
            var SonstigeBetrieblicheErtraege = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+ Sonstige betriebliche Erträge",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos60,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3060,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            listofEinnahmenueberschuss.Add(SonstigeBetrieblicheErtraege);

            // The formula 40.49 + 40.60 adds the Rohertrag subtotal and the other operating
            // income, so 70,000 and 5,000 read as 75,000. Its first term points at a subtotal that
            // is itself a formula.
            var BetrieblicherRohertag = new AuswertungspositionHochrechnung(
                Posbezeichnung: "= Betrieblicher Rohertrag ",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos69,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3069,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: "40.49 + 40.60",
                Art: art);

            listofEinnahmenueberschuss.Add(BetrieblicherRohertag);

            // Unplanned cost line; its number appears as a term in the EBIT formula below.
            var Personalkosten = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Personalkosten",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos80,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3080,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            listofEinnahmenueberschuss.Add(Personalkosten);

            // Depreciation sits between the staff and other operating costs here, and it is one of
            // the three cost terms in the EBIT formula.
            var Abschreibung = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Abschreibungen",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos220,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3220,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            listofEinnahmenueberschuss.Add(Abschreibung);

            // Last unplanned cost line before EBIT; its Pos199 number is the final term of the
            // EBIT formula.
            var SonstigeBetrieblicheAufwendungen = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Sonstige betriebliche Aufwendungen",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos199,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3199,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            listofEinnahmenueberschuss.Add(SonstigeBetrieblicheAufwendungen);

            // EBIT formula 40.69 - 40.80 - 40.220 - 40.199, which subtracts staff costs,
            // depreciation and other operating costs from the operating gross profit. Continuing
            // the example, 75,000 - 30,000 - 5,000 - 20,000 reads as 20,000.
            var Betriebserfolg = new AuswertungspositionHochrechnung(
                Posbezeichnung: "= Betriebserfolg (EBIT)",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos229,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3229,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: "40.69 - 40.80 - 40.220 - 40.199",
                Art: art);

            listofEinnahmenueberschuss.Add(Betriebserfolg);

            // Interest and finance result is unplanned, PlusMinus, and feeds the next subtotal's
            // formula.
            var ZinsUndFinanzerfolg = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+/- Zins- und Finanzerfolg",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos259,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3259,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.PlusMinus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            listofEinnahmenueberschuss.Add(ZinsUndFinanzerfolg);

            // Formula 40.229 + 40.259 adds the finance result to EBIT. With a finance result of
            // -2,000, EBIT 20,000 reads as 18,000, because the term keeps its own sign in the
            // addition.
            var GewoehnlicheGeschaeftstaetigkeit = new AuswertungspositionHochrechnung(
                Posbezeichnung: "= Erfolg der gewöhnlichen Geschäftstätigkeit",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos269,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3269,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: "40.229 + 40.259",
                Art: art);

            listofEinnahmenueberschuss.Add(GewoehnlicheGeschaeftstaetigkeit);

            // Unplanned. ReplaceWert2 carries the note that AO items are carried forward with 0
            // because they are extraordinary and irregular. The same note is attached to both
            // extraordinary rows of GetListEinahmeueberschussWasWaereWenn.
            var AOErfolg = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+/- AO Erfolg",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos309,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3309,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.PlusMinus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "*) AO Posten werden generell mit 0 fortgeschrieben, da diese Posten außerordentlich und unregelmäßig sind",
                Art: art);

            listofEinnahmenueberschuss.Add(AOErfolg);

            // Paid VAT and input tax is unplanned here and enters the pre-trade-tax formula as a
            // term.
            var GezahlteUmsatzUndVorsteuer = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+/- Gezahlte Umsatz-/Vorsteuer",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos322,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3322,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.PlusMinus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            listofEinnahmenueberschuss.Add(GezahlteUmsatzUndVorsteuer);

            // Booked receivables and payables, unplanned; it is the last term of the pre-trade-tax
            // formula.
            var GebuchteForderungenUndVerbindlichkeiten = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+/- Gebuchte Forderungen/Verbindlichkeiten",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos323,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3323,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.PlusMinus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            listofEinnahmenueberschuss.Add(GebuchteForderungenUndVerbindlichkeiten);

            // Sums four rows: 40.269 + 40.309 + 40.322 + 40.323. If the AO, tax and receivables
            // rows are 0, the pre-tax figure equals the ordinary result, 18,000 in the running
            // example.
            var ErfolgVorGewerbesteuer = new AuswertungspositionHochrechnung(
                Posbezeichnung: "= Erfolg vor Gewerbesteuer",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos319,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3319,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: "40.269 + 40.309 + 40.322 + 40.323",
                Art: art);

            listofEinnahmenueberschuss.Add(ErfolgVorGewerbesteuer);

            // Planned trade-tax row that passes the number 25 as ReplaceWert1, ZielKZOrigin Pos40
            // and ZeilenposOrigin Pos319. The ZeilenposOrigin value is the axis value of the
            // pre-trade-tax subtotal directly above.
            var Gewerbesteuer = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Gewerbesteuer",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos330,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3330,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: 25,
                ZielKZOrigin: (int)CO.PO.ZEILENPOS.Pos40,
                ZeilenposOrigin: (int)CO.PO.ZEILENPOS.Pos319,
                Art: art);

            listofEinnahmenueberschuss.Add(Gewerbesteuer);

            // Closing formula 40.319 - 40.330 subtracts trade tax from the pre-trade-tax subtotal;
            // with 18,000 and 3,000 it reads as 15,000.
            var VorlaeufigerEinnahmenueberschuss = new AuswertungspositionHochrechnung(
                Posbezeichnung: "= Vorläufiger Einnahmenüberschuss",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos339,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3339,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: "40.319 - 40.330",
                Art: art);

            listofEinnahmenueberschuss.Add(VorlaeufigerEinnahmenueberschuss);
            #endregion

            // This key differs from the one GetListEinahmeueberschussWasWaereWenn returns, so the
            // two projection lists never share a POID.
            return new KeyValuePair<string, List<AuswertungspositionHochrechnung>>("052dfff6-a0b0-4ccc-8361-6734b4f35863", listofEinnahmenueberschuss);

        }

        /// <summary> 
        /// Gibt die Auswertungspositionen des Einnahmenüberschuss-Bericht für "Was Wäre Wenn" zurück,
        /// und berechnet die neuen Werte für die Darstellung der Hochrechnung. 
        /// </summary>
        private KeyValuePair<string, List<AuswertungspositionHochrechnung>> GetListEinahmeueberschussWasWaereWenn()
        {
            // Builds the projection rows for the BWA Hochrechnung tab, laid out like
            // GetListOfEinnahmenueberschuss. The sequence is six income lines, an =
            // Betriebseinnahmen total, a spacer, nine expense lines, an = Betriebsausgaben total,
            // a second spacer and the preliminary surplus. Only the three = rows have IsPlaning
            // true and a ReplaceWert1 formula. Four rows carry a carry-forward note in
            // ReplaceWert2: extraordinary income, receivables, extraordinary expenses and
            // payables.
            List<AuswertungspositionHochrechnung> einahmeueberschuss = new List<AuswertungspositionHochrechnung>();

            // Opening revenue row, not planned. Its label and Pos29/Pos3029 positions match the
            // first row of GetListOfEinnahmenueberschuss.
            var Erfolgsrechnung = new AuswertungspositionHochrechnung(
                Posbezeichnung: "Betriebliche Umsatzerlöse (netto)",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos29,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3029,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(Erfolgsrechnung);

            // Other operating income, unplanned; its number 60 is the second term of the income
            // total formula.
            var SonstigeBetrieblicheErtraege = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+ Sonstige betriebliche Einnahmen",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos60,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3060,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(SonstigeBetrieblicheErtraege);

            // Interest and other financial income, unplanned; it uses Pos240 and Pos3240, like the
            // matching row in GetListOfErtraeger.
            var Finanzertrage = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+ Zinsen und andere Finanzeinnahmen",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos240,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3240,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(Finanzertrage);


            // The local named Erfolg holds the extraordinary income line. ReplaceWert2 carries the
            // note that AO items are carried forward with 0.
            var Erfolg = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+ Außerordentliche Einnahmen",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos280,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3280,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "*) AO Posten werden generell mit 0 fortgeschrieben, da diese Posten außerordentlich und unregelmäßig sind",
                Art: art);

            einahmeueberschuss.Add(Erfolg);


            // VAT received, unplanned, with Pos312 and Pos3312; it is the fifth term of the income
            // total formula.
            var UmsatzSteuer = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+ Vereinnahmte Umsatzsteuer",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos312,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3312,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(UmsatzSteuer);

            // Receivables line whose ReplaceWert2 note says this item is generally carried forward
            // with 0.
            var Forderungseingaenge = new AuswertungspositionHochrechnung(
                Posbezeichnung: "+ Forderungseingänge und Ähnliches",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos313,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3313,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "*) Dieser Posten wird generell mit 0 fortgeschrieben",
                Art: art);

            einahmeueberschuss.Add(Forderungseingaenge);

            // Income total formula 40.29 + 40.60 + 40.240 + 40.280 + 40.312 + 40.313, one term for
            // each of the six lines above. With 100,000, 5,000, 1,000, 0, 19,000 and 0 it reads as
            // 125,000. The string is a literal, so adding or removing an income row requires
            // editing it by hand.
            var Betriebseinnahmen = new AuswertungspositionHochrechnung(
                Posbezeichnung: "= Betriebseinnahmen",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos399,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3399,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: "40.29 + 40.60 + 40.240 + 40.280 + 40.312 + 40.313",
                Art: art);

            einahmeueberschuss.Add(Betriebseinnahmen);

            // Spacer row passed partly by position: an empty label, NoRefPos as the second
            // argument, NoRefPos again for XAchsePos, and Zeilenpos 0. It carries no formula, uses
            // horizontal orientation and separates the income block from the expense block.
            var Zeilenabstand0 = new AuswertungspositionHochrechnung("", (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: (int)CO.PO.ZEILENPOS.NoRefPos, Zeilenpos: 0, ZielKZ: 0, Category: 0, Operator: Operatoren.None, Formatting: Formatting.None, Summierung: Operatoren.Plus, DisplayType: DisplayType.grid, Orientation: Orientation.horizontal, Animation: false, ShowCaption: false, ShowPercentValue: false, Abgrenzung: true, IsPlaning: false, ReplaceWert1: "", ReplaceWert2: "", Art: art);

            einahmeueberschuss.Add(Zeilenabstand0);

            // First of nine unplanned expense lines, each with Operator and Summierung Minus and
            // empty ReplaceWert strings, except where a note follows.
            var MaterialUndFremdleistungen = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Material, Ware und Fremdleistungen",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos40,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3040,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(MaterialUndFremdleistungen);

            // Staff costs, unplanned; its number 80 is the second term of the expense total
            // formula.
            var Personalkosten = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Personalkosten",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos80,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3080,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(Personalkosten);

            // Depreciation, unplanned; its number 220 is the third term of the expense total.
            var Abschreibung = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Abschreibungen",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos220,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3220,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(Abschreibung);

            // Other operating expenses, unplanned, with Pos199 and Pos3199.
            var SonstigeBetrieblicheAusgaben = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Sonstige betriebliche Ausgaben",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos199,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3199,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(SonstigeBetrieblicheAusgaben);

            // Interest and financial expenses; unlike the four cost lines above, this row
            // animates.
            var zinsenUndAndereFinanzausgaben = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Zinsen und andere Finanzausgaben",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos250,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3250,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(zinsenUndAndereFinanzausgaben);

            // The label starts with a space before the minus sign. ReplaceWert2 repeats the AO
            // carry-forward note used on the extraordinary income line.
            var ausserordentlicheAusgaben = new AuswertungspositionHochrechnung(
                Posbezeichnung: " - Außerordentliche Ausgaben",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos290,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3290,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "*) AO Posten werden generell mit 0 fortgeschrieben, da diese Posten außerordentlich und unregelmäßig sind",
                Art: art);

            einahmeueberschuss.Add(ausserordentlicheAusgaben);

            // Paid input tax and VAT, unplanned and animated, with Pos315 and Pos3315.
            var UmsatzUndVorsteuer = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Gezahlte Vor- und Umsatzsteuer",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos315,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3315,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(UmsatzUndVorsteuer);

            // Payables line carrying the same generic carry-forward-with-0 note as the receivables
            // line on the income side.
            var Verbindlichkeiten = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Gezahlte Verbindlichkeiten und Ähnliches",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos316,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3316,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "*) Dieser Posten wird generell mit 0 fortgeschrieben",
                Art: art);

            einahmeueberschuss.Add(Verbindlichkeiten);

            // Trade tax paid, the ninth and last expense line; its number 330 closes the expense
            // total formula.
            var Gewerbesteuer = new AuswertungspositionHochrechnung(
                Posbezeichnung: "- Gezahlte Gewerbesteuer",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos330,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3330,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: false,
                ReplaceWert1: "",
                ReplaceWert2: "",
                Art: art);

            einahmeueberschuss.Add(Gewerbesteuer);

            // Expense total formula adds the nine expense lines: 40.40 + 40.80 + 40.220 + 40.199 +
            // 40.250 + 40.290 + 40.315 + 40.316 + 40.330. The terms are added, not subtracted.
            // With 30,000, 40,000, 5,000, 20,000, 2,000, 0, 8,000, 0 and 3,000 it reads as
            // 108,000. Summierung on this row is Minus, as on the lines it sums.
            var Betriebsausgaben = new AuswertungspositionHochrechnung(
                Posbezeichnung: "= Betriebsausgaben",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos499,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3499,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: "40.40 + 40.80 + 40.220 + 40.199 + 40.250 + 40.290 + 40.315 + 40.316 + 40.330",
                Art: art);

            einahmeueberschuss.Add(Betriebsausgaben);

            // Second spacer, identical to the first, placed between the expense total and the
            // result line.
            var Zeilenabstand1 = new AuswertungspositionHochrechnung("", (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: (int)CO.PO.ZEILENPOS.NoRefPos, Zeilenpos: 0, ZielKZ: 0, Category: 0, Operator: Operatoren.None, Formatting: Formatting.None, Summierung: Operatoren.Plus, DisplayType: DisplayType.grid, Orientation: Orientation.horizontal, Animation: false, ShowCaption: false, ShowPercentValue: false, Abgrenzung: true, IsPlaning: false, ReplaceWert1: "", ReplaceWert2: "", Art: art);

            einahmeueberschuss.Add(Zeilenabstand1);

            // Result formula 40.399 - 40.499 subtracts the expense total from the income total;
            // with the figures above, 125,000 - 108,000 reads as 17,000. It refers to the two =
            // rows, not to the individual lines.
            var VorlaeufigerEinnahmeUeberschuss = new AuswertungspositionHochrechnung(
                Posbezeichnung: "= Vorläufiger Einnahmenüberschuss",
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos339,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3339,
                ZielKZ: 0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                IsPlaning: true,
                ReplaceWert1: "40.399 - 40.499",
                Art: art);

            einahmeueberschuss.Add(VorlaeufigerEinnahmeUeberschuss);

            // Key used as the POID of the BWA Hochrechnung tab in GetAuswertungenWww and
            // GetAuswertungenMitErfolgsrechnungWww.
            return new KeyValuePair<string, List<AuswertungspositionHochrechnung>>("0a034caf-c63b-4c3f-8d59-909c7550b699", einahmeueberschuss);
        }

        /// <summary>
        /// Einnahmen-/Überschussrechnung mit Anzeige der Abschreibungen
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfEinnahmenueberschuss()
        {
            // Builds the Einnahmenüberschuss list of twenty rows: six income lines, the =
            // Betriebseinnahmen total, a spacer, nine expense lines, the = Betriebsausgaben total,
            // a second spacer and the preliminary surplus. Labels and positions line up with
            // GetListEinahmeueberschussWasWaereWenn, but these are plain Auswertungsposition rows
            // without formulas or planning flags. Every row except the two spacers has Website 40
            // and ZielKZ Pos0.
            var listofEinnahmenueberschuss = new List<Auswertungsposition>();

            #region Einnahmen / Überschussrechnung

            // Betriebseinnahmen
            var Erfolgsrechnung = new Auswertungsposition(
                Posbezeichnung: "Betriebliche Umsatzerlöse (netto)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos29,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3029,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            // The first income line is the only row of the income block that is formatted Fat and
            // animated. The five additions that follow use Formatting None with animation off.
            listofEinnahmenueberschuss.Add(Erfolgsrechnung);

            // Other operating income with Operator and Summierung Plus, not animated; the four
            // additions below share these settings.
            var SonstigeBetrieblicheErtraege = new Auswertungsposition(
                Posbezeichnung: "+ Sonstige betriebliche Einnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos60,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3060,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(SonstigeBetrieblicheErtraege);

            // Interest and other financial income, added with Pos240 and Pos3240.
            var Finanzertrage = new Auswertungsposition(
                Posbezeichnung: "+ Zinsen und andere Finanzeinnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos240,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3240,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Finanzertrage);


            // Extraordinary income, added with Pos280 and Pos3280.
            var Erfolg = new Auswertungsposition(
                Posbezeichnung: "+ Außerordentliche Einnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos280,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3280,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Erfolg);


            // VAT received, added with Pos312 and Pos3312.
            var UmsatzSteuer = new Auswertungsposition(
                Posbezeichnung: "+ Vereinnahmte Umsatzsteuer",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos312,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3312,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(UmsatzSteuer);

            // Receivables received, the last addition before the income total, with Pos313 and
            // Pos3313.
            var Forderungseingaenge = new Auswertungsposition(
                Posbezeichnung: "+ Forderungseingänge und Ähnliches",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos313,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3313,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Plus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Forderungseingaenge);

            // Income total with Operator Equal, FatRow formatting and Summierung Plus. It is not
            // animated, unlike the expense total and the final surplus.
            var Betriebseinnahmen = new Auswertungsposition(
                Posbezeichnung: "= Betriebseinnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos399,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3399,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Betriebseinnahmen);

            // Spacer with empty texts, NoRefPos for Website and XAchsePos, Zeilenpos 0 and no
            // ZielKZ. Its horizontal orientation differs from the vertical data rows around it.
            var Zeilenabstand0 = new Auswertungsposition(
                Posbezeichnung: "",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: (int)CO.PO.ZEILENPOS.NoRefPos, Zeilenpos: 0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Zeilenabstand0);

            // Start of the expense block. All nine lines subtract, with Operator and Summierung
            // Minus. The first four are not animated; the last five (interest, extraordinary, VAT,
            // payables and trade tax) are.
            var MaterialUndFremdleistungen = new Auswertungsposition(
                Posbezeichnung: "- Material, Ware und Fremdleistungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos40,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3040,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(MaterialUndFremdleistungen);

            // Staff costs with Pos80 and Pos3080, the same positions used in
            // GetListOfErfolgsrechnung.
            var Personalkosten = new Auswertungsposition(
                Posbezeichnung: "- Personalkosten",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos80,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3080,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Personalkosten);

            // Depreciation with Pos220 and Pos3220; in this list it sits among the expense lines,
            // not between two subtotals.
            var Abschreibung = new Auswertungsposition(
                Posbezeichnung: "- Abschreibungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos220,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3220,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Abschreibung);

            // Other operating expenses, Pos199 and Pos3199, the last unanimated expense line.
            var SonstigeBetrieblicheAusgaben = new Auswertungsposition(
                Posbezeichnung: "- Sonstige betriebliche Ausgaben",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos199,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3199,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(SonstigeBetrieblicheAusgaben);

            // Interest and financial expenses; animation is switched on from this row to the end
            // of the expense block.
            var zinsenUndAndereFinanzausgaben = new Auswertungsposition(
                Posbezeichnung: "- Zinsen und andere Finanzausgaben",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos250,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3250,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(zinsenUndAndereFinanzausgaben);

            // The label starts with a space before the minus sign; positions are Pos290 and
            // Pos3290.
            var ausserordentlicheAusgaben = new Auswertungsposition(
                Posbezeichnung: " - Außerordentliche Ausgaben",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos290,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3290,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(ausserordentlicheAusgaben);

            // Paid input tax and VAT with Pos315 and Pos3315.
            var UmsatzUndVorsteuer = new Auswertungsposition(
                Posbezeichnung: "- Gezahlte Vor- und Umsatzsteuer",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos315,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3315,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(UmsatzUndVorsteuer);

            // Paid payables with Pos316 and Pos3316.
            var Verbindlichkeiten = new Auswertungsposition(
                Posbezeichnung: "- Gezahlte Verbindlichkeiten und Ähnliches",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos316,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3316,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Verbindlichkeiten);

            // Trade tax paid with Pos330 and Pos3330, the same positions as the trade tax rows of
            // the other surplus lists.
            var Gewerbesteuer = new Auswertungsposition(
                Posbezeichnung: "- Gezahlte Gewerbesteuer",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos330,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3330,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Gewerbesteuer);

            // Expense total with Operator Equal, like the income total, but with Summierung Minus,
            // so the two totals carry opposite Summierung values.
            var Betriebsausgaben = new Auswertungsposition(
                Posbezeichnung: "= Betriebsausgaben",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos499,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3499,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Betriebsausgaben);

            // Second spacer, configured exactly like the first.
            var Zeilenabstand1 = new Auswertungsposition(
                Posbezeichnung: "",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: (int)CO.PO.ZEILENPOS.NoRefPos,
                Zeilenpos: 0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(Zeilenabstand1);

            // Closing surplus row. Pos339 and Pos3339 also mark the preliminary surplus in both
            // overview builders and in GetListOfErfolgsrechnung.
            var VorlaeufigerEinnahmeUeberschuss = new Auswertungsposition(
                Posbezeichnung: "= Vorläufiger Einnahmenüberschuss",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos339,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3339,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.vertical,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofEinnahmenueberschuss.Add(VorlaeufigerEinnahmeUeberschuss);

            #endregion

            // Key used as the POID of the Einnahmenüberschuss tab in GetAuswertungen,
            // GetAuswertungenWww, GetAuswertungenMitErfolgsrechnung and its Www form.
            return new KeyValuePair<string, List<Auswertungsposition>>("227692bf-7622-4d00-ba20-c119e428d78d", listofEinnahmenueberschuss);

        }

        /// <summary>
        /// Betriebseinnahmen
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfErtraeger()
        {
            // Builds the income detail list: eight income lines followed by a Betriebseinnahmen
            // total. All rows are horizontal, animated grid rows with Operator None and Summierung
            // Plus, so no label carries a sign prefix. The total row stands out only through
            // Formatting Fat and by using Pos399 for both positions.
            var listofertraege = new List<Auswertungsposition>();

            #region Betriebseinnahmen

            // Erträge
            var Umsatzerloese = new Auswertungsposition(
                Posbezeichnung: "Umsatzerlöse (netto)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos12,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3012,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            // Revenue is the first of eight detail lines. Each line pairs an XAchsePos with a Pos3
            // line position carrying the same trailing number, for example Pos12 with Pos3012 and
            // Pos14 with Pos3014.
            listofertraege.Add(Umsatzerloese);

            // Own consumption of goods and materials, with Pos14 and Pos3014.
            var EigenverbauchWaren = new Auswertungsposition(
                Posbezeichnung: "Eigenverbauch (Waren- und Materialentnahmen)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos14,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3014,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofertraege.Add(EigenverbauchWaren);

            // Own consumption for vehicles and other services, with Pos24 and Pos3024.
            var Eigenverbrauch = new Auswertungsposition(
                Posbezeichnung: "Eigenverbrauch (Kfz. und sonstige Lstg.)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos24,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3024,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofertraege.Add(Eigenverbrauch);

            // Other operating income, with Pos26 and Pos3026.
            var AndereSonstigeBetrieblicheEinnahmen = new Auswertungsposition(
                Posbezeichnung: "Andere sonstige betriebliche Einnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos26,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3026,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofertraege.Add(AndereSonstigeBetrieblicheEinnahmen);

            // Interest, extraordinary income, VAT received and receivables follow. They use the
            // same positions as the matching + lines of GetListOfEinnahmenueberschuss: Pos240,
            // Pos280, Pos312 and Pos313.
            var Finanzertraege = new Auswertungsposition(
                Posbezeichnung: "Zinsen und andere Finanzeinnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos240,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3240,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofertraege.Add(Finanzertraege);

            // Extraordinary income, Pos280 and Pos3280.
            var Einnahme = new Auswertungsposition(
                Posbezeichnung: "Außerordentliche Einnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos280,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3280,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofertraege.Add(Einnahme);

            // VAT received, Pos312 and Pos3312.
            var UmsatzSteuer = new Auswertungsposition(
                Posbezeichnung: "Vereinnahmte Umsatzsteuer",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos312,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3312,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofertraege.Add(UmsatzSteuer);

            // Receivables received, the last detail line before the total.
            var Forderungseingaenge = new Auswertungsposition(
                Posbezeichnung: "Forderungseingänge und Ähnliches",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos313,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3313,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofertraege.Add(Forderungseingaenge);

            // Total row. Unlike the detail lines, its Zeilenpos repeats the XAchsePos value Pos399
            // instead of a Pos3 value, and its Formatting is Fat. Operator and Summierung match
            // the detail lines.
            var Betriebseinnahmen = new Auswertungsposition(
                Posbezeichnung: "Betriebseinnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos399,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos399,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofertraege.Add(Betriebseinnahmen);

            #endregion

            // Key used as the POID of the Betriebseinnahmen tab in all seven public methods.
            return new KeyValuePair<string, List<Auswertungsposition>>("29a67c8c-cf9d-4e11-ac9c-0f3caf4c2aef", listofertraege);

        }

        /// <summary>
        /// Betriebsausgaben im Detail
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfAufwendungenImDetail()
        {
            // Builds the expense detail list: seventeen cost lines as horizontal chartSingle rows
            // with Operator None and Summierung Minus, followed by a Betriebsausgaben total shown
            // as a Fat grid row. The lines run from material and external services, through
            // personnel, premises and other operating costs, to interest, extraordinary items,
            // VAT, payables and trade tax.
            var listofaufwendungenimdetail = new List<Auswertungsposition>();

            #region Betriebsausgaben im Detail

            // Material and external services are two separate lines here (Pos41 and Pos42). The
            // surplus lists instead carry one line labelled Material, Ware und Fremdleistungen
            // under Pos40.
            var MaterialUndWare = new Auswertungsposition(
                Posbezeichnung: "Material und Ware",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos41,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3041,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(MaterialUndWare);

            // External services, the second half of the material block, with Pos42 and Pos3042.
            var Fremdleistungen = new Auswertungsposition(
                Posbezeichnung: "Fremdleistungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos42,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3042,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Fremdleistungen);

            // Personnel costs with Pos80 and Pos3080, the same positions as in the surplus lists.
            var Personalkosten = new Auswertungsposition(
                Posbezeichnung: "Personalkosten",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos80,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3080,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Personalkosten);

            // Premises costs. This line and the following ones for taxes, insurance, vehicles,
            // advertising and selling costs use positions Pos110 to Pos170. None of them appears
            // as a separate row in the surplus lists.
            var Raumkosten = new Auswertungsposition(
                Posbezeichnung: "Raumkosten",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos110,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3110,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Raumkosten);

            // Other operating taxes, Pos120 and Pos3120.
            var SonstigeBetrieblicheSteuern = new Auswertungsposition(
                Posbezeichnung: "Sonstige betriebliche Steuern",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos120,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3120,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(SonstigeBetrieblicheSteuern);

            // Insurance and contributions, Pos130 and Pos3130.
            var Versicherungen = new Auswertungsposition(
                Posbezeichnung: "Versicherungen/Beiträge",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos130,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3130,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Versicherungen);

            // Vehicle costs, Pos150 and Pos3150.
            var Fahrzeugkosten = new Auswertungsposition(
                Posbezeichnung: "Fahrzeugkosten",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos150,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3150,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Fahrzeugkosten);

            // Advertising and travel costs, Pos160 and Pos3160.
            var Werbekosten = new Auswertungsposition(
                Posbezeichnung: "Werbe- und Reisekosten",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos160,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3160,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Werbekosten);

            // Costs of goods delivery, Pos170 and Pos3170.
            var KostenderVerkaufsabwicklung = new Auswertungsposition(
                Posbezeichnung: "Kosten der Warenabgabe",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos170,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3170,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(KostenderVerkaufsabwicklung);

            // Depreciation uses Pos220, which breaks the ascending numbering of its neighbours
            // (Pos170 before and Pos180 after). The list order, not the position numbers, decides
            // where the line is placed.
            var Abschreibung = new Auswertungsposition(
                Posbezeichnung: "Abschreibungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos220,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3220,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Abschreibung);

            // Repairs and maintenance, Pos180 and Pos3180.
            var ReparaturenInstandsetzunge = new Auswertungsposition(
                Posbezeichnung: "Reparaturen/Instandhaltungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos180,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3180,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(ReparaturenInstandsetzunge);

            // Other costs, Pos190 and Pos3190, the last of the operating cost lines.
            var SonstigeKosten = new Auswertungsposition(
                Posbezeichnung: "Sonstige Kosten",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos190,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3190,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(SonstigeKosten);

            // Interest and the payment lines that follow use the same positions as the matching -
            // lines of the surplus lists: Pos250, Pos290, Pos315, Pos316 and Pos330.
            var Zinsaufwendugen = new Auswertungsposition(
                Posbezeichnung: "Zinsen und andere Finanzausgaben",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos250,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3250,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Zinsaufwendugen);

            // Extraordinary expenses, Pos290 and Pos3290.
            var AusserordentlicheAusgaben = new Auswertungsposition(
                Posbezeichnung: "Außerordenliche Ausgaben",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos290,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3290,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(AusserordentlicheAusgaben);

            // Paid input tax and VAT, Pos315 and Pos3315.
            var Umsatz = new Auswertungsposition(
                Posbezeichnung: "Gezahlte Vor- und Umsatzsteuer",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos315,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3315,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Umsatz);

            // Paid payables, Pos316 and Pos3316.
            var Verbindlichkeiten = new Auswertungsposition(
                Posbezeichnung: "Gezahlte Verbindlichkeiten und Ähnliches",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos316,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3316,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Verbindlichkeiten);

            // Trade tax paid, the last cost line before the total.
            var Steuer = new Auswertungsposition(
                Posbezeichnung: "Gezahlte Gewerbesteuer",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos330,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3330,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Steuer);

            // Total row. It is a grid row rather than chartSingle, has Fat formatting, and uses
            // Pos499 for both positions, just as the income detail list closes with Pos399.
            var Betriebsausgaben = new Auswertungsposition(
                Posbezeichnung: "Betriebsausgaben",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos499,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos499,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.Fat,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofaufwendungenimdetail.Add(Betriebsausgaben);

            #endregion

            // Key used as the POID of the Betriebsausgaben tab in all seven public methods.
            return new KeyValuePair<string, List<Auswertungsposition>>("120e3f3d-4d05-4365-b1cc-06daad365dc4", listofaufwendungenimdetail);

        }

        /// <summary>
        /// Liquiditätsentwicklung
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfLiquiditaet()
        {
            // Builds a ten-row liquidity bridge: opening cash, a spacer, a header row, four
            // numbered change lines, their sum, a second spacer and closing cash. The rows other
            // than the spacers use the Operator values R1, R2, N1 to N4, Equal and R3 instead of
            // the sign operators of the other lists. They are all chartSingle.
            var listofliquiditaet = new List<Auswertungsposition>();

            #region Liquiditätsentwicklung

            // Liquiditätsentwicklung
            var LiquideMittelAnfangsbestand = new Auswertungsposition(
                Posbezeichnung: "I. Liquide Mittel (Anfangsbestand)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8250,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8250,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8251,
                Category: 0,
                Operator: Operatoren.R1,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            // Opening balance: axis and line Pos8250, ZielKZ Pos8251, Operator R1, FatRow and
            // animated.
            listofliquiditaet.Add(LiquideMittelAnfangsbestand);

            // Spacer row with an empty label, NoRefPos for Website and XAchsePos, Zeilenpos 0 and
            // no ZielKZ.
            var Zeilenabstand = new Auswertungsposition(
                Posbezeichnung: "",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: (int)CO.PO.ZEILENPOS.NoRefPos, Zeilenpos: 0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(Zeilenabstand);

            // Header row for the four change lines: Website NoRefPos, XAchsePos Pos1, Zeilenpos
            // and ZielKZ Pos0, Operator R2. Apart from the spacers, it is the only row here whose
            // Zeilenpos is Pos0.
            var Liquiditaetsveraenderungen = new Auswertungsposition(
                Posbezeichnung: "II. Liquiditätsveränderungen aus:",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: (int)CO.PO.ZEILENPOS.NoRefPos,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos1,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos0,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.R2,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(Liquiditaetsveraenderungen);

            // On each change line, XAchsePos is the position that follows Zeilenpos (Pos8253 after
            // Pos8252), and ZielKZ equals Zeilenpos. The next three lines repeat this with
            // Pos8254/8255, Pos8256/8257 and Pos8258/8259, using Operators N2 to N4.
            var Geschaeftstaetigkeit = new Auswertungsposition(
                Posbezeichnung: "1. laufender Geschäftstätigkeit",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8253,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8252,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8252,
                Category: 0,
                Operator: Operatoren.N1,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(Geschaeftstaetigkeit);

            // Second change line: axis Pos8255, line and target Pos8254, Operator N2.
            var AnlagenverkaufUndInvestitionen = new Auswertungsposition(
                Posbezeichnung: "2. Anlagenverkäufen - Investitionen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8255,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8254,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8254,
                Category: 0,
                Operator: Operatoren.N2,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(AnlagenverkaufUndInvestitionen);

            // Third change line: axis Pos8257, line and target Pos8256, Operator N3.
            var NeuverschuldungUndTilgung = new Auswertungsposition(
                Posbezeichnung: "3. Neuverschuldung - Tilgung",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8257,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8256,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8256,
                Category: 0,
                Operator: Operatoren.N3,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(NeuverschuldungUndTilgung);

            // Fourth change line: axis Pos8259, line and target Pos8258, Operator N4. The
            // Kapitalgesellschaft builder differs from this list in this row's label.
            var EinlagenUndEntnahmen = new Auswertungsposition(
                Posbezeichnung: "4. Einlagen - Entnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8259,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8258,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8258,
                Category: 0,
                Operator: Operatoren.N4,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(EinlagenUndEntnahmen);

            // Sum of the changes: Operator Equal with FatRow, axis Pos8231, line and target
            // Pos8230, not animated.
            var SummeDerLiquiditaetsveraenderung = new Auswertungsposition(
                Posbezeichnung: "= Summe der Liquiditätsveränderung",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8231,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8230,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8230,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(SummeDerLiquiditaetsveraenderung);

            // Second spacer, configured like the first one, separating the sum of changes from the
            // closing balance.
            var Zeilenabstand1 = new Auswertungsposition(
                Posbezeichnung: "",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: (int)CO.PO.ZEILENPOS.NoRefPos, Zeilenpos: 0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(Zeilenabstand1);

            // Closing balance: axis and line Pos8260, ZielKZ Pos8261, Operator R3. Like the
            // opening row it is FatRow, but it is not animated.
            var LiquideMittelEndbestand = new Auswertungsposition(
                Posbezeichnung: "III. Liquide Mittel (Endbestand)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8260,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8260,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8261,
                Category: 0,
                Operator: Operatoren.R3,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(LiquideMittelEndbestand);

            #endregion

            // Key used as the POID of the liquidity tab in the five methods that are not for
            // Kapitalgesellschaften.
            return new KeyValuePair<string, List<Auswertungsposition>>("e58cede3-9b6e-4f5d-87f9-bd1ac08375ec", listofliquiditaet);

        }

        /// <summary>
        /// Liquidity bridge for the Kapitalgesellschaft methods, with the same row sequence and
        /// positions as GetListOfLiquiditaet. Three things differ: the header row passes the
        /// literal 1 as XAchsePos and no ZielKZ, the fourth change line is labelled Einlagen -
        /// Ausschüttungen, and the list returns its own key.
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfLiquiditaetKapitalGesellschaft()
        {
            var listofliquiditaet = new List<Auswertungsposition>();

            #region Liquiditätsentwicklung

            // Liquiditätsentwicklung
            var LiquideMittelAnfangsbestand = new Auswertungsposition(
                Posbezeichnung: "I. Liquide Mittel (Anfangsbestand)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8250,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8250,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8251,
                Category: 0,
                Operator: Operatoren.R1,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(LiquideMittelAnfangsbestand);

            var Zeilenabstand = new Auswertungsposition(
                Posbezeichnung: "",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: (int)CO.PO.ZEILENPOS.NoRefPos, Zeilenpos: 0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(Zeilenabstand);

            // Header row written inline. It has Website NoRefPos, XAchsePos given as the integer 1
            // instead of an enum member, Zeilenpos 0 and Operator R2.
            var Liquiditaetsveraenderungen = new Auswertungsposition(
                Posbezeichnung: "II. Liquiditätsveränderungen aus:",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: 1, Zeilenpos: 0,
                Category: 0,
                Operator: Operatoren.R2,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(Liquiditaetsveraenderungen);

            var Geschaeftstaetigkeit = new Auswertungsposition(
                Posbezeichnung: "1. laufender Geschäftstätigkeit",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8253,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8252,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8252,
                Category: 0,
                Operator: Operatoren.N1,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(Geschaeftstaetigkeit);

            var AnlagenverkaufUndInvestitionen = new Auswertungsposition(
                Posbezeichnung: "2. Anlagenverkäufen - Investitionen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8255,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8254,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8254,
                Category: 0,
                Operator: Operatoren.N2,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(AnlagenverkaufUndInvestitionen);

            var NeuverschuldungUndTilgung = new Auswertungsposition(
                Posbezeichnung: "3. Neuverschuldung - Tilgung",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8257,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8256,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8256,
                Category: 0,
                Operator: Operatoren.N3,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(NeuverschuldungUndTilgung);

            // Only the label differs from the matching row of GetListOfLiquiditaet; positions
            // Pos8259/Pos8258 and Operator N4 stay the same.
            var EinlagenUndEntnahmen = new Auswertungsposition(
                Posbezeichnung: "4. Einlagen - Ausschüttungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8259,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8258,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8258,
                Category: 0,
                Operator: Operatoren.N4,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(EinlagenUndEntnahmen);

            var SummeDerLiquiditaetsveraenderung = new Auswertungsposition(
                Posbezeichnung: "= Summe der Liquiditätsveränderung",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8231,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8230,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8230,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(SummeDerLiquiditaetsveraenderung);

            var Zeilenabstand1 = new Auswertungsposition(
                Posbezeichnung: "",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: (int)CO.PO.ZEILENPOS.NoRefPos, Zeilenpos: 0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(Zeilenabstand1);

            var LiquideMittelEndbestand = new Auswertungsposition(
                Posbezeichnung: "III. Liquide Mittel (Endbestand)",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8260,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos8260,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos8261,
                Category: 0,
                Operator: Operatoren.R3,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.chartSingle,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);
            listofliquiditaet.Add(LiquideMittelEndbestand);

            #endregion

            // Key used as the POID of the liquidity tab in both Kapitalgesellschaft methods.
            return new KeyValuePair<string, List<Auswertungsposition>>("a15c2058-4b57-4cf5-831d-9218ee9b493f", listofliquiditaet);
        }

        /// <summary>
        /// Entnahmen
        /// </summary>
        private KeyValuePair<string, List<Auswertungsposition>> GetListOfEntnahmen()
        {
            // Builds fifteen horizontal grid rows for withdrawals. They are: withdrawals, minus
            // deposits, net withdrawals, seven indented davon lines, a spacer, the preliminary
            // surplus minus net withdrawals giving over- or under-withdrawals, and the withdrawal
            // ratio. The davon lines have labels indented by four spaces and no ZielKZ argument.
            var listofentnahmen = new List<Auswertungsposition>();

            // Entnahmen
            var Entnahmen = new Auswertungsposition(
                Posbezeichnung: "Entnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8190,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos0,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: true,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            // The withdrawals row sets only XAchsePos Pos8190; Zeilenpos and ZielKZ are both Pos0.
            // It is the only row in this list with ShowCaption true.
            listofentnahmen.Add(Entnahmen);

            // Deposits line with Operator Minus, which matches its minus prefix, but Summierung
            // Plus; the withdrawals line above has Summierung Minus. Like that line, it sets only
            // XAchsePos (Pos8180) and leaves Zeilenpos at Pos0.
            var Einlagen = new Auswertungsposition(
                Posbezeichnung: "- Einlagen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos8180,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos0,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,          // = Pos0 --> leerer Wert
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(Einlagen);

            // Net withdrawals, Operator Equal with FatRow, using Pos629 and Pos3629. Pos3629 is
            // also the axis position of the Entnahmequote rows in both overview builders.
            var Nettoentnahmen = new Auswertungsposition(
                Posbezeichnung: "= Nettoentnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos629,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3629,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(Nettoentnahmen);

            // First of seven davon lines. Each has Operator None, Summierung Minus and no ZielKZ,
            // and its line position is the Pos3 counterpart of its axis value (Pos710 and Pos3710
            // here).
            var davonfuerSteuern = new Auswertungsposition(
                Posbezeichnung: "    davon für private Steuern",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos710,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3710,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(davonfuerSteuern);

            // Special expenses share, Pos720 and Pos3720.
            var davonSonderausgaben = new Auswertungsposition(
                Posbezeichnung: "    davon für Sonderausgaben",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos720,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3720,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(davonSonderausgaben);

            // Donations share, Pos730 and Pos3730.
            var davonSpenden = new Auswertungsposition(
                Posbezeichnung: "    davon für Spenden",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos730,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3730,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(davonSpenden);

            // Share for extraordinary burdens, Pos740 and Pos3740.
            var davonAussergewoehnlicheBelastungen = new Auswertungsposition(
                Posbezeichnung: "    davon für außergewöhnliche Belastungen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos740,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3740,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(davonAussergewoehnlicheBelastungen);

            // Own consumption share, Pos750 and Pos3750.
            var davonEigenverbrauch = new Auswertungsposition(
                Posbezeichnung: "    davon für Eigenverbrauch",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos750,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3750,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(davonEigenverbrauch);

            // Share for private real estate, Pos789 and Pos3789.
            var davonPrivateGrundstuecke = new Auswertungsposition(
                Posbezeichnung: "    davon für private Grundstücke",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos789,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3789,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(davonPrivateGrundstuecke);

            // Last davon line, for the remainder without an assigned use, with Pos792 and Pos3792.
            var davonRest = new Auswertungsposition(
                Posbezeichnung: "    davon Rest ohne Verwendung",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos792,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3792,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(davonRest);

            // Spacer separating the breakdown from the over/under calculation. It has the same
            // settings as the spacers in the surplus and liquidity lists.
            var Zeilenabstand4 = new Auswertungsposition(
                Posbezeichnung: "",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: (int)CO.PO.ZEILENPOS.NoRefPos, XAchsePos: (int)CO.PO.ZEILENPOS.NoRefPos, Zeilenpos: 0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.None,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(Zeilenabstand4);

            // Starting value of the over/under calculation, Operator None with FatRow. It uses
            // Pos601 and Pos3601 rather than the Pos339 pair that carries the preliminary surplus
            // in the other lists.
            var VorlaeufigerEinnahmeUeberschuss = new Auswertungsposition(
                Posbezeichnung: "Vorläufiger Einnahmenüberschuss",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos601,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3601,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.None,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(VorlaeufigerEinnahmeUeberschuss);

            // Subtracts net withdrawals again, using the same Pos629 and Pos3629 as the =
            // Nettoentnahmen row, this time with Operator Minus, Formatting None and no ZielKZ.
            // With a surplus of 60,000 and net withdrawals of 45,000, the next row reads 15,000.
            var NetoentnahmenMinus = new Auswertungsposition(
                Posbezeichnung: " - Nettoentnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos629,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3629,
                Category: 0,
                Operator: Operatoren.Minus,
                Formatting: Formatting.None,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: true,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(NetoentnahmenMinus);

            // Result row of the comparison: Equal with FatRow and Summierung Plus. The label
            // starts with a space.
            var UeberUnterentnahmen = new Auswertungsposition(
                Posbezeichnung: " = Über-/Unterentnahmen",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos699,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3699,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos0,
                Category: 0,
                Operator: Operatoren.Equal,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Plus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: false,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(UeberUnterentnahmen);

            // Withdrawal ratio, the only Category 1 row and the only row with ShowPercentValue
            // true in this list. Its axis position Pos3629 is the line position of both net
            // withdrawals rows; Zeilenpos and ZielKZ are Pos3628.
            var Entnahmequote = new Auswertungsposition(
                Posbezeichnung: "Entnahmequote in %",
                Zusatzzeile: "",
                PosBemerkung: "",
                Website: 40,
                XAchsePos: (int)CO.PO.ZEILENPOS.Pos3629,
                Zeilenpos: (int)CO.PO.ZEILENPOS.Pos3628,
                ZielKZ: (int)CO.PO.ZEILENPOS.Pos3628,
                Category: 1,
                Operator: Operatoren.None,
                Formatting: Formatting.FatRow,
                Summierung: Operatoren.Minus,
                DisplayType: DisplayType.grid,
                Orientation: Orientation.horizontal,
                Animation: false,
                ShowCaption: false,
                ShowPercentValue: true,
                Abgrenzung: true,
                Art: art,
                IsPlaningValue: false);

            listofentnahmen.Add(Entnahmequote);

            // Key used as the POID of the Entnahmen im Detail tab in the five methods that add
            // that tab.
            return new KeyValuePair<string, List<Auswertungsposition>>("ca63b637-800f-4121-b735-e93b3ccdd2b3", listofentnahmen);

        }
        #endregion
    }
}
