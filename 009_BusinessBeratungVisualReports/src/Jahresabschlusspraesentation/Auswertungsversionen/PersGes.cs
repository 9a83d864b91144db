/*
 * Builds the four annual-statement evaluations (balance sheet, profit and loss, withdrawals,
 * liquidity) for the report kind held in art. Each evaluation pairs a list of positions with an
 * Overview computed from a list fetched by the same getter. Most lists and overviews come from
 * UniversalSchema. Only the balance sheet adds positions and overview selections of its own.
 * GetAuswertungen is the only public entry, and its after2015 flag swaps the profit and loss and
 * liquidity lists for their 2016 variants.
 */
using System.Collections.Generic;
using System.Linq;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Helper;
using static Business.Beratung.VisualReports.Model.Constants;
using Business.Beratung.VisualReports.Model;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    public static class PersGes
    {
        /// <summary>
        /// Report-kind tag passed to every UniversalSchema list getter and to every
        /// Auswertungsposition built here, so all positions of this class carry the same kind.
        /// </summary>
        private const string art = "PersGes_JaP";

        /// <summary>
        /// Always returns four entries in this order: Bilanz, Gewinn und Verlust, Entnahmen,
        /// Liquidität, each tagged with its TranslationTerms id.
        /// </summary>
        public static List<JahresabschlussAuswertung> GetAuswertungen(bool after2015)
        {
            List<JahresabschlussAuswertung> result = new List<JahresabschlussAuswertung>();

            // GetBilanz runs twice here: one result is stored as the positions and the other feeds
            // the overview. Both are built by the same steps, since GetBilanz creates a new list
            // on each call.
            JahresabschlussAuswertung ja = new JahresabschlussAuswertung("Bilanz", GetBilanz(), GetBilanzOverview(GetBilanz()), TranslationTerms.bilanzPOID);
            result.Add(ja);
            // The pre-2016 profit and loss evaluation is always built first. When after2015 is
            // true it is replaced before being added, so only one profit and loss entry ever
            // reaches the result.
            JahresabschlussAuswertung guv = new JahresabschlussAuswertung("Gewinn und Verlust", GetGuV(), GetGuvOverview(GetGuV()), TranslationTerms.gewinnUndVerlustPOID);
            if (after2015)
            {
                guv = new JahresabschlussAuswertung("Gewinn und Verlust", GetGuV2016(), GetGuvOverview(GetGuV2016()), TranslationTerms.gewinnUndVerlustPOID);
            }
            result.Add(guv);
            JahresabschlussAuswertung entnahmen = new JahresabschlussAuswertung("Entnahmen", GetEntnahmen(), GetEntnahmenOverview(GetEntnahmen()), TranslationTerms.entnahmenPOID);
            result.Add(entnahmen);
            // The same replace-before-add pattern as profit and loss: the 2016 liquidity list and
            // its overview are used only when after2015 is true.
            JahresabschlussAuswertung liquiditaet = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet(), GetLiquiditaetOverview(GetLiquiditaet()), TranslationTerms.liquiditaetPOID);
            if (after2015)
            {
                liquiditaet = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet2016(), GetLiquiditaetOverview(GetLiquiditaet2016()), TranslationTerms.liquiditaetPOID);
            }
            result.Add(liquiditaet);

            return result;
        }

        /// <summary>
        /// Copies the universal balance sheet positions into a new list, then appends two positions
        /// of its own, so these always come after every universal position.
        /// </summary>
        private static List<Auswertungsposition> GetBilanz()
        {
            List<Auswertungsposition> universalSchema = new List<Auswertungsposition>();
            universalSchema.AddRange(UniversalSchema.GetUniversalBilanz(art));

            // Aggregate position using Operatoren.Equal and chartSingle with horizontal
            // orientation. Its number 1910 is also requested as an aktiva entry in
            // GetBilanzOverview.
            Auswertungsposition nurVerEK = new Auswertungsposition("Nicht durch Vermögenseinlagen gedeckter Fehlbetrag", "", "", 36, 1910, 1911, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            universalSchema.Add(nurVerEK);
            // Equity parent with the same Equal and chartSingle settings. Its number 2170
            // reappears as the fat second passiva row in the overview.
            Auswertungsposition eigenK = new Auswertungsposition("Eigenkapital", "", "", 36, 2170, 2171, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // The five equity sub-positions each use one number for both range values,
            // Operatoren.Plus and grid display with no orientation, unlike their chart-displayed
            // parent.
            List<Auswertungsposition> eigenKunterPOS = new List<Auswertungsposition>();
            eigenKunterPOS.Add(new Auswertungsposition("Persönlich haftende Gesellschafter", "", "", 36, 2035, 2035, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            eigenKunterPOS.Add(new Auswertungsposition("Kommanditisten", "", "", 36, 2040, 2040, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            eigenKunterPOS.Add(new Auswertungsposition("Nicht verteilter Jahreserfolg", "", "", 36, 2045, 2045, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            eigenKunterPOS.Add(new Auswertungsposition("Nicht durch Vermögenseinlagen gedeckter Fehlbetrag", "", "", 36, 2050, 2050, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            eigenKunterPOS.Add(new Auswertungsposition("Rücklagen", "", "", 36, 2055, 2055, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));

            // Children are attached before the parent is appended, so the list holds only eigenK
            // and not its sub-positions as separate entries.
            eigenK.UnterPositionen = eigenKunterPOS;
            universalSchema.Add(eigenK);
            return universalSchema;
        }

        /// <summary>
        /// Builds three capital selections and an aktiva/passiva pair. Each one is a list of
        /// Details requests filtered against the given positions by GetAvailableFromSource.
        /// </summary>
        private static Overview GetBilanzOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            //1. create all empty Overview objects
            //1.1 Schulden/Kapital
            List<Details> availableDetailsKapital = new List<Details>();
            // Root selection: 1960, a labelled 2660 and 2670, all with ChartType.none.
            Details rootFKKapital = new Details(36, 1960, ChartType.none);
            availableDetailsKapital.Add(rootFKKapital);
            Details detailsAufFKKapital = new Details(36, 2660, "Fremdkapital", Formatting.None, ChartType.none);
            availableDetailsKapital.Add(detailsAufFKKapital);
            Details detailsAufEK = new Details(36, 2670, ChartType.none);
            availableDetailsKapital.Add(detailsAufEK);
            List<Details> availableKapitalRoot = new List<Details>();
            // The list created just above is replaced by the returned list.
            availableKapitalRoot = listAuswertungsposition.GetAvailableFromSource(availableDetailsKapital);

            List<Details> availableKapitalFKOben = new List<Details>();
            // The request list is cleared and reused for each later selection, so every selection
            // sees only the requests added after its own Clear.
            availableDetailsKapital.Clear();
            // Upper selection reuses the numbers 1960 and 2660 but as column and line charts,
            // without the label or the 2670 entry of the root selection.
            rootFKKapital = new Details(36, 1960, ChartType.column);
            availableDetailsKapital.Add(rootFKKapital);
            detailsAufFKKapital = new Details(36, 2660, ChartType.line);
            availableDetailsKapital.Add(detailsAufFKKapital);
            availableKapitalFKOben = listAuswertungsposition.GetAvailableFromSource(availableDetailsKapital);

            //FK unten
            List<Details> availableKapitalFKUnten = new List<Details>();
            availableDetailsKapital.Clear();
            // Lower selection asks for 2671 only, as a bar, where the root selection asked for
            // 2670.
            detailsAufEK = new Details(36, 2671, ChartType.bar);
            availableDetailsKapital.Add(detailsAufEK);
            availableKapitalFKUnten = listAuswertungsposition.GetAvailableFromSource(availableDetailsKapital);

            //1.2 Aktiva/Passiva
            List<OverviewDetails> overviewDetailsAktivaPassiva = new List<OverviewDetails>();
            //Aktiva
            OverviewDetails aktiva = new OverviewDetails();
            List<Details> availableDetailsAktiv = new List<Details>();
            // Only the root entry carries a heading and Formatting.Sum. The other aktiva requests
            // give just a number and a column chart.
            Details rootAktiv = new Details(36, 1950, "AKTIVA", Formatting.Sum, ChartType.column);
            availableDetailsAktiv.Add(rootAktiv);
            Details anlgermoegen = new Details(36, 1420, ChartType.column);
            availableDetailsAktiv.Add(anlgermoegen);
            Details detailsAktiv2nd = new Details(36, 1800, ChartType.column);
            availableDetailsAktiv.Add(detailsAktiv2nd);
            Details optiAktiva = new Details(36, 1890, ChartType.column);
            availableDetailsAktiv.Add(optiAktiva);
            Details nichtGedeckt = new Details(36, 1910, ChartType.column);
            availableDetailsAktiv.Add(nichtGedeckt);
            aktiva.Details = new List<Details>();
            aktiva.Details.AddRange(listAuswertungsposition.GetAvailableFromSource(availableDetailsAktiv));
            overviewDetailsAktivaPassiva.Add(aktiva);

            OverviewDetails passiva = new OverviewDetails();
            //Passiva
            List<Details> availableDetailsPassiv = new List<Details>();
            // Passiva follows the aktiva shape: a summed, labelled root and then column requests,
            // with 2170 marked FatRow and left without a label.
            Details rootPassiv = new Details(36, 2650, "PASSIVA", Formatting.Sum, ChartType.column);
            availableDetailsPassiv.Add(rootPassiv);
            Details rootPassivOn2ndPos = new Details(36, 2170, "", Formatting.FatRow, ChartType.column);
            availableDetailsPassiv.Add(rootPassivOn2ndPos);
            Details spacedPassiv = new Details(36, 2290, ChartType.column);
            availableDetailsPassiv.Add(spacedPassiv);
            Details detailsPassiv = new Details(36, 2360, ChartType.column);
            availableDetailsPassiv.Add(detailsPassiv);
            Details kurzfrist = new Details(36, 2540, ChartType.column);
            availableDetailsPassiv.Add(kurzfrist);
            Details spacedPassiv2nd = new Details(36, 2640, ChartType.column);
            availableDetailsPassiv.Add(spacedPassiv2nd);
            passiva.Details = new List<Details>();
            passiva.Details.AddRange(listAuswertungsposition.GetAvailableFromSource(availableDetailsPassiv));

            overviewDetailsAktivaPassiva.Add(passiva);

            //2. Return the "result"
            return new Overview(availableKapitalRoot, availableKapitalFKOben, availableKapitalFKUnten, overviewDetailsAktivaPassiva);
        }

        /// <summary>
        /// The profit and loss list and overview come straight from UniversalSchema, with art
        /// passed only to the list getters.
        /// </summary>
        private static List<Auswertungsposition> GetGuV()
        {
            return UniversalSchema.GetUniversalGUV(art);
        }

        private static List<Auswertungsposition> GetGuV2016()
        {
            return UniversalSchema.GetUniversalGUV2016(art);
        }

        private static Overview GetGuvOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetGuvOverview(listAuswertungsposition);
        }

        private static List<Auswertungsposition> GetLiquiditaet()
        {
            return UniversalSchema.GetLiquiditaet(art);
        }

        /// <summary>
        /// The 2016 liquidity list is picked only by GetAuswertungen when after2015 is true. Both
        /// liquidity variants share GetLiquiditaetOverview.
        /// </summary>
        private static List<Auswertungsposition> GetLiquiditaet2016()
        {
            return UniversalSchema.GetLiquiditaet2016(art);
        }

        private static Overview GetLiquiditaetOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetLiquiditaetOverview(listAuswertungsposition);
        }

        /// <summary>
        /// Withdrawals use the EU variants of the UniversalSchema list and overview, and no other
        /// getter here does.
        /// </summary>
        private static List<Auswertungsposition> GetEntnahmen()
        {
            return UniversalSchema.GetEntnahmenEU(art);
        }

        private static Overview GetEntnahmenOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            return UniversalSchema.GetEntnahmenOverviewEU(listAuswertungsposition);
        }
    }
}
