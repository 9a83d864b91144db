/*
 * Wraps an IAuftrag, passes its members through to it, and adds reading and extraction of
 * attachments. Anhaenge parses the order's XML payload into Anhang objects. ExtractAnhang looks up
 * one of them by its RefGuid in a zip archive stored under key 5 of VerarbAuftragData and writes
 * it to a temp file. Both depend on that key: without it Anhaenge returns null and ExtractAnhang
 * returns an empty string. Disposing the wrapper disposes the wrapped order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// <see cref="IAuftrag"/>-Proxyklasse, welche in der Lage ist, Anhänge einzulesen
    /// </summary>
    public class AuftragWithAnhang : IAuftrag
    {
        private readonly IAuftrag _auftrag;
        /// <summary>
        /// Key in VerarbAuftragData whose tuple holds the zip archive of the attachment files in
        /// Item1.
        /// </summary>
        private const int ID_VERARBAUFTRAG_ELSTERANHAENGE = 5;
        public AuftragWithAnhang(IAuftrag iAuftrag)
        {
            this._auftrag = iAuftrag;
        }

        public IAuftrag Auftrag => _auftrag;

        public List<Anhang> Anhaenge
        {
            get
            {
                #region Anhänge auslesen
                // Null is returned both when there is no payload and when the archive key is
                // missing; an empty list means XML without Anhang elements. A new list is built on
                // every read.
                if (_auftrag.AuftragDat != null)
                {
                    if (_auftrag.VerarbAuftragData.ContainsKey(ID_VERARBAUFTRAG_ELSTERANHAENGE) == false)
                    {
                        return null;
                    }

                    List<Anhang> anhaenge = new List<Anhang>();
                    // Matches Anhang elements by local name in any namespace, then reads their
                    // children in that element's default namespace. A missing child throws
                    // NullReferenceException, and a Dateiinhalt that is not a Guid string throws
                    // FormatException.
                    foreach (var anhangsXml in XDocument.Parse(System.Text.Encoding.UTF8.GetString(_auftrag.AuftragDat)).Descendants().Where(el => el.Name.LocalName == "Anhang"))
                    {
                        var xn = anhangsXml.GetDefaultNamespace();
                        anhaenge.Add(new Anhang(
                            anhangsXml.Descendants(xn + "Dateibezeichnung").FirstOrDefault().Value.ToString(),
                            anhangsXml.Descendants(xn + "Dateityp").FirstOrDefault().Value.ToString(),
                            new Guid(anhangsXml.Descendants(xn + "Dateiinhalt").FirstOrDefault().Value.ToString())));
                    }
                    return anhaenge;
                }
                return null;
                #endregion
            }
        }

        /// <summary>
        /// Extrahiert den hintergelegten Anhang in eine temporäre Datei auf Platte
        /// </summary>
        /// <returns></returns>
        public string ExtractAnhang(Anhang anhang)
        {
            string path = String.Empty;
            Tuple<byte[], byte[]> zip;
            // TryGetValue leaves zip null when the key is absent, so the method then returns the
            // empty path.
            _auftrag.VerarbAuftragData.TryGetValue(ID_VERARBAUFTRAG_ELSTERANHAENGE, out zip);
            if (zip != null)
            {
                var ms = new MemoryStream(zip.Item1);
                var archive = new ZipArchive(ms);
                // Entry names are parsed as Guids in archive order; an entry whose name is not a
                // Guid throws before a later match is reached.
                var zae = archive.Entries.FirstOrDefault(e => new Guid(e.Name) == anhang.RefGuid);
                if (zae != null)
                {
                    // An application-specific folder under the roaming profile is preferred; the
                    // system temp path is used when that folder does not exist.
                    string prefix = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) 
                        + "\\Temp\\2971eb62-566d-41b5-9918-d9129e4aa3a7\\";
                    if (System.IO.Directory.Exists(prefix) == false)
                    {
                        // wenn es das TEMP-Verzeichnis der Anwendung nicht gibt, dann auf das eigentliche TEMP-Verzeichnis zugreifen
                        prefix = Path.GetTempPath();
                    }
                    string basePath = Path.GetFullPath(prefix);
                    // The file name is the entry's full name plus the suffix from GetSuffix, which
                    // throws for any type but PDF; an entry named by its Guid becomes that Guid
                    // plus .pdf.
                    path = Path.GetFullPath(Path.Combine(basePath, zae.FullName + anhang.GetSuffix()));
                    // Rejects entry names that resolve outside the base directory, such as ones
                    // with ..\ segments, before anything is written.
                    if (!path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidDataException(zae.FullName + " liegt außerhalb des Zielverzeichnisses!");
                    }
                    // An existing file of the same name is overwritten.
                    zae.ExtractToFile(path, true);
                }
            }
            return path;
        }

        #region Durchreichung
        public string Id => _auftrag.Id;

        public string MessageId => _auftrag.MessageId;

        public string Auftragsname { get => _auftrag.Auftragsname; set => _auftrag.Auftragsname = value; }

        public Enums.AuftragStatus Status { get => _auftrag.Status; set => _auftrag.Status = value; }

        public string Auftraggeber { get => _auftrag.Auftraggeber; set => _auftrag.Auftraggeber = value; }

        public DateTime Termin { get => _auftrag.Termin; set => _auftrag.Termin = value; }

        public Enums.AuftragsZeitraum Zeitraum => _auftrag.Zeitraum;

        public DateTime AuftragDatum { get => _auftrag.AuftragDatum; set => _auftrag.AuftragDatum = value; }

        public DateTime? DatenuebermittlungDatum { get => _auftrag.DatenuebermittlungDatum; set => _auftrag.DatenuebermittlungDatum = value; }

        public string MandantKurz { get => _auftrag.MandantKurz; set => _auftrag.MandantKurz = value; }

        public IDictionary<uint, string> DataString { get => _auftrag.DataString; set => _auftrag.DataString = value; }

        public IDictionary<uint, double> DataDouble => _auftrag.DataDouble;

        public IDictionary<uint, Tuple<byte[], byte[]>> VerarbAuftragData { get => _auftrag.VerarbAuftragData; set => _auftrag.VerarbAuftragData = value; }

        public uint AuftragForm => _auftrag.AuftragForm;

        public uint MandantNr => _auftrag.MandantNr;

        public ProjektSachgebiet Projekt => _auftrag.Projekt;

        /// <summary>
        /// Explicit implementation: DocId is reachable only through an IAuftrag reference.
        /// </summary>
        int IAuftrag.DocId { get => _auftrag.DocId; set => _auftrag.DocId = value; }

        public DateTime? ArchivierungDatum { get => _auftrag.ArchivierungDatum; set => _auftrag.ArchivierungDatum = value; }

        public byte[] AuftragDat { get => _auftrag.AuftragDat; set => _auftrag.AuftragDat = value; }

        public List<IBescheid> Bescheide => _auftrag.Bescheide;

        public void Refresh() => _auftrag.Refresh();
        #endregion
        public bool CanDelete() => _auftrag.CanDelete();

        /// <summary>
        /// The wrapper owns the wrapped order, so disposing it disposes the inner instance too.
        /// </summary>
        public void Dispose() => _auftrag.Dispose();
    }
}
