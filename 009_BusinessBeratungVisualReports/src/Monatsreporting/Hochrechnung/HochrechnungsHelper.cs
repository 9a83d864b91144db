/*
 * Projects each evaluation's positions to fiscal-year end in four variants at once and writes the
 * results back onto the same objects. Calculate first gives every position with months a
 * [variant][month] table from Schaetzen and keeps these tables in a dictionary for each
 * evaluation. It then overwrites the tables of formula positions with Formel and the Individuell
 * row of percentage positions with a share of their source. Uebernehmen finally copies each table
 * into the position's monthly parts and year totals. Month k is matched to listOfMonth[k-1], and
 * IstGebucht decides per month whether the actual value is kept or estimated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Model;

namespace Business.Beratung.VisualReports.Monatsreporting.Hochrechnung
{
    /// <summary>
    /// Hochrechnung auf das Geschäftsjahresende: die gebuchten Monate bleiben, die übrigen Monate werden je Variante
    /// geschätzt (Durchschnitt der gebuchten Monate, Saison = Vorjahresmonat mal Verhältnis der gebuchten Monate zum
    /// Vorjahr, Rest wie Vorjahr, Individuell = Prozentsatz der Ausgangsposition); Positionen mit Formel ergeben sich in
    /// jedem Monat aus ihren Gliedern. Eintrag 0 der Jahresübersicht ist die Jahressumme, die Einträge ab 1 sind die
    /// Monate in der Reihenfolge der Monatspaare.
    /// </summary>
    public static class HochrechnungsHelper
    {
        /// <summary>
        /// These constants index the outer array of each table, which has exactly four rows, and
        /// every loop runs from Durchschnitt to Individuell, so the values must stay 0 to 3 and
        /// contiguous.
        /// </summary>
        private const int Durchschnitt = 0;
        private const int Saison = 1;
        private const int WieVorjahr = 2;
        private const int Individuell = 3;

        /// <summary>
        /// Mutates the positions in place and returns the same list; evaluations without
        /// PositionenHochrechnung are left untouched.
        /// </summary>
        public static List<Auswertung> Calculate(List<Auswertung> auswertungen, int monatsPairs, int periode, bool einnahmeueberschuss, List<MonthPair> listOfMonth)
        {
            foreach (Auswertung auswertung in auswertungen)
            {
                if (auswertung.PositionenHochrechnung == null)
                {
                    continue;
                }
                var werte = new Dictionary<AuswertungspositionHochrechnung, decimal[][]>();
                // erst die gebuchten Positionen, dann Formeln und Prozentsätze, die auf ihnen aufbauen
                foreach (var position in auswertung.PositionenHochrechnung)
                {
                    // Positions with schema -1, or with only the year-sum entry (Count 1), get no
                    // table, so every later step skips them and they are never written back.
                    if (position.Schema != -1 && position.JahresUebersichtHochrechnung.Count > 1)
                    {
                        werte[position] = Schaetzen(position, monatsPairs, periode, listOfMonth);
                    }
                }
                // Formulas and percentages are applied in list order. A source that is itself a
                // formula or percentage position contributes its final values only when it appears
                // earlier in the list; otherwise its Schaetzen values are used.
                foreach (var position in auswertung.PositionenHochrechnung)
                {
                    if (!werte.ContainsKey(position))
                    {
                        continue;
                    }
                    // A formula replaces every month of every variant, booked months included, so
                    // such a position shows the sum of its terms rather than its own actuals.
                    if (!string.IsNullOrEmpty(position.Formel))
                    {
                        for (int variante = Durchschnitt; variante <= Individuell; variante++)
                        {
                            for (int k = 1; k < werte[position][variante].Length; k++)
                            {
                                werte[position][variante][k] = Formel(position.Formel, auswertung.PositionenHochrechnung, werte, variante, k);
                            }
                        }
                    }
                    else if (position.Prozentsatzoption && position.Prozentsatz != 0)
                    {
                        // A percentage changes only the Individuell row and only months that are
                        // not booked. Without an estimated source position the loop never runs,
                        // and Individuell keeps the average. Example: a source of 12,000 in an
                        // open month with Prozentsatz 25 gives 12,000 * 25 / 100 = 3,000 before
                        // rounding.
                        var ausgang = Suche(auswertung.PositionenHochrechnung, werte, position.Ausgangsschema, position.Ausgangsposition);
                        for (int k = 1; ausgang != null && k < werte[position][Individuell].Length; k++)
                        {
                            if (!IstGebucht(listOfMonth, k, periode))
                            {
                                werte[position][Individuell][k] = CalculationHelper.GetRoundDecimal(werte[ausgang][Individuell][k] * position.Prozentsatz / 100);
                            }
                        }
                    }
                }
                // The estimated position with schema 40 and number 29 is the base for the Quote
                // shares; if it is absent, every Quote of this evaluation comes out 0.
                var basis = Suche(auswertung.PositionenHochrechnung, werte, 40, 29);
                foreach (var eintrag in werte)
                {
                    Uebernehmen(eintrag.Key, eintrag.Value, basis == null ? null : werte[basis]);
                }
            }
            return auswertungen;
        }

        private static bool IstGebucht(List<MonthPair> listOfMonth, int monat, int periode)
        {
            // Month k maps to listOfMonth[k-1] and counts as booked when its CurrentPeriode lies
            // in 1..periode. With periode 6, CurrentPeriode 4 is booked, while 7 and 0 are not; a
            // k beyond the list is never booked.
            return monat - 1 < listOfMonth.Count && listOfMonth[monat - 1].CurrentPeriode > 0 && listOfMonth[monat - 1].CurrentPeriode <= periode;
        }

        /// <summary>
        /// Werte je Variante und Monat (Index 1..n); Index 0 bleibt frei.
        /// </summary>
        private static decimal[][] Schaetzen(AuswertungspositionHochrechnung position, int monatsPairs, int periode, List<MonthPair> listOfMonth)
        {
            var monate = position.JahresUebersichtHochrechnung;
            int anzahl = monate.Count;
            decimal summeIst = 0;
            decimal summeVorjahr = 0;
            int gebucht = 0;
            // Only booked months feed the average and the Saison ratio, summed over the same
            // months for this year and last year.
            for (int k = 1; k < anzahl; k++)
            {
                if (IstGebucht(listOfMonth, k, periode))
                {
                    summeIst += monate[k].AktuellJahresuebersicht;
                    summeVorjahr += monate[k].VorJahresuebersicht;
                    gebucht++;
                }
            }
            // With no booked month the average is 0, which avoids a division by zero.
            decimal durchschnitt = gebucht > 0 ? summeIst / gebucht : 0;
            var werte = new decimal[4][];
            for (int variante = Durchschnitt; variante <= Individuell; variante++)
            {
                // Each row has the length of the month list, so index 0 (the year sum) stays 0 and
                // is skipped by all later loops.
                werte[variante] = new decimal[anzahl];
            }
            for (int k = 1; k < anzahl; k++)
            {
                // A booked month keeps its actual value, the same in all four variants.
                if (IstGebucht(listOfMonth, k, periode))
                {
                    for (int variante = Durchschnitt; variante <= Individuell; variante++)
                    {
                        werte[variante][k] = monate[k].AktuellJahresuebersicht;
                    }
                    continue;
                }
                // Open months without a month pair, or with CurrentPeriode 0, stay 0 in all four
                // rows.
                if (k - 1 >= listOfMonth.Count || listOfMonth[k - 1].CurrentPeriode == 0)
                {
                    // kein Monat dieses Geschäftsjahres
                    continue;
                }
                decimal vorjahr = monate[k].VorJahresuebersicht;
                werte[Durchschnitt][k] = CalculationHelper.GetRoundDecimal(durchschnitt);
                // Individuell starts as the average and changes later only through Calculate's
                // formula or percentage step.
                werte[Individuell][k] = werte[Durchschnitt][k];
                // Without prior-year month pairs, Saison and WieVorjahr fall back to the average.
                if (monatsPairs > 0)
                {
                    werte[WieVorjahr][k] = vorjahr;
                    // Multiplies before dividing. Example: booked months total 30,000 against
                    // 25,000 last year, so a month with 9,000 last year gives 9,000 * 30,000 /
                    // 25,000 = 10,800. WieVorjahr gives 9,000 for the same month. A prior-year
                    // total of 0 falls back to the average.
                    werte[Saison][k] = summeVorjahr != 0 ? CalculationHelper.GetRoundDecimal(vorjahr * summeIst / summeVorjahr) : werte[Durchschnitt][k];
                }
                else
                {
                    werte[WieVorjahr][k] = werte[Durchschnitt][k];
                    werte[Saison][k] = werte[Durchschnitt][k];
                }
            }
            return werte;
        }

        /// <summary>
        /// Returns the first position with this schema and number that has a table in werte;
        /// positions without estimates can't be found, so formulas and percentages that refer to
        /// them get nothing.
        /// </summary>
        private static AuswertungspositionHochrechnung Suche(List<AuswertungspositionHochrechnung> positionen, Dictionary<AuswertungspositionHochrechnung, decimal[][]> werte, int schema, int positionNr)
        {
            foreach (var position in positionen)
            {
                if (position.Schema == schema && position.PositionNr == positionNr && werte.ContainsKey(position))
                {
                    return position;
                }
            }
            return null;
        }

        /// <summary>
        /// Formel aus Gliedern "Schema.Position", verbunden mit + und -, z. B. "40.29 - 40.40".
        /// </summary>
        private static decimal Formel(string formel, List<AuswertungspositionHochrechnung> positionen, Dictionary<AuswertungspositionHochrechnung, decimal[][]> werte, int variante, int monat)
        {
            decimal ergebnis = 0;
            decimal vorzeichen = 1;
            // Terms and operators must be separated by spaces; a term without a dot, or with
            // non-numeric parts, makes the index or int.Parse throw.
            foreach (var glied in formel.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (glied == "+" || glied == "-")
                {
                    // A sign stays in force for all following terms until the next operator, and a
                    // leading term without an operator is added. Example: "40.29 - 40.40" with
                    // 50,000 and 20,000 gives 30,000.
                    vorzeichen = glied == "-" ? -1 : 1;
                    continue;
                }
                var teile = glied.Split('.');
                var position = Suche(positionen, werte, int.Parse(teile[0], CultureInfo.InvariantCulture), int.Parse(teile[1], CultureInfo.InvariantCulture));
                // Unknown terms, and months beyond a term's table, add nothing.
                if (position != null && monat < werte[position][variante].Length)
                {
                    ergebnis += vorzeichen * werte[position][variante][monat];
                }
            }
            return ergebnis;
        }

        private static void Uebernehmen(AuswertungspositionHochrechnung position, decimal[][] werte, decimal[][] basis)
        {
            // Entry 0 of the month list is not written; only months 1..n and the position's year
            // properties are.
            var monate = position.JahresUebersichtHochrechnung;
            var summe = new decimal[4];
            var summeBasis = new decimal[4];
            decimal summeVorjahr = 0;
            for (int variante = Durchschnitt; variante <= Individuell; variante++)
            {
                // Running totals restart for each variant, so AktuellJahrKumuliert of the last
                // month equals that variant's unrounded year total.
                decimal kumuliert = 0;
                decimal kumuliertVorjahr = 0;
                for (int k = 1; k < monate.Count; k++)
                {
                    var ziel = Teil(monate[k], variante);
                    kumuliert += werte[variante][k];
                    kumuliertVorjahr += monate[k].VorJahresuebersicht;
                    ziel.AktuellJahresuebersicht = werte[variante][k];
                    ziel.AktuellJahresuebersichtTEuro = CalculationHelper.RoundTEuro(werte[variante][k]);
                    // Prior-year values are copied unchanged into every variant's part, so all
                    // four show the same comparison.
                    ziel.VorJahresuebersicht = monate[k].VorJahresuebersicht;
                    ziel.VorJahresuebersichtTEuro = monate[k].VorJahresuebersichtTEuro;
                    ziel.AktuellJahrKumuliert = kumuliert;
                    ziel.AktuellJahrKumuliertTEuro = CalculationHelper.RoundTEuro(kumuliert);
                    ziel.VorJahrKumuliert = kumuliertVorjahr;
                    ziel.VorJahrKumuliertTEuro = CalculationHelper.RoundTEuro(kumuliertVorjahr);
                    ziel.Monat = monate[k].Monat;
                    ziel.MonatKurz = monate[k].MonatKurz;
                    ziel.MonatInt = monate[k].MonatInt;
                    ziel.Tendenz = monate[k].Tendenz;
                    ziel.Prozent = monate[k].Prozent;
                    ziel.decimalAwayfromZero = monate[k].decimalAwayfromZero;
                    if (basis != null)
                    {
                        // Base sums cover the same months as this position; without a base table
                        // they stay 0.
                        summeBasis[variante] += basis[variante][k];
                    }
                }
                summe[variante] = kumuliert;
                // The prior-year total is the same for every variant, so the value from the last
                // pass is enough.
                summeVorjahr = kumuliertVorjahr;
            }
            // The same block follows for each variant: year total, prior year, deviation as a
            // value, in thousands and in percent, tendency, and share of the base.
            position.GeschaeftsjahrDurchschnitt = CalculationHelper.GetRoundDecimal(summe[Durchschnitt]);
            position.GeschaeftsjahrTEuroDurchschnitt = CalculationHelper.RoundTEuro(summe[Durchschnitt]);
            position.GeschaeftsjahrVorjahrDurchschnitt = summeVorjahr;
            position.GeschaeftsjahrVorjahrTEuroDurchschnitt = CalculationHelper.RoundTEuro(summeVorjahr);
            position.GeschaeftsjahrAbweichungDurchschnitt = CalculationHelper.GetAbweichungWert(summeVorjahr, summe[Durchschnitt]);
            position.GeschaeftsjahrAbweichungTEuroDurchschnitt = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichungDurchschnitt);
            position.GeschaeftsjahrAbweichungProzentDurchschnitt = CalculationHelper.GetAbweichungProzent(summeVorjahr, summe[Durchschnitt]);
            position.TendencyYearDurchschnitt = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichungDurchschnitt, position.Tendency);
            position.QuoteJahrDurchschnitt = Quote(summe[Durchschnitt], summeBasis[Durchschnitt]);

            position.GeschaeftsjahrSaison = CalculationHelper.GetRoundDecimal(summe[Saison]);
            position.GeschaeftsjahrTEuroSaison = CalculationHelper.RoundTEuro(summe[Saison]);
            position.GeschaeftsjahrVorjahrSaison = summeVorjahr;
            position.GeschaeftsjahrVorjahrTEuroSaison = CalculationHelper.RoundTEuro(summeVorjahr);
            position.GeschaeftsjahrAbweichungSaison = CalculationHelper.GetAbweichungWert(summeVorjahr, summe[Saison]);
            position.GeschaeftsjahrAbweichungTEuroSaison = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichungSaison);
            position.GeschaeftsjahrAbweichungProzentSaison = CalculationHelper.GetAbweichungProzent(summeVorjahr, summe[Saison]);
            position.TendencyYearSaison = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichungSaison, position.Tendency);
            position.QuoteJahrSaison = Quote(summe[Saison], summeBasis[Saison]);

            position.GeschaeftsjahrWieVorjahr = CalculationHelper.GetRoundDecimal(summe[WieVorjahr]);
            position.GeschaeftsjahrTEuroWieVorjahr = CalculationHelper.RoundTEuro(summe[WieVorjahr]);
            position.GeschaeftsjahrVorjahrWieVorjahr = summeVorjahr;
            position.GeschaeftsjahrVorjahrTEuroWieVorjahr = CalculationHelper.RoundTEuro(summeVorjahr);
            position.GeschaeftsjahrAbweichungWieVorjahr = CalculationHelper.GetAbweichungWert(summeVorjahr, summe[WieVorjahr]);
            position.GeschaeftsjahrAbweichungTEuroWieVorjahr = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichungWieVorjahr);
            position.GeschaeftsjahrAbweichungProzentWieVorjahr = CalculationHelper.GetAbweichungProzent(summeVorjahr, summe[WieVorjahr]);
            position.TendencyYearWieVorjahr = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichungWieVorjahr, position.Tendency);
            position.QuoteJahrWieVorjahr = Quote(summe[WieVorjahr], summeBasis[WieVorjahr]);

            position.GeschaeftsjahrIndividuell = CalculationHelper.GetRoundDecimal(summe[Individuell]);
            position.GeschaeftsjahrTEuroIndividuell = CalculationHelper.RoundTEuro(summe[Individuell]);
            position.GeschaeftsjahrVorjahrIndividuell = summeVorjahr;
            position.GeschaeftsjahrVorjahrTEuroIndividuell = CalculationHelper.RoundTEuro(summeVorjahr);
            position.GeschaeftsjahrAbweichungIndividuell = CalculationHelper.GetAbweichungWert(summeVorjahr, summe[Individuell]);
            position.GeschaeftsjahrAbweichungTEuroIndividuell = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichungIndividuell);
            // Only for Individuell is a null percentage from GetAbweichungProzent collapsed to its
            // type's default value.
            position.GeschaeftsjahrAbweichungProzentIndividuell = CalculationHelper.GetAbweichungProzent(summeVorjahr, summe[Individuell]).GetValueOrDefault();
            position.TendencyYearIndividuell = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichungIndividuell, position.Tendency);
            position.QuoteJahrIndividuell = Quote(summe[Individuell], summeBasis[Individuell]);
        }

        private static decimal Quote(decimal wert, decimal basis)
        {
            // Share of the base in percent, or 0 when the base is 0. Example: 30,000 against a
            // base of 120,000 gives 25.
            return basis == 0 ? 0 : CalculationHelper.GetRoundDecimal(wert / basis * 100);
        }

        private static Jahresuebersicht Teil(JahresuebersichtHochrechnung monat, int variante)
        {
            // Any value other than 0, 1 or 2 maps to Individuell.
            switch (variante)
            {
                case Durchschnitt:
                    return monat.Durchschnitt;
                case Saison:
                    return monat.Saison;
                case WieVorjahr:
                    return monat.RestWieVorjahr;
                default:
                    return monat.Individuell;
            }
        }
    }
}
