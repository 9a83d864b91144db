/*
 * Builds a year-end presentation (JahresabschlussPraesentation) through
 * WeldeViaAbschlussPraesentation and keeps it in the serialized Data property. Callers set the
 * filter and option properties first and then call either CreateJahresabschlussPraesentation for a
 * plain build or CreatePreviewJap to build the presentation and show it in a ConfiguratorForm.
 * Both paths go through CreateJap, which parses the string arguments and passes them, together
 * with the instance's properties, to CreateWeldeViaReport. In the Dorrinex preview, ToDebug
 * decides whether data is built or an existing report file is opened instead. After the dialog the
 * generated file is deleted unless report generation is skipped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using Business.Beratung.VisualReports.Business;
using Business.Beratung.VisualReports.Configurator;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Model;
using WeldeVia.Definitions.Fibu;

namespace Business.Beratung.VisualReports
{
    /// <summary>
    /// Only name, name2 and Data carry DataMember, so serialization carries the two labels and the
    /// built presentation, and none of the filter properties.
    /// </summary>
    [DataContract]
    public class DataJahresabschlussPraesentation
    {
        [DataMember]
        public string name = "Mobile Report";
        [DataMember]
        public string name2 = "Jahresabschluss";
        [DataMember]
        public JahresabschlussPraesentation Data { get; set; }
        /// <summary>
        /// Write-only from outside; CreateJap reads it only to pass it to the report builder.
        /// </summary>
        public string Kumulierungskreise { private get;  set; }
        /// <summary>
        /// Write-only from outside, like Kumulierungskreise, and passed straight through to
        /// CreateWeldeViaReport.
        /// </summary>
        public string Buchungszustand { private get; set; }
        public int BWARahmenID { get; set; }
        public int BilanzRahmenID { get; set; }
        public int KfrRahmenID { get; set; }
        public string Vorbehaltstext { get; private set; }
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
        /// Gesellschaftstyp
        /// </summary>
        public BilanzSchemaGesellschaftstyp Gesellschaftstyp { get; set; }
        /// <summary>
        /// Periode bis (optional BWA RStructID Berücksichtigung)
        /// </summary>
        public int Periode { get; set; }

        /// <summary>
        /// Returns true only when CreateJap produced a non-null presentation; parse and year-format
        /// errors come out of CreateJap as exceptions rather than as a false result.
        /// </summary>
        public bool CreateJahresabschlussPraesentation(string dorrinex, string kanzlei, string mandant, string jahr, string buchungskreise)
        {
            bool result = false;
            Data = CreateJap(dorrinex, kanzlei, mandant, jahr, buchungskreise);
            if (Data != null)
            {
                result = true;
            }
            return result;
        }

        public bool CreatePreviewJap(string dorrinex, string kanzlei, string mandant, string jahr, string buchungskreise)
        {
            bool result = false;

            // Convert.ToBoolean accepts "true" or "false" in any letter case, returns false for
            // null and throws FormatException on any other text.
            var isDorrinex = Convert.ToBoolean(dorrinex);
            // Null for non-Dorrinex callers, because GetReportFile only builds a path when the
            // Dorrinex flag is true.
            var configurationFilePath = GetReportFile(isDorrinex);
            var skipReportGeneration = ToDebug.SkipReportGeneration();
            var generateData = ToDebug.GenerateData(skipReportGeneration, isDorrinex, configurationFilePath);

            if (generateData)
            {
                Data = CreateJap(dorrinex, kanzlei, mandant, jahr, buchungskreise);
            }
            // When no data is to be generated, the Data check is bypassed, so the dialog opens the
            // existing file even if Data is null or still holds a presentation from an earlier
            // call.
            if (Data != null || (!generateData))
            {
                if (isDorrinex)
                {
                    var configurator = generateData
                        ? new ConfiguratorForm(Data)
                        : ConfiguratorForm.CreateForExistingFile(configurationFilePath);

                    configurator.ShowDialog();
                    // OK and Cancel both count as success; any other dialog result leaves result
                    // false and keeps the generated file.
                    if (configurator.DialogResult == System.Windows.Forms.DialogResult.OK
                        || configurator.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // The generated file is removed only when generation was not skipped, so a
                        // skipped run keeps the file it opened.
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

        public List<JahresabschlussAuswertung> GetJapDescription()
        {
            var connection = new WeldeViaAbschlussPraesentation();
            return connection.GetJapDescription();
        }

        private static string GetReportFile(bool isDorrinex)
        {
            // Path.Combine joins the destination folder and the app path, while the file name is
            // appended by plain string concatenation, so no separator is inserted before it.
            return isDorrinex
                ? Path.Combine(ConfiguratorHelper.GetDorrinexDestination(),
                    Constants.MobileReportsAppPath()) + Constants.MobileReportsJapFilename()
                : null;
        }

        /// <summary>
        /// Besides returning the presentation, it assigns Data itself, so a null build also leaves
        /// Data null before the caller assigns the return value.
        /// </summary>
        private JahresabschlussPraesentation CreateJap(string dorrinex, string kanzlei, string mandant, string jahr, string buchungskreise)
        {
            var connection = new WeldeViaAbschlussPraesentation();
            try
            {
                var isKanzlei = false;
                var isDorrinex = true;
                var mdt = 1;
                var wj = DateTime.Now;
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
                try
                {
                    // With the invariant culture a year string such as "01/12/2023" is read month
                    // first, as January 12; any failure is replaced by a generic message and the
                    // original exception is not kept.
                    wj = Convert.ToDateTime(jahr, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    throw new Exception("Wirtschaftsjahr stimmt die Formatierung nicht");
                }

                // For Dorrinex, BilanzRahmenID and KfrRahmenID are forced to -1 and stay so on this
                // instance; BWARahmenID is passed unchanged.
                if (isDorrinex)
                {
                    BilanzRahmenID = -1;
                    KfrRahmenID= -1;
                }
                // The year is passed as a full DateTime and the Buchungskreise string is passed
                // unparsed; every remaining option comes from this instance's properties.
                Data = connection.CreateWeldeViaReport(isDorrinex, isKanzlei, mdt, wj, buchungskreise, Kumulierungskreise, Buchungszustand, BWARahmenID, BilanzRahmenID, KfrRahmenID, 
                                                       Gesellschaftstyp, Personenkontenumgliederung, Unterkonten, KontenTaxonomieNutzen, Periode);
                if (Data != null)
                {
                    return Data;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }
    }
}
