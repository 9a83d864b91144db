using System.IO;
using System.Reflection;

namespace Business.Beratung.VisualReports.Helper
{
    /// <summary>
    /// Debug helper.
    /// </summary>
    public static class ToDebug
    {
        /// <summary>
        /// Checks whether the XML report generation should be skipped.
        /// </summary>
        /// <returns></returns>
        public static bool SkipReportGeneration()
        {
            bool skipReportGeneration = false;

            try
            {
                // Location can be empty for assemblies loaded from memory, in which case the
                // lookup is skipped and the result stays false.
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (!string.IsNullOrEmpty(path))
                {
                    // The flag is read by reflection from a public static property of the nested
                    // MobileReports type in the assembly beside this one, so this project needs no
                    // compile-time reference to it; a missing type or property leaves the result
                    // false.
                    PropertyInfo mobileReportsSkipReportGenerationPropertyInfo =
                        Assembly.LoadFrom(Path.Combine(path, "Dorrinex.Business.Beratung.Base.dll"))
                            .GetType("Dorrinex.Business.Beratung.Base.ToDebug+MobileReports")
                            ?.GetProperty("SkipReportGeneration");
                    // GetValue(null) reads a static property; a null or non-bool value makes the
                    // cast throw, which the catch turns into false.
                    skipReportGeneration = mobileReportsSkipReportGenerationPropertyInfo != null &&
                                           (bool)mobileReportsSkipReportGenerationPropertyInfo.GetValue(null);
                }
            }
            catch
            {
                // ignore errors, returns false
                return false;
            }

            return skipReportGeneration;
        }

        /// <summary>
        /// Checks whether the XML datat should be generated.
        /// Return true always if <paramref name="isDorrinex"/> is <c>false</c>.
        /// </summary>
        /// <returns>
        /// <para>
        /// <c><paramref name="skipReportGeneration"/> == true && <paramref name="isDorrinex"/> == true && fileExists == <c>true</c> then returns <c>false</c>.</c>
        /// </para>
        /// <para>
        /// <c>OTHERWISE returns <c>true</c>.</c>
        /// </para>
        /// </returns>
        public static bool GenerateData(bool skipReportGeneration, bool isDorrinex, string file)
        {
            // The non-Dorrinex build never consults the debug switch.
            if (!isDorrinex) // Beraterversion
            {
                return true;
            }

            // Generation is skipped only when the switch is on and a previous output file already
            // exists, so a first run always produces data.
            bool fileExists = File.Exists(file);
            return !(skipReportGeneration && fileExists);
        }
    }
}
