/*
 * Shows a fixed-size, topmost message dialog whose layout depends on the chosen mode. The
 * constructor fills the label and the checkbox, then shows or hides the buttons and icons. The
 * caller shows the form, reads DialogResult, and can afterwards read the checkbox through
 * GetCheckNotShowNextTime. OK mode offers one button plus the checkbox; YesNo mode offers two
 * buttons and hides the checkbox.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Business.Beratung.VisualReports.Popups
{
    public partial class Hinweisdialog : System.Windows.Forms.Form
    {
        public enum hinweisButton
        {
            Ok,
            YesNo
        }


        public Hinweisdialog(string text, bool checkState, hinweisButton hinweisButton)
        {
            InitializeComponent();

            this.CEShowNextTime.Checked = checkState;
            this.LCHinweis.Text = text;

            // A value outside both cases keeps the designer layout: both buttons and the checkbox
            // visible, and the info icon shown.
            switch (hinweisButton)
            {
                case hinweisButton.Ok:
                    this.sBOk.Text = "OK";
                    this.sBOk.Visible = true;

                    this.CEShowNextTime.Visible = true;

                    this.sBCancel.Visible = false;

                    this.pEIcon.Visible = true;
                    this.pEIconQuestion.Visible = false;
                    break;

                case hinweisButton.YesNo:
                    this.sBOk.Text = "Ja";
                    this.sBOk.Visible = true;

                    this.sBCancel.Text = "Nein";
                    this.sBCancel.Visible = true;

                    // Hidden in this mode, so GetCheckNotShowNextTime returns the checkState
                    // passed in.
                    this.CEShowNextTime.Visible = false;

                    this.pEIcon.Visible = false;
                    this.pEIconQuestion.Visible = true;
                    break;
            }
        }


        /// <summary>
        /// Return CheckState if User has set Dont Show This Dialog Anymore
        /// </summary>
        /// <returns>state of check element</returns>
        public bool GetCheckNotShowNextTime()
        {
            return this.CEShowNextTime.Checked;
        }

        /// <summary>
        /// Metode to handle action on Button OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sBOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Metode to handle action on Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sBCancel_Click(object sender, EventArgs e)
        {
            // Callers see No for this button; the "Ja" button yields OK, and closing through the
            // title bar yields Cancel.
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
