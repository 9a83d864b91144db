/*
 * Runs one accounting sync for a client from the command line and returns an exit code: 0 when the
 * sync succeeds, 1 when it fails. Run resolves the client and its Fibu project and takes the
 * library lock and the change-journal lock, in that order. It then hands over to Sync and always
 * releases the journal lock again. Sync builds the content, prints it, and then, as if the upload
 * had succeeded, stores one sync state per partner and object type. Finally it releases the queued
 * receipts.
 */
using System;
using System.Collections;
using System.Linq;
using Common.Business.ReWe.ExportTool;
using Common.Business.ReWe.ExportTool.Accounting;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace Suite.Start
{
    /// <summary>
    /// <c>accounting-sync mandant=N [Onboarding=SmartConnect?date[,SmartBox?date]] [saveMessageFileForTesting=1] [key=value|flag ...]</c>:
    /// the host scheduler's part of the accounting sync (SmartConnect/SmartBox). Builds the <see cref="ReweSchedulerSetting"/>
    /// from the <see cref="ReweActionProperty"/> items (every other argument is an ExportBeschreibung entry), locks the change
    /// journal, runs <see cref="MsgContentBuilder"/> (only the company data with the flag <c>firmendaten</c>), prints the user
    /// hints and the files, then, as if they were uploaded, saves the new sync states and releases the queued receipts.
    /// </summary>
    internal static class AccountingSyncVerb
    {
        /// <summary>
        /// Printed names that match ObjectTypes by position. Both arrays must keep the same order
        /// and length.
        /// </summary>
        private static readonly string[] ObjectTypeNames = { "SachKonto", "DebitorKonto", "KreditorKonto", "FibuBuchung" };
        private static readonly ActionJournalCriteria.ObjectType[] ObjectTypes =
        {
            ActionJournalCriteria.ObjectType.SachKonto,
            ActionJournalCriteria.ObjectType.DebitorKonto,
            ActionJournalCriteria.ObjectType.KreditorKonto,
            ActionJournalCriteria.ObjectType.FibuBuchung,
        };

        internal static int Run(Arguments args)
        {
            var setting = CreateSetting(args);
            // A single timestamp is taken before the work starts. Every sync state is derived from
            // it, so all partners and object types share the same moment.
            var timeStamp = DateTime.Now;
            using (var library = ResourceConnection.ConnectToLibrary())
            using (library.Lock())
            {
                var mandant = library.GetMandant(setting.MandantNr, setting.KanzleiMandant);
                if (mandant == null)
                {
                    Console.Error.WriteLine("Mandant {0} gibt es nicht.", setting.MandantNr);
                    return 1;
                }
                // Takes the Fibu project with index 0. The `as` cast turns a project that is not
                // an IFibuProject into null, and that case is reported as no Fibu.
                var fibuProject = mandant.GetProject(ProjektSachgebiet.Fibu, 0) as IFibuProject;
                if (fibuProject == null)
                {
                    Console.Error.WriteLine("Mandant {0} hat keine Fibu.", setting.MandantNr);
                    return 1;
                }
                using (var journal = fibuProject.GetFibuActionJournalManager())
                {
                    // The lock mode comes from the setting. If the lock fails, the run returns 1
                    // without unlocking, because this call never took the lock.
                    if (!journal.LockForSynchronization(AccountingTools.GetActionJournalLockMode(setting)))
                    {
                        Console.Error.WriteLine("Das ActionJournal von Mandant {0} ist bereits gesperrt.", setting.MandantNr);
                        return 1;
                    }
                    // Once the journal is locked, it is unlocked again on every path: success,
                    // error code or exception.
                    try
                    {
                        return Sync(library, mandant, journal, setting, timeStamp);
                    }
                    finally
                    {
                        journal.UnlockForSynchronization();
                    }
                }
            }
        }

        /// <summary>The scheduler's action properties: Onboarding, saveMessageFileForTesting and the ExportBeschreibung.</summary>
        internal static ReweSchedulerSetting CreateSetting(Arguments args)
        {
            var setting = new ReweSchedulerSetting();
            // Collects every argument that is neither Onboarding nor saveMessageFileForTesting.
            // Each one is added as a "key=value" entry.
            var beschreibung = new ReweActionProperty { Name = ReweSchedulerSetting.EXPORTBESCHREIBUNG, Type = ReweActionProperty.ValueType.List };
            foreach (var pair in args.Values)
            {
                // Both keys are matched case-insensitively. The Onboarding value is split at
                // commas, so "Onboarding=A,B" gives two values.
                if (pair.Key.Equals(ReweSchedulerSetting.ONBOARDING, StringComparison.OrdinalIgnoreCase))
                    setting.SetOnboardingSettings(new ReweActionProperty
                    {
                        Name = ReweSchedulerSetting.ONBOARDING,
                        Type = ReweActionProperty.ValueType.List,
                        Values = pair.Value.Split(',').ToList(),
                    });
                else if (pair.Key.Equals(ReweSchedulerSetting.SAVE_MESSAGE_FILE, StringComparison.OrdinalIgnoreCase))
                    setting.SetSaveMessageFileSettings(new ReweActionProperty { Name = ReweSchedulerSetting.SAVE_MESSAGE_FILE, Value = pair.Value });
                else
                    beschreibung.Values.Add(pair.Key + "=" + pair.Value);
            }
            // Bare words such as a flag are added after all the key=value entries.
            beschreibung.Values.AddRange(args.Words);
            setting.SetExportBeschreibungSettings(beschreibung);
            return setting;
        }

        private static int Sync(IBOLibrary library, IMandant mandant, IFibuActionJournalManager journal, ReweSchedulerSetting setting, DateTime timeStamp)
        {
            var builder = new MsgContentBuilder(library, mandant, journal, setting);
            // Only one kind of content is built: the company data when Firmendaten is set,
            // otherwise the standard content.
            ArrayList files = setting.Firmendaten ? builder.CreateFirmendatenContentFiles() : builder.CreateStandardContentFiles();
            // The hints arrive as one '|'-separated string. Empty pieces are dropped, so an empty
            // string prints no hint at all.
            foreach (var hint in builder.GetUserHints().Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                Console.WriteLine("Hinweis: {0}", hint);
            foreach (string file in files)
                Console.WriteLine("Datei: {0}", file);
            // The hints and file names are printed before this check, so they also appear when
            // content creation fails and the run returns 1.
            if (!builder.WasContentCreatedSuccessfully())
                return 1;

            // The upload itself is the host's; from here on the files count as uploaded.
            if (!setting.Firmendaten)
            {
                Console.WriteLine("Inhalt ab: {0:d}", builder.GetMessageContentPeriodFrom());
                // Sync states are only written for standard content. A partner is skipped unless
                // it is being onboarded or is an SDN target.
                foreach (var partner in new[] { SynchronizationPartner.SmartConnect, SynchronizationPartner.SmartBox })
                {
                    bool smartConnect = partner == SynchronizationPartner.SmartConnect;
                    if (smartConnect ? !setting.IsOnboardingSmartConnect() && !setting.SdnTargetSmartConnect : !setting.IsOnboardingSmartBox() && !setting.SdnTargetSmartBox)
                        continue;
                    for (int i = 0; i < ObjectTypes.Length; i++)
                    {
                        string name = (smartConnect ? "SmartConnect " : "SmartBox ") + ObjectTypeNames[i];
                        // A result of 0 means a state was produced. Only then is it stored in the
                        // journal as the partner's last sync status for that object type.
                        if (builder.CreateSyncStateAfterUpload(partner, ObjectTypes[i], timeStamp, out var variant, out var state) == 0)
                        {
                            journal.SetLastSyncStatus(partner, ObjectTypes[i], state);
                            Console.WriteLine("SyncState {0}: {1:d} - {2:d} ({3})", name, state.PeriodStart, state.PeriodEnd, variant);
                        }
                        else
                            Console.WriteLine("SyncState {0}: nicht gespeichert", name);
                    }
                }
            }
            if (AccountingTools.IsAnySmartBoxUploadRequested(setting))
                SmartBoxTool.RenameQueueWatcherAccountingBelegFilesToEnableTheirUpload(setting, builder.GetBelegUploadDir());
            // The queue watcher configuration is checked on every successful run, including
            // company-data runs.
            SmartBoxTool.CheckQueueWatcherConfiguration(library, setting);
            return 0;
        }
    }
}
