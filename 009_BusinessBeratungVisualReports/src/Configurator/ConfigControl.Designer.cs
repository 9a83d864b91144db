using Dorrinex.Resources.ImageCollections;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraTreeList.Columns;
using System.Windows.Forms;

namespace Business.Beratung.VisualReports.Configurator
{
    partial class ConfigControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule validationRuleTendency = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleKey = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleName = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleDecimal = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRulePositionNr = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleTendencyComboBox = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleFormatting = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleDisplay = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleMonthly = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleNoHide = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleDisplayComboBox = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRulePositioNr = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleKeyMonthly = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleScheme = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleTextEdit2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleCustomizeName = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRuleTendency = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.auswertungsTreeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnBezeichnung = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sBResetCustomizeName = new DevExpress.XtraEditors.SimpleButton();
            this.rTBCustomizeName = new System.Windows.Forms.RichTextBox();
            this.rTBPosName = new System.Windows.Forms.RichTextBox();
            this.tEPositionsnummer = new DevExpress.XtraEditors.TextEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.menuBar = new DevExpress.XtraBars.Bar();
            this.dropMenu = new DevExpress.XtraBars.BarSubItem();
            this.dropView = new DevExpress.XtraBars.BarButtonItem();
            this.dropSave = new DevExpress.XtraBars.BarButtonItem();
            this.dropExportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.dropImportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.dropExportPDF = new DevExpress.XtraBars.BarButtonItem();
            this.vorschau = new DevExpress.XtraBars.BarButtonItem();
            this.speichernBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.bbExportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.bbImportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.bBExportPDF = new DevExpress.XtraBars.BarButtonItem();
            this.bEItemLanguage = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.importieren = new DevExpress.XtraBars.BarButtonItem();
            this.exportieren = new DevExpress.XtraBars.BarButtonItem();
            this.speichern = new DevExpress.XtraBars.BarButtonItem();
            this.ExportBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.ExportMitBeispieldaten = new DevExpress.XtraBars.BarButtonItem();
            this.ExportOhneBespieldaten = new DevExpress.XtraBars.BarButtonItem();
            this.dropImport = new DevExpress.XtraBars.BarButtonItem();
            this.dropExport = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tEKennzahl = new DevExpress.XtraEditors.TextEdit();
            this.Einstellungsprofil = new System.Windows.Forms.GroupBox();
            this.comboBoxEditProfile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBoxBereitstellung = new System.Windows.Forms.GroupBox();
            this.buttonOpenVorbehaltstext = new System.Windows.Forms.Button();
            this.checkBoxVorbehaltstext = new System.Windows.Forms.CheckBox();
            this.checkBoxWWWBWA = new System.Windows.Forms.CheckBox();
            this.xtraTabConfiguration = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageVorschau = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageEditor = new DevExpress.XtraTab.XtraTabPage();
            this.checkEditShow = new DevExpress.XtraEditors.CheckEdit();
            this.labelCheckState = new DevExpress.XtraEditors.LabelControl();
            this.ButtonIndexChangeDown = new DevExpress.XtraEditors.SimpleButton();
            this.labelID = new System.Windows.Forms.Label();
            this.ButtonIndexChangeUp = new DevExpress.XtraEditors.SimpleButton();
            this.labelAuswertung = new System.Windows.Forms.Label();
            this.comboBoxAuswertung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditPositionNr = new DevExpress.XtraEditors.TextEdit();
            this.textEditKeyScheme = new DevExpress.XtraEditors.TextEdit();
            this.textEditKeyPercent = new DevExpress.XtraEditors.TextEdit();
            this.textEditKeyMonthly = new DevExpress.XtraEditors.TextEdit();
            this.textEditDecimal = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxMonthly = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxPercentage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxDisplay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxTendency = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxFormatting = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxNoHide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelPositionName = new System.Windows.Forms.Label();
            this.labelPositionNr = new System.Windows.Forms.Label();
            this.buttonNew = new DevExpress.XtraEditors.SimpleButton();
            this.buttonApply = new DevExpress.XtraEditors.SimpleButton();
            this.labelIdValue = new System.Windows.Forms.Label();
            this.labelNoHide = new System.Windows.Forms.Label();
            this.labelMonthly = new System.Windows.Forms.Label();
            this.labelPercentage = new System.Windows.Forms.Label();
            this.labelDisplay = new System.Windows.Forms.Label();
            this.labelTendency = new System.Windows.Forms.Label();
            this.labelFormatting = new System.Windows.Forms.Label();
            this.labelDecimal = new System.Windows.Forms.Label();
            this.labelKeyMonthly = new System.Windows.Forms.Label();
            this.labelKeyPercent = new System.Windows.Forms.Label();
            this.labelKeyScheme = new System.Windows.Forms.Label();
            this.xtraTabPageVorschauKomplett = new DevExpress.XtraTab.XtraTabPage();
            this.xTabPagePositionsEditor = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.dragDropEvents1 = new DevExpress.Utils.DragDrop.DragDropEvents(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.auswertungsKreisDropButton = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auswertungsTreeList)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tEPositionsnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEKennzahl.Properties)).BeginInit();
            this.Einstellungsprofil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditProfile.Properties)).BeginInit();
            this.groupBoxBereitstellung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabConfiguration)).BeginInit();
            this.xtraTabConfiguration.SuspendLayout();
            this.xtraTabPageEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAuswertung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPositionNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKeyScheme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKeyPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKeyMonthly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDecimal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMonthly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTendency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFormatting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxNoHide.Properties)).BeginInit();
            this.xTabPagePositionsEditor.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 40);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(5);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.auswertungsTreeList);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainerControl1.Panel1.Controls.Add(this.Einstellungsprofil);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupBoxBereitstellung);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabConfiguration);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(2145, 1290);
            this.splitContainerControl1.SplitterPosition = 373;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // auswertungsTreeList
            // 
            this.auswertungsTreeList.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.HotTrack;
            this.auswertungsTreeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.auswertungsTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.auswertungsTreeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.auswertungsTreeList.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.HotTrack;
            this.auswertungsTreeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.auswertungsTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.auswertungsTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.auswertungsTreeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.Red;
            this.auswertungsTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.behaviorManager1.SetBehaviors(this.auswertungsTreeList, new DevExpress.Utils.Behaviors.Behavior[] {
            DevExpress.Utils.DragDrop.DragDropBehavior.Create(typeof(DevExpress.XtraTreeList.TreeListDragDropSource), true, true, true, true, this.dragDropEvents1)});
            this.auswertungsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnBezeichnung,
            this.treeListColumnID});
            this.auswertungsTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.auswertungsTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auswertungsTreeList.EnableDynamicLoading = false;
            this.auswertungsTreeList.FixedLineWidth = 3;
            this.auswertungsTreeList.HorzScrollStep = 5;
            this.auswertungsTreeList.Location = new System.Drawing.Point(0, 591);
            this.auswertungsTreeList.Margin = new System.Windows.Forms.Padding(5);
            this.auswertungsTreeList.MinWidth = 33;
            this.auswertungsTreeList.Name = "auswertungsTreeList";
            this.auswertungsTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.auswertungsTreeList.OptionsView.ShowIndicator = false;
            this.auswertungsTreeList.Padding = new System.Windows.Forms.Padding(0, 0, 0, 88);
            this.auswertungsTreeList.Size = new System.Drawing.Size(373, 699);
            this.auswertungsTreeList.TabIndex = 0;
            this.auswertungsTreeList.TreeLevelWidth = 30;
            this.auswertungsTreeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.auswertungsTreeList_BeforeCheckNode);
            this.auswertungsTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.auswertungsTreeList_AfterCheckNode);
            this.auswertungsTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.auswertungsTreeList_FocusedNodeChanged);
            // 
            // treeListColumnBezeichnung
            // 
            this.treeListColumnBezeichnung.Caption = "Auswertungen";
            this.treeListColumnBezeichnung.FieldName = "Auswertungen";
            this.treeListColumnBezeichnung.MinWidth = 33;
            this.treeListColumnBezeichnung.Name = "treeListColumnBezeichnung";
            this.treeListColumnBezeichnung.OptionsColumn.AllowEdit = false;
            this.treeListColumnBezeichnung.Visible = true;
            this.treeListColumnBezeichnung.VisibleIndex = 0;
            this.treeListColumnBezeichnung.Width = 125;
            // 
            // treeListColumnID
            // 
            this.treeListColumnID.Caption = "treeListColumn1";
            this.treeListColumnID.FieldName = "ID";
            this.treeListColumnID.MinWidth = 33;
            this.treeListColumnID.Name = "treeListColumnID";
            this.treeListColumnID.Width = 125;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.sBResetCustomizeName);
            this.groupBox1.Controls.Add(this.rTBCustomizeName);
            this.groupBox1.Controls.Add(this.rTBPosName);
            this.groupBox1.Controls.Add(this.tEPositionsnummer);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tEKennzahl);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 219);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(373, 372);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auswertungsposition";
            // 
            // sBResetCustomizeName
            // 
            this.sBResetCustomizeName.Location = new System.Drawing.Point(235, 320);
            this.sBResetCustomizeName.Margin = new System.Windows.Forms.Padding(5);
            this.sBResetCustomizeName.Name = "sBResetCustomizeName";
            this.sBResetCustomizeName.Size = new System.Drawing.Size(125, 41);
            this.sBResetCustomizeName.TabIndex = 85;
            this.sBResetCustomizeName.Text = "Zurücksetzen";
            this.sBResetCustomizeName.Click += new System.EventHandler(this.sBResetCustomizeName_Click);
            // 
            // rTBCustomizeName
            // 
            this.rTBCustomizeName.Location = new System.Drawing.Point(12, 246);
            this.rTBCustomizeName.Margin = new System.Windows.Forms.Padding(5);
            this.rTBCustomizeName.Name = "rTBCustomizeName";
            this.rTBCustomizeName.Size = new System.Drawing.Size(346, 57);
            this.rTBCustomizeName.TabIndex = 84;
            this.rTBCustomizeName.Text = "";
            this.rTBCustomizeName.TextChanged += new System.EventHandler(this.rTBCustomizeName_TextChanged);
            this.rTBCustomizeName.Leave += new System.EventHandler(this.rTBCustomizeName_Leave);
            // 
            // rTBPosName
            // 
            this.rTBPosName.Enabled = false;
            this.rTBPosName.Location = new System.Drawing.Point(12, 152);
            this.rTBPosName.Margin = new System.Windows.Forms.Padding(5);
            this.rTBPosName.Name = "rTBPosName";
            this.rTBPosName.ReadOnly = true;
            this.rTBPosName.Size = new System.Drawing.Size(346, 61);
            this.rTBPosName.TabIndex = 83;
            this.rTBPosName.Text = "";
            // 
            // tEPositionsnummer
            // 
            this.tEPositionsnummer.Enabled = false;
            this.tEPositionsnummer.Location = new System.Drawing.Point(183, 69);
            this.tEPositionsnummer.Margin = new System.Windows.Forms.Padding(5);
            this.tEPositionsnummer.MenuManager = this.barManager1;
            this.tEPositionsnummer.Name = "tEPositionsnummer";
            this.tEPositionsnummer.Size = new System.Drawing.Size(178, 38);
            this.tEPositionsnummer.TabIndex = 82;
            conditionValidationRuleTendency.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRuleTendency.ErrorText = "Bitte geben Sie einen Positionsnamen ein!";
            conditionValidationRuleTendency.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleTendency.Value1 = "<Null>";
            this.dxValidationProvider1.SetValidationRule(this.tEPositionsnummer, conditionValidationRuleTendency);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.menuBar});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.vorschau,
            this.importieren,
            this.exportieren,
            this.speichern,
            this.ExportBarSubItem,
            this.ExportMitBeispieldaten,
            this.ExportOhneBespieldaten,
            this.speichernBarButton,
            this.dropMenu,
            this.dropImport,
            this.dropExport,
            this.dropView,
            this.dropSave,
            this.barStaticItem1,
            this.bbExportCSV,
            this.bBExportPDF,
            this.barButtonItem1,
            this.bbImportCSV,
            this.barButtonItem3,
            this.dropExportCSV,
            this.dropImportCSV,
            this.dropExportPDF,
            this.bEItemLanguage});
            this.barManager1.MainMenu = this.menuBar;
            this.barManager1.MaxItemId = 28;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            // 
            // menuBar
            // 
            this.menuBar.BarName = "Main menu";
            this.menuBar.DockCol = 0;
            this.menuBar.DockRow = 0;
            this.menuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.menuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.dropMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.vorschau),
            new DevExpress.XtraBars.LinkPersistInfo(this.speichernBarButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbExportCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbImportCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.bBExportPDF),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.bEItemLanguage, "", false, true, true, 124),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1)});
            this.menuBar.OptionsBar.AllowQuickCustomization = false;
            this.menuBar.OptionsBar.DisableClose = true;
            this.menuBar.OptionsBar.DrawBorder = false;
            this.menuBar.OptionsBar.MultiLine = true;
            this.menuBar.OptionsBar.UseWholeRow = true;
            this.menuBar.Text = "Main menu";
            // 
            // dropMenu
            // 
            this.dropMenu.Caption = "Menü";
            this.dropMenu.Id = 12;
            this.dropMenu.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.True;
            this.dropMenu.ImageOptions.DisabledSvgImageSize = new System.Drawing.Size(24, 24);
            this.dropMenu.ImageOptions.ImageIndex = 55;
            this.dropMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.dropView),
            new DevExpress.XtraBars.LinkPersistInfo(this.dropSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.dropExportCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.dropImportCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.dropExportPDF)});
            this.dropMenu.Name = "dropMenu";
            this.dropMenu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // dropView
            // 
            this.dropView.Caption = "Vorschau aktualisieren";
            this.dropView.Id = 15;
            this.dropView.Name = "dropView";
            this.dropView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dropView_ItemClick);
            // 
            // dropSave
            // 
            this.dropSave.Caption = "Speichern";
            this.dropSave.Id = 16;
            this.dropSave.Name = "dropSave";
            this.dropSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dropSave_ItemClick);
            // 
            // dropExportCSV
            // 
            this.dropExportCSV.Caption = "Einstellung exportieren";
            this.dropExportCSV.Description = "Einstellung exportieren";
            this.dropExportCSV.Id = 24;
            this.dropExportCSV.Name = "dropExportCSV";
            this.dropExportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbExportCSV_ItemClick);
            // 
            // dropImportCSV
            // 
            this.dropImportCSV.Caption = "Einstellung importieren";
            this.dropImportCSV.Description = "Einstellung importieren";
            this.dropImportCSV.Id = 25;
            this.dropImportCSV.Name = "dropImportCSV";
            this.dropImportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dropImportCSV_ItemClick);
            // 
            // dropExportPDF
            // 
            this.dropExportPDF.Caption = "BWA Hochrechnung als PDF exportieren";
            this.dropExportPDF.Enabled = false;
            this.dropExportPDF.Id = 26;
            this.dropExportPDF.Name = "dropExportPDF";
            this.dropExportPDF.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // vorschau
            // 
            this.vorschau.Caption = "Vorschau aktualisieren";
            this.vorschau.Id = 1;
            this.vorschau.Name = "vorschau";
            this.vorschau.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.vorschau_ItemClick);
            // 
            // speichernBarButton
            // 
            this.speichernBarButton.Caption = "Speichern";
            this.speichernBarButton.Id = 9;
            this.speichernBarButton.Name = "speichernBarButton";
            this.speichernBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.speichernBarButton_ItemClick);
            // 
            // bbExportCSV
            // 
            this.bbExportCSV.Caption = "Einstellung exportieren";
            this.bbExportCSV.Description = "Einstellung exportieren";
            this.bbExportCSV.Id = 19;
            this.bbExportCSV.Name = "bbExportCSV";
            this.bbExportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbExportCSV_ItemClick);
            // 
            // bbImportCSV
            // 
            this.bbImportCSV.Caption = "Einstellung importieren";
            this.bbImportCSV.Description = "Einstellung importieren";
            this.bbImportCSV.Id = 22;
            this.bbImportCSV.Name = "bbImportCSV";
            this.bbImportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // bBExportPDF
            // 
            this.bBExportPDF.Caption = "Export PDF";
            this.bBExportPDF.Enabled = false;
            this.bBExportPDF.Id = 20;
            this.bBExportPDF.Name = "bBExportPDF";
            this.bBExportPDF.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bBExportPDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bBExportPDF_ItemClick);
            // 
            // bEItemLanguage
            // 
            this.bEItemLanguage.Caption = "Sprache auswählen";
            this.bEItemLanguage.Edit = this.repositoryItemComboBox2;
            this.bEItemLanguage.Id = 27;
            this.bEItemLanguage.Name = "bEItemLanguage";
            this.bEItemLanguage.EditValueChanged += new System.EventHandler(this.bEItemLanguage_EditValueChanged);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Merge CSV";
            this.barButtonItem3.Id = 23;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Edit";
            this.barButtonItem1.Id = 21;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "- Version 2 -";
            this.barStaticItem1.Id = 18;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(5);
            this.barDockControlTop.Size = new System.Drawing.Size(2145, 40);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 1330);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(5);
            this.barDockControlBottom.Size = new System.Drawing.Size(2145, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 40);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(5);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 1290);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(2145, 40);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(5);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 1290);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Konfiguration";
            this.barSubItem1.Id = 0;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.importieren),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportieren)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // importieren
            // 
            this.importieren.Caption = "Importieren";
            this.importieren.Id = 2;
            this.importieren.Name = "importieren";
            // 
            // exportieren
            // 
            this.exportieren.Caption = "Exportieren";
            this.exportieren.Id = 3;
            this.exportieren.Name = "exportieren";
            // 
            // speichern
            // 
            this.speichern.Caption = "Speichern";
            this.speichern.Id = 4;
            this.speichern.Name = "speichern";
            this.speichern.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // ExportBarSubItem
            // 
            this.ExportBarSubItem.Caption = "Exportieren";
            this.ExportBarSubItem.Id = 6;
            this.ExportBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportMitBeispieldaten),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportOhneBespieldaten)});
            this.ExportBarSubItem.Name = "ExportBarSubItem";
            this.ExportBarSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // ExportMitBeispieldaten
            // 
            this.ExportMitBeispieldaten.Caption = "mit Beispieldaten";
            this.ExportMitBeispieldaten.Id = 7;
            this.ExportMitBeispieldaten.Name = "ExportMitBeispieldaten";
            // 
            // ExportOhneBespieldaten
            // 
            this.ExportOhneBespieldaten.Caption = "ohne Beispieldaten";
            this.ExportOhneBespieldaten.Id = 8;
            this.ExportOhneBespieldaten.Name = "ExportOhneBespieldaten";
            // 
            // dropImport
            // 
            this.dropImport.Caption = "Importieren";
            this.dropImport.Id = 13;
            this.dropImport.Name = "dropImport";
            this.dropImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dropImport_ItemClick);
            // 
            // dropExport
            // 
            this.dropExport.Caption = "Exportieren";
            this.dropExport.Id = 14;
            this.dropExport.Name = "dropExport";
            this.dropExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dropExport_ItemClick);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 37);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 24);
            this.label4.TabIndex = 79;
            this.label4.Text = "Schema:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 122);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 24);
            this.label1.TabIndex = 55;
            this.label1.Text = "Positionsbezeichnung:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(178, 37);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 24);
            this.label5.TabIndex = 81;
            this.label5.Text = "Positionsnummer:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 218);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(238, 24);
            this.label3.TabIndex = 77;
            this.label3.Text = "Individuelle Bezeichnung:";
            // 
            // tEKennzahl
            // 
            this.tEKennzahl.Enabled = false;
            this.tEKennzahl.Location = new System.Drawing.Point(10, 69);
            this.tEKennzahl.Margin = new System.Windows.Forms.Padding(5);
            this.tEKennzahl.MenuManager = this.barManager1;
            this.tEKennzahl.Name = "tEKennzahl";
            this.tEKennzahl.Size = new System.Drawing.Size(153, 38);
            this.tEKennzahl.TabIndex = 80;
            conditionValidationRuleKey.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRuleKey.ErrorText = "Bitte geben Sie einen Positionsnamen ein!";
            conditionValidationRuleKey.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleKey.Value1 = "<Null>";
            this.dxValidationProvider1.SetValidationRule(this.tEKennzahl, conditionValidationRuleKey);
            // 
            // Einstellungsprofil
            // 
            this.Einstellungsprofil.Controls.Add(this.comboBoxEditProfile);
            this.Einstellungsprofil.Dock = System.Windows.Forms.DockStyle.Top;
            this.Einstellungsprofil.Location = new System.Drawing.Point(0, 129);
            this.Einstellungsprofil.Margin = new System.Windows.Forms.Padding(5);
            this.Einstellungsprofil.Name = "Einstellungsprofil";
            this.Einstellungsprofil.Padding = new System.Windows.Forms.Padding(5);
            this.Einstellungsprofil.Size = new System.Drawing.Size(373, 90);
            this.Einstellungsprofil.TabIndex = 2;
            this.Einstellungsprofil.TabStop = false;
            this.Einstellungsprofil.Text = "Einstellungsprofil";
            // 
            // comboBoxEditProfile
            // 
            this.comboBoxEditProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditProfile.Location = new System.Drawing.Point(12, 37);
            this.comboBoxEditProfile.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxEditProfile.MenuManager = this.barManager1;
            this.comboBoxEditProfile.Name = "comboBoxEditProfile";
            this.comboBoxEditProfile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditProfile.Size = new System.Drawing.Size(352, 38);
            this.comboBoxEditProfile.TabIndex = 0;
            validationRuleTendency.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Equals;
            validationRuleTendency.ErrorText = "This value is not valid";
            validationRuleTendency.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
            validationRuleTendency.Values.Add("Plus");
            validationRuleTendency.Values.Add("Minus");
            validationRuleTendency.Values.Add("Equal");
            this.dxValidationProvider1.SetValidationRule(this.comboBoxEditProfile, validationRuleTendency);
            this.comboBoxEditProfile.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditProfile_SelectedIndexChanged);
            // 
            // groupBoxBereitstellung
            // 
            this.groupBoxBereitstellung.Controls.Add(this.buttonOpenVorbehaltstext);
            this.groupBoxBereitstellung.Controls.Add(this.checkBoxVorbehaltstext);
            this.groupBoxBereitstellung.Controls.Add(this.checkBoxWWWBWA);
            this.groupBoxBereitstellung.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxBereitstellung.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBereitstellung.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxBereitstellung.Name = "groupBoxBereitstellung";
            this.groupBoxBereitstellung.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxBereitstellung.Size = new System.Drawing.Size(373, 129);
            this.groupBoxBereitstellung.TabIndex = 1;
            this.groupBoxBereitstellung.TabStop = false;
            this.groupBoxBereitstellung.Text = "Mobile Report";
            // 
            // buttonOpenVorbehaltstext
            // 
            this.buttonOpenVorbehaltstext.Location = new System.Drawing.Point(183, 76);
            this.buttonOpenVorbehaltstext.Margin = new System.Windows.Forms.Padding(5);
            this.buttonOpenVorbehaltstext.Name = "buttonOpenVorbehaltstext";
            this.buttonOpenVorbehaltstext.Size = new System.Drawing.Size(58, 41);
            this.buttonOpenVorbehaltstext.TabIndex = 2;
            this.buttonOpenVorbehaltstext.Text = "...";
            this.buttonOpenVorbehaltstext.UseVisualStyleBackColor = true;
            this.buttonOpenVorbehaltstext.Click += new System.EventHandler(this.buttonOpenVorbehaltstext_Click);
            // 
            // checkBoxVorbehaltstext
            // 
            this.checkBoxVorbehaltstext.AutoSize = true;
            this.checkBoxVorbehaltstext.Location = new System.Drawing.Point(12, 87);
            this.checkBoxVorbehaltstext.Margin = new System.Windows.Forms.Padding(5);
            this.checkBoxVorbehaltstext.Name = "checkBoxVorbehaltstext";
            this.checkBoxVorbehaltstext.Size = new System.Drawing.Size(166, 28);
            this.checkBoxVorbehaltstext.TabIndex = 1;
            this.checkBoxVorbehaltstext.Text = "Vorbehaltstext";
            this.checkBoxVorbehaltstext.UseVisualStyleBackColor = true;
            this.checkBoxVorbehaltstext.CheckStateChanged += new System.EventHandler(this.checkBoxVorbehaltstext_CheckStateChanged);
            // 
            // checkBoxWWWBWA
            // 
            this.checkBoxWWWBWA.AutoSize = true;
            this.checkBoxWWWBWA.Location = new System.Drawing.Point(12, 35);
            this.checkBoxWWWBWA.Margin = new System.Windows.Forms.Padding(5);
            this.checkBoxWWWBWA.Name = "checkBoxWWWBWA";
            this.checkBoxWWWBWA.Size = new System.Drawing.Size(246, 28);
            this.checkBoxWWWBWA.TabIndex = 0;
            this.checkBoxWWWBWA.Text = "mit BWA Hochrechnung";
            this.checkBoxWWWBWA.UseVisualStyleBackColor = true;
            this.checkBoxWWWBWA.CheckedChanged += new System.EventHandler(this.checkBoxWWWBWA_CheckedChanged);
            // 
            // xtraTabConfiguration
            // 
            this.xtraTabConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabConfiguration.Location = new System.Drawing.Point(0, 0);
            this.xtraTabConfiguration.Margin = new System.Windows.Forms.Padding(5);
            this.xtraTabConfiguration.Name = "xtraTabConfiguration";
            this.xtraTabConfiguration.SelectedTabPage = this.xtraTabPageVorschau;
            this.xtraTabConfiguration.Size = new System.Drawing.Size(1755, 1290);
            this.xtraTabConfiguration.TabIndex = 0;
            this.xtraTabConfiguration.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageVorschau,
            this.xtraTabPageEditor,
            this.xtraTabPageVorschauKomplett,
            this.xTabPagePositionsEditor});
            // 
            // xtraTabPageVorschau
            // 
            this.xtraTabPageVorschau.Margin = new System.Windows.Forms.Padding(5);
            this.xtraTabPageVorschau.Name = "xtraTabPageVorschau";
            this.xtraTabPageVorschau.Size = new System.Drawing.Size(1751, 1245);
            this.xtraTabPageVorschau.Text = "Vorschau";
            // 
            // xtraTabPageEditor
            // 
            this.xtraTabPageEditor.Controls.Add(this.checkEditShow);
            this.xtraTabPageEditor.Controls.Add(this.labelCheckState);
            this.xtraTabPageEditor.Controls.Add(this.ButtonIndexChangeDown);
            this.xtraTabPageEditor.Controls.Add(this.labelID);
            this.xtraTabPageEditor.Controls.Add(this.ButtonIndexChangeUp);
            this.xtraTabPageEditor.Controls.Add(this.labelAuswertung);
            this.xtraTabPageEditor.Controls.Add(this.comboBoxAuswertung);
            this.xtraTabPageEditor.Controls.Add(this.textEditPositionNr);
            this.xtraTabPageEditor.Controls.Add(this.textEditKeyScheme);
            this.xtraTabPageEditor.Controls.Add(this.textEditKeyPercent);
            this.xtraTabPageEditor.Controls.Add(this.textEditKeyMonthly);
            this.xtraTabPageEditor.Controls.Add(this.textEditDecimal);
            this.xtraTabPageEditor.Controls.Add(this.textEditName);
            this.xtraTabPageEditor.Controls.Add(this.comboBoxMonthly);
            this.xtraTabPageEditor.Controls.Add(this.comboBoxPercentage);
            this.xtraTabPageEditor.Controls.Add(this.comboBoxDisplay);
            this.xtraTabPageEditor.Controls.Add(this.comboBoxTendency);
            this.xtraTabPageEditor.Controls.Add(this.comboBoxFormatting);
            this.xtraTabPageEditor.Controls.Add(this.comboBoxNoHide);
            this.xtraTabPageEditor.Controls.Add(this.labelPositionName);
            this.xtraTabPageEditor.Controls.Add(this.labelPositionNr);
            this.xtraTabPageEditor.Controls.Add(this.buttonNew);
            this.xtraTabPageEditor.Controls.Add(this.buttonApply);
            this.xtraTabPageEditor.Controls.Add(this.labelIdValue);
            this.xtraTabPageEditor.Controls.Add(this.labelNoHide);
            this.xtraTabPageEditor.Controls.Add(this.labelMonthly);
            this.xtraTabPageEditor.Controls.Add(this.labelPercentage);
            this.xtraTabPageEditor.Controls.Add(this.labelDisplay);
            this.xtraTabPageEditor.Controls.Add(this.labelTendency);
            this.xtraTabPageEditor.Controls.Add(this.labelFormatting);
            this.xtraTabPageEditor.Controls.Add(this.labelDecimal);
            this.xtraTabPageEditor.Controls.Add(this.labelKeyMonthly);
            this.xtraTabPageEditor.Controls.Add(this.labelKeyPercent);
            this.xtraTabPageEditor.Controls.Add(this.labelKeyScheme);
            this.xtraTabPageEditor.Margin = new System.Windows.Forms.Padding(5);
            this.xtraTabPageEditor.Name = "xtraTabPageEditor";
            this.xtraTabPageEditor.PageEnabled = false;
            this.xtraTabPageEditor.PageVisible = false;
            this.xtraTabPageEditor.Size = new System.Drawing.Size(1751, 1245);
            this.xtraTabPageEditor.Text = "Editor";
            // 
            // checkEditShow
            // 
            this.checkEditShow.Location = new System.Drawing.Point(242, 476);
            this.checkEditShow.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditShow.MenuManager = this.barManager1;
            this.checkEditShow.Name = "checkEditShow";
            this.checkEditShow.Properties.Caption = "";
            this.checkEditShow.Size = new System.Drawing.Size(83, 35);
            this.checkEditShow.TabIndex = 84;
            // 
            // labelCheckState
            // 
            this.labelCheckState.Location = new System.Drawing.Point(93, 1077);
            this.labelCheckState.Margin = new System.Windows.Forms.Padding(5);
            this.labelCheckState.Name = "labelCheckState";
            this.labelCheckState.Size = new System.Drawing.Size(83, 23);
            this.labelCheckState.TabIndex = 83;
            this.labelCheckState.Text = "Anzeigen:";
            // 
            // ButtonIndexChangeDown
            // 
            this.ButtonIndexChangeDown.Location = new System.Drawing.Point(42, 619);
            this.ButtonIndexChangeDown.Margin = new System.Windows.Forms.Padding(5);
            this.ButtonIndexChangeDown.Name = "ButtonIndexChangeDown";
            this.ButtonIndexChangeDown.Size = new System.Drawing.Size(83, 28);
            this.ButtonIndexChangeDown.TabIndex = 4;
            this.ButtonIndexChangeDown.Text = "Down";
            this.ButtonIndexChangeDown.Click += new System.EventHandler(this.ButtonIndexChangeDown_Click);
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(85, 186);
            this.labelID.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(38, 24);
            this.labelID.TabIndex = 82;
            this.labelID.Text = "ID:";
            // 
            // ButtonIndexChangeUp
            // 
            this.ButtonIndexChangeUp.Location = new System.Drawing.Point(42, 584);
            this.ButtonIndexChangeUp.Margin = new System.Windows.Forms.Padding(5);
            this.ButtonIndexChangeUp.Name = "ButtonIndexChangeUp";
            this.ButtonIndexChangeUp.Size = new System.Drawing.Size(83, 28);
            this.ButtonIndexChangeUp.TabIndex = 3;
            this.ButtonIndexChangeUp.Text = "Up";
            this.ButtonIndexChangeUp.Click += new System.EventHandler(this.ButtonIndexChangeUp_Click);
            // 
            // labelAuswertung
            // 
            this.labelAuswertung.AutoSize = true;
            this.labelAuswertung.Location = new System.Drawing.Point(85, 117);
            this.labelAuswertung.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAuswertung.Name = "labelAuswertung";
            this.labelAuswertung.Size = new System.Drawing.Size(122, 24);
            this.labelAuswertung.TabIndex = 81;
            this.labelAuswertung.Text = "Auswertung:";
            // 
            // comboBoxAuswertung
            // 
            this.comboBoxAuswertung.EditValue = "(Bitte auswählen)";
            this.comboBoxAuswertung.Location = new System.Drawing.Point(242, 48);
            this.comboBoxAuswertung.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxAuswertung.MenuManager = this.barManager1;
            this.comboBoxAuswertung.Name = "comboBoxAuswertung";
            this.comboBoxAuswertung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxAuswertung.Properties.Tag = "";
            this.comboBoxAuswertung.Size = new System.Drawing.Size(172, 38);
            this.comboBoxAuswertung.TabIndex = 80;
            // 
            // textEditPositionNr
            // 
            this.textEditPositionNr.Location = new System.Drawing.Point(242, 138);
            this.textEditPositionNr.Margin = new System.Windows.Forms.Padding(5);
            this.textEditPositionNr.MenuManager = this.barManager1;
            this.textEditPositionNr.Name = "textEditPositionNr";
            this.textEditPositionNr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditPositionNr.Properties.Mask.EditMask = "d";
            this.textEditPositionNr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditPositionNr.Size = new System.Drawing.Size(172, 38);
            this.textEditPositionNr.TabIndex = 79;
            conditionValidationRuleScheme.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Greater;
            conditionValidationRuleScheme.ErrorText = "Bitte geben Sie eine Positionsnummer ein!";
            conditionValidationRuleScheme.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleScheme.Value1 = 1;
            this.dxValidationProvider1.SetValidationRule(this.textEditPositionNr, conditionValidationRuleScheme);
            // 
            // textEditKeyScheme
            // 
            this.textEditKeyScheme.Location = new System.Drawing.Point(242, 168);
            this.textEditKeyScheme.Margin = new System.Windows.Forms.Padding(5);
            this.textEditKeyScheme.MenuManager = this.barManager1;
            this.textEditKeyScheme.Name = "textEditKeyScheme";
            this.textEditKeyScheme.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditKeyScheme.Properties.Mask.EditMask = "d";
            this.textEditKeyScheme.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditKeyScheme.Size = new System.Drawing.Size(172, 38);
            this.textEditKeyScheme.TabIndex = 78;
            conditionValidationRuleKeyMonthly.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Greater;
            conditionValidationRuleKeyMonthly.ErrorText = "Bitte geben Sie einen Wert ein!";
            conditionValidationRuleKeyMonthly.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleKeyMonthly.Value1 = 0;
            this.dxValidationProvider1.SetValidationRule(this.textEditKeyScheme, conditionValidationRuleKeyMonthly);
            // 
            // textEditKeyPercent
            // 
            this.textEditKeyPercent.Location = new System.Drawing.Point(242, 198);
            this.textEditKeyPercent.Margin = new System.Windows.Forms.Padding(5);
            this.textEditKeyPercent.MenuManager = this.barManager1;
            this.textEditKeyPercent.Name = "textEditKeyPercent";
            this.textEditKeyPercent.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditKeyPercent.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditKeyPercent.Properties.MaskSettings.Set("mask", "d");
            this.textEditKeyPercent.Size = new System.Drawing.Size(172, 38);
            this.textEditKeyPercent.TabIndex = 77;
            conditionValidationRuleDisplay.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRuleDisplay.ErrorText = "Bitte geben Sie einen Wert ein!";
            conditionValidationRuleDisplay.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            this.dxValidationProvider1.SetValidationRule(this.textEditKeyPercent, conditionValidationRuleDisplay);
            // 
            // textEditKeyMonthly
            // 
            this.textEditKeyMonthly.Location = new System.Drawing.Point(242, 230);
            this.textEditKeyMonthly.Margin = new System.Windows.Forms.Padding(5);
            this.textEditKeyMonthly.MenuManager = this.barManager1;
            this.textEditKeyMonthly.Name = "textEditKeyMonthly";
            this.textEditKeyMonthly.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditKeyMonthly.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditKeyMonthly.Properties.MaskSettings.Set("mask", "d");
            this.textEditKeyMonthly.Size = new System.Drawing.Size(172, 38);
            this.textEditKeyMonthly.TabIndex = 76;
            conditionValidationRuleMonthly.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRuleMonthly.ErrorText = "Bitte geben Sie einen Wert ein!";
            conditionValidationRuleMonthly.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            this.dxValidationProvider1.SetValidationRule(this.textEditKeyMonthly, conditionValidationRuleMonthly);
            // 
            // textEditDecimal
            // 
            this.textEditDecimal.Location = new System.Drawing.Point(242, 260);
            this.textEditDecimal.Margin = new System.Windows.Forms.Padding(5);
            this.textEditDecimal.MenuManager = this.barManager1;
            this.textEditDecimal.Name = "textEditDecimal";
            this.textEditDecimal.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditDecimal.Properties.Mask.EditMask = "d";
            this.textEditDecimal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDecimal.Size = new System.Drawing.Size(172, 38);
            this.textEditDecimal.TabIndex = 75;
            conditionValidationRuleDecimal.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRuleDecimal.ErrorText = "Bitte geben Sie die Anzahl der Dezimalstellen ein!";
            conditionValidationRuleDecimal.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            this.dxValidationProvider1.SetValidationRule(this.textEditDecimal, conditionValidationRuleDecimal);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(242, 106);
            this.textEditName.Margin = new System.Windows.Forms.Padding(5);
            this.textEditName.MenuManager = this.barManager1;
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(172, 38);
            this.textEditName.TabIndex = 74;
            conditionValidationRuleName.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRuleName.ErrorText = "Bitte geben Sie einen Positionsnamen ein!";
            conditionValidationRuleName.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleName.Value1 = "<Null>";
            this.dxValidationProvider1.SetValidationRule(this.textEditName, conditionValidationRuleName);
            // 
            // comboBoxMonthly
            // 
            this.comboBoxMonthly.EditValue = "(Bitte auswählen)";
            this.comboBoxMonthly.Location = new System.Drawing.Point(242, 414);
            this.comboBoxMonthly.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxMonthly.MenuManager = this.barManager1;
            this.comboBoxMonthly.Name = "comboBoxMonthly";
            this.comboBoxMonthly.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxMonthly.Size = new System.Drawing.Size(172, 38);
            this.comboBoxMonthly.TabIndex = 73;
            conditionValidationRulePositionNr.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.AnyOf;
            conditionValidationRulePositionNr.ErrorText = "Auswahl ist erforderlich.";
            conditionValidationRulePositionNr.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRulePositionNr.Value1 = true;
            conditionValidationRulePositionNr.Value2 = false;
            conditionValidationRulePositionNr.Values.Add("True");
            conditionValidationRulePositionNr.Values.Add("False");
            this.dxValidationProvider1.SetValidationRule(this.comboBoxMonthly, conditionValidationRulePositionNr);
            // 
            // comboBoxPercentage
            // 
            this.comboBoxPercentage.EditValue = "(Bitte auswählen)";
            this.comboBoxPercentage.Location = new System.Drawing.Point(242, 382);
            this.comboBoxPercentage.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxPercentage.MenuManager = this.barManager1;
            this.comboBoxPercentage.Name = "comboBoxPercentage";
            this.comboBoxPercentage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxPercentage.Size = new System.Drawing.Size(172, 38);
            this.comboBoxPercentage.TabIndex = 72;
            conditionValidationRulePositioNr.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.AnyOf;
            conditionValidationRulePositioNr.ErrorText = "Auswahl ist erforderlich.";
            conditionValidationRulePositioNr.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRulePositioNr.Value1 = true;
            conditionValidationRulePositioNr.Value2 = false;
            conditionValidationRulePositioNr.Values.Add("True");
            conditionValidationRulePositioNr.Values.Add("False");
            this.dxValidationProvider1.SetValidationRule(this.comboBoxPercentage, conditionValidationRulePositioNr);
            // 
            // comboBoxDisplay
            // 
            this.comboBoxDisplay.EditValue = "(Bitte auswählen)";
            this.comboBoxDisplay.Location = new System.Drawing.Point(242, 352);
            this.comboBoxDisplay.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxDisplay.MenuManager = this.barManager1;
            this.comboBoxDisplay.Name = "comboBoxDisplay";
            this.comboBoxDisplay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxDisplay.Size = new System.Drawing.Size(172, 38);
            this.comboBoxDisplay.TabIndex = 71;
            conditionValidationRuleDisplayComboBox.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.AnyOf;
            conditionValidationRuleDisplayComboBox.ErrorText = "Auswahl ist erforderlich.";
            conditionValidationRuleDisplayComboBox.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleDisplayComboBox.Values.Add("chart");
            conditionValidationRuleDisplayComboBox.Values.Add("chartSingle");
            conditionValidationRuleDisplayComboBox.Values.Add("grid");
            this.dxValidationProvider1.SetValidationRule(this.comboBoxDisplay, conditionValidationRuleDisplayComboBox);
            // 
            // comboBoxTendency
            // 
            this.comboBoxTendency.EditValue = "(Bitte auswählen)";
            this.comboBoxTendency.Location = new System.Drawing.Point(242, 322);
            this.comboBoxTendency.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxTendency.MenuManager = this.barManager1;
            this.comboBoxTendency.Name = "comboBoxTendency";
            this.comboBoxTendency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTendency.Size = new System.Drawing.Size(172, 38);
            this.comboBoxTendency.TabIndex = 70;
            conditionValidationRuleTendencyComboBox.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.AnyOf;
            conditionValidationRuleTendencyComboBox.ErrorText = "Auswahl ist erforderlich.";
            conditionValidationRuleTendencyComboBox.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleTendencyComboBox.Value1 = "Plus";
            conditionValidationRuleTendencyComboBox.Value2 = "Minus";
            conditionValidationRuleTendencyComboBox.Values.Add("Plus");
            conditionValidationRuleTendencyComboBox.Values.Add("Minus");
            this.dxValidationProvider1.SetValidationRule(this.comboBoxTendency, conditionValidationRuleTendencyComboBox);
            // 
            // comboBoxFormatting
            // 
            this.comboBoxFormatting.EditValue = "(Bitte auswählen)";
            this.comboBoxFormatting.Location = new System.Drawing.Point(242, 290);
            this.comboBoxFormatting.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxFormatting.MenuManager = this.barManager1;
            this.comboBoxFormatting.Name = "comboBoxFormatting";
            this.comboBoxFormatting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFormatting.Size = new System.Drawing.Size(172, 38);
            this.comboBoxFormatting.TabIndex = 69;
            conditionValidationRuleFormatting.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.AnyOf;
            conditionValidationRuleFormatting.ErrorText = "Auswahl ist erforderlich.";
            conditionValidationRuleFormatting.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleFormatting.Values.Add("Fat");
            conditionValidationRuleFormatting.Values.Add("FatRow");
            conditionValidationRuleFormatting.Values.Add("None");
            conditionValidationRuleFormatting.Values.Add("Sum");
            conditionValidationRuleFormatting.Values.Add("Row");
            this.dxValidationProvider1.SetValidationRule(this.comboBoxFormatting, conditionValidationRuleFormatting);
            // 
            // comboBoxNoHide
            // 
            this.comboBoxNoHide.EditValue = "(Bitte auswählen)";
            this.comboBoxNoHide.Location = new System.Drawing.Point(242, 444);
            this.comboBoxNoHide.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxNoHide.MenuManager = this.barManager1;
            this.comboBoxNoHide.Name = "comboBoxNoHide";
            this.comboBoxNoHide.Size = new System.Drawing.Size(172, 38);
            this.comboBoxNoHide.TabIndex = 68;
            conditionValidationRuleNoHide.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.AnyOf;
            conditionValidationRuleNoHide.ErrorText = "Auswahl ist erforderlich.";
            conditionValidationRuleNoHide.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleNoHide.Value1 = true;
            conditionValidationRuleNoHide.Value2 = false;
            conditionValidationRuleNoHide.Values.Add("True");
            conditionValidationRuleNoHide.Values.Add("False");
            this.dxValidationProvider1.SetValidationRule(this.comboBoxNoHide, conditionValidationRuleNoHide);
            // 
            // labelPositionName
            // 
            this.labelPositionName.AutoSize = true;
            this.labelPositionName.Location = new System.Drawing.Point(85, 248);
            this.labelPositionName.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPositionName.Name = "labelPositionName";
            this.labelPositionName.Size = new System.Drawing.Size(146, 24);
            this.labelPositionName.TabIndex = 54;
            this.labelPositionName.Text = "Positionsname:";
            // 
            // labelPositionNr
            // 
            this.labelPositionNr.AutoSize = true;
            this.labelPositionNr.Location = new System.Drawing.Point(85, 317);
            this.labelPositionNr.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPositionNr.Name = "labelPositionNr";
            this.labelPositionNr.Size = new System.Drawing.Size(116, 24);
            this.labelPositionNr.TabIndex = 53;
            this.labelPositionNr.Text = "PositionsNr:";
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(448, 584);
            this.buttonNew.Margin = new System.Windows.Forms.Padding(5);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(83, 28);
            this.buttonNew.TabIndex = 51;
            this.buttonNew.Text = "Neu";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(553, 584);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(5);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(83, 28);
            this.buttonApply.TabIndex = 50;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // labelIdValue
            // 
            this.labelIdValue.AutoSize = true;
            this.labelIdValue.Location = new System.Drawing.Point(553, 186);
            this.labelIdValue.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelIdValue.Name = "labelIdValue";
            this.labelIdValue.Size = new System.Drawing.Size(31, 24);
            this.labelIdValue.TabIndex = 37;
            this.labelIdValue.Text = "ID";
            // 
            // labelNoHide
            // 
            this.labelNoHide.AutoSize = true;
            this.labelNoHide.Location = new System.Drawing.Point(85, 1007);
            this.labelNoHide.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNoHide.Name = "labelNoHide";
            this.labelNoHide.Size = new System.Drawing.Size(155, 24);
            this.labelNoHide.TabIndex = 36;
            this.labelNoHide.Text = "Nie Ausblenden:";
            // 
            // labelMonthly
            // 
            this.labelMonthly.AutoSize = true;
            this.labelMonthly.Location = new System.Drawing.Point(85, 938);
            this.labelMonthly.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMonthly.Name = "labelMonthly";
            this.labelMonthly.Size = new System.Drawing.Size(162, 24);
            this.labelMonthly.TabIndex = 35;
            this.labelMonthly.Text = "Monatsübersicht:";
            // 
            // labelPercentage
            // 
            this.labelPercentage.AutoSize = true;
            this.labelPercentage.Location = new System.Drawing.Point(85, 869);
            this.labelPercentage.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPercentage.Name = "labelPercentage";
            this.labelPercentage.Size = new System.Drawing.Size(124, 24);
            this.labelPercentage.TabIndex = 34;
            this.labelPercentage.Text = "Prozentwert:";
            // 
            // labelDisplay
            // 
            this.labelDisplay.AutoSize = true;
            this.labelDisplay.Location = new System.Drawing.Point(85, 800);
            this.labelDisplay.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDisplay.Name = "labelDisplay";
            this.labelDisplay.Size = new System.Drawing.Size(115, 24);
            this.labelDisplay.TabIndex = 33;
            this.labelDisplay.Text = "Anzeigetyp:";
            // 
            // labelTendency
            // 
            this.labelTendency.AutoSize = true;
            this.labelTendency.Location = new System.Drawing.Point(85, 731);
            this.labelTendency.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTendency.Name = "labelTendency";
            this.labelTendency.Size = new System.Drawing.Size(93, 24);
            this.labelTendency.TabIndex = 32;
            this.labelTendency.Text = "Tendenz:";
            // 
            // labelFormatting
            // 
            this.labelFormatting.AutoSize = true;
            this.labelFormatting.Location = new System.Drawing.Point(85, 662);
            this.labelFormatting.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFormatting.Name = "labelFormatting";
            this.labelFormatting.Size = new System.Drawing.Size(136, 24);
            this.labelFormatting.TabIndex = 31;
            this.labelFormatting.Text = "Formatierung:";
            // 
            // labelDecimal
            // 
            this.labelDecimal.AutoSize = true;
            this.labelDecimal.Location = new System.Drawing.Point(85, 593);
            this.labelDecimal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDecimal.Name = "labelDecimal";
            this.labelDecimal.Size = new System.Drawing.Size(186, 24);
            this.labelDecimal.TabIndex = 29;
            this.labelDecimal.Text = "Nachkommastellen:";
            // 
            // labelKeyMonthly
            // 
            this.labelKeyMonthly.AutoSize = true;
            this.labelKeyMonthly.Location = new System.Drawing.Point(85, 524);
            this.labelKeyMonthly.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelKeyMonthly.Name = "labelKeyMonthly";
            this.labelKeyMonthly.Size = new System.Drawing.Size(285, 24);
            this.labelKeyMonthly.TabIndex = 28;
            this.labelKeyMonthly.Text = "Kennzahlennummer Monatlich:";
            // 
            // labelKeyPercent
            // 
            this.labelKeyPercent.AutoSize = true;
            this.labelKeyPercent.Location = new System.Drawing.Point(85, 455);
            this.labelKeyPercent.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelKeyPercent.Name = "labelKeyPercent";
            this.labelKeyPercent.Size = new System.Drawing.Size(267, 24);
            this.labelKeyPercent.TabIndex = 27;
            this.labelKeyPercent.Text = "Kennzahlennummer Prozent:";
            // 
            // labelKeyScheme
            // 
            this.labelKeyScheme.AutoSize = true;
            this.labelKeyScheme.Location = new System.Drawing.Point(85, 386);
            this.labelKeyScheme.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelKeyScheme.Name = "labelKeyScheme";
            this.labelKeyScheme.Size = new System.Drawing.Size(188, 24);
            this.labelKeyScheme.TabIndex = 25;
            this.labelKeyScheme.Text = "Kennzahlenschema:";
            // 
            // xtraTabPageVorschauKomplett
            // 
            this.xtraTabPageVorschauKomplett.Margin = new System.Windows.Forms.Padding(5);
            this.xtraTabPageVorschauKomplett.Name = "xtraTabPageVorschauKomplett";
            this.xtraTabPageVorschauKomplett.PageVisible = false;
            this.xtraTabPageVorschauKomplett.Size = new System.Drawing.Size(1751, 1245);
            this.xtraTabPageVorschauKomplett.Text = "Vorschau Komplett";
            // 
            // xTabPagePositionsEditor
            // 
            this.xTabPagePositionsEditor.Controls.Add(this.groupBox2);
            this.xTabPagePositionsEditor.Margin = new System.Windows.Forms.Padding(5);
            this.xTabPagePositionsEditor.Name = "xTabPagePositionsEditor";
            this.xTabPagePositionsEditor.PageEnabled = false;
            this.xTabPagePositionsEditor.PageVisible = false;
            this.xTabPagePositionsEditor.Size = new System.Drawing.Size(1751, 1245);
            this.xTabPagePositionsEditor.Text = "Individualisierung";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.richTextBox3);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.richTextBox1);
            this.groupBox2.Controls.Add(this.richTextBox2);
            this.groupBox2.Controls.Add(this.textEdit1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.textEdit2);
            this.groupBox2.Location = new System.Drawing.Point(23, 34);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(597, 694);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Auswertungsposition";
            // 
            // richTextBox3
            // 
            this.richTextBox3.Location = new System.Drawing.Point(12, 393);
            this.richTextBox3.Margin = new System.Windows.Forms.Padding(5);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.Size = new System.Drawing.Size(572, 82);
            this.richTextBox3.TabIndex = 86;
            this.richTextBox3.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 364);
            this.label9.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(178, 24);
            this.label9.TabIndex = 85;
            this.label9.Text = "Individuelle Name:";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 274);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(5);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(572, 82);
            this.richTextBox1.TabIndex = 84;
            this.richTextBox1.Text = "";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Enabled = false;
            this.richTextBox2.Location = new System.Drawing.Point(12, 156);
            this.richTextBox2.Margin = new System.Windows.Forms.Padding(5);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(572, 82);
            this.richTextBox2.TabIndex = 83;
            this.richTextBox2.Text = "";
            // 
            // textEdit1
            // 
            this.textEdit1.Enabled = false;
            this.textEdit1.Location = new System.Drawing.Point(183, 73);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(178, 38);
            this.textEdit1.TabIndex = 82;
            conditionValidationRuleCustomizeName.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRuleCustomizeName.ErrorText = "Bitte geben Sie einen Positionsnamen ein!";
            conditionValidationRuleCustomizeName.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleCustomizeName.Value1 = "<Null>";
            this.dxValidationProvider1.SetValidationRule(this.textEdit1, conditionValidationRuleCustomizeName);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 41);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 24);
            this.label2.TabIndex = 79;
            this.label2.Text = "Schema:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 126);
            this.label6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(145, 24);
            this.label6.TabIndex = 55;
            this.label6.Text = "Position Name:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(178, 41);
            this.label7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(170, 24);
            this.label7.TabIndex = 81;
            this.label7.Text = "Positionsnummer:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 246);
            this.label8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(178, 24);
            this.label8.TabIndex = 77;
            this.label8.Text = "Individuelle Name:";
            // 
            // textEdit2
            // 
            this.textEdit2.Enabled = false;
            this.textEdit2.Location = new System.Drawing.Point(10, 73);
            this.textEdit2.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(153, 38);
            this.textEdit2.TabIndex = 80;
            conditionValidationRuleTextEdit2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRuleTextEdit2.ErrorText = "Bitte geben Sie einen Positionsnamen ein!";
            conditionValidationRuleTextEdit2.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            conditionValidationRuleTextEdit2.Value1 = "<Null>";
            this.dxValidationProvider1.SetValidationRule(this.textEdit2, conditionValidationRuleTextEdit2);
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.MdiParent = null;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // auswertungsKreisDropButton
            // 
            this.auswertungsKreisDropButton.Caption = "barEditItem1";
            this.auswertungsKreisDropButton.Edit = null;
            this.auswertungsKreisDropButton.EditWidth = 175;
            this.auswertungsKreisDropButton.Id = 43;
            this.auswertungsKreisDropButton.Name = "auswertungsKreisDropButton";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.Mask.EditMask = "d";
            this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit1.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemTextEdit1.MaskSettings.Set("mask", "d");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // ConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ConfigControl";
            this.Size = new System.Drawing.Size(2145, 1330);
            this.Enter += new System.EventHandler(this.ConfigControl_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.auswertungsTreeList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tEPositionsnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEKennzahl.Properties)).EndInit();
            this.Einstellungsprofil.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditProfile.Properties)).EndInit();
            this.groupBoxBereitstellung.ResumeLayout(false);
            this.groupBoxBereitstellung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabConfiguration)).EndInit();
            this.xtraTabConfiguration.ResumeLayout(false);
            this.xtraTabPageEditor.ResumeLayout(false);
            this.xtraTabPageEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAuswertung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPositionNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKeyScheme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKeyPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKeyMonthly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDecimal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMonthly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTendency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFormatting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxNoHide.Properties)).EndInit();
            this.xTabPagePositionsEditor.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList auswertungsTreeList;
        private DevExpress.XtraTab.XtraTabControl xtraTabConfiguration;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageVorschau;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar menuBar;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem importieren;
        private DevExpress.XtraBars.BarButtonItem exportieren;
        private DevExpress.XtraBars.BarButtonItem vorschau;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem speichern;
        private DevExpress.XtraBars.BarSubItem ExportBarSubItem;
        private DevExpress.XtraBars.BarButtonItem ExportMitBeispieldaten;
        private DevExpress.XtraBars.BarButtonItem ExportOhneBespieldaten;
        private DevExpress.XtraBars.BarButtonItem speichernBarButton;
        private GroupBox Einstellungsprofil;
        private GroupBox groupBoxBereitstellung;
        private CheckBox checkBoxVorbehaltstext;
        private CheckBox checkBoxWWWBWA;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditProfile;
        private DevExpress.XtraBars.BarSubItem dropMenu;
        private DevExpress.XtraBars.BarButtonItem dropImport;
        private DevExpress.XtraBars.BarButtonItem dropExport;
        private DevExpress.XtraBars.BarButtonItem dropView;
        private DevExpress.XtraBars.BarButtonItem dropSave;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEditor;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        private Label labelMonthly;
        private Label labelPercentage;
        private Label labelDisplay;
        private Label labelTendency;
        private Label labelFormatting;
        private Label labelDecimal;
        private Label labelKeyMonthly;
        private Label labelKeyPercent;
        private Label labelKeyScheme;
        private Label labelNoHide;
        private Label labelIdValue;
        private DevExpress.XtraEditors.SimpleButton buttonNew;
        private DevExpress.XtraEditors.SimpleButton buttonApply;
        private Label labelPositionName;
        private Label labelPositionNr;
        private TreeListColumn treeListColumnBezeichnung;
        private TreeListColumn treeListColumnID;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxNoHide;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxMonthly;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPercentage;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDisplay;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxTendency;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxFormatting;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.TextEdit textEditPositionNr;
        private DevExpress.XtraEditors.TextEdit textEditKeyScheme;
        private DevExpress.XtraEditors.TextEdit textEditKeyPercent;
        private DevExpress.XtraEditors.TextEdit textEditKeyMonthly;
        private DevExpress.XtraEditors.TextEdit textEditDecimal;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxAuswertung;
        private Label labelAuswertung;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DragDropEvents dragDropEvents1;
        private Label labelID;
        private DevExpress.XtraEditors.SimpleButton ButtonIndexChangeDown;
        private DevExpress.XtraEditors.SimpleButton ButtonIndexChangeUp;
        private DevExpress.XtraEditors.CheckEdit checkEditShow;
        private DevExpress.XtraEditors.LabelControl labelCheckState;
        private Button buttonOpenVorbehaltstext;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageVorschauKomplett;
        private DevExpress.XtraBars.BarButtonItem bbExportCSV;
        private ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraBars.BarButtonItem bBExportPDF;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.TextEdit tEPositionsnummer;
        private Label label5;
        private DevExpress.XtraEditors.TextEdit tEKennzahl;
        private Label label4;
        private Label label3;
        private Label label1;
        private GroupBox groupBox1;
        private RichTextBox rTBCustomizeName;
        private RichTextBox rTBPosName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarButtonItem bbImportCSV;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem dropExportCSV;
        private DevExpress.XtraBars.BarButtonItem dropImportCSV;
        private DevExpress.XtraBars.BarButtonItem dropExportPDF;
        private DevExpress.XtraBars.BarEditItem bEItemLanguage;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarEditItem auswertungsKreisDropButton;
        private DevExpress.XtraTab.XtraTabPage xTabPagePositionsEditor;
        private GroupBox groupBox2;
        private RichTextBox richTextBox3;
        private Label label9;
        private RichTextBox richTextBox1;
        private RichTextBox richTextBox2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private Label label2;
        private Label label6;
        private Label label7;
        private Label label8;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.SimpleButton sBResetCustomizeName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    }
}
