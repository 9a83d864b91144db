using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// The cost accounting (Kostenrechnung) project of a client: its fiscal years and cost circles.
    /// </summary>
    public interface IControllingProject : IProject
    {
        int AnzahlWJ { get; }
        IControllingWirtschaftsjahr GetWJAt(int index);
        int AnzahlKostkreise { get; }
        IKostkreis GetKostkreisAt(int index);
    }

    public interface IControllingWirtschaftsjahr : IDisposable
    {
        bool Planjahr { get; }
        DateTime Beginn { get; }
        DateTime Ende { get; }
    }

    public interface IKostkreis
    {
        int KostKreisNr { get; }

        /// <summary>Cost centres and ranges (Bereich) valid on the date; all when it is null.</summary>
        IEnumerable<IKostenstelle> GetKostenstellen(DateTime? gueltigAm);
    }

    public interface IKostenstelle
    {
        bool Bereich { get; }
        ulong Nummer { get; }
        string Verantwortlicher { get; }
        string GetBezeichnung();
        string GetKurzBezeichnung();
    }
}
