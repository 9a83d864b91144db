namespace Business.Beratung.VisualReports.Configurator
{
    partial class ConfiguratorForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguratorForm));
            this.configControl1 = new ConfigControl();
            this.SuspendLayout();
            // 
            // configControl1
            // 
            this.configControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configControl1.Location = new System.Drawing.Point(0, 0);
            this.configControl1.Name = "configControl1";
            this.configControl1.Size = new System.Drawing.Size(1466, 827);
            this.configControl1.TabIndex = 0;
            // 
            // ConfiguratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1466, 827);
            this.Controls.Add(this.configControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "ConfiguratorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mobile Report Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Configurator_FormClosing);
            this.ResumeLayout(false);
        }

        private ConfigControl configControl1;
    }
}
