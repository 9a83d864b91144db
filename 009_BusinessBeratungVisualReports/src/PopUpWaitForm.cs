/*
 * A DevExpress WaitForm subclass whose caption and description setters pass the text to the base
 * class and also onto the progress panel built in InitializeComponent. ProcessCommand checks for
 * its own Topmost command before handing every command to the base class, and the hide button
 * minimizes the window instead of closing it.
 */
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace Business.Beratung.VisualReports
{
    internal partial class PopUpWaitForm : WaitForm
    {
        public enum WaitFormCommand
        {
            Topmost = 0
        }

        /// <summary>
        /// Set to true by cancel_Click; nothing in this class resets it.
        /// </summary>
        public bool cancelCommand { get; private set; }

        public PopUpWaitForm()
        {
            InitializeComponent();
            this.progressPanel1.AutoHeight = true;
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            this.progressPanel1.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            this.progressPanel1.Description = description;
        }

        public void SetTopMost(object topMost) //не могу передать MessageWindowInfo
        {
            //базовый класс не рассчитан на передачу таких параметров
        }

        public override void ProcessCommand(System.Enum cmd, object arg)
        {
            // The type check comes first, so a command of another enum type whose value is 0 is
            // neither cast to WaitFormCommand nor treated as Topmost.
            if (cmd is WaitFormCommand && (WaitFormCommand)cmd == WaitFormCommand.Topmost)
                SetTopMost(arg);
            base.ProcessCommand(cmd, arg);
        }

        private void hide_Click(object sender, System.EventArgs e)
        {
            // Minimizing keeps the form alive, so later caption or description updates still reach
            // it.
            this.WindowState = FormWindowState.Minimized;
        }
        private void cancel_Click(object sender, System.EventArgs e)
        {
            cancelCommand = true;
        }
    }
}
