using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Common.App.Kanzlei.CPMWizardServiceAgreements;
using Common.Foundation.Global.ConnectSDN;
using Dorrinex.Business.Global.PortalApi;
using Microsoft.Extensions.Logging.Abstractions;

namespace Suite.Start
{
    /// <summary>
    /// <c>wizard &lt;client number&gt; [batch] [interactive] [mandant=dd.MM.yyyy] [kanzlei=dd.MM.yyyy] [tags=k:v,...]</c>:
    /// the host's part for the service-agreement wizard (004). Starts the SDN stand-in, signs on to it (token and
    /// tenant through the framework's <see cref="SDNConnect"/>), shows <see cref="ServiceAgreementWizard.ShowWizard"/>
    /// for the client and, with <c>batch</c>, sends through <see cref="ServiceAgreementWizard.SendServiceAgreementFromBatch"/>.
    /// Without <c>interactive</c> the start walks through the wizard itself, pressing each window's default button
    /// (first template, all processes, the offered start periods) and stops at the first message box.
    /// </summary>
    internal static class WizardVerb
    {
        private sealed class Quelle : IServiceAgreementSourceData
        {
            public bool IsBatchProcess { get; set; }
            public int MandantNummer { get; set; }
            public DateTime? LieferterminKanzlei { get; set; }
            public DateTime? LieferterminMandant { get; set; }
        }

        internal static int Run(Arguments args)
        {
            int mandantNr;
            if (args.Words.Count == 0 || !int.TryParse(args.Words[0], out mandantNr))
            {
                Console.WriteLine("wizard <client number> [batch] [interactive] [mandant=dd.MM.yyyy] [kanzlei=dd.MM.yyyy] [tags=k:v,...]");
                return 1;
            }
            var quelle = new Quelle
            {
                MandantNummer = mandantNr,
                IsBatchProcess = args.Words.Contains("batch"),
                LieferterminMandant = Datum(args.Get("mandant")),
                LieferterminKanzlei = Datum(args.Get("kanzlei")),
            };

            using (var portal = SdnStandIn.Start())
            {
                var connection = new SDNConnect();
                connection.Connect();
                SignOn.SignIn(SDNConnect.SDNOAuth, "Suite", connection.TenantId, connection.AccessToken, SDNConnect.SDNServer.TrimEnd('/') + "/");

                var wizard = new ServiceAgreementWizard(quelle, NullLogger.Instance) { OperationTagsValue = args.Get("tags") };
                var timer = new Timer { Interval = 700, Enabled = !args.Words.Contains("interactive") };
                // The click runs after the tick, so the timer goes on ticking in the dialogs that the click opens.
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form is WizardForm || form is FormStartperiode)
                        form.BeginInvoke((Action)form.AcceptButton.PerformClick);
                    else if (form != null)
                    {
                        // A message box ends the walk: it is closed and the wizard cancelled.
                        timer.Stop();
                        Console.WriteLine("Meldung: {0}", form.Text);
                        form.Close();
                        foreach (var wizardForm in Application.OpenForms.OfType<WizardForm>().ToList())
                            wizardForm.BeginInvoke((Action)wizardForm.Close);
                    }
                };

                string name, id, serviceAgreementId, beschreibung, sachgebiet, fehlermeldung;
                bool ok = wizard.ShowWizard(out name, out id, out serviceAgreementId, out beschreibung, out sachgebiet);
                Console.WriteLine("Vorlage: {0} ({1}), Sachgebiet {2}: {3}", name, id, sachgebiet, beschreibung);
                if (ok && quelle.IsBatchProcess)
                {
                    ok = wizard.SendServiceAgreementFromBatch(quelle, out serviceAgreementId, out fehlermeldung);
                    if (!ok)
                        Console.WriteLine(fehlermeldung);
                }
                timer.Dispose();
                if (!ok)
                    return 2;

                Console.WriteLine("Servicevereinbarung: {0}", serviceAgreementId);
                foreach (var termin in wizard.Liefertermine)
                    Console.WriteLine("  {0,-28} Start {1:d}  Liefertermin Mandant {2:d}  Kanzlei {3:d}", termin.Vorgang, termin.Startdatum, termin.LieferterminMandant, termin.LieferterminKanzlei);
                Console.WriteLine("Im SDN-Stand-in: {0}", portal.Messages.Last().Path);
                return 0;
            }
        }

        private static DateTime? Datum(string text)
        {
            return text == null ? (DateTime?)null : DateTime.ParseExact(text, "dd.MM.yyyy", CultureInfo.InvariantCulture);
        }
    }
}
