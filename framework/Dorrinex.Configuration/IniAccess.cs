using System;
using System.Configuration;
using System.IO;

namespace Dorrinex.Configuration
{
    /// <summary>
    /// Liest ganzzahlige Werte aus den INI-Dateien der Anwendung. Die Dateien liegen im Konfigurationsordner
    /// (<see cref="Ordner"/>: Einstellung <c>IniFolder</c>, sonst Umgebungsvariable <c>SUITE_CONFIG</c>, sonst der
    /// Programmordner). Fehlt die Datei, der Abschnitt oder der Schlüssel, oder ist der Wert keine Zahl, gilt der Vorgabewert.
    /// </summary>
    public static class IniAccess
    {
        /// <summary>Datei, wenn der Aufrufer keine nennt.</summary>
        public const string StandardDatei = "dorrinex.ini";

        private static string _ordner;

        public static string Ordner
        {
            get
            {
                return _ordner
                    ?? NichtLeer(ConfigurationManager.AppSettings["IniFolder"])
                    ?? NichtLeer(Environment.GetEnvironmentVariable("SUITE_CONFIG"))
                    ?? AppDomain.CurrentDomain.BaseDirectory;
            }
            set { _ordner = value; }
        }

        /// <summary>Wert aus der lokalen (arbeitsplatzbezogenen) Konfiguration.</summary>
        public static int GetLokalenWert(string abschnitt, string schluessel, int vorgabe, string datei = StandardDatei, bool global = false)
        {
            return Lies(abschnitt, schluessel, vorgabe, datei);
        }

        /// <summary>Wert aus der Konfiguration der Anwendung.</summary>
        public static int GetKonfigurationsWert(string abschnitt, string schluessel, int vorgabe, string datei = StandardDatei)
        {
            return Lies(abschnitt, schluessel, vorgabe, datei);
        }

        private static int Lies(string abschnitt, string schluessel, int vorgabe, string datei)
        {
            string pfad = Path.Combine(Ordner, datei);
            if (!File.Exists(pfad))
                return vorgabe;

            string aktuell = null;
            foreach (string roh in File.ReadAllLines(pfad))
            {
                string zeile = roh.Trim();
                if (zeile.StartsWith("[") && zeile.EndsWith("]"))
                {
                    aktuell = zeile.Substring(1, zeile.Length - 2).Trim();
                    continue;
                }
                int gleich = zeile.IndexOf('=');
                if (gleich <= 0 || !string.Equals(aktuell, abschnitt, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (!string.Equals(zeile.Substring(0, gleich).Trim(), schluessel, StringComparison.OrdinalIgnoreCase))
                    continue;
                int wert;
                return int.TryParse(zeile.Substring(gleich + 1).Trim(), out wert) ? wert : vorgabe;
            }
            return vorgabe;
        }

        private static string NichtLeer(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
