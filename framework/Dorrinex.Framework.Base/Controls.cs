using System.ComponentModel;

namespace Dorrinex.Framework.Base
{
    /// <summary>
    /// Wie der Host eine Ansicht schließt: mit Speichern der übergeordneten Ansicht oder ohne.
    /// </summary>
    public enum SaveMode
    {
        None,
        Save,
        Discard
    }

    /// <summary>
    /// Eine Ansicht, die der Host aufbaut (<see cref="BuildUp"/>), vor dem Schließen fragt (<see cref="CanClose"/>) und abbaut (<see cref="TearDown"/>).
    /// </summary>
    public interface ISupportControlNotification
    {
        void BuildUp();

        bool CanClose(SaveMode parentSaveMode);

        void TearDown();
    }

    /// <summary>
    /// Basis der Controller der Ansichten.
    /// </summary>
    public abstract class ControllerBase
    {
        /// <summary>
        /// True, wenn der Controller im Designer läuft (kein Host, keine Daten).
        /// </summary>
        public bool IsDesignTime
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }
}
