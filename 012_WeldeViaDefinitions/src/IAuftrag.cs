/*
 * Declares a processing order that a caller reads and updates. Its id and message id are
 * read-only, while name, status, dates and client short name can be set. Payloads are kept in
 * dictionaries keyed by unsigned numbers, and the order's decisions are kept in Bescheide.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Verarbeitungsauftrag (z. B. Zertifikats- oder ELSTER-Auftrag).
    /// </summary>
    public interface IAuftrag : IDisposable
    {
        string Id { get; }
        string MessageId { get; }
        string Auftragsname { get; set; }
        Enums.AuftragStatus Status { get; set; }
        string Auftraggeber { get; set; }
        DateTime Termin { get; set; }
        Enums.AuftragsZeitraum Zeitraum { get; }
        DateTime AuftragDatum { get; set; }
        DateTime? DatenuebermittlungDatum { get; set; }
        string MandantKurz { get; set; }
        /// <summary>
        /// Keys are plain uint, so a key enum such as CertificateData, whose underlying type is
        /// uint, needs an explicit cast before a lookup.
        /// </summary>
        IDictionary<uint, string> DataString { get; set; }
        IDictionary<uint, double> DataDouble { get; }

        /// <summary>
        /// Verarbeitungsdaten nach Schlüssel, z. B. das Zip der Anhänge.
        /// </summary>
        IDictionary<uint, Tuple<byte[], byte[]>> VerarbAuftragData { get; set; }
        uint AuftragForm { get; }
        uint MandantNr { get; }
        ProjektSachgebiet Projekt { get; }
        int DocId { get; set; }
        DateTime? ArchivierungDatum { get; set; }

        /// <summary>
        /// Auftrags-XML.
        /// </summary>
        byte[] AuftragDat { get; set; }
        List<IBescheid> Bescheide { get; }
        void Refresh();
        bool CanDelete();
    }
}
