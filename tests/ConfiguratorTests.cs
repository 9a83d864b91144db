/*
 * Opens the configurator form on its own single-threaded-apartment thread, runs steps on its
 * ConfigControl once the form is shown and answers each dialog the control raises. In Im, the
 * Shown handler runs the steps and sets fertig. A WinForms timer on the same thread fills file
 * dialogs, dismisses the note, answers questions from a queue and, once no dialog is open, posts
 * the close. An exception from the steps is kept and rethrown on the test thread after the UI
 * thread ends. Most tests open the form twice, so the second session checks what the first one
 * stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Business.Beratung.VisualReports;
using Business.Beratung.VisualReports.Configurator;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The visual reports' configurator (009) as the monthly reporting opens it for a sample client, driven through its
    /// controls on a UI thread; the dialogs it shows are answered.
    /// </summary>
    public class ConfiguratorTests
    {
        /// <summary>
        /// Built anew for each session, so the second Im reads what the first stored; client
        /// "10002" and profile "Bilanz mit Entnahmen" are among its arguments.
        /// </summary>
        private static MRConfiguration Konfiguration()
        {
            return new DataMonatsreporting().GetMRConfiguration("true", "false", "10002", "3", "2025-03-01", "Bilanz mit Entnahmen", "", "false", "");
        }

        /// <summary>
        /// Opens the configurator, runs the steps once it is shown and closes it. The note is dismissed for good (counted in
        /// <see cref="_hinweise"/>), a file dialog given
        /// <paramref name="datei"/>, each question answered with the next answer, the closing one too (until one closes it).
        /// </summary>
        private static int _hinweise;

        /// <summary>
        /// fehler, offen and fertig are shared with the closures that run on the UI thread; the
        /// test thread reads fehler only after Join has returned. Once the answers are used up,
        /// every further question gets No.
        /// </summary>
        private static void Im(MRConfiguration konfiguration, Action<ConfigControl> schritte, string datei = null, params DialogResult[] antworten)
        {
            Exception fehler = null;
            var offen = new Queue<DialogResult>(antworten);
            bool fertig = false;
            // Mono's file dialog opens in the last folder it used, else on the desktop; where neither exists it stops on an error box.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            var thread = new Thread(() =>
            {
                var form = new ConfiguratorForm(konfiguration);
                var control = form.Controls.OfType<ConfigControl>().Single();
                // A WinForms timer ticks on the thread running the message loop, also while a
                // modal dialog runs its own loop, so its handler can reach the dialogs directly.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms first, because setting DialogResult closes a
                    // dialog and changes OpenForms during the loop.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                    {
                        // A visible dialog holding a ComboBox of exactly that type with empty text
                        // is taken for a file dialog; the exact type check leaves out classes
                        // derived from ComboBox. The path goes in and the Save or Open button is
                        // clicked.
                        var feld = Alle(dialog).FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.Text == "");
                        if (feld != null)
                        {
                            feld.Text = datei;
                            Alle(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                        }
                        else if (dialog is ConfiguratorNote)
                        {
                            // cEShowNote is ticked before OK; the first test expects the note only
                            // once over two sessions.
                            _hinweise++;
                            ((DevExpress.XtraEditors.CheckEdit)Alle(dialog).Single(c => c.Name == "cEShowNote")).Checked = true;
                            dialog.DialogResult = DialogResult.OK;
                        }
                        else
                            dialog.DialogResult = offen.Count > 0 ? offen.Dequeue() : DialogResult.No;
                    }
                    // Closing goes through the message loop, outside this tick, so that the closing question is answered
                    // by a later tick; a question that keeps the window open is asked again.
                    if (fertig && form.Visible && !Application.OpenForms.Cast<Form>().Any(f => f != form && f.Visible))
                    {
                        // fertig is cleared so that later ticks post no second Close while one is
                        // queued. The posted action sets it again when the form is still visible
                        // after Close, which lets a following tick retry.
                        fertig = false;
                        form.BeginInvoke(new Action(() =>
                        {
                            form.Close();
                            fertig = form.Visible;
                        }));
                    }
                };
                // Shown fires once the form is on screen and its loop runs. fertig is set even
                // after an exception, so the form still closes and the thread ends.
                form.Shown += (s, e) =>
                {
                    try
                    {
                        control.Select();
                        schritte(control);
                    }
                    catch (Exception ex) { fehler = ex; }
                    fertig = true;
                };
                timer.Start();
                // Run blocks until the form closes; only then is the timer stopped.
                Application.Run(form);
                timer.Stop();
            });
            // WinForms forms and the file dialogs need a single-threaded apartment, which has to
            // be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // The steps' exception, failed assertions included, is rethrown here so the test fails
            // on its own thread.
            if (fehler != null)
                throw fehler;
        }

        /// <summary>
        /// Depth first, each control followed by all its descendants: a panel holding a button
        /// yields the panel, then the button.
        /// </summary>
        private static IEnumerable<Control> Alle(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Alle(c)));
        }

        private static T Feld<T>(ConfigControl control, string name) where T : Control
        {
            // Searches all nested controls; Single throws when no control or several carry the
            // name, and the cast throws on a wrong type.
            return (T)control.Controls.Find(name, true).Single();
        }

        /// <summary>A user's click on the node's check box.</summary>
        private static void Klicken(TreeListNode node)
        {
            // The tests read node.Checked afterwards: toggling one child of root 2 also clears the
            // root's own Checked.
            node.View.Checked = !node.View.Checked;
        }

        private static List<TreeListNode> Wurzeln(ConfigControl control)
        {
            return Feld<TreeList>(control, "auswertungsTreeList").Nodes.Cast<TreeListNode>().ToList();
        }

        private static DevExpress.XtraBars.BarItem Eintrag(ConfigControl control, string name)
        {
            // Reads a private instance field by name through reflection; an unknown name makes
            // GetField return null and GetValue throw.
            return (DevExpress.XtraBars.BarItem)typeof(ConfigControl).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(control);
        }

        private static TreeListNode Position(ConfigControl control, int auswertung, int position)
        {
            // auswertung indexes the root reports, position the children of that root; ElementAt
            // throws past the end.
            return Wurzeln(control)[auswertung].Nodes.Cast<TreeListNode>().ElementAt(position);
        }

        /// <summary>
        /// No save is clicked, yet the second session shows the first one's changes: root 2's
        /// second child stays off and with it the root, root 3's children stay off, root 4 stays
        /// on. The note appears only in the first session.
        /// </summary>
        [Fact]
        public void CheckingAReportStoresItAtOnceAndTheNextOpenShowsIt()
        {
            ModelTests.FreshData();
            _hinweise = 0;
            Im(Konfiguration(), control =>
            {
                Assert.Equal("Auf einen Blick", Wurzeln(control)[0].GetValue("Auswertungen"));
                Assert.True(Wurzeln(control)[2].Checked);
                Klicken(Position(control, 2, 1));
                Assert.False(Wurzeln(control)[2].Checked);
                Klicken(Wurzeln(control)[3]);
                Assert.All(Wurzeln(control)[3].Nodes.Cast<TreeListNode>(), n => Assert.False(n.Checked));
            });

            Im(Konfiguration(), control =>
            {
                Assert.Equal(new[] { true, false, true }, Wurzeln(control)[2].Nodes.Cast<TreeListNode>().Take(3).Select(n => n.Checked));
                Assert.False(Wurzeln(control)[2].Checked);
                Assert.All(Wurzeln(control)[3].Nodes.Cast<TreeListNode>(), n => Assert.False(n.Checked));
                Assert.True(Wurzeln(control)[4].Checked);
            });
            Assert.Equal(1, _hinweise);
        }

        /// <summary>
        /// Focusing a position loads it into the editor fields. Text typed into rTBCustomizeName
        /// renames the node at once, and the save bar button stores it. In the second session the
        /// reset button brings back the position's own name.
        /// </summary>
        [Fact]
        public void ARenamedPositionIsSavedAndResetToItsName()
        {
            ModelTests.FreshData();
            Im(Konfiguration(), control =>
            {
                Feld<TreeList>(control, "auswertungsTreeList").FocusedNode = Position(control, 1, 2);
                Assert.Equal("49", Feld<Control>(control, "tEPositionsnummer").Text);
                Feld<RichTextBox>(control, "rTBCustomizeName").Text = "Rohgewinn";
                Assert.Equal("Rohgewinn", Position(control, 1, 2).GetValue("Auswertungen"));
                Eintrag(control, "speichernBarButton").PerformClick();
            });

            Im(Konfiguration(), control =>
            {
                Assert.Equal("Rohgewinn", Position(control, 1, 2).GetValue("Auswertungen"));
                Feld<TreeList>(control, "auswertungsTreeList").FocusedNode = Position(control, 1, 2);
                ((DevExpress.XtraEditors.SimpleButton)Feld<Control>(control, "sBResetCustomizeName")).PerformClick();
                Assert.Equal("= Rohertrag", Position(control, 1, 2).GetValue("Auswertungen"));
            }, null, DialogResult.No);
        }

        /// <summary>
        /// Unchecking root 2 drops its reports from the preview file. The text of the WebView2's
        /// first child control shows that the page loads that file through a relative datarequest
        /// path.
        /// </summary>
        [Fact]
        public void PreviewWritesAndShowsOnlyTheChosenReports()
        {
            var ordner = ModelTests.FreshData();
            Im(Konfiguration(), control =>
            {
                Klicken(Wurzeln(control)[2]);
                Eintrag(control, "vorschau").PerformClick();

                // Exactly one preview file may exist under the data folder; its Data.Auswertungen
                // array lists the reports by Name.
                var datei = Directory.GetFiles(ordner, "*mor.json", SearchOption.AllDirectories).Single();
                var auswertungen = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(datei))["Data"]["Auswertungen"].Select(a => (string)a["Name"]).ToList();
                Assert.Contains("Erfolgsrechnung", auswertungen);
                Assert.DoesNotContain("Erträge im Detail", auswertungen);
                var anzeige = Alle(control).OfType<Microsoft.Web.WebView2.WinForms.WebView2>().Single().Controls[0].Text;
                Assert.Contains("datarequest=../../../../Daten/OnlineReport/mor.json", anzeige);
                Assert.Contains("\"Name\":\"Auf einen Blick\"", anzeige);
            });
        }

        /// <summary>
        /// The first session unchecks position 0 of root 2 and renames position 2 of root 1, then
        /// exports, and the file dialog gets csv. The exported line for the unchecked position
        /// carries "False" before its name.
        /// </summary>
        [Fact]
        public void ExportedSettingsImportIntoAnotherDataSet()
        {
            var csv = Path.Combine(ModelTests.FreshData(), "Einstellung.csv");
            Im(Konfiguration(), control =>
            {
                Klicken(Position(control, 2, 0));
                Feld<TreeList>(control, "auswertungsTreeList").FocusedNode = Position(control, 1, 2);
                Feld<RichTextBox>(control, "rTBCustomizeName").Text = "Rohgewinn";
                Eintrag(control, "dropExportCSV").PerformClick();
            }, csv, DialogResult.No);
            Assert.Contains(";False;Umsatzerlöse;", File.ReadAllText(csv));

            // The import session runs after FreshData is called again, and its file dialog opens
            // the same csv; the checks then expect the exported states and name.
            ModelTests.FreshData();
            Im(Konfiguration(), control =>
            {
                Eintrag(control, "bbImportCSV").PerformClick();
                Assert.False(Position(control, 2, 0).Checked);
                Assert.True(Position(control, 2, 1).Checked);
                Assert.Equal("Rohgewinn", Position(control, 1, 2).GetValue("Auswertungen"));
            }, csv, DialogResult.No);
        }

        /// <summary>
        /// Switching the profile leaves unsaved changes, so closing asks a question. Cancel keeps
        /// the window open, the next close asks again, and Yes saves and closes.
        /// </summary>
        [Fact]
        public void ClosingWithUnsavedChangesAsksAndSavesOnYes()
        {
            ModelTests.FreshData();
            var fenster = 0;
            Im(Konfiguration(), control =>
            {
                var profil = (DevExpress.XtraEditors.ComboBoxEdit)Feld<Control>(control, "comboBoxEditProfile");
                Assert.Equal("Bilanzversion mit Entnahmen", profil.Text);
                profil.SelectedItem = profil.Properties.Items.Cast<Profile>().Single(p => p.Name == "Bilanzversion ohne Entnahmen");
                Assert.False(Wurzeln(control)[5].Checked);
                // Counting FormClosed shows the form closed just once, so the Cancel answer did
                // not close it.
                control.ParentForm.FormClosed += (s, e) => fenster++;
            }, null, DialogResult.Cancel, DialogResult.Yes);
            Assert.Equal(1, fenster);

            Im(Konfiguration(), control =>
            {
                Assert.Equal("Bilanzversion ohne Entnahmen", Feld<Control>(control, "comboBoxEditProfile").Text);
                // The saved profile comes back on reopening, and root 5 keeps its unchecked state
                // under it.
                Assert.False(Wurzeln(control)[5].Checked);
            });
        }
    }
}
