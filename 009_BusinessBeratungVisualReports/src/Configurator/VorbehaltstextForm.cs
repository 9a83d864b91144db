/*
 * A dialog with two multiline text boxes, prefilled from the constructor, for the office text and
 * the client text. When shown with ShowDialog, OK and Abbrechen close it with DialogResult.OK or
 * Cancel. The caller then reads the edited texts through the two getters.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Business.Beratung.VisualReports.Configurator
{
    /// <summary>
    /// Bearbeitet den Vorbehaltstext: den Text der Kanzlei und, davor, einen eigenen Text des Mandanten.
    /// </summary>
    public class VorbehaltstextForm : Form
    {
        private readonly TextBox _kanzleiText = new TextBox { Multiline = true, Dock = DockStyle.Fill };
        private readonly TextBox _mandantText = new TextBox { Multiline = true, Dock = DockStyle.Fill };

        public VorbehaltstextForm(string kanzleiText, string mandantText, bool dorrinex)
        {
            Text = "Vorbehaltstext";
            ClientSize = new Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;
            _kanzleiText.Text = kanzleiText;
            _mandantText.Text = mandantText;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            // With right-to-left flow the first button added sits at the right edge, so Abbrechen
            // ends up rightmost and OK to its left.
            var tasten = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            tasten.Controls.Add(abbrechen);
            tasten.Controls.Add(ok);
            // The four controls fill the single column row by row: label, office text, label,
            // client text.
            var felder = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 4, ColumnCount = 1 };
            felder.Controls.Add(new Label { Text = "Vorbehaltstext der Kanzlei", AutoSize = true });
            felder.Controls.Add(_kanzleiText);
            felder.Controls.Add(new Label { Text = "Vorbehaltstext des Mandanten", AutoSize = true });
            felder.Controls.Add(_mandantText);
            Controls.Add(felder);
            // The button bar is added after the fill panel because WinForms docks the last-added
            // control first, so the fields take only the space above the buttons.
            Controls.Add(tasten);
            // Enter triggers OK and Escape triggers Abbrechen, and each closes the dialog with its
            // DialogResult.
            AcceptButton = ok;
            CancelButton = abbrechen;
        }

        public string GetKanzleiText()
        {
            return _kanzleiText.Text;
        }

        public string GetMandantText()
        {
            return _mandantText.Text;
        }
    }
}
