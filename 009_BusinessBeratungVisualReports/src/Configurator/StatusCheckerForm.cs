using System.Linq;
using System.Windows.Forms;
using Business.Beratung.VisualReports.Model;

namespace Business.Beratung.VisualReports.Configurator
{
    /// <summary>
    /// Zeigt den gespeicherten Stand der Metadaten des Mandanten (Variante, Hochrechnung, Vorbehaltstext, Hinweise),
    /// eine Zeile je Eigenschaft, nur zum Lesen.
    /// </summary>
    public class StatusCheckerForm : Form
    {
        public StatusCheckerForm(Metadata metadata)
        {
            Text = "Status";
            Width = 480;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            var liste = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            liste.Columns.Add("Eigenschaft", 200);
            liste.Columns.Add("Wert", 250);
            if (metadata != null)
            {
                liste.Items.AddRange(metadata.GetType().GetProperties()
                    .Select(p => new ListViewItem(new[] { p.Name, (p.GetValue(metadata) ?? "").ToString() })).ToArray());
            }
            Controls.Add(liste);
        }
    }
}
