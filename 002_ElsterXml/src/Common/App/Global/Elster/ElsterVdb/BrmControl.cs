/*
 * Shows the user's VDB authorisations (IVollmacht rows from a RechteController) in an upper grid.
 * A lower grid lists the tax numbers and tax offices of the focused row. The navigation host first
 * calls the constructor and then Initialize, which creates the controller and binds it. BuildUp
 * then subscribes to application events and fills the status lookup, and TearDown undoes that and
 * disposes the controller. Every toolbar command reads the selected rows and hands them to the
 * controller. It then calls ResetBindings so the grid rereads the list. The handlers also share
 * _ChangedItems and _FehlerList, which the row-style handlers read to colour rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dorrinex.Configuration;
using Dorrinex.Diagnostics;
using Dorrinex.Framework.Base;
using Dorrinex.ModelSystem.Contracts.Core;
using Dorrinex.ModelSystem.Runtime.Core;
using Dorrinex.Windows.DX;
using Common.Business.Global.Elster.Common;
using Common.Business.Global.Elster.ElsterVdb;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

using WeldeVia.Definitions;
using Enums = WeldeVia.Definitions.Enums;
using Common.App.Global.Elster.ElsterVdb.Properties;

namespace Common.App.Global.Elster.ElsterVdb
{
    public partial class BrmControl : XtraUserControl, ISupportControlNotification
    {
        /// <summary>
        /// Set only when the picker provider offers "MandantKanzlei"; otherwise it stays null and
        /// the picker path of the Add command adds nothing.
        /// </summary>
        readonly ObjectPicker _Picker;
        /// <summary>
        /// Cache from certificate id to owner text, filled lazily by
        /// gridView1_CustomColumnDisplayText so each id is looked up in CertInfos only once.
        /// </summary>
        readonly Dictionary<string, string> _CertLookup;
        /// <summary>
        /// Built in Initialize from the mandant and aktentype arguments and handed to the
        /// RechteController constructor.
        /// </summary>
        Dictionary<string, string> _Variablen;

        RechteController _Controller;
        /// <summary>
        /// Filled by barButtonItemVMErgebnisListeVNSicht_ItemClick and set to null by
        /// RechtFreischalten. Listed rows with a Transferticket get a salmon Status cell; listed
        /// rows without one get an aquamarine row.
        /// </summary>
        IList<IVollmacht> _ChangedItems;
        /// <summary>
        /// Messages shared with the controller calls. RowStyle matches entries ending in
        /// "_&lt;MandantNr&gt;_&lt;SteuerId&gt;_&lt;year&gt;)" against each row, and
        /// RechtStornieren clears the list before its call.
        /// </summary>
        IList<string> _FehlerList;

        /// <summary>
        /// Snapshot of gridControl1 painted over the grid while it is frozen; non-null means
        /// FreezeGrid is in effect.
        /// </summary>
        Bitmap _GridControlBuffer;

        /// <summary>
        /// Set by Initialize. When it is above 0 and _AktenType is CheckUpMandant, Add uses this
        /// client directly instead of opening the picker.
        /// </summary>
        int _MandantNr;
        AktenType _AktenType;

        private const string RootUri = "dorrinex-net://Common/App/Global/Elster/ElsterVdb";
        private const string ViewTitle = "Elster-VDB";

        #region Konstruktor

        /// <summary>
        /// InitializeComponent must run first because the rest of the class reaches designer
        /// fields. The readonly cache and error list start null here, so both checks always create
        /// them.
        /// </summary>
        [Navigation(Uri = RootUri, PreferredView = ViewNames.ContentView)]
        public BrmControl()
        {
            this.InitializeComponent();
            if (_CertLookup == null)
                _CertLookup = new Dictionary<string, string>();
            if (_FehlerList == null)
            {
                _FehlerList = new List<string>();
            }

            var provider = ModelSystemServiceLocator.Instance.GetSessionlessProviderOrDefault<IObjectPickerProvider>();
            // The name test ignores case. If the provider lacks the picker, the constructor logs
            // and returns early, leaving _Picker null.
            if (!provider.PickerNames.Contains("MandantKanzlei", StringComparer.InvariantCultureIgnoreCase))
            {
                Static.Trace.TraceInformation("Die Auswahl von MandantKanzlei wird nicht unterstützt"); return;
            }

            _Picker = provider.GetPicker("MandantKanzlei");
            // Multi-select lets Add read several mandantNr and IsKanzlei values from one dialog.
            _Picker.MultiSelectMode = true;
        }

        #endregion Konstruktor

        #region INavigatable

        /// <summary>
        /// All arguments arrive as strings, and "1" means true for readOnly and adminMode. An empty
        /// mandantNr leaves _MandantNr at 0, while a non-numeric one makes Convert.ToInt32 throw.
        /// aktenType is parsed by enum name, and an unknown name throws.
        /// </summary>
        [Navigation(Uri = RootUri + "#Initialize", PreferredView = ViewNames.ContentView)]
        public void Initialize(string modus, string jahr, string mandantNr, string aktenType, string readOnly, string adminMode)
        {
            if (readOnly == "1")
                this.Enabled = false;

            _Variablen = new Dictionary<string, string>();
            if (mandantNr.Length > 0)
            {
                _MandantNr = Convert.ToInt32(mandantNr);
                _Variablen.Add("mandant", mandantNr);
            }
            if (aktenType.Length > 0)
            {
                _AktenType = (AktenType)Enum.Parse(typeof(AktenType), aktenType);
                _Variablen.Add("aktentype", aktenType);
            }

            // The controller is created only once, so a later Initialize call keeps the first
            // controller and its variables.
            if (_Controller == null) _Controller = new RechteController(_Variablen);

            this.bindingSource1.DataSource = _Controller.VastRechteListe;
            this.barButtonItemAdd.Visibility = BarItemVisibility.Always;
            this.barButtonItemDelete.Visibility = BarItemVisibility.Always;
            this.barButtonItemAnlageAbrufVollmacht.Visibility = BarItemVisibility.Always;
            this.barButtonItemRechtFreischalten.Visibility = BarItemVisibility.Always;
            this.barButtonItemStorno.Visibility = BarItemVisibility.Always;
            this.barButtonItemVdbExport.Visibility = BarItemVisibility.Always;
            // Admin mode reveals the hidden "Abruf Rechteliste" item, whose click the designer
            // routes to barButtonItemVMErgebnisListeVNSicht_ItemClick.
            if (adminMode == "1")
                this.barButtonItemAbrufRechteListe.Visibility = BarItemVisibility.Always;
            this.barSubItem2.Visibility = BarItemVisibility.Always;

            this.gridView1.ActiveFilterString = "";
            this.gridColumn17.Visible = false;
            //Wenn eine Jahr vorbelegt wurde --> nicht mehr änderbar
            if (!string.IsNullOrEmpty(jahr))
            {
                // A preset year such as "2020" is fixed and cannot be edited. Without one the
                // default is last year, e.g. 2023 when run in 2024. RowStyle reads this value with
                // ToString, so the uint and int forms give the same text.
                this.barEditItem1.EditValue = Convert.ToUInt32(jahr);
                this.barEditItem1.Enabled = false;
            }
            else
            {
                this.barEditItem1.EditValue = DateTime.Now.Year - 1;
                this.barEditItem1.Enabled = true;
            }

            // On a direct connection the "Abweichendes Zertifikat" item is never shown.
            if (ResourceConnection.DetectConnectionType() == ResourceConnection.ConnectionType.Direct)
                this.barCheckItemAbweichendesZertifikat.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            // The error provider reads the same list as the grid.
            this.dxErrorProvider1.DataSource = this.bindingSource1;
        }

        #endregion INavigatable

        #region ISupportControlNotification

        /// <summary>
        /// Sets the view title and hooks the application events that TearDown unhooks again.
        /// </summary>
        public void BuildUp()
        {
            Static.Trace.TraceInformation("BuildUp");
            ApplicationFactory.Application.OnRaiseTextChanged(this,
                                                              new ChangeEventArgs<string>(RootUri,
                                                                                          "name://Dorrinex.Framework.Base/controltitle",
                                                                                          ViewTitle));

            ApplicationFactory.Application.ExternalDataChanged += Application_ExternalDataChanged;
            ApplicationFactory.Application.NumberChanged += Application_NumberChanged;

            // Lookup items pair the enum value (Item1, the stored value) with its caption (Item2,
            // the displayed text). Abgelehnt, Ignoriert and Abgelaufen, which the status menu can
            // set, have no entry here.
            List<Tuple<AntragsStatus, string>> comboBoxStatusItemList = new List<Tuple<AntragsStatus, string>>
            {
                new Tuple<AntragsStatus, string>(AntragsStatus.Nichtbeantragt, "Nicht beantragt"),
                new Tuple<AntragsStatus, string>(AntragsStatus.Offen, "Offen"),
                new Tuple<AntragsStatus, string>(AntragsStatus.Genehmigt, "Genehmigt"),
                new Tuple<AntragsStatus, string>(AntragsStatus.Gesperrt, "Gesperrt"),
                new Tuple<AntragsStatus, string>(AntragsStatus.Storniert, "Storniert")
            };

            this.repositoryItemLookUpEdit1.DataSource = comboBoxStatusItemList;
            // One drop-down row per item, so all five show without scrolling.
            this.repositoryItemLookUpEdit1.DropDownRows = comboBoxStatusItemList.Count;
            this.repositoryItemLookUpEdit1.ValueMember = "Item1";
            this.repositoryItemLookUpEdit1.DisplayMember = "Item2";
            this.repositoryItemLookUpEdit1.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Item2", "Status", 0));

            // Reads the "BRMEdit" key under "Early Access" with a default of 1. Only an explicit 0
            // makes the Status column read-only; otherwise it stays editable as the designer left
            // it.
            if (IniAccess.GetLokalenWert("Early Access", "BRMEdit", 1, "todebug.ini", false) == 0)
                gridColumn2.OptionsColumn.AllowEdit = false;

            // This is the handler that fills the lower grid. It is attached here rather than in
            // the designer, so the lower grid follows the focus only between BuildUp and TearDown.
            this.gridView1.FocusedRowChanged += this.gridView1_FocusedRowChanged;
        }

        public bool CanClose(SaveMode parentSaveMode)
        {
            return true;
        }

        /// <summary>
        /// Expects Initialize to have created _Controller.
        /// </summary>
        public void TearDown()
        {
            Static.Trace.TraceInformation("TearDown");
            gridView1.FocusedRowChanged -= this.gridView1_FocusedRowChanged;
            ApplicationFactory.Application.ExternalDataChanged -= Application_ExternalDataChanged;
            ApplicationFactory.Application.NumberChanged -= Application_NumberChanged;

            // Commits any open cell edit before the controller is disposed. Posting can raise
            // CellValueChanged, which saves through _Controller.
            this.gridView1.PostEditor();

            // Serialize runs only when the controller reports design time; Dispose always runs.
            if(_Controller.IsDesignTime)
                _Controller.Serialize();

            _Controller.Dispose();
        }

        #region Application Events
        void Application_ExternalDataChanged(object sender, ChangeEventArgs<string> e)
        {
            Static.Trace.TraceInformation("Application_ExternalDataChanged()");

            // Reacts only to the mandant and IVollmacht topics, and only when the changed value is
            // "All". Any other value is ignored.
            if (e.Topic == "name://Dorrinex.Framework.Base/mandant"
                || e.Topic == "name://WeldeVia.Definitions.IVollmacht")
            {

                if (e.ChangedValue == "All")
                {
                    this._Controller.Refresh();
                    // The list is rebound after Refresh so the grid reads the controller's current
                    // VastRechteListe.
                    this.bindingSource1.DataSource = this._Controller.VastRechteListe;
                }
            }
        }

        void Application_NumberChanged(object sender, ChangeEventArgs<int> e)
        {
            // A change of the client closes this view by its root URI.
            if (e.Topic == "name://Dorrinex.Framework.Base/client")
            {
                ApplicationFactory.Application.CloseLink(BrmControl.RootUri);
            }
        }
        #endregion Application Events

        #endregion ISupportControlNotification

        #region Commands

        /// <summary>
        /// Maps selected row handles to row objects. The query is deferred, so it reads the
        /// selection each time it is enumerated. Rows that are not IVollmacht come back as null.
        /// </summary>
        IEnumerable<IVollmacht> GetSelectedAntraege()
        {
            return from i in this.gridView1.GetSelectedRows()
                   select this.gridView1.GetRow(i) as IVollmacht;
        }

        void barButtonItemAbrufVollmachtBeantragen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var antragsListe = GetSelectedAntraege().ToList();
            // An empty selection shows a message and makes no controller call.
            if (!antragsListe.Any())
            {
                MessageBox.Show(Properties.Resources.VastBRMControl_barButtonItemRechtBeantragen_ItemClick_Es_sind_keine_Berechtigungen_zu_beantragen_);
                return;
            }
            try
            {
                // The control is disabled and the grid frozen to a snapshot while the controller
                // runs. The finally block restores both even if the call throws.
                this.Enabled = false;
                FreezeGrid();
                this.gridView1.BeginDataUpdate();
                _Controller.AbrufVollmachtBeantragen(antragsListe);
                bindingSource1.ResetBindings(false);
            }
            finally
            {
                UnfreezeGrid();
                this.gridView1.EndDataUpdate();
                this.Enabled = true;
            }
        }


        void barButtonItemRechtFreischalten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Clears the colouring from the last result list before the unlock request.
            _ChangedItems = null;
            var antragsListe = GetSelectedAntraege().ToList();
            _Controller.RechtFreischalten(antragsListe);
        }

        void barButtonItemStorno_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.Enabled = false;
                // Only Yes proceeds; No and Cancel leave everything unchanged.
                if (MessageBox.Show("Möchten Sie die selektierten Anträge stornieren?", "Stornieren bestätigen", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    // Only Genehmigt or Offen rows are cancelled. If none remain, a message is
                    // shown, and the return still passes through finally to re-enable the control.
                    var antragsListe = GetSelectedAntraege().Where(a => a.Status == AntragsStatus.Genehmigt || a.Status == AntragsStatus.Offen).ToList();
                    if (antragsListe.Count == 0)
                    {
                        MessageBox.Show(Properties.Resources.VastBRMControl_barButtonItemRechtStornieren_ItemClick_Es_sind_keine_Berechtigungen_zu_stornieren_);
                        return;
                    }
                    FreezeGrid();
                    this.gridView1.BeginDataUpdate();
                    RechtStornieren(96, antragsListe);
                    bindingSource1.ResetBindings(false);
                    UnfreezeGrid();
                    this.gridView1.EndDataUpdate();
                }
            }
            finally
            {
                this.Enabled = true;
            }
        }

        void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.Enabled = false;
                if (MessageBox.Show("Möchten Sie die selektierten Anträge löschen?", "Löschen bestätigen", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    this.gridView1.BeginDataUpdate();
                    List<IVollmacht> deletedEntries = new List<IVollmacht>();
                    foreach (int sel in this.gridView1.GetSelectedRows())
                    {
                        IVollmacht row = this.gridView1.GetRow(sel) as IVollmacht;

                        // DeleteRecht is called once per selected row. A result of 1 unselects
                        // that row and records it.
                        if (_Controller.DeleteRecht(row) == 1)
                        {
                            this.gridView1.UnselectRow(sel);
                            deletedEntries.Add(row);
                        }
                    }
                    // Acts only on the rows still selected at this point, that is, those whose
                    // DeleteRecht call did not return 1.
                    this.gridView1.DeleteSelectedRows();


                    foreach (var deletedEntry in deletedEntries)
                    {
                        // Each recorded entry is found again by its position in bindingSource1 and
                        // selected through its row handle.
                        int bindingSouceIndex = this.bindingSource1.IndexOf(deletedEntry);
                        int gridViewRowHandle = this.gridView1.GetRowHandle(bindingSouceIndex);
                        this.gridView1.SelectRow(gridViewRowHandle);
                    }

                    // Kontrollieren, ob Ausgabe-Fehlerliste anzuzeigen ist
                    var outputFehlerList = _Controller.GetMessages();
                    // The controller collects messages during the deletions; any of them are shown
                    // together in one FehlerDialog.
                    if (outputFehlerList != null && outputFehlerList.Count > 0)
                    {
                        using (FehlerDialog fdlg = new FehlerDialog("Vollmachten löschen", outputFehlerList))
                        {
                            fdlg.ShowDialog(this);
                        }
                    }

                    this.gridView1.EndDataUpdate();
                }
            }
            finally
            {
                this.Enabled = true;
            }
        }

        #region Status setzen
        /// <summary>
        /// Every status menu entry routes the current selection to ChangeStatus with its own
        /// AntragsStatus.
        /// </summary>
        void barButtonItemNichtBeantragt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeStatus(this.GetSelectedAntraege(), AntragsStatus.Nichtbeantragt);
        }

        void barButtonItemStatusOffen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeStatus(this.GetSelectedAntraege(), AntragsStatus.Offen);
        }

        void barButtonItemStatusGenehmigt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeStatus(this.GetSelectedAntraege(), AntragsStatus.Genehmigt);
        }

        void barButtonItemStatusAbgelehnt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeStatus(this.GetSelectedAntraege(), AntragsStatus.Abgelehnt);
        }

        void barButtonItemStatusStorniert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeStatus(this.GetSelectedAntraege(), AntragsStatus.Storniert);
        }

        void barButtonItemStatusIgnoriert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeStatus(this.GetSelectedAntraege(), AntragsStatus.Ignoriert);
        }

        void barButtonItemStatusAbgelaufen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeStatus(this.GetSelectedAntraege(), AntragsStatus.Abgelaufen);
        }
        #endregion Status setzen

        void barButtonItemAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IList<PersonDataViewModel> personDataViewModels = new List<PersonDataViewModel>();
            try
            {
                this.Enabled = false;
                // With a fixed client of type CheckUpMandant the picker is skipped. In this branch
                // _AktenType is CheckUpMandant, so the last argument is false.
                if (_MandantNr > 0 && _AktenType == AktenType.CheckUpMandant)
                {
                    personDataViewModels.Add(new PersonDataViewModel(_MandantNr, string.Empty, string.Empty, null, 0, _AktenType == AktenType.CheckUpKanzlei ? true : false));
                }
                else
                {
                    // Needs a picker, a true dialog result and at least one selection; otherwise
                    // the list stays empty.
                    if (_Picker != null && _Picker.ShowDialog(this.Handle) == true && _Picker.GetSelectionCount() > 0)
                    {
                        IEnumerable<object> selectedMandanten = _Picker.GetMultiSelectionMember("mandantNr");
                        IEnumerable<object> isKanzleiFlags = _Picker.GetMultiSelectionMember("IsKanzlei");
                        var mandantNrEnum = selectedMandanten.GetEnumerator();
                        var isKanzleiFlagsEnum = isKanzleiFlags.GetEnumerator();
                        // Walks both member lists in step and stops at the shorter one, e.g. three
                        // client numbers with three flags give three models.
                        while (mandantNrEnum.MoveNext() && isKanzleiFlagsEnum.MoveNext())
                        {
                            personDataViewModels.Add(
                                new PersonDataViewModel(Convert.ToInt32(mandantNrEnum.Current), string.Empty, string.Empty, null, 0, Convert.ToBoolean(isKanzleiFlagsEnum.Current)));
                        }
                    }
                }
            }
            finally
            {
                // The control is enabled again before the controller call below, which runs
                // outside the try block.
                this.Enabled = true;
            }

            // An empty result, such as a cancelled picker, makes no controller call.
            if (personDataViewModels.Any())
            {
                this.gridView1.BeginUpdate();
                _Controller.AddNewVastRechte(personDataViewModels);
                this.bindingSource1.ResetBindings(false);
                this.gridView1.EndUpdate();
            }
        }

        #endregion Commands

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            // Only Status and Aenderungstyp edits are saved here. The row is taken from the
            // focused row, not from e.RowHandle.
            if (e.Column.FieldName == "Status" || e.Column.FieldName == "Aenderungstyp")
            {
                IVollmacht recht = view.GetFocusedRow() as IVollmacht;
                if (recht != null)
                {
                    // Moving a row to Offen stamps the current time as Antragsdatum before saving.
                    if (e.Column.FieldName == "Status" && recht.Status == AntragsStatus.Offen)
                        recht.Antragsdatum = DateTime.Now;
                    _Controller.SaveRecht(recht);

                    // Kontrollieren, ob Ausgabe-Fehlerliste anzuzeigen ist
                    var outputFehlerList = _Controller.GetMessages();
                    if (outputFehlerList != null && outputFehlerList.Count > 0)
                    {
                        using (FehlerDialog fdlg = new FehlerDialog("Antragsdatum speichern", outputFehlerList))
                        {
                            fdlg.ShowDialog(this);
                        }
                    }
                }
                // Re-evaluates the toolbar after any Status or Aenderungstyp edit, whether or not
                // a row was found.
                ValidateCommandStates();
            }
        }

        private void gridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Skips rows outside the list and empty values, which keep the grid's default text.
            if (e.ListSourceRowIndex >= 0 && e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
            {
                if (e.Column.FieldName == "CertGuid")
                {
                    // A certificate id missing from CertInfos is not cached and keeps its raw
                    // text.
                    if (!this._CertLookup.ContainsKey(e.Value.ToString()))
                    {
                        CertInfo certInfo = this._Controller.CertInfos.FirstOrDefault(c => c.Id == e.Value.ToString());
                        if (certInfo != null)
                            _CertLookup.Add(e.Value.ToString(), certInfo.Owner);
                    }
                    if (this._CertLookup.ContainsKey(e.Value.ToString()))
                    {
                        e.DisplayText = this._CertLookup[e.Value.ToString()];
                        return;
                    }
                }

                else if (e.Column.FieldName == "LetzterBelegabruf" || e.Column.FieldName == "Antragsdatum")
                {
                    // A DateTime.MinValue in either date column is shown as an empty cell instead
                    // of a date.
                    if (e.Value == null || (DateTime)e.Value == DateTime.MinValue)
                    {
                        e.DisplayText = string.Empty;
                    }
                }
            }
        }

        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Computes the unbound DisplayName column, which the grid sorts ascending by default.
            if (e.ListSourceRowIndex >= 0)
            {
                if (e.Column.FieldName == "DisplayName")
                {
                    IVollmacht recht = e.Row as IVollmacht;
                    if (recht == null)
                        return;
                    // Kanzlei rows show the company name. Others show "Name, Vorname", e.g. Name
                    // "A" and Vorname "B" give "A, B", and an empty Vorname leaves just "A".
                    if (recht.MandantenType == Enums.MandantenType.Kanzlei)
                    {
                        e.Value = recht.Firmenname;
                        return;
                    }
                    else
                    {
                        e.Value = recht.Name;
                        if (!string.IsNullOrEmpty(recht.Vorname))
                        {
                            e.Value = e.Value?.ToString() + ", ";
                            e.Value = e.Value?.ToString() + recht.Vorname;
                        }
                    }
                }
            }
        }

        void barEditItem1_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            // Runs each time the year editor opens. It allows four digits within 2012 to last
            // year, e.g. 2012 to 2024 when run in 2025.
            this.repositoryItemSpinEdit1.Mask.EditMask = "\\d\\d\\d\\d";
            this.repositoryItemSpinEdit1.Mask.MaskType = MaskType.RegEx;
            this.repositoryItemSpinEdit1.MinValue = new decimal(2012);
            this.repositoryItemSpinEdit1.MaxValue = DateTime.Now.Year-1;

        }

        void gridProfileController1_GridProfileLoaded(object sender, GridProfileController.GridProfileLoadedEventArgs e)
        {
            // Clears any filter that a loaded grid profile brought in.
            this.gridView1.ActiveFilterString = "";
        }


        private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Colours only the Status cell, and only of rows in _ChangedItems that carry a
            // Transferticket.
            if (this._ChangedItems != null && e.RowHandle >= 0 && e.Column.FieldName == "Status")
            {
                IVollmacht curRow = this.gridView1.GetRow(e.RowHandle) as IVollmacht;
                if (this._ChangedItems.Any(recht => recht == curRow && !string.IsNullOrEmpty(recht.Transferticket)))
                {
                    e.Appearance.BackColor = Color.Salmon;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
            }
        }

        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Handles below 0 (non-data rows) keep their default style.
            if (e.RowHandle >= 0)
            {
                IVollmacht curRow = this.gridView1.GetRow(e.RowHandle) as IVollmacht;

                if (this._ChangedItems != null)
                {
                    if (this._ChangedItems.Any(recht => recht == curRow && string.IsNullOrEmpty(recht.Transferticket)))
                    {
                        e.Appearance.BackColor = Color.MediumAquamarine;
                        e.Appearance.BackColor2 = Color.Aquamarine;
                        // HighPriority lets this row colour win over cell appearances.
                        e.HighPriority = true;
                    }
                }

                if (this._FehlerList.Count > 0) // markieren mit roter Farbe bei Falscheingabe
                {
                    // With MandantNr 42, SteuerId "123" and year 2023, the suffix is
                    // "_42_123_2023)". A matching entry whose leading digits are anything but "0",
                    // including no digits at all, turns the row red.
                    string nutzdatenTicketPart = "_" + curRow.MandantNr.ToString() + "_" + curRow.SteuerId + "_" + this.barEditItem1.EditValue.ToString() + ")";
                    var nutzdatenticket = this._FehlerList.Where(s => s.EndsWith(nutzdatenTicketPart)).FirstOrDefault();
                    if (!string.IsNullOrEmpty(nutzdatenticket))
                    {
                        if (new string(nutzdatenticket.TakeWhile(char.IsDigit).ToArray()) != "0")
                        {
                            e.Appearance.BackColor = Color.Salmon;
                            e.Appearance.BackColor2 = Color.SeaShell;
                            e.HighPriority = true;
                        }
                    }
                }
            }
        }

        #region Grid-Steuerung: Optimiert die Performance

        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            // While frozen, the snapshot is drawn over the grid so updates beneath it stay hidden.
            if (_GridControlBuffer != null)
                e.Graphics.DrawImage((Image)this._GridControlBuffer, Point.Empty);
        }

        #endregion Grid-Steuerung: Optimiert die Performance

        private int RechtStornieren(int options, IEnumerable<IVollmacht> antragsListe)
        {
            Static.Trace.TraceInformation("RechtStornieren() Start");

            int iRet = -99;

            // On a direct connection all non-empty CertGuids must be equal. For "a", "a", "b" the
            // distinct list is a, b, so element 1 exists, a warning is shown and -99 is returned
            // without a controller call.
            if (ResourceConnection.DetectConnectionType() == ResourceConnection.ConnectionType.Direct)
            {
                IEnumerable<string> certGuidList = (from antrag in antragsListe.Distinct()
                                                    where !String.IsNullOrEmpty(antrag.CertGuid)
                                                    select antrag.CertGuid);
                if (certGuidList.Distinct().ElementAtOrDefault(1) != null)
                {
                    MessageBox.Show(Resources.FreischaltDialog_simpleButton1_Click_Die_Anträge_wurden_mit_verschiedenen_Zertifikaten_gestellt, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRet;
                }
            }

            _FehlerList.Clear();
            iRet = this._Controller.RechtStornieren(antragsListe);
            Static.Trace.TraceInformation("vastHelper.ElsterVastBRM() returned: {0}", iRet);
            // If every message contains "0;OK" a success box is shown; otherwise all messages go
            // to a FehlerDialog.
            if (_FehlerList.Count > 0)
            {
                var captionTitle = "VaSt Berechtigungen stornieren";
                var success = "0;OK";
                if (_FehlerList.All(s => s.Contains(success)))
                {
                    MessageBox.Show("Die Berechtigungen wurden erfolgreich storniert.", captionTitle);
                }
                else
                {
                    using (FehlerDialog fdlg = new FehlerDialog(captionTitle, _FehlerList))
                    {
                        fdlg.ShowDialog(this);
                    }
                }
            }

            return iRet;
        }

        #region Grid-Steuerung: Optimiert die Performance

        protected internal void FreezeGrid()
        {
            // Takes one snapshot at the grid's current size. Repeated calls do nothing until
            // UnfreezeGrid clears the buffer.
            if (this._GridControlBuffer == null)
            {
                this._GridControlBuffer = new Bitmap(this.gridControl1.Width, this.gridControl1.Height);
                this.gridControl1.DrawToBitmap(this._GridControlBuffer, new Rectangle(Point.Empty, this.gridControl1.Size));
                this.gridControl1.Paint += gridControl1_Paint;
            }
        }

        protected internal void UnfreezeGrid()
        {
            if (_GridControlBuffer != null)
            {
                // Unhooks the overlay so the grid paints itself again.
                this.gridControl1.Paint -= gridControl1_Paint;
                _GridControlBuffer = null;
            }

        }
        #endregion Grid-Steuerung: Optimiert die Performance

        protected internal void ChangeStatus(IEnumerable<IVollmacht> antraege, AntragsStatus status)
        {
            // Each request is saved on its own. Offen also stamps Antragsdatum, and the grid is
            // rebound once after the loop.
            foreach (IVollmacht antrag in antraege)
            {
                antrag.Status = status;
                if (status == AntragsStatus.Offen)
                    antrag.Antragsdatum = DateTime.Now;
                _Controller.SaveRecht(antrag);
            }
            this.bindingSource1.ResetBindings(false);

            // Kontrollieren, ob Ausgabe-Fehlerliste anzuzeigen ist
            var outputFehlerList = _Controller.GetMessages();
            if (outputFehlerList != null && outputFehlerList.Count > 0)
            {
                using (FehlerDialog fdlg = new FehlerDialog("Status speichern", outputFehlerList))
                {
                    fdlg.ShowDialog(this);
                }
            }
        }

        protected internal void ChangeVDBTyp(IEnumerable<IVollmacht> antraege, int typ)
        {
            // Works like ChangeStatus but sets Aenderungstyp and has no date stamp.
            foreach (IVollmacht antrag in antraege)
            {
                antrag.Aenderungstyp = typ;
                _Controller.SaveRecht(antrag);
            }
            this.bindingSource1.ResetBindings(false);

            // Kontrollieren, ob Ausgabe-Fehlerliste anzuzeigen ist
            var outputFehlerList = _Controller.GetMessages();
            if (outputFehlerList != null && outputFehlerList.Count > 0)
            {
                using (FehlerDialog fdlg = new FehlerDialog("VaSt VDBTyp speichern", outputFehlerList))
                {
                    fdlg.ShowDialog(this);
                }
            }
        }

        private void barButtonItemAnlageVollmachtStB_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The deferred selection is handed over unchanged, so the controller reads the
            // selection when it enumerates it.
            var antragsListe = this.GetSelectedAntraege();

            VdbAnzeigeBerechtigungDialog optionsDialog = new VdbAnzeigeBerechtigungDialog();
            DialogResult dlgResult = optionsDialog.ShowDialog(this);
            // Any result other than OK stops before the controller is called.
            if (dlgResult != DialogResult.OK)
                return;

            VollmachtOptionsModell options = optionsDialog.GetOptionen();
            _Controller.AnlageVollmachtStB(antragsListe, options);

            bindingSource1.ResetBindings(false);
        }

        private void barButtonItemUpdateVollmachtStB_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exactly one selected row must be Genehmigt, e.g. two selected with one Genehmigt
            // passes with that one.
            var antragsListe = this.GetSelectedAntraege().Where(a => a.Status == AntragsStatus.Genehmigt).ToList();
            if (!antragsListe.Any())
            {
                MessageBox.Show("Es darf nur ein Datensatz mit dem Status Genehmigt ausgewählt werden.");
                return;
            }
            if (antragsListe.Count > 1)
            {
                MessageBox.Show("Es darf nur ein Datensatz zur Aktualisierung ausgewählt werden.");
                return;
            }

            _Controller.UpdateVollmachtStB(antragsListe.FirstOrDefault());

        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles are group or special rows and do not change the lower grid.
            if (e.FocusedRowHandle < 0)
                return;

            IVollmacht vollmacht = this.gridView1.GetRow(e.FocusedRowHandle) as IVollmacht;
            if (vollmacht != null)
            {
                // Gives the upper grid three quarters of the height, e.g. 506 pixels give 379,
                // then binds the lower grid to that row's tax numbers.
                this.splitContainerControl1.SplitterPosition = this.splitContainerControl1.Size.Height * 3 / 4;
                this.steuernummerFinanzamtDatenBindingSource.DataSource = _Controller.GetSteuernummerFinanzamtListe(vollmacht);
            }
        }

        private void barButtonItemAbrufVollmachtUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the deferred selection without checks on count or status.
            var antragsListe = this.GetSelectedAntraege();
            _Controller.AbrufvollmachtUpdate(antragsListe);
        }

        /// <summary>
        /// Wired by the designer; the lower grid is filled by gridView1_FocusedRowChanged, attached
        /// in BuildUp.
        /// </summary>
        private void gridView1_FocusedRowChanged_1(object sender, FocusedRowChangedEventArgs e)
        {

        }

        #region CommandStates
        /// <summary>
        /// Decides by the status of bindingSource1.Current together with the selection count.
        /// Nichtbeantragt enables both create commands. With exactly one row selected, Genehmigt
        /// enables both update commands and Storno, and Offen enables the unlock command. No
        /// current item leaves the toolbar unchanged.
        /// </summary>
        void ValidateCommandStates()
        {
            object currentControl = this.bindingSource1.Current;

            if (currentControl == null)
                return;

            IVollmacht vollmacht = currentControl as IVollmacht;

            if (vollmacht == null)
                return;

            var antragsListe = GetSelectedAntraege().ToList();

            this.barButtonItemAnlageAbrufVollmacht.Enabled = vollmacht.Status == AntragsStatus.Nichtbeantragt;
            this.barButtonItemAnlageVollmachtStb.Enabled = vollmacht.Status == AntragsStatus.Nichtbeantragt;

            this.barButtonItemAbrufVollmachtUpdate.Enabled = vollmacht.Status == AntragsStatus.Genehmigt && antragsListe.Count == 1;
            this.barButtonItemRechtFreischalten.Enabled = vollmacht.Status == AntragsStatus.Offen && antragsListe.Count == 1;

            this.barButtonItemUpdateVollmachtStB.Enabled = vollmacht.Status == AntragsStatus.Genehmigt && antragsListe.Count == 1;
            this.barButtonItemStorno.Enabled =  vollmacht.Status == AntragsStatus.Genehmigt && antragsListe.Count == 1;
            // The DIVA fetch item, hidden by the designer, becomes visible at the first evaluation
            // that finds a current IVollmacht.
            this.barButtonItemBelegabruf.Visibility = BarItemVisibility.Always;
        }

        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            ValidateCommandStates();
        }
        #endregion CommandStates

        private void barButtonItemBelegabruf_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._Controller.GetDivaDaten();
        }

        private void barButtonItemVMErgebnisListeVNSicht_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.UseWaitCursor = true;
            // The controller fills _FehlerList and returns the rows to colour. A null result
            // clears the colouring and skips the rebind.
            this._ChangedItems = this._Controller.GetVMErgebnisListeVNSicht(this._FehlerList);
            if (this._ChangedItems != null)
                this.bindingSource1.ResetBindings(false);
            this.UseWaitCursor = false;
        }
    }
}
