/*
 * Builds the monthly business report for one client from a financial accounting library.
 * CreateWeldeViaReport locks the connection, finds the client, its fiscal year and prior year,
 * fills the header and the stored per-client metadata, and may ask through notice dialogs whether
 * to drop the projection or the prior-year values. GetlistOfKennzahlen then reads cube values for
 * each evaluation position for the current and prior year and builds a month-by-month overview per
 * position. The connection is cached in a field that the lookups for accumulation clients also
 * read. A static wait form shows three lines of progress text kept in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WeldeVia.Definitions;
using Business.Beratung.VisualReports.Model;
using WeldeVia.Definitions.Fibu;
using WeldeVia.Definitions.Enums;
using System.Windows.Forms;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Popups;
using Business.Beratung.VisualReports.Monatsreporting.Hochrechnung;
using Business.Beratung.VisualReports.Configurator;

namespace Business.Beratung.VisualReports.Business
{
    /// <summary>
    /// Instances keep one library connection between calls until CloseConnection, so several
    /// reports built with the same instance share it. The three status fields carry progress text
    /// from one phase of GetlistOfKennzahlen into the next.
    /// </summary>
    public class WeldeViaPreparation
    {
        /// <summary>
        /// Read only in configuration mode of CreateWeldeViaReport. There, true replaces the stored
        /// variant with a fixed variant text before the evaluations are filtered.
        /// </summary>
        public bool IsPreview;

        /// <summary>
        /// Set on first use by GetConnection and read directly by CreateKumulierungsMandanten,
        /// GetKanzleiMandant and GetMandant. It is null until a connection has been made, and null
        /// again after CloseConnection closes an open one.
        /// </summary>
        IBOLibrary _connection;
        /// <summary>
        /// Static, so all instances drive the same wait form. The dialog helpers close it before a
        /// modal notice and show it again afterwards, so the notice is not covered.
        /// </summary>
        private static readonly WaitFormManager WaitFormManager = new WaitFormManager();
        /// <summary>
        /// _status1 is written once per evaluation in the current-year pass and then kept, while
        /// _status2 and _status3 change in the prior-year and month passes. All three are joined
        /// into the wait form description, so the user sees every phase at once.
        /// </summary>
        private string _status1;
        private string _status2;
        private string _status3;

        #region IBOKPIConnection
        /// <summary>
        /// Returns the cached connection if one exists, so the flag only has an effect on the first
        /// successful call. A later call with the other flag still receives the first connection.
        /// When ConnectToLibrary yields null, nothing is cached and the next call tries to connect
        /// again.
        /// </summary>
        private IBOLibrary GetConnection(bool dorrinex)
        {
            if (_connection != null)
            {
                return _connection;
            }

            // True requests the Rewe connection type and false the Dorrinex type. Both string
            // arguments are passed empty.
            _connection = ResourceConnection.ConnectToLibrary(dorrinex ? ResourceConnection.ConnectionType.Rewe : ResourceConnection.ConnectionType.Dorrinex, "", "");

            return _connection;
        }

        /// <summary>
        /// On success it returns two reports. The first carries every evaluation, including
        /// projection layouts, plus the portal tile and chart JSON. The second holds only
        /// evaluations without projection positions, filtered again by the saved selection. When
        /// there is no connection or no fiscal year for jahr, a single report with only title,
        /// period and year is returned instead. Arguments such as variante and wwwBWA are replaced
        /// by stored metadata unless no metadata existed yet.
        /// </summary>
        public List<MonatsReporting> CreateWeldeViaReport(bool dorrinex, bool kanzlei, int mandant, int periode, DateTime jahr, string buchungskreise, string kumulierungskreise, string variante, string buchungszustand, 
            string wareneinsatzErmittlung, decimal wareneinsatzProzent, int wareneinsatzBasisZeile, int wareneinsatzZeile,
            int bwaRahmenID, bool wwwBWA, string vorbehaltstext, WeldeVia.Definitions.Fibu.BilanzSchemaGesellschaftstyp gesellschaftstyp, bool personenkontenumgliederung, bool unterkonten,
            bool kontenTaxonomieNutzen, bool configurationModus = false)
        {
            // Result list handed back to the caller; every return path puts one or two reports
            // into it.
            List<MonatsReporting> Reporting = new List<MonatsReporting>();
            WaitFormManager.Caption = "Daten werden aktualisiert.";
            WaitFormManager.Description = "Bitte haben Sie einen Moment Geduld ...";
            // The wait form is shown before any library work. Each return path closes it again,
            // and the notice dialogs in between close and reopen it.
            WaitFormManager.ShowWaitForm();

            List<Auswertung> savedAuswertungen = null;
            // Outside configuration mode the client's saved evaluation selection is loaded first.
            // In configuration mode it stays null, which makes GetCheckedAuswertungen return the
            // filtered evaluations unchanged.
            if (!configurationModus)
            {
                savedAuswertungen = GetAllSavedAuswertungen(mandant, kanzlei, dorrinex, null);
            }

            // Obtains or reuses the cached connection. A null result skips everything below and
            // ends in the single placeholder report.
            IBOLibrary Connection = GetConnection(dorrinex);

            if (Connection != null)
            {
                // Report built up step by step below. Its KopfDaten object is created here because
                // HandleKopfdaten and the following lines write into it.
                MonatsReporting reporting = new MonatsReporting("Monatsreporting", periode, jahr.Year);
                reporting.Bezeichnung = "BETRIEBSWIRTSCHAFTLICHES MONATSREPORTING";
                reporting.KopfDaten = new AuswertungsKopfDaten();
                // All library reads for client, fiscal year, header data and cube values run while
                // the connection is locked. The chart JSON and the second report are built after
                // the lock is released.
                using (Connection.Lock())
                {
                    // The int client number is cast to uint. In the default unchecked context a
                    // negative number wraps to a large value, e.g. -1 becomes 4294967295.
                    var reportmandant = Connection.GetMandant((uint)mandant, kanzlei);
                    if (reportmandant != null)
                    {
                        // Only a financials project that is not abstract is used; otherwise the
                        // lock block ends without filling the report.
                        var project = reportmandant.GetProject(ProjektSachgebiet.Financials);
                        if (project != null && !project.IsAbstract)
                        {
                            var fibuProject = project as IFibuProject;
                            // Fiscal year that GetWJ returns for the date jahr; a null result ends
                            // the method with the placeholder report.
                            var wj = fibuProject.GetWJ(jahr);
                            if (wj != null)
                            {
                                // Company type used to pick the BWA schema. Normally it is the
                                // caller's value; for Dorrinex it is the first type that has a BWA
                                // schema in this fiscal year.
                                BilanzSchemaGesellschaftstyp gesellschaftstypAbruf = BilanzSchemaGesellschaftstyp.Kapitalgesellschaft;
                                if (dorrinex)
                                {
                                    gesellschaftstypAbruf = BilanzSchemaGesellschaftstyp.Undefiniert;
                                    var nameValue = Enum.GetValues(typeof(BilanzSchemaGesellschaftstyp));

                                    // Enum.GetValues lists the values in ascending order of their
                                    // underlying numbers. So when several types have a BWA schema,
                                    // the one with the lowest value wins; if none has one,
                                    // Undefiniert remains.
                                    foreach (BilanzSchemaGesellschaftstyp item in nameValue)
                                    {
                                        if (item != BilanzSchemaGesellschaftstyp.Undefiniert)
                                        {
                                            // Filter for BWA schemas of one company type with
                                            // unspecified specification; a non-empty result means
                                            // the fiscal year holds such a schema.
                                            var filter = new BilanzSchemenFilter(BilanzSchemaKennzeichen.BWA, item, BilanzSchemaSpezifikation.unspezifiziert);

                                            var bwaSchema = wj.GetBilanzSchemenFiltered(filter);

                                            if (bwaSchema != null && bwaSchema.Count > 0)
                                            {
                                                gesellschaftstypAbruf = item;

                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    gesellschaftstypAbruf = gesellschaftstyp;
                                }

                                // The day before the fiscal year starts lies in the prior fiscal
                                // year, so this asks for it; null means no prior year exists. The
                                // variable is later passed by reference and a dialog may still set
                                // it to null.
                                var yearvorjahr = fibuProject.GetWJ(wj.Beginn.AddDays(-1));
                                // HandleKopfdaten also sets Gesellschaftstyp from the legal form.
                                // The next line must come after it, so that the schema-based type
                                // is the one kept.
                                HandleKopfdaten(Connection, reporting, mandant, reportmandant, dorrinex, jahr, yearvorjahr, kanzlei);
                                reporting.KopfDaten.Gesellschaftstyp = gesellschaftstypAbruf;
                                // Calendar year of the day before the start. For a fiscal year
                                // from 1.7.2023 to 30.6.2024 that day is 30.6.2023, giving "2023".
                                reporting.KopfDaten.AuswertungPreviousYear = wj.Beginn.AddDays(-1).Year.ToString();
                                // Month and year without a leading zero, e.g. a start on 1.7.2023
                                // gives "7.2023".
                                reporting.KopfDaten.WJVon = string.Format("{0}.{1}", wj.Beginn.Month, wj.Beginn.Year);
                                reporting.KopfDaten.WJBis = string.Format("{0}.{1}", wj.Ende.Month, wj.Ende.Year);
                                reporting.KopfDaten.isEUR = wj.EinnahmeUeberschuss;

                                // Number of the chart of accounts; it is stored in the metadata
                                // and used to filter the available evaluations.
                                int kontenNummer = wj.KRNummer;

                                // Number of periods between begin and end, as WJHelper counts
                                // them. HandlePeriodeAndWWWBWA treats any count other than 12 as a
                                // short fiscal year.
                                int anzahlPeriode = WJHelper.GetCountOfPeriode(wj.Beginn, wj.Ende);

                                // Passed by reference to HandlePeriodeAndWWWBWA and then on to
                                // GetlistOfKennzahlen, where GetListOfUebersicht reads it.
                                var nichtBeginDesMonats = false;

                                // Loads the client's stored metadata, or creates and saves it from
                                // these arguments if none exists yet. The next block reads the
                                // variant and the projection flag from it.
                                reporting.KopfDaten.metadata = HandleMetadata(dorrinex, variante, kontenNummer, wwwBWA, wj.EinnahmeUeberschuss, vorbehaltstext, reportmandant);

                                // Configuration mode always turns the projection on and takes the
                                // stored variant, except that a preview forces the fixed variant
                                // text.
                                if (configurationModus)
                                {
                                    wwwBWA = true;
                                    variante = reporting.KopfDaten.metadata.variante;
                                    if (IsPreview)
                                    {
                                        variante = "Bilanz mit Entnahmen";
                                    }
                                }
                                else
                                {
                                    // Outside configuration mode the stored projection flag and
                                    // variant replace the caller's values. So the caller's wwwBWA
                                    // and variante only matter when HandleMetadata had to create
                                    // the metadata. Example: stored wwwBWA false and caller true
                                    // gives false.
                                    wwwBWA = reporting.KopfDaten.metadata.wwwBWA;
                                    variante = reporting.KopfDaten.metadata.variante;
                                }
                                // May turn the projection off for a short fiscal year, for the
                                // last months, or when no prior year exists, and may set
                                // yearvorjahr to null. Both changes are visible here because they
                                // are passed by reference. Dialogs may appear.
                                HandlePeriodeAndWWWBWA(anzahlPeriode, periode, ref wwwBWA, reporting.KopfDaten.metadata, ref yearvorjahr, ref nichtBeginDesMonats, reportmandant);

                                //Die Auswertung muss geladen werden, um zu wissen, was wir we brauchen    
                                var filterdAuswertungen = WJHelper.GetFilteredAuswertungen(reporting.KopfDaten.Gesellschaftstyp, kontenNummer, variante, wwwBWA, wj.EinnahmeUeberschuss, configurationModus);
                                // The Key of the filtered result is a flag, passed on as the
                                // prior-year income-surplus setting; the Value is the list of
                                // evaluations.
                                bool einnahmeueberschussVorjahr = filterdAuswertungen.Key;
                                // Merges the filtered evaluations with the saved selection; with
                                // no saved selection the filtered list is used as it is.
                                List<Auswertung> auswertungen = GetCheckedAuswertungen(savedAuswertungen, filterdAuswertungen.Value, configurationModus);

                                // The reservation text stays empty unless the metadata flag is
                                // set. In that case the stored text is used, not the
                                // vorbehaltstext argument.
                                reporting.Vorbehaltstext = "";
                                if (reporting.KopfDaten.metadata.vorbehaltText)
                                {
                                    reporting.Vorbehaltstext = reporting.KopfDaten.metadata.vorbehaltTextString;
                                }

                                //AuswertungYearAbweichen
                                if (wj.Beginn.Year.Equals(wj.Ende.Year))
                                {
                                    // For a fiscal year inside one calendar year, the label stays
                                    // empty only if adding eleven months to the start stays in
                                    // that year. Example: 1.1.2024 plus 11 months is 1.12.2024,
                                    // giving an empty label. A short year from 1.3.2024 reaches
                                    // 1.2.2025, giving "2024/25".
                                    var beginnOfWirtschaftsjahr = new DateTime(wj.Beginn.Ticks);
                                    beginnOfWirtschaftsjahr = beginnOfWirtschaftsjahr.AddMonths(11);
                                    if (beginnOfWirtschaftsjahr.Year.Equals(wj.Ende.Year))
                                    {
                                        reporting.KopfDaten.AuswertungYearAbweichen = "";
                                    }
                                    else
                                    {
                                        reporting.KopfDaten.AuswertungYearAbweichen = string.Format("{0:yyyy}", wj.Beginn) + "/" + string.Format("{0:yy}", beginnOfWirtschaftsjahr);
                                    }
                                }
                                else
                                {
                                    // A fiscal year across two calendar years gets the four-digit
                                    // start year and the two-digit end year, e.g. 1.7.2023 to
                                    // 30.6.2024 gives "2023/24".
                                    reporting.KopfDaten.AuswertungYearAbweichen = string.Format("{0:yyyy}", wj.Beginn) + "/" + string.Format("{0:yy}", wj.Ende);
                                }

                                // One month title per month of the fiscal year; the period decides
                                // which title becomes the report month.
                                List<string> lstMonthsOfWJ = WJHelper.GetTitleOfMonth(wj.Beginn, wj.Ende);
                                // Periods above 12 denote year values. If the period exceeds the
                                // number of titles, the last title is used and the report period
                                // is reduced to that count, e.g. period 14 with 12 titles gives
                                // title 12 and Periode 12. Otherwise the twelfth title is used.
                                if (periode > 12)
                                {
                                    if (periode > lstMonthsOfWJ.Count)
                                    {
                                        reporting.Mandant.MandantDaten.ReportingMonatString = lstMonthsOfWJ[lstMonthsOfWJ.Count - 1];
                                        reporting.Periode = lstMonthsOfWJ.Count;
                                    }
                                    else
                                    {
                                        reporting.Mandant.MandantDaten.ReportingMonatString = lstMonthsOfWJ[11];
                                    }
                                }
                                else
                                {
                                    // Periods 1 to 12 map to titles by index period - 1. The
                                    // period must be at least 1 and not above the number of
                                    // titles, otherwise the index is out of range and the list
                                    // throws.
                                    reporting.Mandant.MandantDaten.ReportingMonatString = lstMonthsOfWJ[periode - 1];
                                }

                                reporting.KopfDaten.AktuelleMonatString = reporting.Mandant.MandantDaten.ReportingMonatString;
                                // Fills all evaluation positions with cube values, using the final
                                // projection flag and prior year. It runs while the connection is
                                // still locked.
                                reporting.Auswertungen = GetlistOfKennzahlen(reportmandant, wj, yearvorjahr, periode, auswertungen, dorrinex, buchungskreise, kumulierungskreise, buchungszustand, kanzlei, 
                                    bwaRahmenID, wwwBWA, einnahmeueberschussVorjahr, nichtBeginDesMonats, personenkontenumgliederung, unterkonten, kontenTaxonomieNutzen);
                            }
                            else
                            {
                                // No fiscal year for the date: the wait form is closed and a
                                // placeholder report without data is returned, so the caller still
                                // gets one entry.
                                WaitFormManager.CloseWaitForm();
                                Reporting.Add(new MonatsReporting("BETRIEBSWIRTSCHAFTLICHES MONATSREPORTING", periode, jahr.Year));
                                return Reporting;
                            }
                        }
                    }
                }
                // Reached once the lock block is left without an early return.
                WaitFormManager.CloseWaitForm();

                // The first report is flagged for the projection view regardless of the final
                // wwwBWA value; the second report below is flagged false.
                reporting.WithWwwBwa = true;
                // Portal tile JSON built from the evaluations with one key pair; the same string
                // is reused for the second report.
                string portalkachel = PortalTileHelper.GetReportInfoPartsJSON(reporting.Auswertungen, new KeyValuePair<int, int>(40, 29));
                reporting.PortalTileJSON = portalkachel;

                //Liquide Mittel und Entnahmen (Ergebnis in EUR)
                List<KeyValuePair<int, int>> keyValuePairs = new List<KeyValuePair<int, int>>();
                // Default title and pairs for the right chart. The switch below replaces both for
                // three company types; all other types, Undefiniert included, keep these.
                string titleBar = "Liquide Mittel und Entnahmen (in EUR)";
                keyValuePairs.Clear();
                keyValuePairs.Add(new KeyValuePair<int, int>(40, 8260));
                keyValuePairs.Add(new KeyValuePair<int, int>(40, 8259));

                // For the three listed company types the second pair and the title are swapped,
                // while the first pair stays the same.
                switch (reporting.KopfDaten.Gesellschaftstyp)
                {
                    case BilanzSchemaGesellschaftstyp.Kapitalgesellschaft:
                    case BilanzSchemaGesellschaftstyp.Kommanditgesellschaft:
                    case BilanzSchemaGesellschaftstyp.OffeneHandelsgesellschaft:
                        //Liquide Mittel und Veränderung (Ergebnis in EUR)
                        {
                            keyValuePairs.Clear();
                            keyValuePairs.Add(new KeyValuePair<int, int>(40, 8260));
                            keyValuePairs.Add(new KeyValuePair<int, int>(40, 8231));
                            titleBar = "Liquide Mittel und Veränderung (in EUR)";
                        }
                        break;
                    default:
                        break;
                }
                // The subtitle reads "gebucht bis" followed by the report month title and the year
                // that HandleKopfdaten set.
                reporting.PortalChartRightJSON = PortalTileHelper.GetPortalChartRightJSON(titleBar, $"gebucht bis {reporting.KopfDaten.AktuelleMonatString} {reporting.KopfDaten.AuswertungYear}", reporting.Auswertungen, keyValuePairs);

                //Betriebsleistung und vorläufiges Ergebnis (in EUR)
                keyValuePairs.Clear();
                // The list is cleared and refilled for the left chart, which also receives the
                // report period.
                keyValuePairs.Add(new KeyValuePair<int, int>(40, 29));
                keyValuePairs.Add(new KeyValuePair<int, int>(40, 339));
                reporting.PortalChartLeftJSON = PortalTileHelper.GetPortalChartLeftJSON(reporting.Auswertungen, keyValuePairs, "Betriebsleistung und vorläufiges Ergebnis (in EUR)",
                    $"gebucht bis {reporting.KopfDaten.AktuelleMonatString} {reporting.KopfDaten.AuswertungYear}", periode);

                // Added before the projection sums are calculated. The list holds the same object,
                // so the new Auswertungen assigned on the next line are what the caller receives.
                Reporting.Add(reporting);

                // Projection totals are calculated on the first report's evaluations after the
                // chart JSON was built. The charts therefore use the values from before this step.
                reporting.Auswertungen = CalculationHelper.CalculateHochrechnungSummen(reporting.Auswertungen);

                // Second report: it keeps only evaluations whose PositionenHochrechnung is null,
                // in their original order. The Auswertung objects themselves are shared with the
                // first report, not copied.
                MonatsReporting reporting2 = new MonatsReporting("BETRIEBSWIRTSCHAFTLICHES MONATSREPORTING", periode, jahr.Year);
                List<Auswertung> alsAuswertungFiltered = new List<Auswertung>();
                for (int i = 0; i < reporting.Auswertungen.Count; i++)
                {
                    if (reporting.Auswertungen[i].PositionenHochrechnung == null)
                    {
                        alsAuswertungFiltered.Add(reporting.Auswertungen[i]);
                    }
                }
                ConfiguratorSaver configSaver = new ConfiguratorSaver();
                // The non-projection evaluations are then reduced to the client's saved selection.
                // This runs after the lock is released, with the same connection.
                alsAuswertungFiltered = configSaver.GetSavedCheckedAuswertungen((uint)mandant, kanzlei, dorrinex, alsAuswertungFiltered, Connection);

                reporting2.Auswertungen = alsAuswertungFiltered;
                reporting2.WithWwwBwa = false;
                // Header, client data and JSON strings are shared references with the first
                // report, so a later change to KopfDaten affects both reports.
                reporting2.KopfDaten = reporting.KopfDaten;
                reporting2.Mandant = reporting.Mandant;
                reporting2.Bezeichnung = reporting.Bezeichnung;
                reporting2.PortalTileJSON = portalkachel;
                reporting2.PortalChartLeftJSON = reporting.PortalChartLeftJSON;
                reporting2.PortalChartRightJSON = reporting.PortalChartRightJSON;
                Reporting.Add(reporting2);

                return Reporting;
            }

            // No connection: close the wait form and return one placeholder report, as in the
            // missing fiscal year case.
            WaitFormManager.CloseWaitForm();
            Reporting.Add(new MonatsReporting("BETRIEBSWIRTSCHAFTLICHES MONATSREPORTING", periode, jahr.Year));
            return Reporting;
        }

        /// <summary>
        /// Returns the descriptions of all evaluations from WJHelper, without using a connection or
        /// client.
        /// </summary>
        public List<Auswertung> CreateReportsDescription()
        {
            return WJHelper.GetAllAuswertungDescription();
        }

        /// <summary>
        /// Fills the office stamp and client fields of the header and returns the same report
        /// instance. reportmandant must not be null, since its organization id and master data are
        /// read unguarded. The office fields start as a single space so each has a placeholder when
        /// no value is found.
        /// </summary>
        private MonatsReporting HandleKopfdaten(IBOLibrary connection, MonatsReporting reporting, int mandant, IMandant reportmandant, bool dorrinex, DateTime jahr, IWirtschaftsjahr vorjahrwj, bool isKanzlei)
        {
            var kanzleiStempels = connection.KanzleistempelContainer;

            #region Kanzleistempel
            reporting.KopfDaten.KanzleiName1 = " ";
            reporting.KopfDaten.KanzleiName2 = " ";
            reporting.KopfDaten.KanzleiName3 = " ";
            reporting.KopfDaten.KanzleiPLZ = " ";
            reporting.KopfDaten.KanzleiOrt = " ";
            reporting.KopfDaten.KanzleiStrasse = " ";
            reporting.KopfDaten.KanzleiEMail = " ";
            reporting.KopfDaten.KanzleiTel = " ";
            reporting.KopfDaten.KanzleiFax = " ";
            reporting.KopfDaten.KanzleiInternet = " ";

            // For a non-Dorrinex office client, the office name and address come from the client's
            // own firm contact. In all other cases they come from the stamp container.
            if (!dorrinex & isKanzlei)
            {
                // Fetches the client again with the office flag. Only the firm name and the first
                // address are used; name 2, name 3 and the contact fields keep their placeholders.
                var mandantKanzlei = connection.GetMandant((uint)mandant, isKanzlei);
                if(mandantKanzlei != null)
                {
                    var mandantenDatenKanzlei = mandantKanzlei.GetMandantenInterface();
                    if (mandantenDatenKanzlei != null)
                    {
                        var kontaktKanzlei = mandantenDatenKanzlei.GetKontaktInterface(KontaktType.Firma);
                        if (kontaktKanzlei != null)
                        {
                            var kontaktfirma = kontaktKanzlei.FirmenDaten;
                            if (kontaktfirma != null)
                            {
                                reporting.KopfDaten.KanzleiName1 = kontaktfirma.Bezeichnung;
                            }

                            // Only the first address is taken; with no address the placeholders
                            // stay.
                            if(kontaktKanzlei.Adresse.Count > 0)
                            {
                                reporting.KopfDaten.KanzleiPLZ = kontaktKanzlei.Adresse[0].Plz;
                                reporting.KopfDaten.KanzleiOrt = kontaktKanzlei.Adresse[0].Ort;
                                reporting.KopfDaten.KanzleiStrasse = kontaktKanzlei.Adresse[0].Strasse;
                            }
                        }
                        
                    }
                }

            }
            else
            {
                // Stamp for the financials project of this client number; without a stamp every
                // office field keeps its space placeholder.
                KanzleistempelItem kanzleistempel = kanzleiStempels.GetStempel(KanzleistempelProjektEnum.Financials, (uint)mandant);
                if (kanzleistempel != null)
                {
                    // Each stamp field overwrites its placeholder only when it is not null, so a
                    // missing value still prints as a space.
                    if (kanzleistempel.Name1 != null)
                    {
                        reporting.KopfDaten.KanzleiName1 = kanzleistempel.Name1;
                    }

                    if (kanzleistempel.Name2 != null)
                    {
                        reporting.KopfDaten.KanzleiName2 = kanzleistempel.Name2;
                    }

                    if (kanzleistempel.Name3 != null)
                    {
                        reporting.KopfDaten.KanzleiName3 = kanzleistempel.Name3;
                    }
                    if (kanzleistempel.PLZ != null)
                    {
                        reporting.KopfDaten.KanzleiPLZ = kanzleistempel.PLZ;
                    }
                    if (kanzleistempel.Ort != null)
                    {
                        reporting.KopfDaten.KanzleiOrt = kanzleistempel.Ort;
                    }
                    if (kanzleistempel.Strasse != null)
                    {
                        reporting.KopfDaten.KanzleiStrasse = kanzleistempel.Strasse;
                    }
                    if (kanzleistempel.Email != null)
                    {
                        reporting.KopfDaten.KanzleiEMail = kanzleistempel.Email;
                    }
                    if (kanzleistempel.Telefon != null)
                    {
                        reporting.KopfDaten.KanzleiTel = kanzleistempel.Telefon;
                    }
                    if (kanzleistempel.Fax != null)
                    {
                        reporting.KopfDaten.KanzleiFax = kanzleistempel.Fax;
                    }
                    if (kanzleistempel.Internet != null)
                    {
                        reporting.KopfDaten.KanzleiInternet = kanzleistempel.Internet;
                    }


                    // This branch is reached only for Dorrinex or for non-office clients, so here
                    // !dorrinex means a non-office client. Name 3 moves into the first line and
                    // the third line is blanked. Example: stamp Name1 A and Name3 C give
                    // KanzleiName1 C and KanzleiName3 a space. With Name3 null, KanzleiName1
                    // becomes a space.
                    if (!dorrinex)
                    {
                        if(kanzleistempel.Name3 != null)
                        {
                            reporting.KopfDaten.KanzleiName1 = kanzleistempel.Name3;
                        }
                        else
                        {
                            reporting.KopfDaten.KanzleiName1 = " ";
                        }
                        reporting.KopfDaten.KanzleiName3 = " ";
                    }
                }
            }

            #endregion

            // Date and title use the default string form of jahr, which depends on the current
            // culture and includes the time.
            reporting.KopfDaten.AuswertungsDatum = $"{jahr}";
            reporting.KopfDaten.Titel = $"BETRIEBSWIRTSCHAFTLICHES MONATSREPORTING {jahr}";
            reporting.KopfDaten.DataVersion = "1.0";
            // reportmandant is used without a null check from here on; the caller only passes a
            // client it found.
            reporting.KopfDaten.PortalOrganizationId = reportmandant.GetPortalOrganizationId().ToString();
            reporting.KopfDaten.isDorrinex = dorrinex;

            // Client master data valid at the date jahr. When it is null, client name, address,
            // month, year, type and MandantDaten are all left as they were.
            var mandantenInterface = reportmandant.GetMandantenInterface(jahr);
            var mandantendaten = new MandantDaten();

            if (mandantenInterface != null)
            {
                var kontakt = mandantenInterface.GetKontaktInterface(KontaktType.Firma);
                if (kontakt != null)
                {
                    // Client fields are reset to a space only when a firm contact exists, and then
                    // filled from non-null values.
                    reporting.KopfDaten.KundeName1 = " ";
                    reporting.KopfDaten.KundeName2 = " ";
                    reporting.KopfDaten.KundeStrasse = " ";
                    reporting.KopfDaten.KundePLZ = " ";
                    reporting.KopfDaten.KundeOrt = " ";

                    // The contact name is preferred; the firm designation is used only when the
                    // name is null.
                    if (kontakt.Name != null)
                    {
                        reporting.KopfDaten.KundeName1 = kontakt.Name;
                    }
                    else if (kontakt.FirmenDaten.Bezeichnung != null)
                    {
                        reporting.KopfDaten.KundeName1 = kontakt.FirmenDaten.Bezeichnung;
                    }
                    if (kontakt.Name2 != null)
                    {
                        reporting.KopfDaten.KundeName2 = kontakt.Name2;
                    }
                    // Street, postcode and town come from the first address only, each only when
                    // it is not null.
                    if (kontakt.Adresse.Count > 0)
                    {
                        if (kontakt.Adresse[0].Strasse != null)
                        {
                            reporting.KopfDaten.KundeStrasse = kontakt.Adresse[0].Strasse;
                        }
                        if (kontakt.Adresse[0].Plz != null)
                        {
                            reporting.KopfDaten.KundePLZ = kontakt.Adresse[0].Plz;
                        }
                        if (kontakt.Adresse[0].Ort != null)
                        {
                            reporting.KopfDaten.KundeOrt = kontakt.Adresse[0].Ort;
                        }
                    }
                }

                // Month and year of jahr; AuswertungYear appears in the chart subtitles built
                // later.
                reporting.KopfDaten.AktuelleMonat = jahr.Month;
                reporting.KopfDaten.AuswertungYear = jahr.Year.ToString();

                if (mandantenInterface.UnternehmensArt != null)
                {
                    reporting.KopfDaten.Art = mandantenInterface.UnternehmensArt;
                }
                else
                {
                    reporting.KopfDaten.Art = " ";
                }
                // An empty MandantDaten is attached here; CreateWeldeViaReport later writes the
                // report month title into it.
                reporting.Mandant.MandantDaten = mandantendaten;
                // Company type derived from the legal form; CreateWeldeViaReport overwrites it
                // right after this method returns.
                reporting.KopfDaten.Gesellschaftstyp = Gesellschaftstyp.GetGesellschaftsTyp(mandantenInterface.Rechtsform);

                // The prior fiscal year's bounds are formatted as month.year without leading
                // zeros. With no prior year they are not set.
                if (vorjahrwj != null)
                {
                    reporting.KopfDaten.VorWJVon = $"{vorjahrwj.Beginn.Month}.{vorjahrwj.Beginn.Year}";
                    reporting.KopfDaten.VorWJBis = $"{vorjahrwj.Ende.Month}.{vorjahrwj.Ende.Year}";
                }
            }

            return reporting;
        }

        /// <summary>
        /// Returns the client's stored metadata, creating it from the arguments when none is
        /// stored. For stored metadata, only the income-surplus flag and the chart number are
        /// brought in line with the fiscal year, and saved when one of them changed. Variant,
        /// projection flag and reservation text keep their stored values. The result is never null.
        /// </summary>
        private Metadata HandleMetadata(bool isDorrinex, string variante, int nummerDesKontenrahmen, bool wwwBWA, bool einnahmeUeberschuss, string vorbehaltstext, IMandant iMandant)
        {
            Metadata metadata = new Metadata();
            MetadataSaverHelper metadataSaver = new MetadataSaverHelper();
            // IsMetadataNotSaved is called with the UUID of a freshly constructed Metadata; a null
            // result is treated as no stored metadata.
            metadata = metadataSaver.IsMetadataNotSaved(iMandant, metadata.UUID);

            if (metadata == null)
            {
                metadata = new Metadata();
                metadata.variante = variante;
                metadata.nummer_des_Kontenrahmen = nummerDesKontenrahmen;
                // Both the projection flag and its check copy start from the caller's value.
                metadata.wwwBWA = wwwBWA;
                metadata.wwwBWACheck = wwwBWA;
                metadata.einnahmeUeberschuss = einnahmeUeberschuss;
                metadata.vorbehaltTextString = vorbehaltstext;

                // The reservation flag is true exactly when the text is neither null nor empty.
                if (string.IsNullOrEmpty(vorbehaltstext))
                {
                    metadata.vorbehaltText = false;
                }
                else
                {
                    metadata.vorbehaltText = true;
                }

                metadataSaver.SaveMetadata(iMandant, metadata);
            }
            else
            {
                // Only the two values taken from the fiscal year are compared, so saving happens
                // at most once, and only when one of them differs.
                bool updateMetadata = false;
                if (metadata.einnahmeUeberschuss != einnahmeUeberschuss)
                {
                    metadata.einnahmeUeberschuss = einnahmeUeberschuss;
                    updateMetadata = true;
                }
                if (metadata.nummer_des_Kontenrahmen != nummerDesKontenrahmen)
                {
                    metadata.nummer_des_Kontenrahmen = nummerDesKontenrahmen;
                    updateMetadata = true;
                }
                if (updateMetadata)
                {
                    metadataSaver.SaveMetadata(iMandant, metadata);
                }
            }

            return metadata;
        }

        /// <summary>
        /// Loads the saved evaluations for the client; CreateWeldeViaReport passes null as the
        /// connection.
        /// </summary>
        private List<Auswertung> GetAllSavedAuswertungen(int mandantenNummer, bool isKanzlei, bool dorrinex, IBOLibrary connection)
        {
            ConfiguratorSaver configurationSaver = new ConfiguratorSaver();
            return configurationSaver.GetAllSavedAuswertung((uint)mandantenNummer, isKanzlei, dorrinex, connection);
        }

        /// <summary>
        /// With saved evaluations, the saver decides which filtered evaluations are checked. With
        /// null, as in configuration mode, the filtered list is returned unchanged.
        /// </summary>
        private List<Auswertung> GetCheckedAuswertungen(List<Auswertung> savedAuswertungen, List<Auswertung> auswertungen, bool configurationmode)
        {
            if (savedAuswertungen != null)
            {
                ConfiguratorSaver configurationSaver = new ConfiguratorSaver();
                return configurationSaver.GetCheckedAuswertungen(savedAuswertungen, auswertungen, configurationmode);
            }
            else
            {
                return auswertungen;
            }
        }

        /// <summary>
        /// Decides whether the projection can be used and whether prior-year values are kept,
        /// showing notice dialogs where needed. First, with the projection on, a year with other
        /// than 12 periods or a period above 11 turns it off, with a notice unless the user chose
        /// not to see it again. Then a missing prior year asks whether to keep the projection. A
        /// prior year not aligned to month boundaries asks whether to keep prior-year values.
        /// </summary>
        private void HandlePeriodeAndWWWBWA(int anzahlPeriode, int periode, ref bool wwwBWA, Metadata metadata, ref IWirtschaftsjahr vorjahrwj, ref bool nichtBeginDesMonats, IMandant imandant)
        {
            if (metadata != null & wwwBWA)
            {
                // Local copies of the don't-show-again flags; below they are compared with the
                // stored ones to decide whether to save.
                var rumpfwirtschaftsjahrCheck = metadata.rumpfwirtschaftsjahrCheck;
                var endewirtschaftsjahrCheck = metadata.endewirtschaftsjahrCheck;
                // Example: if WJHelper counts 6 periods, the year counts as short and the
                // projection is switched off whatever the period.
                if (anzahlPeriode != 12)
                {
                    // The notice is shown only while the flag is false; the returned value records
                    // whether the user ticked don't show again.
                    if (!rumpfwirtschaftsjahrCheck)
                    {
                        rumpfwirtschaftsjahrCheck = ShowHinweisDialog("Das angelegte Wirtschaftsjahr ist ein Rumpfwirtschaftsjahr.\nDer Aufruf der BWA Hochrechnung kann nicht empfohlen werden.", rumpfwirtschaftsjahrCheck, Hinweisdialog.hinweisButton.Ok);
                    }
                    wwwBWA = false;
                }
                else if (periode > 11)
                {
                    // For a full year, periods 12 and above, the year-value periods included, turn
                    // the projection off, with the same once-only notice.
                    if (!endewirtschaftsjahrCheck)
                    {
                        endewirtschaftsjahrCheck = ShowHinweisDialog("Sie befinden sich im letzten Monat des Wirtschaftsjahres. \nDer Aufruf der BWA Hochrechnung kann nicht empfohlen werden.", endewirtschaftsjahrCheck, Hinweisdialog.hinweisButton.Ok);
                    }
                    wwwBWA = false;
                }

                // Metadata is saved only if a dialog changed one of the flags and a client is
                // available.
                if (metadata.rumpfwirtschaftsjahrCheck != rumpfwirtschaftsjahrCheck || metadata.endewirtschaftsjahrCheck != endewirtschaftsjahrCheck)
                {
                    if (imandant != null)
                    {
                        MetadataSaverHelper metadataSaver = new MetadataSaverHelper();
                        metadata.rumpfwirtschaftsjahrCheck = rumpfwirtschaftsjahrCheck;
                        metadata.endewirtschaftsjahrCheck = endewirtschaftsjahrCheck;
                        metadataSaver.SaveMetadata(imandant, metadata);
                    }
                }
            }


            // Checked with the projection flag as possibly changed above, so no question is asked
            // when the projection is already off. metadata is not null here because HandleMetadata
            // always returns an object.
            if (vorjahrwj == null & wwwBWA)
            {
                // Answering No turns the projection off; any other result keeps it.
                if (ShowHinweisDialog("Das voherige Wirtschaftsjahr ist nicht vorhanden.\nAufgrund dessen können die Werte der BWA Hochrechnung nicht richtig dargestellt werden.\n\nMöchten Sie den Report trotzdem mit BWA Hochrechnung ausgeben?", Hinweisdialog.hinweisButton.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    wwwBWA = false;
                }

                // The changed projection flag is stored, so the next report starts with it off
                // without asking again.
                if (metadata.wwwBWA != wwwBWA)
                {
                    MetadataSaverHelper metadataSaver = new MetadataSaverHelper();
                    metadata.wwwBWA = wwwBWA;
                    metadataSaver.SaveMetadata(imandant, metadata);
                }

            }
            else if (vorjahrwj != null)
            {
                // Checks that the prior year starts on the 1st and ends on a month's last day,
                // i.e. the day after its end must be a 1st. Example: an end on 30.6 gives 1.7 and
                // passes; an end on 15.6 gives 16.6 and asks.
                if (vorjahrwj.Beginn.Day != 1 || vorjahrwj.Ende.AddDays(1).Day != 1)
                {
                    if (ShowHinweisDialog("Das angelegte Wirtschaftsjahr beginnt nicht am Monatsersten (01. des Monats) oder endet nicht am Monatsletzten.\nAufgrund dessen können die Vorjahreswerte nicht richtig dargestellt werden.\nMöchten Sie den Report trotzdem mit Vorjahreswerte ausgeben?", Hinweisdialog.hinweisButton.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        // Answering No drops the prior year through the ref parameter, so
                        // GetlistOfKennzahlen takes its branch for no prior year.
                        vorjahrwj = null;
                    }
                }
            }

        }

        /// <summary>
        /// Shows a modal notice with a don't-show-again checkbox preset to checkState. After
        /// closing it returns the box's state: if the box differs from the input, the input is
        /// flipped, so the result equals the dialog's value. The wait form is hidden during the
        /// dialog.
        /// </summary>
        private bool ShowHinweisDialog(string hinweisText, bool checkState, Hinweisdialog.hinweisButton hinweisButton)
        {
            WaitFormManager.CloseWaitForm();
            var hinweisdialog = new Hinweisdialog(hinweisText, checkState, hinweisButton);
            hinweisdialog.ShowDialog();
            checkState = (hinweisdialog.GetCheckNotShowNextTime() != checkState) ? !checkState : checkState;
            WaitFormManager.ShowWaitForm();
            return checkState;
        }

        /// <summary>
        /// Shows a modal notice with the checkbox preset to false and ignored. It returns how the
        /// dialog was closed, e.g. Yes or No for the YesNo buttons.
        /// </summary>
        private DialogResult ShowHinweisDialog(string hinweisText, Hinweisdialog.hinweisButton hinweisButton)
        {
            WaitFormManager.CloseWaitForm();
            var hinweisdialog = new Hinweisdialog(hinweisText, false, hinweisButton);
            hinweisdialog.ShowDialog();
            WaitFormManager.ShowWaitForm();
            return hinweisdialog.DialogResult;
        }

        /// <summary>
        /// Builds header data for choosing a report. It gathers the office stamp, the client
        /// contact, the months booked so far in the last fiscal year for assessment year jahr, and
        /// all of the project's fiscal years. No wait form is used. If the connection or client is
        /// missing, the KopfDaten left by the MonatsReporting constructor is returned.
        /// </summary>
        public AuswertungsKopfDaten GetWeldeViaAvailableReport(bool dorrinex, bool kanzlei, int mandant, int jahr)
        {
            IBOLibrary Connection = GetConnection(dorrinex);

            MonatsReporting reporting = new MonatsReporting("Monatsreporting", jahr);

            if (Connection != null)
            {
                using (Connection.Lock())
                {
                    var reportmandant = Connection.GetMandant((uint)mandant, kanzlei);
                    if (reportmandant != null)
                    {
                        var kopfdaten = new AuswertungsKopfDaten();
                        // Stamp values are copied as they are, so null values stay null here,
                        // unlike the space placeholders in HandleKopfdaten.
                        var kanzleistempel = Connection.KanzleistempelContainer.GetStempel(KanzleistempelProjektEnum.Financials, (uint)mandant);

                        if (kanzleistempel != null)
                        {
                            kopfdaten.KanzleiName1 = kanzleistempel.Name1;
                            kopfdaten.KanzleiName2 = kanzleistempel.Name2;
                            kopfdaten.KanzleiPLZ = kanzleistempel.PLZ;
                            kopfdaten.KanzleiOrt = kanzleistempel.Ort;
                            kopfdaten.KanzleiStrasse = kanzleistempel.Strasse;
                        }

                        kopfdaten.AuswertungYear = jahr.ToString();
                        kopfdaten.MandantNr = mandant.ToString();
                        kopfdaten.Kanzlei = kanzlei;
                        reporting.KopfDaten = kopfdaten;
                        reporting.KopfDaten.AuswertungsDatum = $"{jahr}";
                        reporting.KopfDaten.Titel = $"BETRIEBSWIRTSCHAFTLICHES MONATSREPORTING {jahr}";

                        // Client data is read for the current date, not for the year asked for.
                        var mandantenInterface = reportmandant.GetMandantenInterface(DateTime.Now);
                        if (mandantenInterface != null)
                        {
                            var kontakt = mandantenInterface.GetKontaktInterface(KontaktType.Firma);
                            if (kontakt != null)
                            {
                                reporting.KopfDaten.KundeName1 = kontakt.Name;
                                reporting.KopfDaten.KundeName2 = kontakt.Name2;
                                reporting.KopfDaten.Art = mandantenInterface.UnternehmensArt;

                                if (kontakt.Adresse.Count > 0)
                                {
                                    reporting.KopfDaten.KundeStrasse = kontakt.Adresse[0].Strasse;
                                    reporting.KopfDaten.KundePLZ = kontakt.Adresse[0].Plz;
                                    reporting.KopfDaten.KundeOrt = kontakt.Adresse[0].Ort;
                                }
                            }
                        }

                        var project = reportmandant.GetProject(ProjektSachgebiet.Financials);
                        // Writes the project name to the console. If project is null, the
                        // null-conditional yields null and the line ends after the label.
                        Console.WriteLine("Project Name: " + project?.ProjektName);
                        if (project != null && !project.IsAbstract)
                        {
                            var fibuProject = project as IFibuProject;

                            //verfügbares WJ. Standardmäßig wird das letzte WJ für die Veranlagung des aktuellen Jahres gewählt.
                            //Wenn es beim Aufruf des BWA Viewers vorgegeben wird , dann wird das WJ des Aufrufjahres verwendet.
                            var wj = fibuProject.GetLastWJFuerVeranlagungsjahr(jahr);

                            var lstMonthsOfWJ = new List<KeyValuePair<int, string>>();
                            // wj is used without a null check, so the project must have a fiscal
                            // year for this assessment year.
                            var lstMonths = WJHelper.GetTitleOfMonth(wj.Beginn, wj.Ende);
                            var aktuelleMonatString = "";
                           
                            // Adds one entry per period from 1 to AktuellePeriode, but only up to
                            // 12, and keeps the last title added. Example: AktuellePeriode 14 adds
                            // months 1 to 12, the month string is the twelfth title and
                            // AktuelleMonat stays 14. AktuellePeriode 0 leaves both the list and
                            // the string empty.
                            for (int i = 1; i < wj.AktuellePeriode + 1; i++)
                            {
                                if (i <= 12)
                                {
                                    aktuelleMonatString = lstMonths[i - 1];
                                    lstMonthsOfWJ.Add(new KeyValuePair<int, string>(i, aktuelleMonatString));
                                }

                            }
                            reporting.KopfDaten.AktuelleMonatString = aktuelleMonatString;
                            reporting.KopfDaten.AktuelleMonat = wj.AktuellePeriode;
                            reporting.KopfDaten.dicAvailableMonth = lstMonthsOfWJ;

                            // Fiscal years, newest first. Each entry pairs the start year with a
                            // "dd.MM.yyyy - dd.MM.yyyy" range; two years that start in the same
                            // calendar year get the same key in this list.
                            var wjs = GetAvailableWirtschaftsjahr(project);
                            List<KeyValuePair<int, string>> availableWJDic = new List<KeyValuePair<int, string>>();
                            foreach (var item in wjs)
                            {
                                availableWJDic.Add(new KeyValuePair<int, string>(item.Beginn.Year, item.Beginn.ToString("dd.MM.yyyy") + " - " + item.Ende.ToString("dd.MM.yyyy")));
                            }
                            reporting.KopfDaten.dicAvailableYear = availableWJDic;
                        }
                    }
                }
            }

            return reporting.KopfDaten;
        }

        private List<Auswertungsposition> GetListAuswertungsposition(IWirtschaftsjahr wj, int periode, string bwaSchema, string auswertungsArt)
        {
            List<IAuswPosition> auswPositions = null;
            var ausw = wj.GetBwaSchema(bwaSchema);
            var param = wj.GetDefaultBwaParameter(ausw);
            param.Periode = periode;
            var report = wj.LoadInfo(param);
            if (report != null)
            {
                var _auswType = report.GetAuswertungsart(auswertungsArt);
                auswPositions = new List<IAuswPosition>(report.GetBwaPositionen(_auswType));
            }

            IAuswInfo auswReport = report;
            List <Auswertungsposition> listOfAuswertung = new List<Auswertungsposition> ();
            foreach (var aus in auswPositions)
            {
                Auswertungsposition auswertungsposition = new Auswertungsposition();
                auswertungsposition.PositionName = aus.Bezeichnung;
                auswertungsposition.PositionNr = (int)aus.Position;
                var auswertungsart = report.GetAuswertungsart(auswertungsArt);

                if (aus.Bilanzwerte.Count > 0)
                {
                    auswertungsposition.Monat = aus.Bilanzwerte[0].Betrag;
                    auswertungsposition.MonatTEuro = CalculationHelper.RoundTEuro(aus.Bilanzwerte[0].Betrag);
                    auswertungsposition.MonatVorjahr = aus.Bilanzwerte[1].Betrag;
                    auswertungsposition.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(aus.Bilanzwerte[1].Betrag);
                    auswertungsposition.MonatAbweichung = aus.Bilanzwerte[2].Betrag;
                    auswertungsposition.MonatAbweichungProzent = aus.Bilanzwerte[3].Betrag; 
                    auswertungsposition.Geschaeftsjahr = aus.Bilanzwerte[4].Betrag;
                    auswertungsposition.GeschaeftsjahrTEuro = CalculationHelper.RoundTEuro(aus.Bilanzwerte[4].Betrag);
                    auswertungsposition.GeschaeftsjahrVorjahr = aus.Bilanzwerte[5].Betrag;
                    auswertungsposition.GeschaeftsjahrVorjahrTEuro = CalculationHelper.RoundTEuro(aus.Bilanzwerte[5].Betrag); 
                    auswertungsposition.GeschaeftsjahrAbweichung = aus.Bilanzwerte[6].Betrag;
                    auswertungsposition.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(aus.Bilanzwerte[6].Betrag);
                    auswertungsposition.GeschaeftsjahrAbweichungProzent = aus.Bilanzwerte[7].Betrag;
                    if (aus.Bilanzwerte.Count > 8)
                    {
                        auswertungsposition.QuoteJahr = aus.Bilanzwerte[8].Betrag; 
                    }
                    else
                    {
                        auswertungsposition.QuoteJahr = decimal.Zero;
                    }
                    
                    if (aus.Bilanzwerte.Count > 9)
                    {
                        auswertungsposition.QuoteVorjahr = aus.Bilanzwerte[9].Betrag;
                    }
                    else
                    {
                        auswertungsposition.QuoteVorjahr = decimal.Zero;
                    }
                   
                }

                List<Auswertungsposition> listOfUnterPositionen = new List<Auswertungsposition>();
                var kontenAbruf = auswReport.GetKontenZurPosition(aus, auswertungsart);
                foreach (KontenInfo kontenInfo in kontenAbruf)
                {
                    Auswertungsposition positionItem = new Auswertungsposition();
                    positionItem.PositionNr = (int)kontenInfo.Konto;
                    positionItem.PositionName = kontenInfo.Bezeichnung;

                    for (int i = 0; i < kontenInfo.Werte.Count; i++)
                    {
                        positionItem.Monat = kontenInfo.Werte[0].Betrag;
                        positionItem.MonatTEuro = CalculationHelper.RoundTEuro(kontenInfo.Werte[0].Betrag);
                        positionItem.MonatVorjahr = kontenInfo.Werte[1].Betrag;
                        positionItem.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(kontenInfo.Werte[1].Betrag);
                        positionItem.MonatAbweichung = kontenInfo.Werte[2].Betrag;
                        positionItem.MonatAbweichungProzent = kontenInfo.Werte[3].Betrag;
                        positionItem.Geschaeftsjahr = kontenInfo.Werte[4].Betrag;
                        positionItem.GeschaeftsjahrTEuro = CalculationHelper.RoundTEuro(kontenInfo.Werte[4].Betrag);
                        positionItem.GeschaeftsjahrVorjahr = kontenInfo.Werte[5].Betrag;
                        positionItem.GeschaeftsjahrVorjahrTEuro = CalculationHelper.RoundTEuro(kontenInfo.Werte[5].Betrag);
                        positionItem.GeschaeftsjahrAbweichung = kontenInfo.Werte[6].Betrag;
                        positionItem.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(kontenInfo.Werte[6].Betrag);
                        positionItem.GeschaeftsjahrAbweichungProzent = kontenInfo.Werte[7].Betrag;
                        if (kontenInfo.Werte.Count > 8)
                        {
                            positionItem.QuoteJahr = kontenInfo.Werte[8].Betrag;
                        }
                        else
                        {
                            positionItem.QuoteJahr = decimal.Zero;
                        }
                        if (kontenInfo.Werte.Count > 9)
                        {
                            positionItem.QuoteVorjahr = kontenInfo.Werte[9].Betrag;
                        }
                        else
                        {
                            positionItem.QuoteVorjahr = decimal.Zero;
                        }
                    }

                    listOfUnterPositionen.Add(positionItem);
                }

                auswertungsposition.UnterPositionen = listOfUnterPositionen;

                listOfAuswertung.Add(auswertungsposition);
            }

            return listOfAuswertung;

        }

        private List<KontenInfo> LoadKonten(IAuswPosition bwaPosition, IAuswInfo bwaInfo, Auswertungsart auswertungsart)
        {
            List<KontenInfo> kontenInfos = null;

            if (bwaPosition != null && bwaInfo != null)
            {
                kontenInfos = bwaInfo.GetKontenZurPosition(bwaPosition, auswertungsart);
            }

            return kontenInfos;

        }

        /// <summary>
        /// Fills every position of the given evaluations from the library's cube and returns the
        /// list. It builds the cube name, maps the report period to a prior-year period through the
        /// month pairs, then loads the current-year cube and fills each position. Next it loads
        /// prior-year cubes with and without closing entries and adds prior values plus a month
        /// overview per position. Positions are changed in place. With wwwBwa the projection helper
        /// runs at the end and may return a different list.
        /// </summary>
        private List<Auswertung> GetlistOfKennzahlen(IMandant rMandant, IWirtschaftsjahr wj, IWirtschaftsjahr vorjahrwj, int periode, List<Auswertung> listOfAuswertungen, bool dorrinex, string buchungskreise, string kumulierungskreise, string buchungszustand, bool kanzlei, int bwaRahmenID, bool wwwBwa, bool einnahmeueberschuss, bool nichtBeginDesMonats, bool personenkontenumgliederung, bool unterkonten, bool kontenTaxonomieNutzen)
        {
            // Month pairs used for the prior-year period, the month overviews and the projection.
            // It stays empty when the client, fiscal year or cube source is missing.
            List<MonthPair> listOfMonth = new List<MonthPair>();
            if (rMandant != null && wj != null)
            {
                IWuerfel wuerfel = rMandant.GetWuerfel();
                if (wuerfel != null)
                {
                    // The cube name is plain for Dorrinex; otherwise it adds an office marker, a
                    // framework part and the taxonomy flag, separated by @. Example: an office
                    // client with bwaRahmenID 5 and taxonomy off gives
                    // "Kennzahlen@Kanzlei@-1|-1|5@False". A non-office client gives
                    // "Kennzahlen@@-1|-1|5@False". bool.ToString yields "True" or "False".
                    string cubeName = "Kennzahlen";
                    if (!dorrinex)
                    {
                        if (kanzlei)
                        {
                            cubeName = $"{cubeName}{'@'}Kanzlei";
                        }
                        else
                        {
                            cubeName = $"{cubeName}{'@'}";
                        }

                        cubeName = $"{cubeName}{'@'}-1|-1|{bwaRahmenID.ToString()}";

                        cubeName = $"{cubeName}{'@'}{kontenTaxonomieNutzen.ToString()}";
                    }

                    // -1 means no matching pair was found; the prior-year value methods only read
                    // the prior cube for periods above 0.
                    int periodeVorjahr = -1;
                    if (vorjahrwj != null)
                    {
                        // Dorrinex and other sources use different pairing helpers. Both are
                        // searched for the pair whose current period equals the report period, and
                        // that pair's prior period is taken.
                        if (dorrinex)
                        {
                            listOfMonth = WJHelper.GetMonthPair(wj.Beginn, wj.Ende, vorjahrwj.Beginn, vorjahrwj.Ende);
                            foreach (MonthPair monthPair in listOfMonth)
                            {
                                if (monthPair.CurrentPeriode == periode)
                                {
                                    periodeVorjahr = monthPair.PreviousPeriode;
                                    break;
                                }
                            }

                            // If no pair matched and the report period is 12, the prior period is
                            // taken to be 12 as well.
                            if (periodeVorjahr == -1 && periode == 12)
                            {
                                periodeVorjahr = periode;
                            }

                        }
                        else
                        {
                            listOfMonth = WJHelper.GetMonthPairAkte(wj.Beginn, wj.Ende, vorjahrwj.Beginn, vorjahrwj.Ende);
                            foreach (MonthPair monthPair in listOfMonth)
                            {
                                if (monthPair.CurrentPeriode == periode)
                                {
                                    periodeVorjahr = monthPair.PreviousPeriode;
                                    break;
                                }
                            }

                            if (periodeVorjahr == -1 && periode == 12)
                            {
                                periodeVorjahr = periode;
                            }
                        }
                    }
                    else
                    {
                        // Without a prior year the pairs come from the current year alone; a
                        // matching pair may still supply a prior period.
                        listOfMonth = WJHelper.GetMonthPair(wj.Beginn, wj.Ende);
                        foreach (MonthPair monthPair in listOfMonth)
                        {
                            if (monthPair.CurrentPeriode == periode)
                            {
                                periodeVorjahr = monthPair.PreviousPeriode;
                                break;
                            }
                        }
                    }

                    // Year-value periods above 12 use the same period number for the prior year
                    // unless the pair gave 0. Example: period 14 with a prior period of -1 or 12
                    // becomes 14; with 0 it stays 0.
                    if (periode > 12)
                    {
                        if (periodeVorjahr != 0)
                        {
                            periodeVorjahr = periode;
                        }
                    }

                    // Booking circles come as numbers separated by |, e.g. "1|3" gives circles 1
                    // and 3, and an empty string gives none. The string must not be null. Each
                    // part must be a valid integer, since Convert.ToInt32 throws FormatException
                    // for parts like "a" or the empty part in "1||3".
                    var iBuchungskreises = new List<Buchungskreis>();
                    if (buchungskreise.Length > 0)
                    {
                        var bks = buchungskreise.Split('|');
                        foreach (var item in bks)
                        {
                            Buchungskreis buchungskreis = new Buchungskreis();
                            buchungskreis.Nummer = Convert.ToInt32(item);
                            iBuchungskreises.Add(buchungskreis);
                        }
                    }

                    // One evaluation circle, built with an empty name and 1, shared by the
                    // current-year and prior-year cube parameters.
                    Auswertungskreis auswertungskreis = new Auswertungskreis("", 1, iBuchungskreises);
                    // Current-year cube parameters, keyed by the fiscal year's end date.
                    CubeParameter cParameterAktuellJahr = new CubeParameter(cubeName, wj.Ende);
                    cParameterAktuellJahr.Personenkontenumgliederung = personenkontenumgliederung;
                    cParameterAktuellJahr.Unterkonten = unterkonten;
                    if (buchungszustand != null)
                    {
                        // Booking state codes: "1" booked, "2" unbooked, "3" both. Any other
                        // value, or null, keeps the parameter's default.
                        switch (buchungszustand)
                        {
                            case "1":   // gebucht
                                cParameterAktuellJahr.BuchungszustandAbruf = CubeParameter.Buchungszustand.GEBUCHT;
                                break;
                            case "2":   // ungebucht
                                cParameterAktuellJahr.BuchungszustandAbruf = CubeParameter.Buchungszustand.UNGEBUCHT;
                                break;
                            case "3":   //  gebucht + ungebucht
                                cParameterAktuellJahr.BuchungszustandAbruf = CubeParameter.Buchungszustand.BEIDE;
                                break;
                            default:
                                break;
                        }
                    }

                    // if jahreswerte wählt dann Abschlussbuchungen + periode
                    if (periode == 14)
                    {
                        // Period 14 asks for year values, so closing entries are included for the
                        // current year.
                        cParameterAktuellJahr.Abschlussbuchungen = true;
                    }

                    cParameterAktuellJahr.Auswertungskreis = auswertungskreis;

                    // Accumulation clients are added only for a non-empty list;
                    // CreateKumulierungsMandanten reads the cached connection.
                    if (kumulierungskreise != null && kumulierungskreise.Length > 0)
                    {
                        cParameterAktuellJahr.Kumulierungsmandanten = CreateKumulierungsMandanten(kumulierungskreise, dorrinex);
                    }

                    // A null cube skips the current-year pass, and positions keep their existing
                    // values.
                    var cubeAktuellJahr = wuerfel.GetCube(cParameterAktuellJahr);
                    if (cubeAktuellJahr != null)
                    {
                        CubeDimensions dimensionAktuellJahr = new CubeDimensions();
                        dimensionAktuellJahr.Wertart = CubeWertart.IST;
                        dimensionAktuellJahr.Bereich = CubeWertbereich.Wert;
                        dimensionAktuellJahr.Abgriff = CubeWertabgriff.Kontensalden;

                        CubeIdent IdentAktuellJahr = new CubeIdent();
                        IdentAktuellJahr.IdentType = CubeIdentType.AuswertungEDA;
                        // index starts at 1 for the progress text; count is the number of
                        // evaluations, 0 for an empty list.
                        var index = 1;
                        var count = 0;
                        if (listOfAuswertungen.Count > 0)
                        {
                            count = listOfAuswertungen.Count;
                        }
                        foreach (Auswertung auswertung in listOfAuswertungen)
                        {
                            // Resets the prior-year and month lines while each evaluation's
                            // current-year values load.
                            _status1 = $"Jahreswerte: {auswertung.Name} ({index.ToString()}/{count.ToString()})";
                            _status2 = $"Vorjahreswerte: ";
                            _status3 = $"Monatswerte: ";
                            WaitFormManager.SetDescription(string.Format("{0}\n{1}\n{2}\n\nBitte haben Sie einen Moment Geduld ...", _status1, _status2, _status3));
                            index = index + 1;

                            // The layout is compared by the enum name string. Projection layouts
                            // fill PositionenHochrechnung, all others fill Positionen.
                            if (auswertung.LayoutString.Equals(Constants.ReportLayout.Hochrechnung.ToString()))
                            {
                                for (int i = 0; i < auswertung.PositionenHochrechnung.Count; i++)
                                {
                                    AuswertungspositionHochrechnung position = auswertung.PositionenHochrechnung[i];
                                    // The value method changes the position it receives and
                                    // returns it, so the list entry is reassigned with the same
                                    // object.
                                    auswertung.PositionenHochrechnung[i] = GetWertAktuellHochrechnung(position, IdentAktuellJahr, dimensionAktuellJahr, periode, cubeAktuellJahr, periodeVorjahr);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < auswertung.Positionen.Count; i++)
                                {
                                    Auswertungsposition position = auswertung.Positionen[i];
                                    auswertung.Positionen[i] = GetWertAktuell(position, IdentAktuellJahr, dimensionAktuellJahr, periode, cubeAktuellJahr, periodeVorjahr);
                                }
                            }

                        }
                    }

                    // Vorjahreswerte
                    if (vorjahrwj != null)
                    {
                        // Prior-year parameters, keyed by the day before the fiscal year starts,
                        // reuse the current-year variable. The current-year cube already fetched
                        // is not affected by the reassignment.
                        cParameterAktuellJahr = new CubeParameter(cubeName, wj.Beginn.AddDays(-1));
                        if (buchungszustand != null)
                        {
                            switch (buchungszustand)
                            {
                                case "1":   // gebucht
                                    cParameterAktuellJahr.BuchungszustandAbruf = CubeParameter.Buchungszustand.GEBUCHT;
                                    break;
                                case "2":   // ungebucht
                                    cParameterAktuellJahr.BuchungszustandAbruf = CubeParameter.Buchungszustand.UNGEBUCHT;
                                    break;
                                case "3":   //  gebucht + ungebucht
                                    cParameterAktuellJahr.BuchungszustandAbruf = CubeParameter.Buchungszustand.BEIDE;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // if jahreswerte wählt dann Abschlussbuchungen + periode
                        if (periodeVorjahr == 14)
                        {
                            // Closing entries are included in the first prior cube when the prior
                            // period is the year-value period 14.
                            cParameterAktuellJahr.Abschlussbuchungen = true;
                        }

                        cParameterAktuellJahr.Auswertungskreis = auswertungskreis;

                        if (kumulierungskreise != null && kumulierungskreise.Length > 0)
                        {
                            cParameterAktuellJahr.Kumulierungsmandanten = CreateKumulierungsMandanten(kumulierungskreise, dorrinex);
                        }

                        // The first prior cube uses the closing flag as set above. The flag is
                        // then forced on and a second cube with closing entries is fetched; the
                        // month overviews read this second cube for the last prior month.
                        var cubeVorjahr = wuerfel.GetCube(cParameterAktuellJahr);

                        cParameterAktuellJahr.Abschlussbuchungen = true;
                        var cubeVorjahrAbschluss = wuerfel.GetCube(cParameterAktuellJahr);

                        // Without a prior cube, this branch builds neither prior values nor month
                        // overviews.
                        if (cubeVorjahr != null)
                        {
                            CubeDimensions dimensionVorjahr = new CubeDimensions();
                            dimensionVorjahr.Wertart = CubeWertart.IST;
                            dimensionVorjahr.Bereich = CubeWertbereich.Wert;
                            dimensionVorjahr.Abgriff = CubeWertabgriff.Kontensalden;

                            CubeIdent IdentVorjahr = new CubeIdent();
                            IdentVorjahr.IdentType = CubeIdentType.AuswertungEDA;
                            // index starts at 0 and is raised before use, so the progress text
                            // again counts from 1.
                            var index = 0;
                            var count = 0;
                            if (listOfAuswertungen.Count > 0)
                            {
                                count = listOfAuswertungen.Count;
                            }
                            foreach (Auswertung auswertung in listOfAuswertungen)
                            {
                                index = index + 1;
                                if (auswertung.LayoutString.Equals(Constants.ReportLayout.Hochrechnung.ToString()))
                                {
                                    for (int i = 0; i < auswertung.PositionenHochrechnung.Count; i++)
                                    {
                                        AuswertungspositionHochrechnung position = auswertung.PositionenHochrechnung[i];
                                        // Prior values come first, then the month overview. The
                                        // overview gets the local position, which is the same
                                        // object the value method returned, so it sees the prior
                                        // values.
                                        auswertung.PositionenHochrechnung[i] = GetWertVorjahrHochrechnung(position, IdentVorjahr, dimensionVorjahr, cubeVorjahr, periodeVorjahr);

                                        _status2 = $"Vorjahreswerte: {auswertung.Name} ({index.ToString()}/{count.ToString()})";
                                        _status3 = $"Monatswerte: ";
                                        WaitFormManager.SetDescription(string.Format("{0}\n{1}\n{2}\n\nBitte haben Sie einen Moment Geduld ...", _status1, _status2, _status3));

                                        //Vorjahreswerte Tabelle
                                        auswertung.PositionenHochrechnung[i] = GetListOfUebersichtHochrechnung(IdentVorjahr, dimensionVorjahr, periode, vorjahrwj, position, dorrinex, buchungskreise, kumulierungskreise, cubeAktuellJahr, cubeVorjahr, listOfMonth, cubeVorjahrAbschluss);
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < auswertung.Positionen.Count; i++)
                                    {
                                        Auswertungsposition position = auswertung.Positionen[i];
                                        // As for projection positions: prior values are set on the
                                        // object before GetListOfUebersicht builds its overview
                                        // from it.
                                        auswertung.Positionen[i] = GetWertVorjahr(position, IdentVorjahr, dimensionVorjahr, cubeVorjahr, periodeVorjahr);

                                        _status2 = $"Vorjahreswerte: {auswertung.Name} ({index.ToString()}/{count.ToString()})";
                                        _status3 = $"Monatswerte: ";
                                        WaitFormManager.SetDescription(string.Format("{0}\n{1}\n{2}\n\nBitte haben Sie einen Moment Geduld ...", _status1, _status2, _status3));

                                        //Vorjahreswerte Tabelle
                                        auswertung.Positionen[i] = GetListOfUebersicht(IdentVorjahr, dimensionVorjahr, periode, vorjahrwj, position, dorrinex, buchungskreise, kumulierungskreise, cubeAktuellJahr, cubeVorjahr, listOfMonth, cubeVorjahrAbschluss, nichtBeginDesMonats);
                                    }
                                }


                            }
                        }
                    }
                    else
                    {
                        // No prior fiscal year: prior cubes are still requested for the day before
                        // the start. The overviews receive vorjahrwj null, so they contain
                        // current-year values only, and no single prior values are set.
                        cParameterAktuellJahr = new CubeParameter(cubeName, wj.Beginn.AddDays(-1));
                        if (buchungszustand != null)
                        {
                            switch (buchungszustand)
                            {
                                case "1":   // gebucht
                                    cParameterAktuellJahr.BuchungszustandAbruf = CubeParameter.Buchungszustand.GEBUCHT;
                                    break;
                                case "2":   // ungebucht
                                    cParameterAktuellJahr.BuchungszustandAbruf = CubeParameter.Buchungszustand.UNGEBUCHT;
                                    break;
                                case "3":   //  gebucht + ungebucht
                                    cParameterAktuellJahr.BuchungszustandAbruf = CubeParameter.Buchungszustand.BEIDE;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // if jahreswerte wählt dann Abschlussbuchungen + periode
                        if (periode == 14)
                        {
                            // In this branch closing entries follow the report period 14, not the
                            // prior period.
                            cParameterAktuellJahr.Abschlussbuchungen = true;
                        }

                        cParameterAktuellJahr.Auswertungskreis = auswertungskreis;

                        if (kumulierungskreise != null && kumulierungskreise.Length > 0)
                        {
                            cParameterAktuellJahr.Kumulierungsmandanten = CreateKumulierungsMandanten(kumulierungskreise, dorrinex);
                        }

                        var cubeVorjahr = wuerfel.GetCube(cParameterAktuellJahr);

                        cParameterAktuellJahr.Abschlussbuchungen = true;
                        var cubeVorjahrAbschluss = wuerfel.GetCube(cParameterAktuellJahr);

                        CubeDimensions dimensionVorjahr = new CubeDimensions();
                        dimensionVorjahr.Wertart = CubeWertart.IST;
                        dimensionVorjahr.Bereich = CubeWertbereich.Wert;
                        dimensionVorjahr.Abgriff = CubeWertabgriff.Kontensalden;

                        CubeIdent IdentVorjahr = new CubeIdent();
                        IdentVorjahr.IdentType = CubeIdentType.AuswertungEDA;
                        var index = 0;
                        var count = 0;
                        if (listOfAuswertungen.Count > 0)
                        {
                            count = listOfAuswertungen.Count;
                        }
                        foreach (Auswertung auswertung in listOfAuswertungen)
                        {
                            index = index + 1;

                            if (auswertung.LayoutString.Equals(Constants.ReportLayout.Hochrechnung.ToString()))
                            {
                                for (int i = 0; i < auswertung.PositionenHochrechnung.Count; i++)
                                {
                                    AuswertungspositionHochrechnung position = auswertung.PositionenHochrechnung[i];
                                    // ident is set from the position when it has a schema; the
                                    // overview method sets Schema and Nummer again itself.
                                    if (position.Schema != -1)
                                    {
                                        IdentVorjahr.Schema = (ulong)position.Schema;
                                        IdentVorjahr.Nummer = (ulong)position.PositionNr;
                                    }

                                    _status2 = $"Vorjahreswert: {auswertung.Name} ({index.ToString()}/{count.ToString()})";
                                    _status3 = $"Monatswerte: ";
                                    WaitFormManager.SetDescription(string.Format("{0}\n{1}\n{2}\n\nBitte haben Sie einen Moment Geduld ...", _status1, _status2, _status3));

                                    //Vorjahreswerte Tabelle
                                    auswertung.PositionenHochrechnung[i] = GetListOfUebersichtHochrechnung(IdentVorjahr, dimensionVorjahr, periode, vorjahrwj, position, dorrinex, buchungskreise, kumulierungskreise, cubeAktuellJahr, cubeVorjahr, listOfMonth, cubeVorjahrAbschluss);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < auswertung.Positionen.Count; i++)
                                {
                                    Auswertungsposition position = auswertung.Positionen[i];
                                    if (position.Schema != -1)
                                    {
                                        IdentVorjahr.Schema = (ulong)position.Schema;
                                        IdentVorjahr.Nummer = (ulong)position.PositionNr;
                                    }

                                    _status2 = $"Vorjahreswert: {auswertung.Name} ({index.ToString()}/{count.ToString()})";
                                    _status3 = $"Monatswerte: ";
                                    WaitFormManager.SetDescription(string.Format("{0}\n{1}\n{2}\n\nBitte haben Sie einen Moment Geduld ...", _status1, _status2, _status3));

                                    //Vorjahreswerte Tabelle
                                    auswertung.Positionen[i] = GetListOfUebersicht(IdentVorjahr, dimensionVorjahr, periode, vorjahrwj, position, dorrinex, buchungskreise, kumulierungskreise, cubeAktuellJahr, cubeVorjahr, listOfMonth, cubeVorjahrAbschluss, nichtBeginDesMonats);
                                }
                            }


                        }

                    }

                }
            }

            // The projection runs after all cube passes, even when no cube source was available.
            // It counts month pairs with a prior period above 0; e.g. 13 pairs of which 9 have a
            // prior period give monatsPairs 9.
            if (wwwBwa)
            {
                int monatsPairs = 0;
                foreach (var element in listOfMonth)
                {
                    if (element.PreviousPeriode > 0)
                    {
                        monatsPairs++;
                    }
                }

                var lstMonthsOfWJ = WJHelper.GetTitleOfMonth(wj.Beginn, wj.Ende);
                // Year-value periods are reduced to the number of month titles, e.g. 14 with 12
                // titles becomes 12. This changes only the local period passed to the projection.
                if (periode > 12)
                {
                    if (periode  > lstMonthsOfWJ.Count)
                    {
                        periode = lstMonthsOfWJ.Count;
                    }
                }
                // The projection helper receives the evaluations, the pair count, the period, the
                // prior-year income-surplus flag and the pairs; its return value replaces the
                // list.
                listOfAuswertungen = HochrechnungsHelper.Calculate(listOfAuswertungen, monatsPairs, periode, einnahmeueberschuss, listOfMonth);
            }

            return listOfAuswertungen;
        }

        /// <summary>
        /// Builds the month overview for one position from listOfMonth. For each pair it reads the
        /// point-in-time month value and the cumulative fiscal-year value for the current year up
        /// to the report period. With a prior year it also reads both for the pair's prior period.
        /// The entry at index 12 becomes a totals row placed first, and all others are appended.
        /// Positions with Schema -1 are returned unchanged.
        /// </summary>
        private Auswertungsposition GetListOfUebersicht(CubeIdent ident, CubeDimensions dimensions, int periode, IWirtschaftsjahr vorjahrwj, Auswertungsposition position, bool dorrinex, string buchungskreise, string konsolidierung, ICube cubeAktuellJahr, ICube cubeVorjahr, List<MonthPair> listOfMonth, ICube cubevorjahrAbschluss, bool nichtBeginnDesMonats)
        {
            // Same object as position; all changes are made on the caller's position.
            Auswertungsposition hochrechnungsPosition = position;
            if (position.Schema != -1)
            {
                List<Jahresuebersicht> jahresuebersichts = new List<Jahresuebersicht>();

                string cubeNameAktuellJahr = "Kennzahlen";
                if (!dorrinex)
                {
                    if (buchungskreise != null && buchungskreise.Length > 0 && konsolidierung != null && konsolidierung.Length > 0)
                    {
                        cubeNameAktuellJahr = cubeNameAktuellJahr + '@' + buchungskreise + '@' + konsolidierung;
                    }
                    else if (buchungskreise != null && buchungskreise.Length > 0 && (konsolidierung == null || konsolidierung.Length < 1))
                    {
                        cubeNameAktuellJahr = cubeNameAktuellJahr + '@' + buchungskreise + '@';
                    }
                    else if ((buchungskreise == null || buchungskreise.Length < 1) && konsolidierung != null && konsolidierung.Length > 0)
                    {
                        cubeNameAktuellJahr = cubeNameAktuellJahr + '@' + '@' + konsolidierung;
                    }
                }

                var cubeAktuell = cubeAktuellJahr;
                var cubeVory = cubeVorjahr;

                // Month sums add each non-zero monthly value. The cumulative variables instead
                // take the last non-zero cumulative value, since they are assigned rather than
                // added.
                decimal sumGeschaeftsjahr = decimal.Zero;
                decimal sumGeschaeftsjahrTE = decimal.Zero;
                decimal sumGeschaeftsjahrVorjahr = decimal.Zero;
                decimal sumGeschaeftsjahrVorjahrTE = decimal.Zero;

                decimal sumGSJahrKumuliert = decimal.Zero;
                decimal sumGSJahrKumuliertTE = decimal.Zero;
                decimal sumGSVorJahrKumuliert = decimal.Zero;
                decimal sumGSVorJahrKumuliertTE = decimal.Zero;

                // For positions 8260, 8250, 510 and 520 the totals row uses single month values
                // instead of sums: the last non-zero month and the value of period 1.
                decimal monatVorJahresuebersicht = decimal.Zero;
                decimal quoteGeschaeftsjahr = decimal.Zero;
                decimal quotVorJahresuebersicht = decimal.Zero;

                decimal monatJahresuebersicht = decimal.Zero;

                // Raised by one so that the check CurrentPeriode < periode includes the report
                // month. Example with nichtBeginnDesMonats false: period 5 becomes 6, so months 1
                // to 5 are read and later months stay zero.
                periode = periode + 1;

                for (int i = 0; i < listOfMonth.Count; i++)
                {
                    decimal wert = 0;
                    decimal monatAktuellJahr = 0;
                    decimal monatAktuellJahrTE = 0;
                    decimal monatVorJahr = 0;
                    decimal monatVorJahrTE = 0;

                    decimal monatAktuellJahrKumuliert = 0;
                    decimal monatAktuellJahrKumuliertTE = 0;
                    decimal monatVorJahrKumuliert = 0;
                    decimal monatVorJahrKumuliertTE = 0;

                    //jahresuebersichtMoant aktuelles Jahr
                    ident.Schema = (ulong)position.Schema;
                    if (nichtBeginnDesMonats)
                    {
                        periode = periode - 1;
                    }
                    // Current-year values are read only for pairs whose current period is below
                    // the raised period; other months get zero.
                    if (listOfMonth[i].CurrentPeriode < periode)
                    {
                        dimensions.Zeitraum = CubeZeitraum.Stichtag;
                        // A separate month position number, when greater than 0, is used for the
                        // monthly read; the cumulative read below always uses PositionNr.
                        if (position.PositionNrMonat > 0)
                        {
                            ident.Nummer = (ulong)position.PositionNrMonat;
                        }
                        else
                        {
                            ident.Nummer = (ulong)position.PositionNr;
                        }

                        // A pair without a current period has no current month, so its value is
                        // zero.
                        if (listOfMonth[i].CurrentPeriode == 0)
                        {
                            wert = default;
                        }
                        else
                        {
                            wert = GetValueOrZero(cubeAktuell, ident, dimensions, listOfMonth[i].CurrentPeriode);
                        }

                        // Zero results skip rounding and summing. The thousands sum adds each
                        // month's rounded thousands value, so it can differ from rounding the euro
                        // sum.
                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            monatAktuellJahr = wert;
                            monatAktuellJahrTE = CalculationHelper.RoundTEuro(wert);

                            sumGeschaeftsjahr = sumGeschaeftsjahr + monatAktuellJahr;
                            sumGeschaeftsjahrTE = sumGeschaeftsjahrTE + monatAktuellJahrTE;

                            // For the four special positions the last non-zero month is kept, and
                            // period 1 also sets the value used for the year comparison.
                            if (position.PositionNr == 8260 || position.PositionNr == 8250 || position.PositionNr == 510 || position.PositionNr == 520)
                            {
                                monatJahresuebersicht = wert;
                                if (listOfMonth[i].CurrentPeriode == 1)
                                {
                                    quoteGeschaeftsjahr = wert;
                                }
                            }
                        }

                        //jahresuebersichtAktuell
                        dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;
                        // Cumulative fiscal-year value for the same month; ident.Nummer goes back
                        // to PositionNr.
                        ident.Nummer = (ulong)position.PositionNr;

                        if (listOfMonth[i].CurrentPeriode == 0)
                        {
                            wert = default;
                        }
                        else
                        {
                            wert = GetValueOrZero(cubeAktuell, ident, dimensions, listOfMonth[i].CurrentPeriode);
                        }

                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            monatAktuellJahrKumuliert = wert;
                            monatAktuellJahrKumuliertTE = CalculationHelper.RoundTEuro(wert);

                            // Assigned, not added, so after the loop this holds the cumulative
                            // value of the last month with a non-zero result.
                            sumGSJahrKumuliert = monatAktuellJahrKumuliert;
                            sumGSJahrKumuliertTE = monatAktuellJahrKumuliertTE;
                        }
                    }

                    // Prior-year values are read only when a prior fiscal year exists; the month
                    // read also needs the prior cube.
                    if (vorjahrwj != null)
                    {
                        if (cubeVory != null)
                        {
                            dimensions.Zeitraum = CubeZeitraum.Stichtag;
                            if (position.PositionNrMonat > 0)
                            {
                                ident.Nummer = (ulong)position.PositionNrMonat;
                            }
                            else
                            {
                                ident.Nummer = (ulong)position.PositionNr;
                            }

                            // A pair without a prior period gives zero. The last prior period
                            // reads the cube with closing entries, so the final month includes
                            // them.
                            if (listOfMonth[i].PreviousPeriode == 0)
                            {
                                wert = default;
                            }
                            else if (listOfMonth[i].LastPeriode)
                            {
                                //Abschlussbuchungen vorjahr
                                wert = GetValueOrZero(cubevorjahrAbschluss, ident, dimensions, listOfMonth[i].PreviousPeriode);
                            }
                            else
                            {
                                wert = GetValueOrZero(cubeVory, ident, dimensions, listOfMonth[i].PreviousPeriode);
                            }

                            if (wert != decimal.Zero)
                            {
                                wert = CalculationHelper.GetRoundDecimal(wert);
                                monatVorJahr = wert;
                                monatVorJahrTE = CalculationHelper.RoundTEuro(wert);

                                // Prior month sums are built the same way as the current-year
                                // sums.
                                sumGeschaeftsjahrVorjahr = sumGeschaeftsjahrVorjahr + monatVorJahr;
                                sumGeschaeftsjahrVorjahrTE = sumGeschaeftsjahrVorjahrTE + monatVorJahrTE;

                                if (position.PositionNr == 8260 || position.PositionNr == 8250 || position.PositionNr == 510 || position.PositionNr == 520)
                                {
                                    // Keeps the last non-zero prior month for the special
                                    // positions, and the prior value of period 1.
                                    monatVorJahresuebersicht = wert;
                                    if (listOfMonth[i].PreviousPeriode == 1)
                                    {
                                        quotVorJahresuebersicht = wert;
                                    }

                                    decimal Nenner = monatVorJahresuebersicht;
                                    if (monatVorJahresuebersicht < decimal.Zero)
                                    {
                                        Nenner = monatVorJahresuebersicht * decimal.MinusOne;
                                    }

                                    if (monatJahresuebersicht != decimal.Zero && monatVorJahresuebersicht != decimal.Zero && Nenner != decimal.Zero)
                                    {
                                        decimal zahler = monatJahresuebersicht - monatVorJahresuebersicht;
                                        decimal nenner = Nenner * 100;
                                        CalculationHelper.Dividieren(zahler, nenner);
                                    }
                                }
                            }
                        }

                        // Prior cumulative value for the pair, again using the closing-entries
                        // cube for the last prior period; the last non-zero result is kept.
                        dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;
                        ident.Nummer = (ulong)position.PositionNr;
                        if (listOfMonth[i].PreviousPeriode == 0)
                        {
                            wert = default;
                        }
                        else if (listOfMonth[i].LastPeriode)
                        {
                            //Abschlussbuchungen vorjahr
                            wert = GetValueOrZero(cubevorjahrAbschluss, ident, dimensions, listOfMonth[i].PreviousPeriode);
                        }
                        else
                        {
                            wert = GetValueOrZero(cubeVory, ident, dimensions, listOfMonth[i].PreviousPeriode);
                        }

                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            monatVorJahrKumuliert = wert;
                            monatVorJahrKumuliertTE = CalculationHelper.RoundTEuro(wert);

                            sumGSVorJahrKumuliert = monatVorJahrKumuliert;
                            sumGSVorJahrKumuliertTE = monatVorJahrKumuliertTE;
                        }
                    }

                    string monat = listOfMonth[i].MonthName;
                    string monatKurz = listOfMonth[i].MonthNameShort;
                    var monatInt = i;

                    // The progress line shows schema, position and month name, counted out of 13
                    // entries.
                    _status3 = $"Monatswerte: {position.Schema}.{position.PositionNr} {monat} ({i + 1}/13)";
                    WaitFormManager.SetDescription(string.Format("{0}\n{1}\n{2}\n\nBitte haben Sie einen Moment Geduld ...", _status1, _status2, _status3));
                    // Index 12 is the totals row. For a list of 13 pairs it is the last pair, and
                    // its row is inserted at the front.
                    if (i == 12)
                    {
                        Jahresuebersicht jahresuebersicht = new Jahresuebersicht();
                        // Position 8250 compares the period 1 values. Dividieren receives the
                        // difference and the absolute prior value times 100. Example: current 120
                        // and prior -100 give a numerator of 220 and a denominator of 10000. With
                        // a prior value of 0 the deviation is 0.
                        if (position.PositionNr == 8250)
                        {
                            jahresuebersicht.AktuellJahresuebersicht = quoteGeschaeftsjahr;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = CalculationHelper.RoundTEuro(quoteGeschaeftsjahr);
                            jahresuebersicht.VorJahresuebersicht = quotVorJahresuebersicht;
                            jahresuebersicht.VorJahresuebersichtTEuro = CalculationHelper.RoundTEuro(quotVorJahresuebersicht);
                            jahresuebersicht.VorJahresAbweichungWert = quoteGeschaeftsjahr - quotVorJahresuebersicht;

                            decimal ergebnis = decimal.Zero;
                            if (quotVorJahresuebersicht != decimal.Zero)
                            {
                                decimal Nenner = quotVorJahresuebersicht;
                                if (quotVorJahresuebersicht < decimal.Zero)
                                {
                                    Nenner = quotVorJahresuebersicht * decimal.MinusOne;
                                }

                                decimal zahler = quoteGeschaeftsjahr - quotVorJahresuebersicht;
                                decimal nenner = Nenner * 100;
                                ergebnis = CalculationHelper.Dividieren(zahler, nenner);
                                jahresuebersicht.VorJahresAbweichung = ergebnis;
                            }
                            else
                            {
                                jahresuebersicht.VorJahresAbweichung = decimal.Zero;
                            }
                        }
                        else if (position.PositionNr == 8260 || position.PositionNr == 510 || position.PositionNr == 520)
                        {
                            // Positions 8260, 510 and 520 use the last non-zero month of each
                            // year; the percentage deviation comes from GetAbweichungProzent,
                            // prior value first.
                            jahresuebersicht.AktuellJahresuebersicht = monatJahresuebersicht;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = CalculationHelper.RoundTEuro(monatJahresuebersicht);
                            jahresuebersicht.VorJahresuebersicht = monatVorJahresuebersicht;
                            jahresuebersicht.VorJahresuebersichtTEuro = CalculationHelper.RoundTEuro(monatVorJahresuebersicht);

                            jahresuebersicht.VorJahresAbweichungWert = quoteGeschaeftsjahr - quotVorJahresuebersicht;
                            jahresuebersicht.VorJahresAbweichung = CalculationHelper.GetAbweichungProzent(monatVorJahresuebersicht, monatJahresuebersicht);
                        }
                        else
                        {
                            // Other positions compare the month sums, e.g. current 1200 and prior
                            // 1000 give VorJahresAbweichungWert 200.
                            jahresuebersicht.AktuellJahresuebersicht = sumGeschaeftsjahr;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = sumGeschaeftsjahrTE;
                            jahresuebersicht.VorJahresuebersicht = sumGeschaeftsjahrVorjahr;
                            jahresuebersicht.VorJahresuebersichtTEuro = sumGeschaeftsjahrVorjahrTE;
                            jahresuebersicht.VorJahresAbweichungWert = sumGeschaeftsjahr - sumGeschaeftsjahrVorjahr;
                            jahresuebersicht.VorJahresAbweichung = CalculationHelper.GetAbweichungProzent(sumGeschaeftsjahrVorjahr, sumGeschaeftsjahr);
                        }

                        // Percentage positions take the current year value from the position,
                        // already multiplied by 100 by GetWertAktuell. The prior and cumulative
                        // values are multiplied by 100 here. The three deviation fields all get
                        // the same GetAbweichungProzent result.
                        if (position.Prozent)
                        {
                            jahresuebersicht.AktuellJahresuebersicht = position.Geschaeftsjahr;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = position.GeschaeftsjahrTEuro;

                            jahresuebersicht.VorJahresuebersicht = sumGSVorJahrKumuliert * 100;
                            jahresuebersicht.VorJahresuebersichtTEuro = sumGSVorJahrKumuliertTE * 100;
                            jahresuebersicht.Tendenz = position.Tendency.ToString();

                            jahresuebersicht.AktuellJahrKumuliert = sumGSJahrKumuliert * 100;
                            jahresuebersicht.VorJahrKumuliert = sumGSVorJahrKumuliert * 100;
                            jahresuebersicht.VorJahresAbweichung = CalculationHelper.GetAbweichungProzent(jahresuebersicht.VorJahrKumuliert, jahresuebersicht.AktuellJahrKumuliert);
                            jahresuebersicht.VorJahresAbweichungKumuliert = CalculationHelper.GetAbweichungProzent(jahresuebersicht.VorJahrKumuliert, jahresuebersicht.AktuellJahrKumuliert);
                            jahresuebersicht.VorJahresAbweichungKumuliertWertTEuro = CalculationHelper.GetAbweichungProzent(jahresuebersicht.VorJahrKumuliert, jahresuebersicht.AktuellJahrKumuliert);
                        }
                        else
                        {
                            // Non-percentage positions take the cumulative values as they are, and
                            // the percentage deviation repeats the one set above. The cumulative
                            // deviation values are prior minus current, e.g. prior 500 and current
                            // 800 give -300.
                            jahresuebersicht.AktuellJahrKumuliert = sumGSJahrKumuliert;
                            jahresuebersicht.AktuellJahrKumuliertTEuro = sumGSJahrKumuliertTE;
                            jahresuebersicht.VorJahrKumuliert = sumGSVorJahrKumuliert;
                            jahresuebersicht.VorJahrKumuliertTEuro = sumGSVorJahrKumuliertTE;
                            jahresuebersicht.Tendenz = hochrechnungsPosition.Tendency.ToString();
                            jahresuebersicht.VorJahresAbweichungKumuliert = jahresuebersicht.VorJahresAbweichung;
                            jahresuebersicht.VorJahresAbweichungKumuliertWert = sumGSVorJahrKumuliert - sumGSJahrKumuliert;
                            jahresuebersicht.VorJahresAbweichungKumuliertWertTEuro = (sumGSVorJahrKumuliertTE - sumGSJahrKumuliertTE);
                        }

                        jahresuebersicht.Monat = monat;
                        jahresuebersicht.MonatKurz = monatKurz;
                        jahresuebersicht.MonatInt = monatInt;
                        jahresuebersicht.Prozent = hochrechnungsPosition.Prozent;
                        jahresuebersicht.decimalAwayfromZero = hochrechnungsPosition.decimalAwayfromZero;

                        jahresuebersichts.Insert(0, jahresuebersicht);

                    }
                    else
                    {
                        Jahresuebersicht jahresuebersicht = new Jahresuebersicht();
                        // Month rows for percentage positions show their values times 100, while
                        // the deviation value uses the unscaled values.
                        if (position.Prozent)
                        {
                            jahresuebersicht.AktuellJahresuebersicht = monatAktuellJahr * 100;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = monatAktuellJahrTE * 100;

                            jahresuebersicht.VorJahresuebersicht = monatVorJahr * 100;
                            jahresuebersicht.VorJahresuebersichtTEuro = monatVorJahrTE * 100;
                            jahresuebersicht.VorJahresAbweichungWert = monatAktuellJahr - monatVorJahr;
                        }
                        else
                        {
                            jahresuebersicht.AktuellJahresuebersicht = monatAktuellJahr;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = monatAktuellJahrTE;

                            jahresuebersicht.VorJahresuebersicht = monatVorJahr;
                            jahresuebersicht.VorJahresuebersichtTEuro = monatVorJahrTE;
                            jahresuebersicht.VorJahresAbweichungWert = monatAktuellJahr - monatVorJahr;
                        }

                        // GetAbweichungProzent compares the month values, prior value first.
                        jahresuebersicht.VorJahresAbweichung = CalculationHelper.GetAbweichungProzent(monatVorJahr, monatAktuellJahr);

                        if (position.Prozent)
                        {
                            jahresuebersicht.AktuellJahrKumuliert = monatAktuellJahrKumuliert * 100;
                            jahresuebersicht.AktuellJahrKumuliertTEuro = monatAktuellJahrKumuliertTE * 100;

                            jahresuebersicht.VorJahrKumuliert = monatVorJahrKumuliert * 100;
                            jahresuebersicht.VorJahrKumuliertTEuro = monatVorJahrKumuliertTE * 100;
                        }
                        else
                        {
                            jahresuebersicht.AktuellJahrKumuliert = monatAktuellJahrKumuliert;
                            jahresuebersicht.AktuellJahrKumuliertTEuro = monatAktuellJahrKumuliertTE;

                            jahresuebersicht.VorJahrKumuliert = monatVorJahrKumuliert;
                            jahresuebersicht.VorJahrKumuliertTEuro = monatVorJahrKumuliertTE;
                        }

                        jahresuebersicht.Monat = monat;
                        jahresuebersicht.MonatKurz = monatKurz;
                        jahresuebersicht.MonatInt = monatInt;
                        jahresuebersicht.Tendenz = hochrechnungsPosition.Tendency.ToString();
                        jahresuebersicht.Prozent = hochrechnungsPosition.Prozent;
                        jahresuebersicht.decimalAwayfromZero = hochrechnungsPosition.decimalAwayfromZero;

                        // The cumulative deviation per month is prior minus current, taken from
                        // the possibly scaled values.
                        jahresuebersicht.VorJahresAbweichungKumuliertWert = jahresuebersicht.VorJahrKumuliert - jahresuebersicht.AktuellJahrKumuliert;
                        jahresuebersicht.VorJahresAbweichungKumuliertWertTEuro = jahresuebersicht.VorJahrKumuliertTEuro - jahresuebersicht.AktuellJahrKumuliertTEuro;
                        jahresuebersicht.VorJahresAbweichungKumuliert = CalculationHelper.GetAbweichungProzent(jahresuebersicht.VorJahrKumuliert, jahresuebersicht.AktuellJahrKumuliert);

                        jahresuebersichts.Add(jahresuebersicht);
                    }
                }

                // The overview list replaces the position's JahresUebersicht.
                hochrechnungsPosition.JahresUebersicht = jahresuebersichts;

                // The chart list skips index 0, which is the totals row when there are at least 13
                // pairs. Rows are added to the existing chart list rather than replacing it.
                for (int i = 1; i < jahresuebersichts.Count; i++)
                {
                    hochrechnungsPosition.JahresUebersichtGrafik.Add(jahresuebersichts[i]);
                }

            }
            return hochrechnungsPosition;
        }

        /// <summary>
        /// Projection counterpart of GetListOfUebersicht, filling JahresuebersichtHochrechnung
        /// entries with the same reads per pair. It compares CurrentPeriode with periode + 1
        /// without changing periode, and computes percentage deviations with Dividieren itself. For
        /// percentage positions the totals row takes its values from the position. The totals row
        /// at index 12 again goes first, and the chart list gets the rest.
        /// </summary>
        private AuswertungspositionHochrechnung GetListOfUebersichtHochrechnung(CubeIdent ident, CubeDimensions dimensions, int periode, IWirtschaftsjahr vorjahrwj, AuswertungspositionHochrechnung position, bool dorrinex, string buchungskreise, string konsolidierung, ICube cubeAktuellJahr, ICube cubeVorjahr, List<MonthPair> listOfMonth, ICube cubevorjahrAbschluss)
        {
            AuswertungspositionHochrechnung hochrechnungsPosition = position;
            if (position.Schema != -1)
            {
                List<JahresuebersichtHochrechnung> jahresuebersichts = new List<JahresuebersichtHochrechnung>();

                string cubeNameAktuellJahr = "Kennzahlen";
                if (!dorrinex)
                {
                    if (buchungskreise != null && buchungskreise.Length > 0 && konsolidierung != null && konsolidierung.Length > 0)
                    {
                        cubeNameAktuellJahr = cubeNameAktuellJahr + '@' + buchungskreise + '@' + konsolidierung;
                    }
                    else if (buchungskreise != null && buchungskreise.Length > 0 && (konsolidierung == null || konsolidierung.Length < 1))
                    {
                        cubeNameAktuellJahr = cubeNameAktuellJahr + '@' + buchungskreise + '@';
                    }
                    else if ((buchungskreise == null || buchungskreise.Length < 1) && konsolidierung != null && konsolidierung.Length > 0)
                    {
                        cubeNameAktuellJahr = cubeNameAktuellJahr + '@' + '@' + konsolidierung;
                    }
                }

                var cubeAktuell = cubeAktuellJahr;
                var cubeVory = cubeVorjahr;

                decimal sumGeschaeftsjahr = decimal.Zero;
                decimal sumGeschaeftsjahrTE = decimal.Zero;
                decimal sumGeschaeftsjahrVorjahr = decimal.Zero;
                decimal sumGeschaeftsjahrVorjahrTE = decimal.Zero;

                decimal sumGSJahrKumuliert = decimal.Zero;
                decimal sumGSJahrKumuliertTE = decimal.Zero;
                decimal sumGSVorJahrKumuliert = decimal.Zero;
                decimal sumGSVorJahrKumuliertTE = decimal.Zero;

                decimal monatVorJahresuebersicht = decimal.Zero;
                decimal quoteGeschaeftsjahr = decimal.Zero;
                decimal quotVorJahresuebersicht = decimal.Zero;

                decimal monatJahresuebersicht = decimal.Zero;
                // Holds the last month ratio computed for the special positions; their totals row
                // uses it.
                decimal vorJahresAbweichungMonat = decimal.Zero;

                for (int i = 0; i < listOfMonth.Count; i++)
                {
                    decimal wert = 0;
                    decimal monatAktuellJahr = 0;
                    decimal monatAktuellJahrTE = 0;
                    decimal monatVorJahr = 0;
                    decimal monatVorJahrTE = 0;

                    decimal monatAktuellJahrKumuliert = 0;
                    decimal monatAktuellJahrKumuliertTE = 0;
                    decimal monatVorJahrKumuliert = 0;
                    decimal monatVorJahrKumuliertTE = 0;

                    //jahresuebersichtMoant aktuelles Jahr
                    ident.Schema = (ulong)position.Schema;
                    // Months up to and including the report period are read, e.g. period 5 reads
                    // months 1 to 5.
                    if (listOfMonth[i].CurrentPeriode < periode + 1)
                    {
                        dimensions.Zeitraum = CubeZeitraum.Stichtag;
                        if (position.PositionNrMonat > 0)
                        {
                            ident.Nummer = (ulong)position.PositionNrMonat;
                        }
                        else
                        {
                            ident.Nummer = (ulong)position.PositionNr;
                        }

                        if (listOfMonth[i].CurrentPeriode == 0)
                        {
                            wert = default;
                        }
                        else
                        {
                            wert = GetValueOrZero(cubeAktuell, ident, dimensions, listOfMonth[i].CurrentPeriode);
                        }


                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            monatAktuellJahr = wert;
                            monatAktuellJahrTE = CalculationHelper.RoundTEuro(wert);

                            sumGeschaeftsjahr = sumGeschaeftsjahr + monatAktuellJahr;
                            sumGeschaeftsjahrTE = sumGeschaeftsjahrTE + monatAktuellJahrTE;

                            if (position.PositionNr == 8260 || position.PositionNr == 8250 || position.PositionNr == 510 || position.PositionNr == 520)
                            {
                                monatJahresuebersicht = wert;
                                if (listOfMonth[i].CurrentPeriode == 1)
                                {
                                    quoteGeschaeftsjahr = wert;
                                }
                            }
                        }

                        //jahresuebersichtAktuell
                        dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;
                        ident.Nummer = (ulong)position.PositionNr;

                        // Cumulative current-year value; the last non-zero result is kept for the
                        // totals row.
                        if (listOfMonth[i].CurrentPeriode == 0)
                        {
                            wert = default;
                        }
                        else
                        {
                            wert = GetValueOrZero(cubeAktuell, ident, dimensions, listOfMonth[i].CurrentPeriode);
                        }

                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            monatAktuellJahrKumuliert = wert;
                            monatAktuellJahrKumuliertTE = CalculationHelper.RoundTEuro(wert);

                            sumGSJahrKumuliert = monatAktuellJahrKumuliert;
                            sumGSJahrKumuliertTE = monatAktuellJahrKumuliertTE;
                        }
                    }


                    // Prior-year reads need a prior fiscal year; the month read also needs the
                    // prior cube.
                    if (vorjahrwj != null)
                    {
                        if (cubeVory != null)
                        {
                            dimensions.Zeitraum = CubeZeitraum.Stichtag;
                            if (position.PositionNrMonat > 0)
                            {
                                ident.Nummer = (ulong)position.PositionNrMonat;
                            }
                            else
                            {
                                ident.Nummer = (ulong)position.PositionNr;
                            }

                            // Pairs without a prior period give zero; the last prior period reads
                            // the closing-entries cube.
                            if (listOfMonth[i].PreviousPeriode == 0)
                            {
                                wert = default;
                            }
                            else if (listOfMonth[i].LastPeriode)
                            {
                                //Abschlussbuchungen vorjahr
                                wert = GetValueOrZero(cubevorjahrAbschluss, ident, dimensions, listOfMonth[i].PreviousPeriode);
                            }
                            else
                            {
                                wert = GetValueOrZero(cubeVory, ident, dimensions, listOfMonth[i].PreviousPeriode);
                            }

                            if (wert != decimal.Zero)
                            {
                                wert = CalculationHelper.GetRoundDecimal(wert);
                                monatVorJahr = wert;
                                monatVorJahrTE = CalculationHelper.RoundTEuro(wert);

                                sumGeschaeftsjahrVorjahr = sumGeschaeftsjahrVorjahr + monatVorJahr;
                                sumGeschaeftsjahrVorjahrTE = sumGeschaeftsjahrVorjahrTE + monatVorJahrTE;

                                if (position.PositionNr == 8260 || position.PositionNr == 8250 || position.PositionNr == 510 || position.PositionNr == 520)
                                {
                                    monatVorJahresuebersicht = wert;
                                    if (listOfMonth[i].PreviousPeriode == 1)
                                    {
                                        quotVorJahresuebersicht = wert;
                                    }

                                    decimal Nenner = monatVorJahresuebersicht;
                                    if (monatVorJahresuebersicht < decimal.Zero)
                                    {
                                        Nenner = monatVorJahresuebersicht * decimal.MinusOne;
                                    }

                                    // The ratio is stored in vorJahresAbweichungMonat and reused
                                    // as the year deviation for 8260, 510 and 520 when the last
                                    // prior-year month value is not zero.
                                    if (monatJahresuebersicht != decimal.Zero && monatVorJahresuebersicht != decimal.Zero && Nenner != decimal.Zero)
                                    {
                                        decimal zahler = monatJahresuebersicht - monatVorJahresuebersicht;
                                        decimal nenner = Nenner * 100;
                                        vorJahresAbweichungMonat = CalculationHelper.Dividieren(zahler, nenner);
                                    }
                                }
                            }
                        }



                        // Prior cumulative value, with the closing-entries cube for the last prior
                        // period; the last non-zero value remains.
                        dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;
                        ident.Nummer = (ulong)position.PositionNr;
                        if (listOfMonth[i].PreviousPeriode == 0)
                        {
                            wert = default;
                        }
                        else if (listOfMonth[i].LastPeriode)
                        {
                            //Abschlussbuchungen vorjahr
                            wert = GetValueOrZero(cubevorjahrAbschluss, ident, dimensions, listOfMonth[i].PreviousPeriode);
                        }
                        else
                        {
                            wert = GetValueOrZero(cubeVory, ident, dimensions, listOfMonth[i].PreviousPeriode);
                        }

                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            monatVorJahrKumuliert = wert;
                            monatVorJahrKumuliertTE = CalculationHelper.RoundTEuro(wert);

                            sumGSVorJahrKumuliert = monatVorJahrKumuliert;
                            sumGSVorJahrKumuliertTE = monatVorJahrKumuliertTE;
                        }
                    }

                    string monat = listOfMonth[i].MonthName;
                    string monatKurz = listOfMonth[i].MonthNameShort;
                    var monatInt = i;

                    // Progress line per pair, counted out of 13.
                    _status3 = $"Monatswerte: {position.Schema}.{position.PositionNr} {monat} ({i + 1}/13)";
                    WaitFormManager.SetDescription(string.Format("{0}\n{1}\n{2}\n\nBitte haben Sie einen Moment Geduld ...", _status1, _status2, _status3));

                    if (i == 12)
                    {
                        JahresuebersichtHochrechnung jahresuebersicht = new JahresuebersichtHochrechnung();
                        // Position 8250 compares the period 1 values as in GetListOfUebersicht;
                        // the deviation is 0 when the prior value is 0.
                        if (position.PositionNr == 8250)
                        {
                            jahresuebersicht.AktuellJahresuebersicht = quoteGeschaeftsjahr;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = CalculationHelper.RoundTEuro(quoteGeschaeftsjahr);
                            jahresuebersicht.VorJahresuebersicht = quotVorJahresuebersicht;
                            jahresuebersicht.VorJahresuebersichtTEuro = CalculationHelper.RoundTEuro(quotVorJahresuebersicht);
                            jahresuebersicht.VorJahresAbweichungWert = quoteGeschaeftsjahr - quotVorJahresuebersicht;

                            decimal ergebnis = decimal.Zero;
                            if (quotVorJahresuebersicht != decimal.Zero)
                            {
                                decimal Nenner = quotVorJahresuebersicht;
                                if (quotVorJahresuebersicht < decimal.Zero)
                                {
                                    Nenner = quotVorJahresuebersicht * decimal.MinusOne;
                                }

                                decimal zahler = quoteGeschaeftsjahr - quotVorJahresuebersicht;
                                decimal nenner = Nenner * 100;
                                ergebnis = CalculationHelper.Dividieren(zahler, nenner);
                                jahresuebersicht.VorJahresAbweichung = ergebnis;
                            }
                            else
                            {
                                jahresuebersicht.VorJahresAbweichung = decimal.Zero;
                            }


                        }
                        else if (position.PositionNr == 8260 || position.PositionNr == 510 || position.PositionNr == 520)
                        {
                            jahresuebersicht.AktuellJahresuebersicht = monatJahresuebersicht;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = CalculationHelper.RoundTEuro(monatJahresuebersicht);
                            jahresuebersicht.VorJahresuebersicht = monatVorJahresuebersicht;
                            jahresuebersicht.VorJahresuebersichtTEuro = CalculationHelper.RoundTEuro(monatVorJahresuebersicht);
                            jahresuebersicht.VorJahresAbweichungWert = quoteGeschaeftsjahr - quotVorJahresuebersicht;

                            if (monatVorJahresuebersicht != decimal.Zero)
                            {
                                jahresuebersicht.VorJahresAbweichung = vorJahresAbweichungMonat;
                            }
                            else
                            {
                                jahresuebersicht.VorJahresAbweichung = decimal.Zero;
                            }
                        }
                        else
                        {
                            // Other positions compare the month sums. Dividieren gets the
                            // difference and the absolute prior sum times 100, e.g. current 1100
                            // and prior -1000 give 2100 and 100000. A prior sum of 0 gives a
                            // deviation of 0.
                            jahresuebersicht.AktuellJahresuebersicht = sumGeschaeftsjahr;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = sumGeschaeftsjahrTE;
                            jahresuebersicht.VorJahresuebersicht = sumGeschaeftsjahrVorjahr;
                            jahresuebersicht.VorJahresuebersichtTEuro = sumGeschaeftsjahrVorjahrTE;
                            jahresuebersicht.VorJahresAbweichungWert = sumGeschaeftsjahr - sumGeschaeftsjahrVorjahr;
                            decimal ergebnis = decimal.Zero;
                            if (sumGeschaeftsjahrVorjahr != decimal.Zero)
                            {
                                decimal Nenner = sumGeschaeftsjahrVorjahr;
                                if (sumGeschaeftsjahrVorjahr < decimal.Zero)
                                {
                                    Nenner = sumGeschaeftsjahrVorjahr * decimal.MinusOne;
                                }

                                decimal zahler = sumGeschaeftsjahr - sumGeschaeftsjahrVorjahr;
                                decimal nenner = Nenner * 100;
                                ergebnis = CalculationHelper.Dividieren(zahler, nenner);
                                jahresuebersicht.VorJahresAbweichung = ergebnis;
                            }
                            else
                            {
                                jahresuebersicht.VorJahresAbweichung = decimal.Zero;
                            }
                        }

                        // Percentage positions copy year value, prior value, deviation and
                        // tendency from the position. The cumulative fields of the totals row keep
                        // their defaults.
                        if (position.Prozent)
                        {
                            jahresuebersicht.AktuellJahresuebersicht = position.Geschaeftsjahr;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = position.GeschaeftsjahrTEuro;
                            jahresuebersicht.VorJahresuebersicht = position.GeschaeftsjahrVorjahr;
                            jahresuebersicht.VorJahresuebersichtTEuro = position.GeschaeftsjahrVorjahrTEuro;
                            jahresuebersicht.VorJahresAbweichung = position.GeschaeftsjahrAbweichungProzent;
                            jahresuebersicht.Tendenz = position.Tendency.ToString();
                        }
                        else
                        {
                            jahresuebersicht.AktuellJahrKumuliert = sumGSJahrKumuliert;
                            jahresuebersicht.AktuellJahrKumuliertTEuro = sumGSJahrKumuliertTE;
                            jahresuebersicht.VorJahrKumuliert = sumGSVorJahrKumuliert;
                            jahresuebersicht.VorJahrKumuliertTEuro = sumGSVorJahrKumuliertTE;
                            jahresuebersicht.Tendenz = hochrechnungsPosition.Tendency.ToString();
                        }

                        jahresuebersicht.Monat = monat;
                        jahresuebersicht.MonatKurz = monatKurz;
                        jahresuebersicht.MonatInt = monatInt;
                        jahresuebersicht.Prozent = hochrechnungsPosition.Prozent;
                        jahresuebersicht.decimalAwayfromZero = hochrechnungsPosition.decimalAwayfromZero;

                        // The totals row is inserted first; month rows are appended after it.
                        jahresuebersichts.Insert(0, jahresuebersicht);
                    }
                    else
                    {
                        JahresuebersichtHochrechnung jahresuebersicht = new JahresuebersichtHochrechnung();
                        // Month rows scale percentage values by 100 for display; the deviation
                        // value uses the unscaled values.
                        if (position.Prozent)
                        {
                            jahresuebersicht.AktuellJahresuebersicht = monatAktuellJahr * 100;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = monatAktuellJahrTE * 100;

                            jahresuebersicht.VorJahresuebersicht = monatVorJahr * 100;
                            jahresuebersicht.VorJahresuebersichtTEuro = monatVorJahrTE * 100;
                            jahresuebersicht.VorJahresAbweichungWert = monatAktuellJahr - monatVorJahr;
                        }
                        else
                        {
                            jahresuebersicht.AktuellJahresuebersicht = monatAktuellJahr;
                            jahresuebersicht.AktuellJahresuebersichtTEuro = monatAktuellJahrTE;

                            jahresuebersicht.VorJahresuebersicht = monatVorJahr;
                            jahresuebersicht.VorJahresuebersichtTEuro = monatVorJahrTE;
                            jahresuebersicht.VorJahresAbweichungWert = monatAktuellJahr - monatVorJahr;
                        }

                        decimal ergebnis = decimal.Zero;
                        // Month deviation via Dividieren, using the absolute prior month times
                        // 100, or 0 when the prior month is 0.
                        if (monatVorJahr != decimal.Zero)
                        {
                            decimal Nenner = monatVorJahr;
                            if (monatVorJahr < decimal.Zero)
                            {
                                Nenner = monatVorJahr * decimal.MinusOne;
                            }

                            decimal zahler = monatAktuellJahr - monatVorJahr;
                            decimal nenner = Nenner * 100;
                            ergebnis = CalculationHelper.Dividieren(zahler, nenner);
                            jahresuebersicht.VorJahresAbweichung = ergebnis;
                        }
                        else
                        {
                            jahresuebersicht.VorJahresAbweichung = decimal.Zero;
                        }

                        if (position.Prozent)
                        {
                            jahresuebersicht.AktuellJahrKumuliert = monatAktuellJahrKumuliert * 100;
                            jahresuebersicht.AktuellJahrKumuliertTEuro = monatAktuellJahrKumuliertTE * 100;

                            jahresuebersicht.VorJahrKumuliert = monatVorJahrKumuliert * 100;
                            jahresuebersicht.VorJahrKumuliertTEuro = monatVorJahrKumuliertTE * 100;
                        }
                        else
                        {
                            jahresuebersicht.AktuellJahrKumuliert = monatAktuellJahrKumuliert;
                            jahresuebersicht.AktuellJahrKumuliertTEuro = monatAktuellJahrKumuliertTE;

                            jahresuebersicht.VorJahrKumuliert = monatVorJahrKumuliert;
                            jahresuebersicht.VorJahrKumuliertTEuro = monatVorJahrKumuliertTE;
                        }

                        jahresuebersicht.Monat = monat;
                        jahresuebersicht.MonatKurz = monatKurz;
                        jahresuebersicht.MonatInt = monatInt;
                        jahresuebersicht.Tendenz = hochrechnungsPosition.Tendency.ToString();
                        jahresuebersicht.Prozent = hochrechnungsPosition.Prozent;
                        jahresuebersicht.decimalAwayfromZero = hochrechnungsPosition.decimalAwayfromZero;

                        jahresuebersichts.Add(jahresuebersicht);
                    }
                }

                // Replaces the projection overview on the position; the chart list below receives
                // all rows except index 0.
                hochrechnungsPosition.JahresUebersichtHochrechnung = jahresuebersichts;

                for (int i = 1; i < jahresuebersichts.Count; i++)
                {
                    hochrechnungsPosition.JahresUebersichtGrafikHochrechnung.Add(jahresuebersichts[i]);
                }

            }
            return hochrechnungsPosition;
        }

        /// <summary>
        /// Reads the current-year values of one position from the cube for the report period: the
        /// cumulative year value, its quote, the month value and the month quote. The shared ident
        /// and dimensions are changed on each read and left in their last state. A zero read leaves
        /// a field unchanged, except the quotes, which are reset to zero, and the month, which
        /// falls back to a difference of cumulative values.
        /// </summary>
        private Auswertungsposition GetWertAktuell(Auswertungsposition position, CubeIdent ident, CubeDimensions dimensions, int periode, ICube cube, int periodeVorjahr)
        {
            decimal wert = default;

            if (position.Schema != -1)
            {
                ident.Schema = (ulong)position.Schema;
                ident.Nummer = (ulong)position.PositionNr;
                dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;
                if (ident != null && dimensions != null)
                {
                    // Period 0 reads nothing. A zero value leaves Geschaeftsjahr and its thousands
                    // value as they were.
                    if (periode == 0)
                    {
                        wert = default;
                    }
                    else
                    {
                        wert = GetValueOrZero(cube, ident, dimensions, periode);
                    }


                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        if (!position.Prozent)
                        {
                            // Correction positions flip the sign; the thousands value is rounded
                            // before the flip.
                            if (!position.KorrekturWert)
                            {
                                position.Geschaeftsjahr = CalculationHelper.GetRoundDecimal(wert);
                                position.GeschaeftsjahrTEuro = CalculationHelper.RoundTEuro(wert);
                            }
                            else
                            {
                                position.Geschaeftsjahr = CalculationHelper.GetRoundDecimal(wert * decimal.MinusOne);
                                position.GeschaeftsjahrTEuro = CalculationHelper.RoundTEuro(wert) * decimal.MinusOne;
                            }
                        }
                        else
                        {
                            // Percentage positions store the rounded value times 100 in both
                            // fields, without thousands rounding.
                            position.Geschaeftsjahr = CalculationHelper.GetRoundDecimal(wert * 100);
                            position.GeschaeftsjahrTEuro = CalculationHelper.GetRoundDecimal(wert * 100);
                        }

                        // The year tendency comes from the rounded value and the position's
                        // tendency operator, before any sign flip.
                        position.TendencyYear = PositionHelper.PositionRenderer(wert, position.Tendency);
                    }
                }

                // The year quote uses the quote number with the same cumulative setting; no value
                // resets QuoteJahr to 0.
                ident.Nummer = (ulong)position.QuoteNr;
                if (ident != null && dimensions != null)
                {
                    if (periode == 0)
                    {
                        wert = default;
                    }
                    else
                    {
                        wert = GetValueOrZero(cube, ident, dimensions, periode);
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        position.QuoteJahr = CalculationHelper.GetRoundDecimal(wert * 100);
                    }
                    else
                    {
                        position.QuoteJahr = decimal.Zero;
                    }
                }

                // Month value: a point-in-time read, using the month position number when it is
                // greater than 0.
                dimensions.Zeitraum = CubeZeitraum.Stichtag;

                if (position.PositionNrMonat > 0)
                {
                    ident.Nummer = (ulong)position.PositionNrMonat;
                }
                else
                {
                    ident.Nummer = (ulong)position.PositionNr;
                }

                if (ident != null && dimensions != null)
                {
                    if (periode == 0)
                    {
                        wert = default;
                    }
                    else
                    {
                        wert = GetValueOrZero(cube, ident, dimensions, periode);
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.Monat = CalculationHelper.GetRoundDecimal(wert);
                                position.MonatTEuro = CalculationHelper.RoundTEuro(wert);
                            }
                            else
                            {
                                position.Monat = CalculationHelper.GetRoundDecimal(wert * decimal.MinusOne);
                                position.MonatTEuro = CalculationHelper.RoundTEuro(wert) * decimal.MinusOne;
                            }

                        }
                        else
                        {
                            position.Monat = CalculationHelper.GetRoundDecimal(wert * 100);
                            position.MonatTEuro = CalculationHelper.GetRoundDecimal(wert * 100);
                        }
                    }
                    else
                    {
                        // No direct month value: the month is derived as the cumulative value at
                        // the period minus the cumulative value at the period before. Example:
                        // period 5 with 1200 and period 4 with 900 gives Monat 300; at period 1 it
                        // is the cumulative value itself. The month is overwritten even when both
                        // reads give zero.
                        dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;

                        decimal summand1 = default;
                        decimal summand2 = default;

                        if (periode == 0)
                        {
                            wert = default;
                        }
                        else
                        {
                            wert = GetValueOrZero(cube, ident, dimensions, periode);
                        }

                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            summand1 = wert;
                        }

                        // The subtrahend, the previous period's figure, is read only from period 2
                        // on and only when a prior-year period exists.
                        if (periode > 1)
                        {
                            if (periodeVorjahr == 0)
                            {
                                wert = default;
                            }
                            else
                            {
                                wert = GetValueOrZero(cube, ident, dimensions, periode - 1);
                            }

                            if (wert != decimal.Zero)
                            {
                                wert = CalculationHelper.GetRoundDecimal(wert);
                                summand2 = wert;
                            }
                        }

                        // The derived month is negated for correction positions and multiplied by
                        // 100 for percentage positions; in the percentage case MonatTEuro equals
                        // Monat.
                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.Monat = CalculationHelper.GetRoundDecimal(summand1 - summand2);
                                position.MonatTEuro = CalculationHelper.RoundTEuro(position.Monat);
                            }
                            else
                            {
                                position.Monat = CalculationHelper.GetRoundDecimal((summand1 - summand2) * decimal.MinusOne);
                                position.MonatTEuro = CalculationHelper.RoundTEuro(position.Monat);
                            }
                        }
                        else
                        {
                            position.Monat = CalculationHelper.GetRoundDecimal((summand1 - summand2) * 100);
                            position.MonatTEuro = position.Monat;
                        }

                    }
                }

                // The month quote is read with whatever period setting is active: point-in-time
                // when a month value was found, cumulative when the fallback ran.
                ident.Nummer = (ulong)position.QuoteNr;
                if (ident != null && dimensions != null)
                {
                    if (periode == 0)
                    {
                        wert = default;
                    }
                    else
                    {
                        wert = GetValueOrZero(cube, ident, dimensions, periode);
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        position.QuoteMonat = wert * 100;
                    }
                    else
                    {
                        position.QuoteMonat = decimal.Zero;
                    }
                }




            }

            return position;
        }

        /// <summary>
        /// Projection counterpart of GetWertAktuell, with the same reads and fallback. It stores
        /// multiplied results without the extra GetRoundDecimal.
        /// </summary>
        private AuswertungspositionHochrechnung GetWertAktuellHochrechnung(AuswertungspositionHochrechnung position, CubeIdent ident, CubeDimensions dimensions, int periode, ICube cube, int periodeVorjahr)
        {
            decimal wert = default;

            if (position.Schema != -1)
            {
                ident.Schema = (ulong)position.Schema;
                ident.Nummer = (ulong)position.PositionNr;
                dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;
                if (ident != null && dimensions != null)
                {
                    if (periode == 0)
                    {
                        wert = default;
                    }
                    else
                    {
                        wert = GetValueOrZero(cube, ident, dimensions, periode);
                    }

                    // A zero read leaves the year fields unchanged. Otherwise the rounded value is
                    // stored, negated for correction positions or times 100 for percentage
                    // positions.
                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.Geschaeftsjahr = wert;
                                position.GeschaeftsjahrTEuro = CalculationHelper.RoundTEuro(wert);
                            }
                            else
                            {
                                position.Geschaeftsjahr = wert * decimal.MinusOne;
                                position.GeschaeftsjahrTEuro = CalculationHelper.RoundTEuro(wert) * decimal.MinusOne;
                            }
                        }
                        else
                        {
                            position.Geschaeftsjahr = wert * 100;
                            position.GeschaeftsjahrTEuro = wert * 100;
                        }

                        position.TendencyYear = PositionHelper.PositionRenderer(wert, position.Tendency);
                    }
                }

                // The year quote is reset to 0 when no value is found.
                ident.Nummer = (ulong)position.QuoteNr;
                if (ident != null && dimensions != null)
                {
                    if (periode == 0)
                    {
                        wert = default;
                    }
                    else
                    {
                        wert = GetValueOrZero(cube, ident, dimensions, periode);
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        position.QuoteJahr = wert * 100;
                    }
                    else
                    {
                        position.QuoteJahr = decimal.Zero;
                    }
                }

                // Month value read at the point in time, with the month position number when it is
                // greater than 0.
                dimensions.Zeitraum = CubeZeitraum.Stichtag;

                if (position.PositionNrMonat > 0)
                {
                    ident.Nummer = (ulong)position.PositionNrMonat;
                }
                else
                {
                    ident.Nummer = (ulong)position.PositionNr;
                }

                if (ident != null && dimensions != null)
                {
                    if (periode == 0)
                    {
                        wert = default;
                    }
                    else
                    {
                        wert = GetValueOrZero(cube, ident, dimensions, periode);
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.Monat = wert;
                                position.MonatTEuro = CalculationHelper.RoundTEuro(wert);
                            }
                            else
                            {
                                position.Monat = wert * decimal.MinusOne;
                                position.MonatTEuro = CalculationHelper.RoundTEuro(wert) * decimal.MinusOne;
                            }

                        }
                        else
                        {
                            position.Monat = wert * 100;
                            position.MonatTEuro = wert * 100;
                        }
                    }
                    else
                    {
                        // Fallback as in GetWertAktuell: cumulative at the period minus cumulative
                        // at the period before, e.g. 1200 minus 900 gives 300.
                        dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;

                        decimal summand1 = default;
                        decimal summand2 = default;

                        if (periode == 0)
                        {
                            wert = default;
                        }
                        else
                        {
                            wert = GetValueOrZero(cube, ident, dimensions, periode);
                        }

                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            summand1 = wert;
                        }

                        if (periode > 1)
                        {
                            if (periodeVorjahr == 0)
                            {
                                wert = default;
                            }
                            else
                            {
                                wert = GetValueOrZero(cube, ident, dimensions, periode - 1);
                            }

                            if (wert != decimal.Zero)
                            {
                                wert = CalculationHelper.GetRoundDecimal(wert);
                                summand2 = wert;
                            }
                        }

                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                // Without sign flip or scaling, the derived month is stored as the
                                // plain difference.
                                position.Monat = summand1 - summand2;
                                position.MonatTEuro = CalculationHelper.RoundTEuro(position.Monat);
                            }
                            else
                            {
                                position.Monat = (summand1 - summand2) * decimal.MinusOne;
                                position.MonatTEuro = CalculationHelper.RoundTEuro(position.Monat);
                            }
                        }
                        else
                        {
                            position.Monat = (summand1 - summand2) * 100;
                            position.MonatTEuro = position.Monat;
                        }

                    }
                }

                // The month quote is read with the period setting left by the month read.
                ident.Nummer = (ulong)position.QuoteNr;
                if (ident != null && dimensions != null)
                {
                    if (periode == 0)
                    {
                        wert = default;
                    }
                    else
                    {
                        wert = GetValueOrZero(cube, ident, dimensions, periode);
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        position.QuoteMonat = wert * 100;
                    }
                    else
                    {
                        position.QuoteMonat = decimal.Zero;
                    }
                }




            }

            return position;
        }

        /// <summary>
        /// Reads the prior-year values of one position and computes the deviations against the
        /// current values, so GetWertAktuell must have run on the same position first. It fills
        /// year value, year quote, month value and month quote from the prior cube at
        /// periodeVorjahr. It then adjusts deviations where one side is zero, chooses the tendency
        /// and ends with CalculateQuote.
        /// </summary>
        private Auswertungsposition GetWertVorjahr(Auswertungsposition position, CubeIdent ident, CubeDimensions dimensions, ICube cubeVorjahr, int periodeVorjahr)
        {
            decimal wert = default;

            if (position.Schema != -1)
            {
                ident.Schema = (ulong)position.Schema;
                ident.Nummer = (ulong)position.PositionNr;
                dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;
                if (ident != null && dimensions != null)
                {
                    // Only prior periods above 0 are read; 0 and -1 give zero.
                    if (periodeVorjahr > 0)
                    {
                        wert = GetValueOrZero(cubeVorjahr, ident, dimensions, periodeVorjahr);
                    }
                    else
                    {
                        wert = default;
                    }

                    // With a prior value, the deviation is current minus prior, e.g. 800 and 500
                    // give 300. The percentage is computed with the prior value first.
                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.GeschaeftsjahrVorjahr = wert;
                                position.GeschaeftsjahrVorjahrTEuro = CalculationHelper.RoundTEuro(wert);
                            }
                            else
                            {
                                position.GeschaeftsjahrVorjahr = wert * decimal.MinusOne;
                                position.GeschaeftsjahrVorjahrTEuro = CalculationHelper.RoundTEuro(wert) * decimal.MinusOne;
                            }
                        }
                        else
                        {
                            position.GeschaeftsjahrVorjahr = wert * 100;
                            position.GeschaeftsjahrVorjahrTEuro = CalculationHelper.GetRoundDecimal(wert * 100);
                        }

                        position.GeschaeftsjahrAbweichung = position.Geschaeftsjahr - position.GeschaeftsjahrVorjahr;
                        position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                        position.GeschaeftsjahrAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.GeschaeftsjahrVorjahr, position.Geschaeftsjahr);
                    }
                    else
                    {
                        // No prior value: the deviation is the current value, and the prior field
                        // keeps its earlier content.
                        position.GeschaeftsjahrAbweichung = CalculationHelper.GetRoundDecimal(position.Geschaeftsjahr);
                        position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.Geschaeftsjahr);
                    }

                    // Current zero, prior non-zero: the deviation becomes minus the absolute prior
                    // value, so a prior of 500 or of -500 both give -500.
                    if (position.Geschaeftsjahr == decimal.Zero && position.GeschaeftsjahrVorjahr != decimal.Zero)
                    {
                        if (position.GeschaeftsjahrVorjahr > decimal.Zero)
                        {
                            position.GeschaeftsjahrAbweichung = position.GeschaeftsjahrVorjahr * decimal.MinusOne;
                            position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                        }
                        else
                        {
                            position.GeschaeftsjahrAbweichung = position.GeschaeftsjahrVorjahr;
                            position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                        }
                    }

                    // Current non-zero, prior zero: the deviation becomes the absolute current
                    // value, e.g. -300 gives 300.
                    if (position.Geschaeftsjahr != decimal.Zero && position.GeschaeftsjahrVorjahr == decimal.Zero)
                    {
                        if (position.Geschaeftsjahr > decimal.Zero)
                        {
                            position.GeschaeftsjahrAbweichung = CalculationHelper.GetRoundDecimal(position.Geschaeftsjahr);
                            position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                        }
                        else
                        {
                            position.GeschaeftsjahrAbweichung = CalculationHelper.GetRoundDecimal(position.Geschaeftsjahr * decimal.MinusOne);
                            position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                        }
                    }

                    // The percentage deviation is recomputed after the adjustments, prior value
                    // first.
                    position.GeschaeftsjahrAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.GeschaeftsjahrVorjahr, position.Geschaeftsjahr);

                    // Tendency rules, all under a Minus tendency unless noted. Both values
                    // negative with current above prior render the deviation as Plus, e.g. current
                    // -200 and prior -500 give 300 shown as Plus. Both values zero render as Plus
                    // with any tendency. A zero current with a negative prior, or a zero prior
                    // with a negative percentage, renders the percentage. All other cases render
                    // the deviation with the position's own tendency.
                    if (position.Geschaeftsjahr > position.GeschaeftsjahrVorjahr && position.Tendency == Constants.Operatoren.Minus && position.Geschaeftsjahr < decimal.Zero && position.GeschaeftsjahrVorjahr < decimal.Zero)
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichung, Constants.Operatoren.Plus);
                    }
                    else if (position.Geschaeftsjahr == decimal.Zero && position.GeschaeftsjahrVorjahr == decimal.Zero)
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichung, Constants.Operatoren.Plus);
                    }
                    else if (position.Geschaeftsjahr == decimal.Zero && position.GeschaeftsjahrVorjahr < decimal.Zero && position.Tendency == Constants.Operatoren.Minus)
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichungProzent, position.Tendency);
                    }
                    else if ((position.GeschaeftsjahrVorjahr == decimal.Zero && position.GeschaeftsjahrAbweichungProzent < decimal.Zero && position.Tendency == Constants.Operatoren.Minus))
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichungProzent, position.Tendency);
                    }
                    else if ((position.GeschaeftsjahrVorjahr == decimal.Zero && position.GeschaeftsjahrAbweichungProzent < decimal.Zero && position.Tendency == Constants.Operatoren.Plus))
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichung, position.Tendency);
                    }
                    else
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichung, position.Tendency);
                    }
                }

                // Prior year quote, read with the cumulative setting at the prior period; no value
                // resets it to 0.
                ident.Nummer = (ulong)position.QuoteNr;
                if (ident != null && dimensions != null)
                {
                    if (periodeVorjahr > 0)
                    {
                        wert = GetValueOrZero(cubeVorjahr, ident, dimensions, periodeVorjahr);
                    }
                    else
                    {
                        wert = default;
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        position.QuoteVorjahr = wert * 100;
                    }
                    else
                    {
                        position.QuoteVorjahr = decimal.Zero;
                    }
                }

                // Prior month value, read at the point in time of the prior period.
                dimensions.Zeitraum = CubeZeitraum.Stichtag;

                if (position.PositionNrMonat > 0)
                {
                    ident.Nummer = (ulong)position.PositionNrMonat;
                }
                else
                {
                    ident.Nummer = (ulong)position.PositionNr;
                }

                if (ident != null && dimensions != null)
                {
                    if (periodeVorjahr > 0)
                    {
                        wert = GetValueOrZero(cubeVorjahr, ident, dimensions, periodeVorjahr);
                    }
                    else
                    {
                        wert = default;
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.MonatVorjahr = wert;
                                position.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(wert);
                            }
                            else
                            {
                                position.MonatVorjahr = wert * decimal.MinusOne;
                                position.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(wert) * decimal.MinusOne;
                            }
                        }
                        else
                        {
                            position.MonatVorjahr = wert * 100;
                            position.MonatVorjahrTEuro = wert * 100;
                        }

                        position.MonatAbweichung = position.Monat - position.MonatVorjahr;
                        position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                        position.MonatAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);
                    }
                    else
                    {
                        // No direct prior month value: cumulative at the prior period minus
                        // cumulative at the period before, with the earlier period capped at 11.
                        // Example: prior period 6 uses 6 and 5; prior period 12 or 14 uses that
                        // period and 11.
                        dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;

                        decimal summand1 = default;
                        decimal summand2 = default;

                        if (periodeVorjahr > 0)
                        {
                            wert = GetValueOrZero(cubeVorjahr, ident, dimensions, periodeVorjahr);
                        }
                        else
                        {
                            wert = default;
                        }

                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            summand1 = wert;
                        }

                        if (periodeVorjahr > 1)
                        {
                            int periode = periodeVorjahr - 1;

                            if (periodeVorjahr > 11)
                            {
                                periode = 11;
                            }

                            // GetWert returns 0 on success, as in GetValue; summand2 is taken then
                            // even if the value is zero.
                            if (cubeVorjahr.GetWert(out wert, ident, dimensions, Convert.ToUInt32(periode)) == 0)
                            {
                                wert = CalculationHelper.GetRoundDecimal(wert);
                                summand2 = wert;
                            }
                        }


                        // Only non-percentage positions get a derived prior month; percentage
                        // positions keep their prior month fields.
                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.MonatVorjahr = summand1 - summand2;
                                position.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(position.MonatVorjahr);
                            }
                            else
                            {
                                position.MonatVorjahr = (summand1 - summand2) * decimal.MinusOne;
                                position.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(position.MonatVorjahr);
                            }

                            position.MonatAbweichung = position.Monat - position.MonatVorjahr;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                            position.MonatAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);
                        }

                    }

                    // Same zero-side adjustments as for the year: a zero current gives minus the
                    // absolute prior value, and a zero prior gives the absolute current value.
                    if (position.Monat == decimal.Zero && position.MonatVorjahr != decimal.Zero)
                    {
                        if (position.MonatVorjahr > decimal.Zero)
                        {
                            position.MonatAbweichung = position.MonatVorjahr * decimal.MinusOne;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                        }
                        else
                        {
                            position.MonatAbweichung = position.MonatVorjahr;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                        }
                    }

                    if (position.Monat != decimal.Zero && position.MonatVorjahr == decimal.Zero)
                    {
                        if (position.Monat > decimal.Zero)
                        {
                            position.MonatAbweichung = position.Monat;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                        }
                        else
                        {
                            position.MonatAbweichung = position.Monat * decimal.MinusOne;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                        }
                    }

                    position.MonatAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);

                    // The month tendency follows the same rules as the year tendency above, using
                    // the month values.
                    if (position.Monat > position.MonatVorjahr && position.Tendency == Constants.Operatoren.Minus && position.Monat < decimal.Zero && position.MonatVorjahr < decimal.Zero)
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichung, Constants.Operatoren.Plus);
                    }
                    else if (position.Monat == decimal.Zero && position.MonatVorjahr == decimal.Zero)
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichung, Constants.Operatoren.Plus);
                    }
                    else if (position.Monat == decimal.Zero && position.MonatVorjahr < decimal.Zero && position.Tendency == Constants.Operatoren.Minus)
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichungProzent, position.Tendency);
                    }
                    else if ((position.MonatVorjahr == decimal.Zero && position.MonatAbweichungProzent < decimal.Zero && position.Tendency == Constants.Operatoren.Minus))
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichungProzent, position.Tendency);

                    }
                    else if ((position.MonatVorjahr == decimal.Zero && position.MonatAbweichungProzent < decimal.Zero && position.Tendency == Constants.Operatoren.Plus))
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichung, position.Tendency);

                    }
                    else
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichung, position.Tendency);
                    }
                }

                // The prior month quote is read with the period setting left by the month read,
                // and reset to 0 when no value is found.
                ident.Nummer = (ulong)position.QuoteNr;
                if (ident != null && dimensions != null)
                {
                    if (periodeVorjahr > 0)
                    {
                        wert = GetValueOrZero(cubeVorjahr, ident, dimensions, periodeVorjahr);
                    }
                    else
                    {
                        wert = default;
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        position.QuoteVorjahrMonat = wert * 100;
                    }
                    else
                    {
                        position.QuoteVorjahrMonat = decimal.Zero;
                    }
                }

                // Called after all four quote fields have been set on the position.
                position.CalculateQuote();
            }

            return position;
        }

        private void CalculateMonatDifference(ref Auswertungsposition position)
        {
            position.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(position.MonatVorjahr);
            if (position.Monat != decimal.Zero && position.MonatVorjahr != decimal.Zero)
            {
                position.MonatAbweichung = position.Monat - position.MonatVorjahr;
                position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                decimal ergebnis = decimal.Zero;
                if (position.MonatVorjahr != decimal.Zero)
                {
                    decimal Nenner = position.MonatVorjahr;
                    if (position.MonatVorjahr < decimal.Zero)
                    {
                        Nenner = position.MonatVorjahr * decimal.MinusOne;
                    }

                    decimal zahler = position.Monat - position.MonatVorjahr;
                    decimal nenner = Nenner * 100;
                    ergebnis = CalculationHelper.Dividieren(zahler, nenner);
                    position.MonatAbweichungProzent = ergebnis;
                }
                else
                {
                    position.MonatAbweichungProzent = decimal.Zero;
                }
            }

            if (position.Monat == decimal.Zero && position.MonatVorjahr == decimal.Zero)
            {
                position.MonatAbweichungProzent = decimal.Zero;
            }
            CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);
        }

        /// <summary>
        /// Projection counterpart of GetWertVorjahr, with the same reads, zero-side adjustments and
        /// tendency rules. Deviations are computed inside each branch, and the year quote is read
        /// at period 14 instead of the prior period.
        /// </summary>
        private AuswertungspositionHochrechnung GetWertVorjahrHochrechnung(AuswertungspositionHochrechnung position, CubeIdent ident, CubeDimensions dimensions, ICube cubeVorjahr, int periodeVorjahr)
        {
            decimal wert = default;

            if (position.Schema != -1)
            {
                ident.Schema = (ulong)position.Schema;
                ident.Nummer = (ulong)position.PositionNr;
                dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;
                if (ident != null && dimensions != null)
                {
                    if (periodeVorjahr > 0)
                    {
                        wert = GetValueOrZero(cubeVorjahr, ident, dimensions, periodeVorjahr);
                    }
                    else
                    {
                        wert = default;
                    }

                    // Each branch sets the prior year value and, in the same step, the deviation
                    // against the current year value. Example: current 800 and a correction prior
                    // of 500, stored as -500, give 1300.
                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.GeschaeftsjahrVorjahr = wert;
                                position.GeschaeftsjahrVorjahrTEuro = CalculationHelper.RoundTEuro(wert);
                                position.GeschaeftsjahrAbweichung = position.Geschaeftsjahr - position.GeschaeftsjahrVorjahr;
                                position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                                position.GeschaeftsjahrAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.GeschaeftsjahrVorjahr, position.Geschaeftsjahr);
                            }
                            else
                            {
                                position.GeschaeftsjahrVorjahr = wert * decimal.MinusOne;
                                position.GeschaeftsjahrVorjahrTEuro = CalculationHelper.RoundTEuro(wert) * decimal.MinusOne;
                                position.GeschaeftsjahrAbweichung = position.Geschaeftsjahr - position.GeschaeftsjahrVorjahr;
                                position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                                position.GeschaeftsjahrAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.GeschaeftsjahrVorjahr, position.Geschaeftsjahr);
                            }

                        }
                        else
                        {
                            position.GeschaeftsjahrVorjahr = wert * 100;
                            position.GeschaeftsjahrVorjahrTEuro = wert * 100;
                            position.GeschaeftsjahrAbweichung = position.Geschaeftsjahr - position.GeschaeftsjahrVorjahr;
                            position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                            position.GeschaeftsjahrAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.GeschaeftsjahrVorjahr, position.Geschaeftsjahr);
                        }
                    }
                    else
                    {
                        // No prior value: the deviation is the current value.
                        position.GeschaeftsjahrAbweichung = position.Geschaeftsjahr;
                        position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.Geschaeftsjahr);
                    }

                    // Zero-side adjustments: a zero current gives minus the absolute prior value,
                    // and a zero prior gives the absolute current value.
                    if (position.Geschaeftsjahr == decimal.Zero && position.GeschaeftsjahrVorjahr != decimal.Zero)
                    {
                        if (position.GeschaeftsjahrVorjahr > decimal.Zero)
                        {
                            position.GeschaeftsjahrAbweichung = position.GeschaeftsjahrVorjahr * decimal.MinusOne;
                            position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                        }
                        else
                        {
                            position.GeschaeftsjahrAbweichung = position.GeschaeftsjahrVorjahr;
                            position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                        }
                    }

                    if (position.Geschaeftsjahr != decimal.Zero && position.GeschaeftsjahrVorjahr == decimal.Zero)
                    {
                        if (position.Geschaeftsjahr > decimal.Zero)
                        {
                            position.GeschaeftsjahrAbweichung = position.Geschaeftsjahr;
                            position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                        }
                        else
                        {
                            position.GeschaeftsjahrAbweichung = position.Geschaeftsjahr * decimal.MinusOne;
                            position.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(position.GeschaeftsjahrAbweichung);
                        }
                    }

                    position.GeschaeftsjahrAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.GeschaeftsjahrVorjahr, position.Geschaeftsjahr);

                    // The tendency is chosen by the same cases as in GetWertVorjahr.
                    if (position.Geschaeftsjahr > position.GeschaeftsjahrVorjahr && position.Tendency == Constants.Operatoren.Minus && position.Geschaeftsjahr < decimal.Zero && position.GeschaeftsjahrVorjahr < decimal.Zero)
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichung, Constants.Operatoren.Plus);
                    }
                    else if (position.Geschaeftsjahr == decimal.Zero && position.GeschaeftsjahrVorjahr == decimal.Zero)
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichung, Constants.Operatoren.Plus);
                    }
                    else if (position.Geschaeftsjahr == decimal.Zero && position.GeschaeftsjahrVorjahr < decimal.Zero && position.Tendency == Constants.Operatoren.Minus)
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichungProzent, position.Tendency);
                    }
                    else if ((position.GeschaeftsjahrVorjahr == decimal.Zero && position.GeschaeftsjahrAbweichungProzent < decimal.Zero && position.Tendency == Constants.Operatoren.Minus))
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichungProzent, position.Tendency);
                    }
                    else if ((position.GeschaeftsjahrVorjahr == decimal.Zero && position.GeschaeftsjahrAbweichungProzent < decimal.Zero && position.Tendency == Constants.Operatoren.Plus))
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichung, position.Tendency);
                    }
                    else
                    {
                        position.TendencyYear = PositionHelper.PositionRenderer(position.GeschaeftsjahrAbweichung, position.Tendency);
                    }
                }

                ident.Nummer = (ulong)position.QuoteNr;
                if (ident != null && dimensions != null)
                {
                    if (periodeVorjahr > 0)
                    {
                        // The year quote is read at period 14 whenever a prior period above 0
                        // exists, e.g. prior period 5 still reads period 14.
                        wert = GetValueOrZero(cubeVorjahr, ident, dimensions, 14);
                    }
                    else
                    {
                        wert = default;
                    }


                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        position.QuoteVorjahr = wert * 100;
                    }
                    else
                    {
                        position.QuoteVorjahr = decimal.Zero;
                    }
                }

                dimensions.Zeitraum = CubeZeitraum.Stichtag;

                if (position.PositionNrMonat > 0)
                {
                    ident.Nummer = (ulong)position.PositionNrMonat;
                }
                else
                {
                    ident.Nummer = (ulong)position.PositionNr;
                }

                if (ident != null && dimensions != null)
                {
                    if (periodeVorjahr > 0)
                    {
                        wert = GetValueOrZero(cubeVorjahr, ident, dimensions, periodeVorjahr);
                    }
                    else
                    {
                        wert = default;
                    }

                    // Direct prior month value; the deviation against the current month is
                    // computed in the same branch.
                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.MonatVorjahr = wert;
                                position.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(wert);
                                position.MonatAbweichung = position.Monat - position.MonatVorjahr;
                                position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                                position.MonatAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);
                            }
                            else
                            {
                                position.MonatVorjahr = wert * decimal.MinusOne;
                                position.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(wert) * decimal.MinusOne;
                                position.MonatAbweichung = position.Monat - position.MonatVorjahr;
                                position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                                position.MonatAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);
                            }
                        }
                        else
                        {
                            position.MonatVorjahr = wert * 100;
                            position.MonatVorjahrTEuro = wert * 100;
                            position.MonatAbweichung = position.Monat - position.MonatVorjahr;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                            position.MonatAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);
                        }
                    }
                    else
                    {
                        // Fallback for the prior month: the cumulative difference, with the
                        // earlier period capped at 11. Percentage positions get no derived value.
                        dimensions.Zeitraum = CubeZeitraum.Geschaeftsjahr;

                        decimal summand1 = default;
                        decimal summand2 = default;

                        if (periodeVorjahr > 0)
                        {
                            wert = GetValueOrZero(cubeVorjahr, ident, dimensions, periodeVorjahr);
                        }
                        else
                        {
                            wert = default;
                        }

                        if (wert != decimal.Zero)
                        {
                            wert = CalculationHelper.GetRoundDecimal(wert);
                            summand1 = wert;
                        }

                        // As in GetWertVorjahr, prior period 12 or 14 subtracts period 11, and
                        // prior period 6 subtracts period 5.
                        if (periodeVorjahr > 1)
                        {
                            int periode = periodeVorjahr - 1;

                            if (periodeVorjahr > 11)
                            {
                                periode = 11;
                            }

                            if (cubeVorjahr.GetWert(out wert, ident, dimensions, Convert.ToUInt32(periode)) == 0)
                            {
                                wert = CalculationHelper.GetRoundDecimal(wert);
                                summand2 = wert;
                            }
                        }

                        if (!position.Prozent)
                        {
                            if (!position.KorrekturWert)
                            {
                                position.MonatVorjahr = summand1 - summand2;
                                position.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(position.MonatVorjahr);
                                position.MonatAbweichung = position.Monat - position.MonatVorjahr;
                                position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                                position.MonatAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);
                            }
                            else
                            {
                                position.MonatVorjahr = (summand1 - summand2) * decimal.MinusOne;
                                position.MonatVorjahrTEuro = CalculationHelper.RoundTEuro(position.MonatVorjahr);
                                position.MonatAbweichung = position.Monat - position.MonatVorjahr;
                                position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                                position.MonatAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);
                            }
                        }


                    }

                    // A zero current gives minus the absolute prior value; a zero prior gives the
                    // absolute current value.
                    if (position.Monat == decimal.Zero && position.MonatVorjahr != decimal.Zero)
                    {
                        if (position.MonatVorjahr > decimal.Zero)
                        {
                            position.MonatAbweichung = position.MonatVorjahr * decimal.MinusOne;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                        }
                        else
                        {
                            position.MonatAbweichung = position.MonatVorjahr;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                        }
                    }

                    if (position.Monat != decimal.Zero && position.MonatVorjahr == decimal.Zero)
                    {
                        if (position.Monat > decimal.Zero)
                        {
                            position.MonatAbweichung = position.Monat;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                        }
                        else
                        {
                            position.MonatAbweichung = position.Monat * decimal.MinusOne;
                            position.MonatAbweichungTEuro = CalculationHelper.RoundTEuro(position.MonatAbweichung);
                        }
                    }

                    position.MonatAbweichungProzent = CalculationHelper.GetAbweichungProzent(position.MonatVorjahr, position.Monat);

                    // The month tendency follows the same cases as the year tendency.
                    if (position.Monat > position.MonatVorjahr && position.Tendency == Constants.Operatoren.Minus && position.Monat < decimal.Zero && position.MonatVorjahr < decimal.Zero)
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichung, Constants.Operatoren.Plus);
                    }
                    else if (position.Monat == decimal.Zero && position.MonatVorjahr == decimal.Zero)
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichung, Constants.Operatoren.Plus);
                    }
                    else if (position.Monat == decimal.Zero && position.MonatVorjahr < decimal.Zero && position.Tendency == Constants.Operatoren.Minus)
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichungProzent, position.Tendency);
                    }
                    else if ((position.MonatVorjahr == decimal.Zero && position.MonatAbweichungProzent < decimal.Zero && position.Tendency == Constants.Operatoren.Minus))
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichungProzent, position.Tendency);

                    }
                    else if ((position.MonatVorjahr == decimal.Zero && position.MonatAbweichungProzent < decimal.Zero && position.Tendency == Constants.Operatoren.Plus))
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichung, position.Tendency);
                    }
                    else
                    {
                        position.TendencyMonth = PositionHelper.PositionRenderer(position.MonatAbweichung, position.Tendency);
                    }
                }

                ident.Nummer = (ulong)position.QuoteNr;
                if (ident != null && dimensions != null)
                {
                    if (periodeVorjahr > 0)
                    {
                        wert = GetValueOrZero(cubeVorjahr, ident, dimensions, periodeVorjahr);
                    }
                    else
                    {
                        wert = default;
                    }

                    if (wert != decimal.Zero)
                    {
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        position.QuoteVorjahrMonat = wert * 100;
                    }
                    else
                    {
                        position.QuoteVorjahrMonat = decimal.Zero;
                    }
                }

                // Runs once all four quote fields are set.
                position.CalculateQuote();
            }

            return position;
        }

        /// <summary>
        /// Reads one cube value for a period. A GetWert result of 0 counts as success and returns
        /// the value; any other code returns null, since default for decimal? is null.
        /// Convert.ToUInt32 throws OverflowException for a negative period.
        /// </summary>
        private static decimal? GetValue(ICube cube, CubeIdent ident, CubeDimensions dimensions, int periode)
        {
            decimal value = default;
            if (cube.GetWert(out value, ident, dimensions, Convert.ToUInt32(periode)) == 0)
            {
                return value;
            }
            return default;
        }

        /// <summary>
        /// Turns a failed read into 0, so callers cannot tell a missing value from a stored zero.
        /// </summary>
        private static decimal GetValueOrZero(ICube cube, CubeIdent ident, CubeDimensions dimensions, int periode) =>
            GetValue(cube, ident, dimensions, periode).GetValueOrDefault();


        /// <summary>
        /// Lists the project's fiscal years from the highest index down, e.g. AnzahlWJ 3 gives
        /// indices 2, 1, 0. A null or abstract project, or zero years, gives an empty list.
        /// </summary>
        private List<IWirtschaftsjahr> GetAvailableWirtschaftsjahr(IProject project)
        {
            var availableWj = new List<IWirtschaftsjahr>();
            if (project != null && !project.IsAbstract)
            {
                var fibuProject = project as IFibuProject;

                for (int i = fibuProject.AnzahlWJ - 1; i >= 0; i--)
                {
                    IWirtschaftsjahr wjInfo = fibuProject.GetWJAt(i);

                    availableWj.Add(wjInfo);
                }
            }

            return availableWj;
        }

        /// <summary>
        /// Parses a |-separated list of client codes. The first character is a prefix: K or k
        /// selects an office client, any other character a regular client, and the rest must parse
        /// as uint. Example: "K12|M34" gives office client 12 and client 34, and "1234" gives
        /// client 234. It needs the cached connection, otherwise the list is empty.
        /// </summary>
        private List<IMandant> CreateKumulierungsMandanten(string kumulierungsMandanten, bool dorrinex)
        {
            List<IMandant> kumulierungsMandantenListe = new List<IMandant>();

            try
            {
                if (!string.IsNullOrEmpty(kumulierungsMandanten))
                {
                    var tempKumulierungsMandantenNumbers = kumulierungsMandanten.Split('|');

                    if (_connection != null)
                    {
                        foreach (var item in tempKumulierungsMandantenNumbers)
                        {
                            // An empty part makes Substring throw; the catch below then returns
                            // the clients collected so far.
                            var prefix = item.Trim().Substring(0, 1);
                            uint mandantenNummer;

                            // Parts whose number does not parse, such as "Kx", are skipped, and
                            // clients that are not found are left out.
                            if (uint.TryParse(item.Trim().Substring(1), out mandantenNummer))
                            {
                                IMandant iMandant;

                                if (prefix.ToUpper() == "K")
                                {
                                    iMandant = GetKanzleiMandant(mandantenNummer);
                                }
                                else
                                {
                                    iMandant = GetMandant(mandantenNummer);
                                }

                                if (iMandant != null)
                                {
                                    kumulierungsMandantenListe.Add(iMandant);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the parsing; it is written to the console and the partial
                // list is returned.
                Console.Write(ex);
            }
            return kumulierungsMandantenListe;
        }

        /// <summary>
        /// Looks up an office client on the cached connection; returns null without a connection.
        /// </summary>
        private IMandant GetKanzleiMandant(uint mandantNr)
        {
            if (_connection != null)
            {
                return _connection.GetMandant(mandantNr, true);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up a regular client on the cached connection; returns null without a connection.
        /// </summary>
        private IMandant GetMandant(uint mandantNr)
        {
            if (_connection != null)
            {
                return _connection.GetMandant(mandantNr, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Closes, disposes and clears the cached connection only when it is open. A connection
        /// that is not open stays cached, so GetConnection keeps returning it.
        /// </summary>
        public void CloseConnection()
        {
            if (_connection != null)
            {
                if (_connection.IsOpen())
                {
                    _connection.Close();
                    _connection.Dispose();
                    _connection = null;
                }
            }
        }
        #endregion
    }
}
