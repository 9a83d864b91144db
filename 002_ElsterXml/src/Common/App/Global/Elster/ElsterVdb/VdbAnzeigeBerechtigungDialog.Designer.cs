namespace Common.App.Global.Elster.ElsterVdb
{
	partial class VdbAnzeigeBerechtigungDialog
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
			this.resourceImageCollection1 = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblZeile1718 = new DevExpress.XtraEditors.LabelControl();
			this.lblZeile19 = new DevExpress.XtraEditors.LabelControl();
			this.lblZeile20 = new DevExpress.XtraEditors.LabelControl();
			this.chkDivaTeilnahme = new DevExpress.XtraEditors.CheckEdit();
			this.chkEntgegennahmeMahnungen = new DevExpress.XtraEditors.CheckEdit();
			this.chkEntgegennahmeSteuerbescheide = new DevExpress.XtraEditors.CheckEdit();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblZeile24BisZum = new DevExpress.XtraEditors.LabelControl();
			this.lblZeile21 = new DevExpress.XtraEditors.LabelControl();
			this.lblZeile23 = new DevExpress.XtraEditors.LabelControl();
			this.lblZeile24 = new DevExpress.XtraEditors.LabelControl();
			this.txtGueltigBis = new DevExpress.XtraEditors.DateEdit();
			this.txtGueltigAb2 = new DevExpress.XtraEditors.DateEdit();
			this.txtGueltigAb = new DevExpress.XtraEditors.DateEdit();
			this.rgGueltigkeitVollmacht = new DevExpress.XtraEditors.RadioGroup();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblZeile28 = new DevExpress.XtraEditors.LabelControl();
			this.lblZeile26 = new DevExpress.XtraEditors.LabelControl();
			this.rgDeletePreviousAuthorisation = new DevExpress.XtraEditors.RadioGroup();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chkUnbeschraenkteAbrufbefugnis = new DevExpress.XtraEditors.CheckEdit();
			this.lblZeile3839 = new DevExpress.XtraEditors.LabelControl();
			this.btnAbbruch = new DevExpress.XtraEditors.SimpleButton();
			this.btnVollmachtSpeichern = new DevExpress.XtraEditors.SimpleButton();
			this.ttValid = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.lblZeile15 = new DevExpress.XtraEditors.LabelControl();
			this.chkUntervollmacht = new DevExpress.XtraEditors.CheckEdit();
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.lblZeile14 = new DevExpress.XtraEditors.LabelControl();
			this.lblUeberschriftVollmacht = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkDivaTeilnahme.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEntgegennahmeMahnungen.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEntgegennahmeSteuerbescheide.Properties)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigBis.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigBis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigAb2.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigAb2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigAb.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigAb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgGueltigkeitVollmacht.Properties)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rgDeletePreviousAuthorisation.Properties)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkUnbeschraenkteAbrufbefugnis.Properties)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUntervollmacht.Properties)).BeginInit();
			this.xtraScrollableControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// resourceImageCollection1
			// 
			this.resourceImageCollection1.ImageSize = new System.Drawing.Size(16, 16);
			this.resourceImageCollection1.ImageStream = null;
			this.resourceImageCollection1.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
			this.resourceImageCollection1.ListKey = "Images16";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelControl4);
			this.groupBox1.Controls.Add(this.labelControl6);
			this.groupBox1.Controls.Add(this.lblZeile1718);
			this.groupBox1.Controls.Add(this.lblZeile19);
			this.groupBox1.Controls.Add(this.lblZeile20);
			this.groupBox1.Controls.Add(this.chkDivaTeilnahme);
			this.groupBox1.Controls.Add(this.chkEntgegennahmeMahnungen);
			this.groupBox1.Controls.Add(this.chkEntgegennahmeSteuerbescheide);
			this.groupBox1.Location = new System.Drawing.Point(6, 384);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(687, 119);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Bekanntgabevollmacht";
			// 
			// lblZeile1718
			// 
			this.lblZeile1718.Location = new System.Drawing.Point(7, 26);
			this.lblZeile1718.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile1718.Name = "lblZeile1718";
			this.lblZeile1718.Size = new System.Drawing.Size(53, 13);
			this.lblZeile1718.TabIndex = 150;
			this.lblZeile1718.Text = "Zeile 17/18";
			// 
			// lblZeile19
			// 
			this.lblZeile19.Location = new System.Drawing.Point(7, 73);
			this.lblZeile19.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile19.Name = "lblZeile19";
			this.lblZeile19.Size = new System.Drawing.Size(37, 13);
			this.lblZeile19.TabIndex = 151;
			this.lblZeile19.Text = "Zeile 19";
			// 
			// lblZeile20
			// 
			this.lblZeile20.Location = new System.Drawing.Point(7, 94);
			this.lblZeile20.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile20.Name = "lblZeile20";
			this.lblZeile20.Size = new System.Drawing.Size(37, 13);
			this.lblZeile20.TabIndex = 152;
			this.lblZeile20.Text = "Zeile 20";
			// 
			// chkDivaTeilnahme
			// 
			this.chkDivaTeilnahme.Location = new System.Drawing.Point(70, 91);
			this.chkDivaTeilnahme.Margin = new System.Windows.Forms.Padding(2);
			this.chkDivaTeilnahme.Name = "chkDivaTeilnahme";
			this.chkDivaTeilnahme.Properties.Caption = "Bescheide sollen elektronisch bekanntgegeben werden";
			this.chkDivaTeilnahme.Size = new System.Drawing.Size(597, 20);
			this.chkDivaTeilnahme.TabIndex = 108;
			// 
			// chkEntgegennahmeMahnungen
			// 
			this.chkEntgegennahmeMahnungen.Location = new System.Drawing.Point(70, 70);
			this.chkEntgegennahmeMahnungen.Margin = new System.Windows.Forms.Padding(2);
			this.chkEntgegennahmeMahnungen.Name = "chkEntgegennahmeMahnungen";
			this.chkEntgegennahmeMahnungen.Properties.Caption = "Die Vollmacht erstreckt sich auch auf die Entgegennahme von Mahnungen und Vollstreckungsankündigungen";
			this.chkEntgegennahmeMahnungen.Size = new System.Drawing.Size(597, 20);
			this.chkEntgegennahmeMahnungen.TabIndex = 1;
			// 
			// chkEntgegennahmeSteuerbescheide
			// 
			this.chkEntgegennahmeSteuerbescheide.Location = new System.Drawing.Point(70, 22);
			this.chkEntgegennahmeSteuerbescheide.Margin = new System.Windows.Forms.Padding(2);
			this.chkEntgegennahmeSteuerbescheide.Name = "chkEntgegennahmeSteuerbescheide";
			this.chkEntgegennahmeSteuerbescheide.Properties.Caption = "Die Vollmacht erstreckt sich auch auf die Entgegennahme von Steuerbescheiden und sonstigen Verwaltungsakten";
			this.chkEntgegennahmeSteuerbescheide.Size = new System.Drawing.Size(597, 20);
			this.chkEntgegennahmeSteuerbescheide.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblZeile24BisZum);
			this.groupBox2.Controls.Add(this.lblZeile21);
			this.groupBox2.Controls.Add(this.lblZeile23);
			this.groupBox2.Controls.Add(this.lblZeile24);
			this.groupBox2.Controls.Add(this.txtGueltigBis);
			this.groupBox2.Controls.Add(this.txtGueltigAb2);
			this.groupBox2.Controls.Add(this.txtGueltigAb);
			this.groupBox2.Controls.Add(this.rgGueltigkeitVollmacht);
			this.groupBox2.Location = new System.Drawing.Point(6, 512);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox2.Size = new System.Drawing.Size(687, 98);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Gültigkeit der Vollmacht";
			// 
			// lblZeile24BisZum
			// 
			this.lblZeile24BisZum.Location = new System.Drawing.Point(501, 73);
			this.lblZeile24BisZum.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile24BisZum.Name = "lblZeile24BisZum";
			this.lblZeile24BisZum.Size = new System.Drawing.Size(35, 13);
			this.lblZeile24BisZum.TabIndex = 156;
			this.lblZeile24BisZum.Text = "bis zum";
			// 
			// lblZeile21
			// 
			this.lblZeile21.Location = new System.Drawing.Point(9, 27);
			this.lblZeile21.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile21.Name = "lblZeile21";
			this.lblZeile21.Size = new System.Drawing.Size(37, 13);
			this.lblZeile21.TabIndex = 153;
			this.lblZeile21.Text = "Zeile 21";
			// 
			// lblZeile23
			// 
			this.lblZeile23.Location = new System.Drawing.Point(9, 50);
			this.lblZeile23.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile23.Name = "lblZeile23";
			this.lblZeile23.Size = new System.Drawing.Size(37, 13);
			this.lblZeile23.TabIndex = 154;
			this.lblZeile23.Text = "Zeile 23";
			// 
			// lblZeile24
			// 
			this.lblZeile24.Location = new System.Drawing.Point(9, 73);
			this.lblZeile24.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile24.Name = "lblZeile24";
			this.lblZeile24.Size = new System.Drawing.Size(37, 13);
			this.lblZeile24.TabIndex = 155;
			this.lblZeile24.Text = "Zeile 24";
			// 
			// txtGueltigBis
			// 
			this.txtGueltigBis.EditValue = null;
			this.txtGueltigBis.Location = new System.Drawing.Point(547, 70);
			this.txtGueltigBis.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtGueltigBis.Name = "txtGueltigBis";
			this.txtGueltigBis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtGueltigBis.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtGueltigBis.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.txtGueltigBis.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.txtGueltigBis.Properties.EditFormat.FormatString = "dd/MM/yyyy";
			this.txtGueltigBis.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.txtGueltigBis.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
			this.txtGueltigBis.Properties.MaskSettings.Set("mask", "(0?[1-9]|[12][0-9]|3[01])\\.(0?[1-9]|1[012])\\.([123][0-9])?[0-9][0-9]");
			this.txtGueltigBis.Properties.MaskSettings.Set("ignoreMaskBlank", false);
			this.txtGueltigBis.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.txtGueltigBis.Size = new System.Drawing.Size(94, 20);
			this.txtGueltigBis.TabIndex = 7;
			this.txtGueltigBis.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.txtValidTo_QueryPopUp);
			this.txtGueltigBis.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidTo_Validating);
			// 
			// txtGueltigAb2
			// 
			this.txtGueltigAb2.EditValue = null;
			this.txtGueltigAb2.Location = new System.Drawing.Point(393, 70);
			this.txtGueltigAb2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtGueltigAb2.Name = "txtGueltigAb2";
			this.txtGueltigAb2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtGueltigAb2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtGueltigAb2.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.txtGueltigAb2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.txtGueltigAb2.Properties.EditFormat.FormatString = "dd/MM/yyyy";
			this.txtGueltigAb2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.txtGueltigAb2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
			this.txtGueltigAb2.Properties.MaskSettings.Set("mask", "(0?[1-9]|[12][0-9]|3[01])\\.(0?[1-9]|1[012])\\.([123][0-9])?[0-9][0-9]");
			this.txtGueltigAb2.Properties.MaskSettings.Set("ignoreMaskBlank", false);
			this.txtGueltigAb2.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.txtGueltigAb2.Size = new System.Drawing.Size(94, 20);
			this.txtGueltigAb2.TabIndex = 2;
			this.txtGueltigAb2.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.txtValidFrom2_QueryPopUp);
			this.txtGueltigAb2.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidFrom2_Validating);
			// 
			// txtGueltigAb
			// 
			this.txtGueltigAb.EditValue = null;
			this.txtGueltigAb.Location = new System.Drawing.Point(393, 46);
			this.txtGueltigAb.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtGueltigAb.Name = "txtGueltigAb";
			this.txtGueltigAb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtGueltigAb.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtGueltigAb.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.txtGueltigAb.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.txtGueltigAb.Properties.EditFormat.FormatString = "dd/MM/yyyy";
			this.txtGueltigAb.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.txtGueltigAb.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
			this.txtGueltigAb.Properties.MaskSettings.Set("mask", "(0?[1-9]|[12][0-9]|3[01])\\.(0?[1-9]|1[012])\\.([123][0-9])?[0-9][0-9]");
			this.txtGueltigAb.Properties.MaskSettings.Set("ignoreMaskBlank", false);
			this.txtGueltigAb.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.txtGueltigAb.Size = new System.Drawing.Size(94, 20);
			this.txtGueltigAb.TabIndex = 1;
			this.txtGueltigAb.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.txtValidFrom_QueryPopUp);
			this.txtGueltigAb.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidFrom_Validating);
			// 
			// rgGueltigkeitVollmacht
			// 
			this.rgGueltigkeitVollmacht.EditValue = ((short)(0));
			this.rgGueltigkeitVollmacht.Location = new System.Drawing.Point(70, 18);
			this.rgGueltigkeitVollmacht.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.rgGueltigkeitVollmacht.Name = "rgGueltigkeitVollmacht";
			this.rgGueltigkeitVollmacht.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgGueltigkeitVollmacht.Properties.Appearance.Options.UseBackColor = true;
			this.rgGueltigkeitVollmacht.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgGueltigkeitVollmacht.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "Die Vollmacht gilt grundsätzlich zeitlich unbefristet"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Nicht vor dem Veranlagungszeitraum bzw. Veranlagungsstichtag"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "Ab dem Veranlagungszeitraum bzw. Veranlagungsstichtag")});
			this.rgGueltigkeitVollmacht.Size = new System.Drawing.Size(320, 77);
			this.rgGueltigkeitVollmacht.TabIndex = 0;
			this.rgGueltigkeitVollmacht.SelectedIndexChanged += new System.EventHandler(this.rgValidationUnlimited_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lblZeile28);
			this.groupBox3.Controls.Add(this.lblZeile26);
			this.groupBox3.Controls.Add(this.rgDeletePreviousAuthorisation);
			this.groupBox3.Location = new System.Drawing.Point(6, 619);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox3.Size = new System.Drawing.Size(687, 75);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Bisher erteilte Vollmachten";
			// 
			// lblZeile28
			// 
			this.lblZeile28.Location = new System.Drawing.Point(7, 46);
			this.lblZeile28.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile28.Name = "lblZeile28";
			this.lblZeile28.Size = new System.Drawing.Size(37, 13);
			this.lblZeile28.TabIndex = 157;
			this.lblZeile28.Text = "Zeile 28";
			// 
			// lblZeile26
			// 
			this.lblZeile26.Location = new System.Drawing.Point(7, 24);
			this.lblZeile26.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile26.Name = "lblZeile26";
			this.lblZeile26.Size = new System.Drawing.Size(37, 13);
			this.lblZeile26.TabIndex = 156;
			this.lblZeile26.Text = "Zeile 26";
			// 
			// rgDeletePreviousAuthorisation
			// 
			this.rgDeletePreviousAuthorisation.EditValue = ((short)(0));
			this.rgDeletePreviousAuthorisation.Location = new System.Drawing.Point(70, 18);
			this.rgDeletePreviousAuthorisation.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.rgDeletePreviousAuthorisation.Name = "rgDeletePreviousAuthorisation";
			this.rgDeletePreviousAuthorisation.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgDeletePreviousAuthorisation.Properties.Appearance.Options.UseBackColor = true;
			this.rgDeletePreviousAuthorisation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgDeletePreviousAuthorisation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "Bisher erteilte Vollmachten erlöschen"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Nur dem/der Bevollmächtigten bisher erteilte Vollmachten erlöschen")});
			this.rgDeletePreviousAuthorisation.Size = new System.Drawing.Size(597, 51);
			this.rgDeletePreviousAuthorisation.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.labelControl5);
			this.groupBox4.Controls.Add(this.labelControl7);
			this.groupBox4.Controls.Add(this.labelControl8);
			this.groupBox4.Controls.Add(this.chkUnbeschraenkteAbrufbefugnis);
			this.groupBox4.Controls.Add(this.lblZeile3839);
			this.groupBox4.Location = new System.Drawing.Point(6, 704);
			this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox4.Size = new System.Drawing.Size(687, 85);
			this.groupBox4.TabIndex = 13;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Vollmacht zum Abruf von bei der Finanzverwaltung gespeicherten steuerlichen Daten";
			// 
			// chkUnbeschraenkteAbrufbefugnis
			// 
			this.chkUnbeschraenkteAbrufbefugnis.Location = new System.Drawing.Point(64, 15);
			this.chkUnbeschraenkteAbrufbefugnis.Margin = new System.Windows.Forms.Padding(2);
			this.chkUnbeschraenkteAbrufbefugnis.Name = "chkUnbeschraenkteAbrufbefugnis";
			this.chkUnbeschraenkteAbrufbefugnis.Properties.Caption = "Ungeachtet der Beschränkung der Bevollmächtigung wird dem/der Bevollmächtigten eine unbeschränkte Abrufbefugnis erteilt";
			this.chkUnbeschraenkteAbrufbefugnis.Size = new System.Drawing.Size(620, 20);
			this.chkUnbeschraenkteAbrufbefugnis.TabIndex = 160;
			// 
			// lblZeile3839
			// 
			this.lblZeile3839.Location = new System.Drawing.Point(3, 19);
			this.lblZeile3839.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile3839.Name = "lblZeile3839";
			this.lblZeile3839.Size = new System.Drawing.Size(53, 13);
			this.lblZeile3839.TabIndex = 161;
			this.lblZeile3839.Text = "Zeile 38/39";
			// 
			// btnAbbruch
			// 
			this.btnAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbruch.Location = new System.Drawing.Point(623, 797);
			this.btnAbbruch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.btnAbbruch.Name = "btnAbbruch";
			this.btnAbbruch.Size = new System.Drawing.Size(70, 22);
			this.btnAbbruch.TabIndex = 20;
			this.btnAbbruch.Text = "Abbrechen";
			// 
			// btnVollmachtSpeichern
			// 
			this.btnVollmachtSpeichern.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnVollmachtSpeichern.Location = new System.Drawing.Point(523, 797);
			this.btnVollmachtSpeichern.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.btnVollmachtSpeichern.Name = "btnVollmachtSpeichern";
			this.btnVollmachtSpeichern.Size = new System.Drawing.Size(94, 22);
			this.btnVollmachtSpeichern.TabIndex = 19;
			this.btnVollmachtSpeichern.Text = "Ok";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.checkedListBoxControl1);
			this.groupBox5.Controls.Add(this.lblZeile15);
			this.groupBox5.Location = new System.Drawing.Point(6, 105);
			this.groupBox5.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox5.Size = new System.Drawing.Size(687, 268);
			this.groupBox5.TabIndex = 9;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Diese Vollmacht gilt NICHT für";
			// 
			// checkedListBoxControl1
			// 
			this.checkedListBoxControl1.CheckOnClick = true;
			this.checkedListBoxControl1.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Einkommensteuer", "Einkommensteuer"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Umsatzsteuer", "Umsatzsteuer"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Gewerbesteuer", "Gewerbesteuer"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Feststellungsverfahren", "Feststellungsverfahren nach § 180 Abs. 1 Satz 1 Nr. 2, Abs. 2 AO"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Körperschaftsteuer", "Körperschaftsteuer"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Lohnsteuer", "Lohnsteuer"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Grundsteuer", "Grundsteuer"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Grunderwerbsteuer", "Grunderwerbsteuer"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Erbschafts-Schenkungssteuer", "Erbschaft-/Schenkungsteuer"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Umsatzsteuervoranmeldungsverfahren", "das Umsatzsteuervoranmeldungsverfahren"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Lohnsteuerermäßigungsverfahren", "das Lohnsteuerermäßigungsverfahren"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Investitionszulage", "Investitionszulage"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Festsetzungsverfahren", "das Festsetzungsverfahren"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Erhebungsverfahren", "das Erhebungsverfahren (einschließlich des Vollstreckungsverfahrens)"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Rechtsbehelfsverfahren", "die Vertretung im außergerichtlichen Rechtsbehelfsverfahren"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Finanzgerichtsbarkeitsverfahren", "die Vertretung im Verfahren der Finanzgerichtsbarkeit"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Straf_und_Bußgeldverfahren", "die Vertretung im Straf- und Bußgeldverfahren (Steuer)")});
			this.checkedListBoxControl1.Location = new System.Drawing.Point(70, 22);
			this.checkedListBoxControl1.Margin = new System.Windows.Forms.Padding(2);
			this.checkedListBoxControl1.Name = "checkedListBoxControl1";
			this.checkedListBoxControl1.Size = new System.Drawing.Size(593, 232);
			this.checkedListBoxControl1.TabIndex = 150;
			// 
			// lblZeile15
			// 
			this.lblZeile15.Location = new System.Drawing.Point(7, 22);
			this.lblZeile15.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile15.Name = "lblZeile15";
			this.lblZeile15.Size = new System.Drawing.Size(37, 13);
			this.lblZeile15.TabIndex = 149;
			this.lblZeile15.Text = "Zeile 15";
			// 
			// chkUntervollmacht
			// 
			this.chkUntervollmacht.Location = new System.Drawing.Point(75, 39);
			this.chkUntervollmacht.Margin = new System.Windows.Forms.Padding(2);
			this.chkUntervollmacht.Name = "chkUntervollmacht";
			this.chkUntervollmacht.Properties.Caption = "Der/Die Bevollmächtigte ist berechtigt, Untervollmachten zu erteilen und zu widerrufen";
			this.chkUntervollmacht.Size = new System.Drawing.Size(445, 20);
			this.chkUntervollmacht.TabIndex = 8;
			// 
			// xtraScrollableControl1
			// 
			this.xtraScrollableControl1.Controls.Add(this.labelControl3);
			this.xtraScrollableControl1.Controls.Add(this.labelControl1);
			this.xtraScrollableControl1.Controls.Add(this.labelControl2);
			this.xtraScrollableControl1.Controls.Add(this.lblZeile14);
			this.xtraScrollableControl1.Controls.Add(this.lblUeberschriftVollmacht);
			this.xtraScrollableControl1.Controls.Add(this.btnAbbruch);
			this.xtraScrollableControl1.Controls.Add(this.btnVollmachtSpeichern);
			this.xtraScrollableControl1.Controls.Add(this.groupBox2);
			this.xtraScrollableControl1.Controls.Add(this.groupBox3);
			this.xtraScrollableControl1.Controls.Add(this.groupBox4);
			this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraScrollableControl1.Margin = new System.Windows.Forms.Padding(2);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			this.xtraScrollableControl1.Size = new System.Drawing.Size(723, 838);
			this.xtraScrollableControl1.TabIndex = 141;
			this.xtraScrollableControl1.Click += new System.EventHandler(this.xtraScrollableControl1_Click);
			// 
			// lblZeile14
			// 
			this.lblZeile14.Location = new System.Drawing.Point(14, 42);
			this.lblZeile14.Margin = new System.Windows.Forms.Padding(2);
			this.lblZeile14.Name = "lblZeile14";
			this.lblZeile14.Size = new System.Drawing.Size(37, 13);
			this.lblZeile14.TabIndex = 148;
			this.lblZeile14.Text = "Zeile 14";
			// 
			// lblUeberschriftVollmacht
			// 
			this.lblUeberschriftVollmacht.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.lblUeberschriftVollmacht.Appearance.Options.UseFont = true;
			this.lblUeberschriftVollmacht.Location = new System.Drawing.Point(14, 11);
			this.lblUeberschriftVollmacht.Margin = new System.Windows.Forms.Padding(2);
			this.lblUeberschriftVollmacht.Name = "lblUeberschriftVollmacht";
			this.lblUeberschriftVollmacht.Size = new System.Drawing.Size(257, 12);
			this.lblUeberschriftVollmacht.TabIndex = 147;
			this.lblUeberschriftVollmacht.Text = "Vollmacht zur Vertretung in Steuersachen (Auszug)";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(78, 64);
			this.labelControl2.Margin = new System.Windows.Forms.Padding(2);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(377, 13);
			this.labelControl2.TabIndex = 150;
			this.labelControl2.Text = "Die Elster-Schnittstelle beinhaltet die Möglichkeit Untervollmachten zu erteilen. ";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(78, 81);
			this.labelControl1.Margin = new System.Windows.Forms.Padding(2);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(379, 13);
			this.labelControl1.TabIndex = 151;
			this.labelControl1.Text = "Die Finanzverwaltung lässt im Elster- VDB Verfahren Untervollmachten nicht zu.";
			this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl3.Appearance.Options.UseFont = true;
			this.labelControl3.Location = new System.Drawing.Point(28, 64);
			this.labelControl3.Margin = new System.Windows.Forms.Padding(2);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(46, 13);
			this.labelControl3.TabIndex = 152;
			this.labelControl3.Text = "Hinweis:";
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl4.Appearance.Options.UseFont = true;
			this.labelControl4.Location = new System.Drawing.Point(14, 46);
			this.labelControl4.Margin = new System.Windows.Forms.Padding(2);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(46, 13);
			this.labelControl4.TabIndex = 155;
			this.labelControl4.Text = "Hinweis:";
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(64, 46);
			this.labelControl6.Margin = new System.Windows.Forms.Padding(2);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(616, 13);
			this.labelControl6.TabIndex = 153;
			this.labelControl6.Text = "Diese Vollmacht beinhaltet die Abrufvollmacht, um Steuerkonten und den Belegabruf für den Mandanten durchführen zu können.";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl5.Appearance.Options.UseFont = true;
			this.labelControl5.Location = new System.Drawing.Point(17, 36);
			this.labelControl5.Margin = new System.Windows.Forms.Padding(2);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(46, 13);
			this.labelControl5.TabIndex = 164;
			this.labelControl5.Text = "Hinweis:";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(67, 53);
			this.labelControl7.Margin = new System.Windows.Forms.Padding(2);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(53, 13);
			this.labelControl7.TabIndex = 163;
			this.labelControl7.Text = "zu können.";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(67, 36);
			this.labelControl8.Margin = new System.Windows.Forms.Padding(2);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(581, 13);
			this.labelControl8.TabIndex = 162;
			this.labelControl8.Text = "Wurde eine Vollmacht für eine Steuerart eingeschränkt, besteht trotzdem die Möglichkeit die Abrufvollmacht wahrnehmen";
			// 
			// VdbAnzeigeBerechtigungDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(723, 838);
			this.Controls.Add(this.chkUntervollmacht);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.xtraScrollableControl1);
			this.IconOptions.ShowIcon = false;
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VdbAnzeigeBerechtigungDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Vollmacht zur Vertretung in Steuersachen";
			this.Load += new System.EventHandler(this.VdbAnzeigeBerechtigungDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkDivaTeilnahme.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEntgegennahmeMahnungen.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEntgegennahmeSteuerbescheide.Properties)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigBis.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigBis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigAb2.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigAb2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigAb.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGueltigAb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgGueltigkeitVollmacht.Properties)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rgDeletePreviousAuthorisation.Properties)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkUnbeschraenkteAbrufbefugnis.Properties)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUntervollmacht.Properties)).EndInit();
			this.xtraScrollableControl1.ResumeLayout(false);
			this.xtraScrollableControl1.PerformLayout();
			this.ResumeLayout(false);
		}

		private Dorrinex.Resources.ImageCollections.ResourceImageCollection resourceImageCollection1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private DevExpress.XtraEditors.SimpleButton btnAbbruch;
		private DevExpress.XtraEditors.SimpleButton btnVollmachtSpeichern;
		private System.Windows.Forms.ToolTip ttValid;
		private System.Windows.Forms.GroupBox groupBox5;
		private DevExpress.XtraEditors.CheckEdit chkUntervollmacht;
		private DevExpress.XtraEditors.CheckEdit chkEntgegennahmeMahnungen;
		private DevExpress.XtraEditors.CheckEdit chkEntgegennahmeSteuerbescheide;
		private DevExpress.XtraEditors.RadioGroup rgDeletePreviousAuthorisation;
		private DevExpress.XtraEditors.RadioGroup rgGueltigkeitVollmacht;
		private DevExpress.XtraEditors.DateEdit txtGueltigBis;
		private DevExpress.XtraEditors.DateEdit txtGueltigAb2;
		private DevExpress.XtraEditors.DateEdit txtGueltigAb;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
		private DevExpress.XtraEditors.CheckEdit chkDivaTeilnahme;
		private DevExpress.XtraEditors.LabelControl lblZeile1718;
		private DevExpress.XtraEditors.LabelControl lblZeile19;
		private DevExpress.XtraEditors.LabelControl lblZeile20;
		private DevExpress.XtraEditors.LabelControl lblZeile24BisZum;
		private DevExpress.XtraEditors.LabelControl lblZeile21;
		private DevExpress.XtraEditors.LabelControl lblZeile23;
		private DevExpress.XtraEditors.LabelControl lblZeile24;
		private DevExpress.XtraEditors.LabelControl lblZeile28;
		private DevExpress.XtraEditors.LabelControl lblZeile26;
		private DevExpress.XtraEditors.LabelControl lblZeile15;
		private DevExpress.XtraEditors.LabelControl lblZeile14;
		private DevExpress.XtraEditors.LabelControl lblUeberschriftVollmacht;
		private DevExpress.XtraEditors.CheckEdit chkUnbeschraenkteAbrufbefugnis;
		private DevExpress.XtraEditors.LabelControl lblZeile3839;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl8;
	}
}
