/*
 * Drives the ELSTER authorisation screen (BrmControl) inside a real, shown Form: it clicks its bar
 * items, focuses grid rows, and reads stored authorisations back through RechteDataProvider. A
 * click that opens a modal dialog blocks until the dialog closes. A WinForms timer, whose ticks
 * also run inside the modal message loop, therefore finds each new modal form, logs it in _Dialoge
 * and answers it through _Antwort. Private fields of the control are reached by reflection through
 * Feld. A Picker registered with the service locator answers the client picker with the numbers in
 * Auswahl. Tests set _Antwort before the click whose dialogs it should answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Common.App.Global.Elster.ElsterVdb;
using Dorrinex.Business.Global.EricMtApiWrapper;
using Dorrinex.Framework.Base;
using Dorrinex.ModelSystem.Contracts.Core;
using Dorrinex.ModelSystem.Runtime.Core;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Suite.Stubs.Host;
using WeldeVia.Definitions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ELSTER authorisations screen (002) as the shell creates it, on the sample data against the ERiC stand-in;
    /// the dialogs it opens are answered by the test.
    /// </summary>
    public class VdbScreenTests : IDisposable
    {
        private readonly Form _Form = new Form { Width = 1100, Height = 600 };
        private readonly BrmControl _Control;
        private readonly GridView _View;
        /// <summary>
        /// Dialogs in the order they appeared, each as "TypeName:Title".
        /// </summary>
        private readonly List<string> _Dialoge = new List<string>();
        /// <summary>
        /// A System.Windows.Forms.Timer ticks on the UI thread, which is why it can answer dialogs
        /// while PerformClick is still inside ShowDialog.
        /// </summary>
        private readonly Timer _Timer = new Timer { Interval = 40 };
        /// <summary>
        /// Records when each dialog was first answered. This keeps a dialog from being answered
        /// twice and lets the five-second timeout find dialogs that stayed open.
        /// </summary>
        private readonly Dictionary<Form, DateTime> _Beantwortet = new Dictionary<Form, DateTime>();
        private readonly Picker _Picker = new Picker();
        /// <summary>
        /// Null means every dialog is answered with OK.
        /// </summary>
        private Action<Form> _Antwort;

        public VdbScreenTests()
        {
            ModelTests.FreshData();
            // The picker is registered before the control is created and built up.
            ModelSystemServiceLocator.Instance.Register<IObjectPickerProvider>(_Picker);
            _Control = new BrmControl { Dock = DockStyle.Fill };
            _Control.Initialize("", "", "", "", "0", "1");
            _Form.Controls.Add(_Control);
            _Control.BuildUp();
            _Form.Show();
            // gridView1 is a private field of BrmControl, so it is read by reflection.
            _View = Feld<GridView>("gridView1");
            // Each modal dialog is answered once: its title is noted, then the test's answer or OK.
            _Timer.Tick += (s, e) =>
            {
                // A dialog the answer left open is closed after a while, so a wrong answer fails the test instead of hanging it.
                foreach (var offen in _Beantwortet.Where(b => b.Key.Visible && DateTime.Now - b.Value > TimeSpan.FromSeconds(5)).ToList())
                    offen.Key.DialogResult = DialogResult.Abort;
                // ToList takes a snapshot, because answering a dialog can close it and change
                // Application.OpenForms during the loop.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !_Beantwortet.ContainsKey(f)).ToList())
                {
                    // The dialog is marked before it is answered, so a later tick does not pick it
                    // up again while it closes.
                    _Beantwortet[dialog] = DateTime.Now;
                    _Dialoge.Add(dialog.GetType().Name + ":" + dialog.Text);
                    (_Antwort ?? (f => f.DialogResult = DialogResult.OK))(dialog);
                }
            };
            // Started last, after the control and form exist.
            _Timer.Start();
        }

        public void Dispose()
        {
            // The timer is disposed first so no tick answers forms during teardown.
            _Timer.Dispose();
            _Control.TearDown();
            _Form.Dispose();
        }

        private T Feld<T>(string name)
        {
            // A misspelt field name makes GetField return null, and the call then throws instead
            // of returning a default.
            return (T)typeof(BrmControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Control);
        }

        private void Klicke(string item)
        {
            // PerformClick runs the item's handler synchronously. Because the timer answers any
            // dialogs, the call returns only after the whole action has finished.
            Feld<BarItem>(item).PerformClick();
        }

        private List<IVollmacht> Zeilen()
        {
            // Reads rows by handle from 0 until GetRow yields no IVollmacht, with a cap of 100
            // rows.
            return Enumerable.Range(0, 100).Select(h => _View.GetRow(h) as IVollmacht).TakeWhile(r => r != null).ToList();
        }

        private static IEnumerable<Control> Alle(Control control)
        {
            // Depth-first: each child control, followed by all of its descendants.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Alle(c)));
        }

        /// <summary>Focuses (and so selects) the row of the client.</summary>
        private IVollmacht Waehle(uint mandantNr)
        {
            var zeilen = Zeilen();
            // Resetting to -1 first forces a focus change even when the row is already focused, so
            // the screen's selection handling runs again.
            _View.FocusedRowHandle = -1;
            // FindIndex gives -1 for an unknown client, and Single below then throws.
            _View.FocusedRowHandle = zeilen.FindIndex(r => r.MandantNr == mandantNr);
            return zeilen.Single(r => r.MandantNr == mandantNr);
        }

        /// <summary>Answers the certificate choice with the firm's certificate and its PIN, everything else with OK/Yes.</summary>
        private static void MitPin(Form f)
        {
            // Only the certificate chooser has a txtPin control; the search includes nested
            // controls.
            var pin = f.Controls.Find("txtPin", true).FirstOrDefault();
            if (pin != null)
            {
                var liste = f.Controls.OfType<ListView>().Single();
                // Selects the list entry whose CertInfo tag belongs to the firm's owner; Single
                // fails if there are none or several.
                liste.Items.Cast<ListViewItem>().Single(i => ((CertInfo)i.Tag).Owner == "brenner").Selected = true;
                pin.Text = "123456";
            }
            // MessageBoxForm dialogs get Yes, all other forms OK.
            f.DialogResult = f.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.OK;
        }

        private static List<IVollmacht> Gespeichert()
        {
            // A new provider per call reads the stored state, independent of what the grid
            // currently shows.
            using (var provider = new Common.Business.Global.Elster.ElsterVdb.RechteDataProvider())
                return provider.LoadBerechtigungen(new Dictionary<string, string>()).ToList();
        }

        [Fact]
        public void ListShowsAuthorisationsTaxNumbersAndFollowsTheHostsEvents()
        {
            // The cast holds because FreshData installed a HostApplication.
            var host = (HostApplication)ApplicationFactory.Application;
            Assert.Equal("Elster-VDB", host.Title);
            var hoffmann = Waehle(10001);
            Assert.Equal("Hoffmann", hoffmann.Name);
            // The expected tax number keeps its trailing space, as stored.
            Assert.Equal("217/5123/4567 ", ((IEnumerable<SteuernummerFinanzamt>)Feld<BindingSource>("steuernummerFinanzamtDatenBindingSource").DataSource).Single().Steuernummer);

            // Adds an authorisation for 10002 directly through the provider, bypassing the screen.
            // The grid shows it only after the host raises the data-changed event below.
            using (var provider = new Common.Business.Global.Elster.ElsterVdb.RechteDataProvider())
                foreach (var recht in provider.AddNewRechte(new[] { new PersonDataViewModel(10002, "", "", null, 0, false) }, null, false))
                    provider.SaveRecht(recht);
            host.RaiseExternalDataChanged("name://WeldeVia.Definitions.IVollmacht", "All");
            // Sorted before comparing, so the grid's row order does not matter.
            Assert.Equal(new uint[] { 10001, 10002 }, Zeilen().Select(r => r.MandantNr).OrderBy(n => n));

            string geschlossen = null;
            host.LinkClosed += (s, uri) => geschlossen = uri;
            // Switching the host's client number makes the screen close its own link, which
            // LinkClosed reports with the screen's URI.
            host.RaiseNumberChanged("name://Dorrinex.Framework.Base/client", 10002);
            Assert.Equal("dorrinex-net://Common/App/Global/Elster/ElsterVdb", geschlossen);
        }

        [Fact]
        public void AddAsksAboutListedClientsThenStatusAndDeleteAreStored()
        {
            // The picker returns both clients; 10001 already has an authorisation in the sample
            // data.
            _Picker.Auswahl = new[] { 10001u, 10002u };
            // The duplicate warning is answered No, so the existing one stays; every other dialog
            // gets OK.
            _Antwort = f => f.DialogResult = f.Text == "Recht bereits vorhanden" ? DialogResult.No : DialogResult.OK;
            Klicke("barButtonItemAdd");
            // The joined dialog list becomes the failure message, showing which dialogs did
            // appear.
            Assert.True(_Dialoge.Contains("MessageBoxForm:Recht bereits vorhanden"), string.Join("|", _Dialoge));
            // 10001's listed person stays out, the spouse comes in.
            Assert.Equal(new uint[] { 10001, 10001, 10002 }, Gespeichert().Select(r => r.MandantNr).OrderBy(n => n));

            // The row is focused before each click so the action applies to 10002.
            Waehle(10002);
            Klicke("barButtonItemStatusGenehmigt");
            Assert.Equal(AntragsStatus.Genehmigt, Gespeichert().Single(r => r.MandantNr == 10002).Status);
            // Focusing again refreshes the button states after the status change. Genehmigt
            // enables cancellation and disables applying for the retrieval authority.
            Waehle(10002);
            Assert.True(Feld<BarItem>("barButtonItemStorno").Enabled);
            Assert.False(Feld<BarItem>("barButtonItemAnlageAbrufVollmacht").Enabled);

            // In the cell: Offen stamps the application date.
            var zeile = Feld<DevExpress.XtraGrid.GridControl>("gridControl1").Rows[_View.FocusedRowHandle];
            // Setting the Status cell to Offen writes through to the store and sets the
            // application date there.
            zeile.Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.HeaderText == "Status").Value = AntragsStatus.Offen;
            Assert.NotNull(Gespeichert().Single(r => r.MandantNr == 10002 && r.Status == AntragsStatus.Offen).Antragsdatum);

            // Yes confirms the delete prompt.
            _Antwort = f => f.DialogResult = DialogResult.Yes;
            Klicke("barButtonItemDelete");
            // The 10002 row is gone both from the store and from the grid.
            Assert.Equal(new uint[] { 10001, 10001 }, Gespeichert().Select(r => r.MandantNr));
            Assert.Equal(new uint[] { 10001, 10001 }, Zeilen().Select(r => r.MandantNr));
        }

        [Fact]
        public void ApplyActivateAndCancelGoToElster()
        {
            // Applying for 10001's retrieval authority asks for a certificate and PIN, answered by
            // MitPin; the stored status then becomes Offen.
            Waehle(10001);
            _Antwort = MitPin;
            Klicke("barButtonItemAnlageAbrufVollmacht");
            Assert.Equal(AntragsStatus.Offen, Gespeichert().Single().Status);
            Waehle(10001);
            Assert.True(Feld<BarItem>("barButtonItemRechtFreischalten").Enabled);
            // ElsterServer.Lade returns the server state as XML. The request just sent is its
            // single Vollmacht, whose id and code the activation dialog needs.
            var antrag = ElsterServer.Lade().Root.Element("Vollmachten").Elements("Vollmacht").Single();

            // The activation dialog gets the server's id and code in its first row, and its
            // Freischalten button is clicked; all other dialogs go to MitPin.
            _Antwort = f =>
            {
                if (f is FreischaltDialog)
                {
                    var zeile = f.Controls.OfType<DataGridView>().Single().Rows[0];
                    zeile.Cells["VollmachtID"].Value = (string)antrag.Attribute("id");
                    zeile.Cells["Vollmachtcode"].Value = (string)antrag.Attribute("code");
                    // The button sits in nested containers, so Alle searches the whole control
                    // tree.
                    Alle(f).OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.Text == "Freischalten").PerformClick();
                }
                else
                    MitPin(f);
            };
            Klicke("barButtonItemRechtFreischalten");
            // After activation, the status is Genehmigt and the server's id becomes AntragsId.
            Assert.Equal(AntragsStatus.Genehmigt, Gespeichert().Single().Status);
            Assert.Equal((string)antrag.Attribute("id"), Gespeichert().Single().AntragsId);
            Waehle(10001);

            // The retrieval authority's change goes through, a notification-authority change of it is refused and listed;
            // the list of the authorisation database confirms the activation.
            _Dialoge.Clear();
            _Antwort = MitPin;
            Klicke("barButtonItemAbrufVollmachtUpdate");
            Klicke("barButtonItemUpdateVollmachtStB");
            Klicke("barButtonItemAbrufRechteListe");
            // The projection keeps "Type:" and replaces any title containing "Zertifikat" with one
            // fixed text. Each of the three actions starts with the certificate choice; the second
            // ends in a FehlerDialog, and the first and last end in a message box.
            Assert.Equal(new[] { "XtraForm:Zertifikat auswählen", "MessageBoxForm:", "VdbAnzeigeBerechtigungDialog:", "XtraForm:Zertifikat auswählen", "FehlerDialog:",
                "XtraForm:Zertifikat auswählen", "MessageBoxForm:" }, _Dialoge.Select(d => d.Substring(0, d.IndexOf(':') + 1) + (d.Contains("Zertifikat") ? "Zertifikat auswählen" : "")));
            // The confirming list moves the stored status on to Aktiv.
            Assert.Equal(AntragsStatus.Aktiv, Gespeichert().Single().Status);

            _Dialoge.Clear();
            Waehle(10001);
            Klicke("barButtonItemStorno");
            // Cancellation asks for confirmation, then a certificate, then shows a message; the
            // server then marks the authorisation widerrufen.
            Assert.Equal(new[] { "MessageBoxForm:Stornieren bestätigen", "XtraForm:Zertifikat auswählen", "MessageBoxForm:" }, _Dialoge);
            Assert.Equal("widerrufen", (string)ElsterServer.Lade().Root.Element("Vollmachten").Element("Vollmacht").Attribute("status"));
        }

        [Fact]
        public void NotificationAuthorityTakesTheDialogsOptionsAndAWrongPinIsListed()
        {
            Waehle(10001);
            // Ticks the option to receive tax assessments, and fills every PIN box with a PIN
            // other than the one MitPin uses, so the ELSTER action fails.
            _Antwort = f =>
            {
                if (f is VdbAnzeigeBerechtigungDialog)
                    f.Controls.Find("chkEntgegennahmeSteuerbescheide", true).OfType<DevExpress.XtraEditors.CheckEdit>().Single().Checked = true;
                foreach (var pin in f.Controls.Find("txtPin", true))
                    pin.Text = "000000";
                f.DialogResult = DialogResult.OK;
            };
            Klicke("barButtonItemAnlageVollmachtStb");
            // The option is stored although the ELSTER action failed, and the status stays
            // Nichtbeantragt.
            var recht = Gespeichert().Single();
            Assert.True(recht.EntgegennahmeSteuerbescheide);
            Assert.Equal(AntragsStatus.Nichtbeantragt, recht.Status);
            // The failure shows up as the last dialog, "FehlerDialog:Elster Aktion".
            Assert.Equal("FehlerDialog:Elster Aktion", _Dialoge.Last());
        }

        [Fact]
        public void SyncMatchesByIdTaxIdAndTaxNumberAndMapsTheStatus()
        {
            // Calls the controller's sync directly, without going through ELSTER.
            var controller = Feld<RechteController>("_Controller");
            XNamespace ns = "http://finkonsens.de/elster/elstervollmachtdb/vmergebnislistevnsicht/v10";
            // Builds one result entry; a null tax id or tax number leaves that element out.
            Func<string, string, string, string, XElement> vollmacht = (id, steuerId, stnr, status) => new XElement(ns + "Vollmacht",
                new XElement(ns + "VollmachtID", id),
                steuerId == null ? null : new XElement(ns + "Identifikationsnummer", steuerId),
                stnr == null ? null : new XElement(ns + "Steuernummer", stnr),
                new XElement(ns + "Status", status), new XElement(ns + "DivaTeilnahme", "true"), new XElement(ns + "Anlagedatum", "05.03.2021"));
            // VM1 and VM2 carry tax ids, and VM3 only a tax number. VM4's tax id matches no
            // client, so it is missing from the changed list.
            var liste = new XElement(ns + "Liste",
                vollmacht("VM1", "12345678903", null, "geprueft"),
                vollmacht("VM2", "98765432106", null, "in_Freischaltung"),
                vollmacht("VM3", null, "5218055550011", "widerrufen"),
                vollmacht("VM4", "11111111111", null, "geprueft"));

            // Returns the authorisations the sync changed.
            var geaendert = controller.UpdateBerechtigungen(liste.ToString());

            Assert.Equal(new[] { "VM1", "VM2", "VM3" }, geaendert.Select(r => r.AntragsId));
            // Status mapping: geprueft becomes Aktiv, in_Freischaltung becomes Vorbereitet, and
            // widerrufen becomes Gesperrt. The values are compared as integers.
            Assert.Equal(new[] { AntragsStatus.Aktiv, AntragsStatus.Vorbereitet, AntragsStatus.Gesperrt }.Select(a => (int)a), geaendert.Select(r => (int)r.Status));
            // VM1 and VM2 both belong to client 10001.
            Assert.Equal(new uint[] { 10001, 10001, 10003 }, geaendert.Select(r => r.MandantNr));
            Assert.Equal(3, Gespeichert().Count);
        }

        [Fact]
        public void DivaFetchShowsTheAssessments()
        {
            Waehle(10001);
            // -1 and false stay as they are if the result list never opens.
            int bescheide = -1;
            bool wartet = false;
            _Antwort = f =>
            {
                // While the result list is open, its item count and whether a wait form is open
                // are captured.
                if (f is ErgebnisListe)
                {
                    bescheide = f.Controls.OfType<ListView>().Single().Items.Count;
                    wartet = Application.OpenForms.OfType<WaitForm1>().Any();
                }
                MitPin(f);
            };
            Klicke("barButtonItemBelegabruf");
            Assert.Equal(2, bescheide);
            // The wait form was open while the results were shown, and it is gone once the fetch
            // finishes.
            Assert.True(wartet);
            Assert.False(Application.OpenForms.OfType<WaitForm1>().Any());
        }

        /// <summary>The shell's client picker, answered with the numbers the test sets.</summary>
        private sealed class Picker : ObjectPicker, IObjectPickerProvider
        {
            /// <summary>
            /// An empty selection makes the picker dialog report cancel.
            /// </summary>
            public uint[] Auswahl = new uint[0];

            /// <summary>
            /// The single name MandantKanzlei is offered, and GetPicker returns this instance for
            /// any name.
            /// </summary>
            public IEnumerable<string> PickerNames => new[] { "MandantKanzlei" };

            public ObjectPicker GetPicker(string name) => this;

            public override bool? ShowDialog(IntPtr owner) => Auswahl.Length > 0;

            public override int GetSelectionCount() => Auswahl.Length;

            /// <summary>
            /// "mandantNr" yields the chosen numbers; any other member yields false once per chosen
            /// entry, so the counts match.
            /// </summary>
            public override IEnumerable<object> GetMultiSelectionMember(string member) =>
                member == "mandantNr" ? Auswahl.Cast<object>() : Auswahl.Select(n => (object)false);
        }
    }
}
