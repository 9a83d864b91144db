/*
 * Works out which export tasks a ReWe run must perform for account balances (Konten) and bookings
 * (Buchungen) toward the SmartConnect and SmartBox targets. Each entry point first needs an action
 * journal manager and a scheduler setting. It then sends control to an onboarding analysis if any
 * onboarding is requested, and otherwise to an update analysis if any update is requested.
 * Onboarding builds one project-based task over recent fiscal years. Update reads the last
 * SynchronizationState of each target from the action journal and combines ActionJournal tasks
 * (periods already synced, replayed from a stored timestamp) with Project tasks (periods never
 * synced) up to a corrected end date. Every path returns whether a sync is required and hands back
 * a task list through an out parameter, empty when nothing applies.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using System;
using System.Collections.Generic;

namespace Common.Business.ReWe.ExportTool.Accounting
{
    /// <summary>
    /// Builds on the base analyzer's shared fields: the mandate, the fibu project, the action
    /// journal manager and the ReWe scheduler setting. The two overrides are independent of each
    /// other: each builds a fresh list and never reads the other's result, so callers may invoke
    /// them in either order.
    /// </summary>
    internal class ExportTaskAnalyzerForOnboardingAndNormal : ExportTaskAnalyzer
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mandant">The Datev mandate.</param>
        /// <param name="fibuProject">The fibu project.</param>
        /// <param name="actionJournalManager">The action journal manager.</param>
        /// <param name="reweSchedulerSetting">The ReWe scheduler setting.</param>
        public ExportTaskAnalyzerForOnboardingAndNormal(IMandant mandant, IFibuProject fibuProject, IFibuActionJournalManager actionJournalManager, ReweSchedulerSetting reweSchedulerSetting)
            : base(mandant, fibuProject, actionJournalManager, reweSchedulerSetting)
        {
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Analyzes the export tasks for account balances.
        /// </summary>
        /// <param name="exportTasksKonten">The export tasks for account balances.</param>
        /// <returns>true if any new accounting data must be synchronized to the targets (according to the ReWe scheduler settings); otherwise, false.</returns>
        internal override bool AnalyzeExportTasksForKonten(out List<ExportTask> exportTasksKonten)
        {
            // Starts false, so a missing manager or setting, or a setting that requests neither
            // onboarding nor update, yields false together with an empty list.
            bool syncRequired = false;
            // Assigned before any branch because an out parameter must be set on every path; the
            // analysis methods below replace it with a list of their own.
            exportTasksKonten = new List<ExportTask>();

            // Onboarding is tested first, so when a setting requests both onboarding and update,
            // only the onboarding tasks are produced in this run and the update analysis is
            // skipped.
            if (_actionJournalManager != null && _reweSchedulerSetting != null)
            {
                if (AccountingTools.IsAnyAccountingOnboardingRequested(_reweSchedulerSetting))
                {
                    syncRequired = AnalyzeOnboardingExportTasksForKonten(ActionJournalCriteria.ObjectType.FibuKonto, out exportTasksKonten);
                }
                else if (AccountingTools.IsAnyAccountingUpdateRequested(_reweSchedulerSetting))
                {
                    // FibuKonto is the journal object type under which GetLastSyncState looks up
                    // the last synchronization of each target for account balances.
                    syncRequired = AnalyzeUpdateExportTasksForKonten(ActionJournalCriteria.ObjectType.FibuKonto, out exportTasksKonten);
                }
            }

            return syncRequired;
        }

        /// <summary>
        /// Analyzes the export tasks for account balances in case of onboarding.
        /// </summary>
        /// <param name="objectType">The object type.</param>
        /// <param name="exportTasksKonten">The export tasks for account balances.</param>
        /// <returns>true if any new accounting data must be synchronized to the targets (according to the ReWe scheduler settings); otherwise, false.</returns>
        private bool AnalyzeOnboardingExportTasksForKonten(ActionJournalCriteria.ObjectType objectType, out List<ExportTask> exportTasksKonten)
        {
            // Becomes true only when a helper actually returns a task; a null task leaves it false
            // and only writes an Information trace, so the caller sees no sync and an empty list.
            bool result = false;

            exportTasksKonten = new List<ExportTask>();

            // if no fiscal year exists, then DateTime.MaxValue is returned
            if (AccountingTools.GetEndOfYoungestWj(_fibuProject).Equals(DateTime.MaxValue))
            {
                string verwalter = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                // Logged at Critical level, unlike the Information traces for a task that cannot
                // be created below; returning false here skips every onboarding branch, so nothing
                // is exported for a project without fiscal years.
                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Critical, 0, String.Format("{0} Nr: {1}: ", verwalter, _mandant.MandantNr) + "SmartConnect/SmartBox (Onboarding Konten): Keine Wirtschaftsjahre in vorhanden!");
                return false;
            }

            // The combined case has to be tested before the single-target cases, because each
            // single check would also match it. Both targets together use the same SmartConnect
            // helper as SmartConnect alone, so a combined onboarding produces one task rather than
            // one per target; the two branches differ only in their trace text.
            if (_reweSchedulerSetting.IsOnboardingSmartConnect() && _reweSchedulerSetting.IsOnboardingSmartBox())
            {
                ExportTask exportTaskSmartConnect = SmartConnectTool.CreateProjectExportTaskKontenForLast3Wjs(_fibuProject);

                if (exportTaskSmartConnect != null)
                {
                    exportTasksKonten.Add(exportTaskSmartConnect);
                    result = true;
                }
                else
                {
                    string verwalter = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                    Static.Trace.TraceInformation(String.Format("{0} Nr: {1}: ", verwalter, _mandant.MandantNr) + "SmartConnect/SmartBox onboarding export task for Konten cannot be created.");
                }
            }
            else if (_reweSchedulerSetting.IsOnboardingSmartConnect())
            {
                // SmartConnect alone: same helper and same task as the combined case above.
                ExportTask exportTaskSmartConnect = SmartConnectTool.CreateProjectExportTaskKontenForLast3Wjs(_fibuProject);

                if (exportTaskSmartConnect != null)
                {
                    exportTasksKonten.Add(exportTaskSmartConnect);
                    result = true;
                }
                else
                {
                    string verwalter = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                    Static.Trace.TraceInformation(String.Format("{0} Nr: {1}: ", verwalter, _mandant.MandantNr) + "SmartConnect onboarding export task for Konten cannot be created.");
                }
            }
            else if (_reweSchedulerSetting.IsOnboardingSmartBox())
            {
                // SmartBox alone uses the SmartBox helper, whose name points to two fiscal years
                // rather than the three of the SmartConnect helper, so the exported window is
                // shorter than in the two branches above.
                ExportTask exportTaskSmartBox = SmartBoxTool.CreateProjectExportTaskKontenLast2Wjs(_fibuProject);

                if (exportTaskSmartBox != null)
                {
                    exportTasksKonten.Add(exportTaskSmartBox);
                    result = true;
                }
                else
                {
                    string verwalter = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                    Static.Trace.TraceInformation(String.Format("{0} Nr: {1}: ", verwalter, _mandant.MandantNr) + "SmartBox onboarding export task for Konten cannot be created.");
                }
            }

            // If none of the three onboarding checks matched, the list stays empty and false is
            // returned.
            return result;
        }

        /// <summary>
        /// Analyzes the export tasks for account balances in case of update.
        /// </summary>
        /// <param name="objectType">The object type.</param>
        /// <param name="exportTasksKonten">The export tasks for account balances.</param>
        /// <returns>true if any new accounting data must be synchronized to the targets (according to the ReWe scheduler settings); otherwise, false.</returns>
        private bool AnalyzeUpdateExportTasksForKonten(ActionJournalCriteria.ObjectType objectType, out List<ExportTask> exportTasksKonten)
        {
            // In the following branches syncRequired is usually set before the tasks are built and
            // is not cleared again, so a true result can come with fewer tasks than the case names
            // suggest, or with none.
            bool syncRequired = false;

            exportTasksKonten = new List<ExportTask>();
            
            DateTime correctedBis;
            // correctedBis is the upper date limit for every task built below. If the helper
            // reports failure, the method returns false with an empty list before any journal
            // lookup takes place.
            if (!AccountingTools.GetCorrectedBisDateForKonten(_fibuProject, _reweSchedulerSetting, out correctedBis))
            {
                return false;
            }

            // State 1 always belongs to SmartConnect and state 2 to SmartBox; in the case comments
            // below, period A is state 1 and period B is state 2. Both states are read whatever
            // targets are configured, and either may be null when no earlier sync is recorded.
            SynchronizationState lastSynchronizationState1 = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.DatevSmartConnect, objectType);
            SynchronizationState lastSynchronizationState2 = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.DatevSmartBox, objectType);

            // Four target setups are handled: both targets, SmartConnect only, SmartBox only, and
            // neither. With neither, no branch runs and false is returned with the empty list.
            if (_reweSchedulerSetting.SdnTargetSmartConnect && _reweSchedulerSetting.SdnTargetSmartBox)
            {
                /* --------------------------------------------------------------- */
                /* Fall A.0: Kein SynchronizationState-Objekt existiert.           */
                /* --------------------------------------------------------------- */
                if (lastSynchronizationState1 == null && lastSynchronizationState2 == null)
                {
                    // Nothing has been synced to either target yet, so the whole history is
                    // exported from project data by the SmartConnect helper whose name refers to a
                    // start in 2018.
                    ExportTask exportTaskSince2018 = SmartConnectTool.CreateProjectExportTaskKontenSince2018(_fibuProject);
                    if (exportTaskSince2018 != null)
                    {
                        exportTasksKonten.Add(exportTaskSince2018);
                    }
                    // Set regardless of whether the helper returned a task, so this case can
                    // report true with an empty list.
                    syncRequired = true;
                }
                /* --------------------------------------------------------- */
                /* Fall A.1: Beide SynchronizationState-Objekte existieren.  */
                /* --------------------------------------------------------- */
                else if (lastSynchronizationState1 != null && lastSynchronizationState2 != null)
                {
                    /* ----------------------------------------------------------------------------- */
                    /* Fall A.1.a: [PeriodeA1, PeriodeA2] beginnt vor [PeriodeB1, PeriodeB2].        */
                    /* ----------------------------------------------------------------------------- */
                    if (lastSynchronizationState1.PeriodStart < lastSynchronizationState2.PeriodStart)
                    {
                        // 1 / 2
                        // eine Zeitlücke oder kein Zeitlücke
                        DateTime periodA2PlusOneDay = lastSynchronizationState1.PeriodEnd.AddDays(1);
                        // Gap test on whole days. Example: A ends 2017-03-31, so
                        // periodA2PlusOneDay is 2017-04-01. If B starts 2017-06-01, then
                        // 2017-04-01 < 2017-06-01 and a gap exists. If B starts 2017-04-01, the
                        // test is false and the adjoining case further down handles it.
                        if (periodA2PlusOneDay < lastSynchronizationState2.PeriodStart)
                        {
                            /* ----------------------------------- */
                            /* Fall A.1.a.I: Zeitlücke existiert.  */
                            /* ----------------------------------- */
                            syncRequired = true;
                            // Replays SmartConnect's last period from its own stored timestamp.
                            // The period is taken unchanged from state 1; only the tasks built
                            // later are limited by correctedBis.
                            ExportTask exportTask1a2a1 = new ExportTask()
                            {
                                DataAccess = ExportTask.DataAccessMode.ActionJournal,
                                PeriodFrom = lastSynchronizationState1.PeriodStart,
                                PeriodTo = lastSynchronizationState1.PeriodEnd,
                                TimeStamp = lastSynchronizationState1.TimeStamp,
                                TimeStampNanoSecondsPart = lastSynchronizationState1.TimeStampNanoSecondsPart,
                            };
                            // add export task: Integration: ActionJournal - Konten A1, Smart Connect
                            exportTasksKonten.Add(exportTask1a2a1);

                            // The gap is bridged in fiscal-year units: from the start of the
                            // fiscal year after A ends to the end of the fiscal year before B
                            // starts. If either value is null or the bridge would not start before
                            // correctedBis, no bridge task is added, and none of B's tasks are
                            // added either, because they sit inside the same block.
                            DateTime? beginOfNextWj1 = AccountingTools.GetWjBeginOfNextWj(_fibuProject, lastSynchronizationState1.PeriodEnd);
                            DateTime? endOfMinus1Wj2 = AccountingTools.GetWjEndOfPrevWj(_fibuProject, lastSynchronizationState2.PeriodStart);

                            // 1 / 2
                            if (beginOfNextWj1.HasValue && endOfMinus1Wj2.HasValue && beginOfNextWj1.Value < correctedBis)
                            {
                                // min(endOfMinus1Wj2, correctedBis)
                                DateTime endOfMinus1Wj2Until = AccountingTools.GetOlderDate(endOfMinus1Wj2.Value, correctedBis);

                                // add export task: Integration: Project - A2, Smart Box
                                ExportTask exportTask1a2a2 = new ExportTask()
                                {
                                    DataAccess = ExportTask.DataAccessMode.Project,
                                    PeriodFrom = beginOfNextWj1.Value,
                                    PeriodTo = endOfMinus1Wj2Until,
                                };
                                // Example: A ends 2017-03-31 and B starts 2019-04-01. The bridge
                                // begins at the fiscal year after 2017-03-31 and ends at the
                                // fiscal year end before 2019-04-01, or at correctedBis if that
                                // comes earlier.
                                exportTasksKonten.Add(exportTask1a2a2);

                                // B's journal task and its trailing project task are added only
                                // when B starts before correctedBis; otherwise all of B lies
                                // beyond the limit and is left out.
                                if (lastSynchronizationState2.PeriodStart < correctedBis)
                                {
                                    // min(correctedBis, PeriodB2)
                                    DateTime bis2Until = AccountingTools.GetOlderDate(lastSynchronizationState2.PeriodEnd, correctedBis);

                                    // add export task: Integration: ActionJournal - Konten B1, Smart Box
                                    ExportTask exportTask1a2a3 = new ExportTask()
                                    {
                                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                                        PeriodFrom = lastSynchronizationState2.PeriodStart,
                                        PeriodTo = bis2Until,
                                        TimeStamp = lastSynchronizationState2.TimeStamp,
                                        TimeStampNanoSecondsPart = lastSynchronizationState2.TimeStampNanoSecondsPart,
                                    };
                                    // Unlike A's task, B's journal task is capped, so it never
                                    // reaches past correctedBis.
                                    exportTasksKonten.Add(exportTask1a2a3);

                                    // Adds a trailing project task from the fiscal year after B's
                                    // capped end up to correctedBis, but only if that fiscal year
                                    // begins before correctedBis. When bis2Until was already cut
                                    // to correctedBis, a following fiscal year cannot begin before
                                    // it, so no trailing task appears.
                                    DateTime? beginOfNextWj2 = AccountingTools.GetWjBeginOfNextWj(_fibuProject, bis2Until);
                                    if (beginOfNextWj2.HasValue && beginOfNextWj2.Value < correctedBis)
                                    {
                                        // add export task: Integration: Project - B1, Smart Box
                                        ExportTask exportTask1a2a4 = new ExportTask()
                                        {
                                            DataAccess = ExportTask.DataAccessMode.Project,
                                            PeriodFrom = beginOfNextWj2.Value,
                                            PeriodTo = correctedBis,
                                        };
                                        exportTasksKonten.Add(exportTask1a2a4);
                                    }
                                }
                            }
                        }
                        else
                        {
                            /* --------------------------------- */
                            /* Fall A.1.a.II: Keine Zeitlücke.   */
                            /* --------------------------------- */
                            // PeriodeA: 20160401 bis 20170331
                            // PeriodeB: 20170401 bis 20180331

                            if (periodA2PlusOneDay >= lastSynchronizationState2.PeriodStart)
                            {
                                // A and B touch or overlap, so the joined-states helper builds the
                                // task list itself and writes it straight into the out parameter,
                                // replacing the empty list. syncRequired follows only the helper's
                                // return value.
                                if (AccountingTools.CreateKontenExportTasksForJoinedSyncStatesPreferingActionJournal(_fibuProject, correctedBis, lastSynchronizationState1, lastSynchronizationState2, out exportTasksKonten))
                                {
                                    syncRequired = true;
                                }
                            }
                        }
                    }
                    /* ------------------------------------------------------------------------------- */
                    /* Fall A.1.b: [PeriodeB1, PeriodeB2] beginnt nicht nach [PeriodeA1, PeriodeA2].   */
                    /* ------------------------------------------------------------------------------- */
                    else
                    {
                        // tausche Reihenfolge
                        if (lastSynchronizationState2.PeriodEnd.AddDays(1) < lastSynchronizationState1.PeriodStart)
                        {
                            // 2 / 1
                            // eine Zeitlücke oder kein Zeitlücke
                            /* ----------------------------------- */
                            /* Fall A.1.b.I: Zeitlücke existiert.  */
                            /* ----------------------------------- */
                            syncRequired = true;
                            // Mirror of the gap case above with the roles swapped: B starts first,
                            // so SmartBox's last period is replayed in full from its own
                            // timestamp. Example: B ends 2017-03-31 and A starts 2017-06-01, so
                            // 2017-04-01 < 2017-06-01 and a gap exists.
                            ExportTask exportTask1a2b1 = new ExportTask()
                            {
                                DataAccess = ExportTask.DataAccessMode.ActionJournal,
                                PeriodFrom = lastSynchronizationState2.PeriodStart,
                                PeriodTo = lastSynchronizationState2.PeriodEnd,
                                TimeStamp = lastSynchronizationState2.TimeStamp,
                                TimeStampNanoSecondsPart = lastSynchronizationState2.TimeStampNanoSecondsPart,
                            };
                            // add export task: Integration: ActionJournal - Konten B1, Smart Box
                            exportTasksKonten.Add(exportTask1a2b1);

                            // Same fiscal-year bridging as before, now from the year after B ends
                            // to the year before A starts. A null on either side, or a bridge
                            // start not before correctedBis, suppresses the bridge and A's tasks
                            // as well.
                            DateTime? beginOfNextWj2 = AccountingTools.GetWjBeginOfNextWj(_fibuProject, lastSynchronizationState2.PeriodEnd);
                            DateTime? endOfMinus1Wj1 = AccountingTools.GetWjEndOfPrevWj(_fibuProject, lastSynchronizationState1.PeriodStart);

                            // 2 / 1
                            if (beginOfNextWj2.HasValue && endOfMinus1Wj1.HasValue && beginOfNextWj2.Value < correctedBis)
                            {
                                // min(endOfMinus1Wj1, correctedBis)
                                DateTime endOfMinus1Wj1Until = AccountingTools.GetOlderDate(endOfMinus1Wj1.Value, correctedBis);

                                // add export task: Integration: Project - B2, Smart Connect
                                ExportTask exportTask1a2b2 = new ExportTask()
                                {
                                    DataAccess = ExportTask.DataAccessMode.Project,
                                    PeriodFrom = beginOfNextWj2.Value,
                                    PeriodTo = endOfMinus1Wj1Until,
                                };
                                // Project task for the fiscal years between the two periods,
                                // ending at the earlier of the previous fiscal year end and
                                // correctedBis.
                                exportTasksKonten.Add(exportTask1a2b2);

                                // A's tasks are added only when A starts before correctedBis. A's
                                // journal task is then capped at correctedBis in the same way B's
                                // is in the mirrored case.
                                if (lastSynchronizationState1.PeriodStart < correctedBis)
                                {
                                    // min(correctedBis, PeriodA2)
                                    DateTime bis1Until = AccountingTools.GetOlderDate(lastSynchronizationState1.PeriodEnd, correctedBis);

                                    // add export task: Integration: ActionJournal - Konten A1, Smart Connect
                                    ExportTask exportTask1a2b3 = new ExportTask()
                                    {
                                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                                        PeriodFrom = lastSynchronizationState1.PeriodStart,
                                        PeriodTo = bis1Until,
                                        TimeStamp = lastSynchronizationState1.TimeStamp,
                                        TimeStampNanoSecondsPart = lastSynchronizationState1.TimeStampNanoSecondsPart,
                                    };
                                    exportTasksKonten.Add(exportTask1a2b3);

                                    // Trailing project task after A's capped end. It is skipped
                                    // when no next fiscal year exists or when that year does not
                                    // begin before correctedBis.
                                    DateTime? beginOfNextWj1 = AccountingTools.GetWjBeginOfNextWj(_fibuProject, bis1Until);
                                    if (beginOfNextWj1.HasValue && beginOfNextWj1.Value < correctedBis)
                                    {
                                        // add export task: Integration: Project - A1, Smart Connect
                                        ExportTask exportTask1a2b4 = new ExportTask()
                                        {
                                            DataAccess = ExportTask.DataAccessMode.Project,
                                            PeriodFrom = beginOfNextWj1.Value,
                                            PeriodTo = correctedBis,
                                        };
                                        exportTasksKonten.Add(exportTask1a2b4);
                                    }
                                }
                            }
                        }
                        else
                        {
                            /* --------------------------------- */
                            /* Fall A.1.b.II: Keine Zeitlücke.   */
                            /* --------------------------------- */
                            // PeriodeA: 20170401 bis 20180331
                            // PeriodeB: 20160401 bis 20170331

                            if (lastSynchronizationState1.PeriodStart <= lastSynchronizationState2.PeriodEnd.AddDays(1))
                            {
                                // Reached when B starts on or before A and the periods touch or
                                // overlap, including equal start dates. The helper gets the states
                                // in the same order, SmartConnect first, whichever period began
                                // first.
                                if (AccountingTools.CreateKontenExportTasksForJoinedSyncStatesPreferingActionJournal(_fibuProject, correctedBis, lastSynchronizationState1, lastSynchronizationState2, out exportTasksKonten))
                                {
                                    syncRequired = true;
                                }
                            }
                        }
                    }
                }
                /* ------------------------------------------------------------------------------ */
                /* Fall A.2: Das SynchronizationState-Objekt für SmartBox existiert nicht.        */
                /* ------------------------------------------------------------------------------ */
                else if (lastSynchronizationState1 != null && lastSynchronizationState2 == null)
                {
                    // SmartBox has no recorded sync, so only SmartConnect's last period is
                    // replayed from its timestamp, plus a project extension. No separate task
                    // covers SmartBox's history.
                    syncRequired = true;
                    ExportTask exportTask1a2 = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                        PeriodFrom = lastSynchronizationState1.PeriodStart,
                        PeriodTo = lastSynchronizationState1.PeriodEnd,
                        TimeStamp = lastSynchronizationState1.TimeStamp,
                        TimeStampNanoSecondsPart = lastSynchronizationState1.TimeStampNanoSecondsPart,
                    };
                    // add export task: Integration: ActionJournal - Konten A
                    exportTasksKonten.Add(exportTask1a2);

                    // The extension exists only when A ends before correctedBis. It runs from the
                    // fiscal year after A up to the end of the fiscal year that contains
                    // correctedBis, not to correctedBis itself as in the gap cases. Example: with
                    // correctedBis at 2018-10-31, it ends at the end of that date's fiscal year.
                    if (lastSynchronizationState1.PeriodEnd < correctedBis)
                    {
                        DateTime? beginOfNextWj = AccountingTools.GetWjBeginOfNextWj(_fibuProject, lastSynchronizationState1.PeriodEnd);
                        // No next fiscal year, or no fiscal year containing correctedBis, means no
                        // extension and no trace entry; the journal task above still stands.
                        if (beginOfNextWj.HasValue)
                        {
                            DateTime? endOfWjBis = AccountingTools.GetWjEnde(_fibuProject, correctedBis);
                            if (endOfWjBis.HasValue)
                            {
                                // add export task: Integration: Project - A+
                                ExportTask exportTask1a2Project = new ExportTask()
                                {
                                    DataAccess = ExportTask.DataAccessMode.Project,
                                    PeriodFrom = beginOfNextWj.Value,
                                    PeriodTo = endOfWjBis.Value,
                                };
                                exportTasksKonten.Add(exportTask1a2Project);
                            }
                        }
                    }
                }
                /* ---------------------------------------------------------------------------- */
                /* Fall A.3: Das SynchronizationState-Objekt für SmartConnect existiert nicht.  */
                /* ---------------------------------------------------------------------------- */
                else if (lastSynchronizationState1 == null && lastSynchronizationState2 != null)
                {
                    syncRequired = true;
                    // SmartConnect has no recorded sync. If the start date given by the helper
                    // whose name refers to 2018 lies before B's start, project data from there up
                    // to the fiscal year end before B is exported, limited to SmartConnect
                    // bookings.
                    DateTime since2018 = SmartConnectTool.GetPeriodFromSince2018(_fibuProject);
                    if (since2018 < lastSynchronizationState2.PeriodStart)
                    {
                        DateTime? endOfWjBefore = AccountingTools.GetWjEndOfPrevWj(_fibuProject, lastSynchronizationState2.PeriodStart);

                        if (endOfWjBefore.HasValue)
                        {
                            ExportTask exportTask1a3 = new ExportTask()
                            {
                                DataAccess = ExportTask.DataAccessMode.Project,
                                PeriodFrom = since2018,
                                PeriodTo = endOfWjBefore.Value,
                                OnlySmartConnectBuchungen = true,
                            };
                            // Only added when a previous fiscal year end exists. A null simply
                            // leaves the early span uncovered, while B's journal task below is
                            // still added.
                            exportTasksKonten.Add(exportTask1a3);
                        }
                    }

                    // SmartBox's last period is replayed from its own timestamp, uncapped, just as
                    // in the other single-state cases.
                    ExportTask exportTask1a4 = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                        PeriodFrom = lastSynchronizationState2.PeriodStart,
                        PeriodTo = lastSynchronizationState2.PeriodEnd,
                        TimeStamp = lastSynchronizationState2.TimeStamp,
                        TimeStampNanoSecondsPart = lastSynchronizationState2.TimeStampNanoSecondsPart,
                    };
                    // add export task: Integration: ActionJournal - Konten B
                    exportTasksKonten.Add(exportTask1a4);

                    // Same project extension as for A above: from the fiscal year after B up to
                    // the end of the fiscal year that contains correctedBis.
                    if (lastSynchronizationState2.PeriodEnd < correctedBis)
                    {
                        DateTime? beginOfNextWj = AccountingTools.GetWjBeginOfNextWj(_fibuProject, lastSynchronizationState2.PeriodEnd);
                        if (beginOfNextWj.HasValue)
                        {
                            DateTime? endOfWjBis = AccountingTools.GetWjEnde(_fibuProject, correctedBis);
                            if (endOfWjBis.HasValue)
                            {
                                // add export task: Integration: Project - B++
                                ExportTask exportTask1a4Project = new ExportTask()
                                {
                                    DataAccess = ExportTask.DataAccessMode.Project,
                                    PeriodFrom = beginOfNextWj.Value,
                                    PeriodTo = endOfWjBis.Value,
                                };
                                exportTasksKonten.Add(exportTask1a4Project);
                            }
                        }
                    }
                }
            }
            else if (_reweSchedulerSetting.SdnTargetSmartConnect)
            {
                // Only SmartConnect is configured, so state 2 is ignored. The result is true even
                // if no task could be created.
                syncRequired = true;
                if (lastSynchronizationState1 == null)
                {
                    // With no earlier SmartConnect sync, this falls back to the same full project
                    // export as when neither target has been synced.
                    ExportTask exportTaskSmartConnect = SmartConnectTool.CreateProjectExportTaskKontenSince2018(_fibuProject);
                    if (exportTaskSmartConnect != null)
                    {
                        // add export task: Integration: Project - 100
                        exportTasksKonten.Add(exportTaskSmartConnect);
                    }
                }
                else
                {
                    // An earlier sync exists, so its period is replayed from the journal starting
                    // at its timestamp, followed by an optional project extension.
                    ExportTask exportTask2 = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                        PeriodFrom = lastSynchronizationState1.PeriodStart,
                        PeriodTo = lastSynchronizationState1.PeriodEnd,
                        TimeStamp = lastSynchronizationState1.TimeStamp,
                        TimeStampNanoSecondsPart = lastSynchronizationState1.TimeStampNanoSecondsPart,
                    };
                    // add export task: Integration: ActionJournal - Konten 1
                    exportTasksKonten.Add(exportTask2);

                    // Extension up to the end of the fiscal year containing correctedBis, under
                    // the same null rules as in the dual-target cases.
                    if (lastSynchronizationState1.PeriodEnd < correctedBis)
                    {
                        DateTime? beginOfNextWj = AccountingTools.GetWjBeginOfNextWj(_fibuProject, lastSynchronizationState1.PeriodEnd);
                        if (beginOfNextWj.HasValue)
                        {
                            DateTime? endOfWjBis = AccountingTools.GetWjEnde(_fibuProject, correctedBis);
                            if (endOfWjBis.HasValue)
                            {
                                // add export task: Integration: Project - 1++
                                ExportTask exportTask3 = new ExportTask()
                                {
                                    DataAccess = ExportTask.DataAccessMode.Project,
                                    PeriodFrom = beginOfNextWj.Value,
                                    PeriodTo = endOfWjBis.Value,
                                };
                                exportTasksKonten.Add(exportTask3);
                            }
                        }
                    }
                }
            }
            else if (_reweSchedulerSetting.SdnTargetSmartBox)
            {
                // Only SmartBox is configured. With no earlier SmartBox sync no task is built
                // here, yet the result is still true and the list is empty.
                syncRequired = true;
                if (lastSynchronizationState2 != null)
                {
                    ExportTask exportTask3 = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                        PeriodFrom = lastSynchronizationState2.PeriodStart,
                        PeriodTo = lastSynchronizationState2.PeriodEnd,
                        TimeStamp = lastSynchronizationState2.TimeStamp,
                        TimeStampNanoSecondsPart = lastSynchronizationState2.TimeStampNanoSecondsPart,
                    };
                    // add export task: Integration: ActionJournal - Konten 2
                    exportTasksKonten.Add(exportTask3);

                    // Extension from the fiscal year after SmartBox's last period up to the end of
                    // the fiscal year containing correctedBis. It is skipped if either fiscal year
                    // lookup returns null.
                    if (lastSynchronizationState2.PeriodEnd < correctedBis)
                    {
                        DateTime? beginOfNextWj = AccountingTools.GetWjBeginOfNextWj(_fibuProject, lastSynchronizationState2.PeriodEnd);
                        if (beginOfNextWj.HasValue)
                        {
                            DateTime? endOfWjBis = AccountingTools.GetWjEnde(_fibuProject, correctedBis);
                            if (endOfWjBis.HasValue)
                            {
                                // add export task: Integration: Project - 2++
                                ExportTask exportTask3Project = new ExportTask()
                                {
                                    DataAccess = ExportTask.DataAccessMode.Project,
                                    PeriodFrom = beginOfNextWj.Value,
                                    PeriodTo = endOfWjBis.Value,
                                };
                                exportTasksKonten.Add(exportTask3Project);
                            }
                        }
                    }
                }
            }

            // False only if neither target flag was set or the correctedBis lookup failed above;
            // every target branch sets true.
            return syncRequired;
        }

        /// <summary>
        /// Analyzes the export tasks for financial transactions (cash book items).
        /// </summary>
        /// <param name="exportTasksBuchungen">The export tasks for financial transactions (cash book items).</param>
        /// <returns>true if any new accounting data must be synchronized to the targets (according to the ReWe scheduler settings); otherwise, false.</returns>
        internal override bool AnalyzeExportTasksForBuchungen(out List<ExportTask> exportTasksBuchungen)
        {
            // Same default as for Konten: false and an empty list unless one of the analyses below
            // runs.
            bool syncRequired = false;

            exportTasksBuchungen = new List<ExportTask>();

            if ((_actionJournalManager != null) && (_reweSchedulerSetting != null))
            {
                // As for Konten, onboarding wins over update. Neither analysis here takes an
                // object type; the update analysis always reads states for FibuExtPosition.
                if (AccountingTools.IsAnyAccountingOnboardingRequested(_reweSchedulerSetting))
                {
                    syncRequired = AnalyzeOnboardingExportTasksForBuchungen(out exportTasksBuchungen);
                }
                else if (AccountingTools.IsAnyAccountingUpdateRequested(_reweSchedulerSetting))
                {
                    syncRequired = AnalyzeUpdateExportTasksForBuchungen(out exportTasksBuchungen);
                }
            }

            return syncRequired;
        }

        /// <summary>
        /// Analyzes the export tasks for financial transactions (cash book items) in case of onboarding.
        /// </summary>
        /// <param name="exportTasksBuchungen">The export tasks for financial transactions (cash book items) in case of onboarding.</param>
        /// <returns>true if any new accounting data must be synchronized to the targets (according to the ReWe scheduler settings); otherwise, false.</returns>
        private bool AnalyzeOnboardingExportTasksForBuchungen(out List<ExportTask> exportTasksBuchungen)
        {
            bool result = false;

            exportTasksBuchungen = new List<ExportTask>();

            // if no fiscal year exists, then DateTime.MaxValue is returned
            if (AccountingTools.GetEndOfYoungestWj(_fibuProject).Equals(DateTime.MaxValue))
            {
                string verwalter = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                // Same fiscal-year guard as the Konten onboarding; false with an empty list stops
                // all booking onboarding.
                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Critical, 0, String.Format("{0} Nr: {1}: ", verwalter, _mandant.MandantNr) + "SmartConnect/SmartBox (Onboarding Buchunngen): Keine Wirtschaftsjahre in vorhanden!");
                return false;
            }

            // The order differs from the Konten onboarding: SmartBox is tested first and there is
            // no combined branch. When both are requested, only SmartBox's two-fiscal-year project
            // task is created.
            if (_reweSchedulerSetting.IsOnboardingSmartBox())
            {
                ExportTask exportTaskSmartBox = SmartBoxTool.CreateProjectExportTaskBuchungenLast2Wjs(_fibuProject);

                if (exportTaskSmartBox != null)
                {
                    exportTasksBuchungen.Add(exportTaskSmartBox);
                    result = true;
                }
                else
                {
                    string verwalter = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                    Static.Trace.TraceInformation(String.Format("{0} Nr: {1}: ", verwalter, _mandant.MandantNr) + "SmartBox onboarding export task for Buchungen cannot be created.");
                }
            }
            else if (_reweSchedulerSetting.IsOnboardingSmartConnect())
            {
                // SmartConnect-only onboarding reports that a sync is required while adding no
                // booking task, so the caller gets true with an empty list.
                result = true;
            }

            // False if SmartBox task creation failed or neither onboarding flag is set.
            return result;
        }

        /// <summary>
        /// Analyzes the export tasks for financial transactions (cash book items) in case of update.
        /// </summary>
        /// <param name="exportTasksBuchungen">The export tasks for financial transactions (cash book items) in case of update.</param>
        /// <returns>true if any new accounting data must be synchronized to the targets (according to the ReWe scheduler settings); otherwise, false.</returns>
        private bool AnalyzeUpdateExportTasksForBuchungen(out List<ExportTask> exportTasksBuchungen)
        {
            bool syncRequired = false;

            exportTasksBuchungen = new List<ExportTask>();

            // Booking states are read under FibuExtPosition, separately from the FibuKonto states
            // used for account balances, so the two analyses can be at different sync points.
            SynchronizationState synchronizationStateSmartConnect = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.DatevSmartConnect, ActionJournalCriteria.ObjectType.FibuExtPosition);

            SynchronizationState synchronizationStateSmartBox = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.DatevSmartBox, ActionJournalCriteria.ObjectType.FibuExtPosition);

            // Unlike the Konten path, this lookup returns the date directly with no success flag,
            // so there is no early return and every branch uses the value as is.
            DateTime correctedBis = AccountingTools.GetCorrectedBisDateForBuchungen(_fibuProject, _reweSchedulerSetting);

            if (_reweSchedulerSetting.SdnTargetSmartConnect && _reweSchedulerSetting.SdnTargetSmartBox)
            {
                /* --------------------------------------------------------------- */
                /* Fall B.0: Kein SynchronizationState-Objekt existiert.           */
                /* --------------------------------------------------------------- */
                if (synchronizationStateSmartConnect == null && synchronizationStateSmartBox == null)
                {
                    // Nothing synced yet: one project task from the start date of the helper whose
                    // name refers to 2018 up to correctedBis, limited to SmartConnect bookings.
                    // Unlike case A.0 for Konten, this task is always added.
                    ExportTask exportTaskSince2018 = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.Project,
                        PeriodFrom = SmartConnectTool.GetPeriodFromSince2018(_fibuProject),
                        PeriodTo = correctedBis,
                        OnlySmartConnectBuchungen = true,
                    };
                    exportTasksBuchungen.Add(exportTaskSince2018);
                    syncRequired = true;
                }
                /* --------------------------------------------------------- */
                /* Fall B.1: Beide SynchronizationState-Objekte existieren.  */
                /* --------------------------------------------------------- */
                else if (synchronizationStateSmartConnect != null && synchronizationStateSmartBox != null)
                {
                    DateTime olderSyncTimeStamp;
                    int olderSyncTimeStampNanoSecondsPart;
                    // In the dual-state case every journal task uses the older of the two stored
                    // timestamps rather than each state's own, so both targets replay journal
                    // entries from the earlier sync point on.
                    AccountingTools.GetOlderSyncTimeStamp(synchronizationStateSmartConnect, synchronizationStateSmartBox, out olderSyncTimeStamp, out olderSyncTimeStampNanoSecondsPart);

                    /* ----------------------------------------------------------------------------- */
                    /* Fall B.1.a: [PeriodeA1, PeriodeA2] beginnt vor [PeriodeB1, PeriodeB2].        */
                    /* ----------------------------------------------------------------------------- */
                    if (synchronizationStateSmartConnect.PeriodStart < synchronizationStateSmartBox.PeriodStart)
                    {
                        // The gap test compares dates directly, without the extra day used for
                        // Konten, and the bridging below works in months instead of fiscal years.
                        // Example: A ends 2017-03-31 and B starts 2017-04-01. Since 2017-03-31 <
                        // 2017-04-01, this counts as a gap, but the month bridge from 2017-04-01
                        // to 2017-03-31 is empty and no bridge task is added.
                        if (synchronizationStateSmartConnect.PeriodEnd < synchronizationStateSmartBox.PeriodStart)
                        {
                            /* ----------------------------------- */
                            /* Fall B.1.a.I: Zeitlücke existiert.  */
                            /* ----------------------------------- */
                            //PeriodeA: 20160401 bis 20170331
                            //PeriodeB: 20170601 bis 20180331

                            DateTime upperBoundSmartConnect = AccountingTools.GetOlderDate(synchronizationStateSmartConnect.PeriodEnd, correctedBis);

                            // synchronize diff (SmartConnect) (max. upper-bound-date is bisDatum)
                            ExportTask exportTaskSmartConnect = new ExportTask()
                            {
                                DataAccess = ExportTask.DataAccessMode.ActionJournal,
                                PeriodFrom = synchronizationStateSmartConnect.PeriodStart,
                                PeriodTo = upperBoundSmartConnect,
                                TimeStamp = olderSyncTimeStamp,
                                TimeStampNanoSecondsPart = olderSyncTimeStampNanoSecondsPart,
                                OnlySmartConnectBuchungen = true,
                            };
                            // SmartConnect's period, capped at correctedBis and limited to
                            // SmartConnect bookings, replayed from the older timestamp.
                            exportTasksBuchungen.Add(exportTaskSmartConnect);

                            DateTime firstDayOfNextMonth1 = AccountingTools.GetFirstDayOfNextMonth(synchronizationStateSmartConnect.PeriodEnd);
                            // Bridge bounds: first day of the month after A ends and last day of
                            // the month before B starts, the latter capped at correctedBis.
                            // Example: A ends 2017-03-31 and B starts 2017-06-01, so the bridge
                            // runs from 2017-04-01 to 2017-05-31.
                            DateTime lastDayOfMonthPrioPeriodA2 = AccountingTools.GetOlderDate(AccountingTools.GetLastDayOfPrevMonth(synchronizationStateSmartBox.PeriodStart), correctedBis);

                            // Strictly earlier: a bridge whose start is not before its end, as in
                            // the adjoining example above, is not added.
                            if (firstDayOfNextMonth1 < lastDayOfMonthPrioPeriodA2)
                            {
                                ExportTask exportTaskSmartConnectDiff = new ExportTask()
                                {
                                    DataAccess = ExportTask.DataAccessMode.Project,
                                    PeriodFrom = firstDayOfNextMonth1,
                                    PeriodTo = lastDayOfMonthPrioPeriodA2,
                                    OnlySmartConnectBuchungen = true,
                                };
                                exportTasksBuchungen.Add(exportTaskSmartConnectDiff);
                            }

                            DateTime upperBoundSmartBox = AccountingTools.GetOlderDate(synchronizationStateSmartBox.PeriodEnd, correctedBis);
                            // SmartBox's journal task carries no SmartConnect-only flag, so it is
                            // not limited to SmartConnect bookings. Its end is capped at
                            // correctedBis.
                            ExportTask exportTaskSmartBox = new ExportTask()
                            {
                                DataAccess = ExportTask.DataAccessMode.ActionJournal,
                                PeriodFrom = synchronizationStateSmartBox.PeriodStart,
                                PeriodTo = upperBoundSmartBox,
                                TimeStamp = olderSyncTimeStamp,
                                TimeStampNanoSecondsPart = olderSyncTimeStampNanoSecondsPart
                            };
                            exportTasksBuchungen.Add(exportTaskSmartBox);

                            // Compared with the capped end: when SmartBox's period reaches
                            // correctedBis, PeriodTo equals correctedBis and no trailing project
                            // task is built.
                            if (exportTaskSmartBox.PeriodTo < correctedBis)
                            {
                                // The trailing project task starts on the first day of the month
                                // after SmartBox's capped end and runs to correctedBis, with no
                                // booking restriction.
                                DateTime firstDayOfNextMonth2 = AccountingTools.GetFirstDayOfNextMonth(exportTaskSmartBox.PeriodTo);

                                ExportTask exportTaskSmartBoxDiff = new ExportTask()
                                {
                                    DataAccess = ExportTask.DataAccessMode.Project,
                                    PeriodFrom = firstDayOfNextMonth2,
                                    PeriodTo = correctedBis
                                };
                                exportTasksBuchungen.Add(exportTaskSmartBoxDiff);
                            }

                            // Set after all tasks are added. This case always yields at least the
                            // two journal tasks.
                            syncRequired = true;
                        }
                        else if (synchronizationStateSmartConnect.PeriodEnd >= synchronizationStateSmartBox.PeriodStart)
                        {
                            /* --------------------------------- */
                            /* Fall B.1.a.II: Keine Zeitlücke.   */
                            /* --------------------------------- */
                            DateTime lastDayOfMonthPrioPeriodB1 = AccountingTools.GetOlderDate(AccountingTools.GetLastDayOfPrevMonth(synchronizationStateSmartBox.PeriodStart), correctedBis);

                            // synchronize SmartConnect until the month before PeriodB1 (max. upper-bound-date is bisDatum)
                            ExportTask exportTaskSmartConnect = new ExportTask()
                            {
                                DataAccess = ExportTask.DataAccessMode.ActionJournal,
                                PeriodFrom = synchronizationStateSmartConnect.PeriodStart,
                                PeriodTo = lastDayOfMonthPrioPeriodB1,
                                TimeStamp = olderSyncTimeStamp,
                                TimeStampNanoSecondsPart = olderSyncTimeStampNanoSecondsPart,
                                OnlySmartConnectBuchungen = true,
                            };
                            // The periods overlap, so SmartConnect's journal task stops at the end
                            // of the month before B starts, or at correctedBis if that is earlier.
                            // The overlapping span is then covered only by SmartBox's task.
                            // Example: A from 2016-04-01 to 2017-12-31 and B from 2017-06-01 give
                            // A's task 2016-04-01 to 2017-05-31.
                            exportTasksBuchungen.Add(exportTaskSmartConnect);

                            // SmartBox's task covers its full period up to correctedBis, including
                            // the part shared with SmartConnect.
                            DateTime upperBoundSmartBox = AccountingTools.GetOlderDate(synchronizationStateSmartBox.PeriodEnd, correctedBis);
                            ExportTask exportTaskSmartBox = new ExportTask()
                            {
                                DataAccess = ExportTask.DataAccessMode.ActionJournal,
                                PeriodFrom = synchronizationStateSmartBox.PeriodStart,
                                PeriodTo = upperBoundSmartBox,
                                TimeStamp = olderSyncTimeStamp,
                                TimeStampNanoSecondsPart = olderSyncTimeStampNanoSecondsPart
                            };
                            exportTasksBuchungen.Add(exportTaskSmartBox);

                            // Same trailing month-based project task as in the gap case, again
                            // decided on the capped end date.
                            if (exportTaskSmartBox.PeriodTo < correctedBis)
                            {
                                DateTime firstDayOfNextMonth = AccountingTools.GetFirstDayOfNextMonth(exportTaskSmartBox.PeriodTo);

                                ExportTask exportTaskSmartBoxDiff = new ExportTask()
                                {
                                    DataAccess = ExportTask.DataAccessMode.Project,
                                    PeriodFrom = firstDayOfNextMonth,
                                    PeriodTo = correctedBis
                                };
                                exportTasksBuchungen.Add(exportTaskSmartBoxDiff);
                            }

                            // Set together with the tasks; this branch always adds at least two
                            // journal tasks.
                            syncRequired = true;
                        }
                    }
                    else
                    {
                        /* ------------------------------------------------------------------------------- */
                        /* Fall B.1.b: [PeriodeB1, PeriodeB2] beginnt nicht nach [PeriodeA1, PeriodeA2].   */
                        /* ------------------------------------------------------------------------------- */
                        ExportTask exportTaskSmartBox = new ExportTask()
                        {
                            DataAccess = ExportTask.DataAccessMode.ActionJournal,
                            PeriodFrom = synchronizationStateSmartBox.PeriodStart,
                            PeriodTo = synchronizationStateSmartBox.PeriodEnd,
                            TimeStamp = olderSyncTimeStamp,
                            TimeStampNanoSecondsPart = olderSyncTimeStampNanoSecondsPart
                        };
                        // SmartBox starts on or before SmartConnect, including equal starts. A
                        // single journal task over SmartBox's full, uncapped period is built from
                        // the older timestamp, and SmartConnect's period gets no task of its own
                        // in this branch.
                        exportTasksBuchungen.Add(exportTaskSmartBox);

                        DateTime firstDayOfNextMonth = AccountingTools.GetFirstDayOfNextMonth(exportTaskSmartBox.PeriodTo);
                        // Unlike the other branches, this compares the first day of the following
                        // month rather than the period end with correctedBis. A trailing task is
                        // added only when that day lies strictly before correctedBis.
                        if (firstDayOfNextMonth < correctedBis)
                        {
                            ExportTask exportTaskSmartBoxDiff = new ExportTask()
                            {
                                DataAccess = ExportTask.DataAccessMode.Project,
                                PeriodFrom = firstDayOfNextMonth,
                                PeriodTo = correctedBis
                            };
                            exportTasksBuchungen.Add(exportTaskSmartBoxDiff);
                        }

                        syncRequired = true;
                    }
                }
                /* ------------------------------------------------------------------------------ */
                /* Fall B.2: Das SynchronizationState-Objekt für SmartBox existiert nicht.        */
                /* ------------------------------------------------------------------------------ */
                else if (synchronizationStateSmartConnect != null && synchronizationStateSmartBox == null)
                {
                    // SmartBox has no recorded sync: SmartConnect's period is replayed from its
                    // own timestamp, capped at correctedBis and limited to SmartConnect bookings.
                    DateTime upperBoundSmartConnect = AccountingTools.GetOlderDate(synchronizationStateSmartConnect.PeriodEnd, correctedBis);

                    ExportTask exportTaskSmartConnect = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                        PeriodFrom = synchronizationStateSmartConnect.PeriodStart,
                        PeriodTo = upperBoundSmartConnect,
                        TimeStamp = synchronizationStateSmartConnect.TimeStamp,
                        TimeStampNanoSecondsPart = synchronizationStateSmartConnect.TimeStampNanoSecondsPart,
                        OnlySmartConnectBuchungen = true,
                    };
                    exportTasksBuchungen.Add(exportTaskSmartConnect);
                    syncRequired = true;

                    // Decided on the uncapped end: if SmartConnect's period already reaches
                    // correctedBis, the journal task above ends at correctedBis and no project
                    // task follows.
                    if (synchronizationStateSmartConnect.PeriodEnd < correctedBis)
                    {
                        DateTime firstDayOfNextMonth = AccountingTools.GetFirstDayOfNextMonth(synchronizationStateSmartConnect.PeriodEnd);
                        // The project task for the months after SmartConnect's period is also
                        // limited to SmartConnect bookings, so in this case no task exports other
                        // bookings.
                        ExportTask exportTaskSmartBoxDiff = new ExportTask()
                        {
                            DataAccess = ExportTask.DataAccessMode.Project,
                            PeriodFrom = firstDayOfNextMonth,
                            PeriodTo = correctedBis,
                            OnlySmartConnectBuchungen = true,
                        };
                        exportTasksBuchungen.Add(exportTaskSmartBoxDiff);
                    }
                }
                /* ---------------------------------------------------------------------------- */
                /* Fall B.3: Das SynchronizationState-Objekt für SmartConnect existiert nicht.  */
                /* ---------------------------------------------------------------------------- */
                else if (synchronizationStateSmartConnect == null && synchronizationStateSmartBox != null)
                {
                    // SmartConnect has no recorded sync. Project data before SmartBox's start is
                    // exported only when the start date given by the helper whose name refers to
                    // 2018 comes earlier.
                    DateTime since2018 = SmartConnectTool.GetPeriodFromSince2018(_fibuProject);
                    if (since2018 < synchronizationStateSmartBox.PeriodStart)
                    {
                        // The value is the last day of the month before SmartBox's start, not a
                        // fiscal-year end as in the Konten counterpart. Example: SmartBox starts
                        // 2018-07-01, so the early span ends 2018-06-30.
                        DateTime endOfWjBefore = AccountingTools.GetLastDayOfPrevMonth(synchronizationStateSmartBox.PeriodStart);

                        ExportTask exportTaskSmartBox = new ExportTask()
                        {
                            DataAccess = ExportTask.DataAccessMode.Project,
                            PeriodFrom = since2018,
                            PeriodTo = endOfWjBefore,
                            OnlySmartConnectBuchungen = true,
                        };
                        exportTasksBuchungen.Add(exportTaskSmartBox);
                    }

                    DateTime upperBoundSmartBox = AccountingTools.GetOlderDate(synchronizationStateSmartBox.PeriodEnd, correctedBis);

                    // Despite the variable name, this replays SmartBox's period from SmartBox's
                    // own timestamp, capped at correctedBis and without the SmartConnect-only
                    // flag.
                    ExportTask exportTaskSmartConnect = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                        PeriodFrom = synchronizationStateSmartBox.PeriodStart,
                        PeriodTo = upperBoundSmartBox,
                        TimeStamp = synchronizationStateSmartBox.TimeStamp,
                        TimeStampNanoSecondsPart = synchronizationStateSmartBox.TimeStampNanoSecondsPart,
                    };
                    exportTasksBuchungen.Add(exportTaskSmartConnect);
                    syncRequired = true;

                    // Trailing project task from the month after SmartBox's period up to
                    // correctedBis. It is skipped when the uncapped period end is already at or
                    // past correctedBis.
                    if (synchronizationStateSmartBox.PeriodEnd < correctedBis)
                    {
                        DateTime firstDayOfNextMonth = AccountingTools.GetFirstDayOfNextMonth(synchronizationStateSmartBox.PeriodEnd);

                        ExportTask exportTaskSmartBoxDiff = new ExportTask()
                        {
                            DataAccess = ExportTask.DataAccessMode.Project,
                            PeriodFrom = firstDayOfNextMonth,
                            PeriodTo = correctedBis,
                        };
                        exportTasksBuchungen.Add(exportTaskSmartBoxDiff);
                    }
                }
            }
            else if (_reweSchedulerSetting.SdnTargetSmartConnect)
            {
                // Only SmartConnect is configured. The result is true even if the checks below add
                // no task.
                syncRequired = true;
                if (synchronizationStateSmartConnect == null)
                {
                    DateTime since2018 = SmartConnectTool.GetPeriodFromSince2018(_fibuProject);
                    // The start date of the helper whose name refers to 2018 must lie strictly
                    // before correctedBis; otherwise there is nothing to export and the list stays
                    // empty.
                    if (since2018 < correctedBis)
                    {
                        ExportTask exportTaskSmartConnectOnly = new ExportTask()
                        {
                            DataAccess = ExportTask.DataAccessMode.Project,
                            PeriodFrom = since2018,
                            PeriodTo = correctedBis,
                            OnlySmartConnectBuchungen = true,
                        };
                        exportTasksBuchungen.Add(exportTaskSmartConnectOnly);
                    }
                }
                else
                {
                    // An earlier SmartConnect sync exists: its period is replayed from its own
                    // timestamp, capped at correctedBis and limited to SmartConnect bookings.
                    DateTime upperBoundSmartConnect = AccountingTools.GetOlderDate(synchronizationStateSmartConnect.PeriodEnd, correctedBis);

                    ExportTask exportTaskSmartConnect = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                        PeriodFrom = synchronizationStateSmartConnect.PeriodStart,
                        PeriodTo = upperBoundSmartConnect,
                        TimeStamp = synchronizationStateSmartConnect.TimeStamp,
                        TimeStampNanoSecondsPart = synchronizationStateSmartConnect.TimeStampNanoSecondsPart,
                        OnlySmartConnectBuchungen = true,
                    };
                    exportTasksBuchungen.Add(exportTaskSmartConnect);

                    // The month-based extension up to correctedBis is also limited to SmartConnect
                    // bookings. It is skipped when the uncapped end already reaches correctedBis.
                    if (synchronizationStateSmartConnect.PeriodEnd < correctedBis)
                    {
                        DateTime firstDayOfNextMonth = AccountingTools.GetFirstDayOfNextMonth(synchronizationStateSmartConnect.PeriodEnd);
                        ExportTask exportTaskSmartConnectDiff = new ExportTask()
                        {
                            DataAccess = ExportTask.DataAccessMode.Project,
                            PeriodFrom = firstDayOfNextMonth,
                            PeriodTo = correctedBis,
                            OnlySmartConnectBuchungen = true,
                        };
                        exportTasksBuchungen.Add(exportTaskSmartConnectDiff);
                    }
                }
            }
            else if (_reweSchedulerSetting.SdnTargetSmartBox)
            {
                // Only SmartBox is configured. With no earlier SmartBox sync no task is built, so
                // the caller gets true and an empty list.
                syncRequired = true;
                if (synchronizationStateSmartBox != null)
                {
                    // SmartBox's period is replayed from its own timestamp and capped at
                    // correctedBis. There is no booking restriction, matching the other SmartBox
                    // journal tasks.
                    DateTime upperBoundSmartBox = AccountingTools.GetOlderDate(synchronizationStateSmartBox.PeriodEnd, correctedBis);

                    ExportTask exportTaskSmartBox = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.ActionJournal,
                        PeriodFrom = synchronizationStateSmartBox.PeriodStart,
                        PeriodTo = upperBoundSmartBox,
                        TimeStamp = synchronizationStateSmartBox.TimeStamp,
                        TimeStampNanoSecondsPart = synchronizationStateSmartBox.TimeStampNanoSecondsPart,
                    };
                    exportTasksBuchungen.Add(exportTaskSmartBox);

                    if (synchronizationStateSmartBox.PeriodEnd < correctedBis)
                    {
                        // Trailing project task from the first day of the month after SmartBox's
                        // uncapped end up to correctedBis, with no booking restriction.
                        DateTime firstDayOfNextMonth = AccountingTools.GetFirstDayOfNextMonth(synchronizationStateSmartBox.PeriodEnd);
                        ExportTask exportTaskSmartConnectDiff = new ExportTask()
                        {
                            DataAccess = ExportTask.DataAccessMode.Project,
                            PeriodFrom = firstDayOfNextMonth,
                            PeriodTo = correctedBis,
                        };
                        exportTasksBuchungen.Add(exportTaskSmartConnectDiff);
                    }
                }
            }

            // False only when no target flag is set; each configured target branch sets true,
            // whether or not it added tasks.
            return syncRequired;
        }
        #endregion
    }
}
