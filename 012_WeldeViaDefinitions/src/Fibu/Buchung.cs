using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Fibu
{
    /// <summary>
    /// Where a posting comes from: entered (E), the cash book (ZE) or the portal (SDN).
    /// </summary>
    public enum Buchungsherkunft
    {
        E = 0,
        ZE = 1,
        SDN = 2
    }

    public enum Buchungsart
    {
        Normal = 0,
        Eroeffnung = 1
    }

    /// <summary>
    /// A posting; enumerating it hands out its lines (Kontierungszeilen).
    /// </summary>
    public interface IBuchung : IEnumerable<IBuchungsDetail>, IDisposable
    {
        int BuchungsNr { get; }
        int BuchungsMonat { get; }
        int BuchungsJahr { get; }
        int BuchungskreisNr { get; }
        DateTime BelegDatum { get; }
        bool IsABBuchung { get; }
        bool IsStornoBuchung { get; }
        bool IsAufhebungSteuerschluesselAutomatik { get; }
        bool IsBuchungOhneWarenumsatz { get; }
        int BuchungsschluesselNr { get; }
        Buchungsherkunft Herkunft { get; }
        string Herkunftstext { get; }
        Buchungsart Art { get; }
        string AnlageBenutzer { get; }
        DateTime? AnlageDatum { get; }
        string LetzteAenderungBenutzer { get; }
        DateTime? LetzteAenderungDatum { get; }
        IEnumerable<string> Beleglinks { get; }

        /// <summary>Phase of the posting in the booking workflow.</summary>
        int Buchungsphase { get; }

        /// <summary>Written down for good (festgeschrieben); it can no longer be changed.</summary>
        bool IsFestgeschrieben { get; }

        Guid GetCreateBuchungsGuid(bool create);
        Guid GetReceiptId();

        /// <summary>Free field 1..20; empty when not set.</summary>
        string GetFreiesFeld(int nummer);
        string GetFreiesFeldKategorie();
    }

    /// <summary>
    /// One line of a posting: account, contra account, amount and its cost centre splits.
    /// </summary>
    public interface IBuchungsDetail : IDisposable
    {
        ulong KontoNr { get; }
        ulong GegenKontoNr { get; }
        int UnterKontoNr { get; }
        string BelegNr1 { get; }
        string BelegNr2 { get; }
        decimal Betrag { get; }
        int SteuerschluesselNr { get; }
        string Buchungstext { get; }
        string UStId { get; }
        string AbweichenderSortierschluessel { get; }

        Guid GetCreateBuchungsDetailId(bool create);
        bool IsBrutto();
        bool IsKostRelevant();

        /// <summary>Splits onto cost centres of cost circle 1 or 2.</summary>
        IEnumerable<IKostAufteilung> GetKostaufteilungen(int kreis);
    }

    public interface IKostAufteilung : IDisposable
    {
        ulong Kostenstelle { get; }
        decimal Betrag { get; }
        decimal Menge { get; }
    }

    /// <summary>
    /// Postings of a fiscal year; the caller disposes each posting it takes.
    /// </summary>
    public interface IBuchungen : IEnumerable<IBuchung>, IDisposable
    {
    }
}
