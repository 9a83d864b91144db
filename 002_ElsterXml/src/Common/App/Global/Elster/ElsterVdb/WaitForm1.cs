/*
 * A small wait form filled by one progress panel. SetCaption passes the caption to the base form
 * and also shows it on the panel, while the panel's description keeps its initial text.
 */
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace Common.App.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Das Wartefenster während des DIVA-Belegabrufs; der Text folgt <c>SetWaitFormCaption</c>.
    /// </summary>
    public class WaitForm1 : WaitForm
    {
        private readonly ProgressPanel progressPanel1 = new ProgressPanel { Dock = DockStyle.Fill, Caption = "Bitte warten", Description = "Laden ..." };

        public WaitForm1()
        {
            Width = 280;
            Height = 90;
            Controls.Add(progressPanel1);
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            progressPanel1.Caption = caption;
        }
    }
}
