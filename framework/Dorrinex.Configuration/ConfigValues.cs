using System;
using System.Configuration;
using System.IO;
using System.Text;
using WeldeVia.Definitions;

namespace Dorrinex.Configuration
{
    /// <summary>
    /// Werte der Konfiguration, die der Aufrufer beim Namen kennt.
    /// </summary>
    public enum KnownConfigElement
    {
        /// <summary>Der Ordner des Zusatzmoduls Mobile Reports (ohne Dorrinex).</summary>
        AddonZadPlutMobileReports,
    }

    /// <summary>
    /// Die Ziele (Ordner) der Anwendung: ein Ziel steht in der Einstellung gleichen Namens, sonst in der
    /// Umgebungsvariablen gleichen Namens, sonst ist es der Datenordner der Bibliothek.
    /// </summary>
    public static class ConfigValues
    {
        /// <summary>
        /// Schreibt den Ordner des Ziels <paramref name="schluessel"/>, mit Trennzeichen am Ende, in den Puffer (höchstens
        /// <paramref name="laenge"/> Zeichen).
        /// </summary>
        public static void DestinationManagerGetValue(string schluessel, StringBuilder puffer, int laenge)
        {
            string ordner = ConfigurationManager.AppSettings[schluessel];
            if (string.IsNullOrEmpty(ordner))
                ordner = Environment.GetEnvironmentVariable(schluessel);
            if (string.IsNullOrEmpty(ordner))
                ordner = ResourceConnection.DataFolder;
            if (!ordner.EndsWith(Path.DirectorySeparatorChar.ToString()) && !ordner.EndsWith("\\"))
                ordner += Path.DirectorySeparatorChar;
            puffer.Clear();
            puffer.Append(ordner.Length > laenge ? ordner.Substring(0, laenge) : ordner);
        }

        /// <summary>
        /// Der Wert: die Einstellung gleichen Namens, sonst der Programmordner.
        /// </summary>
        public static string GetConfigValue(KnownConfigElement element)
        {
            string wert = ConfigurationManager.AppSettings[element.ToString()];
            return string.IsNullOrEmpty(wert) ? AppDomain.CurrentDomain.BaseDirectory : wert;
        }
    }
}
