using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Fibu
{
    /// <summary>
    /// The change (action) journal of a Fibu project and the sync states of its partners.
    /// </summary>
    public interface IFibuActionJournalManager : IDisposable
    {
        /// <summary>Locks the journal for a synchronisation; false when it is locked already.</summary>
        bool LockForSynchronization(ActionJournalLockMode mode);
        void UnlockForSynchronization();
        bool IsLockedForSynchronization(ActionJournalLockMode mode);

        /// <summary>True when the journal records changes for the partner and object type.</summary>
        bool IsActionJournalActive(SynchronizationPartner partner, ActionJournalCriteria.ObjectType objectType);

        SynchronizationResult GetLastSyncStatus(SynchronizationPartner partner, ActionJournalCriteria.ObjectType objectType, out SynchronizationState state);

        /// <summary>Saves the state after a successful synchronisation; the journal is active for the partner from then on.</summary>
        SynchronizationResult SetLastSyncStatus(SynchronizationPartner partner, ActionJournalCriteria.ObjectType objectType, SynchronizationState state);

        IFibuActionJournalContainer GetContainer(ActionJournalCriteria criteria);
    }

    /// <summary>
    /// The journal entries a criteria chose, oldest first; the caller disposes each.
    /// </summary>
    public interface IFibuActionJournalContainer : IEnumerable<IFibuActionJournalEntry>, IDisposable
    {
    }

    public interface IFibuActionJournalEntry : IDisposable
    {
        ActionJournalCriteria.ActionType ActionType { get; }
        ActionJournalCriteria.ObjectType ObjectType { get; }
        Guid ObjectGuid { get; }
        string GetDataField(ActionJournalEntryDataFieldType fieldType);

        /// <summary>The changed account as it is now; false when it is gone or not an account.</summary>
        bool TryGetKonto(ref IKonto konto);

        /// <summary>The changed posting as it is now; false when it is gone or not a posting.</summary>
        bool TryGetBuchung(ref IBuchung buchung);
    }
}
