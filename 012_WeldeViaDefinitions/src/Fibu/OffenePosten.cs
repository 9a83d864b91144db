using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Fibu
{
    public enum Zahlstatus
    {
        Offen = 0,
        Teilbezahlt = 1,
        Bezahlt = 2
    }

    public class OPFilter
    {
        /// <summary>True: only settled items; false: only items still open.</summary>
        public bool Ausgeziffert { get; set; }
    }

    /// <summary>
    /// The open items (Offene Posten) of a Fibu project, as the filter chooses them.
    /// </summary>
    public interface IOPs : IEnumerable<IOP>, IDisposable
    {
        void SetFilter(OPFilter filter);
    }

    /// <summary>
    /// An open item: the posting line it comes from, its dunning state and what is left to pay.
    /// </summary>
    public interface IOP : IDisposable
    {
        int BuchungsdatumJahr { get; }
        int BuchungsdatumMonat { get; }
        ulong KontoNr { get; }
        int Mahnstufe { get; }
        Zahlstatus Zahlstatus { get; }

        /// <summary>Date of the n-th dunning letter, DateTime.MinValue when there is none.</summary>
        DateTime GetDatumLetzteMahnung(int mahnstufe);
        bool IsMahnungGesperrt(DateTime stichtag);
        decimal GetRestbetragProBelegNr1();
        DateTime GetErrechneteFaelligkeit();
        IBuchungsDetail GetBuchungsDetail();
        IBuchung GetBuchung();
    }
}
