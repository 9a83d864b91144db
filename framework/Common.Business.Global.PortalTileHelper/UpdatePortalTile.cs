/*
 * Sends a tile's content as a portal message to the client's organisation. UpdateCustomTile passes
 * caller JSON on unchanged, while UpdateTile builds a job from its arguments and the three public
 * fields. Both go through Senden, which resolves the organisation under a library lock, writes the
 * content to a temporary file, uploads it and then removes the file. It throws
 * InvalidOperationException when the client has no portal organisation.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Common.Foundation.Global.ConnectSDN;
using Newtonsoft.Json;
using WeldeVia.Definitions;

namespace Common.Business.Global.PortalTileHelper
{
    /// <summary>
    /// Aktualisiert die Kacheln eines Mandanten im Mandantenportal: schickt den Inhalt einer Kachel als Nachricht
    /// (Anwendung "tile", Befehl = Kachel) über die Portalverbindung an die Organisation des Mandanten.
    /// </summary>
    public class UpdatePortalTile
    {
        /// <summary>
        /// Set these before UpdateTile, which copies them into its JSON under the same names, null
        /// strings included.
        /// </summary>
        public string kumulierungskreise;
        public string buchungszustand;
        public int bwaRahmenID;

        /// <summary>
        /// Schickt den Inhalt (JSON) der Kachel <paramref name="tileKey"/> zum Stand <paramref name="datum"/>.
        /// </summary>
        public void UpdateCustomTile(string json, string tileKey, DateTime datum, int mandant, bool kanzlei, bool dorrinex, bool immediately, IBOLibrary library)
        {
            Senden(json, tileKey, datum, mandant, kanzlei, dorrinex, immediately, library);
        }

        /// <summary>
        /// Lässt die Kachel "Auf einen Blick" zu Periode, Wirtschaftsjahr und Buchungskreisen im Portal neu bilden.
        /// </summary>
        public void UpdateTile(int mandant, int periode, DateTime jahr, string buchungskreis, bool dorrinex, bool kanzlei, bool immediately, IBOLibrary library)
        {
            // Property names become JSON keys, so periode 3 gives "periode":3. The year is
            // formatted as yyyy-MM-dd in invariant culture.
            string auftrag = JsonConvert.SerializeObject(new { periode, jahr = jahr.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), buchungskreise = buchungskreis, kumulierungskreise, buchungszustand, bwaRahmenID });
            Senden(auftrag, "aufeinenblick", jahr, mandant, kanzlei, dorrinex, immediately, library);
        }

        private static void Senden(string inhalt, string kachel, DateTime datum, int mandant, bool kanzlei, bool dorrinex, bool immediately, IBOLibrary library)
        {
            string organisation;
            // Without a caller library it opens its own, of kind Dorrinex or Akte depending on the
            // flag.
            var bibliothek = library ?? ResourceConnection.ConnectToLibrary(dorrinex ? ResourceConnection.ConnectionType.Dorrinex : ResourceConnection.ConnectionType.Akte, "", "");
            try
            {
                using (bibliothek.Lock())
                {
                    // This is null when the client is missing or has no organisation id. The lock
                    // is released before any file work starts.
                    organisation = bibliothek.GetMandant((uint)mandant, kanzlei)?.GetPortalOrganizationId()?.ToString();
                }
            }
            finally
            {
                // Only a connection opened here is closed, so a caller's library stays open.
                if (library == null)
                    bibliothek.Close();
            }
            if (organisation == null)
                throw new InvalidOperationException(string.Format("Der Mandant {0} hat keine Organisation im Portal.", mandant));

            // A new GUID folder lets the file name equal the tile key without clashing with
            // parallel sends.
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), kachel + ".json");
            Directory.CreateDirectory(Path.GetDirectoryName(datei));
            try
            {
                // The file is written as UTF-8 without a byte order mark, and null content writes
                // an empty file.
                File.WriteAllText(datei, inhalt ?? "", new UTF8Encoding(false));
                var portal = new SDNConnect();
                portal.Connect();
                // The immediately flag picks path ImmediateOut instead of Out, and the description
                // carries datum as yyyy-MM-dd.
                portal.UploadMessage(datei, new MessageDescription
                {
                    ApplicationId = "tile",
                    CommandName = kachel,
                    Receiver = organisation,
                    ClientNo = (uint)mandant,
                    PathId = immediately ? "ImmediateOut" : "Out",
                    Description = datum.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                    messageId = Guid.NewGuid().ToString(),
                });
            }
            finally
            {
                // This removes the folder and the file even when connecting or uploading throws.
                Directory.Delete(Path.GetDirectoryName(datei), true);
            }
        }
    }
}
