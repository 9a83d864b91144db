/*
 * Writes the semicolon-separated export files for one Mandant or Kanzlei of an accounting project,
 * and afterwards derives the synchronization state to store once those files were uploaded.
 * CreateStandardContentFiles needs a locked action journal and loads the Fibu project. It then
 * lets an ExportTaskAnalyzer split the work into export tasks for Konten and Buchungen, and writes
 * the Konten, Buchungen, Firmendaten and ZBRControl files in that order;
 * CreateFirmendatenContentFiles writes only the last two. Each export task reads either the
 * changes recorded in the action journal or every record of the project within its period. Writing
 * Sachkonten fills a KontoDataCache that the Buchungen writer reads later, while shared GUID sets
 * and flags stop output once a duplicate GUID appears. The recorded date ranges and success flags
 * feed CreateSyncStateAfterUpload, and problems collect as pipe-separated user hints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Dorrinex.Configuration;
using Dorrinex.Diagnostics;
using Dorrinex.Framework.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Enums;
using Fibu = WeldeVia.Definitions.Fibu;

#pragma warning disable 612 //suppress warning CS0612: SteuernummerFinanzamt ist veraltet: SteuernummerFinanzamt.Steuernummer -> SteuernummerFinanzamt.Form3_10

namespace Common.Business.ReWe.ExportTool.Accounting
{
    /// <summary>
    /// One instance serves one export run. Its GUID sets, uniqueness flags, cache, hints and
    /// recorded ranges only grow, so a second Create call on the same instance sees the state left
    /// by the first. Callers create the content files first and then ask
    /// WasContentCreatedSuccessfully, GetUserHints and CreateSyncStateAfterUpload, which all read
    /// that accumulated state.
    /// </summary>
    public class MsgContentBuilder
    {
        #region Constructor & Field-Declarations

        /// <summary>
        /// Read only by GetBelegUploadDir to obtain the portal id; when it is null the upload path
        /// is built with an empty portal id segment.
        /// </summary>
        private readonly IBOLibrary _boLibrary;
        /// <summary>
        /// Used for messages, project loading, Buchungskreise, Stammdaten and the upload path; only
        /// CreateFirmendatenContentFiles, WriteMandantenStammdaten and LoadFibuProject test it for
        /// null before use.
        /// </summary>
        private readonly IMandant _mandant;
        /// <summary>
        /// Not readonly because LoadFibuProject assigns it on each successful call; it stays null
        /// until then, so CreateSyncStateAfterUpload, which does not load it, depends on an earlier
        /// Create or GetMessageContentPeriodFrom call on the same instance.
        /// </summary>
        private Fibu.IFibuProject _fibuProject;
        /// <summary>
        /// Provides the lock check, the action journal containers for Konten and Buchungen, and the
        /// last stored synchronization states.
        /// </summary>
        private readonly Fibu.IFibuActionJournalManager _actionJournalManager;
        private readonly ReweSchedulerSetting _reweSchedulerSetting;
        /// <summary>
        /// Holds every Konto GUID written so far, shared by Sachkonten and Personenkonten, so the
        /// same GUID seen for both kinds or in two Wirtschaftsjahre counts as a duplicate.
        /// </summary>
        private readonly HashSet<Guid> _hashSetKontoGuids = new HashSet<Guid>();
        /// <summary>
        /// Set to true only at the end of a successful Create path; WasContentCreatedSuccessfully
        /// additionally needs all three uniqueness flags to still be true.
        /// </summary>
        private bool _createdContentFilesSuccessfuly = false;
        /// <summary>
        /// Turned false on the first duplicate Konto GUID and never reset; from then on
        /// WriteSachKonto and WritePersKonto write no more lines, while lines already written stay
        /// in the file.
        /// </summary>
        private bool _allKontoGuidsWhereUnique = true;
        /// <summary>
        /// Filled by WriteSachKonto for each Sachkonto it meets and queried by WriteBuchung for the
        /// Konto and Gegenkonto of every KZ line, which is why the Konten file must be written
        /// before the Buchungen file.
        /// </summary>
        private readonly KontoDataCache _kontoDataCache = new KontoDataCache();
        /// <summary>
        /// Buchungs GUIDs already handled by WriteBuchung; a repeat adds a user hint and clears
        /// _allBuchungsGuidsWhereUnique.
        /// </summary>
        private readonly HashSet<Guid> _hashSetBuchungsGuids = new HashSet<Guid>();
        /// <summary>
        /// Buchungsdetail ids already handled by WriteBuchung; a repeat adds a user hint and clears
        /// _allKzGuidsWhereUnique.
        /// </summary>
        private readonly HashSet<Guid> _hashSetKzGuids = new HashSet<Guid>();
        /// <summary>
        /// Like the Konto flag these start true and only ever turn false; once either is false
        /// WriteBuchung stops writing Buchungen to the file for the rest of the run.
        /// </summary>
        private bool _allBuchungsGuidsWhereUnique = true;
        private bool _allKzGuidsWhereUnique = true;
        /// <summary>
        /// Collects user-facing messages; each message ends with a '|' so GetUserHints returns them
        /// as one pipe-separated string.
        /// </summary>
        private readonly StringBuilder _userHints = new StringBuilder();
        /// <summary>
        /// Cache for GetBelegUploadDir; empty means not computed yet, and an empty result is simply
        /// computed again on the next call.
        /// </summary>
        private string _belegUploadDir = string.Empty;
        /// <summary>
        /// Date ranges per sync partner and object group, set by UpdateSyncRanges after a standard
        /// export and read by CreateSyncStateAfterUpload; they keep their default value when no
        /// matching export task or partner setting applies.
        /// </summary>
        private RangeComparer<DateTime>.Range _smartConnectKontenDateRange;
        private RangeComparer<DateTime>.Range _smartConnectBuchungenDateRange;
        private RangeComparer<DateTime>.Range _smartBoxKontenDateRange;
        private RangeComparer<DateTime>.Range _smartBoxBuchungenDateRange;
        /// <summary>
        /// UTF8Encoding(false) makes every file written by this class start without a byte order
        /// mark.
        /// </summary>
        private static readonly Encoding Utf8WithoutBom = new UTF8Encoding(false);
        /// <summary>
        /// German formatting gives dates like 05.03.2024 for the "d" format, times like 14:05:09
        /// for "T", and decimals with a comma such as 1234,56.
        /// </summary>
        private static readonly CultureInfo GermanCultureInfo = new CultureInfo("de-DE");

        #endregion

        #region Constructor

        public MsgContentBuilder(IBOLibrary boLibrary, IMandant mandant, 
            Fibu.IFibuActionJournalManager actionJournalManager, ReweSchedulerSetting reweSchedulerSetting)
        {
            //Trace development hack to determine whether correct built Common.Business.ReWe.Exporttool library is referenced
            Static.Trace.TraceInformation("Constuction of Common.Business.ReWe.ExportTool.Accounting MsgContentBuilder");
            // Missing dependencies are only traced, not rejected; a null value fails later at the
            // first place that dereferences it.
            if (boLibrary == null)
            {
                Static.Trace.TraceInformation("MsgContentBuilder: BOLibary is null!");
            }
            if (mandant == null)
            {
                Static.Trace.TraceInformation("MsgContentBuilder: Mandant is null!");
            }
            if (actionJournalManager == null)
            {
                Static.Trace.TraceInformation("MsgContentBuilder: FibuActionJournalManager is null!");
            }
            if (reweSchedulerSetting == null)
            {
                Static.Trace.TraceInformation("MsgContentBuilder: ReweSchedulerSetting is null!");
            }
            _boLibrary = boLibrary;
             _mandant = mandant;
            _actionJournalManager = actionJournalManager;
            _reweSchedulerSetting = reweSchedulerSetting;
        }

        #endregion

        //standard-case
        public ArrayList CreateStandardContentFiles()
        {
            // Returns the written file names in the order Konten, Buchungen, Firmendaten, control
            // file; on any failure it returns an empty list and the reason is left in the trace
            // and in the user hints.
            var contentFiles = new ArrayList(4);
            // The action journal must already be locked in the mode that matches the scheduler
            // setting; this builder only checks the lock and never takes or releases it.
            var actionJournalLockMode = AccountingTools.GetActionJournalLockMode(_reweSchedulerSetting);
            if (_actionJournalManager.IsLockedForSynchronization(actionJournalLockMode))
            {
                if (LoadFibuProject())
                {
                    var exportTaskAnalyzer = CreateExportTaskAnalyzer();
                    // Buchungen are analyzed only after the Konten analysis succeeded; otherwise
                    // exportTasksAnalyzedOkForBuchungen stays false and the error branch below
                    // reports e.g. False/False.
                    var exportTasksAnalyzedOkForKonten = exportTaskAnalyzer.AnalyzeExportTasksForKonten(out var exportTasksForKonten);
                    var exportTasksAnalyzedOkForBuchungen = false;
                    // Starts as an empty list so the validation error branch can still enumerate
                    // it safely when the Buchungen analysis never assigned it.
                    var exportTasksForBuchungen = new List<ExportTask>();
                    if (exportTasksAnalyzedOkForKonten)
                    {
                        exportTasksAnalyzedOkForBuchungen = exportTaskAnalyzer.AnalyzeExportTasksForBuchungen(out exportTasksForBuchungen);
                    }
                    if (exportTasksAnalyzedOkForKonten & exportTasksAnalyzedOkForBuchungen)
                    {
                        // Both task lists are validated against the project, with this builder
                        // passed along, before any file is opened, so rejected tasks leave no
                        // partial files behind.
                        if (AccountingTools.ValidateKontenExportTasks(exportTasksForKonten, _fibuProject, this) && 
                            AccountingTools.ValidateBuchungenExportTasks(exportTasksForBuchungen, _fibuProject, this))
                        {
                            // The order is required: WriteKonten fills _kontoDataCache and the
                            // Konto GUID set, and WriteBuchung relies on that cache for the Konto
                            // fields of its KZ lines.
                            contentFiles.Add(WriteKonten(exportTasksForKonten));
                            contentFiles.Add(WriteBuchungen(exportTasksForBuchungen));
                            contentFiles.Add(WriteFirmenDaten());
                            // The control file spans the earliest PeriodFrom and the latest
                            // PeriodTo over both task lists, see GetBasePeriodFromTo.
                            contentFiles.Add(WriteStandardControlFile(exportTasksForKonten, exportTasksForBuchungen));

                            // Records the task ranges per partner so CreateSyncStateAfterUpload
                            // can later build the new sync states from them.
                            UpdateSyncRanges(exportTasksForKonten, exportTasksForBuchungen);

                            _createdContentFilesSuccessfuly = true;
                        }
                        else
                        {
                            // On failed validation every analyzed task is dumped into the user
                            // hints with access mode, period, time stamp and flags, so the user
                            // can see which task set was rejected.
                            var mandantOrKanzlei = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                            Static.Trace.TraceEvent(TraceEventType.Critical, 0,
                                $"Bei {mandantOrKanzlei} Nr: {_mandant.MandantNr} sind die ExportTasks ungültig.");
                            AddUserHintLine("Konten ExportTasks:");
                            exportTasksForKonten.ForEach(delegate (ExportTask exportTask)
                            {
                                AddUserHintLine($"{exportTask.DataAccess:G}" +
                                $" - Periode von: {exportTask.PeriodFrom:d}" +
                                $" - bis: {exportTask.PeriodTo:d}" +
                                $" - Zeitstempel: {exportTask.TimeStamp:G}" +
                                $" - nur ActionJournalDeletions: {exportTask.OnlyActionJournalDeletions}");
                            });
                            AddUserHintLine("Buchungen ExportTasks:");
                            exportTasksForBuchungen.ForEach(delegate (ExportTask exportTask)
                            {
                                AddUserHintLine($"{exportTask.DataAccess:G} " +
                                $" - Periode von: {exportTask.PeriodFrom:d}" +
                                $" - bis: {exportTask.PeriodTo:d}" +
                                $" - Zeitstempel: {exportTask.TimeStamp:G}" +
                                $" - nur ActionJournalDeletions: {exportTask.OnlyActionJournalDeletions}" +
                                $" - nur SMC: {exportTask.OnlySmartConnectBuchungen}");
                            });
                            AddUserHintLine($"Bei {mandantOrKanzlei} Nr: {_mandant.MandantNr} sind die ExportTasks ungültig.");
                        }
                    }
                    else
                    {
                        // Analysis failure: the message carries both results, e.g. False/False
                        // when the Konten analysis failed and the Buchungen were never analyzed.
                        var mandantOrKanzlei = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                        Static.Trace.TraceEvent(TraceEventType.Critical, 0,
                            $"Bei {mandantOrKanzlei} Nr: {_mandant.MandantNr} konnten die ExportTasks nicht korrekt ermittelt werden {exportTasksAnalyzedOkForKonten}/{exportTasksAnalyzedOkForBuchungen}.");
                        _userHints.Append($"Bei {mandantOrKanzlei} Nr: {_mandant.MandantNr} konnten die ExportTasks nicht korrekt ermittelt werden {exportTasksAnalyzedOkForKonten}/{exportTasksAnalyzedOkForBuchungen}.");
                        _userHints.Append("|");
                    }
                }
                else
                {
                    // LoadFibuProject failed because the Mandant has no Fibu project or only an
                    // abstract one.
                    var mandantOrKanzlei = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                    Static.Trace.TraceEvent(TraceEventType.Critical, 0,
                        $"Kein Zugriff auf das Fibuprojekt fuer {mandantOrKanzlei} Nr: {_mandant.MandantNr}.");
                    _userHints.Append($"Kein Zugriff auf das Fibuprojekt fuer {mandantOrKanzlei} Nr: {_mandant.MandantNr}.");
                    _userHints.Append("|");
                }
            }
            else
            {
                // Without the lock nothing is loaded or written and the returned list stays empty.
                var mandantOrKanzlei = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                Static.Trace.TraceEvent(TraceEventType.Critical, 0,
                    $"Das ActionJournal bei Mandant {mandantOrKanzlei} Nr: {_mandant.MandantNr} ist nicht gelockt!");
                _userHints.Append($"Das ActionJournal bei Mandant {mandantOrKanzlei} Nr: {_mandant.MandantNr} ist nicht gelockt!");
                _userHints.Append("|");
            }
            return contentFiles;
        }

        private ExportTaskAnalyzer CreateExportTaskAnalyzer()
        {
            // A full sync analyzer is chosen only when the setting asks for a full sync and an
            // accounting update is requested; all other combinations, onboarding included, get the
            // onboarding-and-normal analyzer. Both receive _fibuProject, so this must run after
            // LoadFibuProject.
            if (_reweSchedulerSetting.IsAnyAccountingFullSync() &&
                AccountingTools.IsAnyAccountingUpdateRequested(_reweSchedulerSetting))
            {
                return new ExportTaskAnalyzerForFullSync(_mandant, _fibuProject, _actionJournalManager, _reweSchedulerSetting);
            }
            return new ExportTaskAnalyzerForOnboardingAndNormal(_mandant, _fibuProject, _actionJournalManager, _reweSchedulerSetting);
        }


        //case Firmendaten
        public ArrayList CreateFirmendatenContentFiles()
        {
            // Writes only the Firmendaten file and its control file; unlike the standard path it
            // neither checks the action journal lock nor records sync ranges.
            var contentFiles = new ArrayList(4);
            if (LoadFibuProject())
            {
                contentFiles.Add(WriteFirmenDaten());
                contentFiles.Add(WriteControlFileForFirmendaten());

                // The uniqueness flags stay true on this path because no Konto or Buchung is
                // written, so this flag alone decides WasContentCreatedSuccessfully.
                _createdContentFilesSuccessfuly = true;
            }
            else if (_mandant != null)
            {
                var mandantOrKanzlei = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                Static.Trace.TraceEvent(TraceEventType.Critical, 0,
                    $"Kein Zugriff auf das Fibuprojekt fuer {mandantOrKanzlei} Nr: {_mandant.MandantNr}.");
                _userHints.Append($"Kein Zugriff auf das Fibuprojekt fuer {mandantOrKanzlei} Nr: {_mandant.MandantNr}.");
                _userHints.Append("|");
            }
            return contentFiles;
        }

        //vom/bis-Werte aus den erfolgreich erstandenen ExportTasks hernehmen für die SyncStates für die SyncPartner sollen doch
        //auch die dummy Wirtschaftsjahre z.B. 01.01.2009-01.01.2009 mit ein bezogen werden!
        private void UpdateSyncRanges(List<ExportTask> exportTasksForKonten, List<ExportTask> exportTasksForBuchungen)
        {
            if (exportTasksForKonten.Any())
            {
                // Only the union of all Konten tasks counts: tasks 01.01.2022–31.12.2022 and
                // 01.01.2023–31.12.2023 give 01.01.2022–31.12.2023.
                var kontenPeriodFrom = exportTasksForKonten.Min(t => t.PeriodFrom);
                var kontenPeriodTo = exportTasksForKonten.Max(t => t.PeriodTo);
                // A bound equal to DateTime.MinValue skips the update; otherwise the range is
                // copied to each partner whose onboarding or SDN target is set, so both partners
                // can receive the same range.
                if (!kontenPeriodFrom.Equals(DateTime.MinValue) && !kontenPeriodTo.Equals(DateTime.MinValue))
                {
                    //Onboarding Konten SMC
                    if (_reweSchedulerSetting.IsOnboardingSmartConnect() || _reweSchedulerSetting.SdnTargetSmartConnect)
                    {
                        _smartConnectKontenDateRange.Start = kontenPeriodFrom;
                        _smartConnectKontenDateRange.End = kontenPeriodTo;
                    }
                    //Onboarding Konten SMB
                    if (_reweSchedulerSetting.IsOnboardingSmartBox() || _reweSchedulerSetting.SdnTargetSmartBox)
                    {
                        _smartBoxKontenDateRange.Start = kontenPeriodFrom;
                        _smartBoxKontenDateRange.End = kontenPeriodTo;
                    }
                }
            }
            if (exportTasksForBuchungen.Any())
            {
                //Onboarding Buchungen SMC
                if (_reweSchedulerSetting.IsOnboardingSmartConnect() || _reweSchedulerSetting.SdnTargetSmartConnect)
                {
                    // SmartConnect uses every Buchungen task, including those restricted to
                    // SmartConnect Buchungen.
                    var exportTasksForBuchungenSmC = exportTasksForBuchungen; //brauchen nicht nach SMB unterscheiden.
                    var buchungen1PeriodFrom = exportTasksForBuchungenSmC.Min(t => t.PeriodFrom);
                    var buchungen1PeriodTo = exportTasksForBuchungenSmC.Max(t => t.PeriodTo);
                    if (!buchungen1PeriodFrom.Equals(DateTime.MinValue) && !buchungen1PeriodTo.Equals(DateTime.MinValue))
                    {
                        _smartConnectBuchungenDateRange.Start = buchungen1PeriodFrom;
                        _smartConnectBuchungenDateRange.End = buchungen1PeriodTo;
                    }
                }
                //Onboarding Buchungen SMB
                if (_reweSchedulerSetting.IsOnboardingSmartBox() || _reweSchedulerSetting.SdnTargetSmartBox)
                {
                    // SmartBox ignores tasks flagged OnlySmartConnectBuchungen; if only such tasks
                    // exist, its Buchungen range is left untouched.
                    var exportTasksForBuchungenSmB = exportTasksForBuchungen.Where(t => t.OnlySmartConnectBuchungen == false).ToList();
                    if (exportTasksForBuchungenSmB.Any())
                    {
                        var buchungen2PeriodFrom = exportTasksForBuchungenSmB.Min(t => t.PeriodFrom);
                        var buchungen2PeriodTo = exportTasksForBuchungenSmB.Max(t => t.PeriodTo);
                        if (!buchungen2PeriodFrom.Equals(DateTime.MinValue) && !buchungen2PeriodTo.Equals(DateTime.MinValue))
                        {
                            _smartBoxBuchungenDateRange.Start = buchungen2PeriodFrom;
                            _smartBoxBuchungenDateRange.End = buchungen2PeriodTo;
                        }
                    }
                }
            }
        }

        private string WriteControlFileForFirmendaten()
        {
            // The control period for Firmendaten always ends with the end of the youngest
            // Wirtschaftsjahr.
            var periodTo = AccountingTools.GetEndOfYoungestWj(_fibuProject);
            // Both last sync states are read for ObjectType.SachKonto, the first for SmartConnect
            // and the second for SmartBox.
            var lastSyncStateKonten = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.SmartConnect,
                ActionJournalCriteria.ObjectType.SachKonto);
            var lastSyncStateBuchungen = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.SmartBox,
                ActionJournalCriteria.ObjectType.SachKonto);
            DateTime periodFrom;
            // GetOlderSyncPeriodFrom picks the start from the two stored states; when it yields
            // null the default start from SmartConnectTool.GetPeriodFromSince2018 is used instead.
            var olderPeriodFrom = AccountingTools.GetOlderSyncPeriodFrom(lastSyncStateKonten, lastSyncStateBuchungen);
            if (olderPeriodFrom != null)
            {
                periodFrom = (DateTime)olderPeriodFrom;
            }
            else
            {
                periodFrom = SmartConnectTool.GetPeriodFromSince2018(_fibuProject);
            }

            return WriteControlFileCore(periodFrom, periodTo);
        }

        private string WriteStandardControlFile(List<ExportTask> exportTasksForKonten, List<ExportTask> exportTasksForBuchungen)
        {
            GetBasePeriodFromTo(exportTasksForKonten, exportTasksForBuchungen, out var periodFrom, out var periodTo);
            return WriteControlFileCore(periodFrom, periodTo);
        }

        private string WriteControlFileCore(DateTime periodFrom, DateTime periodTo)
        {
            // The file name comes from ExportTool with the ZBRControl pattern; an existing file of
            // that name is overwritten because append is false.
            var fileName = ExportTool.GetFileNameWithPatternAndExtension("", "ZBRControl", "csv");
            using (var outHelper = new StreamWriter(fileName, false, Utf8WithoutBom))
            {
                try
                {
                    // The first three lines declare the record layouts Base, Onboarding and
                    // OnboardingType that the data lines below follow.
                    outHelper.WriteLine("Satzart Base;From;To;OnlyUpdateExistingReceipts");
                    outHelper.WriteLine("Satzart Onboarding;Onboarding");
                    outHelper.WriteLine("Satzart OnboardingType;DataCategoryName;LogicalStartDate");

                    // 1 is written by default; it becomes 0 when a SmartBox onboarding runs or
                    // SmartBox is the SDN target.
                    short onlyUpdateExistingReceipts = 1;
                    if (_reweSchedulerSetting.IsOnboardingSmartBox() || _reweSchedulerSetting.SdnTargetSmartBox)
                    {
                        onlyUpdateExistingReceipts = 0; //Bei den Onboardings #DEM-15708 oder den SMBSacheinlesungen #DEM-13447 dürfen keine Sachen weggelassen oder upgedatet werden, so ist es korrekt
                    }

                    // Example Base line for 01.01.2022 to 31.12.2023 without SmartBox involvement:
                    // Base;01.01.2022;31.12.2023;1.
                    var sb = new StringBuilder();
                    sb.Append("Base;");
                    sb.Append(periodFrom.ToString("d", GermanCultureInfo));
                    sb.Append(";");
                    sb.Append(periodTo.ToString("d", GermanCultureInfo));
                    sb.Append(";");
                    sb.Append(onlyUpdateExistingReceipts.ToString());

                    outHelper.WriteLine(sb.ToString());
                    sb.Clear();

                    // One Onboarding;1 line appears even when both partners onboard, followed by
                    // one OnboardingType line per onboarding partner whose LogicalStartDate equals
                    // periodFrom, e.g. OnboardingType;SmartConnect;01.01.2022.
                    if (_reweSchedulerSetting.IsOnboardingSmartConnect() || _reweSchedulerSetting.IsOnboardingSmartBox())
                    {
                        sb.Append("Onboarding;1");
                        outHelper.WriteLine(sb.ToString());
                        sb.Clear();
                    }
                    if (_reweSchedulerSetting.IsOnboardingSmartConnect())
                    {
                        sb.Append("OnboardingType;SmartConnect;" +periodFrom.ToString("d", GermanCultureInfo));
                        outHelper.WriteLine(sb.ToString());
                        sb.Clear();
                    }
                    if (_reweSchedulerSetting.IsOnboardingSmartBox())
                    {
                        sb.Append("OnboardingType;SmartBox;" + periodFrom.ToString("d", GermanCultureInfo));
                        outHelper.WriteLine(sb.ToString());
                        sb.Clear();
                    }
                }
                catch (Exception exc)
                {
                    // Any write error is rethrown as a plain Exception whose message names the
                    // file and the base exception text; no inner exception object is attached.
                    throw new Exception($"Fehler beim Schreiben der Steuerungsdatei {fileName}: {exc.GetBaseException()}");
                }
            }
            return fileName;
        }

        /// <summary>
        /// An empty list contributes MaxValue and MinValue, so it never wins the comparisons:
        /// Konten 01.01.2023–31.12.2023 and Buchungen 01.07.2022–30.06.2023 yield
        /// 01.07.2022–31.12.2023. With both lists empty the result is MaxValue to MinValue.
        /// </summary>
        private static void GetBasePeriodFromTo(List<ExportTask> exportTasksForKonten, List<ExportTask> exportTasksForBuchungen, 
            out DateTime priodFrom, out DateTime periodTo)
        {
            var kontenPeriodFrom = DateTime.MaxValue;
            var kontenPeriodTo = DateTime.MinValue;
            if (exportTasksForKonten.Count > 0)
            {
                kontenPeriodFrom = exportTasksForKonten.Min(t => t.PeriodFrom);
                kontenPeriodTo = exportTasksForKonten.Max(t => t.PeriodTo);
            }
            var buchungenPeriodFrom = DateTime.MaxValue;
            var buchungenPeriodTo = DateTime.MinValue;
            if (exportTasksForBuchungen.Count > 0)
            {
                buchungenPeriodFrom = exportTasksForBuchungen.Min(t => t.PeriodFrom);
                buchungenPeriodTo = exportTasksForBuchungen.Max(t => t.PeriodTo);
            }
            priodFrom = kontenPeriodFrom;
            if (buchungenPeriodFrom < kontenPeriodFrom)
            {
                priodFrom = buchungenPeriodFrom;
            }
            periodTo = kontenPeriodTo;
            if (buchungenPeriodTo > kontenPeriodTo)
            {
                periodTo = buchungenPeriodTo;
            }
        }


        private string WriteFirmenDaten()
        {
            //Write Firmenstammdatenexport in 5 subsequent Parts
            //part 1: General Fibu Informationen sowie Informationen zu den einzelnen Wirtschaftsjahren
            //part 2: Informationen zu den konfigurierten Buchungskreisen
            //part 3: Informationen zu den konfigurierten Auswertungkreisen
            //part 4: Informationen zu den geltende Konten Bereichen
            //part 5: Informationen zum Mandantenstamm sowie dessen Haupt-Adresse und Haupt-Bank
            var fileName = _reweSchedulerSetting.FirmenDatenFileName;
            // A configured FirmenDatenFileName takes precedence over the generated name.
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = ExportTool.GetFileNameWithPatternAndExtension("", "Accountingfirmendaten", "csv");
            }
            
            try
            {
                // Every line is a list of key=value pairs separated by semicolons; the parts share
                // outLineBuilder, which is cleared after each written line.
                using (var streamWriter = new StreamWriter(fileName, false, Utf8WithoutBom))
                {
                    //--- part 1: General Fibu Informationen sowie Informationen zu den einzelnen Wirtschaftsjahren
                    if (_fibuProject != null)
                    {
                        var outLineBuilder = new StringBuilder();
                        // Header line, e.g. type=Firma;mandNr=12;exportVersion=1.
                        outLineBuilder.Append("type=Firma");
                        outLineBuilder.Append(";");
                        outLineBuilder.Append("mandNr=");
                        outLineBuilder.Append(_mandant.MandantNr);
                        outLineBuilder.Append(";");
                        outLineBuilder.Append("exportVersion=1");

                        streamWriter.WriteLine(outLineBuilder.ToString());
                        outLineBuilder.Clear();

                        //Loop through einzelnen Wirtschaftsjahre (WJs) beginnend mit jüngsten WJ (Target WJ) bis hin zum ersten WJ
                        //der den Fibuprojekt zugeordnet ist.
                        var targetWJ = _fibuProject.GetLastWJ();
                        // Keeps the Beginn of the Wirtschaftsjahr returned by GetLastWJ so part 5
                        // can still use it after targetWJ is disposed at the end of part 2.
                        var firstWJBeginn = targetWJ.Beginn;
                        // Enumerating the project yields its Wirtschaftsjahre; each is disposed
                        // after use, and dummy Wirtschaftsjahre are skipped without writing a
                        // line.
                        foreach (Fibu.IWirtschaftsjahr wj in _fibuProject)
                        {
                            if (wj.Typ == Fibu.WirtschaftsjahrTyp.KontoDummyWirtschaftsjahr)
                            {
                                wj.Dispose();
                                continue;
                            }
                            var aktuellePeriode = wj.AktuellePeriode;

                            //Compute adjusted aktuellePeriode for smart and easy onboardings.
                            //The user can (often automatically) (Smrt and easy history letzte Buchungsperiode +1 Monat = Onboarding aktuelle Periode)
                            //definie the newest accounting period which gets actually accounted.
                            DateTime? tempOnboardingPeriodTo;
                            // The override date is the onboarding period end when an onboarding is
                            // requested, otherwise the scheduler's BisDate, which may be null and
                            // then changes nothing.
                            if (AccountingTools.IsAnyAccountingOnboardingRequested(_reweSchedulerSetting))
                            {
                                tempOnboardingPeriodTo = AccountingTools.GetOnboardingPeriodTo(_fibuProject, ActionJournalCriteria.ObjectType.FibuBuchung);
                            }
                            else
                            {
                                tempOnboardingPeriodTo = _reweSchedulerSetting.BisDate;
                            }
                            // Only the target Wirtschaftsjahr gets the override, and only when the
                            // date lies inside it; every other Wirtschaftsjahr keeps its stored
                            // AktuellePeriode.
                            if (tempOnboardingPeriodTo.HasValue && wj.Beginn == targetWJ.Beginn && wj.Beginn <= tempOnboardingPeriodTo.Value && tempOnboardingPeriodTo.Value <= wj.Ende)
                            {
                                if (tempOnboardingPeriodTo.Value.Month > 12) //ongoing = fortlaufend
                                {
                                    aktuellePeriode = tempOnboardingPeriodTo.Value.Month;
                                }
                                else
                                {
                                    // Periods count months from the Wirtschaftsjahr start: for a
                                    // start of 01.07.2023 and a date of 31.03.2024, 3 - 7 = -4,
                                    // plus 12 gives 8, plus 1 gives period 9; a calendar year
                                    // starting 01.01.2024 with 31.05.2024 gives 5 - 1 + 1 = 5.
                                    aktuellePeriode = tempOnboardingPeriodTo.Value.Month - wj.Beginn.Month;
                                    if (aktuellePeriode < 0)
                                    {
                                        aktuellePeriode += 12; //Wechsel der Kalender Jahre
                                    }
                                    aktuellePeriode++; //Beginnend ab 0 für Januar hoch gezählt und deshalb dann +1
                                }
                            }

                            outLineBuilder.Append("type=Wj");
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("von=");
                            // von and bis use ToShortDateString, so their format follows the
                            // current thread culture rather than the German culture used elsewhere
                            // in this class.
                            outLineBuilder.Append(wj.Beginn.ToShortDateString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("bis=");
                            outLineBuilder.Append(wj.Ende.ToShortDateString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("aktPeriode=");
                            outLineBuilder.Append(aktuellePeriode.ToString());
                            outLineBuilder.Append(";");

                            var krNummer = 0;
                            var krBezeichnung = string.Empty;
                            // A Wirtschaftsjahr without Kontenrahmen writes krNummer=0 and an
                            // empty krBezeichnung.
                            var kr = wj.GetKontenrahmen();
                            if (kr != null)
                            {
                                krNummer = kr.Nummer;
                                krBezeichnung = kr.Bezeichnung;
                            }
                            outLineBuilder.Append("krNummer=");
                            outLineBuilder.Append(krNummer.ToString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("krBezeichnung=");
                            outLineBuilder.Append(krBezeichnung);
                            outLineBuilder.Append(";");
                            // Flags in Wj lines are written as 1 or 0, while the Buchungskreis and
                            // Auswertungskreis lines below use lowercase true or false.
                            if (wj.HasOPVerwaltung())
                            {
                                outLineBuilder.Append("opVerwaltung=1");
                            }
                            else
                            {
                                outLineBuilder.Append("opVerwaltung=0");
                            }
                            outLineBuilder.Append(";");

                            // Four Kreditor and four Debitor ABC limits plus their brutto flags
                            // follow in a fixed order.
                            var abcAnalyseEinstellung = wj.GetAbcAnalyseEinstellung();
                            outLineBuilder.Append("kredGrenzeA=");
                            outLineBuilder.Append(abcAnalyseEinstellung.KreditorGruppeA.ToString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("kredGrenzeB=");
                            outLineBuilder.Append(abcAnalyseEinstellung.KreditorGruppeB.ToString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("kredGrenzeC=");
                            outLineBuilder.Append(abcAnalyseEinstellung.KreditorGruppeC.ToString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("kredGrenzeD=");
                            outLineBuilder.Append(abcAnalyseEinstellung.KreditorGruppeD.ToString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("kredBrutto=");
                            outLineBuilder.Append(abcAnalyseEinstellung.KreditorBrutto ? "1" : "0");
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("debGrenzeA=");
                            outLineBuilder.Append(abcAnalyseEinstellung.DebitorGruppeA.ToString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("debGrenzeB=");
                            outLineBuilder.Append(abcAnalyseEinstellung.DebitorGruppeB.ToString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("debGrenzeC=");
                            outLineBuilder.Append(abcAnalyseEinstellung.DebitorGruppeC.ToString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("debGrenzeD=");
                            outLineBuilder.Append(abcAnalyseEinstellung.DebitorGruppeD.ToString());
                            outLineBuilder.Append(";");
                            outLineBuilder.Append("debBrutto=");
                            outLineBuilder.Append(abcAnalyseEinstellung.DebitorBrutto ? "1" : "0");
                            outLineBuilder.Append(";");

                            //Kontenrahmen Informationen des Targetjahres liefern Source des Firmenstammexports
                            var ursprungsKrNummer = kr?.UrsprungsKontenrahmenNr ?? 0;
                            // ursprungsKrNummer is the last field of the Wj line and has no
                            // trailing semicolon; it is 0 when there is no Kontenrahmen.
                            outLineBuilder.Append("ursprungsKrNummer=");
                            outLineBuilder.Append(ursprungsKrNummer.ToString());

                            streamWriter.WriteLine(outLineBuilder.ToString());
                            outLineBuilder.Clear();
                            wj.Dispose();
                        }

                        //--- part 2: Informationen zu den konfigurierten Buchungskreisen
                        outLineBuilder.Clear();
                        // Buchungskreise are loaded for the target Wirtschaftsjahr's start date;
                        // targetWJ is disposed at the end of this block.
                        if (targetWJ != null)
                        {
                            var buchKreise = _mandant.LoadBuchungskreise(targetWJ.Beginn); //veraltet: Ticket: #DEM-5751
                            foreach (var buchKreis in buchKreise)
                            {
                                outLineBuilder.Append("type=Buchungskreis");
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("nummer=");
                                outLineBuilder.Append(buchKreis.Nummer.ToString());
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("bezeichnung=");
                                outLineBuilder.Append(buchKreis.Bezeichnung);
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("kostAnbindung=");
                                // bool.ToString() yields True or False, lowered here to true or
                                // false.
                                outLineBuilder.Append(buchKreis.KostAnbindung.ToString().ToLower());
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("opVerwaltung=");
                                outLineBuilder.Append(buchKreis.OPVerwaltung.ToString().ToLower());
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("useColor=");
                                outLineBuilder.Append(buchKreis.UseColor.ToString().ToLower());
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("RGB_Red=");
                                outLineBuilder.Append(buchKreis.RGBColor_Red);
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("RGB_Green=");
                                outLineBuilder.Append(buchKreis.RGBColor_Green);
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("RGB_Blue=");
                                outLineBuilder.Append(buchKreis.RGBColor_Blue);
                                outLineBuilder.Append(";");

                                outLineBuilder.Append("OnPremiseBuKreisKey=");
                                outLineBuilder.Append(buchKreis.Key);
                                outLineBuilder.Append(";");

                                string bilanzierungsArtStr;
                                // HGB maps to hgb, Steuerlich to stb, every other value to
                                // standard.
                                switch (buchKreis.BilanzierungsArtFibu)
                                {
                                    case BuchKreisBilanzierungsArt.HGB:
                                        bilanzierungsArtStr = "hgb";
                                        break;
                                    case BuchKreisBilanzierungsArt.Steuerlich:
                                        bilanzierungsArtStr = "stb";
                                        break;
                                    default:
                                        bilanzierungsArtStr = "standard";
                                        break;
                                }
                                outLineBuilder.Append("Bilanzierungsart=");
                                outLineBuilder.Append(bilanzierungsArtStr);
                                outLineBuilder.Append(";");

                                // Buchungskreis number 0 is marked as the standard Buchungskreis.
                                var standardBK = (buchKreis.Nummer == 0);
                                outLineBuilder.Append("StandardBK=");
                                outLineBuilder.Append(standardBK.ToString().ToLower());
                                outLineBuilder.Append(";");

                                // Each Buchungskreis line is also echoed to the console and to the
                                // trace before it is written.
                                Console.WriteLine("Line:{0}", outLineBuilder);
                                Static.Trace.TraceInformation("Line:{0}", outLineBuilder);

                                streamWriter.WriteLine(outLineBuilder.ToString());
                                outLineBuilder.Clear();
                            }
                            targetWJ.Dispose();
                        }

                        //--- part 3: Informationen zu den konfigurierten Auswertungkreisen
                        outLineBuilder.Clear();
                        // Auswertungskreise come from the Mandant; only when that yields null are
                        // they read from the project for accounting, and a null from both skips
                        // part 3.
                        var auswertungskreise = _mandant.LoadAuswertungskreise();
                        if (auswertungskreise == null)
                        {
                            auswertungskreise = _fibuProject.GetAuswertungskreise(Fibu.TargetTopic.ForAccounting);
                        }
                        if (auswertungskreise != null)
                        {
                            foreach (var auswertungskreis in auswertungskreise)
                            {
                                outLineBuilder.Append("type=Auswertungskreis");
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("id=");
                                outLineBuilder.Append(auswertungskreis.AuswertungskreisID.ToString());
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("bezeichnung=");
                                outLineBuilder.Append(auswertungskreis.Bezeichnung);
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("bilanzierungsArt=");
                                // Here the Bilanzierungsart is written as the enum's integer
                                // value, not as the text used for Buchungskreise.
                                outLineBuilder.Append((int)auswertungskreis.BilanzierungsArt);
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("isStartUp=");
                                outLineBuilder.Append(auswertungskreis.IsStartUp.ToString().ToLower());
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("isStartUpBilanz=");
                                outLineBuilder.Append(auswertungskreis.IsStartUpBilanz.ToString().ToLower());
                                outLineBuilder.Append(";");

                                var buchungsKreise = auswertungskreis.Buchungskreise;
                                // Collects the numbers of the assigned Buchungskreise, e.g.
                                // auswertungsKreisBuKreise=0,1,5; without assigned Buchungskreise
                                // the key is left out of the line entirely.
                                var sb = new StringBuilder();
                                foreach (var bk in buchungsKreise)
                                {
                                    if (sb.Length == 0)
                                    {
                                        sb.Append("auswertungsKreisBuKreise=");
                                    }
                                    else
                                    {
                                        sb.Append(",");
                                    }
                                    sb.Append(bk.Nummer);
                                }
                                if (sb.Length > 0)
                                {
                                    outLineBuilder.Append(sb);
                                    outLineBuilder.Append(";");
                                }

                                outLineBuilder.Append("useColor=");
                                outLineBuilder.Append(auswertungskreis.UseColor.ToString().ToLower());
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("RGB_Red=");
                                outLineBuilder.Append(auswertungskreis.RGBColor_Red);
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("RGB_Green=");
                                outLineBuilder.Append(auswertungskreis.RGBColor_Green);
                                outLineBuilder.Append(";");
                                outLineBuilder.Append("RGB_Blue=");
                                outLineBuilder.Append(auswertungskreis.RGBColor_Blue);
                                outLineBuilder.Append(";");

                                Console.WriteLine("Line:{0}", outLineBuilder);
                                Static.Trace.TraceInformation("Line:{0}", outLineBuilder);

                                streamWriter.WriteLine(outLineBuilder.ToString());
                                outLineBuilder.Clear();
                            }
                            outLineBuilder.Clear();
                        }

                        //--- part 4: Informationen zu geltenden Kontenbereichen
                        WriteGeltendeKontenbereiche(outLineBuilder, streamWriter);
                        outLineBuilder.Clear();

                        //--- part 5: Informationen zum Mandantenstamm sowie dessen Haupt-Adresse und Haupt-Bank
                        WriteMandantenStammdaten(outLineBuilder, streamWriter, firstWJBeginn);
                        outLineBuilder.Clear();
                    }
                    streamWriter.Close();
                }
            }
            catch (Exception exc)
            {
                // Failures anywhere in the five parts are rethrown with the file name and the base
                // exception text.
                throw new Exception($"Fehler beim Schreiben der Firmenstammexport-Datei {fileName} für Accounting: {exc.GetBaseException()}");
            }
            return fileName;
        }

        //since 24.10.2018
        private string getNameViaKontaktTyp(KontaktType kontaktType, IKontakt kontakt)
        {
            // Firma contacts give the Bezeichnung of their FirmenDaten; other contacts give
            // Vorname and Name joined by one space, e.g. Anna and Berg become Anna Berg, and an
            // empty Vorname gives just Berg. A missing data object leaves the name empty, and the
            // data object is disposed after reading.
            var nameViaKontaktTyp= "";
            if (kontaktType == KontaktType.Firma)
            {
                var firmenDaten = kontakt.FirmenDaten;
                if (firmenDaten != null)
                {
                    nameViaKontaktTyp = firmenDaten.Bezeichnung;
                    firmenDaten.Dispose();
                }
            }
            else
            {
                var personDaten = kontakt.PersonDaten;
                if (personDaten != null)
                {
                    nameViaKontaktTyp = personDaten.Vorname;
                    if (nameViaKontaktTyp.Any() && personDaten.Name != null && personDaten.Name.Any())
                    {
                        nameViaKontaktTyp += " ";
                    }
                    nameViaKontaktTyp += personDaten.Name;
                    personDaten.Dispose();
                }
            }
            return nameViaKontaktTyp;
        }

        private void WriteMandantenStammdaten(StringBuilder sb, StreamWriter streamWriter, DateTime wjBeginn)
        {
            sb.Clear();
            if (_mandant != null)
            {
                // The Mandant interface is fetched for the given Wirtschaftsjahr start; a null
                // result means no Stammdaten, Adresse or Bank lines at all.
                var mandantenInterface = _mandant.GetMandantenInterface(wjBeginn);
                if (mandantenInterface != null)
                {
                    //Ticket #DEM-5859 Holen der Daten (speziel auch wegen Tickel #DEM-5886)
                    var kontaktType = KontaktType.Firma;
                    // A Kanzlei is described by its Person contact, every other Mandant type by
                    // its Firma contact.
                    if (mandantenInterface.MandantTyp == MandantenType.Kanzlei)
                    {
                        kontaktType = KontaktType.Person;
                    }
                    var kontakt = mandantenInterface.GetKontaktInterface(kontaktType);
                    if (kontakt != null)
                    {
                        sb.Append("type=Stammdaten");
                        sb.Append(";");
                        sb.Append("uuid=");
                        sb.Append(kontakt.GUID);
                        sb.Append(";");
                        sb.Append("name=");
                        sb.Append(getNameViaKontaktTyp(kontaktType, kontakt));
                        sb.Append(";");
                        sb.Append("ustid=");
                        sb.Append(mandantenInterface.UmsatzsteuerIdentnummer);
                        sb.Append(";");

                        #pragma warning disable CS0612 //suppress warning CS0612: SteuernummerFinanzamt ist veraltet: SteuernummerFinanzamt.Steuernummer -> SteuernummerFinanzamt.Form3_10
                        var steuernummerFinanzamtListe = mandantenInterface.SteuernummerFinanzamtListe;
                        if (steuernummerFinanzamtListe != null)
                        {
                            // The main tax number is the entry with Steuerart
                            // KommanditgesellschaftAufAktien, else the UmsatzsteuerAllgemein
                            // entry; with neither, the steunu field is omitted from the line.
                            var hauptSteuernummerFinanzamt = steuernummerFinanzamtListe.Find(stnFA => stnFA.Steuerart == Steuerart.KommanditgesellschaftAufAktien); 
                            if (hauptSteuernummerFinanzamt == null)
                            {
                                hauptSteuernummerFinanzamt = steuernummerFinanzamtListe.Find(stnFA => stnFA.Steuerart == Steuerart.UmsatzsteuerAllgemein);
                            }
                            if (hauptSteuernummerFinanzamt != null)
                            {
                                sb.Append("steunu=");
                                sb.Append(hauptSteuernummerFinanzamt.Steuernummer);
                                sb.Append(";");
                            }
                        }
                        #pragma warning restore CS0612

                        streamWriter.WriteLine(sb.ToString());
                        sb.Clear();

                        if (kontakt.Adresse != null)
                        {
                            // The address with AdressTyp Haupt is preferred, then one with
                            // Unbekannt; without either no Adresse line is written.
                            var hauptAdresse = kontakt.Adresse.Find(ad => ad.AdressTyp == AdressTyp.Haupt);
                            if (hauptAdresse == null)
                            {
                                hauptAdresse = kontakt.Adresse.Find(ad => ad.AdressTyp == AdressTyp.Unbekannt);
                            }
                            if (hauptAdresse != null)
                            {
                                sb.Append("type=Adresse");
                                sb.Append(";");
                                sb.Append("uuid=");
                                sb.Append(hauptAdresse.GUID);
                                sb.Append(";");
                                sb.Append("plz=");
                                sb.Append(hauptAdresse.Plz);
                                sb.Append(";");
                                sb.Append("ort=");
                                sb.Append(hauptAdresse.Ort);
                                sb.Append(";");
                                sb.Append("strasse=");
                                sb.Append(hauptAdresse.StrasseOhneHausNr);
                                sb.Append(";");
                                sb.Append("nr=");
                                sb.Append(hauptAdresse.Hausnummer);
                                sb.Append(";");
                                sb.Append("land=");
                                sb.Append(hauptAdresse.Land);
                                sb.Append(";");

                                streamWriter.WriteLine(sb.ToString());
                                sb.Clear();
                            }
                        }
                        if (mandantenInterface.Bankverbindungen != null)
                        {
                            // One Bank line per Bankverbindung in list order, each with GUID, IBAN
                            // and SWIFT/BIC.
                            foreach (var bankverbindung in mandantenInterface.Bankverbindungen)
                            {
                                sb.Append("type=Bank");
                                sb.Append(";");
                                sb.Append("uuid=");
                                sb.Append(bankverbindung.GUID);
                                sb.Append(";");
                                sb.Append("iban=");
                                sb.Append(bankverbindung.IBAN);
                                sb.Append(";");
                                sb.Append("swift=");
                                sb.Append(bankverbindung.SwiftBIC);
                                sb.Append(";");
                                streamWriter.WriteLine(sb.ToString());
                                sb.Clear();
                            }
                        }
                        // The contact and the interface are disposed only on the paths that
                        // obtained them.
                        kontakt.Dispose();
                    }
                    mandantenInterface.Dispose();
                }
            }
        }

        private void WriteGeltendeKontenbereiche(StringBuilder sb, StreamWriter streamWriter)
        {
            sb.Clear();
            // Writes one line for the Sachkonten range and one per Debitor and Kreditor range,
            // e.g. type=Kontenbereich;bereich=debitor;von=100;bis=199 for a range from 100 to 199.
            WriteKontenbereich("sach", _fibuProject.GetGeltendenSachkontenbereich());
            foreach (var kontenbereich in _fibuProject.GetGeltendeDebitorkontenbereiche())
            {
                WriteKontenbereich("debitor", kontenbereich);
            }
            foreach (var kontenbereich in _fibuProject.GetGeltendeKreditorkontenbereiche())
            {
                WriteKontenbereich("kreditor", kontenbereich);
            }

            void WriteKontenbereich(string bereich, Fibu.Kontenbereich kontenbereich)
            {
                // Local function sharing sb and streamWriter with the outer method; it clears sb
                // after each line so the next range starts fresh.
                sb.Append("type=Kontenbereich;");
                sb.Append("bereich=" + bereich + ";");
                sb.Append($"von={kontenbereich.KontoVon};");
                sb.Append($"bis={kontenbereich.KontoBis}");
                streamWriter.WriteLine(sb.ToString());
                sb.Clear();
            }
        }

        private string WriteKonten(List<ExportTask> exportTasksForKonten)
        {
            var fileName = _reweSchedulerSetting.KontoStammFileName;
            // A configured KontoStammFileName takes precedence over the generated name.
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = ExportTool.GetFileNameWithPatternAndExtension("", "Accountingkontenstamm", "csv");
            }
            try
            {
                using (var streamWriter = new StreamWriter(fileName, false, Utf8WithoutBom))
                {
                    // Header lines come first so the receiver knows the column layout of every
                    // record type before any data.
                    WriteKontenStammdatenHeaderLines(streamWriter);

                    //Explicit conversion to list-instance is asked for
                    IList<ExportTask> exportTasksActionJournal = exportTasksForKonten.Where(task => task.DataAccess == ExportTask.DataAccessMode.ActionJournal).ToList();
                    // All action-journal tasks are handled together because
                    // CreateActionJournalCriteria merges up to two of them into one journal query.
                    WriteKontenFromActionJournal(streamWriter, exportTasksActionJournal);

                    // Project tasks are written one after another, each rereading every Konto of
                    // the Wirtschaftsjahre its period touches.
                    foreach (var exportTask in exportTasksForKonten.Where(task => task.DataAccess == ExportTask.DataAccessMode.Project))
                    {
                        WriteKontenFromProject(streamWriter, exportTask.PeriodFrom, exportTask.PeriodTo);
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(
                    $"Fehler beim Schreiben der Kontenexport-Datei {fileName} für Accounting: {exc.GetBaseException()}");
            }
            return fileName;
        }

        private void WriteKontenFromProject(StreamWriter streamWriter, DateTime periodFrom, DateTime periodTo)
        {
            // Progress runs from 0 to 1000 and advances once every 100 Konten, counted separately
            // per Konto kind.
            var progress = new ProgressEventArgs("", "", "Export Konten (P) ...", 0, 1000);
            // Wirtschaftsjahre are selected by the Beginn of the Wirtschaftsjahre containing
            // periodFrom and periodTo; if either date lies in no Wirtschaftsjahr, nothing is
            // written.
            var wjFrom = _fibuProject.GetWJ(periodFrom);
            var wjTo = _fibuProject.GetWJ(periodTo);
            if (wjFrom != null && wjTo != null)
            {
                var datumFrom = wjFrom.Beginn;
                var datumTo = wjTo.Beginn;
                foreach (Fibu.IWirtschaftsjahr wj in _fibuProject)
                {
                    if (wj.Typ == Fibu.WirtschaftsjahrTyp.KontoDummyWirtschaftsjahr)
                    {
                        wj.Dispose();
                        continue;
                    }

                    // Overlap test: a Wirtschaftsjahr is taken when it contains datumFrom or
                    // datumTo, or when its Beginn or Ende falls between them; datumFrom 01.01.2022
                    // and datumTo 01.01.2023 select the 2022 and 2023 Wirtschaftsjahre.
                    if ((wj.Beginn <= datumFrom) && (datumFrom <= wj.Ende) ||
                        (wj.Beginn <= datumTo) && (datumTo <= wj.Ende) ||
                        (datumFrom <= wj.Beginn) && (wj.Beginn <= datumTo) ||
                        (datumFrom <= wj.Ende) && (wj.Ende <= datumTo))
                    {
                        // Sachkonten use record type 1 via WriteSachKonto, Debitoren type 2 and
                        // Kreditoren type 3 via WritePersKonto; each Konto is disposed right after
                        // its line.
                        using (var sachkonten = wj.GetSachkonten())
                        {
                            if (sachkonten != null)
                            {
                                var progress1 = 0;
                                foreach (Fibu.IKonto sachkonto in sachkonten)
                                {
                                    progress1++;
                                    if ((progress1 % 100) == 0)
                                    {
                                        ApplicationFactory.Application.OnRaiseProgress(this, progress);
                                        progress.Current++;
                                    }
                                    WriteSachKonto(streamWriter, sachkonto);
                                    sachkonto.Dispose();
                                }
                            }
                        }
                        using (var debitorkonten = wj.GetDebitorkonten())
                        {
                            if (debitorkonten != null)
                            {
                                var progress2 = 0;
                                foreach (Fibu.IKonto debitorkonto in debitorkonten)
                                {
                                    progress2++;
                                    if ((progress2 % 100) == 0)
                                    {
                                        ApplicationFactory.Application.OnRaiseProgress(this, progress);
                                        progress.Current++;
                                    }
                                    WritePersKonto(streamWriter, "2", debitorkonto);
                                    debitorkonto.Dispose();
                                }
                            }
                        }
                        using (var kreditorkonten = wj.GetKreditorkonten())
                        {
                            if (kreditorkonten != null)
                            {
                                var progress3 = 0;
                                foreach (Fibu.IKonto kreditorkonto in kreditorkonten)
                                {
                                    progress3++;
                                    if ((progress3 % 100) == 0)
                                    {
                                        ApplicationFactory.Application.OnRaiseProgress(this, progress);
                                        progress.Current++;
                                    }
                                    WritePersKonto(streamWriter, "3", kreditorkonto);
                                    kreditorkonto.Dispose();
                                }
                            }
                        }
                    }
                    wj.Dispose();
                }
            }
            // Every export loop in this class ends with MaxCount set to 0 and one more progress
            // event.
            progress.MaxCount = 0;
            ApplicationFactory.Application.OnRaiseProgress(this, progress);
        }

        //Wichtig auch dem Löschen von Personen- und Sachkonten gerecht werden. ist trivial, da es für SDN nicht existiert!
        private void WriteKontenFromActionJournal(StreamWriter streamWriter, IList<ExportTask> exportTasks)
        {
            // Nothing happens without action-journal tasks; otherwise three passes run, for
            // Sachkonten, Debitoren and Kreditoren, sharing one progress object.
            if (exportTasks.Any())
            {
                var kontenProgress = new ProgressEventArgs("", "", "Export Konten (A) ...", 0, 1000);
                WriteKontenFromActionJournalKontoArt(streamWriter, exportTasks, ActionJournalCriteria.ObjectType.SachKonto,
                    Fibu.KontoArt.Sachkonto, kontenProgress);
                WriteKontenFromActionJournalKontoArt(streamWriter, exportTasks, ActionJournalCriteria.ObjectType.DebitorKonto,
                    Fibu.KontoArt.Debitor, kontenProgress);
                WriteKontenFromActionJournalKontoArt(streamWriter, exportTasks, ActionJournalCriteria.ObjectType.KreditorKonto,
                    Fibu.KontoArt.Kreditor, kontenProgress);
                kontenProgress.MaxCount = 0;
                ApplicationFactory.Application.OnRaiseProgress(this, kontenProgress);
            }
        }

        private void WriteKontenFromActionJournalKontoArt(StreamWriter streamWriter, IList<ExportTask> exportTasks, 
            ActionJournalCriteria.ObjectType objectType, Fibu.KontoArt kontoArt, ProgressEventArgs progress)
        {
            // konto is passed by ref to TryGetKonto and reused for every entry of the pass.
            Fibu.IKonto konto = null;
            ActionJournalCriteria actionJournalCriteria = null;
            var validatedActionJournalCriteria = false;
            // No criteria (no tasks) or criteria that fail validation only produce a trace line;
            // no Konto of this kind is written.
            actionJournalCriteria = CreateActionJournalCriteria(objectType, exportTasks);
            if (actionJournalCriteria != null)
            {
                validatedActionJournalCriteria = AccountingTools.ValidateActionJournalCriteria(actionJournalCriteria);
            }
            if (validatedActionJournalCriteria)
            {
                using (var actionJournalContainer = _actionJournalManager.GetContainer(actionJournalCriteria))
                {
                    if (actionJournalContainer != null)
                    {
                        //Wird auch die ActionJournaleEntries enumerieren können!!
                        foreach (Fibu.IFibuActionJournalEntry actionJournalEntry in actionJournalContainer)
                        {
                            // Progress advances once per journal entry here, not once per 100 as
                            // in the project path.
                            ApplicationFactory.Application.OnRaiseProgress(this, progress);
                            progress.Current++;
                            // Entries outside every task period are traced and skipped, but still
                            // disposed.
                            if (IsKontoEntryRelevantForExportTask(actionJournalEntry, exportTasks))
                            {
                                // Creations and changes write the current state of the Konto; the
                                // KontoArt check keeps a pass from writing Konten of another kind.
                                if (actionJournalEntry.ActionType == ActionJournalCriteria.ActionType.Änderung ||
                                    actionJournalEntry.ActionType == ActionJournalCriteria.ActionType.Anlage)
                                {
                                    // When the entry no longer resolves to a Konto, it is skipped
                                    // without a trace.
                                    if (actionJournalEntry.TryGetKonto(ref konto))
                                    {
                                        if (kontoArt == konto.KontoArt)
                                        {
                                            switch (konto.KontoArt)
                                            {
                                                case Fibu.KontoArt.Sachkonto:
                                                    WriteSachKonto(streamWriter, konto);
                                                    break;
                                                case Fibu.KontoArt.Debitor:
                                                    WritePersKonto(streamWriter, "2", konto);
                                                    break;
                                                case Fibu.KontoArt.Kreditor:
                                                    WritePersKonto(streamWriter, "3", konto);
                                                    break;
                                            }
                                        }
                                    }
                                }
                                else if (actionJournalEntry.ActionType == ActionJournalCriteria.ActionType.Löschung)
                                {
                                    // Deletions write a delete record with the kind prefix and the
                                    // object GUID, e.g. 2KtoDelete; plus the GUID for a Debitor;
                                    // an unexpected object type yields a line starting with a bare
                                    // semicolon.
                                    var sb = new StringBuilder();
                                    switch (actionJournalEntry.ObjectType)
                                    {
                                        case ActionJournalCriteria.ObjectType.SachKonto:
                                            sb.Append("1KtoDelete;");
                                            break;
                                        case ActionJournalCriteria.ObjectType.DebitorKonto:
                                            sb.Append("2KtoDelete;");
                                            break;
                                        case ActionJournalCriteria.ObjectType.KreditorKonto:
                                            sb.Append("3KtoDelete;");
                                            break;
                                        default:
                                            sb.Append(";");
                                            break;
                                    }
                                    sb.AppendLine(actionJournalEntry.ObjectGuid.ToString());
                                    streamWriter.Write(sb.ToString());
                                    sb.Clear();
                                }
                            }
                            else
                            {
                                Static.Trace.TraceInformation("MsgContentBuilder.WriteKontenFromActionJournalKontoArt(): Error, got wrong ActionJournalEntry from ActionJournalContainer!");
                            }
                            actionJournalEntry.Dispose();
                        }
                    }
                    else
                    {
                        // A missing container aborts the export; WriteKonten wraps this exception
                        // into its own file-specific message.
                        throw new NullReferenceException("Es konnte kein FibuActionJournalContainer geladen werden.");
                    }
                }
            }
            else
            {
                Static.Trace.TraceInformation($"WriteKontenFromActionJournalKontoArt: Die ActionJournalCriteria konnten nicht erfolgreich aus den ExportTasks für {objectType} generiert werden.");
            }

        }

        //statische Methode statt privater Instanzen Methode da werden der this-(self-) Parameter nicht brauchen
        //in den ActionJournalCriteria wird verwendet: Period1=the older one; Period2=the younger(newer) one
        private static ActionJournalCriteria CreateActionJournalCriteria(ActionJournalCriteria.ObjectType objectType, IEnumerable<ExportTask> exportTasks)
        {
            // Builds one criteria object from at most two tasks: the first sets object type, exact
            // time-stamp filter and period 1, the second only adds period 2, and a third or later
            // task is traced and ignored. Time stamp and deletion flag come from the first task
            // alone; no tasks give null.
            ActionJournalCriteria ajCriteria = null;
            var count = 0;
            foreach (var exportTask in exportTasks)
            {
                count++;
                if (count == 1)
                {
                    ajCriteria = new ActionJournalCriteria
                    {
                        ObjektTypeCriteria = objectType,
                        TimeStampFilterModeCriteria = ActionJournalCriteria.TimeStampFilterMode.Equal,
                        TimeStamp = exportTask.TimeStamp, //new initialized from exportTask
                        TimeStampNanoSeconds = exportTask.TimeStampNanoSecondsPart,
                        FilterPeriod1From = exportTask.PeriodFrom,
                        FilterPeriod1To = exportTask.PeriodTo,
                        FilterPeriod1OnlySmartConnectBuchungen = exportTask.OnlySmartConnectBuchungen,
                    };
                    // A deletions-only task restricts the query to Löschung entries; with a time
                    // stamp of DateTime.MinValue the filter switches to less-or-equal.
                    if (exportTask.OnlyActionJournalDeletions)
                    {
                        ajCriteria.ActionTypeCriteria = ActionJournalCriteria.ActionType.Löschung;
                        if (exportTask.TimeStamp.Equals(DateTime.MinValue)) //Ticket #DEM-5900 needs that
                        {
                            ajCriteria.TimeStampFilterModeCriteria = ActionJournalCriteria.TimeStampFilterMode.LessThanOrEqual;
                        }
                    }
                }
                else if (count == 2 && ajCriteria != null)
                {
                    ajCriteria.FilterPeriod2From = exportTask.PeriodFrom;
                    ajCriteria.FilterPeriod2To = exportTask.PeriodTo;
                    ajCriteria.FilterPeriod2OnlySmartConnectBuchungen = exportTask.OnlySmartConnectBuchungen;
                }
                else
                {
                    Static.Trace.TraceInformation($"ExportTasks in ActionJournalCriteria umsetzen war für ObjectType {objectType} fehlerhaft: Es sind mehr als 2 ExportTasks für das ActionJournal definiert. Das ist nicht möglich!");
                }
            }
            return ajCriteria;
        }

        private static bool IsKontoEntryRelevantForExportTask(Fibu.IFibuActionJournalEntry actionJournalEntry, IEnumerable<ExportTask> exportTasks)
        {
            // An entry counts when it is a Konto entry and its BuchungsdatumSachkonto field lies
            // within any task period. A missing field becomes DateTime.MinValue, which matches
            // only a task starting at MinValue.
            var returnValue = false;
            if (actionJournalEntry.ObjectType == ActionJournalCriteria.ObjectType.SachKonto ||
                actionJournalEntry.ObjectType == ActionJournalCriteria.ObjectType.DebitorKonto ||
                actionJournalEntry.ObjectType == ActionJournalCriteria.ObjectType.KreditorKonto)
            {
                foreach (var exportTask in exportTasks)
                {
                    var buchDatFieldStr = actionJournalEntry.GetDataField(ActionJournalEntryDataFieldType.BuchungsdatumSachkonto);
                    var buchungsDatum = DateTime.MinValue;
                    if (!string.IsNullOrWhiteSpace(buchDatFieldStr))
                    {
                        // DateTime.Parse with the German culture reads values like 31.12.2023 and
                        // throws a FormatException on text that is not a date.
                        buchungsDatum = DateTime.Parse(buchDatFieldStr, GermanCultureInfo);
                    }
                    if (exportTask.PeriodFrom <= buchungsDatum && buchungsDatum <= exportTask.PeriodTo)
                    {
                        returnValue = true;
                    }
                }
            }
            return returnValue;
        }


        private static void WriteKontenStammdatenHeaderLines(StreamWriter streamWriter)
        {
            // Each label line names the columns of one record type; the fields written by
            // WriteSachKonto, WritePersKonto and WritePersKontoDaten must match these lists
            // position by position.
            var kontoLblStammdaten1 = "Satzart 1;WJ;Kontonummer;KurzBezeichnung;LangBezeichnung;KontoGuid;IsFinanzkonto;IsSteuerkonto;Bilanzbereich;KtoTax";
            var kontoLblStammdaten2 = "Satzart 2;WJ;Kontonummer;KurzBezeichnung;LangBezeichnung;KontoGuid;Anrede;Nachname;Vorname;Aresszeile3;Branche;Land;Bundesland;Plz;Ort;Strasse;Tel1;Tel2;Email;Fax;WebUrl;Postfach;PLZPostfach;PLZGrossempf;UStId;Steuernummer;BankKontoNr;BLZ;BankBezeichnung;SwiftBIC;IBAN;AbwKontoInhaber";
            var kontoLblStammdaten3 = "Satzart 3;WJ;Kontonummer;KurzBezeichnung;LangBezeichnung;KontoGuid;Anrede;Nachname;Vorname;Aresszeile3;Branche;Land;Bundesland;Plz;Ort;Strasse;Tel1;Tel2;Email;Fax;WebUrl;Postfach;PLZPostfach;PLZGrossempf;UStId;Steuernummer;BankKontoNr;BLZ;BankBezeichnung;SwiftBIC;IBAN;AbwKontoInhaber";
            // Delete records carry only the GUID after their kind prefix.
            var kontoLblStammdaten4 = "Satzart KtoDelete;KontoGuid";

            streamWriter.WriteLine(kontoLblStammdaten1);
            streamWriter.WriteLine(kontoLblStammdaten2);
            streamWriter.WriteLine(kontoLblStammdaten3);
            streamWriter.WriteLine(kontoLblStammdaten4);
        }


        private void WriteSachKonto(StreamWriter streamWriter, Fibu.IKonto kto)
        {
            // sKto supplies the Sachkonto-only fields Finanzkonto, Steuerkonto, Bilanzbereich and
            // taxonomy id.
            var sKto = kto.GetSachKonto();
            var outfile = streamWriter; //only to rename less
            // A Konto without Wirtschaftsjahr aborts the whole Konten file with a
            // NullReferenceException.
            var wj = kto.GetWJ();
            if (wj != null)
            {
                var ktoGuid = kto.GetCreateKontoGuid(true);
                
                //store kontodata for later use in BuchungsExport for performance reasons (meinauftrag 2013.05 50)
                _kontoDataCache.AddKontoData(wj, kto);
                
                // The duplicate check runs after caching, so a Sachkonto with a repeated GUID
                // still serves KZ lookups; the repeat itself adds a hint and clears the uniqueness
                // flag.
                if (_hashSetKontoGuids.Contains(ktoGuid))
                {
                    _allKontoGuidsWhereUnique = false;
                    _userHints.Append("Sachkonto kann wegen mehrdeutiger Konto-Guid {");
                    _userHints.Append(ktoGuid);
                    _userHints.Append("} nicht übertragen werden. ");
                    _userHints.Append("WJ: ");
                    _userHints.Append(wj.Beginn.ToString("d", GermanCultureInfo));
                    _userHints.Append(" Sachkonto: ");
                    _userHints.Append(kto.Nummer);
                    _userHints.Append("|");
                }
                else
                {
                    _hashSetKontoGuids.Add(ktoGuid);
                }

                // Once any duplicate was seen, this and every later Konto line is left out.
                if (_allKontoGuidsWhereUnique)
                {
                    // Resulting line: 1; Wirtschaftsjahr start as dd.MM.yyyy; number; quoted short
                    // and long name; GUID; finance flag 1/0; tax flag 1/0; Bilanzbereich as
                    // integer; taxonomy id.
                    var exportLine = new StringBuilder();
                    exportLine.Append("1");
                    exportLine.Append(";");
                    exportLine.Append(wj.Beginn.ToString("d", GermanCultureInfo));
                    exportLine.Append(";");
                    exportLine.Append(kto.Nummer);
                    exportLine.Append(";");
                    exportLine.Append(PrepareStringForCsvOutput(kto.Kurzbezeichnung));
                    exportLine.Append(";");
                    exportLine.Append(PrepareStringForCsvOutput(kto.Langbezeichnung));
                    exportLine.Append(";");
                    exportLine.Append(ktoGuid.ToString());
                    exportLine.Append(";");
                    exportLine.Append(sKto.IsFinanzkonto() ? 1 : 0);
                    exportLine.Append(";");
                    exportLine.Append(sKto.IsSteuerkonto() ? 1 : 0);
                    exportLine.Append(";");
                    exportLine.Append((int)sKto.GetBilanzBereichSimple());
                    exportLine.Append(";");
                    exportLine.Append(sKto.KtoTaxonomyID);
                    outfile.WriteLine(exportLine.ToString());
                    exportLine.Clear();
                }

                sKto?.Dispose();
                wj.Dispose();
            }
            else
            {
                throw new NullReferenceException("WJ konnte nicht von Konto gelesen werden.");
            }
        }

        private void WritePersKonto(StreamWriter outfile, string satzart, Fibu.IKonto kto)
        {
            // Same duplicate rules as WriteSachKonto, but the Wirtschaftsjahr start uses
            // ToShortDateString with the current culture and the Konto is not added to
            // _kontoDataCache.
            var wj = kto.GetWJ();
            if (wj != null)
            {
                var ktoGuid = kto.GetCreateKontoGuid(true);
                if (_hashSetKontoGuids.Contains(ktoGuid))
                {
                    _allKontoGuidsWhereUnique = false;
                    _userHints.Append("Personenkonto kann wegen mehrdeutiger Konto-Guid {");
                    _userHints.Append(ktoGuid);
                    _userHints.Append("} nicht übertragen werden. ");
                    _userHints.Append("WJ: ");
                    _userHints.Append(wj.Beginn.ToString("d", GermanCultureInfo));
                    _userHints.Append(" Personenkonto: ");
                    _userHints.Append(kto.Nummer);
                    _userHints.Append("|");
                }
                else
                {
                    _hashSetKontoGuids.Add(ktoGuid);
                }

                if (_allKontoGuidsWhereUnique)
                {
                    var exportLine = new StringBuilder();
                    // satzart is 2 for Debitoren and 3 for Kreditoren, matching the header lines.
                    exportLine.Append(satzart);
                    exportLine.Append(";");
                    exportLine.Append(wj.Beginn.ToShortDateString());
                    exportLine.Append(";");
                    exportLine.Append(kto.Nummer);
                    exportLine.Append(";");
                    exportLine.Append(PrepareStringForCsvOutput(kto.Kurzbezeichnung));
                    exportLine.Append(";");
                    exportLine.Append(PrepareStringForCsvOutput(kto.Langbezeichnung));
                    exportLine.Append(";");
                    exportLine.Append(kto.GetCreateKontoGuid(true).ToString());

                    // Appends the contact, address, communication, tax and bank columns of the
                    // Satzart 2/3 layout.
                    WritePersKontoDaten(kto, exportLine);

                    outfile.WriteLine(exportLine.ToString());
                    exportLine.Clear();
                }
                wj.Dispose();

            }
            else
            {
                throw new NullReferenceException("WJ konnte nicht von Konto gelesen werden.");
            }
        }

        private static void WritePersKontoDaten(Fibu.IKonto kto, StringBuilder exportLine)
        {
            // A missing PersKonto appends nothing, so the line ends after the KontoGuid; a missing
            // contact appends 26 empty fields instead, keeping the full column count.
            if (kto != null)
            {
                using (var persKonto = kto.GetPersKonto())
                {
                    if (persKonto != null)
                    {
                        using (var kontakt = persKonto.GetKontakt())
                        {
                            if (kontakt != null)
                            {
                                // The separator is added only when the line already has content,
                                // which it has whenever WritePersKonto is the caller.
                                if (exportLine.Length > 0)
                                {
                                    exportLine.Append(";");
                                }
                                var kontaktPerson = kontakt.PersonDaten;
                                if (kontaktPerson != null)
                                {
                                    // Anrede comes from the person data and stays empty without
                                    // it; the four Name fields then fill the Nachname, Vorname,
                                    // Aresszeile3 and Branche columns purely by position.
                                    exportLine.Append(PrepareStringForCsvOutput(kontaktPerson.Anrede));
                                    kontaktPerson.Dispose();
                                }
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(kontakt.Name));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(kontakt.Name2));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(kontakt.Name3));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(kontakt.Name4));

                                //*** Adresse (Land;Bundesland;Plz;Ort; Strasse;PostFach;PLZPostf;PLZGrEmpf)
                                var hauptAdresse = GetHauptAdresse(kontakt);

                                var postfachVal = string.Empty;
                                var plzPostfachVal = string.Empty;
                                var plzGrossempfaengerVal = string.Empty;

                                // GetHauptAdresse falls back to an empty Adresse, so a contact
                                // without address gets quoted empty Land, Bundesland, Plz, Ort and
                                // Strasse fields.
                                if (hauptAdresse != null)
                                {
                                    exportLine.Append(";");
                                    exportLine.Append(PrepareStringForCsvOutput(hauptAdresse.Land));
                                    exportLine.Append(";");
                                    exportLine.Append(PrepareStringForCsvOutput(hauptAdresse.Bundesland));
                                    exportLine.Append(";");
                                    exportLine.Append(PrepareStringForCsvOutput(hauptAdresse.Plz));
                                    exportLine.Append(";");
                                    exportLine.Append(PrepareStringForCsvOutput(hauptAdresse.Ort));
                                    exportLine.Append(";");
                                    exportLine.Append(PrepareStringForCsvOutput(hauptAdresse.Strasse));

                                    // The Postfach values are held back because their columns
                                    // follow the communication data in the header order.
                                    postfachVal = hauptAdresse.Postfach;
                                    plzPostfachVal = hauptAdresse.PlzPostfach;
                                    plzGrossempfaengerVal = hauptAdresse.PlzGrossempfaenger;
                                }
                                else
                                {
                                    exportLine.Append(";");
                                    exportLine.Append(";");
                                    exportLine.Append(";");
                                    exportLine.Append(";");
                                    exportLine.Append(";");
                                }
                                //*** Kommunikationsdaten (Tel1;Tel2;Email;Fax; WebUrl)
                                string tel1Val = string.Empty, tel2Val = string.Empty, emailVal = string.Empty, faxVal = string.Empty, webUrlVal = string.Empty;

                                var komDaten = kontakt.Kommunikation;
                                // Each communication value is the preferred entry of its type,
                                // else the first entry of that type, else empty.
                                var emailObj = komDaten.FirstOrDefault(kom => kom.Typ == KommunikationsTyp.Email && kom.Bevorzugt) ??
                                                komDaten.FirstOrDefault(kom => kom.Typ == KommunikationsTyp.Email);
                                if (emailObj != null)
                                {
                                    emailVal = emailObj.Nummer;
                                }

                                var tel1Obj = komDaten.FirstOrDefault(kom => kom.Typ == KommunikationsTyp.Telefon && kom.Bevorzugt) ??
                                               komDaten.FirstOrDefault(kom => kom.Typ == KommunikationsTyp.Telefon);
                                if (tel1Obj != null)
                                {
                                    tel1Val = tel1Obj.Nummer;
                                    // Tel2 is the first other Telefon entry: with entries A and B
                                    // where B is preferred, Tel1 is B and Tel2 is A. Without any
                                    // Telefon both stay empty.
                                    var tel2Obj = komDaten.FirstOrDefault(kom => (kom.Typ == KommunikationsTyp.Telefon) && (kom != tel1Obj));
                                    if (tel2Obj != null)
                                    {
                                        tel2Val = tel2Obj.Nummer;
                                    }
                                }

                                var faxObj = komDaten.FirstOrDefault(kom => (kom.Typ == KommunikationsTyp.Fax) && kom.Bevorzugt) ??
                                              komDaten.FirstOrDefault(kom => kom.Typ == KommunikationsTyp.Fax);
                                if (faxObj != null)
                                {
                                    faxVal = faxObj.Nummer;
                                }

                                var webObj = komDaten.FirstOrDefault(kom => (kom.Typ == KommunikationsTyp.WWW) && kom.Bevorzugt) ??
                                             komDaten.FirstOrDefault(kom => kom.Typ == KommunikationsTyp.WWW);
                                if (webObj != null)
                                {
                                    webUrlVal = webObj.Nummer;
                                }
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(tel1Val));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(tel2Val));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(emailVal));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(faxVal));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(webUrlVal));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(postfachVal));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(plzPostfachVal));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(plzGrossempfaengerVal));
                                exportLine.Append(";");
                                //*** SteuernummerFinanzamtListe (Steuernummer)
                                // - Übertragung der Steuernummer-Tags von konto.Sutaug wurde entfernt [Ticket #DEM-5232]

                                exportLine.Append(PrepareStringForCsvOutput(kto.UStId));
                                exportLine.Append(";");
                                // UStId comes from the Konto, the Steuernummer from the PersKonto.
                                exportLine.Append(PrepareStringForCsvOutput(persKonto.Steuernummer));
                                exportLine.Append(";");

                                //*** PersKonto-Bankdaten (BankKontonummer; empname;adschl; bankname; bic; iban)

                                var kontoNummer = string.Empty;
                                var blz = 0UL;
                                var bankBlz = string.Empty;
                                var bankBezeichnung = string.Empty;
                                var bankSwiftBic = string.Empty;
                                var bankIban = string.Empty;
                                var bankAbwKontoInhaber = string.Empty;
                                // Only the first Bankverbindung is exported; a BLZ of 0 becomes an
                                // empty field.
                                if (persKonto.Bankverbindungen.Count > 0)
                                {
                                    kontoNummer = persKonto.Bankverbindungen[0].Konto;
                                    blz = persKonto.Bankverbindungen[0].BLZ;
                                    if (blz != 0)
                                    {
                                        bankBlz = blz.ToString();
                                    }
                                    bankBezeichnung = persKonto.Bankverbindungen[0].Bankbezeichnung;
                                    bankSwiftBic = persKonto.Bankverbindungen[0].SwiftBIC;
                                    bankIban = persKonto.Bankverbindungen[0].IBAN;
                                    bankAbwKontoInhaber = persKonto.Bankverbindungen[0].AbwKontoinhaber;
                                }

                                exportLine.Append(PrepareStringForCsvOutput(kontoNummer));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(bankBlz));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(bankBezeichnung));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(bankSwiftBic));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(bankIban));
                                exportLine.Append(";");
                                exportLine.Append(PrepareStringForCsvOutput(bankAbwKontoInhaber));
                            }
                            else
                            {
                                // These 26 separators keep the row aligned with the header when
                                // the contact is missing.
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                                exportLine.Append(";");
                            }
                        }
                    }
                }
            }
        }


        private static Adresse GetHauptAdresse(IKontakt kontakt)
        {
            // Takes the first address in list order without looking at its AdressTyp, unlike
            // WriteMandantenStammdaten; an empty list or a null first entry gives a new empty
            // Adresse instead of null.
            var adressList = kontakt.Adresse;
            if (adressList.Count > 0)
            {
                var hauptAdresse = adressList[0];
                if (hauptAdresse != null)
                {
                    return hauptAdresse;
                }
            }
            return new Adresse();
        }

        private string WriteBuchungen(List<ExportTask> exportTasksBuchungen)
        {
            var fileName = _reweSchedulerSetting.BuchungenFileName;
            // A configured BuchungenFileName takes precedence over the generated name.
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = ExportTool.GetFileNameWithPatternAndExtension("", "Accountingbuchungen", "csv");
            }
            try
            {
                using (var streamWriter = new StreamWriter(fileName, false, Utf8WithoutBom))
                {
                    WriteBuchungenHeaderLines(streamWriter);

                    //Explicit conversion to list-instance is asked for
                    IList<ExportTask> exportTasksActionJournal = exportTasksBuchungen.Where(task => task.DataAccess == ExportTask.DataAccessMode.ActionJournal).ToList();
                    // Action-journal tasks come first, then each project task with its own
                    // OnlySmartConnectBuchungen flag.
                    WriteBuchungenFromActionJournal(streamWriter, exportTasksActionJournal);

                    foreach (var exportTask in exportTasksBuchungen.Where(task => task.DataAccess == ExportTask.DataAccessMode.Project))
                    {
                        WriteBuchungenFromProject(streamWriter, exportTask.PeriodFrom, exportTask.PeriodTo, exportTask.OnlySmartConnectBuchungen);
                    }
                    streamWriter.Close();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(
                    $"Fehler beim Schreiben der Buchungsexport-Datei {fileName} für Accounting: {exc.GetBaseException()}");
            }
            return fileName;
        }

        private void WriteBuchungenFromProject(StreamWriter streamWriter, DateTime periodFrom, DateTime periodTo, bool exportOnlySmartConnectBuchungen)
        {
            var progress = new ProgressEventArgs("", "", "Export Buchungen (P) ...", 0, 1000);
            foreach (Fibu.IWirtschaftsjahr wj in _fibuProject)
            {
                if (wj.Typ == Fibu.WirtschaftsjahrTyp.KontoDummyWirtschaftsjahr)
                {
                    wj.Dispose();
                    continue;
                }

                // The period is moved to the Wirtschaftsjahr bounds when it starts in the month
                // the Wirtschaftsjahr begins or ends in the month it ends; periodFrom 01.07.2023
                // with a Wirtschaftsjahr starting 15.07.2023 becomes 15.07.2023.
                DateTime periodFromWithinWj = periodFrom;
                DateTime periodToWithinWj = periodTo;

                if (periodFrom.Month == wj.Beginn.Month && periodFrom.Year == wj.Beginn.Year)
                {
                    periodFromWithinWj = wj.Beginn;
                }
                
                if (periodTo.Month == wj.Ende.Month && periodTo.Year == wj.Ende.Year)
                {
                    periodToWithinWj = wj.Ende;
                }

                //weiterhin alle im WJ zu exportierenden Datensätze müssenhinzugezogen werden
                if (wj.Beginn <= periodFromWithinWj && periodFromWithinWj <= wj.Ende ||
                    wj.Beginn <= periodToWithinWj && periodToWithinWj <= wj.Ende ||
                    periodFromWithinWj <= wj.Beginn && wj.Beginn <= periodToWithinWj ||
                    periodFromWithinWj <= wj.Ende && wj.Ende <= periodToWithinWj)
                {
                    // Same overlap test as for Konten, applied to the adjusted dates.
                    using (var buchungen = wj.GetBuchungen())
                    {
                        if (buchungen != null)
                        {
                            var progress0 = 0;
                            foreach (Fibu.IBuchung buchung in buchungen)
                            {
                                progress0++;
                                if ((progress0 % 100) == 0)
                                {
                                    ApplicationFactory.Application.OnRaiseProgress(this, progress);
                                    progress.Current++;
                                }

                                //Filtermechanismus umkehrt, also nur noch Aussortierung nach Herkunft von SDN-Buchungen wenn OnlySmartConnectBuchungen true =>
                                //alle Buchungen auf jedenfall bei false.
                                if ((exportOnlySmartConnectBuchungen && (buchung.Herkunft == Fibu.Buchungsherkunft.SDN)) || !exportOnlySmartConnectBuchungen)
                                {
                                    // Buchungen carry only month and year, so each is dated to the
                                    // first of its month and taken when that day lies in the
                                    // period or shares month and year with periodFrom or periodTo;
                                    // periodFrom 15.01.2024 still takes a January 2024 Buchung
                                    // dated 01.01.2024.
                                    DateTime buchungDate = new DateTime(buchung.BuchungsJahr, buchung.BuchungsMonat, 1);
                                    //2020-07-01 Ticket #DEM-15563 export exactly buchungen in period of actual exportTask
                                    if (periodFrom <= buchungDate && buchungDate <= periodTo ||
                                        (periodFrom.Year == buchungDate.Year && periodFrom.Month == buchungDate.Month) ||
                                        (periodTo.Year == buchungDate.Year && periodTo.Month == buchungDate.Month))
                                    {
                                        // The current Wirtschaftsjahr is passed so WriteBuchung
                                        // can look up Konto data for it in _kontoDataCache.
                                        WriteBuchung(streamWriter, buchung, wj);
                                    }
                                }
                                // Each Buchung is disposed whether or not it was written.
                                buchung.Dispose();
                            }
                        }
                    }
                }
                wj.Dispose();
            }
            progress.MaxCount = 0;
            ApplicationFactory.Application.OnRaiseProgress(this, progress);
        }

        //2020-07-01 Ticket #DEM-15563
        //Damit die Buchungen completness happen können, wichtig die ActionJournal-Einträge aller Buchungen müssen
        //exportiert werden <==> export for period length
        //wobei die ausführung hier in MsgContentBuider sehr restriktiv ist. Es können nur eine exportTaskForBuchungen
        //gleichzeitig existieren im Exporter. Falls mehr als eine ExportTaskForBuchung existieren würde wäre es ersatzlos nicht
        //möglich gleichzeitig Buchungen zu exportieren, wegen den FilterPeriod1From/2From... auch ist diese eine Task
        //shared between periodFrom and periodTo das ein MinMax-Value,die wahr ist dort über Wj Grenzen hinaus gehen aber nicht in der allgemeinheit,
        //was wichtig wäre um universell aktuell bei SMC und SMB-Konten- und SMC-Buchungsexporten einzusetzen....
        //erstmal mit einer exportTaskForBuchungen müssen alle Buchungen exportiert werden.....
        private void WriteBuchungenFromActionJournal(StreamWriter streamWriter, IList<ExportTask> exportTasks)
        {
            bool validatedActionJournalCriteria;
            ActionJournalCriteria actionJournalCriteria;                
            if (exportTasks.Any())
            {
                validatedActionJournalCriteria = false;
                // All action-journal tasks feed one criteria object for FibuBuchung entries, so at
                // most two task periods take part in the query.
                actionJournalCriteria = CreateActionJournalCriteria(ActionJournalCriteria.ObjectType.FibuBuchung, exportTasks);
                if (actionJournalCriteria != null)
                {
                    validatedActionJournalCriteria = AccountingTools.ValidateActionJournalCriteria(actionJournalCriteria);
                }
                if (validatedActionJournalCriteria)
                {
                    using (var actionJournalContainer = _actionJournalManager.GetContainer(actionJournalCriteria))
                    {
                        if (actionJournalContainer != null)
                        {
                            var progress = new ProgressEventArgs("", "", "Export Buchungen (A) ...", 0, 1000);
                            foreach (Fibu.IFibuActionJournalEntry actionJournalEntry in actionJournalContainer) //read all actionJournalContainer entries...
                            {
                                ApplicationFactory.Application.OnRaiseProgress(this, progress);
                                progress.Current++;
                                // Relevance compares the entry's BuchungsDatum field with the task
                                // periods; a loaded Buchung is checked again by its month below.
                                if (IsBuchungEntryRelevantForExportTask(actionJournalEntry, exportTasks))
                                {
                                    if (actionJournalEntry.ActionType == ActionJournalCriteria.ActionType.Änderung ||
                                        actionJournalEntry.ActionType == ActionJournalCriteria.ActionType.Anlage)
                                    {
                                        var buchung = default(Fibu.IBuchung);
                                        // A Buchung that cannot be loaded from the entry is
                                        // skipped without a trace.
                                        if (actionJournalEntry.TryGetBuchung(ref buchung))
                                        {
                                            //filter all ActionJournalEntries which are within periodFrom and periodTo
                                            var bDatum = new DateTime(buchung.BuchungsJahr, buchung.BuchungsMonat, 1);
                                            var isInExportTaskPeriod = false; //Ticket #DEM-15563 take any actionJournalEntries within periodFrom and periodTo
                                            foreach (var exportTask in exportTasks)
                                            {
                                                // Same month rule as in WriteBuchungenFromProject,
                                                // over every task: within the period or in the month
                                                // of one of its bounds.
                                                if ((exportTask.PeriodFrom <= bDatum && bDatum <= exportTask.PeriodTo) ||
                                                    (exportTask.PeriodFrom.Year == bDatum.Year && exportTask.PeriodFrom.Month == bDatum.Month) ||
                                                    (exportTask.PeriodTo.Year == bDatum.Year && exportTask.PeriodTo.Month == bDatum.Month))
                                                {
                                                    isInExportTaskPeriod = true;
                                                }
                                            }
                                            if (isInExportTaskPeriod)
                                            {
                                                // The Wirtschaftsjahr is looked up by the first of
                                                // the Buchung's month and may be null; it is handed
                                                // to WriteBuchung as is and disposed afterwards when
                                                // present.
                                                var wj = _fibuProject.GetWJ(bDatum);
                                                WriteBuchung(streamWriter, buchung, wj);
                                                if (wj != null) wj.Dispose();
                                            }
                                            buchung.Dispose();
                                        }
                                    }
                                    else if (actionJournalEntry.ActionType == ActionJournalCriteria.ActionType.Löschung)
                                    {
                                        // Deleted Buchungen become BDelete; plus the object GUID,
                                        // without the month check used for changes.
                                        var sb = new StringBuilder();
                                        sb.Append("BDelete");
                                        sb.Append(";");
                                        sb.AppendLine(actionJournalEntry.ObjectGuid.ToString());
                                        streamWriter.Write(sb.ToString());
                                        sb.Clear();
                                    }
                                }
                                else
                                {
                                    Static.Trace.TraceInformation("MsgContentBuilder.WriteBuchungenFromActionJournal(): Error, got wrong ActionJournalEntry from ActionJournalContainer!");
                                }
                                actionJournalEntry.Dispose();
                            }
                            progress.MaxCount = 0;
                            ApplicationFactory.Application.OnRaiseProgress(this, progress);
                        }
                        else
                        {
                            throw new NullReferenceException("Es konnte kein FibuActionJournalContainer geladen werden.");
                        }
                    }
                }
                else
                {
                    Static.Trace.TraceInformation("WriteBuchungenFromActionJournal: Die ActionJournalCriteria konnten nicht erfolgreich aus den ExportTasks generiert werden.");
                }
            }
        }

        private static void WriteBuchungenHeaderLines(StreamWriter outfile)
        {
            // Six label lines describe the B, BF, BL, BDelete, KZ and KO records that WriteBuchung
            // and the delete branch produce.
            var lblBuchKopf = "Satzart B;Nr;BuDat;BuKreis;BelegDatum;IsAB;IsStorno;IsAufhebungSLAuto;IsOhneWU;BuSL;Herkunft;Herkunftstext;BuchArt;AnlageDurch;AnlageAmTag;AnlageAmUhrzeit;ÄnderungDurch;ÄnderungAmTag;ÄnderungAmUhrzeit;FreiesFeldKat;BuchungsGuid;ReceiptId;Buchungsphase;IsFestgeschrieben";
            var lblBuchKopfFf = "Satzart BF;FeldNr;FeldInhalt";
            var lblBuchKopfBl = "Satzart BL;BelegLink";
            var lblBuchKopfDelete = "Satzart BDelete;BuchungsGuid";
            var lblBuchKzPos = "Satzart KZ;KontoNr;GegenKontoNr;UnterKontoNr;BelegNr1;BelegNr2;Betrag;SteuerschluesselNr;Buchungstext;BuchungsDetailId;UStId;AbweichenderSortierschluessel;IsBruttoKZ;IsKostRelevant;KontoId;KontoTyp;KontoLangbezeichnung;KontoIsFinanzkonto;KontoIsSteuerkonto;KontoBilanzbereich;GKontoId;GKontoTyp;GKontoLangbezeichnung;GKontoIsFinanzkonto;GKontoIsSteuerkonto;GKontoBilanzbereich";
            var lblBuchKzKosten = "Satzart KO;Kreis;Kostenstelle;Betrag;Menge";

            outfile.WriteLine(lblBuchKopf);
            outfile.WriteLine(lblBuchKopfFf);
            outfile.WriteLine(lblBuchKopfBl);
            outfile.WriteLine(lblBuchKopfDelete);
            outfile.WriteLine(lblBuchKzPos);
            outfile.WriteLine(lblBuchKzKosten);
        }

        private void WriteBuchung(StreamWriter outfile, Fibu.IBuchung buchung, Fibu.IWirtschaftsjahr wj)
        {
            // All lines of one Buchung are collected in exportLine and written at the end only if
            // every GUID seen so far was unique, so a Buchung never appears in part.
            var buchungsGuid = buchung.GetCreateBuchungsGuid(true);
            var receiptId = buchung.GetReceiptId(); 
            var exportLine = new StringBuilder();
            exportLine.Append("B;");
            exportLine.Append(buchung.BuchungsNr);
            exportLine.Append(";");
            // BuDat is built as 1.month.year without leading zeros, e.g. 1.3.2024, while
            // BelegDatum uses the German short date 05.03.2024.
            exportLine.Append("1." + buchung.BuchungsMonat + "." + buchung.BuchungsJahr);
            exportLine.Append(";");
            exportLine.Append(buchung.BuchungskreisNr);
            exportLine.Append(";");
            exportLine.Append(buchung.BelegDatum.ToString("d", GermanCultureInfo));
            exportLine.Append(";");
            exportLine.Append(buchung.IsABBuchung ? "1" : "0"); //Eintrag 1, 0, -1 (=wird nicht mehr verwendet) 
            exportLine.Append(";");
            exportLine.Append(buchung.IsStornoBuchung ? "1" : "0"); //Eintrag 1, 0, -1 (=wird nicht mehr verwendet) 
            exportLine.Append(";");
            exportLine.Append(buchung.IsAufhebungSteuerschluesselAutomatik ? "1" : "0");
            exportLine.Append(";");
            exportLine.Append(buchung.IsBuchungOhneWarenumsatz ? "1" : "0");
            exportLine.Append(";");
            exportLine.Append(buchung.BuchungsschluesselNr);
            exportLine.Append(";");
            exportLine.Append((int)buchung.Herkunft);
            exportLine.Append(";");
            exportLine.Append(PrepareStringForCsvOutput(buchung.Herkunftstext));
            exportLine.Append(";");
            exportLine.Append((int)buchung.Art);
            exportLine.Append(";");
            exportLine.Append(PrepareStringForCsvOutput(buchung.AnlageBenutzer));
            exportLine.Append(";");
            // Missing creation or change dates leave both the day and the time field empty.
            exportLine.Append(buchung.AnlageDatum?.ToString("d", GermanCultureInfo) ?? "");
            exportLine.Append(";");
            exportLine.Append(buchung.AnlageDatum?.ToString("T", GermanCultureInfo) ?? "");
            exportLine.Append(";");
            exportLine.Append(PrepareStringForCsvOutput(buchung.LetzteAenderungBenutzer));
            exportLine.Append(";");
            exportLine.Append(buchung.LetzteAenderungDatum?.ToString("d", GermanCultureInfo) ?? "");
            exportLine.Append(";");
            exportLine.Append(buchung.LetzteAenderungDatum?.ToString("T", GermanCultureInfo) ?? "");
            exportLine.Append(";");
            exportLine.Append(PrepareStringForCsvOutput(buchung.GetFreiesFeldKategorie()));
            exportLine.Append(";");
            exportLine.Append(buchungsGuid.ToString());
            exportLine.Append(";");
            exportLine.Append(receiptId.ToString());
            exportLine.Append(";");
            exportLine.Append(buchung.Buchungsphase.ToString());
            exportLine.Append(";");
            exportLine.AppendLine(buchung.IsFestgeschrieben ? "1" : "0"); //Eintrag 1, 0, -1 (=wird nicht mehr verwendet) 
            // Free fields 1 to 20 become one BF line each, e.g. BF;3;"text"; empty fields are
            // skipped.
            for (var i = 1; i <= 20; i++)
            {
                var feld = buchung.GetFreiesFeld(i);
                if (!string.IsNullOrEmpty(feld))
                {
                    exportLine.AppendLine($"BF;{i};{PrepareStringForCsvOutput(feld)}");
                }
            }
            // Every Beleglink gives one BL line; only the first loadable link that was queued for
            // upload becomes ConnectionOfDocumentStillPending, while KeepDocument can replace
            // several links.
            var beleglinkCount = buchung.Beleglinks.Count();
            if (beleglinkCount > 0)
            {
                var foundOneBelegLinkValidToUpload = false;
                for (var i = 0; i < beleglinkCount; i++)
                {
                    exportLine.Append("BL");
                    exportLine.Append(";");
                    var beleglink = buchung.Beleglinks.ElementAt(i);
                    // Loadable links are those with the prefixes tested in HasLoadableBelegFile;
                    // other links are written unchanged apart from backslash doubling.
                    if (!foundOneBelegLinkValidToUpload && HasLoadableBelegFile(beleglink)) //found cashregister with real attached receipt file
                    {
                        if (_reweSchedulerSetting.IsAccountingFullSyncBuchung() && !_reweSchedulerSetting.IsAccountingFullSyncBuchungsBeleg()) 
                        {    //Link keeping must be absolutely guaranteed during fullsync buchungen or fullsync buchungen and beleg...so overwrite it!
                            beleglink = "KeepDocument";
                        }
                        else if (BelegUploadIsNecessary(buchung))
                        {
                            // Upload applies to Buchungen not of SDN origin when SmartBox is
                            // onboarding or targeted; it needs a known upload directory and a
                            // successful write of the link file named after the Buchungs GUID.
                            var belegUploadDir = GetBelegUploadDir();
                            if ((belegUploadDir.Length > 0) && WriteBuchungsBelegToUpload(buchungsGuid, belegUploadDir, beleglink))
                            {
                                beleglink = "ConnectionOfDocumentStillPending";
                                foundOneBelegLinkValidToUpload = true;
                            }
                        } 
                        else if (BelegLinkMustBeKept(buchung))
                        {
                            // Buchungen of SDN origin keep their linked document.
                            beleglink = "KeepDocument";
                        }
                    }
                    // For example C:\Belege\r.pdf is written as C:\\Belege\\r.pdf.
                    beleglink = beleglink.Replace(@"\", @"\\"); //must be re-translated because \\ = \ at 2020-12-02 to be compatible with old file stuff
                    exportLine.AppendLine(beleglink);
                }
            }

            var buchungDetailBelegNr1 = string.Empty;
            var buchungDetailBetrag = 0.0M;
            // Each Buchungsdetail becomes one KZ line followed by its KO lines.
            foreach (Fibu.IBuchungsDetail buchungsDetail in buchung)
            {
                var buchungsDetailId = buchungsDetail.GetCreateBuchungsDetailId(true);
                // The first non-empty BelegNr1 and its Betrag are kept for the duplicate Buchungs
                // GUID hint below.
                if (buchungDetailBelegNr1.Length == 0)
                {
                    buchungDetailBelegNr1 = buchungsDetail.BelegNr1;
                    buchungDetailBetrag = buchungsDetail.Betrag;
                }
                exportLine.Append("KZ;");
                exportLine.Append(buchungsDetail.KontoNr);
                exportLine.Append(";");
                exportLine.Append(buchungsDetail.GegenKontoNr);
                exportLine.Append(";");
                exportLine.Append(buchungsDetail.UnterKontoNr);
                exportLine.Append(";");
                exportLine.Append(PrepareStringForCsvOutput(buchungsDetail.BelegNr1));
                exportLine.Append(";");
                exportLine.Append(PrepareStringForCsvOutput(buchungsDetail.BelegNr2));
                exportLine.Append(";");
                // Betrag uses the German culture, e.g. 1234,56.
                exportLine.Append(buchungsDetail.Betrag.ToString(GermanCultureInfo));
                exportLine.Append(";");
                exportLine.Append(buchungsDetail.SteuerschluesselNr);
                exportLine.Append(";");
                // Buchungstext is percent-encoded with Uri.EscapeDataString instead of quoted, so
                // a semicolon becomes %3B and a space %20.
                exportLine.Append(System.Uri.EscapeDataString(buchungsDetail.Buchungstext));
                exportLine.Append(";");
                exportLine.Append(buchungsDetailId);
                exportLine.Append(";");
                exportLine.Append(buchungsDetail.UStId);
                exportLine.Append(";");
                exportLine.Append(buchungsDetail.AbweichenderSortierschluessel);
                exportLine.Append(";");
                exportLine.Append(buchungsDetail.IsBrutto() ? "1" : "0");
                exportLine.Append(";");
                exportLine.Append(buchungsDetail.IsKostRelevant() ? "1" : "0");
                // Defaults when no cached data exists: empty GUID, KontoTyp 1, empty name, both
                // flags 0 and Bilanzbereich UnKnown.
                var kontoId = Guid.Empty;
                var kontoTyp = 1;
                var langbezeichnung = string.Empty;
                var isFinanzkonto = false;
                var isSteuerKonto = false;
                var bilanzBereich = Fibu.KontoBilanzBereichV2.UnKnown;
                //instead of multiple getting SachKonto within loop perform at most one getting of SachKonto and deliver restult as KontoData instance
                //meinAuftrag 2013.05 50
                var kontoData = _kontoDataCache.GetKontoData(wj, buchungsDetail.KontoNr);
                if (kontoData != null)
                {
                    kontoId = kontoData.KontoId;
                    // KontoTyp is the KontoArt value plus one, so the enum value 0 is written as
                    // 1.
                    kontoTyp = (int)kontoData.KontoArt + 1;
                    langbezeichnung = kontoData.Langbezeichnung;
                    isFinanzkonto = kontoData.IsFinanzkonto;
                    isSteuerKonto = kontoData.IsSteuerkonto;
                    bilanzBereich = kontoData.BilanzBereich;
                }
                else
                {
                    Static.Trace.TraceInformation($"ExportToolExport.WriteBuchung(): Error getting kontoData for konto {buchungsDetail.KontoNr}.");
                }
                exportLine.Append(";");
                exportLine.AppendFormat("{0}{1}", kontoId, ";");
                exportLine.AppendFormat("{0}{1}", kontoTyp, ";");
                exportLine.AppendFormat("{0}{1}", PrepareStringForCsvOutput(langbezeichnung), ";");
                exportLine.AppendFormat("{0}{1}", isFinanzkonto ? "1" : "0", ";");
                exportLine.AppendFormat("{0}{1}", isSteuerKonto ? "1" : "0", ";");
                exportLine.AppendFormat("{0}", (int)bilanzBereich);
                //gegenkontotemps
                kontoId = Guid.Empty;
                // The Gegenkonto fields reuse the same variables after resetting them to the
                // defaults, so a cache miss does not carry over the Konto's values.
                kontoTyp = 1;
                langbezeichnung = string.Empty;
                isFinanzkonto = false;
                isSteuerKonto = false;
                bilanzBereich = Fibu.KontoBilanzBereichV2.UnKnown;
                //instead of multiple getting SachKonto within loop perform at most one getting of SachKonto and deliver restult as KontoData instance
                //meinAuftrag 2013.05 50
                kontoData = _kontoDataCache.GetKontoData(wj, buchungsDetail.GegenKontoNr);
                if (kontoData != null)
                {
                    kontoId = kontoData.KontoId;
                    kontoTyp = (int)kontoData.KontoArt + 1;
                    langbezeichnung = kontoData.Langbezeichnung;
                    isFinanzkonto = kontoData.IsFinanzkonto;
                    isSteuerKonto = kontoData.IsSteuerkonto;
                    bilanzBereich = kontoData.BilanzBereich;
                }
                else
                {
                    Static.Trace.TraceInformation($"ExportToolExport.WriteBuchung(): Error getting kontoData for gegenkonto {buchungsDetail.GegenKontoNr}.");
                }
                exportLine.Append(";");
                exportLine.AppendFormat("{0}{1}", kontoId, ";");
                exportLine.AppendFormat("{0}{1}", kontoTyp, ";");
                exportLine.AppendFormat("{0}{1}", PrepareStringForCsvOutput(langbezeichnung), ";");
                exportLine.AppendFormat("{0}{1}", isFinanzkonto ? "1" : "0", ";");
                exportLine.AppendFormat("{0}{1}", isSteuerKonto ? "1" : "0", ";");
                exportLine.AppendFormat("{0}", (int)bilanzBereich);
                // The KZ line ends here; the Gegenkonto Bilanzbereich is its last field.
                exportLine.AppendLine();

                // A repeated Buchungsdetail id adds a hint with month, Belegdatum, Belegnr. and
                // Betrag and clears _allKzGuidsWhereUnique.
                if (_hashSetKzGuids.Contains(buchungsDetailId))
                {
                    _allKzGuidsWhereUnique = false;
                    _userHints.Append("Buchung kann wegen mehrdeutiger KZ-Guid {");
                    _userHints.Append(buchungsDetailId);
                    _userHints.Append("} nicht übertragen werden. ");
                    _userHints.Append("Buchungsdatum: ");
                    _userHints.Append(buchung.BuchungsMonat);
                    _userHints.Append(".");
                    _userHints.Append(buchung.BuchungsJahr);
                    _userHints.Append(" Belegdatum: ");
                    _userHints.Append(buchung.BelegDatum.ToString("d", GermanCultureInfo));
                    _userHints.Append(" Belegnr.: ");
                    _userHints.Append(buchungsDetail.BelegNr1);
                    _userHints.Append(" Betrag: ");
                    _userHints.Append(buchungsDetail.Betrag.ToString(GermanCultureInfo));
                    _userHints.Append("|");
                }
                else
                {
                    _hashSetKzGuids.Add(buchungsDetailId);
                }

                #region Kostenaufteilungen

                // Kostaufteilungen are read for Kreis 1 and 2; each becomes
                // KO;Kreis;Kostenstelle;Betrag;Menge with German decimals.
                for (var i = 1; i <= 2; i++) 
                {
                    foreach (Fibu.IKostAufteilung kostAufteilung in buchungsDetail.GetKostaufteilungen(i)) 
                    {
                        exportLine.Append("KO;"); 
                        exportLine.Append(i); 
                        exportLine.Append(";");
                        exportLine.Append(kostAufteilung.Kostenstelle);
                        exportLine.Append(";"); 
                        exportLine.Append(kostAufteilung.Betrag.ToString(GermanCultureInfo));
                        exportLine.Append(";"); 
                        exportLine.Append(kostAufteilung.Menge.ToString(GermanCultureInfo));
                        exportLine.AppendLine(); 
                        kostAufteilung.Dispose();
                    } 
                }

                #endregion

                buchungsDetail.Dispose();
            }
            // The Buchungs GUID check runs after all details so the hint can show the remembered
            // first Belegnr. and Betrag.
            if (_hashSetBuchungsGuids.Contains(buchungsGuid))
            {
                _allBuchungsGuidsWhereUnique = false;
                _userHints.Append("Buchung kann wegen mehrdeutiger BuchungsGuid {");
                _userHints.Append(buchungsGuid);
                _userHints.Append("} nicht übertragen werden. ");
                _userHints.Append("Buchungsdatum: ");
                _userHints.Append(buchung.BuchungsMonat);
                _userHints.Append(".");
                _userHints.Append(buchung.BuchungsJahr);
                _userHints.Append(" Belegdatum: ");
                _userHints.Append(buchung.BelegDatum.ToString("d", GermanCultureInfo));
                _userHints.Append(" Belegnr.: ");
                _userHints.Append(buchungDetailBelegNr1);
                _userHints.Append(" Betrag: ");
                _userHints.Append(buchungDetailBetrag.ToString(GermanCultureInfo));
                _userHints.Append("|");
            }
            else
            {
                _hashSetBuchungsGuids.Add(buchungsGuid);
            }

            // A duplicate found within this very Buchung already suppresses it, and every later
            // Buchung as well.
            if (_allBuchungsGuidsWhereUnique && _allKzGuidsWhereUnique)
            {
                outfile.Write(exportLine.ToString());
            }
            exportLine.Clear();
        }

        private static bool WriteBuchungsBelegToUpload(Guid buchungsGuid, string belegUploadDir, string belegLink)
        {
            var ret = false;
            var emptyGuid = Guid.Empty;
            // Returns false for an empty Buchungs GUID, an empty directory or an empty link.
            if (!(emptyGuid.Equals(buchungsGuid))
                && (belegUploadDir.Length > 0)
                && (belegLink.Length > 0))
            {
                // The link text is appended without a line break to GUID.sbrdTmp in the upload
                // directory, so repeated calls for one Buchung concatenate; IO errors are traced
                // and give false.
                var belegUploadFile = Path.Combine(belegUploadDir, buchungsGuid.ToString() + ".sbrdTmp");
                try
                {
                    System.IO.File.AppendAllText(belegUploadFile, belegLink);
                    ret = true;
                }
                catch (Exception exc)
                {
                    Static.Trace.TraceEvent(TraceEventType.Error, 0, 
                            $"Die Beleguploaddatei {belegUploadFile} konnte nicht geschrieben werden. Exception: {exc}");
                }
            }
            return ret;
        }

        private bool BelegUploadIsNecessary(Fibu.IBuchung buchung)
        {
            // True for Buchungen not of SDN origin when SmartBox is either onboarding or the SDN
            // target.
            return (buchung.Herkunft != Fibu.Buchungsherkunft.SDN)
                && (_reweSchedulerSetting.IsOnboardingSmartBox() || _reweSchedulerSetting.SdnTargetSmartBox); //enweder onboarding of smartbox or the regular SDN target ist smartbox...
        }


        private static bool BelegLinkMustBeKept(Fibu.IBuchung buchung)
        {
            return buchung.Herkunft == Fibu.Buchungsherkunft.SDN;
        }

        private static bool HasLoadableBelegFile(string belegLink)
        {
            return belegLink.StartsWith(@"fileappend://")
                   || belegLink.StartsWith(@"file://")
                   || belegLink.StartsWith(@"exec://:ADD:")
                   || belegLink.StartsWith(@"Akte:UA:");
        }

        public string GetBelegUploadDir()
        {
            // Computed once and cached; the profile path is the portal id, SmartAccountingSync, K
            // plus the number for a Kanzlei or the plain Mandant number, then ToUpload, resolved
            // by a FileSystemProfileProvider with ProfileType.Cache and ModuleNumber.AddIn.
            if (_belegUploadDir.Length == 0)
            {
                var portalId = string.Empty;
                if (_boLibrary != null)
                {
                    portalId = _boLibrary.GetPortalSettingsManager().GetPortalIdDbProperty();
                    // The braces are removed before the id becomes a path segment.
                    portalId = portalId.Replace("{", "");
                    portalId = portalId.Replace("}", "");
                }
                // For Mandant 12 the profile path ends in SmartAccountingSync\12\ToUpload, for
                // Kanzlei 3 in SmartAccountingSync\K3\ToUpload.
                var profileContext = new ProfileContext(ProfileType.Cache, ModuleNumber.AddIn, 0,
                    portalId  + @"\SmartAccountingSync\" + (_mandant.IsKanzlei() ? $"K{_mandant.MandantNr}" : $"{_mandant.MandantNr}") + @"\ToUpload");
                var profileProvider = new FileSystemProfileProvider();
                _belegUploadDir = profileProvider.GetProfileLocation(profileContext);
                if (_belegUploadDir.Length == 0)
                {
                    // An empty location is traced but not cached, so the next call tries again.
                    Static.Trace.TraceEvent(TraceEventType.Critical, 0, "Das Beleg-Uplod-Verzeichnis kann nicht ermittelt werden!");
                }
            }
            return _belegUploadDir;
        }

        private static bool IsBuchungEntryRelevantForExportTask(Fibu.IFibuActionJournalEntry actionJournalEntry, IEnumerable<ExportTask> exportTasks)
        {
            // A FibuBuchung entry counts when its BuchungsDatum field lies in any task period; for
            // tasks limited to SmartConnect Buchungen its BuchungsHerkunftSachkonto field must
            // also parse to the short value 10. A missing date becomes MinValue and a non-date
            // makes DateTime.Parse throw.
            var returnValue = false;
            //jetzt geht es aber wirklich um die Buchungen, da jetzt Buchung für WJ vorhanden....
            if (actionJournalEntry.ObjectType == ActionJournalCriteria.ObjectType.FibuBuchung)
            {
                foreach (var exportTask in exportTasks)
                {
                    var buchDatFieldStr = actionJournalEntry.GetDataField(ActionJournalEntryDataFieldType.BuchungsDatum);
                    var buchungsDatum = DateTime.MinValue;
                    if (!string.IsNullOrWhiteSpace(buchDatFieldStr))
                    {
                        buchungsDatum = DateTime.Parse(buchDatFieldStr, GermanCultureInfo);
                    }
                    if (exportTask.PeriodFrom <= buchungsDatum && buchungsDatum <= exportTask.PeriodTo)
                    {
                        if (exportTask.OnlySmartConnectBuchungen)
                        {
                            if (short.TryParse(actionJournalEntry.GetDataField(ActionJournalEntryDataFieldType.BuchungsHerkunftSachkonto),out short herkunftSachKonto) && herkunftSachKonto == 10)
                            {
                                returnValue = true;
                            }
                        }
                        else
                        {
                            returnValue = true;
                        }
                    }
                }
            }
            return returnValue;
        }

        public int CreateSyncStateAfterUpload(SynchronizationPartner syncPartner, ActionJournalCriteria.ObjectType objectType,
            DateTime timeStamp, out SynchronizationVariant syncVariant, out SynchronizationState syncStateNew)
        {
            // Returns 0 with a filled syncStateNew, or -1 with syncStateNew null; syncVariant
            // becomes Normal only when a previous state exists. The checks below keep running
            // after a failure so each problem is traced, and the result is cleared at the end.
            var returnValue = 0;
            syncVariant = SynchronizationVariant.None;
            syncStateNew = null;
            var actionJournalLockMode = AccountingTools.GetActionJournalLockMode(_reweSchedulerSetting);
            if (_actionJournalManager.IsLockedForSynchronization(actionJournalLockMode))
            {
                // Nothing is built unless the content files were written and every GUID was
                // unique.
                if (WasContentCreatedSuccessfully())
                {
                    // Only Konto and Buchung object types are handled; any other type returns -1.
                    if (objectType == ActionJournalCriteria.ObjectType.SachKonto ||
                        objectType == ActionJournalCriteria.ObjectType.DebitorKonto ||
                        objectType == ActionJournalCriteria.ObjectType.KreditorKonto ||
                        objectType == ActionJournalCriteria.ObjectType.FibuBuchung)
                    {
                        //ist zum speichern des neuen Syncstates zuständig, wenn Upload erfolgreich, dabei auch Onboarding berücksichtigen, bzw.
                        //generell, wie man es später pflegen wird... das SM's die VS-Hochzählung übernehmen wird umgesetzt...
                        SynchronizationState syncState = null;
                        // A failing status lookup on an active journal marks failure but still
                        // continues with whatever syncState it returned.
                        if (_actionJournalManager.IsActionJournalActive(syncPartner, objectType) && 
                            _actionJournalManager.GetLastSyncStatus(syncPartner, objectType, out syncState) != SynchronizationResult.OK)
                        {
                            Static.Trace.TraceInformation($"Bei Mandant {_mandant.MandantNr} konnte für den Synchronisierungspartner {syncPartner} und den Objekttyp {objectType} kein Synchronisierungsstatus ermittelt werden.");
                            returnValue = -1;
                        }
                        if (syncState != null)
                        {
                            syncVariant = SynchronizationVariant.Normal;
                        }

                        // It stays null for partners other than SmartConnect and SmartBox, which
                        // then fails the validity check below.
                        RangeComparer<DateTime>.Range? periodFromTo = null;  //means not had/set, nullable struct

                        if (syncPartner == SynchronizationPartner.SmartConnect) //#7434 31.8 Es ist wichtig hier eine Fallunterscheidung einzufügen nach framework version und dann entsprechend nach syncpartner! 3.10 aufwärts mit den Buchungen anders
                        {
                            // SmartConnect onboarding of Buchungen ignores the recorded ranges:
                            // the start comes from GetPeriodFromFor3WjsAdjusted and the end from
                            // the onboarding period end, and either being null fails.
                            if (_reweSchedulerSetting.IsOnboardingSmartConnect() && objectType == ActionJournalCriteria.ObjectType.FibuBuchung)
                            {
                                //Special Handling-3Wj- for SMC and 3.10  mit Onboarding-Buchungen
                                var onboardingPeriodFrom = SmartConnectTool.GetPeriodFromFor3WjsAdjusted(_fibuProject, syncState);
                                if (onboardingPeriodFrom != null)
                                {   //note: it is not trivial to adjust the start date in case of Onboarding mit older datum as the more recent programm run. The periodFrom
                                    //begins each time with 01.txx and everything older gets ignored.
                                    var onboardingPeriodTo = AccountingTools.GetOnboardingPeriodTo(_fibuProject, objectType);
                                    if (onboardingPeriodTo != null)
                                    {
                                        periodFromTo = new RangeComparer<DateTime>.Range
                                        {
                                            Start = onboardingPeriodFrom.Value,
                                            End = onboardingPeriodTo.Value
                                        };
                                    }
                                    else
                                    {
                                        returnValue = -1;
                                    }
                                }
                                else
                                {
                                    returnValue = -1;
                                }
                            }
                            else
                            {
                                // With a previous state, Konten and Buchungen keep the stored
                                // start and take the end recorded by UpdateSyncRanges; stored
                                // 01.01.2022–31.12.2023 and recorded end 31.12.2024 give
                                // 01.01.2022–31.12.2024.
                                if ((objectType == ActionJournalCriteria.ObjectType.SachKonto || 
                                    objectType == ActionJournalCriteria.ObjectType.DebitorKonto ||
                                    objectType == ActionJournalCriteria.ObjectType.KreditorKonto) && syncState != null)
                                {
                                    //wichtig gewährleisten, das von-date der Synchronisationsstates untereinander nicht odne not auseinanderlaufen
                                    //und aus genau dem Grund wird auch das von-date vom hp übernommen
                                    periodFromTo = new RangeComparer<DateTime>.Range(syncState.PeriodStart, _smartConnectKontenDateRange.End);   
                                }
                                else if (objectType == ActionJournalCriteria.ObjectType.FibuBuchung && syncState != null)
                                {
                                    //wichtig gewährleisten, das von-date der Synchronisationsstates untereinander nicht odne not auseinanderlaufen
                                    //und aus genau dem Grund wird auch das von-date vom hp übernommen
                                    periodFromTo = new RangeComparer<DateTime>.Range(syncState.PeriodStart, _smartConnectBuchungenDateRange.End);
                                }
                                else
                                {
                                    // Without a previous state the recorded range is used as it
                                    // is.
                                    periodFromTo = (objectType == ActionJournalCriteria.ObjectType.FibuBuchung) ? _smartConnectBuchungenDateRange : _smartConnectKontenDateRange;
                                }
                            }
                        }
                        else if (syncPartner == SynchronizationPartner.SmartBox)
                        {
                            // SmartBox keeps the stored start only for Konten; Buchungen take the
                            // recorded SmartBox range, whose start is then forced to any stored
                            // one just below.
                            if ((objectType == ActionJournalCriteria.ObjectType.SachKonto ||
                                objectType == ActionJournalCriteria.ObjectType.DebitorKonto ||
                                objectType == ActionJournalCriteria.ObjectType.KreditorKonto) && syncState != null)
                            {
                                periodFromTo = new RangeComparer<DateTime>.Range(syncState.PeriodStart, _smartBoxKontenDateRange.End);
                            }
                            else
                            {
                                periodFromTo = (objectType == ActionJournalCriteria.ObjectType.FibuBuchung) ? _smartBoxBuchungenDateRange : _smartBoxKontenDateRange;
                            }
                        }
                        // A start differing from the stored start is replaced by it, with a
                        // warning, so the start of a partner's state does not move between
                        // uploads.
                        if (syncState != null && periodFromTo != null && !syncState.PeriodStart.Equals(periodFromTo.Value.Start))
                        {
                            Static.Trace.TraceEvent(TraceEventType.Warning, 0,
                                    string.Format("Bei Mandant {0} konnte der neue SyncState.Start für den SyncPartner {1} und den ObjektTyp {2} nicht korrekt erstellt werden; Der neue Startwert {3:dd.MM.yyyy} ist ungleich dem alten Startwert {4:dd.MM.yyyy}! Der neue Startwert wurde auf den alten Startwert angepasst!",
                                    _reweSchedulerSetting.MandantNr, syncPartner, objectType, periodFromTo.Value.Start, syncState.PeriodStart));
                            periodFromTo = new RangeComparer<DateTime>.Range(syncState.PeriodStart, periodFromTo.Value.End); //adjust start to old period start date as with letting it fork with other states
                        }
                        if (returnValue == 0)
                        {
                            // A null range or one that fails IsValid gives -1 and no new state.
                            if (periodFromTo != null && periodFromTo.Value.IsValid())
                            {
                                // The nanosecond part is derived from milliseconds only: 250 ms
                                // give 250000000.
                                syncStateNew = new SynchronizationState
                                {
                                    PeriodStart = periodFromTo.Value.Start,
                                    PeriodEnd = periodFromTo.Value.End,
                                    TimeStamp = timeStamp,
                                    TimeStampNanoSecondsPart = timeStamp.Millisecond * 1000000
                                };
                            }
                            else //not valid
                            {
                                returnValue = -1;
                            }
                        }
                        if (syncStateNew != null)
                        {
                            // Range checks follow: start after end, and start or end at
                            // DateTime.MinValue or MaxValue each give -1.
                            if (syncStateNew.PeriodStart > syncStateNew.PeriodEnd)
                            {
                                Static.Trace.TraceInformation($"Bei Mandant {_reweSchedulerSetting.MandantNr} konnte der neue SyncState für den SyncPartner {syncPartner} und den ObjektTyp {objectType} nicht korrekt erstellt werden; von-bis vertauscht!");
                                returnValue = -1;
                            }

                            if (syncStateNew.PeriodStart == DateTime.MinValue || syncStateNew.PeriodStart == DateTime.MaxValue)
                            {
                                Static.Trace.TraceInformation($"Bei Mandant {_reweSchedulerSetting.MandantNr} konnte der neue SyncState.Start für den SyncPartner {syncPartner} und den ObjektTyp {objectType} nicht korrekt erstellt werden; Min-Max-Value!");
                                returnValue = -1;
                            }

                            if (syncStateNew.PeriodEnd == DateTime.MinValue || syncStateNew.PeriodEnd == DateTime.MaxValue)
                            {
                                Static.Trace.TraceInformation($"Bei Mandant {_reweSchedulerSetting.MandantNr} konnte der neue SyncState.End für den SyncPartner {syncPartner} und den ObjektTyp {objectType} nicht korrekt erstellt werden; Min-Max-Value!");
                                returnValue = -1;
                            }

                            //always correct since dates come directly from SynchronizationState period start
                            //in that case its also a first day of each period but no check is done since period
                            //start date is not known if meant as initial date for curernt upload process
                            //not used when syStatus==null anyway(and this check woul not be suitable)
                            if (syncStateNew.PeriodStart.Day != 1 && 
                                AccountingTools.GetBeginOfOldestNonDummyWj(_fibuProject) < syncStateNew.PeriodStart)
                            {
                                // A start that is not the first of a month fails unless it is at
                                // or before the Beginn of the oldest non-dummy Wirtschaftsjahr;
                                // 15.03.2023 fails when that Beginn is 01.01.2020.
                                Static.Trace.TraceInformation($"Bei Mandant {_reweSchedulerSetting.MandantNr} konnte der neue SyncState.Start für den SyncPartner {syncPartner} und den ObjektTyp {objectType} nicht korrekt erstellt werden; Tag ungleich 1!");
                                returnValue = -1;
                            }

                            //always correct only when youngest wj is used, otherwise, when onboarding for example
                            //there are confirmations with last day of month like 30.09.xxxx but youngest Wj is up to 31.10.xxxx
                            //or something like that.
                            if (syncStateNew.PeriodEnd.Day != DateTime.DaysInMonth(syncStateNew.PeriodEnd.Year, syncStateNew.PeriodEnd.Month)) 
                            {
                                // An end that is not a month's last day is accepted only from the
                                // end of the youngest Wirtschaftsjahr onward; 15.09.2024 fails
                                // while the youngest Wirtschaftsjahr ends 31.12.2024.
                                var endOfYoungestWj = AccountingTools.GetEndOfYoungestWj(_fibuProject);
                                if (syncStateNew.PeriodEnd < endOfYoungestWj)
                                {
                                    Static.Trace.TraceInformation($"Bei Mandant {_reweSchedulerSetting.MandantNr} konnte der neue SyncState.End für den SyncPartner {syncPartner} und den ObjektTyp {objectType} nicht korrekt erstellt werden; Tag ungleich letztem Tag des Monats!");
                                    returnValue = -1;
                                }
                            }

                            //Check if start and end dates are valid after updating (correct only possible if variante is normal/state update for this purpose)
                            if ((returnValue == 0) && (syncState != null))
                            {
                                // With a previous state the start must be unchanged and the end
                                // must not be earlier, so a state can only keep or extend its end.
                                if (!syncState.PeriodStart.Equals(syncStateNew.PeriodStart))
                                {
                                    Static.Trace.TraceInformation($"Bei Mandant {_reweSchedulerSetting.MandantNr} konnte der neue SyncState.Start für den SyncPartner {syncPartner} und den ObjektTyp {objectType} nicht korrekt erstellt werden; Der neue Startwert {syncStateNew.PeriodStart:dd.MM.yyyy} ist ungleich dem alten Startwert {syncState.PeriodStart:dd.MM.yyyy}!");
                                    returnValue = -1;
                                }
                                else if (syncStateNew.PeriodEnd < syncState.PeriodEnd)
                                {
                                    Static.Trace.TraceInformation($"Bei Mandant {_reweSchedulerSetting.MandantNr} konnte der neue SyncState.End für den SyncPartner {syncPartner} und den ObjektTyp {objectType} nicht korrekt erstellt werden; Der neue Endwert {syncStateNew.PeriodEnd:dd.MM.yyyy} liegt vor dem alten Endwert {syncState.PeriodEnd:dd.MM.yyyy}!");
                                    returnValue = -1;
                                }
                            }
                        }
                        else
                        {
                            returnValue = -1;   
                        }
                    }
                    else
                    {
                        returnValue = -1;
                    }
                }
                else
                {
                    returnValue = -1; //Fehlercode für Benutzer-Hinweis-Message-Boxen
                }
                // Every failing path ends here with syncStateNew set back to null.
                if (returnValue != 0)
                {
                    syncStateNew = null;
                }
            }
            else
            {
                var mandantOrKanzlei = _mandant.IsKanzlei() ? "Kanzlei" : "Mandant";
                // Placeholder {1} receives the word Mandant or Kanzlei and {0} the Mandant number.
                Static.Trace.TraceEvent(TraceEventType.Critical, 0, "Das ActionJournal bei Mandant {1} Nr: {0} ist nicht gelockt!", _mandant.MandantNr, mandantOrKanzlei);
                returnValue = -1; //Fehlercode für Benutzer-Hinweis-Message-Boxen
            }
            return returnValue;
        }

        public void AddUserHintLine(string userHintLine)
        {
            // Appends the pipe separator used by every hint in this class.
            _userHints.Append(userHintLine + "|");
        }

        public string GetUserHints()
        {
            return _userHints.ToString();
        }

        public bool WasContentCreatedSuccessfully()
        {
            // All four flags must hold: files written and no duplicate Konto, Buchung or KZ GUID.
            return _createdContentFilesSuccessfuly && _allKontoGuidsWhereUnique && _allBuchungsGuidsWhereUnique && _allKzGuidsWhereUnique;
        }

        public DateTime GetMessageContentPeriodFrom()
        {
            // Returns DateTime.MinValue when the project cannot be loaded or neither onboarding
            // nor update is requested; this call also reloads _fibuProject.
            var returnValue = DateTime.MinValue;
            if (LoadFibuProject())
            {
                if (AccountingTools.IsAnyAccountingOnboardingRequested(_reweSchedulerSetting))
                {
                    // Onboarding starts at the Beginn of the last Wirtschaftsjahr, or MinValue
                    // without one.
                    var lastWj = _fibuProject.GetLastWJ();
                    if (lastWj != null)
                    {
                        returnValue = lastWj.Beginn;
                    }
                }
                else if (AccountingTools.IsAnyAccountingUpdateRequested(_reweSchedulerSetting))
                {
                    // For updates the start of the last stored FibuBuchung state is used; when
                    // both partners are active the earlier start wins, e.g. 01.01.2022 for
                    // SmartConnect against 01.01.2023 for SmartBox gives 01.01.2022.
                    var syncStateSmartConnect = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.SmartConnect,
                        ActionJournalCriteria.ObjectType.FibuBuchung);
                    var syncStateSmartBox = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.SmartBox,
                        ActionJournalCriteria.ObjectType.FibuBuchung);
                    SynchronizationState syncState = null;
                    if (_reweSchedulerSetting.SdnTargetSmartConnect && _reweSchedulerSetting.SdnTargetSmartBox || 
                        _reweSchedulerSetting.IsOnboardingSmartConnect() && _reweSchedulerSetting.IsOnboardingSmartBox())
                    {
                        if (syncStateSmartConnect != null && syncStateSmartBox != null)
                        {
                            if (syncStateSmartConnect.PeriodStart < syncStateSmartBox.PeriodStart)
                            {
                                syncState = syncStateSmartConnect;
                            }
                            else
                            {
                                syncState = syncStateSmartBox;
                            }
                        }
                        else if (syncStateSmartConnect != null)
                        {
                            syncState = syncStateSmartConnect;
                        }
                        else if (syncStateSmartBox != null)
                        {
                            syncState = syncStateSmartBox;
                        }
                    }
                    else if (_reweSchedulerSetting.SdnTargetSmartConnect || _reweSchedulerSetting.IsOnboardingSmartConnect())
                    {
                        syncState = syncStateSmartConnect;
                    }
                    else if (_reweSchedulerSetting.SdnTargetSmartBox || _reweSchedulerSetting.IsOnboardingSmartBox())
                    {
                        syncState = syncStateSmartBox;
                    }
                    // Without a stored state the default start of the first matching setting is
                    // used, in the order SmartConnect onboarding, SmartBox onboarding,
                    // SmartConnect target, SmartBox target; GetValueOrDefault turns a null default
                    // into DateTime.MinValue.
                    if (syncState != null)
                    {
                        returnValue = syncState.PeriodStart;
                    }
                    else if (_reweSchedulerSetting.IsOnboardingSmartConnect())
                    {
                        returnValue = SmartConnectTool.GetPeriodFromFor3Wjs(_fibuProject).GetValueOrDefault();
                    }
                    else if (_reweSchedulerSetting.IsOnboardingSmartBox())
                    {
                        returnValue = SmartBoxTool.GetPeriodFromDefault(_fibuProject).GetValueOrDefault();
                    }
                    else if (_reweSchedulerSetting.SdnTargetSmartConnect)
                    {
                        returnValue = SmartConnectTool.GetPeriodFromSince2018(_fibuProject);
                    }
                    else if (_reweSchedulerSetting.SdnTargetSmartBox)
                    {
                        returnValue = SmartBoxTool.GetPeriodFromDefault(_fibuProject).GetValueOrDefault();
                    }
                }
            }
            return returnValue;
        }

        private static string PrepareStringForCsvOutput(string fieldContent)
        {
            // Null becomes an empty field; the result is always wrapped in double quotes.
            fieldContent = fieldContent ?? string.Empty;

            var contentBuilder= new StringBuilder("\"");
            // Backslashes are doubled first so the backslashes added for semicolons and quotes are
            // not doubled again; input A;B"C\D becomes "A\;B\"C\\D".
            contentBuilder.Append(fieldContent
                .Replace(@"\", @"\\")
                .Replace(";", @"\;")
                .Replace(@"""", @"\"""));
            contentBuilder.Append("\"");
            return contentBuilder.ToString();
        }

        private bool LoadFibuProject()
        {
            var returnValue = false;
            // A missing Mandant gives false, and an abstract project is rejected as well.
            var project = _mandant?.GetProject(ProjektSachgebiet.Fibu, 0);
            if (project != null && !project.IsAbstract)
            {
                // Each successful call replaces _fibuProject with the project just obtained.
                _fibuProject = (Fibu.IFibuProject)project;
                returnValue = true;
            }
            return returnValue;
        }
    }
}
