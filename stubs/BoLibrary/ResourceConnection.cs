// Stand-in for the business-object library's connection (its database): connects to the JSON data set in the
// data folder (Datenbestand), whatever the connection type.
using System;
using System.Configuration;
using System.IO;
using Suite.Stubs.BoLibrary;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    public static class ResourceConnection
    {
        /// <summary>
        /// Wie die Module an die Bibliothek kommen. Namen derselben Bedeutung haben denselben Wert:
        /// der eigene Desktop (Dorrinex) und der andere Host (Akte/Service).
        /// </summary>
        public enum ConnectionType
        {
            Desktop = 0,
            Dorrinex = Desktop,
            DORRINEX = Desktop,
            ConnectionTypeDorrinex = Desktop,
            Direct = Desktop,
            ADOConnect = Desktop,
            Rewe = Desktop,
            Akte = 1,
            Service = Akte,
            WELDEVIA = Akte,
            ConnectionTypeChristopherus = Akte,
            Test = 2,
        }

        /// <summary>Die zuletzt erkannte oder gesetzte Verbindungsart.</summary>
        public static ConnectionType? CurrentConnectionType { get; set; }

        private static string _datenordner;

        /// <summary>
        /// Ordner mit der Datendatei: gesetzt vom Start, sonst Einstellung <c>DataFolder</c>, sonst <c>SUITE_DATA</c>,
        /// sonst <c>data</c> neben dem Programm.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                return _datenordner
                    ?? NichtLeer(ConfigurationManager.AppSettings["DataFolder"])
                    ?? NichtLeer(Environment.GetEnvironmentVariable("SUITE_DATA"))
                    ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            }
            set { _datenordner = value; }
        }

        /// <summary>
        /// Die Verbindungsart: die gesetzte, sonst die Einstellung <c>ConnectionType</c>, sonst Desktop.
        /// </summary>
        public static ConnectionType DetectConnectionType()
        {
            ConnectionType art;
            if (CurrentConnectionType == null)
                CurrentConnectionType = Enum.TryParse(ConfigurationManager.AppSettings["ConnectionType"], true, out art) ? art : ConnectionType.Desktop;
            return CurrentConnectionType.Value;
        }

        public static IBOLibrary ConnectToLibrary()
        {
            return ConnectToLibrary(DetectConnectionType());
        }

        public static IBOLibrary ConnectToLibrary(OpenMode openMode)
        {
            return ConnectToLibrary(DetectConnectionType());
        }

        public static IBOLibrary ConnectToLibrary(ConnectionType connectionType)
        {
            return ConnectToLibrary(connectionType, "", "");
        }

        /// <summary>
        /// Öffnet die Datendatei des Datenordners; beim ersten Mal wird sie aus den Beispieldaten angelegt.
        /// </summary>
        public static IBOLibrary ConnectToLibrary(ConnectionType connectionType, string user, string password)
        {
            return new Bibliothek(Datenbestand.Oeffnen(DataFolder));
        }

        private static string NichtLeer(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
