using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Eine Bankverbindung eines Mandanten oder eines Personenkontos.
    /// </summary>
    public class Bankverbindung
    {
        public Guid GUID { get; set; }
        public string Konto { get; set; }
        public ulong BLZ { get; set; }
        public string Bankbezeichnung { get; set; }
        public string SwiftBIC { get; set; }
        public string IBAN { get; set; }
        public string AbwKontoinhaber { get; set; }
    }
}
