/*
 * Exports evaluation reports as semicolon-separated CSV files, one file per period, type config
 * and fiscal year. The string-based Start parses the command-line values, opens and locks a
 * library connection, and resolves the client and a profile directory. It then hands off to the
 * typed Start, which stores the client, the output path and a base config in fields, picks a
 * helper by connection type, and lets that helper read a list of configs. For each config,
 * ExportBWA loops over the periods and calls WriteBWAInfo, which writes a file and records its
 * path in ExportedFiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;

using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using System.Globalization;


namespace Common.Business.ReWe.ExportTool
{
    public class BWAExport
    {
        private IMandant _mandant;
        private ResourceConnection.ConnectionType _connectionType;
        private string _outputPath;
        /// <summary>
        /// Stays zero unless the debug argument parses to a non-zero integer. A non-zero value
        /// makes ReadInfoParams delete the config file after reading it.
        /// </summary>
        private int _debugMode;
        private IExportToolHelper _helper;
        /// <summary>
        /// Built from the typed Start arguments and handed to the desktop helper. The configs that
        /// are actually exported come from the helper.
        /// </summary>
        private BWAConfig _baseConfig;
        /// <summary>
        /// Gets one path per written CSV file, in write order, and keeps growing across calls to
        /// Start on the same instance.
        /// </summary>
        public List<string> ExportedFiles { get; private set; }

        public BWAExport(): base()
        {
            ExportedFiles = new List<string>();
        }

        /// <summary>
        /// Throws on an unparsable client number, flag, date or integer. Only the debug value is
        /// parsed leniently.
        /// </summary>
        public bool Start(string connectionType, string configFile, string debugMode, string mandantNr, string kanzleiMandant, string wjBegin, string periodeNr, string awkNr)
        {
            bool result = false;

            int.TryParse(debugMode, out _debugMode);

            var bwaConfig = new BWAConfig();
            bwaConfig.MandantNummer = UInt32.Parse(mandantNr);
            bwaConfig.KanzleiMandant = Boolean.Parse(kanzleiMandant);
            // The fiscal-year start is read in German day.month.year form, whatever the machine
            // culture is.
            bwaConfig.WJBegin = DateTime.Parse(wjBegin, System.Globalization.CultureInfo.CreateSpecificCulture("de-DE"));
            bwaConfig.PeriodeNr = int.Parse(periodeNr);
            bwaConfig.AuswertungskreisNummer = int.Parse(awkNr);

            // Any value other than "akte", in any letter case, selects the desktop connection.
            if (connectionType.ToLower() == "akte")
            {
                _connectionType = ResourceConnection.ConnectionType.Akte;
            }
            else
            {
                _connectionType = ResourceConnection.ConnectionType.Desktop;
            }

            DorrinexWeldeVia rc = null;
            IContext context = null;
            try
            {
                // Connects with an empty user name and password. The connection itself is opened
                // only when Connector is first used.
                rc = new DorrinexWeldeVia("", "");
                context = rc.Connector.Lock();
                // If the lock yields no context, nothing is exported and false is returned.
                if (context != null)
                {
                    using (var mandant = rc.Connector.GetMandant(bwaConfig.MandantNummer, bwaConfig.KanzleiMandant))
                    {
                        ProfileContext profile = new ProfileContext(ProfileType.UserPersonal, ModuleNumber.RFew,
                                                                         bwaConfig.WJBegin, GetType());
                        // The user's personal profile directory for this module and fiscal year
                        // becomes the output folder for the CSV files.
                        string profileDir = new FileSystemProfileProvider().GetProfileLocation(profile);

                        result = this.Start(mandant, _connectionType, profileDir, configFile, bwaConfig.WJBegin, 
                                            bwaConfig.PeriodeNr, bwaConfig.AuswertungskreisNummer, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Static.Trace.TraceInformation("Fehler beim BWA Export: {0}.", ex.Message);
                // The new exception carries the caught message and the caught exception's inner
                // exception. The finally block still runs as it propagates.
                throw new Exception("Fehler beim BWA Export: " + ex.Message.ToString(), ex.InnerException);
            }
            finally
            {
                // The context is released and disposed before the connector is unlocked and the
                // wrapper is disposed.
                if (context != null)
                {
                    context.ReleaseAll();
                    context.Dispose();
                    context = null;
                }

                if (rc != null)
                {
                    rc.Connector.UnLock();
                    rc.Dispose();
                    rc = null;
                }
            }
            return result;
        }


        /// <summary>
        /// Returns false when no configs are read. Otherwise the result comes from the last config
        /// that reached an export, because each config overwrites result instead of combining with
        /// it.
        /// </summary>
        public bool Start(IMandant mandant, ResourceConnection.ConnectionType connectionType, string outputPath, 
                    string configFile, DateTime wjBeginnOfAuswertWj, int lastAuswertPeriodeOfAuswertWj, int awkNr, bool prevYear)
        {
            bool result = false;

            _mandant = mandant;
            _connectionType = connectionType;
            _outputPath = outputPath;
            _baseConfig = new BWAConfig();
            _baseConfig.MandantNummer = mandant.MandantNr;
            _baseConfig.KanzleiMandant = mandant.IsKanzlei();
            _baseConfig.WJBegin = wjBeginnOfAuswertWj;
            _baseConfig.PeriodeNr = lastAuswertPeriodeOfAuswertWj;
            _baseConfig.AuswertungskreisNummer = awkNr;

            // Created after the fields above because the desktop helper receives _mandant and
            // _baseConfig, and ReadInfoParams needs the helper.
            _helper = GetExportToolHelper(connectionType);

            var bwaInfoConfigs = this.ReadInfoParams(configFile);
            if (bwaInfoConfigs!=null && bwaInfoConfigs.Any())
            {
                result = true;
                foreach (BWAConfig c in bwaInfoConfigs)
                {                    
                    // Sub-account detail is switched off for every config before any data is
                    // loaded.
                    c.Parameter.UnterKonten = false;
                    if (_mandant != null)
                    {
                        using (IFibuProject proj = _mandant.GetProject(ProjektSachgebiet.Fibu, 0) as IFibuProject)
                        {
                            if (proj != null)
                            {
                                // The fiscal year is looked up by the start date that the helper
                                // put on the config. If no client, project or year is found, the
                                // config is skipped and result keeps its previous value.
                                using (IWirtschaftsjahr wj = proj.GetWJ(c.WJBegin))
                                {
                                    if (wj != null)
                                    {
                                        result = this.ExportBWA(wj, lastAuswertPeriodeOfAuswertWj, c);

                                        if (prevYear == true)
                                        {
                                            // The day before the current year's start lies in the
                                            // previous fiscal year. Passing 14, which exceeds 12,
                                            // makes ExportBWA derive the period count from that
                                            // year's months and request period 14 for the last
                                            // one.
                                            using (IWirtschaftsjahr wjPrev = proj.GetWJ(wj.Beginn.AddDays(-1)))
                                            {
                                                if (wjPrev != null)
                                                {
                                                    // If the current-year export returned false, &&
                                                    // skips the previous-year export.
                                                    result = result && this.ExportBWA(wjPrev, 14, c);
                                                }
                                            }                                                
                                        }                                        
                                    }
                                }
                            }
                        }
                    }


                }
            }

            return result;
        }

        /// <summary>
        /// Writes one file per period of the given year. It changes config.WJBegin, PeriodeNr and
        /// Parameter.Periode as it goes, so a later call with the same config starts from these
        /// values.
        /// </summary>
        private bool ExportBWA(IWirtschaftsjahr wj, int lastAuswertPeriodeOfWj, BWAConfig config)
        {
            bool result = true;

            config.WJBegin = wj.Beginn;
            // The requested period is kept because the loop bound may be replaced below, and the
            // last iteration must still request it.
            int periodDesCurrentWj = lastAuswertPeriodeOfWj;
            // Wenn das Rework-Jahr mehr als 12 Perioden (z.B. Steuerlise) enthaelt, dann wird das Wirtschaftsjahr vom Benutzer gewählt
            if (lastAuswertPeriodeOfWj > 12)
            {
                int wjBeginMonth = wj.Beginn.Month;
                int wjEndMonth = wj.Ende.Month;
                // A year that crosses the calendar end wraps its end month. Start month 7 and end
                // month 6 give 18 - 7 + 1 = 12 periods, and a calendar year gives 12 - 1 + 1 = 12.
                if (wjEndMonth < wjBeginMonth) wjEndMonth += 12;

                lastAuswertPeriodeOfWj = (wjEndMonth - wjBeginMonth) + 1;
            }

            for (int i = 1; i <= lastAuswertPeriodeOfWj; i++)
            {
                config.PeriodeNr = i;
                // Every period but the last loads its own number, and the last loads the requested
                // one. With 14 requested and 12 months, the loads are 1 to 11 and then 14, while
                // PeriodeNr in the file header reads 12.
                if (i < lastAuswertPeriodeOfWj)
                    config.Parameter.Periode = i;
                else
                    config.Parameter.Periode = periodDesCurrentWj;

                using (var info = wj.LoadInfo(config.Parameter) as IBwaInfo)
                {
                    // A period with no data, or without the configured type key, is skipped and
                    // result is left unchanged.
                    if (info != null)
                    {
                        try
                        {
                            Auswertungsart art = info.GetAuswertungsart(config.AuswertungsartKey);
                            if (art != null)
                            {
                                // Once a write returns false, && stops evaluating, so later
                                // periods are not written.
                                result = result && WriteBWAInfo(wj, info, art, config);
                            }
                        }
                        catch(Exception exInner)
                        {
                            Static.Trace.TraceInformation("Fehler beim Schreiben der BWAInfo: {0}.", exInner.Message);
                            throw new Exception("Fehler beim Schreiben der BWAInfo: " + exInner.Message.ToString(), exInner.InnerException);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an empty list when no helper was chosen, which makes Start return false.
        /// </summary>
        private List<BWAConfig> ReadInfoParams(string configFile)
        {
            List<BWAConfig> result = new List<BWAConfig>();

            if (_helper == null)
            {
                return result;
            }

            try
            {
                result = _helper.ReadBwaInfoParams(configFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                // The config file is removed only when debug mode is non-zero. A failed delete is
                // ignored, so the configs that were read are still returned.
                if (_debugMode != 0)
                {
                    File.Delete(configFile);
                }
            }
            catch (Exception)
            {
                // eat this exception
            }
            return result;
        }

        /// <summary>
        /// Writes one CSV file under a fresh name and returns true once the file is flushed and
        /// recorded. Each line starts with a record code: 1 for header data, 2 for headings, 3 for
        /// each column, 4 and 5 for each position, and 6 and 7 for each account.
        /// </summary>
        private bool WriteBWAInfo(IWirtschaftsjahr wj, IBwaInfo info, Auswertungsart art, BWAConfig config)
        {
            bool result = false;

            try
            {
                // Gives a path like bwa_ plus a random name with extension csv, in the output
                // folder, or in the temp folder when the output path is empty.
                string output = ExportTool.GetFileNameWithPatternAndExtension(_outputPath, "bwa", "csv");

                if (!String.IsNullOrEmpty(output))
                {
                    // A missing first heading is filled from the type's designation and stays on
                    // config for later periods.
                    if (String.IsNullOrEmpty(config.Ueberschrift1))
                    {
                        config.Ueberschrift1 = art.Bezeichnung;
                    }

                    // Parameter.Auswertungskreis must be set, or this line throws and the write
                    // fails.
                    string awkid = config.Parameter.Auswertungskreis.AuswertungskreisID.ToString();
                    // This flag is written in lower case, while the bools formatted by
                    // String.Format below appear as True or False.
                    string kkm = config.Parameter.KumulierungsMandanten.Any() ? "true" : "false";

                    using (StreamWriter stream = new StreamWriter(output, false, ExportToolExport.UTF8WITHOUTBOM))
                    {
                        stream.WriteLine("1");
                        stream.WriteLine(String.Format("1;{0};{1}", config.MandantNummer, config.KanzleiMandant));
                        stream.WriteLine(String.Format("1;{0};{1}", config.WJBegin.ToString("dd.MM.yyyy"), config.PeriodeNr));
                        stream.WriteLine(String.Format("1;{0};{1};{2}", config.AuswertungsartKey, config.Parameter.BwaRahmen, config.Parameter.BwaDichte));
                        stream.WriteLine(String.Format("1;{0};{1}", awkid, kkm));
                        stream.WriteLine(String.Format("2;{0};{1}", config.Ueberschrift1, config.Ueberschrift2));

                        List<IBwaPosition> bwaPositions = info.GetBwaPositionen(art);

                        // Überschriften auslesen und formattieren
                        foreach (AuswertungSpaltendefinition spalte in art.Spalten)
                        {
                            string spalteLine = String.Format("3;{0};{1};{2};{3}", spalte.Ueberschrift1, spalte.Ueberschrift2, spalte.Ueberschrift3, spalte.Grafik);
                            stream.WriteLine(spalteLine);
                        }

                        // Positionen auslesen und formattieren
                        foreach (IBwaPosition position in bwaPositions)
                        {
                            bool balkenGrafik = position.BalkenGrafik;
                            // The position kind is written as its enum member name.
                            string artBez = Enum.GetName(typeof(PositionsArt), position.PositionsArt);
                            string positionLine = String.Format("4;{0};{1};{2};{3};{4};{5};{6}", position.Position, artBez,
                                                                balkenGrafik, position.GrafikVZUmkehren,
                                                                position.FormatBold, position.FormatShaded, position.ZeileNichtAndrucken);
                            stream.WriteLine(positionLine);

                            positionLine = String.Format("5;{0};{1}", position.Position, position.Bezeichnung);

                            foreach (PositionsWert wert in position.Bilanzwerte)
                            {
                                // Amounts use German formatting, so 1234.5 becomes 1234,5. The
                                // comma does not clash with the semicolon separator.
                                positionLine += String.Format(";{0}", wert.Betrag.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("de-DE")));
                            }

                            stream.WriteLine(positionLine);

                            // Konten auslesen
                            List<KontenInfo> konten = info.GetKontenZurPosition(position, art);
                            foreach (KontenInfo konto in konten)
                            {
                                // Sub-accounts are left out, so only main accounts produce records
                                // 6 and 7.
                                if (!konto.IsUnterkonto)
                                {
                                    // ACHTUNG: Die Zeile mit dem Format "6" ist KEINE Ausgabe, sondern betrifft die Erstellung eines neuen Kontos!
                                    // Die Zeile 7 ist die tatsächliche Ausgabe für ein Konto!
                                    positionLine = String.Format("6;{0};{1};{2};{3}", konto.MandantNummer, konto.Konto, konto.Unterkonto, konto.Bezeichnung);

                                    foreach (PositionsWert wert in konto.Werte)
                                    {
                                        positionLine += String.Format(";{0}", wert.Betrag.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("de-DE")));
                                    }
                                    stream.WriteLine(positionLine);

                                    // neue 7er Zeile mit Konten GUID eintragen

                                    Guid kontoGuid = Guid.Empty;
                                    // If the account is not found in this fiscal year, record 7
                                    // carries Guid.Empty.
                                    using (IKonto tmpkonto = wj.GetKonto(konto.Konto))
                                    {
                                        if (tmpkonto != null)
                                        {
                                            kontoGuid = tmpkonto.GetCreateKontoGuid(true);
                                        }

                                        positionLine = String.Format("7;{0};{1};{2};{3};{4}", konto.MandantNummer, konto.Konto, konto.Unterkonto, konto.Bezeichnung, kontoGuid);

                                        foreach (PositionsWert wert in konto.Werte)
                                        {
                                            positionLine += ";" + wert.Betrag.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("de-DE"));
                                        }
                                        stream.WriteLine(positionLine);
                                    }
                                }
                            }
                        }
                        stream.Flush();
                        // The path is recorded only after every line has been written.
                        ExportedFiles.Add(output);
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Writes the full exception to the console and then rethrows it, so ExportBWA
                // wraps it.
                Console.WriteLine(ex.ToString());
                result = false;
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns null for any other connection type, which leaves ReadInfoParams with no helper.
        /// </summary>
        private IExportToolHelper GetExportToolHelper(ResourceConnection.ConnectionType connectionType)
        {
            switch (connectionType)
            {
                case ResourceConnection.ConnectionType.Desktop:
                    return new ExportToolHelperDorrinex(_mandant, _baseConfig);
                case ResourceConnection.ConnectionType.Akte:
                    return GetAkteHelperByReflection();
            }
            return null;
        }

        private IExportToolHelper GetAkteHelperByReflection()
        {
            // Reads the install Path value from the 32-bit registry view first and then from the
            // native view. It then loads the helper assembly from the Assemblies subfolder under
            // that path.
            object pathVal = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\App Paths\10it.exe", "Path", "");
            if (pathVal == null || String.IsNullOrEmpty(pathVal.ToString()))
            {
                pathVal = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\10it.exe", "Path", "");
            }
            var exportToolAssembly = System.Reflection.Assembly.LoadFile(Path.Combine(pathVal.ToString(), @"Assemblies\DRAVABEX.Business.Common.ReweExportTool.dll"));
            // CreateInstance returns null if the type name is not found, and the cast then yields
            // null.
            return (IExportToolHelper)exportToolAssembly.CreateInstance("DRAVABEX.Business.Common.ReweExportTool.ExportToolHelper");
        }
    }
}
