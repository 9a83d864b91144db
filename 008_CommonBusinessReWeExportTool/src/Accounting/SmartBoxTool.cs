/*
 * Builds project-wide ExportTask objects for the SmartBox export, whose period start comes from
 * AccountingTools.GetPeriodFromForCountWjs with a count of 2, optionally cut off at a given date.
 * It also computes a period start that a SynchronizationState can override. Two further methods
 * act on the surroundings: one renames pending upload files in a directory from .sbrdTmp to .sbrd,
 * and one registers the queue watcher plugin through LMGConfig for the portal organisation. The
 * task builders return null rather than a partial task when a period bound can't be found.
 */
using System;
using System.IO;
using Dorrinex.Diagnostics;
using Dorrinex.Service.MessageGateway.LegacyClient;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace Common.Business.ReWe.ExportTool.Accounting
{
    public static class SmartBoxTool
    {
        /// <summary>
        /// PeriodTo comes from the onboarding period end for SmartBox business transactions, not
        /// from the last WJ. A missing value for either bound gives null.
        /// </summary>
        internal static ExportTask CreateProjectExportTaskBuchungenLast2Wjs(IFibuProject fibuProject)
        {
            ExportTask exportTask = null;

            var periodFrom = AccountingTools.GetPeriodFromForCountWjs(fibuProject, 2);
            if (periodFrom.HasValue)
            {
                var periodTo = AccountingTools.GetOnboardingPeriodTo(fibuProject, ActionJournalCriteria.ObjectType.SmartBoxBusinessTransaction);
                if (periodTo.HasValue)
                {
                    exportTask = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.Project,
                        PeriodFrom = periodFrom.Value,
                        PeriodTo = periodTo.Value
                    };
                }
            }

            return exportTask;
        }

        /// <summary>
        /// bisDate replaces PeriodTo whenever it is later than PeriodFrom, so it can move the end
        /// earlier or later. A bisDate on or before PeriodFrom leaves the task as it is.
        /// </summary>
        internal static ExportTask CreateProjectExportTaskBuchungenLast2WjsAdjusted(IFibuProject fibuProject, DateTime bisDate)
        {
            var exportTask = CreateProjectExportTaskBuchungenLast2Wjs(fibuProject);
            if (exportTask != null && exportTask.PeriodFrom < bisDate)
                exportTask.PeriodTo = bisDate;

            return exportTask;
        }

        // für Belegablage/Import & OCR
        internal static ExportTask CreateProjectExportTaskKontenLast2Wjs(IFibuProject fibuProject)
        {
            ExportTask exportTask = null;

            // The last WJ is disposed when the using block ends, after its Ende has been copied
            // into the task.
            using (var wirtschaftsjahr = fibuProject.GetLastWJ())
            {
                var periodFrom = AccountingTools.GetPeriodFromForCountWjs(fibuProject, 2);
                if (wirtschaftsjahr != null && periodFrom.HasValue)
                {
                    exportTask = new ExportTask()
                    {
                        DataAccess = ExportTask.DataAccessMode.Project,
                        PeriodFrom = periodFrom.Value,
                        PeriodTo = wirtschaftsjahr.Ende
                    };
                }
            }

            return exportTask;
        }
        
        /// <summary>
        /// Unlike the Buchungen variant, bisDate can only shorten the period. It must lie strictly
        /// between PeriodFrom and PeriodTo; otherwise the task keeps the last WJ's Ende.
        /// </summary>
        internal static ExportTask CreateProjectExportTaskKontenLast2WjsAdjusted(IFibuProject fibuProject, DateTime bisDate)
        {
            var exportTask = CreateProjectExportTaskKontenLast2Wjs(fibuProject);
            if (exportTask != null && exportTask.PeriodFrom < bisDate && bisDate < exportTask.PeriodTo)
                exportTask.PeriodTo = bisDate;

            return exportTask;
        }

        /// <summary>
        /// A non-null syncState always wins, even when its PeriodStart is earlier than the default.
        /// </summary>
        internal static DateTime? GetPeriodFromAdjusted(IFibuProject fibuProject, SynchronizationState syncState)
        {
            DateTime? periodFrom = GetPeriodFromDefault(fibuProject);

            if (syncState != null)
            {
                periodFrom = syncState.PeriodStart;
            }

            return periodFrom;
        }

        /// <summary>
        /// Null when fibuProject is null or has no last WJ. A using statement accepts a null value
        /// and then disposes nothing.
        /// </summary>
        internal static DateTime? GetPeriodFromDefault(IFibuProject fibuProject)
        {
            DateTime? periodFrom = null;

            using (var wj = fibuProject?.GetLastWJ())
            {
                if (wj != null)
                {
                    periodFrom = wj.Beginn;
                }
            }

            return periodFrom;
        }

        public static void RenameQueueWatcherAccountingBelegFilesToEnableTheirUpload(ReweSchedulerSetting reweSchedulerSetting, string belegUploadDir)
        {
            // Nothing is renamed unless a SmartBox upload is requested and a non-blank directory
            // is given.
            if (AccountingTools.IsAnySmartBoxUploadRequested(reweSchedulerSetting) && !string.IsNullOrWhiteSpace(belegUploadDir))
            {
                var currDir = new DirectoryInfo(belegUploadDir);

                foreach (var file in currDir.GetFiles("*.sbrdTmp"))
                {
                    var newFileName = Path.ChangeExtension(file.FullName, "sbrd");
                    try
                    {
                        // An existing .sbrd file of the same name is deleted first, because
                        // File.Move fails when the target exists; the .sbrdTmp file takes its
                        // place.
                        if (File.Exists(newFileName))
                        {
                            File.Delete(newFileName);
                        }
                        File.Move(file.FullName, newFileName);
                    }
                    catch (Exception e)
                    {
                        // A failure on one file is logged and the loop goes on with the next file.
                        // Exceptions from listing the directory are not caught here.
                        Static.Trace.TraceInformation($"Exception beim Umbenennen der Datei {file.FullName} aufgetreten!", e);
                    }
                }
            }
        }

        public static void CheckQueueWatcherConfiguration(IBOLibrary boLibrary, ReweSchedulerSetting reweSchedulerSetting)
        {
            if (reweSchedulerSetting.IsOnboardingSmartBox())
            {
                try
                {
                    var orgId = boLibrary.GetPortalInformation().GetPortalOrganizationId();
                    // An empty organisation id skips the configuration.
                    if (!orgId.Equals(Guid.Empty))
                    {
                        var lmgConfig = new LMGConfig();
                        lmgConfig.SetConfigQueueWatcherPlugin(orgId, "smartbox", string.Empty, true);
                    }
                }
                catch (LMGNotAccessibleException e)
                {
                    // Only the two LMG exception types are logged and swallowed; any other
                    // exception reaches the caller.
                    Static.Trace.TraceInformation("Das QueueWatcher-Plugin für SmartBox konnte nicht konfiguriert/gestartet werden.", e);
                }
                catch (LMGException e)
                {
                    Static.Trace.TraceInformation("Das QueueWatcher-Plugin für SmartBox konnte nicht konfiguriert/gestartet werden.", e);
                }
            }
        }
    }
}
