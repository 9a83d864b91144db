/*
 * Period helpers for the SmartConnect export build project-wide ExportTask objects that end at the
 * last WJ's Ende. The start is either the earliest qualifying WJ beginning from 2018 onward or the
 * result of GetPeriodFromForCountWjs with a count of 3. The Adjusted variants let a non-null
 * SynchronizationState replace the computed start. The task builders return null when the project
 * has no last WJ.
 */
using System;
using System.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace Common.Business.ReWe.ExportTool.Accounting
{
    internal static class SmartConnectTool
    {
        /// <summary>
        /// PeriodFrom always has a value here, because GetPeriodFromSince2018 falls back to its
        /// fixed start.
        /// </summary>
        internal static ExportTask CreateProjectExportTaskKontenSince2018(IFibuProject fibuProject)
        {
            ExportTask exportTask = null;

            using (var wirtschaftsjahr = fibuProject.GetLastWJ())
            {
                if (wirtschaftsjahr != null)
                {
                    DateTime periodFrom = GetPeriodFromSince2018(fibuProject);

                    exportTask = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.Project,
                        PeriodFrom = periodFrom,
                        PeriodTo = wirtschaftsjahr.Ende
                    };
                }
            }

            return exportTask;
        }

        /// <summary>
        /// Null when there is no last WJ or no start for three WJs.
        /// </summary>
        internal static ExportTask CreateProjectExportTaskKontenForLast3Wjs(IFibuProject fibuProject)
        {
            ExportTask exportTask = null;

            using (var wirtschaftsjahr = fibuProject.GetLastWJ())
            {
                if (wirtschaftsjahr != null)
                {
                    var periodFrom = GetPeriodFromFor3Wjs(fibuProject);
                    if (periodFrom.HasValue)
                    {
                        exportTask = new ExportTask()
                        {
                            DataAccess = ExportTask.DataAccessMode.Project,
                            PeriodFrom = periodFrom.Value,
                            PeriodTo = wirtschaftsjahr.Ende
                        };
                    }
                }
            }

            return exportTask;
        }

        internal static DateTime? GetPeriodFromFor3WjsAdjusted(IFibuProject fibuProject, SynchronizationState syncState)
        {
            DateTime? periodFrom = GetPeriodFromFor3Wjs(fibuProject);

            if (syncState != null)
            {
                periodFrom = syncState.PeriodStart;
            }

            return periodFrom;
        }
        
        internal static DateTime? GetPeriodFromFor3Wjs(IFibuProject fibuProject)
        {
            return AccountingTools.GetPeriodFromForCountWjs(fibuProject, 3);
        }
        
        internal static DateTime GetPeriodFromSince2018Adjusted(IFibuProject fibuProject, SynchronizationState syncState)
        {
            var periodFrom = GetPeriodFromSince2018(fibuProject);

            if (syncState != null)
            {
                periodFrom = syncState.PeriodStart;
            }

            return periodFrom;
        }

        /// <summary>
        /// Starts from the last WJ's Beginn and then lowers it to the earliest Beginn of any WJ
        /// that is not a BilanzWj, not a dummy WJ and begins in 2018 or later. A last WJ beginning
        /// before 2018 is kept, since the loop can only lower the value. Without a project or a
        /// last WJ the result is the fixed start, because no qualifying WJ can begin before it.
        /// </summary>
        internal static DateTime GetPeriodFromSince2018(IFibuProject fibuProject)
        {
            var periodFrom = new DateTime(2018, 1, 1);

            if (fibuProject != null)
            {
                using (var wj = fibuProject?.GetLastWJ())
                {
                    if (wj != null)
                    {
                        periodFrom = wj.Beginn;
                    }
                }

                // Each enumerated WJ is disposed after its check.
                foreach (var wj in fibuProject.Cast<IWirtschaftsjahr>())
                {
                    // ignore BilanzWj, dummyWj
                    if ((wj.Typ != WirtschaftsjahrTyp.BilanzWj) && !wj.DummyWj &&
                        (wj.Beginn.Year >= 2018) && (wj.Beginn < periodFrom))
                    {
                        periodFrom = wj.Beginn;
                    }
                    wj.Dispose();
                }
            }

            return periodFrom;
        }
    }
}
