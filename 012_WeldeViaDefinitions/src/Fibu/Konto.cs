using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Fibu
{
    /// <summary>
    /// Kind of an account; the export writes the value plus one as the account type (1, 2, 3).
    /// </summary>
    public enum KontoArt
    {
        Sachkonto = 0,
        Debitor = 1,
        Kreditor = 2,
        Sach = Sachkonto
    }

    /// <summary>
    /// Balance sheet area of a ledger account.
    /// </summary>
    public enum KontoBilanzBereichV2
    {
        Ignore = 0,
        Aktiva = 1,
        Passiva = 2,
        Aufwand = 3,
        Ertrag = 4,
        UnKnown = Ignore
    }

    /// <summary>
    /// An account of one fiscal year.
    /// </summary>
    public interface IKonto : IDisposable
    {
        ulong Nummer { get; }
        string Kurzbezeichnung { get; }
        string Langbezeichnung { get; }
        KontoArt KontoArt { get; }
        string UStId { get; }

        /// <summary>The account's id; with create set, one is made if it has none yet.</summary>
        Guid GetCreateKontoGuid(bool create);

        /// <summary>The ledger part, or null for debtors and creditors.</summary>
        ISachKonto GetSachKonto();

        /// <summary>The personal part, or null for ledger accounts.</summary>
        IPersKonto GetPersKonto();

        IWirtschaftsjahr GetWJ();
    }

    public interface ISachKonto : IDisposable
    {
        bool IsFinanzkonto();
        bool IsSteuerkonto();
        KontoBilanzBereichV2 GetBilanzBereichSimple();

        /// <summary>Position of the account in the e-balance taxonomy; empty without one.</summary>
        string KtoTaxonomyID { get; }
    }

    public interface IPersKonto : IDisposable
    {
        /// <summary>The debtor's or creditor's contact, or null.</summary>
        IKontakt GetKontakt();

        string Steuernummer { get; }

        /// <summary>The debtor's or creditor's bank accounts, the main one first.</summary>
        List<Bankverbindung> Bankverbindungen { get; }
    }

    /// <summary>
    /// Accounts of one kind of a fiscal year; the caller disposes each account it takes.
    /// </summary>
    public interface IKonten : IEnumerable<IKonto>, IDisposable
    {
    }
}
