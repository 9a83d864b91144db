namespace Common.App.Global.Elster.ElsterVdb
{
    partial class BrmControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemBelegabruf = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAnlageAbrufVollmacht = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAbrufVollmachtUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRechtFreischalten = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAnlageVollmachtStb = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUpdateVollmachtStB = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStorno = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAbrufRechteListe = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStatus = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemNichtBeantragt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStatusOffen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStatusGenehmigt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStatusAbgelehnt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStatusStorniert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStatusIgnoriert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStatusAbgelaufen = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.DorrinexImageCollection = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
            this.barButtonItemVdbExport = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemAbweichendesZertifikat = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemLeer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNeuanlage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAenderung = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVMErgebnisListeVNSicht = new DevExpress.XtraBars.BarButtonItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.gridProfileController1 = new Dorrinex.Windows.DX.GridProfileController(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDiva = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpfangSteuerbescheid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpfangMahnungen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDatenabruf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.steuernummerFinanzamtDatenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSteuerart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinanzamtsNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinanzamtsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSteuernummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuelle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTaxNumberStatusMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DorrinexImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.steuernummerFinanzamtDatenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar3});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.DorrinexImageCollection;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemAnlageAbrufVollmacht,
            this.barButtonItemRechtFreischalten,
            this.barButtonItemDelete,
            this.barSubItem1,
            this.barButtonItemBelegabruf,
            this.barButtonItemVdbExport,
            this.barButtonItemAbrufRechteListe,
            this.barButtonItemAdd,
            this.barEditItem1,
            this.barSubItem2,
            this.barSubItemStatus,
            this.barButtonItemStatusOffen,
            this.barButtonItemNichtBeantragt,
            this.barButtonItemStatusGenehmigt,
            this.barButtonItemStatusAbgelehnt,
            this.barButtonItemStatusStorniert,
            this.barButtonItemStatusIgnoriert,
            this.barButtonItemStatusAbgelaufen,
            this.barCheckItemAbweichendesZertifikat,
            this.barButtonItemStorno,
            this.barSubItem3,
            this.barButtonItemNeuanlage,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItemLoeschen,
            this.barButtonItemAenderung,
            this.barButtonItemLeer,
            this.barButtonItemAnlageVollmachtStb,
            this.barButtonItemUpdateVollmachtStB,
            this.barButtonItemAbrufVollmachtUpdate,
            this.barButtonItem5,
            this.barButtonItemVMErgebnisListeVNSicht});
            this.barManager1.LargeImages = this.DorrinexImageCollection;
            this.barManager1.MaxItemId = 40;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemBelegabruf),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAnlageAbrufVollmacht, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbrufVollmachtUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRechtFreischalten),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStorno),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAnlageVollmachtStb),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdateVollmachtStB)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Menu";
            this.barSubItem1.Id = 3;
            this.barSubItem1.ImageOptions.ImageIndex = 54;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemBelegabruf),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAnlageAbrufVollmacht, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbrufVollmachtUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRechtFreischalten, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAnlageVollmachtStb, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdateVollmachtStB),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStorno, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbrufRechteListe)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemBelegabruf
            // 
            this.barButtonItemBelegabruf.Caption = "DIVA-Belegabruf";
            this.barButtonItemBelegabruf.Id = 4;
            this.barButtonItemBelegabruf.ImageOptions.ImageIndex = 630;
            this.barButtonItemBelegabruf.Name = "barButtonItemBelegabruf";
            toolTipTitleItem1.Text = "DIVA-Belegabruf";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Für das verwendete Zertifikat werden alle von der Finanzverwaltung bereitgestellten DIVA-Belege abgeholt.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemBelegabruf.SuperTip = superToolTip1;
            this.barButtonItemBelegabruf.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemBelegabruf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBelegabruf_ItemClick);
            // 
            // barButtonItemAdd
            // 
            this.barButtonItemAdd.Caption = "Hinzufügen";
            this.barButtonItemAdd.Id = 7;
            this.barButtonItemAdd.ImageOptions.ImageIndex = 53;
            this.barButtonItemAdd.Name = "barButtonItemAdd";
            toolTipTitleItem2.Text = "Hinzufügen";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Einen neuen Eintrag hinzufügen, für welchen man ein neues Recht beantragen möchte.";
            toolTipTitleItem3.LeftIndent = 6;
            toolTipTitleItem3.Text = "Öffnet den Mandantenauswahldialog.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipTitleItem3);
            this.barButtonItemAdd.SuperTip = superToolTip2;
            this.barButtonItemAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAdd_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "Löschen";
            this.barButtonItemDelete.Id = 2;
            this.barButtonItemDelete.ImageOptions.ImageIndex = 59;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            toolTipTitleItem4.Text = "Löschen";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Löscht die aktuell selektierten Rechte.";
            superToolTip3.Items.Add(toolTipTitleItem4);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemDelete.SuperTip = superToolTip3;
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonItemAnlageAbrufVollmacht
            // 
            this.barButtonItemAnlageAbrufVollmacht.Caption = "Anlage Abruf-Vollmacht";
            this.barButtonItemAnlageAbrufVollmacht.CausesValidation = true;
            this.barButtonItemAnlageAbrufVollmacht.Id = 0;
            this.barButtonItemAnlageAbrufVollmacht.ImageOptions.ImageIndex = 874;
            this.barButtonItemAnlageAbrufVollmacht.Name = "barButtonItemAnlageAbrufVollmacht";
            toolTipTitleItem5.Text = "Beantragung einer Abruf-Vollmacht\r\n";
            toolTipItem4.Text = "Beinhaltet das Recht zur Steuerkontenabfrage und Belegabruf";
            superToolTip4.Items.Add(toolTipTitleItem5);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemAnlageAbrufVollmacht.SuperTip = superToolTip4;
            this.barButtonItemAnlageAbrufVollmacht.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbrufVollmachtBeantragen_ItemClick);
            // 
            // barButtonItemAbrufVollmachtUpdate
            // 
            this.barButtonItemAbrufVollmachtUpdate.Caption = "Abruf-Vollmacht ändern";
            this.barButtonItemAbrufVollmachtUpdate.Id = 37;
            this.barButtonItemAbrufVollmachtUpdate.ImageOptions.ImageIndex = 871;
            this.barButtonItemAbrufVollmachtUpdate.Name = "barButtonItemAbrufVollmachtUpdate";
            toolTipTitleItem6.Text = "Abruf-Vollmacht ändern";
            toolTipItem5.Text = "Zum Beispiel Aufnahme neuer Steuernummern";
            superToolTip5.Items.Add(toolTipTitleItem6);
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItemAbrufVollmachtUpdate.SuperTip = superToolTip5;
            this.barButtonItemAbrufVollmachtUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbrufVollmachtUpdate_ItemClick);
            // 
            // barButtonItemRechtFreischalten
            // 
            this.barButtonItemRechtFreischalten.Caption = "Recht freischalten";
            this.barButtonItemRechtFreischalten.Id = 1;
            this.barButtonItemRechtFreischalten.ImageOptions.ImageIndex = 628;
            this.barButtonItemRechtFreischalten.Name = "barButtonItemRechtFreischalten";
            toolTipTitleItem7.Text = "Recht freischalten";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Freischaltung eines offenen Antrags durch Eingabe von Vollmachts-Id und Vollmachtcode.";
            toolTipItem7.Text = "Die Angaben können Sie dem Finanzamtsschreiben entnehmen, welches der Mandant bekommen hat.";
            superToolTip6.Items.Add(toolTipTitleItem7);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.Items.Add(toolTipItem7);
            this.barButtonItemRechtFreischalten.SuperTip = superToolTip6;
            this.barButtonItemRechtFreischalten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRechtFreischalten_ItemClick);
            // 
            // barButtonItemAnlageVollmachtStb
            // 
            this.barButtonItemAnlageVollmachtStb.Caption = "Bekanntgabe-Vollmacht beantragen";
            this.barButtonItemAnlageVollmachtStb.Id = 35;
            this.barButtonItemAnlageVollmachtStb.ImageOptions.ImageIndex = 875;
            this.barButtonItemAnlageVollmachtStb.Name = "barButtonItemAnlageVollmachtStb";
            toolTipTitleItem8.Text = "Beantragung einer Bekanntgabe-Vollmacht";
            toolTipItem8.Text = "Anlage einer Bekanntgabe-Vollmacht für Steuerberater ohne Vollmachtsvermutung, die nicht an der K-VDB teilnehmen. Diese Vollmacht beinhaltet die Abrufvollmacht und die Empfangsvollmacht.";
            toolTipItem9.Text = "Die Empfangsvollmacht beinhaltet zusätzlich die Teilnahme am DIVA-Verfahren.";
            superToolTip7.Items.Add(toolTipTitleItem8);
            superToolTip7.Items.Add(toolTipItem8);
            superToolTip7.Items.Add(toolTipItem9);
            this.barButtonItemAnlageVollmachtStb.SuperTip = superToolTip7;
            this.barButtonItemAnlageVollmachtStb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAnlageVollmachtStB_ItemClick);
            // 
            // barButtonItemUpdateVollmachtStB
            // 
            this.barButtonItemUpdateVollmachtStB.Caption = "Bekanntgabe-Vollmacht ändern";
            this.barButtonItemUpdateVollmachtStB.Id = 36;
            this.barButtonItemUpdateVollmachtStB.ImageOptions.ImageIndex = 872;
            this.barButtonItemUpdateVollmachtStB.Name = "barButtonItemUpdateVollmachtStB";
            toolTipTitleItem9.Text = "Änderung einer Bekanntgabe-Vollmacht";
            toolTipItem10.Text = "Änderung einer Bekanntgabe-Vollmacht für Steuerberater ohne Vollmachtsvermutung";
            superToolTip8.Items.Add(toolTipTitleItem9);
            superToolTip8.Items.Add(toolTipItem10);
            this.barButtonItemUpdateVollmachtStB.SuperTip = superToolTip8;
            this.barButtonItemUpdateVollmachtStB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUpdateVollmachtStB_ItemClick);
            // 
            // barButtonItemStorno
            // 
            this.barButtonItemStorno.Caption = "Recht stornieren";
            this.barButtonItemStorno.Id = 27;
            this.barButtonItemStorno.ImageOptions.ImageIndex = 649;
            this.barButtonItemStorno.Name = "barButtonItemStorno";
            toolTipTitleItem10.Text = "Recht stornieren";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Eine erteilte Berechtigung zum Abruf der elektronischen Belege eines Dateninhabers stornieren.";
            superToolTip9.Items.Add(toolTipTitleItem10);
            superToolTip9.Items.Add(toolTipItem11);
            this.barButtonItemStorno.SuperTip = superToolTip9;
            this.barButtonItemStorno.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStorno_ItemClick);
            // 
            // barButtonItemAbrufRechteListe
            // 
            this.barButtonItemAbrufRechteListe.Caption = "Abruf Rechteliste";
            this.barButtonItemAbrufRechteListe.Id = 6;
            this.barButtonItemAbrufRechteListe.Name = "barButtonItemAbrufRechteListe";
            this.barButtonItemAbrufRechteListe.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemAbrufRechteListe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVMErgebnisListeVNSicht_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "Veranlagungsjahr";
            this.barEditItem1.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem1.EditWidth = 65;
            this.barEditItem1.Id = 8;
            this.barEditItem1.Name = "barEditItem1";
            toolTipTitleItem11.Text = "Belegabrufjahr";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Für die letzten vier Veranlagungsjahre beginnend ab 2012 können Belege abgerufen werden.";
            superToolTip10.Items.Add(toolTipTitleItem11);
            superToolTip10.Items.Add(toolTipItem12);
            this.barEditItem1.SuperTip = superToolTip10;
            this.barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditItem1.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.barEditItem1_ShowingEditor);
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.ValueChanged += new System.EventHandler(this.repositoryItemSpinEdit1_ValueChanged);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "barSubItem2";
            this.barSubItem2.Id = 10;
            this.barSubItem2.ImageOptions.ImageIndex = 631;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItemStatus, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barSubItem2.Name = "barSubItem2";
            this.barSubItem2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem12.Text = "Mehrfachänderung";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Setzt alle selektierten Anträge auf den ausgewählten Wert";
            superToolTip11.Items.Add(toolTipTitleItem12);
            superToolTip11.Items.Add(toolTipItem13);
            this.barSubItem2.SuperTip = superToolTip11;
            // 
            // barSubItemStatus
            // 
            this.barSubItemStatus.Caption = "Status";
            this.barSubItemStatus.Id = 11;
            this.barSubItemStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNichtBeantragt),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemStatusOffen, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStatusGenehmigt),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStatusAbgelehnt),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStatusStorniert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStatusIgnoriert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStatusAbgelaufen)});
            this.barSubItemStatus.Name = "barSubItemStatus";
            this.barSubItemStatus.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // barButtonItemNichtBeantragt
            // 
            this.barButtonItemNichtBeantragt.Caption = "Nicht beantragt";
            this.barButtonItemNichtBeantragt.Id = 19;
            this.barButtonItemNichtBeantragt.Name = "barButtonItemNichtBeantragt";
            this.barButtonItemNichtBeantragt.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.barButtonItemNichtBeantragt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNichtBeantragt_ItemClick);
            // 
            // barButtonItemStatusOffen
            // 
            this.barButtonItemStatusOffen.Caption = "Offen";
            this.barButtonItemStatusOffen.Id = 17;
            this.barButtonItemStatusOffen.Name = "barButtonItemStatusOffen";
            this.barButtonItemStatusOffen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStatusOffen_ItemClick);
            // 
            // barButtonItemStatusGenehmigt
            // 
            this.barButtonItemStatusGenehmigt.Caption = "Genehmigt";
            this.barButtonItemStatusGenehmigt.Id = 20;
            this.barButtonItemStatusGenehmigt.Name = "barButtonItemStatusGenehmigt";
            this.barButtonItemStatusGenehmigt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStatusGenehmigt_ItemClick);
            // 
            // barButtonItemStatusAbgelehnt
            // 
            this.barButtonItemStatusAbgelehnt.Caption = "Abgelehnt";
            this.barButtonItemStatusAbgelehnt.Id = 21;
            this.barButtonItemStatusAbgelehnt.Name = "barButtonItemStatusAbgelehnt";
            this.barButtonItemStatusAbgelehnt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStatusAbgelehnt_ItemClick);
            // 
            // barButtonItemStatusStorniert
            // 
            this.barButtonItemStatusStorniert.Caption = "Storniert";
            this.barButtonItemStatusStorniert.Id = 22;
            this.barButtonItemStatusStorniert.Name = "barButtonItemStatusStorniert";
            this.barButtonItemStatusStorniert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStatusStorniert_ItemClick);
            // 
            // barButtonItemStatusIgnoriert
            // 
            this.barButtonItemStatusIgnoriert.Caption = "Ignoriert";
            this.barButtonItemStatusIgnoriert.Id = 23;
            this.barButtonItemStatusIgnoriert.Name = "barButtonItemStatusIgnoriert";
            this.barButtonItemStatusIgnoriert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStatusIgnoriert_ItemClick);
            // 
            // barButtonItemStatusAbgelaufen
            // 
            this.barButtonItemStatusAbgelaufen.Caption = "Abgelaufen";
            this.barButtonItemStatusAbgelaufen.Id = 24;
            this.barButtonItemStatusAbgelaufen.Name = "barButtonItemStatusAbgelaufen";
            this.barButtonItemStatusAbgelaufen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStatusAbgelaufen_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesDocking.ViewStyle = DevExpress.XtraBars.Docking2010.Views.DockingViewStyle.Light;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1104, 32);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 538);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1104, 20);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 32);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 506);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1104, 32);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 506);
            // 
            // DorrinexImageCollection
            // 
            this.DorrinexImageCollection.ImageSize = new System.Drawing.Size(24, 24);
            this.DorrinexImageCollection.ImageStream = null;
            this.DorrinexImageCollection.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            this.DorrinexImageCollection.ListKey = "Images24";
            // 
            // barButtonItemVdbExport
            // 
            this.barButtonItemVdbExport.Caption = "VDB Export";
            this.barButtonItemVdbExport.Id = 5;
            this.barButtonItemVdbExport.ImageOptions.ImageIndex = 627;
            this.barButtonItemVdbExport.Name = "barButtonItemVdbExport";
            toolTipTitleItem13.Text = "VDB Export";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Die selektierten Einträge werden zum Import in die Vollmachtsdatenbank bereitgestellt.";
            toolTipTitleItem14.LeftIndent = 6;
            toolTipTitleItem14.Text = "Öffnet den 'Datei speichern' Dialog.";
            superToolTip12.Items.Add(toolTipTitleItem13);
            superToolTip12.Items.Add(toolTipItem14);
            superToolTip12.Items.Add(toolTipTitleItem14);
            this.barButtonItemVdbExport.SuperTip = superToolTip12;
            // 
            // barCheckItemAbweichendesZertifikat
            // 
            this.barCheckItemAbweichendesZertifikat.Caption = "Abweichendes Zertifikat";
            this.barCheckItemAbweichendesZertifikat.Id = 26;
            this.barCheckItemAbweichendesZertifikat.Name = "barCheckItemAbweichendesZertifikat";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "VDB-Typ";
            this.barSubItem3.Id = 28;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLeer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNeuanlage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAenderung),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLoeschen)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barButtonItemLeer
            // 
            this.barButtonItemLeer.Id = 34;
            this.barButtonItemLeer.Name = "barButtonItemLeer";
            // 
            // barButtonItemNeuanlage
            // 
            this.barButtonItemNeuanlage.Caption = "Neuanlage";
            this.barButtonItemNeuanlage.Id = 29;
            this.barButtonItemNeuanlage.Name = "barButtonItemNeuanlage";
            // 
            // barButtonItemAenderung
            // 
            this.barButtonItemAenderung.Caption = "Änderung";
            this.barButtonItemAenderung.Id = 33;
            this.barButtonItemAenderung.Name = "barButtonItemAenderung";
            // 
            // barButtonItemLoeschen
            // 
            this.barButtonItemLoeschen.Caption = "Löschen";
            this.barButtonItemLoeschen.Id = 32;
            this.barButtonItemLoeschen.Name = "barButtonItemLoeschen";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Änderung";
            this.barButtonItem2.Id = 30;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Löschen";
            this.barButtonItem3.Id = 31;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "barButtonItemAnlage";
            this.barButtonItem5.Id = 38;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItemVMErgebnisListeVNSicht
            // 
            this.barButtonItemVMErgebnisListeVNSicht.Caption = "Übersicht Vollmachten";
            this.barButtonItemVMErgebnisListeVNSicht.Id = 39;
            this.barButtonItemVMErgebnisListeVNSicht.Name = "barButtonItemVMErgebnisListeVNSicht";
            this.barButtonItemVMErgebnisListeVNSicht.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // gridProfileController1
            // 
            this.gridProfileController1.CustomExportDataLocation = "";
            this.gridProfileController1.GridProfileLoaded += new System.EventHandler<Dorrinex.Windows.DX.GridProfileController.GridProfileLoadedEventArgs>(this.gridProfileController1_GridProfileLoaded);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProfileController1.SetEnableProfiles(this.gridControl1, true);
            this.gridProfileController1.SetGlobaleAnsichten_Recht_Projekt(this.gridControl1, "");
            this.gridProfileController1.SetGlobaleAnsichten_Recht_Rechtname(this.gridControl1, "");
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.gridProfileController1.SetShowExtendedFiltering(this.gridControl1, true);
            this.gridControl1.Size = new System.Drawing.Size(1104, 321);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn14,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumnDiva,
            this.gridColumn5,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn10,
            this.gridColumn18,
            this.gridColumn9,
            this.gridColumnEmpfangSteuerbescheid,
            this.gridColumnEmpfangMahnungen,
            this.gridColumnDatenabruf});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn14, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged_1);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Mandant";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "MandantNr";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 54;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Name";
            this.gridColumn14.FieldName = "DisplayName";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.UnboundDataType = typeof(string);
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 1;
            this.gridColumn14.Width = 245;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "SteuerId";
            this.gridColumn1.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn1.FieldName = "SteuerId";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 90;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Mask.EditMask = "99 999 999 999";
            this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Status";
            this.gridColumn2.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridColumn2.FieldName = "Status";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 66;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Antragsdatum";
            this.gridColumn3.DisplayFormat.FormatString = "d";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "Antragsdatum";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 90;
            // 
            // gridColumnDiva
            // 
            this.gridColumnDiva.Caption = "Diva";
            this.gridColumnDiva.FieldName = "DivaTeilnahme";
            this.gridColumnDiva.Name = "gridColumnDiva";
            this.gridColumnDiva.OptionsColumn.AllowEdit = false;
            this.gridColumnDiva.Visible = true;
            this.gridColumnDiva.VisibleIndex = 11;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Gültigkeitsdauer";
            this.gridColumn5.FieldName = "Gueltigkeitsdauer";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Width = 66;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "AntragsId";
            this.gridColumn11.FieldName = "AntragsId";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 5;
            this.gridColumn11.Width = 190;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "bearbeitet von";
            this.gridColumn12.FieldName = "BearbeitetVon";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 6;
            this.gridColumn12.Width = 95;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "bearbeitet am";
            this.gridColumn13.DisplayFormat.FormatString = "G";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn13.FieldName = "BearbeitetAm";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.AllowEdit = false;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 7;
            this.gridColumn13.Width = 110;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Zertifikat";
            this.gridColumn16.FieldName = "CertGuid";
            this.gridColumn16.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 8;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "letzter Belegabruf";
            this.gridColumn17.DisplayFormat.FormatString = "G";
            this.gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn17.FieldName = "LetzterBelegabruf";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowEdit = false;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 9;
            this.gridColumn17.Width = 106;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Fehlertext";
            this.gridColumn10.FieldName = "Fehler";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.Width = 58;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Freischaltcode";
            this.gridColumn18.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumn18.FieldName = "Freischaltcode";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Mask.EditMask = ">AAAA-AAAA-AAAA";
            this.repositoryItemTextEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Transferticket";
            this.gridColumn9.FieldName = "Transferticket";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 10;
            this.gridColumn9.Width = 135;
            // 
            // gridColumnEmpfangSteuerbescheid
            // 
            this.gridColumnEmpfangSteuerbescheid.Caption = "Empfang Steuerbescheid";
            this.gridColumnEmpfangSteuerbescheid.FieldName = "EntgegennahmeSteuerbescheide";
            this.gridColumnEmpfangSteuerbescheid.Name = "gridColumnEmpfangSteuerbescheid";
            this.gridColumnEmpfangSteuerbescheid.OptionsColumn.AllowEdit = false;
            this.gridColumnEmpfangSteuerbescheid.Visible = true;
            this.gridColumnEmpfangSteuerbescheid.VisibleIndex = 12;
            // 
            // gridColumnEmpfangMahnungen
            // 
            this.gridColumnEmpfangMahnungen.Caption = "Empfang Mahnungen";
            this.gridColumnEmpfangMahnungen.FieldName = "EntgegennahmeMahnungen";
            this.gridColumnEmpfangMahnungen.Name = "gridColumnEmpfangMahnungen";
            this.gridColumnEmpfangMahnungen.OptionsColumn.AllowEdit = false;
            this.gridColumnEmpfangMahnungen.Visible = true;
            this.gridColumnEmpfangMahnungen.VisibleIndex = 13;
            // 
            // gridColumnDatenabruf
            // 
            this.gridColumnDatenabruf.Caption = "Datenabruf";
            this.gridColumnDatenabruf.FieldName = "UnbeschraenkteAbrufbefugnis";
            this.gridColumnDatenabruf.Name = "gridColumnDatenabruf";
            this.gridColumnDatenabruf.OptionsColumn.AllowEdit = false;
            this.gridColumnDatenabruf.Visible = true;
            this.gridColumnDatenabruf.VisibleIndex = 14;
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.steuernummerFinanzamtDatenBindingSource;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProfileController1.SetEnableProfiles(this.gridControl2, true);
            this.gridProfileController1.SetGlobaleAnsichten_Recht_Projekt(this.gridControl2, "");
            this.gridProfileController1.SetGlobaleAnsichten_Recht_Rechtname(this.gridControl2, "");
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit5});
            this.gridProfileController1.SetShowExtendedFiltering(this.gridControl2, true);
            this.gridControl2.Size = new System.Drawing.Size(1104, 175);
            this.gridControl2.TabIndex = 4;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // steuernummerFinanzamtDatenBindingSource
            // 
            this.steuernummerFinanzamtDatenBindingSource.DataSource = typeof(WeldeVia.Definitions.SteuernummerFinanzamtDaten);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSteuerart,
            this.colFinanzamtsNr,
            this.colFinanzamtsName,
            this.colSteuernummer,
            this.colQuelle,
            this.colTaxNumberStatusMessage});
            this.gridView2.DetailHeight = 284;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colSteuerart
            // 
            this.colSteuerart.FieldName = "Steuerart";
            this.colSteuerart.MinWidth = 17;
            this.colSteuerart.Name = "colSteuerart";
            this.colSteuerart.OptionsColumn.AllowEdit = false;
            this.colSteuerart.Visible = true;
            this.colSteuerart.VisibleIndex = 0;
            this.colSteuerart.Width = 120;
            // 
            // colFinanzamtsNr
            // 
            this.colFinanzamtsNr.Caption = "Finanzamtnummer";
            this.colFinanzamtsNr.FieldName = "FinanzamtsNr";
            this.colFinanzamtsNr.MinWidth = 17;
            this.colFinanzamtsNr.Name = "colFinanzamtsNr";
            this.colFinanzamtsNr.OptionsColumn.AllowEdit = false;
            this.colFinanzamtsNr.Visible = true;
            this.colFinanzamtsNr.VisibleIndex = 1;
            this.colFinanzamtsNr.Width = 82;
            // 
            // colFinanzamtsName
            // 
            this.colFinanzamtsName.Caption = "Finanzamtname";
            this.colFinanzamtsName.FieldName = "FinanzamtsName";
            this.colFinanzamtsName.MinWidth = 17;
            this.colFinanzamtsName.Name = "colFinanzamtsName";
            this.colFinanzamtsName.OptionsColumn.AllowEdit = false;
            this.colFinanzamtsName.Visible = true;
            this.colFinanzamtsName.VisibleIndex = 2;
            this.colFinanzamtsName.Width = 171;
            // 
            // colSteuernummer
            // 
            this.colSteuernummer.FieldName = "Steuernummer";
            this.colSteuernummer.MinWidth = 17;
            this.colSteuernummer.Name = "colSteuernummer";
            this.colSteuernummer.OptionsColumn.AllowEdit = false;
            this.colSteuernummer.Visible = true;
            this.colSteuernummer.VisibleIndex = 3;
            this.colSteuernummer.Width = 713;
            // 
            // colQuelle
            // 
            this.colQuelle.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colQuelle.FieldName = "Quelle";
            this.colQuelle.MinWidth = 17;
            this.colQuelle.Name = "colQuelle";
            this.colQuelle.Width = 64;
            // 
            // repositoryItemLookUpEdit5
            // 
            this.repositoryItemLookUpEdit5.AutoHeight = false;
            this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
            // 
            // colTaxNumberStatusMessage
            // 
            this.colTaxNumberStatusMessage.Caption = "Statusmitteilung";
            this.colTaxNumberStatusMessage.FieldName = "TaxNumberStatusMessage";
            this.colTaxNumberStatusMessage.MinWidth = 17;
            this.colTaxNumberStatusMessage.Name = "colTaxNumberStatusMessage";
            this.colTaxNumberStatusMessage.Width = 489;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Recht beantragen";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.ImageIndex = 629;
            this.barButtonItem1.Name = "barButtonItem1";
            toolTipTitleItem15.Text = "Recht beantragen";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Antrag für eine Berechtigung zum Abruf der elektronischen Belege eines Dateninhabers stellen.";
            superToolTip13.Items.Add(toolTipTitleItem15);
            superToolTip13.Items.Add(toolTipItem15);
            this.barButtonItem1.SuperTip = superToolTip13;
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Recht beantragen";
            this.barButtonItem4.Id = 0;
            this.barButtonItem4.ImageOptions.ImageIndex = 629;
            this.barButtonItem4.Name = "barButtonItem4";
            toolTipTitleItem16.Text = "Recht beantragen";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Antrag für eine Berechtigung zum Abruf der elektronischen Belege eines Dateninhabers stellen.";
            superToolTip14.Items.Add(toolTipTitleItem16);
            superToolTip14.Items.Add(toolTipItem16);
            this.barButtonItem4.SuperTip = superToolTip14;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 32);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1104, 506);
            this.splitContainerControl1.SplitterPosition = 321;
            this.splitContainerControl1.TabIndex = 5;
            // 
            // BrmControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BrmControl";
            this.Size = new System.Drawing.Size(1104, 558);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DorrinexImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.steuernummerFinanzamtDatenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAnlageAbrufVollmacht;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRechtFreischalten;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private Dorrinex.Resources.ImageCollections.ResourceImageCollection DorrinexImageCollection;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBelegabruf;
        private Dorrinex.Windows.DX.GridProfileController gridProfileController1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVdbExport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbrufRechteListe;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAdd;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarSubItem barSubItemStatus;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStatusOffen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNichtBeantragt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStatusGenehmigt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStatusAbgelehnt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStatusStorniert;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStatusIgnoriert;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStatusAbgelaufen;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAbweichendesZertifikat;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStorno;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNeuanlage;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLeer;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAenderung;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoeschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAnlageVollmachtStb;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUpdateVollmachtStB;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbrufVollmachtUpdate;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colSteuerart;
        private DevExpress.XtraGrid.Columns.GridColumn colFinanzamtsNr;
        private DevExpress.XtraGrid.Columns.GridColumn colFinanzamtsName;
        private DevExpress.XtraGrid.Columns.GridColumn colSteuernummer;
        private DevExpress.XtraGrid.Columns.GridColumn colQuelle;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxNumberStatusMessage;
        private System.Windows.Forms.BindingSource steuernummerFinanzamtDatenBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDiva;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpfangSteuerbescheid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpfangMahnungen;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDatenabruf;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVMErgebnisListeVNSicht;
    }
}
