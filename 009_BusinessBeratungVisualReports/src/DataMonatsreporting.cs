/*
 * Builds monthly reports (MonatsReporting) through WeldeViaPreparation, which returns a list of
 * variants, and selects one of them into the serialized Data property. The build methods parse
 * string arguments, call CreateWeldeViaReport with the instance's filter properties and choose a
 * variant by its WithWwwBwa flag; the www path also weighs period and per-report metadata. After a
 * successful build they can push portal tiles through UpdateTile, which reads Data. The
 * CreateMonatsreportingWww overloads only set Vorbehaltstext and the tile flags and then delegate
 * to the eight-argument version, which reads those properties. The configure and preview methods
 * build the list with an extra trailing true argument and hand the chosen report to a
 * ConfiguratorForm. Every method that builds reports closes its connection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Business.Beratung.VisualReports.Business;
using Business.Beratung.VisualReports.Model;
using System.Runtime.Serialization;
using Common.Business.Global.PortalTileHelper;
using WeldeVia.Definitions;
using Business.Beratung.VisualReports.Popups;
using System.Configuration;
using System.Globalization;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Configurator;
using WeldeVia.Definitions.Fibu;

namespace Business.Beratung.VisualReports
{
    /// <summary>
    /// Only name, name2 and Data carry DataMember; the variant list, the flags and the filters are
    /// not serialized.
    /// </summary>
    [DataContract]
    public class DataMonatsreporting
    {
        [DataMember]
        public string name = "Mobile Report";
        [DataMember]
        public string name2 = "Monatsreporting";
        [DataMember]
        public MonatsReporting Data { get; set; }
        /// <summary>
        /// Holds every variant from the most recent build; SetWithoutWww chooses from it, so it
        /// stays null until a build method has run.
        /// </summary>
        public List<MonatsReporting> ListOfMonatsreporting { get; set; }
        /// <summary>
        /// Write-only from outside; it is passed into every CreateWeldeViaReport call and, for
        /// non-Dorrinex, also onto the chart tiles in UpdateTile.
        /// </summary>
        public string Kumulierungskreise { private get;  set; }
        public string Buchungszustand { private get;  set; }
        public int BWARahmenID { get; set; }
        /// <summary>
        /// Set by the www overloads, by GetMRConfiguration and by PreviewMonatsreporting; the
        /// eight-argument www method turns null into an empty string before building.
        /// </summary>
        public string Vorbehaltstext { get; private set;}
        /// <summary>
        /// Passed through to every portal tile call; the ten-argument www overload forces it to
        /// false.
        /// </summary>
        public bool UpdateTileImmediately { get; set; }
        /// <summary>
        /// Only the www overloads set it from strings; when it is true, a build that found a report
        /// pushes tiles through UpdateTile.
        /// </summary>
        public bool UpdateTiles { get; private set; }
        /// <summary>
        /// Gesellschaftstyp
        /// </summary>
        public BilanzSchemaGesellschaftstyp Gesellschaftstyp { get; set; }
        /// <summary>
        /// Personenkonteneinzelausw.
        /// </summary>
        public bool Personenkontenumgliederung { get; set; }
        /// <summary>
        /// Unterkontensplitting
        /// </summary>
        public bool Unterkonten { get; set; }
        /// <summary>
        /// Kontentaxonomie
        /// </summary>
        public bool KontenTaxonomieNutzen { get; set; }

        /// <summary>
        /// BWARahmenID -1 then reaches CreateWeldeViaReport and the non-Dorrinex chart tiles unless
        /// a caller sets another value.
        /// </summary>
        public DataMonatsreporting()
        {
            // Initialvorgabe für Monatsreporting ohne BwaRahmen, ohne www-Bwa
            BWARahmenID = -1;
        }

        /// <summary>
        /// Builds with the www flag false and an empty Sonstiges text, then keeps the last variant
        /// with WithWwwBwa true. Because erloese, ausgaben and saldo are fixed "0" strings, the
        /// year, month and cash-limit arguments are always 0.
        /// </summary>
        public bool CreateMonatsreporting(string dorrinex, string kanzlei, string mandant, string periode, string jahr, string variante, string buchungskreise)
        {
            bool result = false;
            // A new connection is opened for each call and closed in finally, even when parsing
            // throws.
            WeldeViaPreparation connection = new WeldeViaPreparation();
            try
            {
                string erloese = "0";
                string ausgaben = "0";
                string saldo = "0";
                string gd = " ";
                bool ohnebwa = false;
                bool isKanzlei = false;

                bool isDorrinex = true;
                int mdt = 1;
                int mPerBis = 1;
                DateTime wj = DateTime.Now;
                Decimal bargeldmax = 0;
                int jahrwwwbwa = 0;
                int monatwwwbwa = 0;
                string sonstiges = "";
                try
                {
                    isDorrinex = Convert.ToBoolean(dorrinex);
                    isKanzlei = Convert.ToBoolean(kanzlei);            // Kana nicht true und Rolle true, 
                    // Convert.ToInt32 returns 0 for null and throws on non-numeric text; the same
                    // holds for periode.
                    mdt = Convert.ToInt32(mandant);
                    mPerBis = Convert.ToInt32(periode);
                    bargeldmax = Convert.ToDecimal(saldo);
                    jahrwwwbwa = Convert.ToInt32(erloese);
                    monatwwwbwa = Convert.ToInt32(ausgaben);
                }
                catch (Exception)
                {
                    throw;
                }
                try
                {
                    // The year is read with the invariant culture, month first for slash formats;
                    // a failure becomes a generic message without the original exception.
                    wj = Convert.ToDateTime(jahr, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    throw new Exception("Wirtschaftsjahr stimmt die Formatierung nicht");
                }
                ListOfMonatsreporting = connection.CreateWeldeViaReport(isDorrinex, isKanzlei, mdt, mPerBis, wj, buchungskreise, Kumulierungskreise, variante, Buchungszustand, gd, bargeldmax, 
                                                                        jahrwwwbwa, monatwwwbwa, BWARahmenID, ohnebwa, sonstiges, Gesellschaftstyp, 
                                                                        Personenkontenumgliederung, Unterkonten, KontenTaxonomieNutzen);
                Data = null;
                if (ListOfMonatsreporting.Count!=0)
                {
                    // The loop never breaks, so when several variants match, the last one wins;
                    // for example, flags true, false, true select the third.
                    foreach (var monatsreport in ListOfMonatsreporting)
                    {
                        if (monatsreport.WithWwwBwa)
                        {
                            Data = monatsreport;
                        }
                    }
                }
                // Data is reset before the selection, so only a report from this call can make
                // the result true.
                if (Data != null)
                {
                    result = true;
                }
                // This method never sets UpdateTiles itself, so the value comes from an earlier
                // www-overload call; the connection is closed before the tile update and then
                // again in finally.
                if (UpdateTiles && Data != null)
                {
                    connection.CloseConnection();
                    // The library argument is null here, and UpdateTile reads Data, which the
                    // condition above has already checked.
                    UpdateTile(mPerBis, mdt, wj, buchungskreise, isDorrinex, isKanzlei, null);    // gem Setting aktualisiert ggf https
                }

            } finally
            {
                connection.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Stores the text, with null or empty becoming empty, and then delegates; the
        /// eight-argument version reads the text from the property rather than from a parameter.
        /// </summary>
        public bool CreateMonatsreportingWww(string dorrinex, string kanzlei, string mandant, string periode, string jahr, string variante, string buchungskreise, string www, string vorbehaltstext)
        {
            // In der OLD kann ein Str null kommen bei der Konvertierung, in NEW kann hier dann jetzt nie null kommen!
            // Einfach die Vorbelegung löschen, dann ggf. Error (jedoch ist das erste Feld ein NOT NULL)
            if (string.IsNullOrEmpty(vorbehaltstext))
            {
                Vorbehaltstext = "";
            }
            else
            {
                Vorbehaltstext = vorbehaltstext;
            }
             return CreateMonatsreportingWww(dorrinex, kanzlei, mandant, periode, jahr, variante, buchungskreise, www);
        }

        /// <summary>
        /// Sets UpdateTiles from the string and forces UpdateTileImmediately false, then goes
        /// through the nine-argument overload so that Vorbehaltstext is set too; text other than
        /// true or false throws.
        /// </summary>
        public bool CreateMonatsreportingWww(string dorrinex, string kanzlei, string mandant, string periode, string jahr, string variante, string buchungskreise, string www, string vorbehaltstext, string updateTile)
        {
            try
            {
                UpdateTiles = Convert.ToBoolean(updateTile);
                //deprecated
                UpdateTileImmediately = false;
            }
            catch (Exception)
            {
                throw;
            }
            return CreateMonatsreportingWww(dorrinex, kanzlei, mandant, periode, jahr, variante, buchungskreise, www, vorbehaltstext);
        }

        /// <summary>
        /// Same chain as the ten-argument overload, except that UpdateTileImmediately is taken from
        /// the caller as well.
        /// </summary>
        public bool CreateMonatsreportingWww(string dorrinex, string kanzlei, string mandant, string periode, string jahr, string variante, string buchungskreise, string www, string vorbehaltstext, string updateTiles, string updateTileImmediately)
        {
            try
            {
                UpdateTileImmediately = Convert.ToBoolean(updateTileImmediately);
                UpdateTiles = Convert.ToBoolean(updateTiles);
            }
            catch (Exception)
            {
                throw;
            }
            return CreateMonatsreportingWww(dorrinex, kanzlei, mandant, periode, jahr, variante, buchungskreise, www, vorbehaltstext);
        }
        /// <summary>
        /// Unlike CreateMonatsreporting, it passes Vorbehaltstext to the builder and selects a
        /// variant by a rule that depends on the www flag, on per-report metadata and on the
        /// period.
        /// </summary>
        public bool CreateMonatsreportingWww(string dorrinex, string kanzlei, string mandant, string periode, string jahr, string variante, string buchungskreise, string www)
        {
            bool result = false;
            WeldeViaPreparation connection = new WeldeViaPreparation();
            try
            {
                string erloese = "0";
                string ausgaben = "0";
                string saldo = "0";
                string gd = " ";
                bool ohnebwa = false;
                bool mitwww = false;
                // Vorbelegung, falls aus altem Monatsreporting, wegen OldNew
                if (string.IsNullOrEmpty(Vorbehaltstext))
                {
                    Vorbehaltstext = "";
                }
                try
                {
                    // A conversion error is written to the console, using the inner exception's
                    // message if there is one, and is then rethrown unchanged.
                    mitwww = Convert.ToBoolean(www);
                }
                catch (Exception ex)
                {
                    Console.WriteLine((ex.InnerException ?? ex).Message.ToString());
                    throw;
                }
                // ohnebwa starts from the caller's www flag and is the value handed to
                // CreateWeldeViaReport before the selection loop runs.
                if (mitwww)
                {
                    ohnebwa = true;
                }

                bool isKanzlei = false;
                bool isDorrinex = true;
                int mdt = 1;
                int mPerBis = 1;
                DateTime wj = DateTime.Now;
                Decimal bargeldmax=0;
                int jahrwwwbwa = 0;
                int monatwwwbwa = 0;
                try
                {
                    isDorrinex= Convert.ToBoolean(dorrinex);
                    isKanzlei = Convert.ToBoolean(kanzlei);     // Kana nicht true und Rolle true, 
                    mdt = Convert.ToInt32(mandant);
                    mPerBis = Convert.ToInt32(periode);
                    bargeldmax = Convert.ToDecimal(saldo);
                    jahrwwwbwa = Convert.ToInt32(erloese);
                    monatwwwbwa = Convert.ToInt32(ausgaben);
                }
                catch (Exception)
                {
                    throw;
                }
                try
                {
                    wj = Convert.ToDateTime(jahr, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    throw new Exception("Wirtschaftsjahr stimmt die Formatierung nicht");
                }
                ListOfMonatsreporting = connection.CreateWeldeViaReport(isDorrinex, isKanzlei, mdt, mPerBis, wj, 
                                                                        buchungskreise, Kumulierungskreise, variante, Buchungszustand, gd, 
                                                                        bargeldmax, jahrwwwbwa, monatwwwbwa, BWARahmenID, ohnebwa, Vorbehaltstext, 
                                                                        Gesellschaftstyp, Personenkontenumgliederung, Unterkonten, KontenTaxonomieNutzen);

                // Resetting Data means an empty list or no matching variant yields false rather
                // than a report left over from an earlier call.
                Data = null;
                if (ListOfMonatsreporting.Count!=0)
                {
                    foreach (var monatsreport in ListOfMonatsreporting)
                    {
                        // When a report's metadata has configureConfiguration set, its wwwBWA
                        // value overrides ohnebwa; ohnebwa is not reset, so the override also
                        // applies to the reports after it in the loop.
                        if (monatsreport.KopfDaten != null && monatsreport.KopfDaten.metadata != null && monatsreport.KopfDaten.metadata.configureConfiguration)
                        {
                            ohnebwa = monatsreport.KopfDaten.metadata.wwwBWA;
                        }
                        // With ohnebwa true, a period above 11 picks a variant without www-BWA and
                        // a period up to 11 picks one with it; with ohnebwa false it picks one
                        // without. For example, www "true", periode "12" and flags true, false
                        // select the second.
                        if (ohnebwa)
                        {
                            if (mPerBis > 11)
                            {
                                if (!monatsreport.WithWwwBwa)
                                {
                                    Data = monatsreport;
                                }
                            }
                            else
                            {
                                if (monatsreport.WithWwwBwa)
                                {
                                    Data = monatsreport;
                                }
                            }
                        }
                        else
                        {
                            if (!monatsreport.WithWwwBwa)
                            {
                                Data = monatsreport;
                            }                            
                        }
                    }
                }
                if (Data != null)
                {
                    result = true;
                }
                if (UpdateTiles && Data != null)
                {
                    connection.CloseConnection();
                    UpdateTile(mPerBis, mdt, wj, buchungskreise, isDorrinex, isKanzlei, null);         // gem Setting aktualisiert ggf https
                }
            }
            finally
            {
                connection.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Returns true only when a report was found and the dialog ended with OK or Cancel; Data
        /// is replaced by the configuration pick even when that pick is null.
        /// </summary>
        public bool ConfigureMonatsreporting(string dorrinex, string kanzlei, string mandant, string periode, string jahr, string variante, string buchungskreise, string www)
        {
            bool result = false;
            bool isKanzlei = false;
            bool isDorrinex = true;
            int mdt = 1;
            try
            {
                isDorrinex = Convert.ToBoolean(dorrinex);
                isKanzlei = Convert.ToBoolean(kanzlei);
                mdt = Convert.ToInt32(mandant);
            }
            catch (Exception)
            {
                throw;
            }
            // Only dorrinex, kanzlei and mandant are parsed here; periode, jahr and www are parsed
            // inside GetConfigurationData.
            Data = GetConfigurationData(isDorrinex, isKanzlei, mdt, periode, jahr, variante, buchungskreise, www);

            if (Data != null)
            {
                // The configuration takes its description from the chosen report and carries the
                // parsed client number and both flags.
                var config = new MRConfiguration(Data.Bezeichnung, Data, mdt, isKanzlei, isDorrinex);
                var kanzleiConfiguratorWindow = new ConfiguratorForm(config, null, false);
                kanzleiConfiguratorWindow.ShowDialog();
                if (kanzleiConfiguratorWindow.DialogResult == System.Windows.Forms.DialogResult.OK
                    || kanzleiConfiguratorWindow.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    result= true;
                }
            }
            return result;
        }

        /// <summary>
        /// Parses period, www flag and year and builds the list with mitwww and a trailing true. It
        /// prefers the last variant with www-BWA and otherwise falls back to the last one without;
        /// ListOfMonatsreporting is overwritten along the way.
        /// </summary>
        private MonatsReporting GetConfigurationData(bool dorrinex, bool kanzlei, int mandant, string periode, string jahr, string variante, string buchungskreise, string www)
        {
            // This local shadows the Data property, which the method leaves alone; it starts as
            // null, so an empty list returns null.
            MonatsReporting Data = null;
            WeldeViaPreparation connection = new WeldeViaPreparation();

            try
            {
                string erloese = "0";
                string ausgaben = "0";
                string saldo = "0";
                string gd = " ";
                bool mitwww = false;
                int mPerBis = 1;
                DateTime wj = DateTime.Now;
                decimal bargeldmax=0;
                int jahrwwwbwa = 0;
                int monatwwwbwa = 0;
                try
                {
                    mPerBis = Convert.ToInt32(periode);
                    mitwww = Convert.ToBoolean(www);
                    bargeldmax = Convert.ToDecimal(saldo);
                    jahrwwwbwa = Convert.ToInt32(erloese);
                    monatwwwbwa = Convert.ToInt32(ausgaben);
                }
                catch (Exception)
                {
                    throw;
                }
                try
                {
                    wj = Convert.ToDateTime(jahr, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    throw new Exception("Wirtschaftsjahr stimmt die Formatierung nicht");
                }
                // Here the www flag goes straight into the ohnebwa position, and no metadata or
                // period rule is applied afterwards.
                ListOfMonatsreporting = connection.CreateWeldeViaReport(dorrinex, kanzlei, mandant, mPerBis, wj, buchungskreise, Kumulierungskreise, variante, Buchungszustand, gd, 
                                                                        bargeldmax, jahrwwwbwa, monatwwwbwa, BWARahmenID, mitwww, Vorbehaltstext,
                                                                        Gesellschaftstyp, Personenkontenumgliederung, Unterkonten, KontenTaxonomieNutzen, true);
                if (ListOfMonatsreporting.Count!=0)
                {
                    foreach (var monatsreport in ListOfMonatsreporting)
                    {
                        if (monatsreport.WithWwwBwa)
                        {
                            Data = monatsreport;
                        }
                    }
                    // With flags false, false the first loop finds nothing and the fallback
                    // selects the second; with false, true the first loop already selects the
                    // second.
                    if (Data == null)
                    {
                        foreach (var monatsreport in ListOfMonatsreporting)
                        {
                            if (!monatsreport.WithWwwBwa)
                            {
                                Data = monatsreport;
                            }
                        }
                    }
                }
            }
            finally
            {
                connection.CloseConnection();
            }
            return Data;

        }

        /// <summary>
        /// Like ConfigureMonatsreporting but without a dialog; it also replaces Data and returns
        /// null when no report was found. A null vorbehaltstext keeps the stored text, while an
        /// empty one replaces it.
        /// </summary>
        public MRConfiguration GetMRConfiguration(string dorrinex, string kanzlei, string mandant, string periode, string jahr, string variante, string buchungskreise, string www, string vorbehaltstext)
        {
            MRConfiguration config = null;
            bool isKanzlei = false;
            bool isDorrinex = true;
            int mdt = 1;
            try
            {
                isDorrinex = Convert.ToBoolean(dorrinex);
                isKanzlei = Convert.ToBoolean(kanzlei);
                mdt = Convert.ToInt32(mandant);
            }
            catch (Exception)
            {
                throw;
            }
            if (vorbehaltstext !=null)
            {
                Vorbehaltstext = vorbehaltstext;
            }
            Data = GetConfigurationData(isDorrinex, isKanzlei, mdt, periode, jahr, variante, buchungskreise, www);
            if (Data != null)
            {
                config = new MRConfiguration(Data.Bezeichnung, Data, mdt, isKanzlei, isDorrinex);
            }
            return config;
        }

        /// <summary>
        /// Returns true when a www-BWA variant was found; it never updates tiles, and a null
        /// vorbehaltstext keeps the text already stored.
        /// </summary>
        public bool PreviewMonatsreporting(string dorrinex, string kanzlei, string mandant, string periode, string jahr, string variante, string buchungskreise, string www, string vorbehaltstext)
        {
            bool result = false;
            WeldeViaPreparation connection = new WeldeViaPreparation();
            // IsPreview is set before CreateWeldeViaReport so that it applies to this build.
            connection.IsPreview = true;
            // Only a non-null text replaces the stored one; an empty string does replace it.
            if (vorbehaltstext != null)
            {
                Vorbehaltstext = vorbehaltstext;
            }
            try
            {
                string erloese = "0";
                string ausgaben = "0";
                string saldo = "0";
                string gd = " ";
                bool isKanzlei = false;
                bool isDorrinex = true;
                int mdt = 1;
                int mPerBis = 1;
                DateTime wj = DateTime.Now;
                Decimal bargeldmax=0;
                int jahrwwwbwa = 0;
                int monatwwwbwa = 0;
                bool mitwww = false;
                try
                {
                    isDorrinex = Convert.ToBoolean(dorrinex);
                    isKanzlei = Convert.ToBoolean(kanzlei);     // Kana nicht true und Rolle true, 
                    mdt = Convert.ToInt32(mandant);
                    mPerBis = Convert.ToInt32(periode);
                    mitwww = Convert.ToBoolean(www);
                    bargeldmax = Convert.ToDecimal(saldo);
                    jahrwwwbwa = Convert.ToInt32(erloese);
                    monatwwwbwa = Convert.ToInt32(ausgaben);
                }
                catch (Exception)
                {
                    throw;
                }
                try
                {
                    wj = Convert.ToDateTime(jahr, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    throw new Exception("Wirtschaftsjahr stimmt die Formatierung nicht");
                }
                // Selection here ignores metadata and period and takes only the last report with
                // www-BWA; without one, Data stays null.
                ListOfMonatsreporting = connection.CreateWeldeViaReport(isDorrinex, isKanzlei, mdt, mPerBis, wj, buchungskreise, Kumulierungskreise, variante, Buchungszustand, gd, bargeldmax, 
                                                                        jahrwwwbwa, monatwwwbwa, BWARahmenID, mitwww, Vorbehaltstext,
                                                                        Gesellschaftstyp, Personenkontenumgliederung, Unterkonten, KontenTaxonomieNutzen, true);
                // Reset so that a preview without a matching variant reports false instead of
                // keeping an earlier Data.
                Data = null;
                if (ListOfMonatsreporting.Count!=0)
                {
                    foreach (var monatsreport in ListOfMonatsreporting)
                    {
                        if (monatsreport.WithWwwBwa)
                        {
                            Data = monatsreport;
                        }
                    }
                }
                if (Data != null)
                {
                    result = true;
                }
            } finally
            {
                connection.CloseConnection();
            }

            return result;
        }
        /// <summary>
        /// Calls PreviewMonatsreporting only when ToDebug says to generate data and ignores its
        /// return value; the Data check below takes its place.
        /// </summary>
        public bool PreviewMonatsreporting2(string dorrinex, string kanzlei, string mandant, string periode, string jahr, string variante, string buchungskreise, string www, string vorbehaltstext)
        {
            var result = false;

            var isDorrinex = Convert.ToBoolean(dorrinex);
            var configurationFilePath = GetReportFile(isDorrinex);
            var skipReportGeneration = ToDebug.SkipReportGeneration();
            var generateData = ToDebug.GenerateData(skipReportGeneration, isDorrinex, configurationFilePath);

            if (generateData)
            {
                PreviewMonatsreporting(dorrinex, kanzlei, mandant, periode, jahr, variante, buchungskreise, www, vorbehaltstext);
            }
            // Without generated data the existing file is opened even when Data is null;
            // non-Dorrinex callers get true without a dialog.
            if (Data != null || (!generateData))
            {
                if (isDorrinex)
                {
                    // mandant and kanzlei are parsed again here, outside any try, because the
                    // values parsed in PreviewMonatsreporting are local to it.
                    int mdt = Convert.ToInt32(mandant);
                    bool isKanzlei = Convert.ToBoolean(kanzlei);
                    
                    // The configuration is built with Dorrinex true, matching this branch, and an
                    // empty description.
                    var configurator = generateData
                        ? new ConfiguratorForm(new MRConfiguration(string.Empty, Data, mdt, isKanzlei, true), null, true)
                        : ConfiguratorForm.CreateForExistingFile(configurationFilePath);

                    configurator.ShowDialog();
                    // OK and Cancel both count as success; any other result leaves result false
                    // and skips the file deletion.
                    if (configurator.DialogResult == System.Windows.Forms.DialogResult.OK
                        || configurator.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // The generated file is removed only when generation was not skipped.
                        if (!skipReportGeneration)
                        {
                            configurator.DeleteGeneratedFile();
                        }
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Same path rule as in the year-end class but with the monthly report file name, which is
        /// appended by plain string concatenation.
        /// </summary>
        private static string GetReportFile(bool isDorrinex)
        {
            return isDorrinex
                ? Path.Combine(ConfiguratorHelper.GetDorrinexDestination(),
                    Constants.MobileReportsAppPath()) + Constants.MobileReportsFilename()
                : null;
        }

        /// <summary>
        /// Always returns the string "True", whatever the state of the instance.
        /// </summary>
        public string GetWWBWASatus()
        {
            return bool.TrueString;
        }

        /// <summary>
        /// Acts only when the last build produced at least two variants and picks the last one
        /// whose WithWwwBwa differs from the argument, so true selects a variant without www-BWA.
        /// With one or no variants Data is unchanged, and a null list throws
        /// NullReferenceException.
        /// </summary>
        public void SetWithoutWww(bool ohneWww)
        {
            if (ListOfMonatsreporting.Count>1)
            {
                foreach (var monatsreport in ListOfMonatsreporting)                {
                    if (monatsreport.WithWwwBwa != ohneWww)
                    {
                        Data = monatsreport; 
                    }
                }
            }
        }

        /// <summary>
        /// The first tile always uses Data.PortalTileJSON dated the first day of Data.Jahr and
        /// KopfDaten.AktuelleMonat, so Data and its KopfDaten must be set; for example, month 5
        /// gives the first of May, and a month outside 1 to 12 makes the DateTime constructor
        /// throw.
        /// </summary>
        public bool UpdateTile(int periode, int mandantnummer, DateTime jahr, string buchungskreis, bool dorrinex, bool isKanzlei, IBOLibrary library)
        {
            // The wait form's caption and description are set before it is shown, so they appear
            // from the start.
            WaitFormHelper.caption = "Portalgrafiken werden aktualisiert.";
            WaitFormHelper.description = "Bitte haben Sie einen Moment Geduld ...";
            

            try
            {
                WaitFormHelper.ShowWaitForm();
                UpdatePortalTile updatePortalTile = new UpdatePortalTile();
                updatePortalTile.UpdateCustomTile(Data.PortalTileJSON, "aufeinenblick", new DateTime(Data.Jahr, Data.KopfDaten.AktuelleMonat, 1), mandantnummer, isKanzlei, dorrinex, UpdateTileImmediately, library);
                // Non-Dorrinex sends three custom tiles; the filter fields are assigned after the
                // first one, so only the two chart calls are made with them set.
                if (!dorrinex)
                {
                    updatePortalTile.kumulierungskreise = Kumulierungskreise;
                    updatePortalTile.buchungszustand = Buchungszustand;
                    updatePortalTile.bwaRahmenID = BWARahmenID;
                    updatePortalTile.UpdateCustomTile(Data.PortalChartLeftJSON, "chart-umsatz", new DateTime(Data.Jahr, Data.KopfDaten.AktuelleMonat, 1), mandantnummer, isKanzlei, dorrinex, UpdateTileImmediately, library);
                    updatePortalTile.UpdateCustomTile(Data.PortalChartRightJSON, "chart-entnahmen", new DateTime(Data.Jahr, Data.KopfDaten.AktuelleMonat, 1), mandantnummer, isKanzlei, dorrinex, UpdateTileImmediately, library);
                }
                else
                {
                    // Dorrinex updates tiles from period, year and Buchungskreis instead of the
                    // report JSON.
                    updatePortalTile.UpdateTile(mandantnummer, periode, jahr, buchungskreis, dorrinex, isKanzlei, UpdateTileImmediately, library);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is rewrapped with only its message, so the inner exception and stack
                // are not kept; the wait form is closed in finally either way.
                throw new Exception(String.Format("Fehler bei der Aktualisierung der Portalgrafiken. Fehler: {0}", ex.Message));
            }
            finally
            {
                WaitFormHelper.CloseWaitForm();
            }
        }

        /// <summary>
        /// Lists the available report descriptions from a fresh WeldeViaPreparation, independent of
        /// any built Data.
        /// </summary>
        public List<Model.Auswertung> GetAllMonatsreportDescription()
        {
            var connection = new WeldeViaPreparation();
            return connection.CreateReportsDescription();
        }
    }
}
