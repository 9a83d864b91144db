/*
 * Drives the accounting sync verb in process with command-line style arguments and checks what it
 * prints and the files it writes. Sync runs the verb and captures the console lines. Datei and
 * Saetze then open one written file through the path printed on its "Datei: " line. The later
 * tests skip the verb and call AccountingTools, MsgContentBuilder and the task analyzers on a
 * library connection, with State building sync states and Tasks rendering task lists as short
 * text. Tests that run Sync twice on the same data let the second run start from the states the
 * first one saved.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Common.Business.ReWe.ExportTool;
using Common.Business.ReWe.ExportTool.Accounting;
using Dorrinex.Service.MessageGateway.LegacyClient;
using Suite.Start;
using Suite.Stubs.BoLibrary;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using Xunit;

namespace Tests
{
    /// <summary>The accounting sync for SmartConnect/SmartBox (008 Accounting) through the start's verb on the sample data.</summary>
    public class AccountingSyncTests
    {
        /// <summary>
        /// Returns every line the verb printed. Console.Out is swapped for a StringWriter only for
        /// the call and restored in finally, so a failing exit code does not leave later output
        /// captured.
        /// </summary>
        private static string[] Sync(params string[] args)
        {
            // The verb's printed dates, such as "01.01.2024 - 31.03.2025" in the SyncState lines,
            // are compared as German day.month.year text; the culture stays set on this thread
            // afterwards.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                // Any exit code other than 0 fails the test here, before the output is looked at.
                Assert.Equal(0, AccountingSyncVerb.Run(Arguments.Parse(args)));
            }
            finally
            {
                Console.SetOut(console);
            }
            // Splitting on '\n' and trimming '\r' gives the same lines whether the writer ended
            // them with "\r\n" or "\n"; a trailing newline leaves one empty last element.
            return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }

        /// <summary>
        /// Picks the single printed line whose file name starts with the pattern plus "_" and reads
        /// the file at the path after "Datei: ". The "_" keeps a short pattern from matching a
        /// longer one: "Accounting" does not match a file "Accountingbuchungen_...". No match, or
        /// several, makes Single throw.
        /// </summary>
        private static string[] Datei(string[] output, string muster)
        {
            return File.ReadAllLines(output.Single(l => Path.GetFileName(l).StartsWith(muster + "_")).Substring("Datei: ".Length));
        }

        /// <summary>The records of a content file: its lines without the header lines.</summary>
        private static string[] Saetze(string[] output, string muster)
        {
            // Header lines are recognised only by their "Satzart" start; every other line of the
            // file counts as a record.
            return Datei(output, muster).Where(l => !l.StartsWith("Satzart")).ToArray();
        }

        /// <summary>
        /// Onboarding of client 10002 for both partners, each given its onboarding date after "?".
        /// The expected control records start both partners at 01.01.2024 with a base period to
        /// 31.12.2025, while the postings state ends on 31.03.2025.
        /// </summary>
        [Fact]
        public void OnboardingWritesTheLastYearsUpToTheLastBookedMonthAndQueuesTheReceipts()
        {
            string daten = ModelTests.FreshData();
            // SUITE_DATA points the verb at the data folder, where the queued receipt file is then
            // searched; it is cleared in finally so the following tests run without it.
            Environment.SetEnvironmentVariable("SUITE_DATA", daten);
            try
            {
                var output = Sync("mandant=10002", "Onboarding=SmartBox?01.04.2025,SmartConnect?01.04.2025");

                Assert.Equal(24, Saetze(output, "Accountingkontenstamm").Length);
                var buchungen = Saetze(output, "Accountingbuchungen");
                Assert.Equal(13, buchungen.Count(l => l.StartsWith("B;")));
                // In the C# literal each "\\\\" is two backslashes, so the first link record holds
                // the receipt's UNC path with every backslash doubled; the second is a marker
                // record with no path.
                Assert.Equal(new[] { "BL;\\\\\\\\server\\\\belege\\\\RE5120.pdf", "BL;ConnectionOfDocumentStillPending" }, buchungen.Where(l => l.StartsWith("BL;")));
                Assert.Contains("type=Wj;von=01.01.2025;bis=31.12.2025;aktPeriode=3;", string.Join("\n", Datei(output, "Accountingfirmendaten")));
                Assert.Equal(new[] { "Base;01.01.2024;31.12.2025;0", "Onboarding;1", "OnboardingType;SmartConnect;01.01.2024", "OnboardingType;SmartBox;01.01.2024" },
                    Saetze(output, "ZBRControl"));
                // Contains on the line array requires one printed line equal to the whole text,
                // not just containing it.
                Assert.Contains("SyncState SmartConnect FibuBuchung: 01.01.2024 - 31.03.2025 (None)", output);
                Assert.Contains("SyncState SmartBox SachKonto: 01.01.2024 - 31.12.2025 (None)", output);

                // Exactly one .sbrd file may exist anywhere under the data folder; it must sit in
                // a ToUpload folder for client 10002 and hold the receipt's file URL as text.
                var beleg = Directory.GetFiles(daten, "*.sbrd*", SearchOption.AllDirectories).Single();
                Assert.Equal("2f21f9e9-066c-5559-9dfc-2755251efb81.sbrd", Path.GetFileName(beleg));
                Assert.Contains(Path.Combine("7c41d0b2-93a8-4f1e-b5d6-2a8e9c0f1d34", "SmartAccountingSync", "10002", "ToUpload"), beleg);
                Assert.Equal("file:///belege/wagner/2025/Kontoauszug-03.pdf", File.ReadAllText(beleg));
                // Queuing the receipt also registers exactly one queue watcher plugin, for the
                // organisation id checked below.
                var plugin = LMGConfig.ReadQueueWatcherPlugins().Single();
                Assert.Equal(new Guid("3f2c1a9e-5b7d-4e61-9a0c-1d2e3f405100"), plugin.OrganizationId);
                Assert.Equal("smartbox", plugin.Plugin);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SUITE_DATA", null);
            }
        }

        /// <summary>
        /// Client 10004 already has saved states, so the first run sends only the records changed
        /// after them; the second run on the same data, with no fresh data between, finds nothing
        /// new.
        /// </summary>
        [Fact]
        public void UpdateSendsOnlyTheChangesSinceTheSavedStatesAndTheNextRunStartsFromTheNewStates()
        {
            ModelTests.FreshData();
            var output = Sync("mandant=10004", "sdnTargetZBR", "sdnTargetSmartBox");

            // IndexOf(';', 16) skips the separators at 1 and 12 and finds the one ending the third
            // field: in "2;01.01.2025;10100;..." it is at 18, so the first 19 characters
            // "2;01.01.2025;10100;" are kept, whatever follows in the record.
            Assert.Equal(new[] { "1;01.01.2025;1200;", "2;01.01.2025;10100;" }, Saetze(output, "Accountingkontenstamm").Select(l => l.Substring(0, l.IndexOf(';', 16) + 1)));
            // Deletion records are kept whole; each other record starting with "B" is cut down to
            // its field at index 20, which holds the ids expected below.
            var buchungen = Saetze(output, "Accountingbuchungen").Where(l => l.StartsWith("B")).Select(l => l.StartsWith("BDelete") ? l : l.Split(';')[20]);
            // 4154... changed in the synced January after the state, the deletion, 6d87... of February (after the synced period).
            Assert.Equal(new[] { "4154de9b-3184-5a2e-bc70-8852ddd6a064", "BDelete;0c6f3b2a-8d1e-4f7a-a5b9-3e2d1c0b9a87", "6d87e550-7188-5d59-a2fe-21bb63880285" }, buchungen);
            Assert.Contains("SyncState SmartBox FibuBuchung: 01.01.2024 - 31.12.2025 (Normal)", output);

            // The same arguments again: the states saved by the first run now cover everything, so
            // both content files hold only header lines.
            output = Sync("mandant=10004", "sdnTargetZBR", "sdnTargetSmartBox");

            Assert.Empty(Saetze(output, "Accountingkontenstamm"));
            Assert.Empty(Saetze(output, "Accountingbuchungen"));
        }

        /// <summary>
        /// With no postings to send, the company data file still carries the account ranges, one
        /// line per range.
        /// </summary>
        [Fact]
        public void UpdateOfAFibuWithoutPostingsWritesTheCompanyDataWithItsAccountRanges()
        {
            ModelTests.FreshData();
            var output = Sync("mandant=10003", "sdnTargetZBR");

            Assert.Empty(Saetze(output, "Accountingkontenstamm"));
            Assert.Empty(Saetze(output, "Accountingbuchungen"));
            // Unlike the joined-text search for the fiscal year line in the onboarding test, this
            // needs one line of the file to match exactly.
            Assert.Contains("type=Kontenbereich;bereich=kreditor;von=70000;bis=99999", Datei(output, "Accountingfirmendaten"));
            Assert.Contains("SyncState SmartConnect FibuBuchung: 01.01.2025 - 31.12.2025 (None)", output);
        }

        /// <summary>
        /// With "FullSyncBuchung" every posting of the saved period goes out again, four here, with
        /// the deletion record first in the file; the accounts are sent as in the update run.
        /// </summary>
        [Fact]
        public void FullSyncOfPostingsSendsEveryPostingOfTheSavedPeriodAndItsDeletions()
        {
            ModelTests.FreshData();
            var output = Sync("mandant=10004", "sdnTargetZBR", "sdnTargetSmartBox", "FullSyncBuchung");

            var buchungen = Saetze(output, "Accountingbuchungen");
            Assert.Equal(4, buchungen.Count(l => l.StartsWith("B;")));
            Assert.Equal("BDelete;0c6f3b2a-8d1e-4f7a-a5b9-3e2d1c0b9a87", buchungen[0]);
            Assert.Equal(2, Saetze(output, "Accountingkontenstamm").Length);
        }

        /// <summary>
        /// End date given to the task builder; the third theory row shows a state reaching
        /// 2026-06-30 cut off at 20251231.
        /// </summary>
        private static readonly DateTime Bis = new DateTime(2025, 12, 31);

        /// <summary>
        /// TimeStamp is set equal to the period start, so a test can tell which state's timestamp a
        /// merged task took over.
        /// </summary>
        private static SynchronizationState State(string von, string bis)
        {
            return new SynchronizationState { PeriodStart = DateTime.Parse(von), PeriodEnd = DateTime.Parse(bis), TimeStamp = DateTime.Parse(von) };
        }

        private static string Tasks(IEnumerable<ExportTask> tasks)
        {
            // Each task becomes the first character of its DataAccess name and its period as
            // yyyyMMdd, e.g. "A20240101-20241231", joined by spaces in list order.
            return string.Join(" ", tasks.Select(t => $"{t.DataAccess.ToString()[0]}{t.PeriodFrom:yyyyMMdd}-{t.PeriodTo:yyyyMMdd}"));
        }

        /// <summary>
        /// States that touch (June 30 then July 1) or overlap (March to December with January to
        /// May) merge into one A task for 2024, followed by a P task up to Bis; states with a gap
        /// stay two A tasks, the later one clipped at Bis, and no P task follows.
        /// </summary>
        [Theory]
        [InlineData("2024-01-01", "2024-06-30", "2024-07-01", "2024-12-31", "A20240101-20241231 P20250101-20251231")]
        [InlineData("2024-03-01", "2024-12-31", "2024-01-01", "2024-05-31", "A20240101-20241231 P20250101-20251231")]
        [InlineData("2024-01-01", "2024-03-31", "2025-11-01", "2026-06-30", "A20240101-20240331 A20251101-20251231")]
        public void JoinedSyncStatesAreMergedWhereTheyMeetAndSplitWhereTheyDoNot(string von1, string bis1, string von2, string bis2, string expected)
        {
            // The comparer's own check is expected to return 0 before the merge that depends on it
            // is tested.
            Assert.Equal(0, RangeComparer<DateTime>.TestRangeComparer());
            ModelTests.FreshData();
            using (var library = ResourceConnection.ConnectToLibrary())
            {
                var project = (IFibuProject)library.GetMandant(10004).GetProject(ProjektSachgebiet.Fibu);
                Assert.True(AccountingTools.CreateKontenExportTasksForJoinedSyncStatesPreferingActionJournal(project, Bis, State(von1, bis1), State(von2, bis2), out var tasks));
                Assert.Equal(expected, Tasks(tasks));
                // The first task carries the earlier start's timestamp. Ordinal comparison of the
                // ISO strings orders them like the dates, so row 2 expects von2, "2024-01-01".
                Assert.Equal(DateTime.Parse(string.CompareOrdinal(von1, von2) < 0 ? von1 : von2), tasks[0].TimeStamp);
            }
        }

        /// <summary>
        /// Covers the refusals (unlocked journal, no fiscal years) and then how the saved states of
        /// one or both partners turn into tasks.
        /// </summary>
        [Fact]
        public void TheAnalyzersNeedALockedJournalAndAFiscalYearAndFillTheYearsAfterAPeriodBeforeTheOldest()
        {
            ModelTests.FreshData();
            using (var library = ResourceConnection.ConnectToLibrary())
            {
                var mandant = library.GetMandant(10002);
                var project = (IFibuProject)mandant.GetProject(ProjektSachgebiet.Fibu);
                var journal = project.GetFibuActionJournalManager();
                var update = AccountingSyncVerb.CreateSetting(Arguments.Parse(new[] { "mandant=10002", "sdnTargetZBR" }));

                var builder = new MsgContentBuilder(library, mandant, journal, update);
                // The journal is not locked here, so the builder writes no content files and
                // leaves the hint "ist nicht gelockt"; creating a state after upload then returns
                // -1 and gives no state.
                Assert.Empty(builder.CreateStandardContentFiles());
                Assert.Contains("ist nicht gelockt", builder.GetUserHints());
                Assert.Equal(-1, builder.CreateSyncStateAfterUpload(SynchronizationPartner.SmartConnect, ActionJournalCriteria.ObjectType.SachKonto, DateTime.Now, out _, out var state));
                Assert.Null(state);

                var onboarding = AccountingSyncVerb.CreateSetting(Arguments.Parse(new[] { "Onboarding=SmartConnect?01.04.2025" }));
                // A project built on an empty Mandant and FibuDaten has no fiscal years, so the
                // onboarding analysis fails with an empty task list.
                var ohneJahre = new FibuProjekt(new Mandant { Fibu = new FibuDaten() });
                Assert.False(new ExportTaskAnalyzerForOnboardingAndNormal(mandant, ohneJahre, journal, onboarding).AnalyzeExportTasksForKonten(out var tasks));
                Assert.Empty(tasks);

                // A single saved state for 2023 yields an A task for 2023 and one P task covering
                // 2024 to the end of 2025.
                journal.SetLastSyncStatus(SynchronizationPartner.SmartConnect, ActionJournalCriteria.ObjectType.SachKonto, State("2023-01-01", "2023-12-31"));
                Assert.True(new ExportTaskAnalyzerForOnboardingAndNormal(mandant, project, journal, update).AnalyzeExportTasksForKonten(out tasks));
                Assert.Equal("A20230101-20231231 P20240101-20251231", Tasks(tasks));

                // With both targets, one partner's 2024 state and the other's 2023 state meet, so
                // the A task spans 2023 to 2024 and P starts at 2025.
                var beide = AccountingSyncVerb.CreateSetting(Arguments.Parse(new[] { "mandant=10002", "sdnTargetZBR", "sdnTargetSmartBox" }));
                var analyzer = new ExportTaskAnalyzerForOnboardingAndNormal(mandant, project, journal, beide);
                journal.SetLastSyncStatus(SynchronizationPartner.SmartConnect, ActionJournalCriteria.ObjectType.SachKonto, State("2024-01-01", "2024-12-31"));
                journal.SetLastSyncStatus(SynchronizationPartner.SmartBox, ActionJournalCriteria.ObjectType.SachKonto, State("2023-01-01", "2023-12-31"));
                Assert.True(analyzer.AnalyzeExportTasksForKonten(out tasks));
                Assert.Equal("A20230101-20241231 P20250101-20251231", Tasks(tasks));

                var smartConnect = State("2024-01-01", "2024-12-31");
                // The later period here carries the older timestamp (1 June 2022 against 1 January
                // 2023, which State gives the other state), and the first posting task takes that
                // older one.
                smartConnect.TimeStamp = new DateTime(2022, 6, 1);
                journal.SetLastSyncStatus(SynchronizationPartner.SmartConnect, ActionJournalCriteria.ObjectType.FibuExtPosition, smartConnect);
                journal.SetLastSyncStatus(SynchronizationPartner.SmartBox, ActionJournalCriteria.ObjectType.FibuExtPosition, State("2023-01-01", "2023-12-31"));
                Assert.True(analyzer.AnalyzeExportTasksForBuchungen(out tasks));
                Assert.Equal(smartConnect.TimeStamp, tasks[0].TimeStamp);
            }
        }
    }
}
