/*
 * A small modal hint dialog that is not resizable, minimizable or maximizable. The OK button only
 * closes it, and the caller reads the "don't show again" check box afterwards through
 * GetCheckNotShow.
 */
using System;
using System.Windows.Forms;

namespace Business.Beratung.VisualReports.Configurator
{
    public partial class ConfiguratorNote : Form
    {
        public ConfiguratorNote()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this text replaces the label text loaded from
            // resources.
            SetText();
        }

        private void SetText()
        {
            lCHinweis.Text = "Bitte beachten Sie,"+ System.Environment.NewLine +"mit dem neuen Mobile Reports Konfigurator können Sie neben den bekannten Upload - und Profileinstellungen nun auch den Auswertungsumfang für Ihren Mandanten individuell zusammenstellen."+
                System.Environment.NewLine + "Nach dem Speichern Ihrer Konfiguration können Sie die Mobilen Reports wie bisher über \"Mobile Reports bereitstellen\" an DORRINEX OneClick hochladen";
        }

        /// <summary>
        /// Reads the check box state. It stays valid after the form is closed, as long as the form
        /// has not been disposed.
        /// </summary>
        public bool GetCheckNotShow()
        {
            return cEShowNote.Checked;
        }

        private void sBOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
