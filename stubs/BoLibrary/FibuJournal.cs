// Stand-in for the business-object library's change (action) journal of a Fibu project and the sync states of
// its partners, over the JSON data set ("Journal" and "SyncStaende" of a client's "Fibu"). The journal is kept by
// the accounting program; the lock for a synchronisation lasts while the data set is open.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace Suite.Stubs.BoLibrary
{
    /// <summary>
    /// Ein Eintrag des Änderungsjournals: wann welches Objekt angelegt, geändert oder gelöscht wurde.
    /// Time1 ist der Beginn des Wirtschaftsjahrs eines Kontos, Time2 der Buchungsmonat einer Buchung.
    /// </summary>
    public class JournalEintrag
    {
        public DateTime Zeit { get; set; }
        public ActionJournalCriteria.ObjectType Objekt { get; set; }
        public ActionJournalCriteria.ActionType Aktion { get; set; }
        public Guid Guid { get; set; }
        public string Time1 { get; set; }
        public string Time2 { get; set; }

        /// <summary>Herkunft einer Buchung; 10 ist eine SmartConnect-Buchung.</summary>
        public string Herkunft { get; set; }
    }

    /// <summary>
    /// Der Stand der letzten Synchronisation eines Partners für eine Objektart.
    /// </summary>
    public class SyncStand
    {
        public SynchronizationPartner Partner { get; set; }
        public ActionJournalCriteria.ObjectType Objekt { get; set; }
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public DateTime TimeStamp { get; set; }
        public int TimeStampNanoSecondsPart { get; set; }
    }

    public class FibuJournal : IFibuActionJournalManager
    {
        private static readonly CultureInfo Deutsch = new CultureInfo("de-DE");
        private readonly FibuProjekt _projekt;

        internal FibuJournal(FibuProjekt projekt)
        {
            _projekt = projekt;
        }

        private FibuDaten Daten => _projekt.Daten;

        public bool LockForSynchronization(ActionJournalLockMode mode)
        {
            if (Daten.GesperrtFuerSynchronisation)
                return false;
            Daten.GesperrtFuerSynchronisation = true;
            return true;
        }

        public void UnlockForSynchronization()
        {
            Daten.GesperrtFuerSynchronisation = false;
        }

        public bool IsLockedForSynchronization(ActionJournalLockMode mode)
        {
            return Daten.GesperrtFuerSynchronisation;
        }

        /// <summary>Das Journal gilt für einen Partner ab seinem ersten gespeicherten Stand.</summary>
        public bool IsActionJournalActive(SynchronizationPartner partner, ActionJournalCriteria.ObjectType objectType)
        {
            return FindeStand(partner, objectType) != null;
        }

        public SynchronizationResult GetLastSyncStatus(SynchronizationPartner partner, ActionJournalCriteria.ObjectType objectType, out SynchronizationState state)
        {
            var stand = FindeStand(partner, objectType);
            state = stand == null ? null : new SynchronizationState
            {
                PeriodStart = stand.PeriodStart,
                PeriodEnd = stand.PeriodEnd,
                TimeStamp = stand.TimeStamp,
                TimeStampNanoSecondsPart = stand.TimeStampNanoSecondsPart,
            };
            return stand == null ? SynchronizationResult.NoState : SynchronizationResult.OK;
        }

        public SynchronizationResult SetLastSyncStatus(SynchronizationPartner partner, ActionJournalCriteria.ObjectType objectType, SynchronizationState state)
        {
            var stand = FindeStand(partner, objectType);
            if (stand == null)
            {
                stand = new SyncStand { Partner = partner, Objekt = objectType };
                Daten.SyncStaende.Add(stand);
            }
            stand.PeriodStart = state.PeriodStart;
            stand.PeriodEnd = state.PeriodEnd;
            stand.TimeStamp = state.TimeStamp;
            stand.TimeStampNanoSecondsPart = state.TimeStampNanoSecondsPart;
            _projekt.Mandant.Bestand.Speichern();
            return SynchronizationResult.OK;
        }

        public IFibuActionJournalContainer GetContainer(ActionJournalCriteria criteria)
        {
            return new JournalContainer(Daten.Journal.Where(e => Passt(e, criteria)).OrderBy(e => e.Zeit)
                .Select(e => new JournalEntry(_projekt, e)));
        }

        private SyncStand FindeStand(SynchronizationPartner partner, ActionJournalCriteria.ObjectType objectType)
        {
            return Daten.SyncStaende.FirstOrDefault(s => s.Partner == partner && s.Objekt == objectType);
        }

        private static bool Passt(JournalEintrag eintrag, ActionJournalCriteria criteria)
        {
            if (eintrag.Objekt != criteria.ObjektTypeCriteria)
                return false;
            if (criteria.ActionTypeCriteria != null && eintrag.Aktion != criteria.ActionTypeCriteria)
                return false;
            switch (criteria.TimeStampFilterModeCriteria)
            {
                case ActionJournalCriteria.TimeStampFilterMode.After:
                    if (eintrag.Zeit <= criteria.TimeStamp)
                        return false;
                    break;
                default:
                    // Equal and LessThanOrEqual (the accounting sync): the entries from the time stamp on,
                    // i.e. the criteria's time stamp is less than or equal to the entry's.
                    if (eintrag.Zeit < criteria.TimeStamp)
                        return false;
                    break;
            }
            string periode = eintrag.Time2 ?? eintrag.Time1;
            if (string.IsNullOrEmpty(periode))
                return criteria.FilterOnEntryWithoutPeriod;
            var datum = DateTime.Parse(periode, Deutsch);
            return criteria.FilterPeriod1From <= datum && datum <= criteria.FilterPeriod1To
                || criteria.FilterPeriod2From <= datum && datum <= criteria.FilterPeriod2To;
        }

        public void Dispose()
        {
        }
    }

    public class JournalEntry : IFibuActionJournalEntry
    {
        private readonly FibuProjekt _projekt;
        private readonly JournalEintrag _eintrag;

        internal JournalEntry(FibuProjekt projekt, JournalEintrag eintrag)
        {
            _projekt = projekt;
            _eintrag = eintrag;
        }

        public ActionJournalCriteria.ActionType ActionType => _eintrag.Aktion;
        public ActionJournalCriteria.ObjectType ObjectType => _eintrag.Objekt;
        public Guid ObjectGuid => _eintrag.Guid;

        public string GetDataField(ActionJournalEntryDataFieldType fieldType)
        {
            if (fieldType == ActionJournalEntryDataFieldType.BuchungsHerkunftSachkonto)
                return _eintrag.Herkunft;
            return fieldType == ActionJournalEntryDataFieldType.Time1 ? _eintrag.Time1 : _eintrag.Time2;
        }

        public bool TryGetKonto(ref IKonto konto)
        {
            if (ObjectType == ActionJournalCriteria.ObjectType.AccountingRecord)
                return false;
            konto = _projekt.FindeKonto(ObjectGuid);
            return konto != null;
        }

        public bool TryGetBuchung(ref IBuchung buchung)
        {
            if (ObjectType != ActionJournalCriteria.ObjectType.AccountingRecord)
                return false;
            buchung = _projekt.FindeBuchung(b => b.Guid == ObjectGuid);
            return buchung != null;
        }

        public void Dispose()
        {
        }
    }

    internal class JournalContainer : List<IFibuActionJournalEntry>, IFibuActionJournalContainer
    {
        public JournalContainer(IEnumerable<IFibuActionJournalEntry> eintraege) : base(eintraege)
        {
        }

        public void Dispose()
        {
        }
    }
}
