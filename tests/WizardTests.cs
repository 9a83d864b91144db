/*
 * Tests the service-agreement wizard and its helpers: a batch send through WizardVerb, the input
 * checks of SendServiceAgreementFromBatch, FramesCheck's year rules, the start-period form, and
 * the error text built from a CPM API response. The constructor prepares fresh data and points the
 * SDN settings at a free port. The batch send leaves its command and the created agreement as
 * files under the data folder's sdn folder, which the test reads back. Only
 * CpmApiErrorShowsTheServersDetailMessage starts the portal itself, through SdnStandIn.Start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Common.App.Kanzlei.CPMWizardServiceAgreements;
using Common.Business.ReWe.ExportTool;
using Common.Foundation.Global.ConnectSDN;
using eldetec.cpm.api.proto3;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json.Linq;
using Suite.Start;
using Suite.Stubs.BoLibrary;
using WeldeVia.Definitions;
using Xunit;

namespace Tests
{
    /// <summary>The service-agreement wizard (004) against the sample data and the SDN stand-in on a free port.</summary>
    public class WizardTests : IDisposable
    {
        /// <summary>
        /// Type-of-work ids used by the FramesCheck tests, compared against each process's
        /// typeOfWorkId.
        /// </summary>
        private const string Jahresabschluss = "5d0c6f0e-8a6b-4c52-9a57-3e7c1b1f0a01", Lohn = "5d0c6f0e-8a6b-4c52-9a57-3e7c1b1f0a03";
        private readonly string _folder;

        /// <summary>
        /// By default: batch flag set, client 10004, no delivery dates. Each invalid-input case
        /// changes one property from these defaults.
        /// </summary>
        private sealed class Quelle : IServiceAgreementSourceData
        {
            public bool IsBatchProcess { get; set; } = true;
            public int MandantNummer { get; set; } = 10004;
            public DateTime? LieferterminKanzlei { get; set; }
            public DateTime? LieferterminMandant { get; set; }
        }

        public WizardTests()
        {
            _folder = ModelTests.FreshData();
            ModelTests.SdnOnFreePort();
        }

        public void Dispose()
        {
            // Some tests never create the folder, so it is deleted only if present.
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void BatchSendFromTheStartSendsTheConfirmedTemplateWithTheBatchDates()
        {
            // The arguments are the client number, "batch", and both delivery dates as name=value
            // pairs in dd.MM.yyyy form; 0 means success.
            int rc = WizardVerb.Run(Arguments.Parse(new[] { "10004", "batch", "mandant=05.01.2027", "kanzlei=20.01.2027" }));

            Assert.Equal(0, rc);
            // Single asserts that exactly one command was sent.
            var message = JArray.Parse(File.ReadAllText(Path.Combine(_folder, "sdn", "messages.json"))).Single();
            Assert.Equal("CreateServiceAgreementFromTemplateCommand", (string)message["Command"]);
            CreateServiceAgreementFromTemplateCommand command;
            // The command body is stored as a protobuf file at the message's Path.
            using (var stream = File.OpenRead((string)message["Path"]))
                command = ProtoBuf.Serializer.Deserialize<CreateServiceAgreementFromTemplateCommand>(stream);
            var sa = command.ServiceAgreement;
            Assert.Equal(new[] { "3f2c1a9e-5b7d-4e61-9a0c-1d2e3f405104", "8b1e4d2a-0c3f-4a6e-9d17-2f5a6b7c8d01" }, new[] { sa.ClientId.Value, sa.TemplateId.Value });
            Assert.Equal(new[] { "Finanzbuchhaltung", "Jahresabschluss", "Sonderauswertung" }, sa.ProcessStarts.Select(p => p.ProcessName));
            // Each process start carries both delivery dates, converted from the dd.MM.yyyy input
            // to yyyy-MM-dd.
            Assert.All(sa.ProcessStarts, p => Assert.Equal(new[] { "2027-01-05", "2027-01-20" }, new[] { p.clientDeliveryDate.Value, p.firmDeliveryDate.Value }));
            // The first process start begins on 1 January of the current year.
            Assert.Equal(new DateTime(DateTime.Today.Year, 1, 1).ToString("yyyy-MM-dd"), sa.ProcessStarts[0].startDate.Value);
            var agreement = JArray.Parse(File.ReadAllText(Path.Combine(_folder, "sdn", "cpm", "serviceAgreements.json"))).Single();
            // The agreement stored under cpm carries the id that the command sent.
            Assert.Equal(sa.ServiceAgreementId.Value, (string)agreement["id"]);
        }

        [Fact]
        public void BatchSendRefusesEachInvalidInputWithItsMessage()
        {
            var wizard = new ServiceAgreementWizard(new Quelle(), NullLogger.Instance);
            string id, meldung;

            // One bad input per call: batch flag off, client number 0, equal delivery dates (the
            // client date must be strictly earlier), and finally valid input that still fails
            // because the wizard pages were never configured.
            Assert.False(wizard.SendServiceAgreementFromBatch(new Quelle { IsBatchProcess = false }, out id, out meldung));
            Assert.Contains("Kenner für den Batchlauf", meldung);
            Assert.False(wizard.SendServiceAgreementFromBatch(new Quelle { MandantNummer = 0 }, out id, out meldung));
            Assert.Contains("MandantNummer nicht richtig", meldung);
            var gleich = new DateTime(2027, 3, 10);
            Assert.False(wizard.SendServiceAgreementFromBatch(new Quelle { LieferterminMandant = gleich, LieferterminKanzlei = gleich }, out id, out meldung));
            Assert.Contains("muss immer vor dem Liefertermin Kanzlei", meldung);
            Assert.False(wizard.SendServiceAgreementFromBatch(new Quelle(), out id, out meldung));
            Assert.Contains("nachdem die Konfiguration über die Wizard-Seiten", meldung);
            // After a failure, id comes back as an empty string.
            Assert.Equal("", id);
        }

        [Fact]
        public void FramesCheckTakesFiscalYearsForAnnualAccountsCalendarYearsElseAndNothingBefore2020()
        {
            // 10002: fiscal years 2019, 2024-2026, calendar year 2025.
            var check = new FramesCheck(10002, null, null);
            // Annual accounts go by fiscal years, so 2026 passes and 2019 fails as before 2020.
            // Payroll goes by calendar years, so 2025 passes and 2026 does not.
            Assert.True(check.FrameExists(Jahresabschluss, 2026));
            Assert.False(check.FrameExists(Lohn, 2026));
            Assert.True(check.FrameExists(Lohn, 2025));
            Assert.False(check.FrameExists(Jahresabschluss, 2019));

            // Passing an extra 2026 calendar year gives payroll a 2026 frame too, so both
            // processes have a frame for a start in 2026.
            var mitNeuemJahr = new FramesCheck(10002, new List<IKalenderjahr> { new Kalenderjahr { Beginn = new DateTime(2026, 1, 1), Ende = new DateTime(2026, 12, 31) } }, null);
            var vorgaenge = new List<VorgangBeenden> { new VorgangBeenden(new Process { typeOfWorkId = Lohn }), new VorgangBeenden(new Process { typeOfWorkId = Jahresabschluss }) };
            Assert.True(mitNeuemJahr.ProcessStartFramesExistsForStartperiode(vorgaenge, new DateTime(2026, 5, 1)));
            // Neither process has a frame in 2027, so the check for that start period fails.
            Assert.False(mitNeuemJahr.ProcessStartFramesExistsForStartperiode(vorgaenge, new DateTime(2027, 5, 1)));
            Assert.All(vorgaenge, v => Assert.False(v.FrameExists));
        }

        [Fact]
        public void FormStartperiodeReturnsTheChosenPeriod()
        {
            // The form preselects the year whose period list contains Startperiode, here 2026.
            var vorgang = new VorgangBeenden(new Process()) { SelectedStartPeriod = new StartPeriod { periodStart = "2026-03-01" }, Startperiode = "Juni 2026" };
            var perioden = new Dictionary<int, List<string>> { { 2025, new List<string> { "Mai 2025" } }, { 2026, new List<string> { "Mai 2026", "Juni 2026" } } };
            using (var form = new FormStartperiode(vorgang, perioden))
            {
                Assert.Equal(2026, form.SelectedYear);
                Assert.Equal("Juni 2026", form.SelectedStartperiode);
            }
        }

        [Fact]
        public void FormStartperiodeRefusesAnOnDemandDateOutsideTheRange()
        {
            // For an on-demand process, key 0 holds the permitted range's first and last date,
            // formatted with "d" like Startperiode. The chosen date lies after the range end.
            var vorgang = new VorgangBeenden(new Process { onDemand = true }) { Startperiode = new DateTime(2027, 2, 1).ToString("d") };
            var perioden = new Dictionary<int, List<string>> { { 0, new List<string> { new DateTime(2026, 1, 1).ToString("d"), new DateTime(2026, 12, 31).ToString("d") } } };
            var meldungen = new List<string>();
            DialogResult nachOk = DialogResult.None;
            using (var form = new FormStartperiode(vorgang, perioden))
            using (var timer = new Timer { Interval = 200, Enabled = true })
            {
                // Closes every other visible form and records its title, so a message box raised
                // by OK cannot block the test.
                timer.Tick += (s, e) =>
                {
                    foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                    {
                        meldungen.Add(other.Text);
                        other.Close();
                    }
                };
                // BeginInvoke defers the click until the modal loop is running. DialogResult is
                // read before Close changes it.
                form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
                {
                    form.AcceptButton.PerformClick();
                    nachOk = form.DialogResult;
                    form.Close();
                }));
                form.ShowDialog();
            }
            // OK raised exactly one message, titled "Vorgang starten".
            Assert.Equal(new[] { "Vorgang starten" }, meldungen);
            // The out-of-range date is refused: the dialog result after OK is not OK.
            Assert.NotEqual(DialogResult.OK, nachOk);
        }

        [Fact]
        public void CpmApiErrorShowsTheServersDetailMessage()
        {
            // The portal runs only for this test and is disposed at the end of the using block.
            using (SdnStandIn.Start())
            {
                var connection = new SDNConnect();
                // Connect fetches the access token used by the request below.
                connection.Connect();
                // apiUri is the wizard's format string filled with the client number "10004".
                string baseUri = SDNConnect.SDNServer + "/", apiUri = string.Format(WizardForm.ApiVereinbarungMandant, "10004");
                HttpStatusCode status;
                string body;

                // The call returns false for a failed request, with the status and body as out
                // values.
                Assert.False(SdnApiHelper.GetSdnResponseAndStatusCode(baseUri, apiUri, connection.AccessToken, out status, out body));
                string meldung = SdnApiHelper.GetCpmApiErrorMsg(baseUri, apiUri, status, body);
                Assert.Contains("Status-Code: BadRequest (400)", meldung);
                // The message ends with the server's detail text taken from the body.
                Assert.EndsWith("Server-Fehlermeldung:\r\n'10004' ist keine gültige Mandanten-ID.", meldung);
                // With a GatewayTimeout status and a plain-text body, that text ends the message
                // as it stands.
                Assert.EndsWith("Gateway Timeout", SdnApiHelper.GetCpmApiErrorMsg(baseUri, apiUri, HttpStatusCode.GatewayTimeout, "Gateway Timeout"));
            }
        }
    }
}
