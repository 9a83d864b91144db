using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Common.App.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Zeigt eine Liste von Meldungen (Fehler einer ELSTER-Aktion, Systemmeldungen) unter einem Titel.
    /// </summary>
    public class FehlerDialog : XtraForm
    {
        public FehlerDialog(string titel, IList<string> meldungen)
        {
            Text = titel;
            Width = 640;
            Height = 360;
            StartPosition = FormStartPosition.CenterScreen;
            // Eine Meldung kann mehrzeilig sein (Ordnungsbegriff, Fehlertext, XML): Leerzeile zwischen den Meldungen.
            var liste = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Text = string.Join("\r\n\r\n", meldungen).Replace("\r\n", "\n").Replace("\n", "\r\n") };
            var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
            var unten = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            unten.Controls.Add(ok);
            Controls.Add(liste);
            Controls.Add(unten);
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
