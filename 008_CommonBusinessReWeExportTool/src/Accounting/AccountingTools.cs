using System;
using System.Collections.Generic;
using System.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace Common.Business.ReWe.ExportTool.Accounting
{
    /// <summary>
    /// Shared rules of the accounting sync (SmartConnect/SmartBox): which sync the scheduler setting
    /// asks for, the fiscal-year and month bounds of the export periods, the last sync states and the
    /// checks of the planned export tasks.
    /// </summary>
    internal static class AccountingTools
    {
        #region Scheduler setting

        internal static bool IsAnyAccountingOnboardingRequested(ReweSchedulerSetting reweSchedulerSetting)
        {
            return reweSchedulerSetting.IsOnboardingSmartConnect() || reweSchedulerSetting.IsOnboardingSmartBox();
        }

        internal static bool IsAnyAccountingUpdateRequested(ReweSchedulerSetting reweSchedulerSetting)
        {
            return reweSchedulerSetting.SdnTargetSmartConnect || reweSchedulerSetting.SdnTargetSmartBox;
        }

        internal static bool IsAnySmartBoxUploadRequested(ReweSchedulerSetting reweSchedulerSetting)
        {
            return reweSchedulerSetting.IsOnboardingSmartBox() || reweSchedulerSetting.SdnTargetSmartBox;
        }

        /// <summary>
        /// Every accounting sync reads and then advances the sync states, so it needs the journal for
        /// itself alone.
        /// </summary>
        internal static ActionJournalLockMode GetActionJournalLockMode(ReweSchedulerSetting reweSchedulerSetting)
        {
            return ActionJournalLockMode.Exclusive;
        }

        #endregion

        #region Sync states

        /// <summary>
        /// The state the partner saved for the object type after its last upload; null when the
        /// journal is not active for it or holds no state.
        /// </summary>
        internal static SynchronizationState GetLastSyncState(IFibuActionJournalManager actionJournalManager, SynchronizationPartner syncPartner, ActionJournalCriteria.ObjectType objectType)
        {
            SynchronizationState syncState = null;
            if (actionJournalManager != null && actionJournalManager.IsActionJournalActive(syncPartner, objectType))
            {
                if (actionJournalManager.GetLastSyncStatus(syncPartner, objectType, out syncState) != SynchronizationResult.OK)
                {
                    syncState = null;
                }
            }
            return syncState;
        }

        internal static DateTime? GetOlderSyncPeriodFrom(SynchronizationState syncState1, SynchronizationState syncState2)
        {
            if (syncState1 == null || syncState2 == null)
            {
                return (syncState1 ?? syncState2)?.PeriodStart;
            }
            return GetOlderDate(syncState1.PeriodStart, syncState2.PeriodStart);
        }

        internal static DateTime? GetYoungerSyncPeriodTo(SynchronizationState syncState1, SynchronizationState syncState2)
        {
            if (syncState1 == null || syncState2 == null)
            {
                return (syncState1 ?? syncState2)?.PeriodEnd;
            }
            return GetYoungerDate(syncState1.PeriodEnd, syncState2.PeriodEnd);
        }

        /// <summary>
        /// The earlier of the two time stamps (nanoseconds decide between equal ones), so a journal
        /// read from it misses no change of either partner.
        /// </summary>
        internal static void GetOlderSyncTimeStamp(SynchronizationState syncState1, SynchronizationState syncState2, out DateTime timeStamp, out int timeStampNanoSecondsPart)
        {
            var older = syncState1 ?? syncState2;
            if (syncState1 != null && syncState2 != null &&
                (syncState2.TimeStamp < syncState1.TimeStamp ||
                 syncState2.TimeStamp == syncState1.TimeStamp && syncState2.TimeStampNanoSecondsPart < syncState1.TimeStampNanoSecondsPart))
            {
                older = syncState2;
            }
            timeStamp = older?.TimeStamp ?? DateTime.MinValue;
            timeStampNanoSecondsPart = older?.TimeStampNanoSecondsPart ?? 0;
        }

        #endregion

        #region Dates

        internal static DateTime GetOlderDate(DateTime date1, DateTime date2)
        {
            return date1 < date2 ? date1 : date2;
        }

        internal static DateTime GetYoungerDate(DateTime date1, DateTime date2)
        {
            return date1 > date2 ? date1 : date2;
        }

        internal static DateTime GetFirstDayOfNextMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1).AddMonths(1);
        }

        internal static DateTime GetLastDayOfPrevMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1).AddDays(-1);
        }

        private static DateTime GetLastDayOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }

        #endregion

        #region Fiscal years

        /// <summary>
        /// Begin and end of the project's real fiscal years (no planning or dummy years), oldest
        /// first; each fiscal year is disposed once read.
        /// </summary>
        private static List<Tuple<DateTime, DateTime>> GetWjPeriods(IFibuProject fibuProject)
        {
            var periods = new List<Tuple<DateTime, DateTime>>();
            if (fibuProject != null)
            {
                foreach (var wj in fibuProject)
                {
                    if (!wj.DummyWj && wj.Typ != WirtschaftsjahrTyp.KontoDummyWirtschaftsjahr && wj.Typ != WirtschaftsjahrTyp.Planung)
                    {
                        periods.Add(Tuple.Create(wj.Beginn, wj.Ende));
                    }
                    wj.Dispose();
                }
            }
            return periods.OrderBy(p => p.Item1).ToList();
        }

        /// <summary>
        /// DateTime.MaxValue when the project has no fiscal year.
        /// </summary>
        internal static DateTime GetEndOfYoungestWj(IFibuProject fibuProject)
        {
            using (var wj = fibuProject?.GetLastWJ())
            {
                return wj?.Ende ?? DateTime.MaxValue;
            }
        }

        /// <summary>
        /// DateTime.MaxValue when the project has no fiscal year.
        /// </summary>
        internal static DateTime GetBeginOfOldestNonDummyWj(IFibuProject fibuProject)
        {
            var periods = GetWjPeriods(fibuProject);
            return periods.Count > 0 ? periods[0].Item1 : DateTime.MaxValue;
        }

        /// <summary>
        /// Begin of the n-th youngest fiscal year, or of the oldest when the project has fewer; null
        /// without a fiscal year.
        /// </summary>
        internal static DateTime? GetPeriodFromForCountWjs(IFibuProject fibuProject, int countWjs)
        {
            var periods = GetWjPeriods(fibuProject);
            if (periods.Count == 0 || countWjs < 1)
            {
                return null;
            }
            return periods[Math.Max(0, periods.Count - countWjs)].Item1;
        }

        /// <summary>
        /// Begin of the first fiscal year that begins after the date; null when there is none.
        /// </summary>
        internal static DateTime? GetWjBeginOfNextWj(IFibuProject fibuProject, DateTime date)
        {
            var next = GetWjPeriods(fibuProject).FirstOrDefault(p => p.Item1 > date);
            return next?.Item1;
        }

        /// <summary>
        /// End of the last fiscal year that ends before the date; null when there is none.
        /// </summary>
        internal static DateTime? GetWjEndOfPrevWj(IFibuProject fibuProject, DateTime date)
        {
            var prev = GetWjPeriods(fibuProject).LastOrDefault(p => p.Item2 < date);
            return prev?.Item2;
        }

        /// <summary>
        /// End of the fiscal year that holds the date; null when none does.
        /// </summary>
        internal static DateTime? GetWjEnde(IFibuProject fibuProject, DateTime date)
        {
            var wjPeriod = GetWjPeriods(fibuProject).FirstOrDefault(p => p.Item1 <= date && date <= p.Item2);
            return wjPeriod?.Item2;
        }

        /// <summary>
        /// The last booked period of an onboarding: the end of the month of the youngest posting in
        /// the youngest fiscal year, or of its current period when it holds no posting yet; null
        /// without a fiscal year.
        /// </summary>
        internal static DateTime? GetOnboardingPeriodTo(IFibuProject fibuProject, ActionJournalCriteria.ObjectType objectType)
        {
            using (var wj = fibuProject?.GetLastWJ())
            {
                if (wj == null)
                {
                    return null;
                }
                var lastMonth = DateTime.MinValue;
                using (var buchungen = wj.GetBuchungen())
                {
                    foreach (var buchung in buchungen ?? Enumerable.Empty<IBuchung>())
                    {
                        lastMonth = GetYoungerDate(lastMonth, new DateTime(buchung.BuchungsJahr, buchung.BuchungsMonat, 1));
                        buchung.Dispose();
                    }
                }
                if (lastMonth == DateTime.MinValue)
                {
                    lastMonth = wj.Beginn.AddMonths(Math.Max(wj.AktuellePeriode, 1) - 1);
                }
                return GetOlderDate(GetLastDayOfMonth(lastMonth), wj.Ende);
            }
        }

        /// <summary>
        /// Upper bound of an accounts export: the end of the month of the setting's bis date, at most
        /// the end of the youngest fiscal year (that end without a bis date); false without a fiscal
        /// year.
        /// </summary>
        internal static bool GetCorrectedBisDateForKonten(IFibuProject fibuProject, ReweSchedulerSetting reweSchedulerSetting, out DateTime correctedBis)
        {
            correctedBis = GetCorrectedBisDateForBuchungen(fibuProject, reweSchedulerSetting);
            return GetEndOfYoungestWj(fibuProject) != DateTime.MaxValue;
        }

        /// <summary>
        /// Upper bound of a postings export, as for the accounts; DateTime.MaxValue without a bis date
        /// and a fiscal year.
        /// </summary>
        internal static DateTime GetCorrectedBisDateForBuchungen(IFibuProject fibuProject, ReweSchedulerSetting reweSchedulerSetting)
        {
            var endOfYoungestWj = GetEndOfYoungestWj(fibuProject);
            var bisDate = reweSchedulerSetting.BisDate;
            if (bisDate == DateTime.MinValue || bisDate == DateTime.MaxValue)
            {
                return endOfYoungestWj;
            }
            return GetOlderDate(GetLastDayOfMonth(bisDate), endOfYoungestWj);
        }

        #endregion

        #region Export tasks

        /// <summary>
        /// Plans the accounts of two partners' sync states as one: the recorded periods are read
        /// from the journal since the older time stamp (joined into one period where they meet or
        /// overlap), a gap between them and the fiscal years after them up to correctedBis's fiscal
        /// year from the project. False when neither state exists or nothing lies before
        /// correctedBis.
        /// </summary>
        internal static bool CreateKontenExportTasksForJoinedSyncStatesPreferingActionJournal(IFibuProject fibuProject, DateTime correctedBis,
            SynchronizationState syncState1, SynchronizationState syncState2, out List<ExportTask> exportTasks)
        {
            exportTasks = new List<ExportTask>();
            GetOlderSyncTimeStamp(syncState1, syncState2, out var timeStamp, out var timeStampNanoSecondsPart);

            var ranges = new List<RangeComparer<DateTime>.Range>();
            foreach (var syncState in new[] { syncState1, syncState2 }.Where(s => s != null && s.PeriodStart <= correctedBis))
            {
                ranges.Add(new RangeComparer<DateTime>.Range(syncState.PeriodStart, GetOlderDate(syncState.PeriodEnd, correctedBis)));
            }
            if (ranges.Count == 2)
            {
                var comparer = new RangeComparer<DateTime>(ranges[0], ranges[1]);
                if (comparer.AreRangesIntersecting() ||
                    comparer.IsRange1Before2() && ranges[0].End.AddDays(1) >= ranges[1].Start ||
                    comparer.IsRange2Before1() && ranges[1].End.AddDays(1) >= ranges[0].Start)
                {
                    ranges = new List<RangeComparer<DateTime>.Range>
                    {
                        new RangeComparer<DateTime>.Range(GetOlderDate(ranges[0].Start, ranges[1].Start), GetYoungerDate(ranges[0].End, ranges[1].End))
                    };
                }
                else
                {
                    ranges = ranges.OrderBy(r => r.Start).ToList();
                }
            }
            if (ranges.Count == 0)
            {
                return false;
            }

            foreach (var range in ranges)
            {
                exportTasks.Add(new ExportTask()
                {
                    DataAccess = ExportTask.DataAccessMode.ActionJournal,
                    PeriodFrom = range.Start,
                    PeriodTo = range.End,
                    TimeStamp = timeStamp,
                    TimeStampNanoSecondsPart = timeStampNanoSecondsPart
                });
            }
            if (ranges.Count == 2)
            {
                var gapFrom = GetWjBeginOfNextWj(fibuProject, ranges[0].End);
                var gapTo = GetWjEndOfPrevWj(fibuProject, ranges[1].Start);
                if (gapFrom.HasValue && gapTo.HasValue && gapFrom.Value < gapTo.Value)
                {
                    exportTasks.Add(new ExportTask() { DataAccess = ExportTask.DataAccessMode.Project, PeriodFrom = gapFrom.Value, PeriodTo = gapTo.Value });
                }
            }
            var lastEnd = ranges[ranges.Count - 1].End;
            if (lastEnd < correctedBis)
            {
                var beginOfNextWj = GetWjBeginOfNextWj(fibuProject, lastEnd);
                var endOfWjBis = GetWjEnde(fibuProject, correctedBis);
                if (beginOfNextWj.HasValue && endOfWjBis.HasValue && beginOfNextWj.Value < endOfWjBis.Value)
                {
                    exportTasks.Add(new ExportTask() { DataAccess = ExportTask.DataAccessMode.Project, PeriodFrom = beginOfNextWj.Value, PeriodTo = endOfWjBis.Value });
                }
            }
            return true;
        }

        internal static bool ValidateKontenExportTasks(List<ExportTask> exportTasks, IFibuProject fibuProject, MsgContentBuilder msgContentBuilder)
        {
            return ValidateExportTasks("Konten", exportTasks, fibuProject, msgContentBuilder);
        }

        internal static bool ValidateBuchungenExportTasks(List<ExportTask> exportTasks, IFibuProject fibuProject, MsgContentBuilder msgContentBuilder)
        {
            return ValidateExportTasks("Buchungen", exportTasks, fibuProject, msgContentBuilder);
        }

        /// <summary>
        /// Each task needs a set period whose start is not after its end; the journal is read with
        /// one criteria, which takes at most two periods. Each fault is added to the user hints.
        /// </summary>
        private static bool ValidateExportTasks(string what, List<ExportTask> exportTasks, IFibuProject fibuProject, MsgContentBuilder msgContentBuilder)
        {
            var valid = exportTasks != null && fibuProject != null;
            foreach (var exportTask in exportTasks ?? new List<ExportTask>())
            {
                if (exportTask.PeriodFrom == DateTime.MinValue || exportTask.PeriodTo == DateTime.MinValue ||
                    exportTask.PeriodTo == DateTime.MaxValue || exportTask.PeriodFrom > exportTask.PeriodTo)
                {
                    msgContentBuilder?.AddUserHintLine($"{what}: ungültige Periode {exportTask.PeriodFrom:d} - {exportTask.PeriodTo:d} ({exportTask.DataAccess:G}).");
                    valid = false;
                }
            }
            if (exportTasks != null && exportTasks.Count(t => t.DataAccess == ExportTask.DataAccessMode.ActionJournal) > 2)
            {
                msgContentBuilder?.AddUserHintLine($"{what}: mehr als zwei ExportTasks für das ActionJournal.");
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Period 1 must be set and ordered; period 2 is either unset or ordered too.
        /// </summary>
        internal static bool ValidateActionJournalCriteria(ActionJournalCriteria actionJournalCriteria)
        {
            if (actionJournalCriteria == null ||
                actionJournalCriteria.FilterPeriod1From == DateTime.MinValue || actionJournalCriteria.FilterPeriod1To == DateTime.MinValue ||
                actionJournalCriteria.FilterPeriod1From > actionJournalCriteria.FilterPeriod1To)
            {
                return false;
            }
            var period2Unset = actionJournalCriteria.FilterPeriod2From == DateTime.MinValue && actionJournalCriteria.FilterPeriod2To == DateTime.MinValue;
            return period2Unset || actionJournalCriteria.FilterPeriod2From != DateTime.MinValue && actionJournalCriteria.FilterPeriod2From <= actionJournalCriteria.FilterPeriod2To;
        }

        #endregion
    }
}
