// Stand-in for DevExpress (DevExpress.XtraGrid): a grid control on the WinForms DataGridView. Its GridView shows
// the DataSource rows in the defined columns (unbound columns filled through CustomUnboundColumnData, text through
// CustomColumnDisplayText, colours through RowStyle/RowCellStyle), sorts by SortInfo, selects, focuses, edits and
// deletes rows and raises the view events. Written from the callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public enum ColumnFilterMode { Value, DisplayText }

	/// <summary>The control that shows its MainView; DataSource is the list (or BindingSource) of rows.</summary>
	public class GridControl : DataGridView
	{
		object _DataSource;
		BaseView _MainView;

		public GridControl()
		{
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			AutoGenerateColumns = false;
			RowHeadersVisible = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			BackgroundColor = SystemColors.Window;
		}

		public new object DataSource
		{
			get => _DataSource;
			set
			{
				if (_DataSource is IBindingList old) old.ListChanged -= DataSource_ListChanged;
				_DataSource = value;
				if (_DataSource is IBindingList list) list.ListChanged += DataSource_ListChanged;
				_MainView?.RefreshData();
			}
		}

		public BaseView MainView
		{
			get => _MainView;
			set { _MainView = value; if (value != null) value.GridControl = this; }
		}

		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();

		/// <summary>The rows of the data source.</summary>
		internal IList List
		{
			get
			{
				object source = _DataSource is IListSource ls ? ls.GetList() : _DataSource;
				return source as IList ?? (source is IEnumerable e ? e.Cast<object>().ToList() : null);
			}
		}

		/// <summary>As on the grid's first load: the view reports its focused row once the control is created.</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			(_MainView as GridView)?.ReportFocusedRow();
		}

		void DataSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType != ListChangedType.ItemChanged) _MainView?.RefreshData();
			else Invalidate();
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
	}

	public class GridColumn : Component
	{
		public string Name { get; set; }
		public string Caption { get; set; } = "";
		public string FieldName { get; set; } = "";
		public RepositoryItem ColumnEdit { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public ColumnFilterMode FilterMode { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		/// <summary>Set for a column whose values the view asks for through CustomUnboundColumnData.</summary>
		public Type UnboundDataType { get; set; }
		/// <summary>
		/// Visible and VisibleIndex are independent here, and a column is shown only when both are
		/// set; in DevExpress, setting Visible to true gives the column a VisibleIndex by itself.
		/// </summary>
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public int Width { get; set; } = 75;
		public int MinWidth { get; set; } = 20;
	}

	public class GridColumnCollection : List<GridColumn>
	{
		public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
		public GridColumn Column { get; }
		public ColumnSortOrder SortOrder { get; }
	}

	public class GridColumnSortInfoCollection : List<GridColumnSortInfo> { }
}

namespace DevExpress.XtraGrid.Views.Base
{
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
		public int PrevFocusedRowHandle { get; }
		public int FocusedRowHandle { get; }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Value { get; }
	}

	public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
	public class CustomColumnDataEventArgs : EventArgs
	{
		public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row) { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; }
		public GridColumn Column { get; }
		public int ListSourceRowIndex { get; }
		public object Row { get; }
		/// <summary>
		/// Always true here, because unbound columns are made read-only and the event is never
		/// raised to store a value; DevExpress also raises it with IsSetData when an unbound cell
		/// is edited.
		/// </summary>
		public bool IsGetData => true;
		public object Value { get; set; }
	}

	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText) { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; DisplayText = displayText; }
		public GridColumn Column { get; }
		public int ListSourceRowIndex { get; }
		public object Value { get; }
		public string DisplayText { get; set; }
	}

	public abstract class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public virtual GridControl GridControl { get; set; }
		public virtual void RefreshData() { }
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
	public class RowStyleEventArgs : EventArgs
	{
		public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
		public int RowHandle { get; }
		public AppearanceObject Appearance { get; }
		public bool HighPriority { get; set; }
	}

	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
	public class RowCellStyleEventArgs : EventArgs
	{
		public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object CellValue { get; }
		public AppearanceObject Appearance { get; }
	}

	/// <summary>
	/// AllowGroup, EnableMasterViewMode, ShowAutoFilterRow and ShowGroupPanel are only stored: this
	/// stub shows no group panel, auto filter row or detail view, while DevExpress shows them when
	/// these are on.
	/// </summary>
	public class GridOptionsCustomization { public bool AllowGroup { get; set; } = true; }
	public class GridOptionsDetail { public bool EnableMasterViewMode { get; set; } = true; }
	public class GridOptionsSelection { public bool MultiSelect { get; set; } }
	public class GridOptionsView
	{
		public bool ColumnAutoWidth { get; set; } = true;
		public bool EnableAppearanceEvenRow { get; set; }
		public bool ShowAutoFilterRow { get; set; }
		public bool ShowGroupPanel { get; set; } = true;
	}

	/// <summary>
	/// The rows of the grid's data source in SortInfo order. A row handle is a row's position in that order;
	/// selection and focus follow the row objects, so they survive a refresh.
	/// </summary>
	public class GridView : BaseView
	{
		GridControl _Grid;
		List<int> _Order = new List<int>();
		IList _List;
		readonly HashSet<object> _Selected = new HashSet<object>();
		object _Focused;
		/// <summary>
		/// No focused row is -1 here, and SetFocus raises any handle below -1 to -1; DevExpress
		/// marks that case with GridControl.InvalidRowHandle (int.MinValue) and gives negative
		/// handles to group and special rows.
		/// </summary>
		int _FocusedHandle = -1;
		int _UpdateLock;
		bool _Filling;

		public GridColumnCollection Columns { get; } = new GridColumnCollection();
		/// <summary>
		/// Changing this list does not re-sort the rows; the order is taken only on the next
		/// RefreshData, whereas DevExpress re-sorts the view as soon as the sort changes.
		/// </summary>
		public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public int DetailHeight { get; set; }
		/// <summary>
		/// The filter string, like each column's FilterMode, is only stored and no row is ever
		/// hidden by it, unlike DevExpress, which filters the view's rows with this criteria.
		/// </summary>
		public string ActiveFilterString { get; set; } = "";

		public event RowStyleEventHandler RowStyle;
		public event RowCellStyleEventHandler RowCellStyle;
		public event SelectionChangedEventHandler SelectionChanged;
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event CellValueChangedEventHandler CellValueChanged;
		public event CustomColumnDataEventHandler CustomUnboundColumnData;
		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

		public override GridControl GridControl
		{
			get => _Grid;
			set
			{
				if (_Grid == value) return;
				_Grid = value;
				_Grid.CellFormatting += Grid_CellFormatting;
				_Grid.CellValueChanged += Grid_CellValueChanged;
				_Grid.CurrentCellDirtyStateChanged += (s, e) => { if (_Grid.CurrentCell is DataGridViewComboBoxCell || _Grid.CurrentCell is DataGridViewCheckBoxCell) _Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
				_Grid.SelectionChanged += Grid_SelectionChanged;
				_Grid.CurrentCellChanged += (s, e) => { if (!_Filling && _Grid.CurrentCell != null) SetFocus(_Grid.CurrentCell.RowIndex, true); };
				_Grid.DataError += (s, e) => e.ThrowException = false;
				if (_Grid.MainView == null) _Grid.MainView = this;
				RefreshData();
			}
		}

		public int FocusedRowHandle { get => _FocusedHandle; set => SetFocus(value, false); }

		internal void ReportFocusedRow()
		{
			if (_FocusedHandle >= 0) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(int.MinValue, _FocusedHandle));
		}

		public override void BeginInit() => _UpdateLock++;

		public override void EndInit() => EndUpdate();

		public void BeginUpdate() => _UpdateLock++;
		public void EndUpdate() { if (_UpdateLock > 0) _UpdateLock--; RefreshData(); }
		public void BeginDataUpdate() => BeginUpdate();
		public void EndDataUpdate() => EndUpdate();

		public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < _Order.Count ? _List[_Order[rowHandle]] : null;
		public object GetFocusedRow() => GetRow(_FocusedHandle);
		public int GetRowHandle(int listSourceRowIndex) => _Order.IndexOf(listSourceRowIndex);

		public int[] GetSelectedRows()
		{
			if (!OptionsSelection.MultiSelect) return _FocusedHandle >= 0 ? new[] { _FocusedHandle } : new int[0];
			return Enumerable.Range(0, _Order.Count).Where(h => _Selected.Contains(GetRow(h))).ToArray();
		}

		public void SelectRow(int rowHandle) { object row = GetRow(rowHandle); if (row != null && _Selected.Add(row)) SelectionDone(); }
		public void UnselectRow(int rowHandle) { object row = GetRow(rowHandle); if (row != null && _Selected.Remove(row)) SelectionDone(); }

		/// <summary>Removes the selected rows from the data source.</summary>
		public void DeleteSelectedRows()
		{
			int[] listIndices = GetSelectedRows().Select(h => _Order[h]).OrderByDescending(i => i).ToArray();
			if (listIndices.Length == 0) return;
			BeginUpdate();
			try
			{
				foreach (int index in listIndices) { _Selected.Remove(_List[index]); _List.RemoveAt(index); }
			}
			finally { EndUpdate(); }
		}

		/// <summary>Ends an edit in progress and writes its value to the row.</summary>
		public void PostEditor()
		{
			if (_Grid != null && _Grid.IsCurrentCellInEditMode) _Grid.EndEdit();
		}

		public object GetRowCellValue(int rowHandle, GridColumn column) => rowHandle >= 0 && rowHandle < _Order.Count ? CellValue(_Order[rowHandle], column) : null;

		/// <summary>The row's property named by the column, or for an unbound column what CustomUnboundColumnData gives.</summary>
		object CellValue(int listIndex, GridColumn column)
		{
			object row = _List[listIndex];
			if (row == null || column == null) return null;
			if (column.UnboundDataType != null)
			{
				var args = new CustomColumnDataEventArgs(column, listIndex, row);
				CustomUnboundColumnData?.Invoke(this, args);
				return args.Value;
			}
			return TypeDescriptor.GetProperties(row)[column.FieldName]?.GetValue(row);
		}

		/// <summary>Reads the data source again, sorts it and shows it (after the last EndUpdate).</summary>
		public override void RefreshData()
		{
			_List = _Grid?.List;
			_Order = _List == null ? new List<int>() : Enumerable.Range(0, _List.Count).ToList();
			if (_List != null && SortInfo.Count > 0)
			{
				var rows = _Order.Select(i => new { Index = i, Keys = SortInfo.Select(s => SortValue(i, s.Column)).ToArray() }).ToList();
				rows.Sort((a, b) =>
				{
					for (int k = 0; k < SortInfo.Count; k++)
					{
						int c = Comparer.Default.Compare(a.Keys[k], b.Keys[k]);
						if (c != 0) return SortInfo[k].SortOrder == ColumnSortOrder.Descending ? -c : c;
					}
					return a.Index.CompareTo(b.Index);
				});
				_Order = rows.Select(r => r.Index).ToList();
			}
			_Selected.RemoveWhere(r => _List == null || !_List.Contains(r));
			if (_UpdateLock == 0) Fill();
		}

		object SortValue(int listIndex, GridColumn column)
		{
			object value = CellValue(listIndex, column);
			return value is string s ? s.ToUpperInvariant() : value;
		}

		List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();

		void Fill()
		{
			if (_Grid == null) return;
			_Filling = true;
			try
			{
				BuildColumns();
				_Grid.Rows.Clear();
				var columns = VisibleColumns;
				for (int h = 0; h < _Order.Count && columns.Count > 0; h++)
				{
					int r = _Grid.Rows.Add();
					for (int c = 0; c < columns.Count; c++) _Grid.Rows[r].Cells[c].Value = GetRowCellValue(h, columns[c]);
				}
			}
			finally { _Filling = false; }

			int focus = _Focused == null ? -1 : _Order.FindIndex(i => ReferenceEquals(_List[i], _Focused));
			if (focus < 0 && _Order.Count > 0) focus = Math.Max(0, Math.Min(_FocusedHandle, _Order.Count - 1));
			SetFocus(focus, false);
			ShowSelection();
		}

		void BuildColumns()
		{
			_Grid.Columns.Clear();
			_Grid.MultiSelect = OptionsSelection.MultiSelect;
			_Grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow ? Color.FromArgb(245, 245, 250) : Color.Empty;
			_Grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			object sample = _List != null && _List.Count > 0 ? _List[0] : null;
			foreach (GridColumn column in VisibleColumns)
			{
				PropertyDescriptor property = sample == null ? null : TypeDescriptor.GetProperties(sample)[column.FieldName];
				DataGridViewColumn view;
				// ColumnEdit only takes effect here as a lookup edit with a DataSource, shown as a
				// combo box; any other repository item gives a plain text box column, whereas
				// DevExpress displays and edits the cell with the assigned editor.
				if (column.ColumnEdit is RepositoryItemLookUpEdit lookUp && lookUp.DataSource != null)
					view = new DataGridViewComboBoxColumn { DataSource = lookUp.DataSource, ValueMember = lookUp.ValueMember, DisplayMember = lookUp.DisplayMember, DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
				else if (property?.PropertyType == typeof(bool))
					view = new DataGridViewCheckBoxColumn();
				else
					view = new DataGridViewTextBoxColumn();
				view.Name = column.Name ?? column.FieldName;
				view.HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
				view.Width = Math.Max(column.Width, column.MinWidth);
				view.MinimumWidth = Math.Max(2, column.MinWidth);
				view.SortMode = DataGridViewColumnSortMode.NotSortable;
				view.ReadOnly = !column.OptionsColumn.AllowEdit || column.UnboundDataType != null || property == null || property.IsReadOnly;
				view.Tag = column;
				_Grid.Columns.Add(view);
			}
		}

		/// <summary>
		/// Moves the focus and the data source's position to a row. Focus set by code also makes the row the selection,
		/// a click leaves the selection to the grid.
		/// </summary>
		void SetFocus(int rowHandle, bool byUser)
		{
			if (rowHandle >= _Order.Count) rowHandle = _Order.Count - 1;
			if (rowHandle < -1) rowHandle = -1;
			int previous = _FocusedHandle;
			object row = GetRow(rowHandle);
			bool changed = previous != rowHandle || !ReferenceEquals(row, _Focused);
			_FocusedHandle = rowHandle;
			_Focused = row;
			if (_Grid != null && rowHandle >= 0 && rowHandle < _Grid.Rows.Count && (_Grid.CurrentCell == null || _Grid.CurrentCell.RowIndex != rowHandle))
			{
				_Filling = true;
				try { _Grid.CurrentCell = _Grid.Rows[rowHandle].Cells[_Grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index]; }
				finally { _Filling = false; }
				if (!byUser) ShowSelection();
			}
			if (!changed) return;
			if (_Grid?.DataSource is BindingSource source && rowHandle >= 0 && source.Position != _Order[rowHandle]) source.Position = _Order[rowHandle];
			if (!byUser && row != null && OptionsSelection.MultiSelect)
			{
				_Selected.Clear();
				_Selected.Add(row);
				SelectionDone();
			}
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, rowHandle));
		}

		void SelectionDone()
		{
			if (_UpdateLock == 0) ShowSelection();
			SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
		}

		void ShowSelection()
		{
			if (_Grid == null || !OptionsSelection.MultiSelect) return;
			_Filling = true;
			try { for (int h = 0; h < _Grid.Rows.Count; h++) _Grid.Rows[h].Selected = _Selected.Contains(GetRow(h)); }
			finally { _Filling = false; }
		}

		void Grid_SelectionChanged(object sender, EventArgs e)
		{
			if (_Filling) return;
			_Selected.Clear();
			foreach (DataGridViewRow r in _Grid.SelectedRows) { object row = GetRow(r.Index); if (row != null) _Selected.Add(row); }
			SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
		}

		void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (_Filling || e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var column = (GridColumn)_Grid.Columns[e.ColumnIndex].Tag;
			object row = GetRow(e.RowIndex);
			PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
			if (property == null || property.IsReadOnly) return;
			object value = _Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
			if (value != null && !type.IsInstanceOfType(value))
			{
				try { value = value is string text ? property.Converter.ConvertFromString(text) : Convert.ChangeType(value, type); }
				catch (Exception) { return; }
			}
			property.SetValue(row, value);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
		}

		void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= _Order.Count || e.ColumnIndex < 0) return;
			var column = (GridColumn)_Grid.Columns[e.ColumnIndex].Tag;
			if (!(_Grid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) && !(_Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
			{
				var text = new CustomColumnDisplayTextEventArgs(column, _Order[e.RowIndex], e.Value, column.DisplayFormat.Format(e.Value));
				CustomColumnDisplayText?.Invoke(this, text);
				e.Value = text.DisplayText;
				e.FormattingApplied = true;
			}
			var rowStyle = new RowStyleEventArgs(e.RowIndex, new AppearanceObject());
			RowStyle?.Invoke(this, rowStyle);
			var cellStyle = new RowCellStyleEventArgs(e.RowIndex, column, _Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, new AppearanceObject());
			RowCellStyle?.Invoke(this, cellStyle);
			// Only BackColor and ForeColor from the two appearances reach the cell, and RowStyle
			// is raised again for each cell; DevExpress applies the whole appearance, fonts
			// included.
			AppearanceObject first = rowStyle.HighPriority ? rowStyle.Appearance : cellStyle.Appearance, second = rowStyle.HighPriority ? cellStyle.Appearance : rowStyle.Appearance;
			Color back = !first.BackColor.IsEmpty ? first.BackColor : second.BackColor;
			Color fore = !first.ForeColor.IsEmpty ? first.ForeColor : second.ForeColor;
			if (!back.IsEmpty) e.CellStyle.BackColor = back;
			if (!fore.IsEmpty) e.CellStyle.ForeColor = fore;
		}
	}
}
