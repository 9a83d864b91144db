namespace Business.Beratung.VisualReports.Configurator
{
    partial class ConfiguratorNote
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguratorNote));
            this.lCHinweis = new DevExpress.XtraEditors.LabelControl();
            this.cEShowNote = new DevExpress.XtraEditors.CheckEdit();
            this.sBOk = new DevExpress.XtraEditors.SimpleButton();
            this.pEIconQuestion = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cEShowNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEIconQuestion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lCHinweis
            // 
            this.lCHinweis.Appearance.Options.UseTextOptions = true;
            this.lCHinweis.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lCHinweis.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lCHinweis.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lCHinweis.Location = new System.Drawing.Point(55, 3);
            this.lCHinweis.Name = "lCHinweis";
            this.lCHinweis.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lCHinweis.Size = new System.Drawing.Size(395, 109);
            this.lCHinweis.TabIndex = 0;
            this.lCHinweis.Text = resources.GetString("lCHinweis.Text");
            // 
            // cEShowNote
            // 
            this.cEShowNote.Location = new System.Drawing.Point(12, 122);
            this.cEShowNote.Name = "cEShowNote";
            this.cEShowNote.Properties.Caption = "Diesen Hinweis nicht mehr anzeigen.";
            this.cEShowNote.Size = new System.Drawing.Size(198, 19);
            this.cEShowNote.TabIndex = 1;
            // 
            // sBOk
            // 
            this.sBOk.Location = new System.Drawing.Point(363, 118);
            this.sBOk.Name = "sBOk";
            this.sBOk.Size = new System.Drawing.Size(75, 23);
            this.sBOk.TabIndex = 3;
            this.sBOk.Text = "OK";
            this.sBOk.Click += new System.EventHandler(this.sBOk_Click);
            // 
            // pEIconQuestion
            // 
            this.pEIconQuestion.EditValue = resources.GetObject("pEIconQuestion.EditValue");
            this.pEIconQuestion.Location = new System.Drawing.Point(2, 32);
            this.pEIconQuestion.Name = "pEIconQuestion";
            this.pEIconQuestion.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pEIconQuestion.Properties.Appearance.Options.UseBackColor = true;
            this.pEIconQuestion.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pEIconQuestion.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pEIconQuestion.Size = new System.Drawing.Size(53, 53);
            this.pEIconQuestion.TabIndex = 9;
            // 
            // ConfiguratorNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 148);
            this.Controls.Add(this.pEIconQuestion);
            this.Controls.Add(this.sBOk);
            this.Controls.Add(this.cEShowNote);
            this.Controls.Add(this.lCHinweis);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfiguratorNote";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hinweis";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.cEShowNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEIconQuestion.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lCHinweis;
        private DevExpress.XtraEditors.CheckEdit cEShowNote;
        private DevExpress.XtraEditors.SimpleButton sBOk;
        private DevExpress.XtraEditors.PictureEdit pEIconQuestion;
    }
}
