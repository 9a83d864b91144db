// The export tool asks for the last sync state under both names; they are one result type.
global using RetCode = WeldeVia.Definitions.SynchronizationResult;

using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// The other side of a synchronisation; each keeps its own sync state per object type.
    /// </summary>
    public enum SynchronizationPartner
    {
        FRDWin,
        SmartConnect,
        SmartBox,
        // The accounting sync reads and writes each partner's states under several names.
        DatevSmartConnect = SmartConnect,
        DatevSmartBox = SmartBox,
        CRM = SmartConnect,
        FIBU = SmartBox
    }

    /// <summary>
    /// How the last export was made: all records again or only the changes since the last state.
    /// </summary>
    public enum SynchronizationVariant
    {
        None,
        Complete,
        Partial,
        Normal
    }

    /// <summary>
    /// Answer of a sync state query; NoState when the partner never saved one.
    /// </summary>
    public enum SynchronizationResult
    {
        OK,
        NoState,
        Error
    }

    public enum ActionJournalLockMode
    {
        Exclusive
    }

    /// <summary>
    /// The data fields an action journal entry carries beside its object: Time1 is the fiscal year
    /// start of an account, Time2 the posting month of a posting (both de-DE dates).
    /// </summary>
    public enum ActionJournalEntryDataFieldType
    {
        Time1,
        Time2,
        /// <summary>Origin of a posting; 10 is a SmartConnect posting.</summary>
        BuchungsHerkunftSachkonto,
        BuchungsdatumSachkonto = Time1,
        BuchungsDatum = Time2
    }

    /// <summary>
    /// The state saved after a successful synchronisation: the period it covered and the journal
    /// time up to which changes were sent.
    /// </summary>
    public class SynchronizationState
    {
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public DateTime TimeStamp { get; set; }
        public int TimeStampNanoSecondsPart { get; set; }
    }

    /// <summary>
    /// Filter for a query of the action (change) journal.
    /// </summary>
    public class ActionJournalCriteria
    {
        public enum ObjectType
        {
            Account,
            DebitorAccount,
            CreditorAccount,
            AccountingRecord,
            SachKonto = Account,
            DebitorKonto = DebitorAccount,
            KreditorKonto = CreditorAccount,
            FibuBuchung = AccountingRecord,
            FibuKonto = SachKonto,
            FIBUKO = SachKonto,
            FibuExtPosition = FibuBuchung,
            FIBUKSATZ = FibuBuchung,
            SmartBoxBusinessTransaction = FibuBuchung
        }

        public enum ActionType
        {
            New,
            EntryChanged,
            EntryDeleted,
            Anlage = New,
            Änderung = EntryChanged,
            Löschung = EntryDeleted
        }

        public enum TimeStampFilterMode
        {
            After,
            Equal,
            LessThanOrEqual
        }

        public ObjectType ObjektTypeCriteria { get; set; }
        public TimeStampFilterMode TimeStampFilterModeCriteria { get; set; }
        public DateTime TimeStamp { get; set; }
        public int TimeStampNanoSeconds { get; set; }

        /// <summary>Entries without a period (account changes) pass the period filters.</summary>
        public bool FilterOnEntryWithoutPeriod { get; set; }

        public DateTime FilterPeriod1From { get; set; }
        public DateTime FilterPeriod1To { get; set; }

        /// <summary>Only entries of this action; null for all.</summary>
        public ActionType? ActionTypeCriteria { get; set; }

        /// <summary>A second period; unset (MinValue) it takes no entry.</summary>
        public DateTime FilterPeriod2From { get; set; }
        public DateTime FilterPeriod2To { get; set; }

        /// <summary>The period takes only SmartConnect postings (the reader checks the origin).</summary>
        public bool FilterPeriod1OnlySmartConnectBuchungen { get; set; }
        public bool FilterPeriod2OnlySmartConnectBuchungen { get; set; }
    }
}
