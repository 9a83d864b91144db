using System;
using System.Reflection;

namespace Business.Beratung.VisualReports.Helper
{
    /// <summary>
    /// Reads attributes of the executing assembly, meaning this library itself and not the host
    /// program.
    /// </summary>
    public class AssemblyVersion
    {
        private static Assembly asm = Assembly.GetExecutingAssembly();

        /// <summary>
        /// Ermittelt die Versionsnummer der Anwendung anhand der
        /// Datei AssemblyInfo.cs
        /// </summary>
        /// <returns>String</returns>
        public static string VersionNr
        {
            get
            {
                // VersionNr comes from the assembly version. BuildNr comes from the file version
                // attribute. The two can differ.
                AssemblyName assemblyName = asm.GetName();
                // Versionsnummer als Ergebnis zurückgeben
                return assemblyName.Version.ToString();
            }
        }

        /// <summary>
        /// Ermittelt die Buildnummer der Anwendung anhand der
        /// Datei AssemblyInfo.cs
        /// </summary>
        /// <returns>String</returns>
        public static string BuildNr
        {
            get { return GetBuildNr(); }
        }

        #region private Methoden

        /// <summary>
        /// Liest die Buildnummer aus der Datei AssemblyInfo.cs
        /// </summary>
        /// <returns>String</returns>
        private static string GetBuildNr()
        {
            // Attribut vom Typ AssemblyFileVersionAttribute holen
            object[] attrs = asm.GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), true);

            // Versuchen das ASsemblyInfo-Objekt zu holen, das alle  AssemblyAttribute enthält
            AssemblyFileVersionAttribute assemblyInfo = null;
            // Only the first AssemblyFileVersionAttribute found is used.
            if (attrs.Length > 0)
            {
                assemblyInfo = attrs[0] as AssemblyFileVersionAttribute;
            }

            // Without a file version attribute, BuildNr is an empty string rather than null or an
            // exception.
            if (assemblyInfo == null)
            {
                return string.Empty;
            }

            //Buildnummer als Ergebnis zurückgeben
            return assemblyInfo.Version.ToString();
        }
        #endregion
    }
}
