/*
 * A three-page wizard that creates a client's service agreement from a portal template. OnLoad
 * looks up the client, loads the templates and any existing agreement through the CPM API, and
 * shows page 0. Weiter drives the pages: page 0 picks the template and builds its processes, page
 * 1 collects a start period for every checked process, and page 2 shows the frame check. Finishing
 * sends at once unless the source is a batch. A batch caller must call DoSendServiceAgreementToSdn
 * later, which depends on _vorlage and _gewaehlt from the finished run. ServiceAgreementId and
 * Liefertermine hold the outcome of a successful send.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Common.Foundation.SDNFileUpload;
using DevExpress.XtraEditors;
using Dorrinex.Business.Global.PortalApi;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using WeldeVia.Definitions;
using Cpm2 = Common.Business.Global.CPM2.Messages;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
    /// <summary>
    /// The wizard's pages: the portal's templates (with the client's current agreement), the template's processes
    /// with their start periods, and the frame check; finishing sends the agreement unless a batch sends it later
    /// through <see cref="DoSendServiceAgreementToSdn"/>.
    /// </summary>
    public class WizardForm : XtraForm
    {
        internal const string ApiVorlagen = "cpm/v1/serviceAgreementTemplates";
        /// <summary>
        /// Formatted with the client's portal organisation id.
        /// </summary>
        internal const string ApiVereinbarungMandant = "cpm/v1/clients/{0}/serviceAgreement";
        /// <summary>
        /// Month names follow the current culture both when listed and when parsed back. Under
        /// en-US, 1 March 2024 is shown as "March 2024".
        /// </summary>
        private const string PeriodenFormat = "MMMM yyyy";

        private readonly IServiceAgreementSourceData _src;
        private readonly ILogger _logger;
        /// <summary>
        /// Set in OnLoad; every ApiAbruf call uses them.
        /// </summary>
        private string _baseUri, _accessToken;
        private List<ServiceAgreementTemplate> _vorlagen = new List<ServiceAgreementTemplate>();
        private ServiceAgreementTemplate _vorlage;
        /// <summary>
        /// Rebuilt only when a different template is taken on page 0, so start periods survive
        /// going back and forth.
        /// </summary>
        private List<VorgangBeenden> _vorgaenge = new List<VorgangBeenden>();
        /// <summary>
        /// Processes whose start period the user has confirmed. VorgangBeenden does not override
        /// Equals, so membership is by reference.
        /// </summary>
        private readonly HashSet<VorgangBeenden> _startGewaehlt = new HashSet<VorgangBeenden>();
        /// <summary>
        /// A snapshot of the checked processes taken when leaving page 1. The frame display and the
        /// send both work on it.
        /// </summary>
        private List<VorgangBeenden> _gewaehlt = new List<VorgangBeenden>();
        private int _seite;

        private readonly Label lblTitel = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font("Tahoma", 9.75F, FontStyle.Bold) };
        private readonly Panel[] pnlSeiten = { new Panel { Dock = DockStyle.Fill }, new Panel { Dock = DockStyle.Fill }, new Panel { Dock = DockStyle.Fill } };
        private readonly ListBox lstVorlagen = new ListBox { Dock = DockStyle.Fill, Name = "lstVorlagen" };
        private readonly Label lblVorlage = new Label { Dock = DockStyle.Bottom, Height = 70 };
        private readonly Label lblBestehend = new Label { Dock = DockStyle.Bottom, Height = 40 };
        private readonly ListView lvVorgaenge = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, HideSelection = false, Name = "lvVorgaenge" };
        private readonly SimpleButton btnStartperiode = new SimpleButton { Text = "Startperiode...", Dock = DockStyle.Bottom, Name = "btnStartperiode" };
        private readonly ListView lvPruefung = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "lvPruefung" };
        private readonly Label lblPruefung = new Label { Dock = DockStyle.Bottom, Height = 50 };
        private readonly SimpleButton btnZurueck = new SimpleButton { Text = "< Zurück", Size = new Size(90, 25) };
        private readonly SimpleButton btnWeiter = new SimpleButton { Text = "Weiter >", Size = new Size(90, 25), Name = "btnWeiter" };
        private readonly SimpleButton btnAbbrechen = new SimpleButton { Text = "Abbrechen", Size = new Size(90, 25), DialogResult = DialogResult.Cancel };

        public WizardForm(IServiceAgreementSourceData serviceAgreementSourceData, ILogger logger)
        {
            _src = serviceAgreementSourceData;
            _logger = logger;

            Text = "Servicevereinbarung anlegen";
            ClientSize = new Size(620, 420);
            StartPosition = FormStartPosition.CenterScreen;
            lvVorgaenge.Columns.Add("Vorgang", 200);
            lvVorgaenge.Columns.Add("Startperiode", 130);
            lvVorgaenge.Columns.Add("Liefertermin Mandant", 130);
            lvVorgaenge.Columns.Add("Liefertermin Kanzlei", 130);
            lvPruefung.Columns.Add("Vorgang", 200);
            lvPruefung.Columns.Add("Startperiode", 130);
            lvPruefung.Columns.Add("Rahmen", 260);
            pnlSeiten[0].Controls.AddRange(new Control[] { lstVorlagen, lblBestehend, lblVorlage });
            pnlSeiten[1].Controls.AddRange(new Control[] { lvVorgaenge, btnStartperiode });
            pnlSeiten[2].Controls.AddRange(new Control[] { lvPruefung, lblPruefung });
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnWeiter, btnZurueck });
            // Docking runs in reverse order of addition, so the title and button bar are placed
            // first and the three filling pages share the remaining space. Only one page is
            // visible at a time.
            Controls.AddRange(new Control[] { pnlSeiten[0], pnlSeiten[1], pnlSeiten[2], pnlButtons, lblTitel });
            AcceptButton = btnWeiter;
            CancelButton = btnAbbrechen;

            lstVorlagen.SelectedIndexChanged += (s, e) => VorlageAnzeigen();
            // Acts only on the selected row; a double click reuses the same handler.
            btnStartperiode.Click += (s, e) => { if (lvVorgaenge.SelectedItems.Count > 0) StartperiodeWaehlen((VorgangBeenden)lvVorgaenge.SelectedItems[0].Tag); };
            lvVorgaenge.DoubleClick += (s, e) => btnStartperiode.PerformClick();
            // Going back only switches the panel and keeps all choices. The button is disabled on
            // page 0, so the index never drops below zero.
            btnZurueck.Click += (s, e) => SeiteZeigen(_seite - 1);
            btnWeiter.Click += (s, e) => Weiter();
        }

        /// <summary>
        /// Supplied by the caller. The years to create are counted by the frame check as if they
        /// already existed, and OperationTagsValue is sent only when non-empty.
        /// </summary>
        public string OperationTagsValue { get; set; }
        public List<IKalenderjahr> KalenderjahreToCreate { get; set; }
        public List<ICpmFiscalYear> WirtschaftsjahreToCreate { get; set; }
        public Guid? BusinessUnitId { get; set; }

        public string VorlagenName => _vorlage?.name ?? "";
        public string VorlagenBeschreibung => _vorlage?.description ?? "";
        public string Sachgebiet => _vorlage?.serviceAreaName ?? "";
        public string VorlagenId => _vorlage?.id ?? "";
        /// <summary>
        /// Both results are assigned only after a successful send.
        /// </summary>
        public string ServiceAgreementId { get; private set; } = "";
        public List<Liefertermin> Liefertermine { get; private set; } = new List<Liefertermin>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string mandant = "";
            Guid? clientId = null;
            using (var boLib = new BoLibraryConnectionHelper())
            {
                var boMandant = boLib.BoLibrary.GetMandant((uint)_src.MandantNummer);
                // For an unknown client the title shows only the number, and clientId stays null,
                // so no existing agreement is requested.
                if (boMandant != null)
                {
                    mandant = boMandant.GetKurzbezeichnung();
                    clientId = boMandant.GetPortalOrganizationId(true);
                }
            }
            lblTitel.Text = $"Servicevereinbarung für Mandant {_src.MandantNummer} {mandant}";

            _baseUri = SdnApiHelper.GetDomainNameSdn();
            _accessToken = SignOn.GetAccessToken();
            // Without an SDN address no API call can work. Setting DialogResult ends the modal
            // dialog right after loading.
            if (string.IsNullOrEmpty(_baseUri))
            {
                MessageBox.Show("Keine Anmeldung am Portal: Die Adresse der CPM-Schnittstelle ist nicht bekannt.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                return;
            }
            // A failed or empty answer leaves an empty template list rather than null.
            _vorlagen = ApiAbruf<ServiceAgreementTemplates>(ApiVorlagen)?.data ?? new List<ServiceAgreementTemplate>();
            lstVorlagen.DisplayMember = nameof(ServiceAgreementTemplate.name);
            lstVorlagen.DataSource = _vorlagen;

            // The existing agreement is shown for information only; its name and process names go
            // into the label.
            var bestehend = clientId == null ? null : ApiAbruf<ServiceAgreement>(string.Format(ApiVereinbarungMandant, clientId))?.data;
            lblBestehend.Text = bestehend == null ? "Der Mandant hat noch keine Servicevereinbarung."
                : $"Bestehende Servicevereinbarung: {bestehend.name} ({string.Join(", ", bestehend.processes?.Select(p => p.name) ?? new string[0])})";
            SeiteZeigen(0);
        }

        /// <summary>GET of the CPM API; on an error status the API's message is shown and null returned, as for an empty answer.</summary>
        private T ApiAbruf<T>(string apiUri) where T : class
        {
            HttpStatusCode statusCode;
            string response;
            if (!SdnApiHelper.GetSdnResponseAndStatusCode(_baseUri, apiUri, _accessToken, out statusCode, out response))
            {
                // A failure with any status other than HttpStatusCode.Unused shows the API's error
                // text. With Unused, null is returned without a message.
                if (statusCode != HttpStatusCode.Unused)
                    MessageBox.Show(SdnApiHelper.GetCpmApiErrorMsg(_baseUri, apiUri, statusCode, response), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return SdnApiHelper.ResponseStreamIsEmpty(response) ? null : JsonConvert.DeserializeObject<T>(response);
        }

        private void VorlageAnzeigen()
        {
            var vorlage = lstVorlagen.SelectedItem as ServiceAgreementTemplate;
            // A template without processes is shown with a count of 0.
            lblVorlage.Text = vorlage == null ? "" : $"{vorlage.description}\r\nSachgebiet: {vorlage.serviceAreaName}\r\n{vorlage.processes?.Count ?? 0} Vorgänge";
        }

        private void SeiteZeigen(int seite)
        {
            _seite = seite;
            for (int i = 0; i < pnlSeiten.Length; i++)
                pnlSeiten[i].Visible = i == seite;
            btnZurueck.Enabled = seite > 0;
            // The last page turns the forward button into the finish button.
            btnWeiter.Text = seite == pnlSeiten.Length - 1 ? "Fertigstellen" : "Weiter >";
        }

        private void Weiter()
        {
            if (_seite == 0)
            {
                var vorlage = lstVorlagen.SelectedItem as ServiceAgreementTemplate;
                // Without a selected template the wizard stays on page 0.
                if (vorlage == null) return;
                // Choosing the same template again keeps the processes, their check marks and
                // their start periods. A different template starts over with all processes checked
                // and no periods chosen.
                if (vorlage != _vorlage)
                {
                    _vorlage = vorlage;
                    _vorgaenge = (vorlage.processes ?? new List<Process>()).Select(p => new VorgangBeenden(p)).ToList();
                    _startGewaehlt.Clear();
                    VorgaengeAnzeigen();
                }
                SeiteZeigen(1);
            }
            else if (_seite == 1)
            {
                // Each checked process needs its start period; the ones not chosen yet are asked for now.
                foreach (var vorgang in GewaehlteVorgaenge().Where(v => !_startGewaehlt.Contains(v)).ToList())
                {
                    // Cancelling any start-period dialog stops here, and the wizard stays on page
                    // 1.
                    if (!StartperiodeWaehlen(vorgang)) return;
                }
                _gewaehlt = GewaehlteVorgaenge();
                // With nothing checked the wizard does not advance.
                if (_gewaehlt.Count == 0) return;
                RahmenAnzeigen();
                SeiteZeigen(2);
            }
            else
            {
                // In batch mode nothing is sent here and the dialog still returns OK. Send errors
                // are logged and shown, and the wizard stays on page 2 so the user can retry or
                // cancel.
                try
                {
                    if (!_src.IsBatchProcess)
                    {
                        DoSendServiceAgreementToSdn(_src);
                    }
                }
                catch (Exception ex)
                {
                    Functions.Log(ex.ToString());
                    MessageBox.Show("Die Servicevereinbarung konnte nicht gesendet werden.\r\n\r\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DialogResult = DialogResult.OK;
            }
        }

        private List<VorgangBeenden> GewaehlteVorgaenge()
        {
            // Returns the checked rows in list order, taken from each item's Tag.
            return lvVorgaenge.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => (VorgangBeenden)i.Tag).ToList();
        }

        private void VorgaengeAnzeigen()
        {
            lvVorgaenge.Items.Clear();
            foreach (var vorgang in _vorgaenge)
            {
                // New rows start checked. The start column reads "(wählen)" until a period is
                // confirmed, and delivery dates use the short date format.
                var item = new ListViewItem(new[] { vorgang.Process.name, _startGewaehlt.Contains(vorgang) ? vorgang.Startperiode : "(wählen)",
                    vorgang.LieferterminMandant?.ToString("d") ?? "", vorgang.LieferterminKanzlei?.ToString("d") ?? "" }) { Tag = vorgang, Checked = true };
                lvVorgaenge.Items.Add(item);
            }
        }

        /// <summary>
        /// FormStartperiode for one process: for a recurring one the months of last, this and next year, for an
        /// on-demand one a date in that range (key 0: from, to).
        /// </summary>
        private bool StartperiodeWaehlen(VorgangBeenden vorgang)
        {
            // Example for 2024: an on-demand process gets key 0 with the range 1 Jan 2023 to 31
            // Dec 2025 and today as its default. A recurring one gets keys 2023 to 2025, each with
            // twelve month strings, and a default of 1 Jan 2024.
            int jahr = DateTime.Today.Year;
            var startPerioden = new Dictionary<int, List<string>>();
            if (vorgang.IsOnDemand)
            {
                startPerioden[0] = new List<string> { new DateTime(jahr - 1, 1, 1).ToString("d"), new DateTime(jahr + 1, 12, 31).ToString("d") };
                if (vorgang.Startperiode == null) vorgang.Startperiode = DateTime.Today.ToString("d");
            }
            else
            {
                for (int j = jahr - 1; j <= jahr + 1; j++)
                    startPerioden[j] = Enumerable.Range(1, 12).Select(m => new DateTime(j, m, 1).ToString(PeriodenFormat)).ToList();
                if (vorgang.SelectedStartPeriod == null) vorgang.SelectedStartPeriod = new StartPeriod { periodStart = new DateTime(jahr, 1, 1).ToString("d") };
            }

            using (var form = new FormStartperiode(vorgang, startPerioden))
            {
                // On cancel the defaults set above stay, but the process is not marked as chosen,
                // so its row still reads "(wählen)".
                if (form.ShowDialog(this) != DialogResult.OK) return false;
                vorgang.Startperiode = form.SelectedStartperiode;
            }
            // A month string parses to the first of that month, so "March 2024" becomes 1 March
            // 2024. It is stored as a short date that StartDatum parses back.
            DateTime start = vorgang.IsOnDemand ? DateTime.Parse(vorgang.Startperiode)
                : DateTime.ParseExact(vorgang.Startperiode, PeriodenFormat, CultureInfo.CurrentCulture);
            vorgang.SelectedStartPeriod = new StartPeriod { periodStart = start.ToString("d") };
            _startGewaehlt.Add(vorgang);
            // Updates the row's start column in place instead of rebuilding the list, which keeps
            // the check marks.
            var item = lvVorgaenge.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag == vorgang);
            if (item != null) item.SubItems[1].Text = vorgang.Startperiode;
            return true;
        }

        /// <summary>Whether the client has the calendar or fiscal year of each process's start (counting the years to create).</summary>
        private bool RahmenPruefen(int mandantNummer, List<VorgangBeenden> vorgaenge)
        {
            // The client's existing frames are checked together with the calendar and fiscal years
            // still to be created.
            var framesCheck = new FramesCheck(mandantNummer, KalenderjahreToCreate, WirtschaftsjahreToCreate);
            bool alle = true;
            foreach (var vorgang in vorgaenge)
            {
                // Each process is checked alone with its own start date. Using &= rather than &&
                // keeps checking after a failure, so every process is checked; RahmenAnzeigen then
                // reads each FrameExists.
                alle &= framesCheck.ProcessStartFramesExistsForStartperiode(new List<VorgangBeenden> { vorgang }, vorgang.StartDatum);
            }
            return alle;
        }

        private void RahmenAnzeigen()
        {
            var vorgaenge = _gewaehlt;
            bool alle = RahmenPruefen(_src.MandantNummer, vorgaenge);
            lvPruefung.Items.Clear();
            foreach (var vorgang in vorgaenge)
            {
                // The processes in the fiscal-year set are judged by fiscal year, all others by
                // calendar year.
                string jahr = Functions.BasisVorgaengeWirtschaftsjahr.Contains(vorgang.IdBasisvorgang) ? "Wirtschaftsjahr" : "Kalenderjahr";
                var item = new ListViewItem(new[] { vorgang.Process.name, vorgang.Startperiode,
                    vorgang.FrameExists ? jahr + " vorhanden" : jahr + " " + vorgang.StartDatum.Year + " fehlt beim Mandanten" });
                if (!vorgang.FrameExists) item.ForeColor = Color.Red;
                lvPruefung.Items.Add(item);
            }
            lblPruefung.Text = alle ? "Für alle Vorgänge gibt es den Rahmen der Startperiode."
                : "Für rot markierte Vorgänge fehlt beim Mandanten das Jahr der Startperiode.";
        }

        /// <summary>
        /// Sends the chosen template with its processes as a new service agreement of the source's client
        /// (CreateServiceAgreementFromTemplateAction); the source's delivery dates, when set, replace the template's.
        /// </summary>
        public void DoSendServiceAgreementToSdn(IServiceAgreementSourceData serviceAgreementSourceData)
        {
            // Works on the processes confirmed on page 1, so it must run after the wizard got past
            // that page.
            var vorgaenge = _gewaehlt;
            // Missing frames are only logged and do not stop the send.
            if (!RahmenPruefen(serviceAgreementSourceData.MandantNummer, vorgaenge))
            {
                Functions.Log($"Mandant {serviceAgreementSourceData.MandantNummer}: Rahmen fehlen für " + string.Join(", ", vorgaenge.Where(v => !v.FrameExists).Select(v => v.Process.name)));
            }

            string authority, clientIdSignOn, tenantId;
            SignOn.GetOrganizationInfos(out authority, out clientIdSignOn, out tenantId);
            using (var boLib = new BoLibraryConnectionHelper())
            {
                var boMandant = boLib.BoLibrary.GetMandant((uint)serviceAgreementSourceData.MandantNummer);
                // Both exceptions are caught in Weiter when the send runs from the wizard. A batch
                // caller receives them directly.
                if (boMandant == null)
                    throw new ApplicationException($"Mandant Nr. {serviceAgreementSourceData.MandantNummer} existiert nicht.");
                Guid? clientId = boMandant.GetPortalOrganizationId(true);
                if (clientId == null)
                    throw new ApplicationException($"Mandant Nr. {serviceAgreementSourceData.MandantNummer} hat keine Organisation im Portal.");

                // Each send creates a new agreement id.
                var serviceAgreement = new Cpm2.ServiceAgreement { Id = Guid.NewGuid().ToString(), ClientId = clientId.ToString(), TemplateId = VorlagenId, BusinessUnitId = BusinessUnitId };
                var liefertermine = new List<Liefertermin>();
                foreach (var vorgang in vorgaenge)
                {
                    var liefertermin = new Liefertermin
                    {
                        VorgangId = vorgang.Process.id,
                        Vorgang = vorgang.Process.name,
                        Startdatum = vorgang.StartDatum,
                        LieferterminMandant = serviceAgreementSourceData.LieferterminMandant ?? vorgang.LieferterminMandant,
                        LieferterminKanzlei = serviceAgreementSourceData.LieferterminKanzlei ?? vorgang.LieferterminKanzlei,
                    };
                    liefertermine.Add(liefertermin);
                    serviceAgreement.Processes.Add(new Cpm2.Process
                    {
                        Id = liefertermin.VorgangId,
                        Name = liefertermin.Vorgang,
                        StartDate = liefertermin.Startdatum,
                        ClientDeliveryDate = liefertermin.LieferterminMandant ?? DateTime.MinValue,
                        FirmDeliveryDate = liefertermin.LieferterminKanzlei ?? DateTime.MinValue,
                    });
                }

                var action = new Cpm2.CreateServiceAgreementFromTemplateAction { ServiceAgreement = serviceAgreement };
                action.Properties.Add(new ActionProperty { Name = Cpm2.ActionPropertyName.TenantId.ToString(), Value = tenantId });
                action.Properties.Add(new ActionProperty { Name = Cpm2.ActionPropertyName.MandantId.ToString(), Value = serviceAgreementSourceData.MandantNummer.ToString() });
                // A fresh operation id is created for every send.
                action.Properties.Add(new ActionProperty { Name = Cpm2.ActionPropertyName.OperationId.ToString(), Value = Guid.NewGuid().ToString() });
                if (!string.IsNullOrEmpty(OperationTagsValue))
                    action.Properties.Add(new ActionProperty { Name = Cpm2.ActionPropertyName.OperationTags.ToString(), Value = OperationTagsValue });
                action.Execute(boLib.BoLibrary);

                // The results are assigned only after Execute returns; if it throws, they keep
                // their previous values.
                ServiceAgreementId = serviceAgreement.Id;
                Liefertermine = liefertermine;
                _logger?.LogInformation("Servicevereinbarung {0} ({1}) für Mandant {2} gesendet", ServiceAgreementId, VorlagenName, serviceAgreementSourceData.MandantNummer);
            }
        }
    }
}
