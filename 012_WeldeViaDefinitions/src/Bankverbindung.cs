using System;
using System.Linq;
using System.Numerics;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Eine Bankverbindung.
    /// </summary>
    public class Bankverbindung
    {
        public Guid GUID { get; set; }

        public bool Privat { get; set; }

        public string KontoInhaber { get; set; }

        public string Bankbezeichnung { get; set; }

        public string SwiftBIC { get; set; }

        public string IBAN { get; set; }

        /// <summary>Kontonummer und Bankleitzahl (vor der IBAN), abweichender Kontoinhaber eines Personenkontos.</summary>
        public string Konto { get; set; }

        public ulong BLZ { get; set; }

        public string AbwKontoinhaber { get; set; }

        /// <summary>
        /// Prüft die IBAN: Ländercode, Länge und Prüfziffer (Modulo 97); Leerzeichen zählen nicht.
        /// </summary>
        public bool CheckIBAN()
        {
            string iban = (IBAN ?? "").Replace(" ", "").ToUpperInvariant();
            if (iban.Length < 15 || iban.Length > 34 || !char.IsLetter(iban[0]) || !char.IsLetter(iban[1]) || !iban.All(char.IsLetterOrDigit))
                return false;
            string umgestellt = iban.Substring(4) + iban.Substring(0, 4);
            string ziffern = string.Concat(umgestellt.Select(c => char.IsDigit(c) ? c.ToString() : (c - 'A' + 10).ToString()));
            return BigInteger.Parse(ziffern) % 97 == 1;
        }
    }
}
