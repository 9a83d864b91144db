using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Projekt (Sachgebiet) eines Mandanten, z.B. Fibu oder Kostenrechnung.
    /// </summary>
    public interface IProject : IDisposable
    {
        /// <summary>
        /// Abstrakt: das Projekt ist angelegt, hat aber keine Daten.
        /// </summary>
        bool IsAbstract { get; }

        string ProjektName { get; }
    }
}
