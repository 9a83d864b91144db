/*
 * Hosts one configuration control that fills the form, and picks its mode by how the form is
 * created. A monthly report configuration opens the configurator or a preview, an annual
 * presentation opens its preview, and the static factory loads an existing file. Closing is
 * decided by the control.
 */
using System.Windows.Forms;
using WeldeVia.Definitions;
using Business.Beratung.VisualReports.Model;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;

namespace Business.Beratung.VisualReports.Configurator
{
    public partial class ConfiguratorForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Kept private so that only the existing-file factory can build a form without first
        /// setting a mode.
        /// </summary>
        private ConfiguratorForm()
        {
            this.InitializeComponent();
        }

        public ConfiguratorForm(MRConfiguration configuration, IBOLibrary connection = null, bool onlyPreview = false)
        {
            this.InitializeComponent();
            this.Initialize(configuration, connection, onlyPreview);
        }

        public ConfiguratorForm(JahresabschlussPraesentation jahresabschlussPraesentation)
        {
            this.InitializeComponent();
            this.Initialize(jahresabschlussPraesentation);
        }

        public static ConfiguratorForm CreateForExistingFile(string file)
        {
            ConfiguratorForm result = new ConfiguratorForm();
            result.configControl1.Text = string.Empty;
            result.configControl1.CreateForExistingFile(file);
            return result;
        }

        public void DeleteGeneratedFile()
        {
            this.configControl1.DeleteGeneratedFile();
        }

        private void Initialize(JahresabschlussPraesentation jahresabschluss)
        {
            if (jahresabschluss != null)
            {
                this.Text = string.Empty;

                this.configControl1.CreateJaPPreview(jahresabschluss);
            }
        }

        private void Initialize(MRConfiguration configuration, IBOLibrary connection, bool onlyPreview)
        {
           // When the configuration is null, the control is left untouched and the form keeps its
           // designer title.
           if (configuration != null)
            {
                // Preview mode clears the caption; configure mode uses the German title.
                this.Text = onlyPreview == false ?  "Mobile Report Konfigurator" : string.Empty;
                
                this.configControl1.SetConfiguration(configuration, ConfigControl.MobileReportView.configure, connection, onlyPreview);
            }
        }

        private void Configurator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when the control reports Cancel, so any other result lets
            // the form close.
            e.Cancel = this.configControl1.CloseConfiguration() == DialogResult.Cancel;
        }
    }
}
