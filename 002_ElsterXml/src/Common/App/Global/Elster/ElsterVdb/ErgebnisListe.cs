/*
 * Shows a read-only dialog with one row per retrieved DIVA notice. Each row fills six columns from
 * the DivaBescheid's fields, one metadata entry and the joined attachment names. The dialog only
 * displays data. Closing it with the button, Enter or Escape returns DialogResult.OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WeldeVia.Definitions;

namespace Common.App.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Das Ergebnis eines DIVA-Belegabrufs: je abgeholtem Bescheid Steuerart, Steuernummer, Abhol-Id, Ticket,
    /// Ergebnis der Verarbeitung und die Anhänge.
    /// </summary>
    public class ErgebnisListe : XtraForm
    {
        public ErgebnisListe(IList<DivaBescheid> bescheide)
        {
            // A null list throws here before any control is created. With three notices the title
            // reads "DIVA-Belegabruf: 3 Bescheid(e)".
            Text = "DIVA-Belegabruf: " + bescheide.Count + " Bescheid(e)";
            Width = 760;
            Height = 360;
            StartPosition = FormStartPosition.CenterScreen;
            var liste = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            // Six columns of 120 pixels each add up to 720, which fits inside the 760-pixel form.
            foreach (var spalte in new[] { "Steuerart", "Steuernummer", "Abhol-Id", "Bereitstellungsticket", "Ergebnis", "Anhänge" })
                liste.Columns.Add(spalte, 120);
            foreach (var bescheid in bescheide)
            {
                string steuernummer = null;
                // If the metadata dictionary is null or lacks the key, steuernummer stays null and
                // the cell shows an empty string.
                bescheid.MetaInformationen?.TryGetValue("bescheidsteuernummer", out steuernummer);
                // Attachment names are joined with commas, e.g. two attachments give "a, b"; a
                // null list gives an empty cell.
                var anhaenge = bescheid.Anhaenge == null ? "" : string.Join(", ", bescheid.Anhaenge.Select(a => a.DateiBezeichnung));
                // The array order must match the column order above. The first string becomes the
                // item text and the rest become its subitems.
                liste.Items.Add(new ListViewItem(new[] { bescheid.Steuerart, steuernummer ?? "", bescheid.IdAbholung, bescheid.Bereitstellungsticket, bescheid.ReturnCode.ToString(), anhaenge }));
            }
            var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
            var unten = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            unten.Controls.Add(ok);
            // The filling list is added before the bottom panel, so during docking the panel
            // claims its strip first and the list takes only the remaining space.
            Controls.Add(liste);
            Controls.Add(unten);
            // Both Enter and Escape press the same button, so every way of closing returns OK.
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
