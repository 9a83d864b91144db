namespace Business.Beratung.VisualReports
{
    using DevExpress.XtraSplashScreen;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Wraps a DevExpress SplashScreenManager that shows PopUpWaitForm, one wait form per instance
    /// at a time. Caption, Description, Location, fade and TopMost are read only when ShowWaitForm
    /// creates the manager.
    /// </summary>
    public class WaitFormManager
    {
        /// <summary>
        /// Null whenever no wait form is shown. SetDescription and SetCaption then do nothing;
        /// SetTopMost dereferences it, so call it only between ShowWaitForm and CloseWaitForm.
        /// </summary>
        private SplashScreenManager _splashScreenManager;

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>
        /// The caption.
        /// </value>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>
        /// The location.
        /// </value>
        public Point Location { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use fade in].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use fade in]; otherwise, <c>false</c>.
        /// </value>
        public bool UseFadeIn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use fade out].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use fade out]; otherwise, <c>false</c>.
        /// </value>
        public bool UseFadeOut { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [topmost].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [topmost]; otherwise, <c>false</c>.
        /// </value>
        public bool TopMost { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitFormManager"/> class.
        /// </summary>
        public WaitFormManager()
        {
            Description = "Daten werden aktualisiert.";
            Caption = "Bitte warten ...";
            // Computed once, from the primary screen as it is when this constructor runs.
            Location = GetDefaultLocation();
            UseFadeIn = true;
            UseFadeOut = true;
        }

        /// <summary>
        /// Shows the wait form.
        /// </summary>
        public void ShowWaitForm()
        {
            // A second call while the form is shown does nothing, and property changes made after
            // showing are not applied. Use SetCaption or SetDescription for those.
            if (_splashScreenManager == null)
            {
                // No parent form is given. The Manual start position makes the splash use
                // Location.
                _splashScreenManager = new SplashScreenManager(null, typeof(PopUpWaitForm), UseFadeIn, UseFadeOut, SplashFormStartPosition.Manual, Location);
                _splashScreenManager.ShowWaitForm();
                // Text is pushed after ShowWaitForm, so the form is already up when it changes.
                _splashScreenManager.SetWaitFormDescription(Description);
                _splashScreenManager.SetWaitFormCaption(Caption);
                // Sent as a command to the already shown form, which is why it runs after
                // ShowWaitForm.
                SetTopMost(TopMost);


            }
        }

        /// <summary>
        /// Closes the wait form.
        /// </summary>
        public void CloseWaitForm()
        {
            if (_splashScreenManager != null)
            {
                // Close comes before Dispose. Resetting to null lets a later ShowWaitForm build a
                // fresh manager.
                _splashScreenManager.CloseWaitForm();
                _splashScreenManager.Dispose();
                _splashScreenManager = null;
            }
        }

        /// <summary>
        /// Gets the wait form dimensions.
        /// </summary>
        /// <returns></returns>
        public static Size GetWaitFormSize()
        {
            // Builds a throwaway form only to read its designed size, then disposes it.
            using (var tmp = new PopUpWaitForm())
            {
                return tmp.Size;
            }
        }

        /// <summary>
        /// Gets the default location.
        /// </summary>
        /// <returns></returns>
        private static Point GetDefaultLocation()
        {
            // Example: a 1920x1040 working area with a 250x80 form gives a centre of (960, 520)
            // and a location of (835, 480). Only Width and Height of the working area are used.
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width / 2;
            int screenHeight = Screen.PrimaryScreen.WorkingArea.Height / 2;
            Size waitFormSize = GetWaitFormSize();
            return new Point(screenWidth - waitFormSize.Width / 2, screenHeight - waitFormSize.Height / 2);
        }

        /// <summary>
        /// Sets the description.
        /// </summary>
        /// <param name="description">The description.</param>
        public void SetDescription(string description)
        {
            _splashScreenManager?.SetWaitFormDescription(description);
        }

        /// <summary>
        /// Sets the caption.
        /// </summary>
        /// <param name="caption">The caption.</param>
        public void SetCaption(string caption)
        {
            _splashScreenManager?.SetWaitFormCaption(caption);
        }

        /// <summary>
        /// Sets the topmost.
        /// </summary>
        /// <param name="topMost">if set to <c>true</c> [top most].</param>
        public void SetTopMost(bool topMost)
        {
            _splashScreenManager.SendCommand(PopUpWaitForm.WaitFormCommand.Topmost, topMost);
        }
    }
}
