using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Die Kanzlei.
    /// </summary>
    public interface IKanzlei : IDisposable
    {
        string KanzleiName { get; }

        uint KanzleiId { get; }

        /// <summary>Nummer der Kanzlei; ihr Kanzlei-Mandant hat dieselbe Nummer.</summary>
        uint Nr { get; }

        /// <summary>Der Standort, an dem gearbeitet wird (0: Hauptstandort).</summary>
        int AktuelleStandortNummer { get; }

        /// <summary>Adresse des Standorts, null wenn es ihn nicht gibt.</summary>
        Adresse GetAdresse(int standortNummer = 0);
    }
}
