/*
 * Runs the export and BWA verbs in-process with the console redirected, because the verbs print
 * the path of each file they write. Datei then uses that output to find one file by its name
 * prefix and read its lines. Each test starts from ModelTests.FreshData, so the saved sync state
 * and the sample ledger begin the same way every time. The first two tests call the export twice,
 * showing how the state saved by one run changes what the next run writes. The last test checks
 * how ArgsHelper matches keys and parses values.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Common.Business.ReWe.ExportTool;
using Newtonsoft.Json.Linq;
using Suite.Start;
using WeldeVia.Definitions;
using Xunit;

namespace Tests
{
    /// <summary>The accounting export tool (008) through the start's verbs on the sample data.</summary>
    public class ExportToolTests
    {
        /// <summary>The start runs under de-DE; the tool parses and writes dates and amounts in the current culture.</summary>
        private static void Deutsch()
        {
            // Only the current thread's culture is set, so Run calls this before every verb in
            // case the test thread changed.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        private static string[] Run(Func<Arguments, int> verb, params string[] args)
        {
            Deutsch();
            // Console output is captured in memory and later split into lines, each line being one
            // written file path or message.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                // A verb must return 0; any other code fails the test here.
                Assert.Equal(0, verb(Arguments.Parse(args)));
            }
            finally
            {
                // Restoring the console in finally keeps a failed assertion from leaving later
                // tests writing into this StringWriter.
                Console.SetOut(console);
            }
            // Output may end lines with CRLF, so the split on '\n' is followed by trimming '\r' to
            // leave clean paths.
            return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }

        private static string[] Datei(string[] output, string muster)
        {
            // Single throws unless exactly one output line names a file starting with the prefix
            // plus an underscore, so each file kind must be written once per run.
            return File.ReadAllLines(output.Single(l => Path.GetFileName(l).StartsWith(muster + "_")));
        }

        [Fact]
        public void FinanzReportWritesACompleteCopyFirstAndAfterTheSavedSyncStateOnlyTheChanges()
        {
            string daten = ModelTests.FreshData();
            // "all" asks for every export over the period from 01.01.2024 to 31.03.2025, given in
            // de-DE date format.
            var output = Run(ExportVerb.Run, "mandant=10002", "von=01.01.2024", "bis=31.03.2025", "all");

            // With no saved sync state yet, the first run marks needDomainDelete=1.
            Assert.Equal("type=Firma;mandNr=10002;needDomainDelete=1;exportVersion=1", Datei(output, "firmendaten")[0]);
            var konten = Datei(output, "kontenstamm");
            Assert.Equal(16, konten.Count(l => l.StartsWith("1;")));
            Assert.Contains("2;01.01.2025;10001;\"Domblick\";\"Hotel Domblick\";b6bbc84e-c6d4-51eb-9118-3bf546f79f62;;\"Hotel Domblick\";\"Einkauf\";\"\";\"\";"
                + "\"DE\";\"NRW\";\"50667\";\"Köln\";\"Trankgasse 9\";0221 445500;0221 445566;einkauf@hotel-domblick.example", konten);
            var buchungen = Datei(output, "buchungen");
            Assert.Equal(13, buchungen.Count(l => l.StartsWith("B;")));
            Assert.Contains(buchungen, l => l.StartsWith("KZ;10001;8400;0;\"AR-2025-004\";\"\";952,00;0;Fr%C3%BChst%C3%BCcksgeb%C3%A4ck%20Hotel%20Domblick;") && l.Contains(";2;\"Hotel Domblick\";"));
            // Skip(5).Take(2) selects the sixth and seventh "KO;1;" lines, the cost centre split
            // of one posting into 1618,00 and 1000,00.
            Assert.Equal(new[] { "KO;1;100;1618,00;0", "KO;1;200;1000,00;0" }, buchungen.Where(l => l.StartsWith("KO;1;")).Skip(5).Take(2));
            Assert.Equal(2, Datei(output, "opsoffen").Count(l => l.StartsWith("1;")));
            Assert.Equal(new[] { "Kost;Kostenstelle;KStBez;Verantwortlich;KStKurzBez;", "1;100;\"Filiale Marktplatz\";\"Jana Wagner\";\"Markt\";", "1;200;\"Filiale am Dom\";\"Lukas Wagner\";\"Dom\";" },
                Datei(output, "kostenstellen"));
            Assert.Equal("3,9990,\"Umsatzerlöse\",8000,8999,", Datei(output, "grusu")[0]);
            // The "all" run also writes six BWA files.
            Assert.Equal(6, output.Count(l => Path.GetFileName(l).StartsWith("bwa_")));

            // The accounting program changes a posting and a creditor, and deletes a posting.
            string pfad = Path.Combine(daten, "BoLibrary.json");
            // The ledger is edited straight in BoLibrary.json, and journal entries are added so
            // the next run sees the changes.
            var bestand = JObject.Parse(File.ReadAllText(pfad));
            var fibu = bestand["Mandanten"].Single(m => (uint)m["MandantNr"] == 10002)["Fibu"];
            var buchung = fibu["Wirtschaftsjahre"][1]["Buchungen"][2];
            buchung["Zeilen"][0]["Text"] = "Frühstücksgebäck Februar";
            var journal = (JArray)fibu["Journal"];
            // One journal entry marks the third posting of the second fiscal year as changed and
            // another marks a deletion with an empty Guid; the third entry after this one marks
            // account index 10 as changed.
            journal.Add(JObject.FromObject(new { Zeit = DateTime.Now, Objekt = "AccountingRecord", Aktion = "EntryChanged", Guid = buchung["Guid"], Time2 = "01.02.2025" }));
            journal.Add(JObject.FromObject(new { Zeit = DateTime.Now, Objekt = "AccountingRecord", Aktion = "EntryDeleted", Guid = Guid.Empty, Time2 = "01.01.2025" }));
            journal.Add(JObject.FromObject(new { Zeit = DateTime.Now, Objekt = "CreditorAccount", Aktion = "EntryChanged", Guid = fibu["Wirtschaftsjahre"][1]["Konten"][10]["Guid"], Time1 = "01.01.2025" }));
            File.WriteAllText(pfad, bestand.ToString());

            // The second run asks only for company data and the account master; the postings file
            // path is given explicitly and lies in the data folder.
            output = Run(ExportVerb.Run, "mandant=10002", "von=01.01.2024", "bis=31.03.2025", "firmendaten", "kontenstamm", "buchungenFileName=" + Path.Combine(daten, "buchungen_delta.csv"));

            // After the first run's saved state, needDomainDelete drops to 0, so only changes
            // follow.
            Assert.StartsWith("type=Firma;mandNr=10002;needDomainDelete=0;", Datei(output, "firmendaten")[0]);
            // Only the changed creditor comes back, and its record type is 3 where the first run
            // wrote 1.
            Assert.Equal(new[] { "3;01.01.2025;70000" }, Datei(output, "kontenstamm").Where(l => !l.StartsWith("Satzart")).Select(l => string.Join(";", l.Split(';').Take(3))));
            buchungen = Datei(output, "buchungen").Where(l => !l.StartsWith("Satzart")).ToArray();
            // The delta holds the changed posting's B and KZ lines followed by a BDelete line
            // carrying the empty Guid.
            Assert.Equal(new[] { "B;3;1.2.2025", "KZ;10001;8400", "BDelete;00000000-0000-0000-0000-000000000000" }, buchungen.Select(l => string.Join(";", l.Split(';').Take(3))));
            // The new text from the edit above appears URL-encoded in the KZ line.
            Assert.Contains("Fr%C3%BChst%C3%BCcksgeb%C3%A4ck%20Februar", buchungen[1]);
        }

        [Theory]
        [InlineData("von=01.01.2024", "forcedCompleteCopy")]
        [InlineData("von=01.01.2025", "bis=31.03.2025")]
        public void AfterASavedSyncStateAForcedCopyOrAnotherStartMonthSendsEverythingAgain(string von, string weiteres)
        {
            ModelTests.FreshData();
            // This first run only stores the sync state; its postings go to a throwaway temp file.
            Run(ExportVerb.Run, "mandant=10002", "von=01.01.2024", "bis=31.03.2025", "firmendaten", "kontenstamm", "buchungenFileName=" + Path.GetTempFileName());

            var output = Run(ExportVerb.Run, "mandant=10002", von, "bis=31.03.2025", weiteres, "firmendaten", "buchungenFileName=" + Path.GetTempFileName());

            // Either a forced copy or a different start month resets needDomainDelete to 1, so a
            // full copy is sent again.
            Assert.StartsWith("type=Firma;mandNr=10002;needDomainDelete=1;", Datei(output, "firmendaten")[0]);
            // The postings file is the one whose path ends in ".tmp"; 13 postings cover the full
            // period, but only 7 remain when the start moves to 2025.
            Assert.Equal(von == "von=01.01.2024" ? 13 : 7, File.ReadAllLines(output.Single(l => l.EndsWith(".tmp"))).Count(l => l.StartsWith("B;")));
        }

        [Fact]
        public void ZbrExportTakesOnlyPostingsFromTheCashBookOfThePeriod()
        {
            ModelTests.FreshData();
            // sdnTargetZBR limits the export to the period from 01.01.2025 to 28.02.2025.
            var output = Run(ExportVerb.Run, "mandant=10002", "von=01.01.2025", "bis=28.02.2025", "sdnTargetZBR");

            Assert.Equal(8, Datei(output, "kontenstamm").Count(l => l.StartsWith("1;01.01.2025;")));
            var buchungen = Datei(output, "buchungen").Where(l => l.StartsWith("B;")).Select(l => l.Split(';')).ToArray();
            // Exactly one posting is written, dated 1.1.2025.
            Assert.Equal(new[] { "1.1.2025" }, buchungen.Select(b => b[2]));
            // Field index 10 of each B line must be "1".
            Assert.All(buchungen, b => Assert.Equal("1", b[10]));
        }

        [Fact]
        public void TwinfieldMigrationWritesTheControlFileAndTheEnteredPostings()
        {
            ModelTests.FreshData();
            var output = Run(ExportVerb.Run, "mandant=10004", "von=01.01.2025", "bis=31.12.2025", "twinfieldMigration", "clientMailForProvisioning=info@kraft.example",
                "twinfieldAOCOrganizationIdForTesting=AOC-7", "SevDeskAccessAPIKeyForTesting=key-1");

            // The control file has two header lines, then the provisioning and testing records,
            // and ends with an empty line.
            Assert.Equal(new[] { "Satzart Prov;MandEMail", "Satzart Testing;TwinfieldAOCOrganizationIdForTesting;SevDeskAccessAPIKeyForTesting",
                "Prov;info@kraft.example", "Testing;AOC-7;key-1", "" }, Datei(output, "twinfield"));
            // For company 10004 the migration export writes needDomainDelete=0.
            Assert.Equal("type=Firma;mandNr=10004;needDomainDelete=0;exportVersion=1", Datei(output, "firmendaten")[0]);
            Assert.Equal(5, Datei(output, "kontenstamm").Count(l => l.Contains(";01.01.2025;")));
            Assert.Equal(2, Datei(output, "buchungen").Count(l => l.StartsWith("B;")));
        }

        [Fact]
        public void BwaExportWritesOneFilePerBwaAndPeriodWithItsRecordTypes()
        {
            ModelTests.FreshData();
            string konfiguration = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BwaKonfiguration.xml");
            // BwaVerb takes positional arguments; only output lines naming an existing file are
            // kept.
            var dateien = Run(BwaVerb.Run, "desktop", konfiguration, "0", "10002", "false", "01.01.2025", "2", "1").Where(File.Exists).ToArray();

            // Four files are expected, one for each BWA and period.
            Assert.Equal(4, dateien.Length);
            var bwa = File.ReadAllLines(dateien[1]);
            Assert.Equal(new[] { "1", "1;10002;False", "1;01.01.2025;2", "1;1;1;0", "1;1;false", "2;Kurzfristige Erfolgsrechnung;Handelsbilanz" }, bwa.Take(6));
            // Record types 1 through 7 appear in that order of first occurrence.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, bwa.Select(l => l.Split(';')[0]).Distinct());
            Assert.Contains("5;1020;Umsatzerlöse;952,00;3570,00", bwa);
            Assert.Contains("5;1300;Betriebsergebnis;-548,00;642,00", bwa);
            // The fourth file holds the material purchases row.
            Assert.Contains("5;1060;Material-/Wareneinkauf;-285,60;-1071,00", File.ReadAllLines(dateien[3]));
        }

        [Fact]
        public void ArgsHelperTakesExactKeysIgnoringCaseAndSkipsWhatDoesNotParse()
        {
            Deutsch();
            // Two keys differ only in case, both "bis" values fail to yield a date, "n" is not a
            // number, and "Flag" has no value.
            var args = new ArgsHelper(new[] { "VON=01.02.2025", "von=01.03.2025", "bis=a=b", "bis=31.13.2025", "n=x", "Flag" });

            args.GetValueFromArgs("von", out DateTime von);
            args.GetValueFromArgs("bis", out DateTime bis);
            args.GetValueFromArgs("n", out int n);
            // Keys match ignoring case and the first match wins, so 01.02.2025 is taken over
            // 01.03.2025.
            Assert.Equal(new DateTime(2025, 2, 1), von);
            // No "bis" value parses, so the out value stays at its default, DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, bis);
            Assert.Equal(0, n);
            // A bare argument counts as a flag regardless of case, but a key that has a value does
            // not.
            Assert.True(args.IsExportFromArgs("flag"));
            Assert.False(args.IsExportFromArgs("von"));
        }
    }
}
