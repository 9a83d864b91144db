/*
 * Shows a modal dialog where the user picks the start of a process period, in one of two modes
 * chosen by the process's IsOnDemand flag. In the normal mode, a year combo is filled from the
 * keys of the start-period dictionary, and changing the year refills the period combo with that
 * year's strings. In on-demand mode, a date editor takes the year combo's place, and OK is
 * accepted only when the date lies within a range read from the dictionary. The caller reads
 * SelectedYear and SelectedStartperiode after the dialog closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
    public class FormStartperiode : XtraForm
    {
        /// <summary>
        /// Maps each year to the period strings offered for it; in on-demand mode key 0 instead
        /// holds the earliest and latest allowed start dates as its first two entries.
        /// </summary>
        private Dictionary<int, List<string>> _startPerioden;
        /// <summary>
        /// Taken from the process's selected start period; it stays 0 when none parses, which makes
        /// FillComboboxJahr select the first year.
        /// </summary>
        private int _currentYear;
        private string _currentStartperiode;
        private bool _IsOnDemandVorgang;
        private DateTime _minStartDateOnDemand;
        private DateTime _maxStartDateOnDemand;

        private IContainer components;
        private LabelControl labelJahr;
        private GroupControl groupControl1;
        private LabelControl labelPeriode;
        private SimpleButton cmdAbbrechen;
        private SimpleButton cmdOk;
        private ComboBoxEdit cboStartperiode;
        private ComboBoxEdit cboJahr;
        private TextEdit txtBezeichnung;
        private DevExpress.XtraEditors.DateEdit dateEditOnDemand;
        private DevExpress.XtraEditors.LabelControl lblOnDemandStartterminInfo;
        private DevExpress.XtraEditors.LabelControl lblOnDemandStartEnd;

        public int SelectedYear
        {
            get
            {
                int year;
                // Returns 0 when nothing is selected or the item is not an integer, as in
                // on-demand mode, where the year combo is hidden and never filled.
                if (!int.TryParse(cboJahr.SelectedItem?.ToString(), out year)) return 0;
                else return year;
            }
        }

        public String SelectedStartperiode
        {
            get
            {
                if (_IsOnDemandVorgang)
                {
                    // Format "d" uses the current culture's short date pattern, so on-demand
                    // callers get a culture-dependent date string rather than a period name.
                    return dateEditOnDemand.DateTime.ToString("d");
                }

                return cboStartperiode.SelectedItem?.ToString();
            }
        }

        internal FormStartperiode(VorgangBeenden vorgang, Dictionary<int, List<string>> startPerioden)
        {
            this.InitializeComponent();

            this._startPerioden = startPerioden;
            DateTime periodStart;

            // The year is known only when the process has a selected start period whose
            // periodStart parses as a date.
            if (vorgang.SelectedStartPeriod != null && DateTime.TryParse(vorgang.SelectedStartPeriod.periodStart, out periodStart))
            {
                this._currentYear = periodStart.Year;
            }
            this._currentStartperiode = vorgang.Startperiode;
            this._IsOnDemandVorgang = vorgang.IsOnDemand;

            this.cmdOk.Click += this.cmdOk_Click;
            if (this._IsOnDemandVorgang)
            {
                // Requires key 0 with at least two entries; an entry that fails to parse leaves
                // its bound at DateTime.MinValue.
                DateTime.TryParse(startPerioden[0][0], out this._minStartDateOnDemand);
                DateTime.TryParse(startPerioden[0][1], out this._maxStartDateOnDemand);

                this.labelJahr.Text = "Startdatum der Vorgangsperiode";
                this.labelPeriode.Visible = false;

                // The date editor takes over the hidden year combo's position and size.
                this.dateEditOnDemand.Size = cboJahr.Size;
                this.dateEditOnDemand.Location = cboJahr.Location;
                this.dateEditOnDemand.Visible = true;
                // An unparsable current start period leaves the editor at its designer default.
                if (DateTime.TryParse(this._currentStartperiode, out DateTime currentStartDateOnDemand))
                {
                    this.dateEditOnDemand.DateTime = currentStartDateOnDemand;
                }

                this.cboJahr.Visible = false;

                this.lblOnDemandStartterminInfo.Location = labelPeriode.Location;
                this.lblOnDemandStartterminInfo.Visible = true;
                this.lblOnDemandStartEnd.Visible = true;
                this.lblOnDemandStartEnd.Left = lblOnDemandStartterminInfo.Left;
                // Places the allowed range 25 pixels below the info label.
                this.lblOnDemandStartEnd.Top = lblOnDemandStartterminInfo.Top + 25;
                this.lblOnDemandStartEnd.Text = this._minStartDateOnDemand.ToShortDateString() + " bis " + this._maxStartDateOnDemand.ToShortDateString();

                this.cboStartperiode.Visible = false;
            }
            else
            {
                // Subscribed before FillComboboxJahr, so selecting a year there already fills the
                // period combo; otherwise the count check below would see an empty list.
                this.cboJahr.SelectedIndexChanged += this.CboJahr_SelectedIndexChanged;

                this.FillComboboxJahr();

                if (this.cboStartperiode.Properties.Items.Count > 0)
                {
                    if (!String.IsNullOrWhiteSpace(_currentStartperiode))
                    {
                        this.cboStartperiode.SelectedItem = this._currentStartperiode;
                    }
                    else
                    {
                        this.cboStartperiode.SelectedIndex = 0;
                    }
                }
            }
		}

        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (_IsOnDemandVorgang)
            {
                // Both bounds are inclusive and are compared as full DateTime values.
                if (!(dateEditOnDemand.DateTime >= _minStartDateOnDemand && dateEditOnDemand.DateTime <= _maxStartDateOnDemand))
                {
                    MessageBox.Show("Der Starttermin muss zwischen dem " + _minStartDateOnDemand.ToShortDateString() + " und dem " + _maxStartDateOnDemand.ToShortDateString() + " liegen.", "Vorgang starten", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dateEditOnDemand.Focus();
                    // The dialog stays open because no DialogResult has been set yet.
                    return;
                }
            }

            // Set here because cmdOk, unlike cmdAbbrechen, has no designer DialogResult, which
            // lets the check above stop the dialog from closing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void DateEditOnDemand_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void CboJahr_SelectedIndexChanged(object sender, EventArgs e)
        {
            int year;
            // Items are the int keys added by FillComboboxJahr; a year with no dictionary entry
            // leaves the previous period list untouched.
            if (!int.TryParse(this.cboJahr.SelectedItem.ToString(), out year)) return;
            if (!this._startPerioden.TryGetValue(year, out List<string> startperioden)) return;

            // Clearing first keeps the periods of a previously selected year out of the list.
            this.cboStartperiode.Properties.Items.Clear();

            foreach (var startperiode in startperioden)
            {
                this.cboStartperiode.Properties.Items.Add(startperiode);
            }

            if (this.cboStartperiode.Properties.Items.Count > 0)
            {
                this.cboStartperiode.SelectedIndex = 0;
            }
        }

        private void FillComboboxJahr()
        {
            // Years appear in the dictionary's enumeration order.
            foreach (var year in this._startPerioden)
            {
                this.cboJahr.Properties.Items.Add(year.Key);
            }

            if (this.cboJahr.Properties.Items.Count > 0)
            {
                if (this._currentYear != 0)
                {
                    this.cboJahr.SelectedItem = this._currentYear;
                }
                else
                {
                    this.cboJahr.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Releases designer-created components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelJahr = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.lblOnDemandStartEnd = new DevExpress.XtraEditors.LabelControl();
			this.lblOnDemandStartterminInfo = new DevExpress.XtraEditors.LabelControl();
			this.txtBezeichnung = new DevExpress.XtraEditors.TextEdit();
			this.dateEditOnDemand = new DevExpress.XtraEditors.DateEdit();
			this.cboStartperiode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cboJahr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelPeriode = new DevExpress.XtraEditors.LabelControl();
            this.cmdAbbrechen = new DevExpress.XtraEditors.SimpleButton();
            this.cmdOk = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBezeichnung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditOnDemand.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditOnDemand.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboStartperiode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboJahr.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelJahr
            // 
            this.labelJahr.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelJahr.Appearance.Options.UseFont = true;
            this.labelJahr.Location = new System.Drawing.Point(23, 40);
            this.labelJahr.Name = "labelJahr";
            this.labelJahr.Size = new System.Drawing.Size(24, 16);
            this.labelJahr.TabIndex = 7;
            this.labelJahr.Text = "Jahr";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl1.Controls.Add(this.lblOnDemandStartEnd);
			this.groupControl1.Controls.Add(this.lblOnDemandStartterminInfo);
			this.groupControl1.Controls.Add(this.txtBezeichnung);
			this.groupControl1.Controls.Add(this.dateEditOnDemand);
			this.groupControl1.Controls.Add(this.cboStartperiode);
            this.groupControl1.Controls.Add(this.cboJahr);
            this.groupControl1.Controls.Add(this.labelPeriode);
            this.groupControl1.Controls.Add(this.labelJahr);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(261, 169);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = "Vorgangsperiode starten";
            // 
            // lblOnDemandStartEnd
            // 
            this.lblOnDemandStartEnd.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblOnDemandStartEnd.Appearance.Options.UseFont = true;
			this.lblOnDemandStartEnd.Location = new System.Drawing.Point(5, 148);
			this.lblOnDemandStartEnd.Name = "lblOnDemandStartEnd";
			this.lblOnDemandStartEnd.Size = new System.Drawing.Size(85, 16);
			this.lblOnDemandStartEnd.TabIndex = 14;
			this.lblOnDemandStartEnd.Text = "01.01. - 31.12.";
            this.lblOnDemandStartEnd.Visible = false;
            // 
            // lblOnDemandStartterminInfo
            // 
            this.lblOnDemandStartterminInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblOnDemandStartterminInfo.Appearance.Options.UseFont = true;
			this.lblOnDemandStartterminInfo.Location = new System.Drawing.Point(5, 128);
			this.lblOnDemandStartterminInfo.Name = "lblOnDemandStartterminInfo";
			this.lblOnDemandStartterminInfo.Size = new System.Drawing.Size(131, 16);
			this.lblOnDemandStartterminInfo.TabIndex = 13;
			this.lblOnDemandStartterminInfo.Text = "Mögliche Startermine: ";
            this.lblOnDemandStartterminInfo.Visible = false;
            // 
            // txtBezeichnung
            // 
			this.txtBezeichnung.Location = new System.Drawing.Point(78, 101);
			this.txtBezeichnung.Name = "txtBezeichnung";
			this.txtBezeichnung.Size = new System.Drawing.Size(100, 20);
			this.txtBezeichnung.TabIndex = 12;
			this.txtBezeichnung.Visible = false;
			// 
			// dateEditOnDemand
			// 
			this.dateEditOnDemand.EditValue = null;
			this.dateEditOnDemand.Location = new System.Drawing.Point(68, 30);
			this.dateEditOnDemand.Name = "dateEditOnDemand";
			this.dateEditOnDemand.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dateEditOnDemand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditOnDemand.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditOnDemand.Size = new System.Drawing.Size(92, 20);
			this.dateEditOnDemand.TabIndex = 11;
			this.dateEditOnDemand.Visible = false;
			// 
			// cboStartperiode
			// 
			this.cboStartperiode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboStartperiode.Location = new System.Drawing.Point(23, 124);
			this.cboStartperiode.Name = "cboStartperiode";
			this.cboStartperiode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboStartperiode.Properties.DropDownRows = 12;
			this.cboStartperiode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboStartperiode.Size = new System.Drawing.Size(220, 20);
			this.cboStartperiode.TabIndex = 10;
			// 
			// cboJahr
			// 
			this.cboJahr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboJahr.Location = new System.Drawing.Point(23, 62);
			this.cboJahr.Name = "cboJahr";
			this.cboJahr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboJahr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboJahr.Size = new System.Drawing.Size(220, 20);
            this.cboJahr.TabIndex = 9;
            // 
            // labelPeriode
            // 
            this.labelPeriode.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelPeriode.Appearance.Options.UseFont = true;
            this.labelPeriode.Location = new System.Drawing.Point(23, 102);
            this.labelPeriode.Name = "labelPeriode";
            this.labelPeriode.Size = new System.Drawing.Size(43, 16);
            this.labelPeriode.TabIndex = 8;
            this.labelPeriode.Text = "Periode";
            // 
            // cmdAbbrechen
            // 
            this.cmdAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAbbrechen.Location = new System.Drawing.Point(198, 193);
            this.cmdAbbrechen.Name = "cmdAbbrechen";
            this.cmdAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.cmdAbbrechen.TabIndex = 10;
            this.cmdAbbrechen.Text = "Abbrechen";
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOk.Location = new System.Drawing.Point(117, 193);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 11;
            this.cmdOk.Text = "OK";
            // 
            // FormStartperiode
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdAbbrechen;
            this.ClientSize = new System.Drawing.Size(285, 228);
            this.ControlBox = false;
            this.Controls.Add(this.cmdAbbrechen);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FormStartperiode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Servicevereinbarung";
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBezeichnung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditOnDemand.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditOnDemand.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboStartperiode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboJahr.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
