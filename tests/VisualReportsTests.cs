/*
 * Checks the visual reports built from the reset sample key figures. It covers the monthly
 * reporting with and without projection, the annual-accounts presentation, the available periods,
 * the report-set descriptions, and the delivery of tiles to a client's portal. Most tests reset
 * the data, build a report, and compare chosen rows (schema and position numbers) with known
 * figures. Beantworten runs report calls that may show notes on a separate STA thread. A Windows
 * Forms timer answers each open note with queued results, and any exception from the call is
 * rethrown on the test thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Business.Beratung.VisualReports;
using Business.Beratung.VisualReports.Business;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Model;
using Business.Beratung.VisualReports.Popups;
using Common.Business.ReWe.ExportTool;
using Newtonsoft.Json;
using Suite.Start;
using Suite.Stubs.Sdn;
using WeldeVia.Definitions.Fibu;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The visual reports (009) on the sample data's key figures: monthly reporting, projection, annual-accounts
    /// presentation and the notes that the monthly reporting asks about.
    /// </summary>
    public class VisualReportsTests
    {
        /// <summary>
        /// The monthly reporting as the entry class asks for it (Dorrinex, no booking circles): the report with the
        /// projection and the one without.
        /// </summary>
        private static List<MonatsReporting> Monatsreporting(int mandant, bool kanzlei, int periode, string jahr, bool hochrechnung)
        {
            // The year string is parsed with the invariant culture so the ISO date reads the same
            // on any machine. The projection flag decides whether a projected report is built;
            // callers tell the results apart by WithWwwBwa.
            return new WeldeViaPreparation().CreateWeldeViaReport(true, kanzlei, mandant, periode, DateTime.Parse(jahr, CultureInfo.InvariantCulture), "", null,
                "Bilanz mit Entnahmen", null, " ", 0, 0, 0, -1, hochrechnung, "", default(BilanzSchemaGesellschaftstyp), false, false, false);
        }

        [Theory]
        [InlineData(10002, false, 3, "2025-03-01", "Bilanz", 43200, 41000, 120700, 115500)]
        [InlineData(10003, false, 6, "2025-06-30", "EUR_80_81", 21900, 20500, 138400, 130500)]
        [InlineData(10001, false, 6, "2025-06-30", "Bilanz_80_81", 61800, 60000, 379400, 369000)]
        [InlineData(1, true, 4, "2025-04-30", "EUR_Classic", 59200, 58800, 217800, 214000)]
        public void MonthlyReportingShowsTheClientsFiguresInItsReportSet(int mandant, bool kanzlei, int periode, string jahr, string art,
            decimal monat, decimal monatVorjahr, decimal jahrKumuliert, decimal vorjahrKumuliert)
        {
            ModelTests.FreshData();

            // Exactly one report without projection is expected.
            var reporting = Monatsreporting(mandant, kanzlei, periode, jahr, false).Single(r => !r.WithWwwBwa);

            // A client's chart of accounts decides a single report set for all of its evaluations.
            Assert.All(reporting.Auswertungen, a => Assert.Equal(art, a.Art));
            // Schema 40, position 29 is the revenue row; its four values are month, prior-year
            // month, year to date and prior year to date.
            var leistung = reporting.Auswertungen.SelectMany(a => a.Positionen).First(p => p.Schema == 40 && p.PositionNr == 29);
            Assert.Equal(new[] { monat, monatVorjahr, jahrKumuliert, vorjahrKumuliert },
                new[] { leistung.Monat, leistung.MonatVorjahr, leistung.Geschaeftsjahr, leistung.GeschaeftsjahrVorjahr });
        }

        [Fact]
        public void MonthlyReportingFromTheEntryClassTakesTheReportWithoutProjection()
        {
            ModelTests.FreshData();
            var reporting = new DataMonatsreporting();

            // The entry class takes its arguments as strings and parses them itself.
            Assert.True(reporting.CreateMonatsreportingWww("True", "False", "10002", "3", "2025-03-01", "Bilanz mit Entnahmen", "", "False"));

            Assert.False(reporting.Data.WithWwwBwa);
            // The year value matches the theory row for client 10002, 120,700.
            Assert.Equal(120700m, reporting.Data.Auswertungen.SelectMany(a => a.Positionen).First(p => p.PositionNr == 29).Geschaeftsjahr);
            // A percentage row's year total shows the year value in thousands too.
            var quote = reporting.Data.Auswertungen.SelectMany(a => a.Positionen).First(p => p.PositionNr == 3049);
            // JahresUebersicht[0] is compared with Geschaeftsjahr as it stands, so both must hold
            // the same thousands value.
            Assert.Equal(quote.Geschaeftsjahr, quote.JahresUebersicht[0].AktuellJahresuebersichtTEuro);

            // A later call for a client without a report for that year keeps nothing of the earlier client's report.
            Assert.False(reporting.CreateMonatsreporting("True", "False", "10003", "3", "2019-03-01", "Bilanz mit Entnahmen", ""));
            Assert.Null(reporting.Data);
        }

        [Fact]
        public void TilesGoToTheClientsPortalOrganisation()
        {
            ModelTests.FreshData();
            // The portal service needs a free port before it starts.
            ModelTests.SdnOnFreePort();
            using (var portal = SdnStandIn.Start())
            {
                var reporting = new DataMonatsreporting();

                // This longer argument list has the report send its tiles to the portal.
                Assert.True(reporting.CreateMonatsreportingWww("False", "False", "10002", "3", "2025-03-01", "Bilanz mit Entnahmen", "", "False", "", "True", "False"));

                // Only tile messages for client 10002's organisation are counted; three arrive in
                // this order.
                var kacheln = portal.Messages.Where(m => m.Receiver == "3f2c1a9e-5b7d-4e61-9a0c-1d2e3f405102" && m.Application == "tile").ToList();
                Assert.Equal(new[] { "aufeinenblick", "chart-umsatz", "chart-entnahmen" }, kacheln.Select(m => m.Command));
                // The first tile's file holds exactly the JSON the report built.
                Assert.Equal(reporting.Data.PortalTileJSON, File.ReadAllText(kacheln[0].Path));
            }
        }

        [Fact]
        public void ProjectionCarriesTheBookedMonthsToTheYearEnd()
        {
            ModelTests.FreshData();

            var reporting = Monatsreporting(10003, false, 6, "2025-06-30", true).Single(r => r.WithWwwBwa);

            var positionen = reporting.Auswertungen.Single(a => a.PositionenHochrechnung?.Count > 0).PositionenHochrechnung;
            var erloese = positionen.Single(p => p.PositionNr == 29);
            // booked Jan-Jun 2025: 138,400; Jul-Dec 2024: 131,500 of 262,000; Jan-Jun 2024: 130,500
            Assert.Equal(276800m, Math.Round(erloese.GeschaeftsjahrDurchschnitt));
            // As prior year: 138,400 booked + 131,500 from the second half of the prior year =
            // 269,900.
            Assert.Equal(269900m, erloese.GeschaeftsjahrWieVorjahr);
            // Seasonal: the prior year's second half is scaled by this year's first half against
            // last year's, 138,400 / 130,500, and the result is rounded to three places.
            Assert.Equal(Math.Round(138400m + 131500m * 138400m / 130500m, 3), erloese.GeschaeftsjahrSaison);
            // The prior-year average is the full prior year, 262,000.
            Assert.Equal(262000m, erloese.GeschaeftsjahrVorjahrDurchschnitt);
            // a row with a formula follows its terms: 339 = 399 - 499
            var ergebnis = positionen.Single(p => p.PositionNr == 339);
            Assert.Equal(positionen.Single(p => p.PositionNr == 399).GeschaeftsjahrWieVorjahr - positionen.Single(p => p.PositionNr == 499).GeschaeftsjahrWieVorjahr,
                ergebnis.GeschaeftsjahrWieVorjahr);
        }

        [Theory]
        [InlineData(10002, false, "2025-12-31", "Bilanz", 36, 1420, 58800, 60000)]
        [InlineData(1, true, "2024-12-31", "Einnahmenüberschuss", 37, 10, 606500, 0)]
        public void AnnualPresentationShowsTheYearAndThePriorYear(int mandant, bool kanzlei, string jahr, string auswertung, int schema, int position,
            decimal wert, decimal vorjahr)
        {
            ModelTests.FreshData();

            // The annual presentation takes the year end date; the rows hold year, prior year and
            // their difference.
            var praesentation = new WeldeViaAbschlussPraesentation().CreateWeldeViaReport(true, kanzlei, mandant, DateTime.Parse(jahr, CultureInfo.InvariantCulture), "", null, null,
                0, -1, -1, default(BilanzSchemaGesellschaftstyp), false, false, false, 0);

            var zeile = praesentation.Auswertungen.Single(a => a.Name == auswertung).DataSource.Single(p => p.Schema == schema && p.PositionNr == position);
            // The difference is year minus prior year, e.g. 58,800 - 60,000 = -1,200.
            Assert.Equal(new[] { wert, vorjahr, wert - vorjahr }, new[] { zeile.Geschaeftsjahr, zeile.GeschaeftsjahrVorjahr, zeile.GeschaeftsjahrAbweichung });
        }

        [Fact]
        public void AvailableMonthsAndYearsOfAClient()
        {
            ModelTests.FreshData();

            // For client 10002 in 2025 only months 1 to 3 have figures, and the years come newest
            // first.
            var kopf = new WeldeViaPreparation().GetWeldeViaAvailableReport(true, false, 10002, 2025);

            Assert.Equal(new[] { 1, 2, 3 }, kopf.dicAvailableMonth.Select(m => m.Key));
            Assert.Equal(new[] { 2026, 2025, 2024 }, kopf.dicAvailableYear.Select(j => j.Key));
        }

        [Fact]
        public void DescriptionsCoverEveryReportSet()
        {
            // The descriptions need no client data, so the data is not reset here.
            var monatsreports = new WeldeViaPreparation().CreateReportsDescription();
            var jahresabschluss = new WeldeViaAbschlussPraesentation().GetJapDescription();

            Assert.Equal(new[] { "EUR_80_81", "EUR_Classic", "Bilanz_80_81", "Bilanz" }, monatsreports.Select(a => a.Art).Distinct());
            // The four monthly sets together hold 72 descriptions.
            Assert.Equal(72, monatsreports.Count);
            // Both corporation packages of the EÜR 80/81 set take the corporation liquidity list.
            Assert.Equal(2, monatsreports.Count(a => a.UUID == "29c2e30b-b677-452c-b491-110b387d2f98"));
            Assert.Equal(new[] { "EUR", "EU", "PersGes", "KapGes", "KapCoRiLiG", "Bilanz" }, jahresabschluss.Select(a => a.Art).Distinct());
        }

        [Fact]
        public void PortalMessageTakesTheTileToAClientWithAPortal()
        {
            string daten = ModelTests.FreshData();
            ModelTests.SdnOnFreePort();
            string kachel = Path.GetTempFileName();
            File.WriteAllText(kachel, "{\"parts\":[]}");
            const string organisation = "3f2c1a9e-5b7d-4e61-9a0c-1d2e3f405101";

            // Client 10001 has a portal and gets the tile (exit code 0); 10003 has none and gets
            // exit code 2 and no message.
            Assert.Equal(0, ConfiguratorVerb.Run("mr", Arguments.Parse(new[] { "portal", "mandant=10001", "file=" + kachel })));
            Assert.Equal(2, ConfiguratorVerb.Run("mr", Arguments.Parse(new[] { "portal", "mandant=10003", "file=" + kachel })));

            // Exactly one message is written to the portal's message file under the data folder.
            var nachricht = Assert.Single(JsonConvert.DeserializeObject<List<SdnMessage>>(File.ReadAllText(Path.Combine(daten, "sdn", "messages.json"))));
            Assert.Equal(new[] { organisation, "tile", "aufeinenblick" }, new[] { nachricht.Receiver, nachricht.Application, nachricht.Command });
            // The message's file holds the tile text as UTF-16, so it is decoded with
            // Encoding.Unicode.
            Assert.Equal("{\"parts\":[]}", Encoding.Unicode.GetString(File.ReadAllBytes(nachricht.Path)));
            Assert.True(PortalMGHelper.GetPortalStatus(10001));
            Assert.False(PortalMGHelper.GetPortalStatus(10003));
        }

        [Fact]
        public void ShortYearNoteTurnsTheProjectionOffAndIsNotShownAgain()
        {
            ModelTests.FreshData();
            List<MonatsReporting> reporting = null;
            // The same call is run twice, so the second run shows whether the note stays hidden.
            Action erstellen = () => reporting = Monatsreporting(1, true, 3, "2023-09-30", true);

            // The note is confirmed with "don't show again" checked.
            var hinweise = Beantworten(erstellen, true, DialogResult.OK);

            Assert.Contains("Rumpfwirtschaftsjahr", Assert.Single(hinweise));
            // After the short-year note no evaluation carries projected rows.
            Assert.DoesNotContain(reporting.SelectMany(r => r.Auswertungen), a => a.PositionenHochrechnung?.Count > 0);
            // With "don't show again" stored, the second run shows no note.
            Assert.Empty(Beantworten(erstellen, false));
        }

        [Theory]
        [InlineData(DialogResult.OK, true)]
        [InlineData(DialogResult.No, false)]
        public void MissingPriorYearAsksWhetherToProject(DialogResult antwort, bool hochrechnung)
        {
            ModelTests.FreshData();
            List<MonatsReporting> reporting = null;

            // The 2024 figures have no prior year, so a note asks whether to project; the answer
            // decides whether projected rows appear.
            var hinweise = Beantworten(() => reporting = Monatsreporting(10002, false, 6, "2024-06-30", true), false, antwort);

            Assert.Contains("nicht vorhanden", Assert.Single(hinweise));
            Assert.Equal(hochrechnung, reporting.SelectMany(r => r.Auswertungen).Any(a => a.PositionenHochrechnung?.Count > 0));
        }

        /// <summary>
        /// Runs the call on a UI thread and answers each note it shows with the next answer ("don't show again" as
        /// given); returns the notes' texts.
        /// </summary>
        private static List<string> Beantworten(Action aufruf, bool nichtWiederZeigen, params DialogResult[] antworten)
        {
            // Filled on the UI thread and read only after Join, so no locking is needed.
            var texte = new List<string>();
            var offen = new Queue<DialogResult>(antworten);
            Exception fehler = null;
            var thread = new Thread(() =>
            {
                // A Windows Forms timer ticks on the thread that runs a message loop; a modal note
                // pumps messages, so the timer fires while the note is open.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Only visible, unanswered notes are taken, so a closing note is not answered
                    // twice. ToList snapshots the forms because setting DialogResult closes a
                    // modal form while the loop runs.
                    foreach (var dialog in Application.OpenForms.OfType<Hinweisdialog>().Where(d => d.Visible && d.DialogResult == DialogResult.None).ToList())
                    {
                        // Controls are found by name, searching child controls too; a missing
                        // control throws.
                        texte.Add(dialog.Controls.Find("LCHinweis", true)[0].Text);
                        ((DevExpress.XtraEditors.CheckEdit)dialog.Controls.Find("CEShowNextTime", true)[0]).Checked = nichtWiederZeigen;
                        dialog.DialogResult = offen.Dequeue();
                    }
                };
                timer.Start();
                try
                {
                    aufruf();
                }
                catch (Exception ex)
                {
                    // The exception is kept and rethrown after Join so the test fails on its own
                    // thread.
                    fehler = ex;
                }
                timer.Stop();
            });
            // Windows Forms dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (fehler != null)
                throw fehler;
            return texte;
        }
    }
}
