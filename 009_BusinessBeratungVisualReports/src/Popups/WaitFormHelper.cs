using DevExpress.XtraSplashScreen;
using System.Linq;

namespace Business.Beratung.VisualReports.Popups
{
    /// <summary>
    /// Holds one process-wide WaitFormManager in static state, shared by all callers.
    /// </summary>
    public static class WaitFormHelper
    {
        /// <summary>
        /// Set Text of WaitForm Caption from external code
        /// </summary>
        public static string caption { get; set; }

        /// <summary>
        /// Set Text of WaitForm Description from external code
        /// </summary>
        public static string description { get; set; }

        /// <summary>
        /// Get State if Cancel button from WaitFormDialog was clicked from WaitFormDialog
        /// </summary>
        public static bool cancelCommand { get; set; }

        /// <summary>
        ///  Should be used if ShowWaitForm() was called
        /// </summary>
        public static WaitFormManager WaitFormManagerMain;

        /// <summary>
        /// Close WaitFormDialog from external code
        /// </summary>
        public static void CloseWaitForm()
        {
            // The manager instance is kept after closing, so a later ShowWaitForm reuses it.
            if (WaitFormManagerMain != null)
            {
                WaitFormManagerMain.CloseWaitForm();
            }
        }

        /// <summary>
        /// Show WaitFormDialog from external code
        /// </summary>
        public static void ShowWaitForm()
        {
            // Defaults and the static caption and description are applied only when the manager is
            // first created. Empty values are replaced by defaults, which then persist.
            if (WaitFormManagerMain == null)
            {
                WaitFormManagerMain = new WaitFormManager();

                WaitFormManagerMain.TopMost = true;

                if (string.IsNullOrEmpty(caption))
                {
                    caption = "Daten werden aktualisiert.";
                }
                if (string.IsNullOrEmpty(description))
                {
                    description = "\nBitte haben Sie einen Moment Geduld ...";
                }
                WaitFormManagerMain.Caption = caption;
                WaitFormManagerMain.Description = description;

                WaitFormManagerMain.ShowWaitForm();
            }
            else
            {
                // The reused manager keeps the Caption and Description it was created with. Texts
                // changed later via ChangeDescription are not shown again after a reopen.
                WaitFormManagerMain.ShowWaitForm();
            }
        }

        /// <summary>
        /// Get State if Cancel button from WaitFormDialog was clicked from external code
        /// </summary>
        /// <returns>Cancel Waitform was clicked or not.</returns>
        public static bool CancelWaitForm()
        {
            // Returns the flag as last set. This class never resets it.
            return WaitFormHelper.cancelCommand;
        }


        /// <summary>
        /// Change Caption and Description during processing  WaitFormDialog from  external code
        /// </summary>
        /// <param name="inDescription">New description</param>
        /// <param name="inCaption">New caption</param>
        public static void ChangeDescription(string inDescription, string inCaption = null)
        {
            // Does nothing before the first ShowWaitForm. After CloseWaitForm the texts are only
            // stored, because no form is shown.
            if (WaitFormManagerMain != null)
            {
                // Empty input resets the stored default but leaves the text currently shown
                // unchanged.
                if (string.IsNullOrEmpty(inDescription))
                {
                    description = "\nBitte haben Sie einen Moment Geduld ...";
                }
                else
                {
                    description = inDescription;
                    WaitFormManagerMain.SetDescription(description);
                }

                if (string.IsNullOrEmpty(inCaption))
                {
                    caption = "Daten werden aktualisiert.";
                }
                else
                {
                    caption = inCaption;
                    WaitFormManagerMain.SetCaption(caption);
                }
            }
        }
    }
}
