// Stand-in for the ELSTER ERiC library (the multi-thread API wrapper Dorrinex.Business.Global.EricMtApiWrapper).
// The real library is native and proprietary; this one does what its callers in 007 need: certificate
// handles, the TransferHeader, sending to the ELSTER server stand-in (ElsterServer), decoding attachments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Dorrinex.Business.Global.EricMtApiWrapper
{
    /// <summary>Return codes of the library.</summary>
    public enum eric_fehlercode
    {
        ERIC_OK = 0,
        CHECK_WARNING = 1,
        ERIC_GLOBAL_NULL_PARAMETER = 10,
        ERIC_GLOBAL_XML_FEHLER = 11,
        ERIC_GLOBAL_UNGUELTIGES_HANDLE = 12,
        ERIC_CRYPT_ZERTIFIKAT_UNBEKANNT = 20,
        ERIC_CRYPT_PIN_FALSCH = 21,
        ERIC_CRYPT_DEKODIERFEHLER = 22,
        ERIC_SERVER_ABGELEHNT = 30,
    }

    /// <summary>One library instance; handles are shared by all instances in the process.</summary>
    public class EricMt : IDisposable
    {
        public class Eric_Verschluesselungs_Parameter
        {
            public string abrufCode;
            public string pin;
            public int version;
            public uint zertifikatHandle;
        }

        /// <summary>Print parameters; the callers pass null (nothing is printed).</summary>
        public class Eric_Druck_Parameter
        {
        }

        public enum Eric_Bearbeitung_Flag
        {
            ERIC_VALIDIERE = 2,
            ERIC_SEND = 4,
        }

        private static readonly Dictionary<uint, XElement> _Handles = new Dictionary<uint, XElement>();
        private static uint _NextHandle = 1;

        public eric_fehlercode GetHandleToCertificate(out uint hToken, out int pinSupport, string keystorePath)
        {
            hToken = 0;
            pinSupport = 0;
            if (string.IsNullOrEmpty(keystorePath))
                return eric_fehlercode.ERIC_GLOBAL_NULL_PARAMETER;
            var zertifikat = ElsterServer.FindeZertifikat(keystorePath);
            if (zertifikat == null)
                return eric_fehlercode.ERIC_CRYPT_ZERTIFIKAT_UNBEKANNT;
            lock (_Handles)
            {
                hToken = _NextHandle++;
                _Handles[hToken] = zertifikat;
            }
            pinSupport = (int?)zertifikat.Attribute("pinSupport") ?? 0;
            return eric_fehlercode.ERIC_OK;
        }

        public void CloseHandleToCertificate(uint hToken)
        {
            lock (_Handles)
                _Handles.Remove(hToken);
        }

        public string HoleFehlerText(eric_fehlercode code)
        {
            switch (code)
            {
                case eric_fehlercode.ERIC_OK: return "Verarbeitung fehlerfrei.";
                case eric_fehlercode.CHECK_WARNING: return "Verarbeitung mit Hinweisen.";
                case eric_fehlercode.ERIC_GLOBAL_NULL_PARAMETER: return "Ein Parameter fehlt.";
                case eric_fehlercode.ERIC_GLOBAL_XML_FEHLER: return "Die Daten sind kein gültiges ELSTER-XML der angegebenen Datenart.";
                case eric_fehlercode.ERIC_GLOBAL_UNGUELTIGES_HANDLE: return "Das Zertifikats-Handle ist ungültig.";
                case eric_fehlercode.ERIC_CRYPT_ZERTIFIKAT_UNBEKANNT: return "Das Zertifikat wurde nicht gefunden.";
                case eric_fehlercode.ERIC_CRYPT_PIN_FALSCH: return "Die PIN ist falsch.";
                case eric_fehlercode.ERIC_CRYPT_DEKODIERFEHLER: return "Die Daten konnten nicht entschlüsselt werden.";
                case eric_fehlercode.ERIC_SERVER_ABGELEHNT: return "Der ELSTER-Server hat die Daten abgelehnt.";
                default: return "Unbekannter Fehler " + (int)code + ".";
            }
        }

        /// <summary>
        /// Puts the TransferHeader in front of the DatenTeil of the given Elster document.
        /// </summary>
        public eric_fehlercode CreateTH(string xml, string verfahren, string datenart, string vorgang, string testmerker,
            string herstellerId, string datenLieferant, string versionClient, string publicKey, out string buf)
        {
            buf = null;
            if (string.IsNullOrEmpty(xml) || string.IsNullOrEmpty(verfahren) || string.IsNullOrEmpty(datenart))
                return eric_fehlercode.ERIC_GLOBAL_NULL_PARAMETER;
            XDocument doc;
            try
            {
                doc = XDocument.Parse(xml);
            }
            catch (System.Xml.XmlException)
            {
                return eric_fehlercode.ERIC_GLOBAL_XML_FEHLER;
            }
            XNamespace ns = ElsterServer.ElsterNs;
            if (doc.Root.Name != ns + "Elster" || doc.Root.Element(ns + "DatenTeil") == null)
                return eric_fehlercode.ERIC_GLOBAL_XML_FEHLER;
            doc.Root.AddFirst(new XElement(ns + "TransferHeader", new XAttribute("version", "11"),
                new XElement(ns + "Verfahren", verfahren),
                new XElement(ns + "DatenArt", datenart),
                new XElement(ns + "Vorgang", vorgang),
                string.IsNullOrEmpty(testmerker) ? null : new XElement(ns + "Testmerker", testmerker),
                new XElement(ns + "HerstellerID", herstellerId),
                new XElement(ns + "DatenLieferant", datenLieferant),
                string.IsNullOrEmpty(versionClient) ? null : new XElement(ns + "VersionClient", versionClient)));
            buf = doc.ToString();
            return eric_fehlercode.ERIC_OK;
        }

        /// <summary>
        /// Checks the certificate and PIN, then sends the data to the ELSTER server stand-in.
        /// </summary>
        public eric_fehlercode BearbeiteVorgang(string buf, string datenartVersion, Eric_Bearbeitung_Flag flag,
            Eric_Druck_Parameter druckParameter, Eric_Verschluesselungs_Parameter evp, IntPtr transferHandle,
            out string rueckgabeXml, out string serverantwortXml)
        {
            rueckgabeXml = null;
            serverantwortXml = null;
            if (buf == null || datenartVersion == null || evp == null)
                return eric_fehlercode.ERIC_GLOBAL_NULL_PARAMETER;
            // The flag is never read, so the data go to ElsterServer.Bearbeite whenever the handle
            // and PIN pass, even when only ERIC_VALIDIERE is set; the ERiC library, given the
            // validate flag without the send flag, only checks the data and sends nothing.
            var code = PruefeZertifikat(evp.zertifikatHandle, evp.pin, out var zertifikat);
            if (code == eric_fehlercode.ERIC_OK)
                code = ElsterServer.Bearbeite(buf, datenartVersion, (string)zertifikat.Attribute("pfad"), out serverantwortXml);
            rueckgabeXml = new XElement("EricBearbeiteVorgang",
                new XElement(code == eric_fehlercode.ERIC_OK ? "Erfolg" : "Fehler", HoleFehlerText(code))).ToString();
            Log(datenartVersion + ": " + code);
            return code;
        }

        public eric_fehlercode GetPublicKey(ref string publicKey, Eric_Verschluesselungs_Parameter evp)
        {
            var code = PruefeZertifikat(evp.zertifikatHandle, evp.pin, out var zertifikat);
            if (code == eric_fehlercode.ERIC_OK)
                publicKey = (string)zertifikat.Attribute("publicKey");
            return code;
        }

        /// <summary>
        /// Decodes an attachment the server handed out (base64 in this stand-in).
        /// </summary>
        public eric_fehlercode DekodiereDaten(uint hToken, string pin, string base64, ref byte[] result)
        {
            var code = PruefeZertifikat(hToken, pin, out _);
            if (code != eric_fehlercode.ERIC_OK)
                return code;
            try
            {
                result = Convert.FromBase64String(base64 ?? "");
                return eric_fehlercode.ERIC_OK;
            }
            catch (FormatException)
            {
                return eric_fehlercode.ERIC_CRYPT_DEKODIERFEHLER;
            }
        }

        /// <summary>
        /// The 13-digit ELSTER tax number in the format of its Land, e.g. "9181081508155" gives
        /// "181/815/08155". Throws on anything that is not 13 digits.
        /// </summary>
        public string MakeBescheidStNr(string elsterStNr)
        {
            if (elsterStNr == null || elsterStNr.Length != 13 || !elsterStNr.All(char.IsDigit))
                throw new ArgumentException("Keine 13-stellige Steuernummer: " + elsterStNr);
            // '_' skips a digit, 'x' copies one, anything else is written as it is.
            string maske;
            if (!LandesFormate.TryGetValue(elsterStNr.Substring(0, 1), out maske))
                maske = LandesFormate[elsterStNr.Substring(0, 2)];
            var result = new System.Text.StringBuilder();
            var i = 0;
            foreach (var c in maske)
            {
                if (c == '_')
                    i++;
                else if (c == 'x')
                    result.Append(elsterStNr[i++]);
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        private static readonly Dictionary<string, string> LandesFormate = new Dictionary<string, string>
        {
            { "9", "_xxx/_xxx/xxxxx" },    // Bayern
            { "5", "_xxx/_xxxx/xxxx" },    // Nordrhein-Westfalen
            { "10", "__0xx/_xxx/xxxxx" },  // Saarland
            { "11", "__xx/_xxx/xxxxx" },   // Berlin
            { "21", "__xx _xxx xxxxx" },   // Schleswig-Holstein
            { "22", "__xx/_xxx/xxxxx" },   // Hamburg
            { "23", "__xx/_xxx/xxxxx" },   // Niedersachsen
            { "24", "__xx _xxx xxxxx" },   // Bremen
            { "26", "__0xx _xxx xxxxx" },  // Hessen
            { "27", "__xx/_xxx/xxxx/x" },  // Rheinland-Pfalz
            { "28", "__xx_xxx/xxxxx" },    // Baden-Württemberg
            { "30", "__0xx/_xxx/xxxxx" },  // Brandenburg
            { "31", "__1xx/_xxx/xxxxx" },  // Sachsen-Anhalt
            { "32", "__2xx/_xxx/xxxxx" },  // Sachsen
            { "40", "__0xx/_xxx/xxxxx" },  // Mecklenburg-Vorpommern
            { "41", "__1xx/_xxx/xxxxx" },  // Thüringen
        };

        private eric_fehlercode PruefeZertifikat(uint hToken, string pin, out XElement zertifikat)
        {
            lock (_Handles)
            {
                if (!_Handles.TryGetValue(hToken, out zertifikat))
                    return eric_fehlercode.ERIC_GLOBAL_UNGUELTIGES_HANDLE;
            }
            // The PIN counts as right only when it equals, as plain text, the pin attribute of the
            // certificate entry in the state file; the ERiC library instead checks the PIN by
            // opening the certificate's key store with it.
            return pin == (string)zertifikat.Attribute("pin") ? eric_fehlercode.ERIC_OK : eric_fehlercode.ERIC_CRYPT_PIN_FALSCH;
        }

        private static void Log(string zeile)
        {
            var dir = EricInstanceManager.Instance.LogDir;
            if (string.IsNullOrEmpty(dir))
                return;
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, "eric.log"), DateTime.Now.ToString("s") + " " + zeile + Environment.NewLine);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The process-wide settings of the library.</summary>
    public class EricInstanceManager
    {
        public static EricInstanceManager Instance { get; } = new EricInstanceManager();

        public string LogDir { get; private set; }

        public void SetLogDir(string logDir)
        {
            LogDir = logDir;
        }
    }

    /// <summary>The values that go into the TransferHeader.</summary>
    public class TransferHeaderData
    {
        public string DatenLieferant { get; set; }
        public string HerstellerId { get; set; }
        public string Vorgang { get; set; }
        public string Verfahren { get; set; }
        public string Datenart { get; set; }
        public string DatenartVersion { get; set; }
        public string Testmerker { get; set; }
        public string VersionClient { get; set; }
        public string PublicKey { get; set; }
    }

    public static class ElsterFormatHelper
    {
        /// <summary>A header value as ELSTER takes it: trimmed, without line breaks, at most maxLength characters.</summary>
        public static string ElsterValue(string value, int maxLength)
        {
            var result = (value ?? "").Replace("\r", " ").Replace("\n", " ").Trim();
            return result.Length > maxLength ? result.Substring(0, maxLength) : result;
        }
    }
}
