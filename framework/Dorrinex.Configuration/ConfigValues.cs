using System;
using System.Configuration;
using System.IO;
using System.Text;
using WeldeVia.Definitions;

namespace Dorrinex.Configuration
{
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
    }
}
