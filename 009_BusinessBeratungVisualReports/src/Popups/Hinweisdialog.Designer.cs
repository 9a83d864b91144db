namespace Business.Beratung.VisualReports.Popups
{
    partial class Hinweisdialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hinweisdialog));
            this.CEShowNextTime = new DevExpress.XtraEditors.CheckEdit();
            this.LCHinweis = new DevExpress.XtraEditors.LabelControl();
            this.sBOk = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pEIcon = new DevExpress.XtraEditors.PictureEdit();
            this.sBCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pEIconQuestion = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.CEShowNextTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEIconQuestion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CEShowNextTime
            // 
            this.CEShowNextTime.Location = new System.Drawing.Point(12, 104);
            this.CEShowNextTime.Name = "CEShowNextTime";
            this.CEShowNextTime.Properties.Caption = "Diesen Hinweis nicht mehr anzeigen.";
            this.CEShowNextTime.Size = new System.Drawing.Size(198, 19);
            this.CEShowNextTime.TabIndex = 0;
            // 
            // LCHinweis
            // 
            this.LCHinweis.Appearance.Options.UseTextOptions = true;
            this.LCHinweis.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LCHinweis.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.LCHinweis.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LCHinweis.Location = new System.Drawing.Point(71, 12);
            this.LCHinweis.Name = "LCHinweis";
            this.LCHinweis.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.LCHinweis.Size = new System.Drawing.Size(371, 84);
            this.LCHinweis.TabIndex = 4;
            // 
            // sBOk
            // 
            this.sBOk.Location = new System.Drawing.Point(367, 102);
            this.sBOk.Name = "sBOk";
            this.sBOk.Size = new System.Drawing.Size(75, 23);
            this.sBOk.TabIndex = 2;
            this.sBOk.Text = "OK";
            this.sBOk.Click += new System.EventHandler(this.sBOk_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pEIcon
            // 
            this.pEIcon.EditValue = resources.GetObject("pEIcon.EditValue");
            this.pEIcon.Location = new System.Drawing.Point(12, 28);
            this.pEIcon.Name = "pEIcon";
            this.pEIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pEIcon.Properties.Appearance.Options.UseBackColor = true;
            this.pEIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pEIcon.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pEIcon.Size = new System.Drawing.Size(53, 53);
            this.pEIcon.TabIndex = 7;
            // 
            // sBCancel
            // 
            this.sBCancel.Location = new System.Drawing.Point(286, 102);
            this.sBCancel.Name = "sBCancel";
            this.sBCancel.Size = new System.Drawing.Size(75, 23);
            this.sBCancel.TabIndex = 1;
            this.sBCancel.Text = "Abbrechen";
            this.sBCancel.Click += new System.EventHandler(this.sBCancel_Click);
            // 
            // pEIconQuestion
            // 
            this.pEIconQuestion.EditValue = resources.GetObject("pEIconQuestion.EditValue");
            this.pEIconQuestion.Location = new System.Drawing.Point(12, 28);
            this.pEIconQuestion.Name = "pEIconQuestion";
            this.pEIconQuestion.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pEIconQuestion.Properties.Appearance.Options.UseBackColor = true;
            this.pEIconQuestion.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pEIconQuestion.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pEIconQuestion.Size = new System.Drawing.Size(53, 53);
            this.pEIconQuestion.TabIndex = 8;
            this.pEIconQuestion.Visible = false;
            // 
            // Hinweisdialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 137);
            this.Controls.Add(this.pEIconQuestion);
            this.Controls.Add(this.sBCancel);
            this.Controls.Add(this.pEIcon);
            this.Controls.Add(this.LCHinweis);
            this.Controls.Add(this.sBOk);
            this.Controls.Add(this.CEShowNextTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Hinweisdialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hinweis";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.CEShowNextTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEIconQuestion.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.CheckEdit CEShowNextTime;
        private DevExpress.XtraEditors.LabelControl LCHinweis;
        private DevExpress.XtraEditors.SimpleButton sBOk;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.PictureEdit pEIcon;
        private DevExpress.XtraEditors.SimpleButton sBCancel;
        private DevExpress.XtraEditors.PictureEdit pEIconQuestion;
    }
}
