using Business.Beratung.VisualReports.Model;
using WeldeVia.Definitions.Fibu;
using System;
using System.Collections.Generic;
using Business.Beratung.VisualReports.Monatsreporting.Auswertungsversionen;

namespace Business.Beratung.VisualReports.Helper
{
    public static class WJHelper
    {
        /// <summary>
        /// Gets title of month e.g. January.
        /// </summary>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public static List<string> GetTitleOfMonth(DateTime startdate, DateTime enddate)
        {
            DateTime tempDate = startdate;
            List<string> months = new List<string>();
            // The loop stops on matching month and year, ignoring the day, and always adds the end
            // month once more below, so the result is never empty; an end date before the start
            // date never matches and the loop does not end.
            while (!tempDate.Month.Equals(enddate.Month) || !tempDate.Year.Equals(enddate.Year))
            {
                // Month names follow the current culture, and the period matching in GetMonthPair
                // relies on these strings being produced the same way each time.
                months.Add(tempDate.ToString("MMMM"));
                tempDate = tempDate.AddMonths(1);
            }
            months.Add(tempDate.ToString("MMMM"));
            return months;
        }

        /// <summary>
        /// Gets title of month short version e.g. Jan.
        /// </summary>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public static List<string> GetTitleOfMonthShort(DateTime startdate, DateTime enddate)
        {
            DateTime tempDate = startdate;
            List<string> months = new List<string>();
            while (!tempDate.Month.Equals(enddate.Month) || !tempDate.Year.Equals(enddate.Year))
            {
                months.Add(tempDate.ToString("MMM"));
                tempDate = tempDate.AddMonths(1);
            }
            months.Add(tempDate.ToString("MMM"));
            return months;
        }

        /// <summary>
        /// Gets title of month short version e.g. Jan.
        /// </summary>
        /// <param name="startdate"></param>
        /// <returns></returns>
        public static List<string> GetTitleOfMonthShortUebersicht(DateTime startdate)
        {
            DateTime tempDate = startdate;
            // The end is one year after the start, so 13 names are returned with the start month
            // repeated at the end, e.g. Jan..Dec, Jan.
            DateTime enddate = startdate.AddYears(1);
            List<string> months = new List<string>();
            while (!tempDate.Month.Equals(enddate.Month) || !tempDate.Year.Equals(enddate.Year))
            {
                months.Add(tempDate.ToString("MMM"));
                tempDate = tempDate.AddMonths(1);
            }
            months.Add(tempDate.ToString("MMM"));
            return months;
        }

        /// <summary>
        /// Gets title of month e.g. January.
        /// </summary>
        /// <param name="startdate"></param>
        /// <returns></returns>
        public static List<string> GetTitleOfMonthUebersicht(DateTime startdate)
        {
            DateTime tempDate = startdate;
            DateTime enddate = startdate.AddYears(1);
            List<string> months = new List<string>();

            while (!tempDate.Month.Equals(enddate.Month) || !tempDate.Year.Equals(enddate.Year))
            {
                months.Add(tempDate.ToString("MMMM"));
                tempDate = tempDate.AddMonths(1);
            }

            months.Add(tempDate.ToString("MMMM"));

            return months;
        }

        /// <summary>
        /// Gets title of month as pair of full and short version e.g. January / Jan.
        /// </summary>
        /// <param name="startdate"></param>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> GetTitleOfMonthFull(DateTime startdate)
        {
            DateTime tempDate = startdate;
            DateTime enddate = startdate.AddYears(1);
            List<KeyValuePair<string, string>> months = new List<KeyValuePair<string, string>>();
            while (!tempDate.Month.Equals(enddate.Month) || !tempDate.Year.Equals(enddate.Year))
            {
                months.Add(new KeyValuePair<string, string>(tempDate.ToString("MMMM"), tempDate.ToString("MMM")));
                tempDate = tempDate.AddMonths(1);
            }
            months.Add(new KeyValuePair<string, string>(tempDate.ToString("MMMM"), tempDate.ToString("MMM")));
            return months;
        }

        /// <summary>
        /// Gets Month-Pair with sum column
        /// </summary>
        /// <param name="currentStartDate"></param>
        /// <param name="currentEndDate"></param>
        /// <param name="previousStartDate"></param>
        /// <param name="previousEndDate"></param>
        /// <returns></returns>
        public static List<MonthPair> GetMonthPairAkte(DateTime currentStartDate, DateTime currentEndDate, DateTime previousStartDate, DateTime previousEndDate)
        {
            var monthlist = new List<MonthPair>();


            // GetTitleOfMonthFull yields 13 entries (start month through the same month a year
            // later), so the thirteenth becomes the "Summe"/"Sum" column; e.g. a start in July
            // gives July..June plus Sum.
            foreach (KeyValuePair<string, string> monthnames in GetTitleOfMonthFull(currentStartDate))
            {
                if (monthlist.Count < 12)
                {
                    var m = new MonthPair(monthnames.Key, monthnames.Value, 0, 0);
                    monthlist.Add(m);
                }
                else
                {
                    var m = new MonthPair("Summe", "Sum", 0, 0);
                    monthlist.Add(m);
                }
            }

            var tempList = GetTitleOfMonth(currentStartDate, currentEndDate);
            for (int i = 0; i < tempList.Count; i++)
            {
                for (var j = 0; j < monthlist.Count; j++)
                {
                    // Positions from tempList.Count - 1 onward are treated as the last period: the
                    // first such slot reached takes the current index and LastPeriode, so a
                    // business year shorter than twelve months marks its final month column rather
                    // than matching by name.
                    if (j < tempList.Count - 1)
                    {
                        if (tempList[i].Equals(monthlist[j].MonthName))
                        {
                            monthlist[j].CurrentPeriode = i + 1;
                            break;
                        }
                    }
                    else
                    {
                        monthlist[j].CurrentPeriode = i + 1;
                        monthlist[j].LastPeriode = true;
                        break;
                    }
                }
            }
            
            // Previous-year periods are matched by month name only; a month absent from the
            // previous range keeps PreviousPeriode 0, and the last month of that range is flagged
            // LastPeriode.
            var tempListLastYear = GetTitleOfMonth(previousStartDate, previousEndDate);
            for (var j = 0; j < monthlist.Count; j++)
            {
                for (var i = 0; i < tempListLastYear.Count; i++)
                {
                    if (monthlist[j].MonthName.Equals(tempListLastYear[i]))
                    {
                        if (i == tempListLastYear.Count - 1)
                        {
                            monthlist[j].PreviousPeriode = i + 1;
                            monthlist[j].LastPeriode = true;
                            break;
                        }
                        monthlist[j].PreviousPeriode = i + 1;
                        break;
                    }
                }
            }
            return monthlist;
        }

        /// <summary>
        /// Gets Month-Pair with sum column
        /// </summary>
        /// <param name="currentStartDate"></param>
        /// <param name="currentEndDate"></param>
        /// <param name="previousStartDate"></param>
        /// <param name="previousEndDate"></param>
        /// <returns></returns>
        public static List<MonthPair> GetMonthPair(DateTime currentStartDate, DateTime currentEndDate, DateTime previousStartDate, DateTime previousEndDate)
        {
            var monthlist = new List<MonthPair>();
            

            foreach (KeyValuePair<string, string> monthnames in GetTitleOfMonthFull(currentStartDate))
            {
                if (monthlist.Count < 12)
                {
                    var m = new MonthPair(monthnames.Key, monthnames.Value, 0, 0);
                    monthlist.Add(m);
                }
                else
                {
                    var m = new MonthPair("Summe", "Sum", 0, 0);
                    monthlist.Add(m);
                }
            }
            var tempList = GetTitleOfMonth(currentStartDate, currentEndDate);
            for (int i = 0; i < tempList.Count; i++)
            {
                for (var j = 0; j < monthlist.Count; j++)
                {
                    if (j < tempList.Count - 1)
                    {
                        if (tempList[i].Equals(monthlist[j].MonthName))
                        {
                            monthlist[j].CurrentPeriode = i + 1;
                            break;
                        }
                    }
                    else
                    {
                        // Here the last slot reached gets period 14 instead of its index, so the
                        // final column always refers to period 14 regardless of year length.
                        monthlist[j].CurrentPeriode = 14;
                        break;
                    }
                }
            }

            var tempListLastYear = GetTitleOfMonth(previousStartDate, previousEndDate);
            for (var j = 0; j < monthlist.Count; j++)
            {
                for (var i = 0; i < tempListLastYear.Count; i++)
                {
                    if (monthlist[j].MonthName.Equals(tempListLastYear[i]))
                    {
                        if (i == tempListLastYear.Count - 1)
                        {
                            // The previous year's final month likewise maps to period 14.
                            monthlist[j].PreviousPeriode = 14;
                            break;
                        }
                        monthlist[j].PreviousPeriode = i + 1;
                        break;
                    }
                }
            }
            return monthlist;
        }

        /// <summary>
        /// Gets Month-Pair with sum column
        /// </summary>
        /// <param name="currentStartDate"></param>
        /// <param name="currentEndDate"></param>
        /// <returns></returns>
        public static List<MonthPair> GetMonthPair(DateTime currentStartDate, DateTime currentEndDate)
        {
            var monthlist = new List<MonthPair>();
            foreach (KeyValuePair<string, string> monthnames in GetTitleOfMonthFull(currentStartDate))
            {
                if (monthlist.Count < 12)
                {
                    var m = new MonthPair(monthnames.Key, monthnames.Value, 0, 0);
                    monthlist.Add(m);
                }
                else
                {
                    // The sum column is preset to period 14; since the month names never equal
                    // "Summe", the matching loop below never overwrites it.
                    var m = new MonthPair("Summe", "Sum", 14, 0);
                    monthlist.Add(m);
                }
            }
            var tempList = GetTitleOfMonth(currentStartDate, currentEndDate);
            for (int i = 0; i < tempList.Count; i++)
            {
                // Only name matching is used; months of the list outside the start..end range keep
                // CurrentPeriode 0.
                foreach (var t in monthlist)
                {
                    if (tempList[i].Equals(t.MonthName))
                    {
                        t.CurrentPeriode = i + 1;
                        break;
                    }
                }
            }

            return monthlist;
        }

        /// <summary>
        /// Gets title of month for the year up to the end date.
        /// </summary>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static List<string> GetTitleOfMonthWithEndDate(DateTime endDate)
        {
            // Starts twelve months before the end date, giving 13 names with the end month both
            // first and last.
            DateTime tempDate = endDate.AddYears(-1);
            List<string> months = new List<string>();
            while (!tempDate.Month.Equals(endDate.Month) || !tempDate.Year.Equals(endDate.Year))
            {
                months.Add(tempDate.ToString("MMMM"));
                tempDate = tempDate.AddMonths(1);
            }
            months.Add(tempDate.ToString("MMMM"));
            return months;
        }

        /// <summary>
        /// Berechnung der Periode zwichen zwei Daten
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static int GetCountOfPeriode(DateTime startDate, DateTime endDate)
        {
            var tempDate = startDate;
            var i = 1;
            // Counts months inclusively: January to March gives 3, equal months give 1; an end
            // before the start never terminates.
            while (!endDate.Month.Equals(tempDate.Month) || !tempDate.Year.Equals(endDate.Year))
            {
                i++;
                tempDate = tempDate.AddMonths(1);
            }

            return i;
        }

        /// <summary>
        /// Gets the filtered evaluations.
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="nummer_des_Kontenrahmen"></param>
        /// <param name="variante"></param>
        /// <param name="wwwBWA"></param>
        /// <param name="einnahmeueberschuss"></param>
        /// <param name="configurationModus"></param>
        /// <returns></returns>
        //Gib eine gefilterte Liste aller Auswertungenausgehend von Belegschematyp, Kontenrahmen und Variante
        public static KeyValuePair<bool, List<Auswertung>> GetFilteredAuswertungen(BilanzSchemaGesellschaftstyp typ, int nummer_des_Kontenrahmen, string variante, bool wwwBWA, bool einnahmeueberschuss, bool configurationModus)
        {
            List<Auswertung> auswertungen = null;

            if (einnahmeueberschuss)
            {
                // These chart-of-accounts numbers share the EUR80_81 and Bilanz80_81 report sets;
                // any other number falls to the classic or default set.
                if (nummer_des_Kontenrahmen == 80 || nummer_des_Kontenrahmen == 81 || nummer_des_Kontenrahmen == 580 || nummer_des_Kontenrahmen == 581 || nummer_des_Kontenrahmen == 585 || nummer_des_Kontenrahmen == 586)
                {
                    EUR80_81 selectedList = new EUR80_81();
                    // Both variant strings are compared exactly, case-sensitive; in configuration
                    // mode the full set is returned even for these variants.
                    if (variante == "Bilanz ohne Entnahmen" || variante == "Einnahmenueberschussrechnung klassisch")
                    {
                        if (!configurationModus)
                        {
                            auswertungen = wwwBWA ? selectedList.GetAuswertungenOhneErfolgsrechnungWww() : selectedList.GetAuswertungenOhneErfolgsrechnung();
                        }
                        else
                        {
                            auswertungen = wwwBWA ? selectedList.GetAuswertungenMitEinahmeUeberschussWww() : selectedList.GetAuswertungenMitEinahmeUeberschuss();
                        }
                    }
                    else
                    {
                        auswertungen = wwwBWA ? selectedList.GetAuswertungenMitEinahmeUeberschussWww() : selectedList.GetAuswertungenMitEinahmeUeberschuss();
                    }
                }
                else
                {
                    EURClassic selectedList = new EURClassic();
                    if (variante == "Bilanz ohne Entnahmen" || variante == "Einnahmenueberschussrechnung klassisch")
                    {
                        if (!configurationModus)
                        {
                            auswertungen = wwwBWA ? selectedList.GetAuswertungenWww() : selectedList.GetAuswertungen();
                        }
                        else
                        {
                            auswertungen = wwwBWA ? selectedList.GetAuswertungenMitErfolgsrechnungWww() : selectedList.GetAuswertungenMitErfolgsrechnung();
                        }
                    }
                    else
                    {
                        auswertungen = wwwBWA ? selectedList.GetAuswertungenMitErfolgsrechnungWww() : selectedList.GetAuswertungenMitErfolgsrechnung();
                    }
                }
            }
            else
            {
                if (nummer_des_Kontenrahmen == 80 || nummer_des_Kontenrahmen == 81 || nummer_des_Kontenrahmen == 580 || nummer_des_Kontenrahmen == 581 || nummer_des_Kontenrahmen == 585 || nummer_des_Kontenrahmen == 586)
                {
                    Bilanz80_81 selectedList = new Bilanz80_81();
                    if (typ == BilanzSchemaGesellschaftstyp.Kapitalgesellschaft)
                    {
                        if (variante == "Bilanz ohne Entnahmen" || variante == "Einnahmenueberschussrechnung klassisch")
                        {
                            if (!configurationModus)
                            {
                                auswertungen = wwwBWA
                                    ? selectedList.GetAuswertungenOhneEntnahmenKapitalgesellschaftWww()
                                    : selectedList.GetAuswertungenOhneEntnahmenKapitalgesellschaft();
                            }
                            else
                            {
                                auswertungen = wwwBWA ? selectedList.GetAuswertungenKapitalgesellschaftWww() : selectedList.GetAuswertungenKapitalgesellschaft();
                            }
                        }
                        else
                        {
                            auswertungen = wwwBWA ? selectedList.GetAuswertungenKapitalgesellschaftWww() : selectedList.GetAuswertungenKapitalgesellschaft();
                        }
                    }
                    else
                    {
                        if (variante == "Bilanz ohne Entnahmen" || variante == "Einnahmenueberschussrechnung klassisch")
                        {
                            if (!configurationModus)
                            {
                                if (wwwBWA)
                                {
                                    auswertungen = selectedList.GetAuswertungenOhneEntnahmenWww();
                                    // This branch changes the returned flag to true, so callers
                                    // must use the Key of the result rather than the argument they
                                    // passed.
                                    einnahmeueberschuss = true;
                                }
                                else
                                {
                                    auswertungen = selectedList.GetAuswertungenOhneEntnahmen();
                                }
                            }
                            else
                            {
                                auswertungen = wwwBWA ? selectedList.GetAuswertungenWww() : selectedList.GetAuswertungen();
                            }
                        }
                        else
                        {
                            auswertungen = wwwBWA ? selectedList.GetAuswertungenWww() : selectedList.GetAuswertungen();
                        }
                    }
                }
                else
                {
                    AuswertungsBilanz selectedList = new AuswertungsBilanz();
                    if (typ == BilanzSchemaGesellschaftstyp.Kapitalgesellschaft)
                    {
                        if ((variante == "Bilanz ohne Entnahmen" || variante == "Einnahmenueberschussrechnung klassisch") && !configurationModus)
                        {
                            auswertungen = wwwBWA
                                ? selectedList.GetAuswertungenOhneEntnahmeKapitalgesellschaftWww()
                                : selectedList.GetAuswertungenOhneEntnahmeKapitalgesellschaft();
                        }
                        else
                        {
                            auswertungen = wwwBWA ? selectedList.GetAuswertungenKapitalgesellschaftWww() : selectedList.GetAuswertungenKapitalgesellschaft();
                        }
                    }
                    else
                    {
                        if ((variante == "Bilanz ohne Entnahmen" || variante == "Einnahmenueberschussrechnung klassisch") && !configurationModus)
                        {
                            auswertungen = wwwBWA ? selectedList.GetAuswertungenOhneEntnahmenWww() : selectedList.GetAuswertungenOhneEntnahmen();
                        }
                        else
                        {
                            auswertungen = wwwBWA ? selectedList.GetAuswertungenWww() : selectedList.GetAuswertungen();
                        }
                    }
                }
            }

            // Key is the possibly altered einnahmeueberschuss flag; Value is the chosen list.
            return new KeyValuePair<bool, List<Auswertung>>(einnahmeueberschuss, auswertungen);
        }

        /// <summary>
        /// Gets all evaluations with their kind.
        /// </summary>
        /// <returns></returns>
        public static List<Auswertung> GetAllAuswertungDescription()
        {
            // Every returned entry has Art set to the group of its source set, letting callers
            // tell equally named reports apart.
            var allAuswertungen = new List<Auswertung>();
            var allAuswertungen_80_81 = new List<Auswertung>();
            var selectedList_80_81 = new EUR80_81();
            allAuswertungen_80_81.AddRange(selectedList_80_81.GetAuswertungenMitEinahmeUeberschuss());
            allAuswertungen_80_81.AddRange(selectedList_80_81.GetAuswertungenMitEinahmeUeberschussKapitalgesellschaft());
            allAuswertungen_80_81.AddRange(selectedList_80_81.GetAuswertungenMitErfolgsrechnung());
            allAuswertungen_80_81.AddRange(selectedList_80_81.GetAuswertungenMitErfolgsrechnungKapitalgesellschaft());
            foreach (var i in allAuswertungen_80_81)
            {
                i.Art = "EUR_80_81";
            }


            allAuswertungen.AddRange(allAuswertungen_80_81);

            var allAuswertungen_classic = new List<Auswertung>();
            var selectedList_classic = new EURClassic();
            allAuswertungen_classic.AddRange(selectedList_classic.GetAuswertungenWww());
            allAuswertungen_classic.AddRange(selectedList_classic.GetAuswertungenMitErfolgsrechnung());
            allAuswertungen_classic.AddRange(selectedList_classic.GetAuswertungenMitErfolgsrechnungKapitalgesellschaft());
            foreach (var i in allAuswertungen_classic)
            {
                i.Art = "EUR_Classic";
            }

            allAuswertungen.AddRange(allAuswertungen_classic);

            var allAuswertungen_bilanz_80_81 = new List<Auswertung>();
            var selectedList_bilanz_80_81 = new Bilanz80_81();
            allAuswertungen_bilanz_80_81.AddRange(selectedList_bilanz_80_81.GetAuswertungen());
            allAuswertungen_bilanz_80_81.AddRange(selectedList_bilanz_80_81.GetAuswertungenKapitalgesellschaft());
            foreach (var i in allAuswertungen_bilanz_80_81)
            {
                i.Art = "Bilanz_80_81";
            }
            allAuswertungen.AddRange(allAuswertungen_bilanz_80_81);

            var allAuswertungen_default = new List<Auswertung>();
            var selectedList_default = new AuswertungsBilanz();
            allAuswertungen_default.AddRange(selectedList_default.GetAuswertungen());
            allAuswertungen_default.AddRange(selectedList_default.GetAuswertungenKapitalgesellschaft());
            foreach (var i in allAuswertungen_default)
            {
                i.Art = "Bilanz";
            }
            
            allAuswertungen.AddRange(allAuswertungen_default);


            return allAuswertungen;
        }
    }
}
