using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Business.Beratung.VisualReports;
using Business.Beratung.VisualReports.Configurator;
using Business.Beratung.VisualReports.Helper;
using Dorrinex.ModelSystem.Contracts.Core;
using Dorrinex.ModelSystem.Runtime.Core;
using Suite.Stubs.Host;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace Suite.Start
{
    /// <summary>
    /// The visual reports' configurator (009), the host's part: <c>mr configure</c> (<c>ConfigureMonatsreporting</c>),
    /// <c>mr preview</c> (<c>PreviewMonatsreporting2</c>), <c>jap preview</c> (<c>CreatePreviewJap</c>), with
    /// <c>file=</c> an existing mor.json/jap.json (<c>ConfiguratorForm.CreateForExistingFile</c>), and <c>mr control</c>:
    /// <c>ConfigControl</c> made with its string arguments, as another host embeds it, in a plain form; <c>mr portal</c>:
    /// <c>PortalMGHelper.GetPortalStatus</c> of the client and, with <c>file=</c> (a tile JSON), <c>SendToPortal</c> to the SDN stand-in.
    /// Arguments as the entry classes take them: <c>mandant= kanzlei= dorrinex= periode= jahr= variante= buchungskreise=
    /// www= vorbehaltstext=</c>. Exit code 0 when the entry method answers true, 2 otherwise.
    /// </summary>
    internal static class ConfiguratorVerb
    {
        /// <summary>
        /// The configurator's sub-verb of <c>mr</c> or <c>jap</c> (the first word); null when the word names another.
        /// </summary>
        internal static int? Run(string verb, Arguments a)
        {
            string sub = verb + " " + a.Words.FirstOrDefault();
            string dorrinex = a.Get("dorrinex", "true"), kanzlei = a.Get("kanzlei", "false"), mandant = a.Get("mandant", "10002");
            string periode = a.Get("periode", "3"), jahr = a.Get("jahr", "2025-03-01"), variante = a.Get("variante", "Bilanz mit Entnahmen");
            string buchungskreise = a.Get("buchungskreise", ""), www = a.Get("www", "false"), vorbehaltstext = a.Get("vorbehaltstext", "");
            if (a.Get("file") != null && (sub == "mr preview" || sub == "jap preview"))
            {
                ConfiguratorForm.CreateForExistingFile(a.Get("file")).ShowDialog();
                return 0;
            }
            switch (sub)
            {
                case "mr configure":
                    return new DataMonatsreporting().ConfigureMonatsreporting(dorrinex, kanzlei, mandant, periode, jahr, variante, buchungskreise, www) ? 0 : 2;
                case "mr preview":
                    return new DataMonatsreporting().PreviewMonatsreporting2(dorrinex, kanzlei, mandant, periode, jahr, variante, buchungskreise, www, vorbehaltstext) ? 0 : 2;
                case "jap preview":
                    return new DataJahresabschlussPraesentation().CreatePreviewJap(dorrinex, kanzlei, mandant, jahr, buchungskreise) ? 0 : 2;
                case "mr control":
                    var control = new ConfigControl(dorrinex, kanzlei, mandant, periode, jahr, variante, buchungskreise, www, a.Get("kanzleitext", ""),
                        vorbehaltstext, (ConfigControl.MobileReportView)System.Enum.Parse(typeof(ConfigControl.MobileReportView), a.Get("view", "configure")),
                        a.Get("kumulierungskreise"), a.Get("buchungszustand"), int.Parse(a.Get("bwarahmen", "-1")),
                        (BilanzSchemaGesellschaftstyp)System.Enum.Parse(typeof(BilanzSchemaGesellschaftstyp), a.Get("gesellschaftstyp", "Undefiniert")),
                        a.Get("personenkontenumgliederung") == "true", a.Get("unterkonten") == "true", a.Get("kontentaxonomie") == "true");
                    if (control.GetConfiguration() == null)
                        return 2;
                    var form = new Form { Text = "Mobile Report", Width = 1200, Height = 800 };
                    control.Dock = DockStyle.Fill;
                    form.Controls.Add(control);
                    form.FormClosing += (s, e) => e.Cancel = control.CloseConfiguration() == DialogResult.Cancel;
                    form.ShowDialog();
                    return 0;
                case "mr portal":
                    ModelSystemServiceLocator.Instance.Register<IObjectSearchProvider>(new HostSearchProvider());
                    bool status = PortalMGHelper.GetPortalStatus(uint.Parse(mandant));
                    Console.WriteLine("GetPortalStatus: {0}", status);
                    if (a.Get("file") == null)
                        return status ? 0 : 2;
                    using (SdnStandIn.Start())
                    using (var library = ResourceConnection.ConnectToLibrary())
                    {
                        string organisation;
                        using (library.Lock())
                            organisation = library.GetMandant(uint.Parse(mandant), bool.Parse(kanzlei))?.GetPortalOrganizationId().ToString();
                        bool gesendet = new PortalMGHelper().SendToPortal(File.ReadAllText(a.Get("file")), mandant, bool.Parse(dorrinex), library, organisation, a.Get("type", "aufeinenblick"));
                        Console.WriteLine("SendToPortal: {0}", gesendet);
                        return gesendet ? 0 : 2;
                    }
            }
            return null;
        }
    }
}
