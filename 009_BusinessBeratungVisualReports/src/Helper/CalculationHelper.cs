/*
 * Computes the deviation figures shown in the reports: absolute differences, percentage changes
 * and the same amounts in thousands of euros, all passed through one shared rounding step.
 * GetDifference and GetDifferenceListposition fill the difference fields of evaluation positions
 * for consecutive fiscal years. CalculateHochrechnungSummen walks each projection position's
 * monthly rows, keeps running sums per projection variant, and then writes year totals into the
 * first row. The objects passed in are changed in place and the same references are returned.
 * Percentages come from GetAbweichungProzent, which returns null when only the prior-year value is
 * zero.
 */
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Model;
using System;
using System.Collections.Generic;


namespace Business.Beratung.VisualReports.Helper
{
    public static class CalculationHelper
    {
        /// <summary>
        /// Converts euros to thousands and rounds to one decimal using decimal.Round's default
        /// banker's rounding. For example, 2450 becomes 2.45 and then 2.4, while 2550 becomes 2.55
        /// and then 2.6. The result then also goes through GetRoundDecimal.
        /// </summary>
        public static decimal RoundTEuro(decimal wert)
        {
            return GetRoundDecimal(decimal.Round(wert / 1000, 1));
        }

        /// <summary>
        /// Returns dividend as a percentage of divisor / 100: callers pass the base already
        /// multiplied by 100, e.g. 50 and 200 * 100 give 25. A zero divisor yields 0 instead of
        /// throwing.
        /// </summary>
        public static decimal Dividieren(decimal dividend, decimal divisor)
        {
            decimal result = 0;
            if (divisor != 0)
            {
                // The divisor is scaled back to the base before dividing, e.g. 50 / (20000 / 100)
                // * 100 = 25.
                divisor = divisor / 100;
                result = dividend / divisor;
                result *= 100;
            }

            return GetRoundDecimal(result);
        }

        /// <summary>
        /// Plain ratio dividend / divisor, without the percent scaling of Dividieren. When both
        /// values are negative, the ratio of their absolute values is taken. Otherwise the division
        /// only happens for a divisor greater than 0.001, and every other case returns 0; for
        /// example, 5 with divisor 0.0005 gives 0.
        /// </summary>
        public static decimal Dividieren2(decimal dividend, decimal divisor)
        {
            decimal check_to_null = 0.001m;

            decimal result = 0;

            if (dividend < 0 && divisor < 0)
            {
                result = Math.Abs(dividend) / Math.Abs(divisor);
            }
            else
            {
                if (divisor != 0 && divisor > check_to_null)
                {
                    result = dividend / divisor;
                }
            }
            return GetRoundDecimal(result);
        }

        /// <summary>
        /// Berechnet die Abweichung in Prozent
        /// </summary>
        /// <param name="vorjahr"></param>
        /// <param name="aktuell"></param>
        /// <returns>Abweichung in Prozent</returns>
        public static decimal? GetAbweichungProzent(decimal vorjahr, decimal aktuell)
        {
            // Wenn das Vorjahr uns das Aktuelle Wert 0 enthält, wird der Wert auf 0 gesetzt.
            if (vorjahr == 0 && aktuell == 0)
            {
                return 0.0M;
            }

            // wenn das Vorjahr den Wert 0 ist dann sollte der Wert nicht angezeigt werden
            // darum wird kein Wert zurückgegeben. Lt.ticket 2755 ist der Wert nicht anzeigen lassen.
            if (vorjahr == 0 && aktuell != 0)
            {
                return null;
            }
            
            decimal temp_val = 0;
            if (vorjahr != 0)
            {
                // The prior-year value is made positive so the sign of the result follows the
                // direction of change even for a negative base. Prior -200 and current -100 give
                // 100 / 200 = 0.5, i.e. +50 %, while prior 200 and current 150 give -50 / 200,
                // i.e. -25 %.
                decimal abs_value = vorjahr;

                if (vorjahr < 0)
                {
                    abs_value = vorjahr * (-1);
                }
                // Dividieren2 returns an already rounded ratio, so rounding happens before the
                // scaling to percent. A base whose absolute value is at most 0.001 yields 0 here.
                temp_val = Dividieren2(aktuell - vorjahr, abs_value);
                temp_val *= 100;
            }
            else
            {
                if (vorjahr == 0 && aktuell == 0)
                {
                    
                }
                else
                {
                    if (vorjahr == 0)
                    {
                        if (aktuell < 0)
                        {
                            temp_val = -100;
                        }
                        else
                        {
                            temp_val = 100;
                        }
                    }
                }
            }

            return temp_val;
        }

        /// <summary>
        /// berechnet den Abweichung WERT
        /// </summary>
        /// <param name="vorjahr"></param>
        /// <param name="aktuell"></param>
        /// <returns></returns>
        public static decimal GetAbweichungWert(decimal vorjahr, decimal aktuell)
        {
            // Positive when the current value rose; for example, prior 800 and current 1000 give
            // 200.
            return GetRoundDecimal(aktuell - vorjahr);
        }

        /// <summary>
        /// gibt auf 3 Stellen gerundete Werte wieder
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static decimal GetRoundDecimal(decimal wert)
        {
            // Shared rounding step used by every calculation in this class. The number of decimals
            // comes from Constants.COUNT_AWAY_FROM_ZERO, and Math.Round with only a digit count
            // rounds midpoints to even.
            return System.Math.Round(wert, Constants.COUNT_AWAY_FROM_ZERO);
        }

        /// <summary>
        /// gibt eine Prozentzahl wieder:
        /// Wert wird mit 100 multipliziert
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static decimal GetPercent(decimal wert)
        {
            // Turns a ratio into a percentage; for example, 0.25 gives 25.
            return GetRoundDecimal(wert * 100);
        }

        /// <summary>
        ///  berechnet die Differenzen einer Liste (Positionen unterhalb 
        /// der Grundposition z.B. 4,5 - Umsatze
        /// </summary>
        /// <param name="listJahresabschlussAuswertung"></param>
        /// <returns></returns>
        public static List<JahresabschlussAuswertung> GetDifferenceListposition(List<JahresabschlussAuswertung> listJahresabschlussAuswertung)
        {
            // A null list is returned as null, unchanged.
            if (listJahresabschlussAuswertung != null)
            {
                for (int i = 0; i < listJahresabschlussAuswertung.Count; i++)
                {
                        // Each DataSource entry gets two comparisons: current year against prior
                        // year, and current year against the year before that.
                        for (int k = 0; k < listJahresabschlussAuswertung[i].DataSource.Count; k++)
                        {
                            listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrAbweichung = GetAbweichungWert(listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrVorjahr, listJahresabschlussAuswertung[i].DataSource[k].Geschaeftsjahr);
                        // Uses the already rounded difference set on the line above, so these two
                        // assignments must stay in this order.
                        listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrAbweichungTEuro = RoundTEuro( listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrAbweichung);
                        listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrAbweichungProzent = GetAbweichungProzent(listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrVorjahr, listJahresabschlussAuswertung[i].DataSource[k].Geschaeftsjahr);
                        
                        // The Vorvor fields here span two years, going from Vorvorjahr straight to
                        // Geschaeftsjahr.
                        listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrVorvorAbweichung = GetAbweichungWert(listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrVorvorjahr, listJahresabschlussAuswertung[i].DataSource[k].Geschaeftsjahr);
                        listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrVorvorAbweichungTEuro = RoundTEuro(listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrVorvorAbweichung);
                        listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrVorvorAbweichungProzent = GetAbweichungProzent(listJahresabschlussAuswertung[i].DataSource[k].GeschaeftsjahrVorvorjahr, listJahresabschlussAuswertung[i].DataSource[k].Geschaeftsjahr);
                    }
                }
            }
            // The same list instance is returned with its entries updated.
            return listJahresabschlussAuswertung;
        }
        /// <summary>
        /// berechnet die Details bei einer Auswertungsposition
        /// </summary>
        /// <param name="auswertungsPosition"></param>
        /// <returns></returns>
        public static Auswertungsposition GetDifference(Auswertungsposition auswertungsPosition)
        {
            // A null position is returned as null.
            if (auswertungsPosition != null)
            {
               
                    // Three blocks, each comparing a year with the one before it: current against
                    // prior, then prior against Vorvorjahr, then Vorvorjahr against Vor3jahr. In
                    // each block, the TEuro value is derived from the rounded difference set just
                    // before it.
                    auswertungsPosition.GeschaeftsjahrAbweichung = GetAbweichungWert(auswertungsPosition.GeschaeftsjahrVorjahr, auswertungsPosition.Geschaeftsjahr);
                    auswertungsPosition.GeschaeftsjahrAbweichungTEuro = RoundTEuro(auswertungsPosition.GeschaeftsjahrAbweichung);
                    auswertungsPosition.GeschaeftsjahrAbweichungProzent = GetAbweichungProzent(auswertungsPosition.GeschaeftsjahrVorjahr, auswertungsPosition.Geschaeftsjahr);

                    auswertungsPosition.GeschaeftsjahrVorAbweichung = GetAbweichungWert(auswertungsPosition.GeschaeftsjahrVorvorjahr, auswertungsPosition.GeschaeftsjahrVorjahr);
                    auswertungsPosition.GeschaeftsjahrVorAbweichungTEuro = RoundTEuro(auswertungsPosition.GeschaeftsjahrVorAbweichung);
                    auswertungsPosition.GeschaeftsjahrVorAbweichungProzent = GetAbweichungProzent(auswertungsPosition.GeschaeftsjahrVorvorjahr, auswertungsPosition.GeschaeftsjahrVorjahr);

                    // Unlike GetDifferenceListposition, the Vorvor fields here hold the step from
                    // Vor3jahr to Vorvorjahr, not a comparison with the current year.
                    auswertungsPosition.GeschaeftsjahrVorvorAbweichung = GetAbweichungWert(auswertungsPosition.GeschaeftsjahrVor3jahr, auswertungsPosition.GeschaeftsjahrVorvorjahr);
                    auswertungsPosition.GeschaeftsjahrVorvorAbweichungTEuro = RoundTEuro(auswertungsPosition.GeschaeftsjahrVorvorAbweichung);
                    auswertungsPosition.GeschaeftsjahrVorvorAbweichungProzent = GetAbweichungProzent(auswertungsPosition.GeschaeftsjahrVor3jahr, auswertungsPosition.GeschaeftsjahrVorvorjahr);

            }
            return auswertungsPosition;
        }

        /// <summary>
        /// berechnet die Monatssummen einer Auswertung.
        /// Die Monatssumme wird für folgende Jahre berechnet.
        /// <para>2 Jahre vorher</para>
        /// <para>1 Jahr vorher</para>
        /// <para>aktuelles Jahr</para>
        /// </summary>
        /// <param name="auswertungen"></param>
        /// <returns></returns>
        public static List<Auswertung> CalculateHochrechnungSummen(List<Auswertung> auswertungen)
        {
            // Collects the indices of evaluations that carry projection positions; those without
            // are left untouched. CalculateAuswertungSummen requires a non-null
            // PositionenHochrechnung.
            List<int> auswertungenWithHochrechnung = new List<int>();
            
            for (int ia = 0; ia < auswertungen.Count; ia++)
            {
                if (auswertungen[ia].PositionenHochrechnung != null)
                {
                    auswertungenWithHochrechnung.Add(ia);
                }
            }

                foreach (int index in auswertungenWithHochrechnung)
            {
                // CalculateAuswertungSummen returns the object it received, so the list keeps the
                // same instances, now updated.
                auswertungen[index] = CalculateAuswertungSummen(auswertungen[index]);
            }
            return auswertungen;
        }


        /// <summary>
        /// For each projection position, row 0 of JahresUebersichtHochrechnung is treated as the
        /// year total and rows 1 onward as the months. The three projection variants
        /// RestWieVorjahr, Saison and Durchschnitt are handled side by side, each with its own pair
        /// of running sums.
        /// </summary>
        public static Auswertung CalculateAuswertungSummen(Auswertung auswertung)
        {
            foreach (AuswertungspositionHochrechnung auswertungspositionHochrechnung in auswertung.PositionenHochrechnung)
            {
                // The summeVon values accumulate current-year amounts and the summe values
                // accumulate prior-year amounts, one pair per variant. They restart at 0 for each
                // position.
                decimal summeVon = 0;
                decimal summeVon2 = 0;
                decimal summeVon3 = 0;

                decimal summe = 0;
                decimal summe2 = 0;
                decimal summe3 = 0;

                // Starts at 1 because row 0 receives the totals after the loop.
                for (int ij = 1; ij < auswertungspositionHochrechnung.JahresUebersichtHochrechnung.Count; ij++)
                {
                    // Sums are updated before the cumulative step, so a month's cumulative
                    // deviation includes that month itself. For example, with prior months 100 and
                    // 100 and current months 150 and 50, month 2 compares 100 with 50 on its own
                    // but 200 with 200 cumulatively.
                    summeVon += auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].RestWieVorjahr.AktuellJahresuebersicht;
                    summeVon2 += auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].Saison.AktuellJahresuebersicht;
                    summeVon3 += auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].Durchschnitt.AktuellJahresuebersicht;

                    summe += auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].RestWieVorjahr.VorJahresuebersicht;
                    summe2 += auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].Saison.VorJahresuebersicht;
                    summe3 += auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].Durchschnitt.VorJahresuebersicht;

                    // Results are written into the variant held by this month's entry.
                    CalculateMonthlyValue(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].RestWieVorjahr);
                    CalculateMonthlyValue(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].Saison);
                    CalculateMonthlyValue(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].Durchschnitt);

                    // Arguments are passed as prior-year sum then current-year sum, matching the
                    // callee's parameter order.
                    CalculateMonthlyKumuliertValue(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].RestWieVorjahr, summe, summeVon);
                    CalculateMonthlyKumuliertValue(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].Saison, summe2, summeVon2);
                    CalculateMonthlyKumuliertValue(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[ij].Durchschnitt, summe3, summeVon3);
                }

                // Skips the totals row for a position with no rows. If only row 0 exists, its
                // totals are all 0 and its percentage is 0.
                if(auswertungspositionHochrechnung.JahresUebersichtHochrechnung.Count > 0)
                {                    
                    CalculateJahresUebersicht(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[0].RestWieVorjahr, summe, summeVon);
                    // Each variant's totals row takes its month labels from row 0 itself.
                    CopyMonthName(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[0].RestWieVorjahr, auswertungspositionHochrechnung.JahresUebersichtHochrechnung[0]);

                    CalculateJahresUebersicht(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[0].Saison, summe2, summeVon2);
                    CopyMonthName(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[0].Saison, auswertungspositionHochrechnung.JahresUebersichtHochrechnung[0]);
                    CalculateJahresUebersicht(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[0].Durchschnitt, summe3, summeVon3);
                    CopyMonthName(ref auswertungspositionHochrechnung.JahresUebersichtHochrechnung[0].Durchschnitt, auswertungspositionHochrechnung.JahresUebersichtHochrechnung[0]);
                }
            }

            return auswertung;
        }

        /// <summary>
        /// berechnet die Summen der JahresAbweichungProzent und JahresAbweichungWert 
        /// </summary>
        /// <param name="jahresuebersicht"></param>
        /// <param name="summeVorjahr"></param>
        /// <param name="summeAktuell"></param>
        private static void CalculateMonthlyKumuliertValue(ref Jahresuebersicht jahresuebersicht, decimal summeVorjahr, decimal summeAktuell)
        {            
            // Only the cumulative percentage is set, based on the year-to-date sums passed in. It
            // is null when the prior-year sum is 0 but the current sum is not.
            jahresuebersicht.VorJahresAbweichungKumuliert = CalculateDifferenceProzent(summeVorjahr, summeAktuell);
        }

        /// <summary>
        /// berechnet den aktuellen Wert und die Abweichungen in Wert und Prozent
        /// </summary>
        /// <param name="jahresuebersichtHochrechnung"></param>
        private static void CalculateMonthlyValue(ref Jahresuebersicht jahresuebersichtHochrechnung)
        {
            // Computes this variant's monthly percentage, absolute deviation and thousand-euro
            // deviation of the current value against the prior-year value. The TEuro value is
            // derived from the rounded absolute deviation set just before it.
            jahresuebersichtHochrechnung.VorJahresAbweichung = CalculateDifferenceProzent(jahresuebersichtHochrechnung.VorJahresuebersicht, jahresuebersichtHochrechnung.AktuellJahresuebersicht);
            jahresuebersichtHochrechnung.VorJahresAbweichungWert = CalculateDifference(jahresuebersichtHochrechnung.VorJahresuebersicht, jahresuebersichtHochrechnung.AktuellJahresuebersicht);
            jahresuebersichtHochrechnung.VorJahresAbweichungWertTEuro = CalculationHelper.RoundTEuro(jahresuebersichtHochrechnung.VorJahresAbweichungWert);
        }

        /// <summary>
        /// berechnet die Abweichnung in Prozent
        /// </summary>
        /// <param name="wertVorjahr"></param>
        /// <param name="wertAktuell"></param>
        /// <returns>gibt die Abweichung in PRZENT wieder</returns>
        private static decimal? CalculateDifferenceProzent(decimal wertVorjahr, decimal wertAktuell)
        {
            decimal? result = CalculationHelper.GetAbweichungProzent(wertVorjahr, wertAktuell);
            // Rounds again while keeping null, which marks a percentage that should not be shown.
            return result.HasValue ? GetRoundDecimal(result.Value) : (decimal?)null;
        }

        /// <summary>
        /// berechnet die Abweichung des Wertes
        /// </summary>
        /// <param name="wertVorjahr"></param>
        /// <param name="wertAktuell"></param>
        /// <returns>Wert der Abweichung in YYY.YYY.YYY </returns>
        private static decimal CalculateDifference(decimal wertVorjahr, decimal wertAktuell)
        {
            return GetRoundDecimal(CalculationHelper.GetAbweichungWert(wertVorjahr, wertAktuell));
        }

        /// <summary>
        /// kopiert die Monatsbezeichnung aus dem BasisObjekt in das neue Objekt
        /// </summary>
        /// <param name="target"></param>
        /// <param name="baseHochrechnung"></param>
        private static void CopyMonthName(ref Jahresuebersicht target, JahresuebersichtHochrechnung baseHochrechnung)
        {
            target.Monat = baseHochrechnung.Monat;
            target.MonatInt = baseHochrechnung.MonatInt;
            target.MonatKurz = baseHochrechnung.MonatKurz;
        }

        /// <summary>
        /// berechnet das Jahr: aktuelles Jahr, Vorjahr und die Abweichung, und Abweichung in Euro und TEuro
        /// </summary>
        /// <param name="jahresuebersicht"></param>
        /// <param name="summeVorjahr"></param>
        /// <param name="summeAktuell"></param>
        private static void CalculateJahresUebersicht(ref Jahresuebersicht jahresuebersicht, decimal summeVorjahr, decimal summeAktuell) 
        { 
            // For the totals row, the yearly and cumulative figures are the same sums, so both are
            // set from one value.
            jahresuebersicht.AktuellJahresuebersicht = GetRoundDecimal(summeAktuell);
            jahresuebersicht.AktuellJahrKumuliert = GetRoundDecimal(summeAktuell);
            jahresuebersicht.AktuellJahresuebersichtTEuro = RoundTEuro(summeAktuell);
            jahresuebersicht.AktuellJahrKumuliertTEuro = RoundTEuro(summeAktuell);

            jahresuebersicht.VorJahresuebersicht = GetRoundDecimal(summeVorjahr);
            jahresuebersicht.VorJahrKumuliert = GetRoundDecimal(summeVorjahr);
            jahresuebersicht.VorJahresuebersichtTEuro = RoundTEuro(summeVorjahr);
            jahresuebersicht.VorJahrKumuliertTEuro = RoundTEuro(summeVorjahr);


            // The yearly and cumulative percentages are likewise equal. Only the cumulative
            // deviation gets a TEuro value here.
            jahresuebersicht.VorJahresAbweichung = GetAbweichungProzent(summeVorjahr, summeAktuell);
            jahresuebersicht.VorJahresAbweichungWert =  GetAbweichungWert(summeVorjahr, summeAktuell);
            jahresuebersicht.VorJahresAbweichungKumuliertWertTEuro = RoundTEuro(GetAbweichungWert(summeVorjahr, summeAktuell));
            jahresuebersicht.VorJahresAbweichungKumuliert = GetAbweichungProzent(summeVorjahr, summeAktuell);

        }
    }
}
