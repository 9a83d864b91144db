using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein per DIVA abgeholter Bescheid.
    /// </summary>
    public class DivaBescheid
    {
        public string IdAbholung { get; set; }
        public string Bereitstellungsticket { get; set; }
        public string Steuerart { get; set; }

        /// <summary>Von <see cref="IDivaHandler.BescheideVerarbeiten"/> gesetzt; nur OK wird quittiert.</summary>
        public DivaBescheidReturnCode ReturnCode { get; set; }
        public Dictionary<string, string> MetaInformationen { get; set; }
        public List<DivaAnhang> Anhaenge { get; set; }
    }

    public class DivaAnhang
    {
        public string DateiBezeichnung { get; set; }
        public byte[] Dateiinhalt { get; set; }
        public string Dateityp { get; set; }
        public Dictionary<string, string> MetaInformationen { get; set; }
    }

    public enum DivaBescheidReturnCode
    {
        Unknown,
        OK,
        Erledigt,
    }

    /// <summary>
    /// Legt abgeholte Bescheide beim Mandanten ab und setzt ihren ReturnCode.
    /// </summary>
    public interface IDivaHandler : IDisposable
    {
        void BescheideVerarbeiten(IList<DivaBescheid> bescheide);
    }
}
