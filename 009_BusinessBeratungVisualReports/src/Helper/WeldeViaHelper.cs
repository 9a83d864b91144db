/*
 * Reads report header data and key-figure values for one client from a WeldeVia accounting library
 * connection and writes them into report model objects. GetAuswertungsKopfDaten and GetKennzahlen
 * each get the connection through GetConnection, hold its lock while reading, and call
 * CloseConnection when the lock is released, so the cached connection normally lasts one call.
 * GetKennzahlen steps back through up to three earlier fiscal years. GetlistOfKennzahlen builds a
 * cube per year with GetCubeParameter and fills each position through GetWert, while _status1 and
 * _status2 drive the wait-form text. GetListAuswertungsUnterPosition works on a fiscal year passed
 * in and caches BWA positions per evaluation type in a field that outlives the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Xml.Schema;
using Business.Beratung.VisualReports.Model;
using Business.Beratung.VisualReports.Popups;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using WeldeVia.Definitions.Fibu;

namespace Business.Beratung.VisualReports.Helper
{
    /// <summary>
    /// Keeps state between calls: a connection that is opened on demand and cleared after each
    /// public report call, progress texts, and a cache of BWA positions that is never cleared here.
    /// </summary>
    public class WeldeViaHelper
    {
        /// <summary>
        /// Evaluation line of the wait-form text. GetKennzahlen sets it per evaluation, and
        /// GetlistOfKennzahlen reuses it when it refreshes the text for each position.
        /// </summary>
        private string                                   _status1;
        /// <summary>
        /// Key-figure line of the wait-form text. GetKennzahlen sets only a placeholder;
        /// GetlistOfKennzahlen sets the real text for each position.
        /// </summary>
        private string                                   _status2;
        /// <summary>
        /// Null whenever no connection is open. GetConnection sets it and CloseConnection clears
        /// it. CreateKumulierungsMandanten, GetKanzleiMandant and GetMandant read it directly, so
        /// they only find clients while a public call holds the connection open.
        /// </summary>
        private IBOLibrary                               _connection;
        /// <summary>
        /// Pairs of evaluation-type number and its BWA positions, filled by
        /// GetListAuswertungsUnterPosition. CloseConnection does not reset it, so it survives
        /// across report calls on the same instance.
        /// </summary>
        private List<KeyValuePair<int, List<IAuswPosition>>> _listBwaArtKeyValuePairs;

        private IBOLibrary GetConnection(bool dorrinex)
        {
            // The cached connection is returned whatever the dorrinex flag says. The flag only
            // matters when no connection is open.
            if (_connection != null)
                return _connection;

            // A true flag gives a direct connection and false gives the service connection.
            // Callers check the result for null before locking it.
            _connection = ResourceConnection.ConnectToLibrary(dorrinex ? ResourceConnection.ConnectionType.Direct : ResourceConnection.ConnectionType.Service);
            return _connection;
        }

        /// <summary>
        /// Builds the header block from three sources: the office stamp, the client master data for
        /// jahr, and the labels of the fiscal year and the two before it. If the connection or
        /// client is missing, the returned object keeps its defaults. The connection is closed
        /// before returning in either case.
        /// </summary>
        public AuswertungsKopfDaten GetAuswertungsKopfDaten(bool dorrinex, int mandantNr, bool kanzlei, DateTime jahr, string auswertungsbezeichnung)
        {
            // Created before any lookup so the caller always gets an object, even when every
            // lookup below fails.
            var result = new AuswertungsKopfDaten();
            var conn = GetConnection(dorrinex);
            if (conn != null)
                using (conn.Lock())
                {
                    // The int client number is cast to uint for the library call.
                    var mandant = conn.GetMandant((uint)mandantNr, kanzlei);
                    if (mandant != null)
                    {
                        //Kanzlei
                        var db_kanzlei = conn.KanzleistempelContainer.GetStempel(KanzleistempelProjektEnum.TagesEB, (uint)mandantNr);

                        // The stamp is read for the TagesEB project of this client number. Every
                        // text field goes through GetName, so a null part becomes an empty string.
                        if (db_kanzlei != null)
                        {
                            result.KanzleiName1 = GetName(db_kanzlei.Name1);
                            result.KanzleiName2 = GetName(db_kanzlei.Name2);
                            result.KanzleiName3 = GetName(db_kanzlei.Name3);
                            result.KanzleiPLZ = GetName(db_kanzlei.PLZ);
                            result.KanzleiOrt = GetName(db_kanzlei.Ort);
                            result.KanzleiStrasse = GetName(db_kanzlei.Strasse);
                            result.KanzleiEMail = GetName(db_kanzlei.Email);
                            result.KanzleiTel = GetName(db_kanzlei.Telefon);
                            result.KanzleiFax = GetName(db_kanzlei.Fax);
                            result.KanzleiInternet = GetName(db_kanzlei.Internet);
                            // The portal organization id is set only when an office stamp exists,
                            // because it sits inside this branch.
                            result.PortalOrganizationId = mandant.GetPortalOrganizationId().ToString();
                            if (!dorrinex)
                            {
                                // Outside Dorrinex, office name line 3 becomes the first name line.
                                // If it is null, a single space is used, and line 3 is blanked
                                // with a space as well.
                                if (db_kanzlei.Name3 != null)
                                    result.KanzleiName1 = db_kanzlei.Name3;
                                else
                                    result.KanzleiName1 = " ";

                                result.KanzleiName3 = " ";
                            }
                        }

                        //Auswertung
                        result.AuswertungsDatum = string.Format("{0}", jahr);
                        // jahr is a full DateTime, so the title and evaluation date contain the
                        // whole formatted date and time in the current culture, not only the year.
                        result.Titel = string.Format("{0} {1}", auswertungsbezeichnung, jahr);
                        result.DataVersion = "1.0";
                        // Records which connection path produced the data.
                        result.isDorrinex = dorrinex;


                        //Mandituaren Stammdaten
                        var mandiData = mandant.GetMandantenInterface(jahr);
                        // Master data is looked up for the point in time jahr, so month, year and
                        // company type are left unset when none exists for that date.
                        if (mandiData != null)
                        {
                            var db_mand_kontakt = mandiData.GetKontaktInterface(KontaktType.Firma);
                            if (db_mand_kontakt != null)
                            {
                                //Mandant Daten
                                result.KundeName1 = " ";
                                result.KundeName2 = " ";
                                result.KundeStrasse = " ";
                                result.KundePLZ = " ";
                                result.KundeOrt = " ";

                                // The client name prefers the contact's Name and falls back to the
                                // company designation. If both are null, KundeName1 keeps the
                                // single space set above.
                                if (db_mand_kontakt.Name != null)
                                    result.KundeName1 = db_mand_kontakt.Name;
                                else if (db_mand_kontakt.FirmenDaten.Bezeichnung != null)
                                    result.KundeName1 = db_mand_kontakt.FirmenDaten.Bezeichnung;

                                // Unlike the other client fields, a null second name becomes an
                                // empty string instead of a space.
                                result.KundeName2 = GetName(db_mand_kontakt.Name2);

                                // Adresse des Kunden
                                if (db_mand_kontakt.Adresse.Count > 0)
                                {
                                    // Only the first stored address is used. Each part that is
                                    // null keeps its single-space default.
                                    if (db_mand_kontakt.Adresse[0].Strasse != null)
                                        result.KundeStrasse = db_mand_kontakt.Adresse[0].Strasse;
                                    if (db_mand_kontakt.Adresse[0].Plz != null)
                                        result.KundePLZ = db_mand_kontakt.Adresse[0].Plz;
                                    if (db_mand_kontakt.Adresse[0].Ort != null)
                                        result.KundeOrt = db_mand_kontakt.Adresse[0].Ort;
                                }
                            }

                            // Month and year come straight from jahr, not from the fiscal year.
                            result.AktuelleMonat = jahr.Month;
                            result.AuswertungYear = jahr.Year.ToString();
                            result.Art = GetName(mandiData.UnternehmensArt);
                        }


                        //WJ
                        var fibuModul = mandant.GetProject(ProjektSachgebiet.Finanzbuchhaltung);
                        // Abstract projects are skipped. The cast below relies on a non-abstract
                        // accounting project being an IFibuProject.
                        if (fibuModul != null && !fibuModul.IsAbstract)
                        {
                            IFibuProject fibuProject = (IFibuProject)fibuModul;
                            // The fiscal year that contains the date jahr. Without it, no
                            // fiscal-year fields are set.
                            var          wj          = fibuProject.GetWJ(jahr);
                            IWirtschaftsjahr vorjahrWJ   = null;

                            if (wj != null)
                            {
                                result.isEUR = wj.EinnahmeUeberschuss;
                                // The label of the current fiscal year, for example "2017/18" for
                                // a year from 01.05.2017 to 30.04.2018.
                                result.AuswertungYearAbweichen = GetAbweichenWJString(wj.Beginn, wj.Ende);

                                //Jahre Zusammenziehn, es gibt evtl Wirtschaftsjahre die abweichen und mehrere Jahre beinhalten
                                //Beispiel Auswertung hat 17/18
                                //BWA hat das Jahr 2017 ->  zusammenziehn diese Auswertung zu "2018"
                                //VJ 18/19 -> zusammengezogen die auswertung heißt "2019 und 2018"
                                //letztes Jahr 19/20 -> "2020 und 2019" (das vorherige Jahr wurde entfernt)
                                var listWj = new List<string>();
                                // Labels are always inserted at index 0, so the finished list runs
                                // from oldest to newest and has exactly three entries on every
                                // branch. Example: for a year from 01.05.2018 to 30.04.2019 with
                                // no earlier year, the list is "2016", "2017", "2018/19".
                                listWj.Insert(0, GetAbweichenWJString(wj.Beginn, wj.Ende));
                                // Outside the Dorrinex path the company type is always
                                // Kapitalgesellschaften. It is never checked against the data.
                                BilanzSchemaGesellschaftstyp gesellschaftsTyp = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften;

                                //Für Dorrinex: Gesellschaftstyp setzen
                                if (dorrinex)
                                {
                                    gesellschaftsTyp = BilanzSchemaGesellschaftstyp.Einzelunternehmen;
                                    // The enum values are scanned in declaration order. The first
                                    // type other than Einzelunternehmen that has at least one
                                    // balance-sheet schema in this fiscal year wins. If none has
                                    // one, Einzelunternehmen stays.
                                    foreach (BilanzSchemaGesellschaftstyp type in Enum.GetValues(typeof(BilanzSchemaGesellschaftstyp)))
                                    {
                                        if (type != BilanzSchemaGesellschaftstyp.Einzelunternehmen)
                                        {
                                            var listCheck = new BilanzSchemenFilter(BilanzSchemaKennzeichen.Bilanz, type, BilanzSchemaSpezifikation.Keine);
                                            List<AuswSchemaInfos> sch = wj.GetBilanzSchemenFiltered(listCheck);
                                            if (sch != null && sch.Count > 0)
                                            {
                                                gesellschaftsTyp = type;
                                                break;
                                            }
                                        }
                                    }
                                }

                                result.Gesellschaftstyp = gesellschaftsTyp;

                                var project = fibuProject;
                                // The previous fiscal year is the one that contains the day before
                                // the current one begins. For example, a year starting 01.01.2019
                                // looks up 31.12.2018.
                                var vorjahr = project.GetWJ(wj.Beginn.AddDays(-1));
                                if (vorjahr != null)
                                {
                                    // Only the end year of the previous fiscal year is stored, so
                                    // an earlier year from 2017 to 2018 yields "2018". It stays
                                    // unset when no earlier year exists.
                                    result.AuswertungPreviousYear = vorjahr.Ende.Year.ToString();
                                    listWj.Insert(0, GetAbweichenWJString(vorjahr.Beginn, vorjahr.Ende));

                                    project     = fibuProject;
                                    // A second step back in the same way finds the fiscal year
                                    // before the previous one.
                                    vorjahrWJ = project.GetWJ(vorjahr.Beginn.AddDays(-1));
                                    if (vorjahrWJ != null)
                                    {
                                        listWj.Insert(0, GetAbweichenWJString(vorjahrWJ.Beginn, vorjahrWJ.Ende));
                                    }
                                    else
                                    {
                                        // With no second earlier year on record, a plain year two
                                        // years before the current start is used as the label.
                                        listWj.Insert(0, wj.Beginn.AddYears(-2).Year.ToString());
                                    }
                                }
                                else
                                {
                                    // With no earlier fiscal year at all, both older labels are
                                    // plain years counted back from the current start.
                                    listWj.Insert(0, wj.Beginn.AddYears(-1).Year.ToString());
                                    listWj.Insert(0, wj.Beginn.AddYears(-2).Year.ToString());
                                }
                                result.ListWJ = listWj;
                            }
                        }
                    }
                }


            // Runs after the lock is released, even when lookups failed, and sets the field to
            // null so the next public call opens a fresh connection.
            CloseConnection();

            return result;
        }

        /// <summary>
        /// Maps null to an empty string and returns any other value unchanged.
        /// </summary>
        private string GetName(string name)
        {
            if (name != null)
                return name;
            else
                return "";
        }

        /// <summary>
        /// Fills the DataSource of every evaluation in the passed list in place and returns that
        /// same list. The other parameters go unchanged to GetlistOfKennzahlen for each evaluation.
        /// The connection is closed at the end.
        /// </summary>
        public List<Jahresabschlusspraesentation.Model.JahresabschlussAuswertung> GetKennzahlen(List<Jahresabschlusspraesentation.Model.JahresabschlussAuswertung> listeJahresabschlussAuswertung, bool dorrinex, int mandantNr, bool kanzlei,
                                                                     DateTime jahr, string buchungskreise, string kumulierungskreise, string buchungszustand, int bwaRahmenID, int bilanzRahmenId, int kfrRahmenId,
                                                                     bool personenkontenumgliederung, bool unterkonten, bool kontenTaxonomieNutzen, int bilanzschema, int periode)
        {
            var conn = GetConnection(dorrinex);
            if (conn != null)
                using (conn.Lock())
                {
                    var mandant = conn.GetMandant((uint)mandantNr, kanzlei);
                    if (mandant != null)
                    {
                        //WJ
                        var         project = mandant.GetProject(ProjektSachgebiet.Finanzbuchhaltung);
                        // The null-conditional access prints an empty name when the client has no
                        // accounting project.
                        Console.WriteLine("Project Name: " + project?.ProjektName);
                        if (project != null && !project.IsAbstract)
                        {
                            IFibuProject fibuProject = (IFibuProject)project;
                            var          wj          = fibuProject.GetWJ(jahr);
                            IWirtschaftsjahr vw  = null;
                            IWirtschaftsjahr vvw = null;
                            IWirtschaftsjahr vv  = null;

                            if (wj != null)
                            {
                                // Up to three earlier fiscal years are chained, each found through
                                // the day before the later one begins. The chain stops at the
                                // first gap, so every later variable stays null.
                                vw = fibuProject.GetWJ(wj.Beginn.AddDays(-1));
                                if (vw != null)
                                {
                                    vvw = fibuProject.GetWJ(vw.Beginn.AddDays(-1));
                                    if (vvw != null)
                                    {
                                        vv = fibuProject.GetWJ(vvw.Beginn.AddDays(-1));
                                    }
                                }


                                // Each evaluation gets its own status line, then its position list
                                // is replaced by the filled result. Without a current fiscal year
                                // this loop never runs and the DataSources stay as passed.
                                for (int i = 0; i < listeJahresabschlussAuswertung.Count; i++)
                                {
                                    _status1 = string.Format("Auswertung: {0} ({1}/{2})", listeJahresabschlussAuswertung[i].Name, i + 1,
                                        listeJahresabschlussAuswertung.Count);
                                    // Placeholder only; GetlistOfKennzahlen writes the real
                                    // key-figure line for each position.
                                    _status2 = string.Format("Kennzahl: ");
                                    WaitFormHelper.ChangeDescription($"{_status1}\n{_status2}\n\nBitte haben Sie einen Moment Geduld ...");


                                    listeJahresabschlussAuswertung[i].DataSource = GetlistOfKennzahlen(mandant, wj, vw, vvw, vv, periode,
                                        listeJahresabschlussAuswertung[i].DataSource,
                                        dorrinex, buchungskreise, kumulierungskreise, buchungszustand, kanzlei, bwaRahmenID, bilanzRahmenId, kfrRahmenId, personenkontenumgliederung, unterkonten, kontenTaxonomieNutzen, bilanzschema);
                                }
                            }
                        }
                    }
                }

            CloseConnection();

            return listeJahresabschlussAuswertung;
        }

        /// <summary>
        /// Truncates a name to 30 characters for the status line: a 45-character name keeps its
        /// first 30. The name must not be null, because its Length is read.
        /// </summary>
        private string GetMaxBezeichnung(string bezeichnung)
        {
            int maxLenght = 30;
            if (bezeichnung.Length > maxLenght)
                return bezeichnung.Substring(0, maxLenght);

            return bezeichnung;
        }

        /// <summary>
        /// Fills each position and its sub-positions in place with values from the current year and
        /// up to three earlier years, then computes deviations. If client, fiscal year, cube or
        /// current cube is missing, the list comes back untouched.
        /// </summary>
        private List<Auswertungsposition> GetlistOfKennzahlen(IMandant rMandant, IWirtschaftsjahr wj, IWirtschaftsjahr vorjahrwj, IWirtschaftsjahr vorvorjahr, IWirtschaftsjahr vor3wj, int periode, List<Auswertungsposition> listOfAuswertungsposition,
                                                              bool dorrinex, string buchungskreise, string kumulierungskreise, string buchungszustand, bool kanzlei, int bwaRahmenID, int bilanzRahmenId, int kfrRahmenId,
                                                              bool personenkontenumgliederung, bool unterkonten, bool kontenTaxonomieNutzen, int bilanzschema)
        {
            if (rMandant != null && wj != null)
            {
                IWuerfel wuerfel = rMandant.GetWuerfel();
                if (wuerfel != null)
                {
                    // The area string is built only for the non-Dorrinex path. For example, kanzlei
                    // with schema IDs 5, 7 and 9 and taxonomy enabled gives
                    // "Kennzahlen@Kanzlei@5|7|9@False@True". The fourth segment is always False.
                    string bereich        = "Kennzahlen";
                    // On the Dorrinex path the area stays the plain word "Kennzahlen".
                    if (!dorrinex)
                    {
                        // A client that is not an office still gets an empty segment, giving
                        // "Kennzahlen@@..." before the IDs.
                        if (kanzlei)
                            bereich += "@Kanzlei";
                        else
                            bereich += "@";

                        // The chart IDs are joined in the order balance sheet, KFR, BWA.
                        bereich += "@" + bilanzRahmenId.ToString() + "|" + kfrRahmenId.ToString() + "|" + bwaRahmenID.ToString();
                        bereich += "@" + false.ToString();
                        bereich += "@" + kontenTaxonomieNutzen.ToString();
                    }

                    //Perioden
                    int previousPeriode = -1;
                    // previousPeriode is the matching period of the prior year. The prior-year
                    // cube is read at it; the older cubes are read at periode.
                    if (vorjahrwj != null)
                    {
                        // Dorrinex pairs months with GetMonthPair and the other path with
                        // GetMonthPairAkte. Both take the first pair whose current period equals
                        // the requested period.
                        if (dorrinex)
                        {
                            foreach (MonthPair item in WJHelper.GetMonthPair(wj.Beginn, wj.Ende, vorjahrwj.Beginn, vorjahrwj.Ende))
                            {
                                if (item.CurrentPeriode == periode)
                                {
                                    previousPeriode = item.PreviousPeriode;
                                    break;
                                }
                            }

                            // With no matching pair, period 12 maps to period 12 of the prior
                            // year, so a year-end report still compares year ends.
                            if (previousPeriode == -1 && periode == 12)
                            {
                                previousPeriode = periode;
                            }
                        }
                        else
                        {
                            foreach (MonthPair item in WJHelper.GetMonthPairAkte(wj.Beginn, wj.Ende, vorjahrwj.Beginn, vorjahrwj.Ende))
                            {
                                if (item.CurrentPeriode == periode)
                                {
                                    previousPeriode = item.PreviousPeriode;
                                    break;
                                }
                            }

                            if (previousPeriode == -1 && periode == 12)
                            {
                                previousPeriode = periode;
                            }
                        }
                    }
                    else
                    {
                        // Without a prior year, the pairs come only from the current fiscal year's
                        // own dates, and there is no period-12 fallback.
                        foreach (MonthPair item in WJHelper.GetMonthPair(wj.Beginn, wj.Ende))
                        {
                            if (item.CurrentPeriode == periode)
                            {
                                previousPeriode = item.PreviousPeriode;
                                break;
                            }
                        }
                    }

                    // -1 means no pair matched, so the prior year falls back to the same period
                    // number; for example, period 14 with no pair reads period 14.
                    int vjPeriode = previousPeriode != -1 ? previousPeriode : periode;

                    //Buchungskreise
                    List<Buchungskreis> listeBK = new List<Buchungskreis>();
                    // The list of booking circles is pipe-separated: "1|3" gives two circles
                    // numbered 1 and 3, and an empty string gives an empty list. A non-numeric
                    // entry makes Convert.ToInt32 throw a FormatException.
                    if (buchungskreise.Length > 0)
                    {
                        foreach (string item in buchungskreise.Split('|'))
                        {
                            Buchungskreis buchKreis = new Buchungskreis();
                            buchKreis.Nummer = Convert.ToInt32(item);
                            listeBK.Add(buchKreis);
                        }
                    }

                    //Auswertungskreis
                    var auskreis = new Auswertungskreis("", 1, listeBK);

                    //CubeParameter
                    var parameter = GetCubeParameter(bereich, wj, buchungszustand, periode, kumulierungskreise, auskreis, personenkontenumgliederung, unterkonten, bilanzschema);
                    // Cube of the current fiscal year. Every value below depends on it being
                    // non-null.
                    var wj_cube   = wuerfel.GetCube(parameter);

                    //VorjahrWJ
                    CubeParameter parameterVJ = null;
                    //VorvorjahrWJ
                    CubeParameter parameterVVJ = null;
                    //Vor3WJ
                    CubeParameter parameterVV = null;

                    ICube vj_cube  = null;
                    ICube vvj_cube = null;
                    ICube vv_cube  = null;

                    if (vorjahrwj != null)
                    {
                        // Earlier-year cubes are built with the same period; the shifted
                        // prior-year period is used only when values are read. In GetCubeParameter
                        // the period only switches on closing entries, for period 14.
                        parameterVJ = GetCubeParameter(bereich, vorjahrwj, buchungszustand, periode, kumulierungskreise, auskreis, personenkontenumgliederung, unterkonten, bilanzschema);
                        vj_cube     = wuerfel.GetCube(parameterVJ);
                    }
                    // Each older cube is built whenever its fiscal year exists. Its values are
                    // read only if all newer cubes also exist, because of the nesting below.
                    if (vorvorjahr != null)
                    {
                        parameterVVJ = GetCubeParameter(bereich, vorvorjahr, buchungszustand, periode, kumulierungskreise, auskreis, personenkontenumgliederung, unterkonten, bilanzschema);
                        vvj_cube = wuerfel.GetCube(parameterVVJ);
                    }
                    if (vor3wj != null)
                    {
                        parameterVV = GetCubeParameter(bereich, vor3wj, buchungszustand, periode, kumulierungskreise, auskreis, personenkontenumgliederung, unterkonten, bilanzschema);
                        vv_cube     = wuerfel.GetCube(parameterVV);
                    }


                    //CubeIdent
                    if (wj_cube != null)
                    {
                        // These dimension and ident objects are shared by every GetWert call,
                        // which overwrites their schema, number and time span on each read.
                        CubeDimensions dimensions = new CubeDimensions();
                        dimensions.Wertart  = CubeWertart.Saldo;
                        dimensions.Bereich  = CubeWertbereich.Saldo;
                        dimensions.Abgriff  = CubeWertabgriff.Monat;

                        CubeIdent ident = new CubeIdent();
                        ident.IdentType = CubeIdentType.BilanzPositionId;


                        // For each position: status text, current-year values, then prior years
                        // one level deeper each time, and finally the deviations from
                        // CalculationHelper.
                        for (int i = 0; i < listOfAuswertungsposition.Count; i++)
                        {
                            // Produces text such as "Kennzahl: 2.10 Umsatzerlöse (3/20)": schema,
                            // position number, a name cut to 30 characters, then the count.
                            _status2 = string.Format("Kennzahl: {0}.{1} {2} ({3}/{4})", listOfAuswertungsposition[i].Schema,
                                listOfAuswertungsposition[i].PositionNr, GetMaxBezeichnung(listOfAuswertungsposition[i].PositionName), i + 1, listOfAuswertungsposition.Count);
                            WaitFormHelper.ChangeDescription($"{_status1}\n{_status2}\n\nBitte haben Sie einen Moment Geduld ...");


                            // This new object is replaced at once by GetWert's result. Only
                            // selected fields are copied back, so the list element keeps all its
                            // other data.
                            Auswertungsposition position = new Auswertungsposition();

                            //Auswertung im Jahr
                            position = GetWert(listOfAuswertungsposition[i], ident, dimensions, wj_cube, periode);
                            listOfAuswertungsposition[i].Geschaeftsjahr       = position.Geschaeftsjahr;
                            listOfAuswertungsposition[i].GeschaeftsjahrTEuro  = position.GeschaeftsjahrTEuro;
                            listOfAuswertungsposition[i].TendencyYear         = position.TendencyYear;
                            listOfAuswertungsposition[i].QuoteJahr            = position.QuoteJahr;

                            // Sub-positions are read from the same cube and period as their
                            // parent.
                            if (listOfAuswertungsposition[i].UnterPositionen != null)
                            {
                                for (int index = 0; index < listOfAuswertungsposition[i].UnterPositionen.Count; index++)
                                {
                                    Auswertungsposition positionUP = new Auswertungsposition();

                                    //Auswertung im Jahr
                                    positionUP = GetWert(listOfAuswertungsposition[i].UnterPositionen[index], ident, dimensions, wj_cube, periode);
                                    listOfAuswertungsposition[i].UnterPositionen[index].Geschaeftsjahr            = positionUP.Geschaeftsjahr;
                                    listOfAuswertungsposition[i].UnterPositionen[index].GeschaeftsjahrTEuro       = positionUP.GeschaeftsjahrTEuro;
                                    listOfAuswertungsposition[i].UnterPositionen[index].TendencyYear              = positionUP.TendencyYear;
                                    listOfAuswertungsposition[i].UnterPositionen[index].QuoteJahr                 = positionUP.QuoteJahr;
                                }
                            }


                            // The prior year is read at the paired period vjPeriode. Its value,
                            // thousand-euro value and quote go into the prior-year fields; the
                            // tendency is not copied.
                            if (vj_cube != null)
                            {
                                //Auswertung Vorjahr
                                position = GetWert(listOfAuswertungsposition[i], ident, dimensions, vj_cube, vjPeriode);
                                listOfAuswertungsposition[i].GeschaeftsjahrVorjahr        = position.Geschaeftsjahr;
                                listOfAuswertungsposition[i].GeschaeftsjahrVorjahrTEuro   = position.GeschaeftsjahrTEuro;
                                listOfAuswertungsposition[i].QuoteVorjahr                 = position.QuoteJahr;

                                if (listOfAuswertungsposition[i].UnterPositionen != null)
                                {
                                    for (int index = 0; index < listOfAuswertungsposition[i].UnterPositionen.Count; index++)
                                    {
                                        Auswertungsposition positionUP = new Auswertungsposition();

                                        //Auswertung Vorjahr
                                        positionUP = GetWert(listOfAuswertungsposition[i].UnterPositionen[index], ident, dimensions, vj_cube, vjPeriode);
                                        listOfAuswertungsposition[i].UnterPositionen[index].GeschaeftsjahrVorjahr          = positionUP.Geschaeftsjahr;
                                        listOfAuswertungsposition[i].UnterPositionen[index].GeschaeftsjahrVorjahrTEuro     = positionUP.GeschaeftsjahrTEuro;
                                        listOfAuswertungsposition[i].UnterPositionen[index].QuoteVorjahr                   = positionUP.QuoteJahr;
                                    }
                                }


                                // The year before the prior year is read only when the prior-year
                                // cube exists, and it is read at the unshifted period.
                                if (vvj_cube != null)
                                {
                                    //Auswertung Vorvorjahr
                                    position = GetWert(listOfAuswertungsposition[i], ident, dimensions, vvj_cube, periode);
                                    listOfAuswertungsposition[i].GeschaeftsjahrVorvorjahr       = position.Geschaeftsjahr;
                                    listOfAuswertungsposition[i].GeschaeftsjahrVorvorjahrTEuro  = position.GeschaeftsjahrTEuro;
                                    listOfAuswertungsposition[i].QuoteVorvorjahr                = position.QuoteJahr;

                                    if (listOfAuswertungsposition[i].UnterPositionen != null)
                                    {
                                        for (int index = 0; index < listOfAuswertungsposition[i].UnterPositionen.Count; index++)
                                        {
                                            Auswertungsposition positionUP = new Auswertungsposition();

                                            //Auswertung Vorvorjahr
                                            positionUP = GetWert(listOfAuswertungsposition[i].UnterPositionen[index], ident, dimensions, vvj_cube, periode);
                                            listOfAuswertungsposition[i].UnterPositionen[index].GeschaeftsjahrVorvorjahr          = positionUP.Geschaeftsjahr;
                                            listOfAuswertungsposition[i].UnterPositionen[index].GeschaeftsjahrVorvorjahrTEuro     = positionUP.GeschaeftsjahrTEuro;
                                            listOfAuswertungsposition[i].UnterPositionen[index].QuoteVorvorjahr                    = positionUP.QuoteJahr;
                                        }
                                    }


                                    // The third earlier year fills only the value and
                                    // thousand-euro fields: no quote and no sub-positions.
                                    if (vv_cube != null)
                                    {
                                        //Auswertung Vor3
                                        position = GetWert(listOfAuswertungsposition[i], ident, dimensions, vv_cube, periode);
                                        listOfAuswertungsposition[i].GeschaeftsjahrVor3jahr       = position.Geschaeftsjahr;
                                        listOfAuswertungsposition[i].GeschaeftsjahrVor3jahrTEuro  = position.GeschaeftsjahrTEuro;
                                    }
                                }
                            }


                            //Abweichungen
                            listOfAuswertungsposition[i] = CalculationHelper.GetDifference(listOfAuswertungsposition[i]);
                        }
                    }
                }
            }
            return listOfAuswertungsposition;
        }

        /// <summary>
        /// Returns a new position holding only value, thousand-euro value, tendency and quote for
        /// one cube and period. Schema -1 returns an empty result without reading. A main value of
        /// zero leaves value and tendency at their defaults, but the quote is still read.
        /// </summary>
        private Auswertungsposition GetWert(Auswertungsposition position, CubeIdent ident, CubeDimensions dimensions, ICube cube, int periode)
        {
            Auswertungsposition result = new Auswertungsposition();
            decimal             wert   = 0;

            if (position.Schema != -1)
            {
                // The shared ident is changed here, so it always points at the last position read.
                ident.Schema   = (ulong)position.Schema;
                ident.Nummer   = (ulong)position.PositionNr;
                // Forces the inception-to-date time span on the shared dimensions before each
                // read.
                dimensions.Zeitraum = CubeZeitraum.ITD;

                if (ident != null && dimensions != null)
                {
                    // Period 0 never queries the cube, and its value is treated as zero.
                    if (periode == 0)
                        wert = 0;
                    else
                        cube.GetWert(out wert, ident, dimensions, Convert.ToUInt32(periode));
                    
                    if (wert != 0.0M)
                    {
                        // The value is rounded once here, and the non-percent branches round it
                        // again.
                        wert = CalculationHelper.GetRoundDecimal(wert);
                        if (!position.Prozent)
                        {
                            // A correction value flips the sign: 1500 becomes -1500, and the
                            // thousand-euro value is negated after its own rounding.
                            if (!position.KorrekturWert)
                            {
                                result.Geschaeftsjahr      = CalculationHelper.GetRoundDecimal(wert);
                                result.GeschaeftsjahrTEuro = CalculationHelper.RoundTEuro(wert);
                            }
                            else
                            {
                                result.Geschaeftsjahr      = CalculationHelper.GetRoundDecimal(wert * -1);
                                result.GeschaeftsjahrTEuro = CalculationHelper.RoundTEuro(wert) * -1;
                            }

                        }
                        else
                        {
                            // Percent positions store the rounded value times 100 in both fields,
                            // so 0.25 becomes 25 and no thousand-euro scaling applies.
                            result.Geschaeftsjahr      = CalculationHelper.GetRoundDecimal(wert * 100);
                            result.GeschaeftsjahrTEuro = CalculationHelper.GetRoundDecimal(wert * 100);
                        }

                        // The tendency comes from the rounded value before any sign flip or
                        // percent scaling.
                        result.TendencyYear = PositionHelper.PositionRenderer(wert, position.Tendency);
                    }
                }

                // The quote uses the same schema with the position's QuoteNr. Because GetWert
                // assigns its out value, wert is replaced whenever the period is not 0.
                ident.Nummer = (ulong)position.QuoteNr;

                if (periode != 0)
                    cube.GetWert(out wert, ident, dimensions, Convert.ToUInt32(periode));
                
                // A zero quote leaves QuoteJahr at its default.
                if (wert != 0.0M)
                    result.QuoteJahr = CalculationHelper.GetPercent(wert);
            }

            return result;
        }

        /// <summary>
        /// Builds cube parameters from the area and the end date of the given fiscal year, so every
        /// year shares the same area, circles and flags. A null booking state or empty
        /// consolidation string keeps the parameter's defaults.
        /// </summary>
        private CubeParameter GetCubeParameter(string bereich, IWirtschaftsjahr wj, string buchungszustand, int periode,
                                               string kumulierungskreise, Auswertungskreis auskreis, bool personenkontenumgliederung, bool unterkonten, int bilanzschema)
        {
            CubeParameter param = new CubeParameter(bereich, wj.Ende);

            if (buchungszustand != null)
            {
                param.BuchungszustandAbruf = GetBuchungszustand(buchungszustand);
            }

            // Period 14 is the only value that changes the parameter, and it switches on closing
            // entries.
            if (periode == 14)
            {
                param.Abschlussbuchungen = true;
            }

            param.Auswertungskreis = auskreis;

            if (kumulierungskreise != null && kumulierungskreise.Length > 0)
            {
                // Resolving consolidation clients needs the connection that the calling public
                // method keeps open.
                param.Kumulierungsmandanten = CreateKumulierungsMandanten(kumulierungskreise);
            }

            param.Personenkontenumgliederung = personenkontenumgliederung;
            param.Unterkonten                = unterkonten;
            param.Bilanzschema               = bilanzschema;

            return param;
        }

        /// <summary>
        /// Parses entries such as "K12|M7": the first character is a prefix and the rest the client
        /// number. The prefix K or k marks an office client, and any other prefix a regular one.
        /// Entries whose number does not parse, and clients not found, are skipped.
        /// </summary>
        private List<IMandant> CreateKumulierungsMandanten(string kumulierungsMandanten)
        {
            List<IMandant> result = new List<IMandant>();
            try
            {
                if (!string.IsNullOrEmpty(kumulierungsMandanten))
                {
                    string[] mandantList = kumulierungsMandanten.Split('|');
                    // Without an open connection the result is an empty list.
                    if (_connection != null)
                    {
                        foreach (string mandant in mandantList)
                        {
                            // An empty entry, as in "K12||M7", makes Substring throw. The catch
                            // below then ends the loop and keeps the clients found so far.
                            string kanzleiCheck = mandant.Trim().Substring(0, 1);

                            if (uint.TryParse(mandant.Trim().Substring(1), out uint mandNr))
                            {
                                IMandant cMand;
                                if (kanzleiCheck.ToUpper() == "K")
                                {
                                    cMand = GetKanzleiMandant(mandNr);
                                }
                                else
                                {
                                    cMand = GetMandant(mandNr);
                                }

                                if (cMand != null)
                                {
                                    result.Add(cMand);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only printed, and the partial list is still returned.
                Console.Write(ex);
            }

            return result;
        }

        /// <summary>
        /// Looks up an office client, or returns null when no connection is open.
        /// </summary>
        private IMandant GetKanzleiMandant(uint mandantNr)
        {
            return _connection != null ? _connection.GetMandant(mandantNr, true) : null;
        }

        /// <summary>
        /// Looks up a regular client, or returns null when no connection is open.
        /// </summary>
        private IMandant GetMandant(uint mandantNr)
        {
            return _connection != null ? _connection.GetMandant(mandantNr, false) : null;
        }

        /// <summary>
        /// "1" selects provisional bookings only, "2" final ones only, and any other text,
        /// including a null string, selects all.
        /// </summary>
        private CubeParameter.Buchungszustand GetBuchungszustand(string buchungszustand)
        {
            switch (buchungszustand)
            {
                case "1":
                    return CubeParameter.Buchungszustand.Nur_Vorlaeufige;

                case "2":
                    return CubeParameter.Buchungszustand.Nur_Endgueltige;

                default:
                    return CubeParameter.Buchungszustand.Alle;
            }
        }

        /// <summary>
        /// Attaches account-level sub-positions to ausgangsPosition from a BWA for the given fiscal
        /// year and period, and returns that same object. If the schema or evaluation type is 0,
        /// nothing is loaded and the position is returned unchanged.
        /// </summary>
        public Auswertungsposition GetListAuswertungsUnterPosition(IWirtschaftsjahr wj, int periode, int bwaSchema, int auswertungsArt, Auswertungsposition ausgangsPosition)
        {
            if (bwaSchema != 0 && auswertungsArt != 0)
            {
                // The schema is looked up by its number as text.
                AuswSchemaInfos aswInfos   = wj.GetBwaSchema(bwaSchema.ToString());
                BwaInfoParameter parameter = wj.GetDefaultBwaParameter(aswInfos);
                // The requested period replaces the default period of the BWA parameters.
                parameter.Periode = periode;

                IBwaInfo bwaInfo = wj.LoadInfo(parameter);

                // The first call fills the cache with the positions of this evaluation type, but
                // only if the BWA loaded.
                if (_listBwaArtKeyValuePairs == null)
                {
                    if (bwaInfo != null)
                    {
                        List<IAuswPosition> listOfAuswPosition =
                            new List<IAuswPosition>(bwaInfo.GetBwaPositionen(bwaInfo.GetAuswertungsart(auswertungsArt.ToString())));
                        KeyValuePair<int, List<IAuswPosition>> keyValPair =
                            new KeyValuePair<int, List<IAuswPosition>>(auswertungsArt, listOfAuswPosition);
                        _listBwaArtKeyValuePairs = new List<KeyValuePair<int, List<IAuswPosition>>> { keyValPair };
                    }
                }
                else
                {
                    // Looks through the cache for an entry with this evaluation type.
                    bool checkIfExist = false;
                    foreach (KeyValuePair<int, List<IAuswPosition>> valuePair in _listBwaArtKeyValuePairs)
                    {
                        if (valuePair.Key == auswertungsArt)
                            checkIfExist = true;

                        if (checkIfExist)
                            break;
                    }

                    // Positions are loaded again only when this evaluation type is not yet in the
                    // cache.
                    if (!checkIfExist)
                    {
                        if (bwaInfo != null)
                        {
                            List<IAuswPosition> listOfAuswPosition =
                                new List<IAuswPosition>(bwaInfo.GetBwaPositionen(bwaInfo.GetAuswertungsart(auswertungsArt.ToString())));
                            KeyValuePair<int, List<IAuswPosition>> keyValPair =
                                new KeyValuePair<int, List<IAuswPosition>>(auswertungsArt, listOfAuswPosition);
                            _listBwaArtKeyValuePairs = new List<KeyValuePair<int, List<IAuswPosition>>>();
                            _listBwaArtKeyValuePairs.Add(keyValPair);
                        }
                    }
                }

                // Positions come from the cache, while accounts and their amounts come from the
                // BWA loaded in this call.
                if (_listBwaArtKeyValuePairs != null && bwaInfo != null)
                {
                    IAuswInfo                result = null;
                    // The same BWA object is used through IAuswInfo to list the accounts of a
                    // position.
                    result = (IAuswInfo)bwaInfo;

                    foreach (KeyValuePair<int, List<IAuswPosition>> valuePair in _listBwaArtKeyValuePairs)
                    {
                        if (valuePair.Key == auswertungsArt)
                        {
                            foreach (IAuswPosition item in valuePair.Value)
                            {
                                // A BWA position matches when its number equals the requested
                                // sub-position number, for example 1040.
                                if ((int)item.Position == ausgangsPosition.UnterPositionNr)
                                {
                                    List<Auswertungsposition> listOfUnterPositions = new List<Auswertungsposition>();

                                    Auswertungsposition listUnterPos = new Auswertungsposition();
                                    listUnterPos.PositionName = item.Bezeichnung;
                                    listUnterPos.PositionNr = (int)item.Position;

                                    // The evaluation type is resolved again for each matching
                                    // position, to list its accounts.
                                    Auswertungsart artGewaehlt = bwaInfo.GetAuswertungsart(auswertungsArt.ToString());

                                    IEnumerable<KontenInfo> kontenZurPosition = result.GetKontenZurPosition(item, artGewaehlt);
                                    foreach (KontenInfo kontInfo in kontenZurPosition)
                                    {
                                        Auswertungsposition listUnterKon = new Auswertungsposition();

                                        // Each account becomes a sub-position numbered by its
                                        // account number.
                                        listUnterKon.PositionNr = (int)kontInfo.Konto;
                                        listUnterKon.PositionName = kontInfo.Bezeichnung;

                                        for (int index = 0; index < kontInfo.Werte.Count; index++)
                                        {
                                            // Werte is read by fixed slots: 0 to 3 hold month
                                            // value, prior-year month, deviation and percent; 4 to
                                            // 7 hold the year-to-date counterparts. At least eight
                                            // entries are needed. The thousand-euro fields are the
                                            // slot amounts passed through RoundTEuro.
                                            listUnterKon.Monat                         = kontInfo.Werte[0].Betrag;
                                            listUnterKon.MonatTEuro                    = CalculationHelper.RoundTEuro(kontInfo.Werte[0].Betrag);
                                            listUnterKon.MonatVorjahr                  = kontInfo.Werte[1].Betrag;
                                            listUnterKon.MonatVorjahrTEuro             = CalculationHelper.RoundTEuro(kontInfo.Werte[1].Betrag);
                                            listUnterKon.MonatAbweichung               = kontInfo.Werte[2].Betrag;
                                            listUnterKon.MonatAbweichungProzent        = kontInfo.Werte[3].Betrag;
                                            listUnterKon.Geschaeftsjahr                = kontInfo.Werte[4].Betrag;
                                            listUnterKon.GeschaeftsjahrTEuro           = CalculationHelper.RoundTEuro(kontInfo.Werte[4].Betrag);
                                            listUnterKon.GeschaeftsjahrVorjahr         = kontInfo.Werte[5].Betrag;
                                            listUnterKon.GeschaeftsjahrVorjahrTEuro    = CalculationHelper.RoundTEuro(kontInfo.Werte[5].Betrag);
                                            listUnterKon.GeschaeftsjahrAbweichung      = kontInfo.Werte[6].Betrag;
                                            listUnterKon.GeschaeftsjahrAbweichungTEuro = CalculationHelper.RoundTEuro(kontInfo.Werte[6].Betrag);
                                            listUnterKon.GeschaeftsjahrAbweichungProzent = kontInfo.Werte[7].Betrag;

                                            // Slots 8 and 9 hold the quotes when present;
                                            // otherwise the quotes are set to 0.
                                            if (kontInfo.Werte.Count > 8)
                                                listUnterKon.QuoteJahr = kontInfo.Werte[8].Betrag;
                                            else
                                                listUnterKon.QuoteJahr = 0;

                                            if (kontInfo.Werte.Count > 9)
                                                listUnterKon.QuoteVorjahr = kontInfo.Werte[9].Betrag;
                                            else
                                                listUnterKon.QuoteVorjahr = 0;
                                        }

                                        listOfUnterPositions.Add(listUnterKon);
                                    }
                                    // Each matching BWA position replaces the sub-position list,
                                    // so if several positions share the number, the last one wins.
                                    ausgangsPosition.UnterPositionen = listOfUnterPositions;
                                }
                            }
                        }
                    }
                }
            }

            // The passed object is returned in every case, changed or not.
            return ausgangsPosition;
        }

        /// <summary>
        /// Es wird der Rückgabe String für ein Abweichendes WJ zusammengestellt
        /// </summary>
        /// <param name="wjBeginn">Beginnt das WJ</param>
        /// <param name="wjEnde">Enden das WJ</param>
        /// <returns></returns>
        public string GetAbweichenWJString(DateTime wjBeginn, DateTime wjEnde)
        {
            //Derzeit werden nur Wirtschaftsjahre mit max 14 Monate ausgerechnet
            //Wenn späfter mal mehr mehr Monate für ein WJ erlaub sind muss hier eine weitere aufbsplittung stattfinden
            //Jahr1 = Jahr des Beginns "01.05.2017"
            //Jahr2 = (Beginn + 11 Monate)
            //Wenn darauß die Jahreszahl Jahr1 = Jahr2 ist dann wird nur ein Jahr angezeigt ansonsten der Bereich
            if (wjBeginn.Year.Equals(wjEnde.Year))
            {
                //Eine "Kopie" von dem Datum ("wjBeginn") und da was drauf rechnen
                //Gucken nach dem Jahr dann bekommen wir ein Jahr
                //Sonst sind es zwei Jahre
                DateTime wjBeginnTbc = new DateTime(wjBeginn.Ticks);
                // Example: a start of 01.05.2017 and an end of 31.12.2017 share a year, but adding
                // 11 months gives 01.04.2018, so the label is "2017/18". A start of 01.01.2017
                // gives 01.12.2017 and the label "2017".
                wjBeginnTbc = wjBeginnTbc.AddMonths(11);

                // When the year still matches the end year after 11 months, the single end year is
                // shown. Otherwise the start year and the two-digit year of the shifted date are
                // shown.
                if (wjBeginnTbc.Year.Equals(wjEnde.Year))
                    return wjEnde.Year.ToString();
                else
                    return wjBeginn.ToString("yyyy") + "/" + wjBeginnTbc.ToString("yy");
            }
            else
                return wjBeginn.ToString("yyyy") + "/" + wjEnde.ToString("yy");
        }

        /// <summary>
        /// Closes and disposes the connection, then clears the field so the next GetConnection
        /// opens a new one, of whichever type its flag asks for. When no connection is open, it
        /// does nothing.
        /// </summary>
        private void CloseConnection()
        {
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }
    }
}
