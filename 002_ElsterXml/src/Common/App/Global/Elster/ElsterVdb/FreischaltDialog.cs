/*
 * Shows one grid row per application, with its client number and name, and lets the user enter the
 * authorisation ID and code that unlock it. Rows are added in list order and cannot be added or
 * deleted, so row i always belongs to application i, and the click handler relies on that. On
 * confirm, pending edits are committed first. Then applications signed with more than one
 * certificate are refused, and every row is checked for both values. Only if all checks pass are
 * the trimmed values written back into the caller's objects.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WeldeVia.Definitions;
using Common.App.Global.Elster.ElsterVdb.Properties;

namespace Common.App.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Erfasst zu jedem Antrag die VollmachtID und den Vollmachtcode, die das Finanzamt zur Freischaltung mitgeteilt hat.
    /// Mit OK werden sie in die Anträge übernommen.
    /// </summary>
    public class FreischaltDialog : XtraForm
    {
        /// <summary>
        /// The caller's own list: the entered values are written into these objects, not into
        /// copies.
        /// </summary>
        private readonly List<IVollmacht> _Antraege;
        private readonly DataGridView gridFreischaltung;
        private readonly SimpleButton simpleButton1;

        public FreischaltDialog(List<IVollmacht> antraege)
        {
            _Antraege = antraege;
            Text = "Recht freischalten";
            Width = 620;
            Height = 260;
            StartPosition = FormStartPosition.CenterScreen;

            // With adding and deleting rows turned off, the grid keeps exactly one row per
            // application, so grid and list indexes stay aligned.
            gridFreischaltung = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            gridFreischaltung.Columns.Add("Mandant", "Mandant");
            gridFreischaltung.Columns.Add("Name", "Name");
            gridFreischaltung.Columns.Add("VollmachtID", "VollmachtID");
            gridFreischaltung.Columns.Add("Vollmachtcode", "Vollmachtcode");
            gridFreischaltung.Columns["Mandant"].ReadOnly = true;
            gridFreischaltung.Columns["Name"].ReadOnly = true;
            // The editable columns start with the application's current AntragsId and
            // Freischaltcode. A firm shows its company name, a person shows "Name, Vorname".
            foreach (var antrag in antraege)
                gridFreischaltung.Rows.Add(antrag.MandantNr, antrag.IsKanzlei ? antrag.Firmenname : antrag.Name + ", " + antrag.Vorname, antrag.AntragsId, antrag.Freischaltcode);

            simpleButton1 = new SimpleButton { Text = "Freischalten", Dock = DockStyle.Right, Width = 110 };
            simpleButton1.Click += simpleButton1_Click;
            var abbruch = new SimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 110 };
            var unten = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            unten.Controls.Add(simpleButton1);
            unten.Controls.Add(abbruch);
            // The bottom panel is added last and is therefore docked first, so the filling grid
            // takes only the space above it.
            Controls.Add(gridFreischaltung);
            Controls.Add(unten);
            CancelButton = abbruch;
        }

        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            // Commits a cell that is still being edited; otherwise its typed text would not yet be
            // in Value.
            gridFreischaltung.EndEdit();
            // Eine Freischaltung geht mit einem Zertifikat: Anträge verschiedener Zertifikate werden nicht gemeinsam freigeschaltet.
            if (_Antraege.Select(a => a.CertGuid).Where(c => !string.IsNullOrEmpty(c)).Distinct().Count() > 1)
            {
                MessageBox.Show(Resources.FreischaltDialog_simpleButton1_Click_Die_Anträge_wurden_mit_verschiedenen_Zertifikaten_gestellt, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // All rows are checked before any is written, so one missing value leaves every
            // application unchanged. A cell whose value is not a string counts as missing.
            for (int i = 0; i < _Antraege.Count; i++)
            {
                var vollmachtId = gridFreischaltung.Rows[i].Cells["VollmachtID"].Value as string;
                var vollmachtcode = gridFreischaltung.Rows[i].Cells["Vollmachtcode"].Value as string;
                if (string.IsNullOrWhiteSpace(vollmachtId) || string.IsNullOrWhiteSpace(vollmachtcode))
                {
                    MessageBox.Show("Bitte VollmachtID und Vollmachtcode für jeden Antrag eingeben.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            for (int i = 0; i < _Antraege.Count; i++)
            {
                _Antraege[i].AntragsId = ((string)gridFreischaltung.Rows[i].Cells["VollmachtID"].Value).Trim();
                _Antraege[i].Freischaltcode = ((string)gridFreischaltung.Rows[i].Cells["Vollmachtcode"].Value).Trim();
            }
            // Closes the modal dialog with OK only after every application has received its
            // values.
            DialogResult = DialogResult.OK;
        }
    }
}
