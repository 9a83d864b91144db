// Stand-in for an order of the business-object library (IAuftrag): the order's data as the library keeps it.
using System;
using System.Collections.Generic;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    public class Auftrag : IAuftrag
    {
        public string Id { get; set; }
        public string MessageId { get; set; }
        public string Auftragsname { get; set; }
        public AuftragStatus Status { get; set; }
        public string Auftraggeber { get; set; }
        public DateTime Termin { get; set; }
        public AuftragsZeitraum Zeitraum { get; set; }
        public DateTime AuftragDatum { get; set; }
        public DateTime? DatenuebermittlungDatum { get; set; }
        public string MandantKurz { get; set; }
        public IDictionary<uint, string> DataString { get; set; } = new Dictionary<uint, string>();
        public IDictionary<uint, double> DataDouble { get; set; } = new Dictionary<uint, double>();
        public IDictionary<uint, Tuple<byte[], byte[]>> VerarbAuftragData { get; set; } = new Dictionary<uint, Tuple<byte[], byte[]>>();
        public uint AuftragForm { get; set; }
        public uint MandantNr { get; set; }
        public ProjektSachgebiet Projekt { get; set; }
        public int DocId { get; set; }
        public DateTime? ArchivierungDatum { get; set; }
        public byte[] AuftragDat { get; set; }
        public List<IBescheid> Bescheide { get; set; } = new List<IBescheid>();

        /// <summary>Der Auftrag hält seine Daten selbst; es gibt nichts nachzuladen.</summary>
        public void Refresh()
        {
        }

        /// <summary>Archivierte Aufträge bleiben.</summary>
        public bool CanDelete()
        {
            return ArchivierungDatum == null;
        }

        public void Dispose()
        {
        }
    }
}
