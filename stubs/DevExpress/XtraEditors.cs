// Stand-in for DevExpress (DevExpress.XtraEditors and its Controls, Mask and Repository namespaces): the editors
// the parts use, each a plain WinForms control (or a WinForms control inside one) that edits its value and raises
// the events the code listens to. Written from the callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Combo }
	public enum TextEditStyles { Standard, DisableTextEditor }
	public enum BorderStyles { Default, NoBorder }
	public enum ShowDropDown { SingleClick, Never }
	public enum CameraMenuItemVisibility { Auto }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Combo) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		public ButtonPredefines Kind { get; set; }
	}

	public class EditorButtonCollection : List<EditorButton> { }

	public class RadioGroupItem
	{
		public RadioGroupItem(object value, string description) { Value = value; Description = description; }
		public object Value { get; set; }
		public string Description { get; set; }
	}

	/// <summary>A list that tells its owner when it changes.</summary>
	public class OwnedList<T> : Collection<T>
	{
		public event EventHandler Changed;
		public void AddRange(IEnumerable<T> items) { foreach (T i in items) Items.Add(i); OnChanged(); }
		protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }
	}

	public class RadioGroupItemCollection : OwnedList<RadioGroupItem> { }

	public class ComboBoxItemCollection : OwnedList<object> { }

	public class CheckedListBoxItem
	{
		CheckState _CheckState;
		internal event EventHandler CheckStateChanged;
		public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
		public object Value { get; set; }
		public string Description { get; set; }
		public CheckState CheckState
		{
			get => _CheckState;
			set { if (_CheckState == value) return; _CheckState = value; CheckStateChanged?.Invoke(this, EventArgs.Empty); }
		}
		public override string ToString() => Description ?? Value?.ToString() ?? "";
	}

	public class CheckedListBoxItemCollection : OwnedList<CheckedListBoxItem>
	{
		/// <summary>The item whose Value equals the given value.</summary>
		public CheckedListBoxItem this[object value] => this.FirstOrDefault(i => Equals(i.Value, value));
	}

	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
		public string FieldName { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
	}

	public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, Simple, RegEx, Numeric }

	public class MaskProperties
	{
		public string EditMask { get; set; } = "";
		public MaskType MaskType { get; set; }
		public bool UseMaskAsDisplayFormat { get; set; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	using DevExpress.XtraEditors.Mask;

	/// <summary>The settings of an editor, shared by a standalone editor, a grid column or a bar item.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		public event EventHandler PropertiesChanged;
		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;
		public object Tag { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public void BeginInit() { }
		public void EndInit() => OnPropertiesChanged();
		protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>MaskSettings.Set(name, value) as the designer writes it; the mask is kept, not enforced.</summary>
	public class MaskSettings
	{
		readonly Dictionary<string, object> _Values = new Dictionary<string, object>();
		public void Set(string name, object value) { _Values[name] = value; }
		public object Get(string name) => _Values.TryGetValue(name, out object v) ? v : null;
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		public MaskProperties Mask { get; } = new MaskProperties();
		public MaskSettings MaskSettings { get; } = new MaskSettings();
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();

		/// <summary>Numeric masks take digits, signs and separators only.</summary>
		internal bool AcceptsChar(char c)
		{
			bool numeric = Mask.MaskType == MaskType.Numeric || MaskSettings.Get("MaskManagerType") as Type == typeof(Data.Mask.NumericMaskManager);
			// Only single keystrokes are filtered in this stub, and any mask other than a numeric
			// one accepts every key. The mask's format is never applied, and text that is pasted
			// or assigned passes unchecked, unlike DevExpress, where the mask governs the whole
			// text.
			return !numeric || char.IsControl(c) || char.IsDigit(c) || c == '-' || c == ',' || c == '.';
		}
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get; set; }
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		public int DropDownRows { get; set; } = 7;
	}

	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		public DefaultBoolean AllowNullInput { get; set; }
		public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
		/// <summary>
		/// Stored only: in this stub a click in the text never opens the calendar, whereas
		/// DevExpress opens it on a single click when this is SingleClick.
		/// </summary>
		public ShowDropDown ShowDropDown { get; set; }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		public decimal MinValue { get; set; }
		public decimal MaxValue { get; set; }
		public event EventHandler ValueChanged;
		internal void RaiseValueChanged(object sender) => ValueChanged?.Invoke(sender, EventArgs.Empty);
	}

	public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
	{
		public object DataSource { get; set; }
		public int DropDownRows { get; set; } = 7;
		public string ValueMember { get; set; } = "";
		public string DisplayMember { get; set; } = "";
		public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string _Caption = "";
		public string Caption { get => _Caption; set { _Caption = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnPropertiesChanged(); }
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
	}

	public class RepositoryItemCollection : List<RepositoryItem> { }
}

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, None }
	public enum SplitPanelVisibility { Both, Panel2 }

	public class FormIconOptions
	{
		readonly Form _Form;
		internal FormIconOptions(Form form) { _Form = form; }
		public bool ShowIcon { get => _Form.ShowIcon; set => _Form.ShowIcon = value; }
	}

	public class XtraForm : Form
	{
		public XtraForm() { IconOptions = new FormIconOptions(this); }
		public FormIconOptions IconOptions { get; }
	}

	public class XtraUserControl : UserControl { }

	public class XtraScrollableControl : Panel
	{
		public XtraScrollableControl() { AutoScroll = true; }
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SimpleButton : Button { }

	public class LabelControl : Label
	{
		public LabelControl()
		{
			AutoSize = true;
			Appearance.Changed += (s, e) => ApplyAppearance();
		}
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public LabelAutoSizeMode AutoSizeMode { get => AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; set => AutoSize = value != LabelAutoSizeMode.None; }

		void ApplyAppearance()
		{
			if (Appearance.Font != null) Font = Appearance.Font;
			if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
			if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			// Only a centred horizontal alignment is applied, and only when UseTextOptions is set;
			// Near, Far and any vertical alignment leave TextAlign unchanged in this stub, whereas
			// DevExpress honours each of them.
			if (Appearance.Options.UseTextOptions && Appearance.TextOptions.HAlignment == HorzAlignment.Center) TextAlign = ContentAlignment.MiddleCenter;
			base.OnLayout(e);
		}
	}

	/// <summary>An editor: a control around one WinForms control, with an EditValue and its settings in Properties.</summary>
	public abstract class BaseEdit : Control
	{
		object _EditValue;
		protected BaseEdit(RepositoryItem properties, Control inner)
		{
			PropertiesCore = properties;
			Inner = inner;
			inner.Dock = DockStyle.Fill;
			Controls.Add(inner);
			Size = new Size(100, 20);
			properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
			// Only the back color of Properties.Appearance reaches the inner control in this stub;
			// its font and fore color are ignored, unlike DevExpress, which draws the editor with
			// them.
			properties.Appearance.Changed += (s, e) => { if (!properties.Appearance.BackColor.IsEmpty && properties.Appearance.BackColor != Color.Transparent) Inner.BackColor = properties.Appearance.BackColor; };
		}

		protected Control Inner { get; }
		protected RepositoryItem PropertiesCore { get; }
		public object MenuManager { get; set; }
		public event EventHandler EditValueChanged;

		public virtual object EditValue
		{
			get => _EditValue;
			set
			{
				if (Equals(_EditValue, value)) return;
				_EditValue = value;
				ShowValue();
				OnEditValueChanged();
			}
		}

		protected void SetEditValueFromUser(object value)
		{
			if (Equals(_EditValue, value)) return;
			_EditValue = value;
			OnEditValueChanged();
		}

		protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);
		protected virtual void ShowValue() { }
		protected virtual void OnPropertiesChanged() { }

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner.Focus(); }
	}

	public class TextEdit : BaseEdit
	{
		protected bool Showing;
		public TextEdit() : this(new RepositoryItemTextEdit()) { }
		protected TextEdit(RepositoryItemTextEdit properties) : this(properties, new TextBox()) { }
		protected TextEdit(RepositoryItemTextEdit properties, Control inner) : base(properties, inner)
		{
			Inner.TextChanged += (s, e) => { if (!Showing) TextFromUser(Inner.Text); };
			Inner.KeyPress += (s, e) => { if (!Properties.AcceptsChar(e.KeyChar)) e.Handled = true; };
		}

		public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)PropertiesCore;

		public override string Text
		{
			get => Inner?.Text ?? "";
			set { if (Inner == null) return; TextFromUser(value ?? ""); ShowValue(); }
		}

		/// <summary>The text typed in becomes the value.</summary>
		protected virtual void TextFromUser(string text) => SetEditValueFromUser(text);

		/// <summary>
		/// The display format is used while editing too, and EditFormat is never applied in this
		/// stub; DevExpress switches to the edit format while the editor has focus.
		/// </summary>
		protected virtual string FormatValue(object value) => Properties.DisplayFormat.Format(value);

		protected override void ShowValue()
		{
			bool showing = Showing;
			Showing = true;
			try { Inner.Text = FormatValue(EditValue); }
			finally { Showing = showing; }
			base.OnTextChanged(EventArgs.Empty);
		}

		protected override void OnEditValueChanged() { base.OnTextChanged(EventArgs.Empty); base.OnEditValueChanged(); }
	}

	/// <summary>A text editor with a drop-down; QueryPopUp may cancel the drop-down before it opens.</summary>
	public class DateEdit : TextEdit
	{
		readonly Button _DropButton = new Button { Dock = DockStyle.Right, Width = 20, Text = "▾", TabStop = false };

		public DateEdit() : base(new RepositoryItemDateEdit())
		{
			Controls.Add(_DropButton);
			_DropButton.Click += (s, e) => ShowPopup();
			Inner.Validated += (s, e) => ShowValue();
		}

		public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)PropertiesCore;
		public event CancelEventHandler QueryPopUp;

		/// <summary>The date, or DateTime.MinValue when the editor is empty.</summary>
		public DateTime DateTime
		{
			get => EditValue is DateTime d ? d : DateTime.MinValue;
			set => EditValue = value;
		}

		/// <summary>A date typed in becomes the value; an empty text clears it unless AllowNullInput is False.</summary>
		protected override void TextFromUser(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) { if (Properties.AllowNullInput != DefaultBoolean.False) SetEditValueFromUser(null); }
			else if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d)) SetEditValueFromUser(d);
		}

		protected override string FormatValue(object value)
		{
			if (!(value is DateTime d)) return "";
			return string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? d.ToShortDateString() : d.ToString(Properties.DisplayFormat.FormatString, CultureInfo.CurrentCulture);
		}

		void ShowPopup()
		{
			var args = new CancelEventArgs();
			QueryPopUp?.Invoke(this, args);
			if (args.Cancel) return;
			var calendar = new MonthCalendar { MaxSelectionCount = 1 };
			if (EditValue is DateTime d) calendar.SetDate(d);
			var host = new ToolStripDropDown { Padding = Padding.Empty };
			host.Items.Add(new ToolStripControlHost(calendar));
			calendar.DateSelected += (s, e) => { EditValue = e.Start.Date; host.Close(); };
			host.Show(this, new Point(0, Height));
		}
	}

	public class ComboBoxEdit : TextEdit
	{
		bool _Filling;

		public ComboBoxEdit() : base(new RepositoryItemComboBox(), new ComboBox { DropDownStyle = ComboBoxStyle.DropDown })
		{
			Combo.SelectedIndexChanged += (s, e) =>
			{
				if (_Filling) return;
				if (Combo.SelectedIndex >= 0) SetEditValueFromUser(Combo.SelectedItem);
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			};
		}

		ComboBox Combo => (ComboBox)Inner;
		public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)PropertiesCore;
		public event EventHandler SelectedIndexChanged;

		public int SelectedIndex
		{
			get => Combo.SelectedIndex;
			set => Combo.SelectedIndex = value;
		}

		/// <summary>Setting an item of the list selects it; another value is shown as the edit value.</summary>
		public object SelectedItem
		{
			get => Combo.SelectedIndex >= 0 ? Combo.SelectedItem : null;
			set
			{
				int index = Properties.Items.IndexOf(value);
				if (index >= 0) Combo.SelectedIndex = index;
				else { EditValue = value; }
			}
		}

		public override object EditValue
		{
			get => base.EditValue;
			set
			{
				int index = value == null ? -1 : Properties.Items.IndexOf(value), before = Combo.SelectedIndex;
				_Filling = Showing = true;
				try
				{
					base.EditValue = value;
					Combo.SelectedIndex = index;
					if (index < 0) ShowValue();
				}
				finally { _Filling = Showing = false; }
				if (index != before) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override string FormatValue(object value) => value?.ToString() ?? "";

		protected override void TextFromUser(string text)
		{
			if (Combo.SelectedIndex >= 0 && Combo.SelectedItem.ToString() == text) SetEditValueFromUser(Combo.SelectedItem);
			else SetEditValueFromUser(text);
		}

		protected override void OnPropertiesChanged()
		{
			Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
			_Filling = Showing = true;
			try
			{
				Combo.BeginUpdate();
				Combo.Items.Clear();
				Combo.Items.AddRange(Properties.Items.ToArray());
				Combo.EndUpdate();
				Combo.SelectedIndex = EditValue == null ? -1 : Properties.Items.IndexOf(EditValue);
			}
			finally { _Filling = Showing = false; }
			if (Combo.SelectedIndex < 0) ShowValue();
		}
	}

	public class CheckEdit : BaseEdit
	{
		public CheckEdit() : base(new RepositoryItemCheckEdit(), new CheckBox())
		{
			Box.CheckedChanged += (s, e) => SetEditValueFromUser(Box.Checked);
		}

		CheckBox Box => (CheckBox)Inner;
		public RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)PropertiesCore;
		public bool Checked { get => Box.Checked; set => Box.Checked = value; }

		public override object EditValue { get => Box.Checked; set => Box.Checked = value is bool b && b; }
		protected override void OnPropertiesChanged() => Box.Text = Properties.Caption;
	}

	public class RadioGroup : BaseEdit
	{
		int _SelectedIndex = -1;

		public RadioGroup() : base(new RepositoryItemRadioGroup(), new Panel())
		{
			Inner.Layout += (s, e) => ArrangeItems();
		}

		/// <summary>The items share the height evenly, one under the other.</summary>
		void ArrangeItems()
		{
			int count = Inner.Controls.Count, height = count == 0 ? 0 : Inner.ClientSize.Height / count;
			for (int i = 0; i < count; i++) Inner.Controls[i].SetBounds(0, i * height, Inner.ClientSize.Width, height);
		}

		public RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)PropertiesCore;
		public event EventHandler SelectedIndexChanged;

		public int SelectedIndex
		{
			get => _SelectedIndex;
			set
			{
				if (value < -1 || value >= Properties.Items.Count || value == _SelectedIndex) return;
				_SelectedIndex = value;
				for (int i = 0; i < Inner.Controls.Count; i++) ((RadioButton)Inner.Controls[i]).Checked = i == value;
				SetEditValueFromUser(value >= 0 ? Properties.Items[value].Value : null);
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public override object EditValue
		{
			get => base.EditValue;
			set { base.EditValue = value; SelectedIndex = IndexOfValue(value); }
		}

		int IndexOfValue(object value)
		{
			for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, value)) return i;
			return -1;
		}

		protected override void OnPropertiesChanged()
		{
			Inner.Controls.Clear();
			for (int i = 0; i < Properties.Items.Count; i++)
			{
				int index = i;
				var button = new RadioButton { Text = Properties.Items[i].Description, Checked = i == _SelectedIndex };
				button.CheckedChanged += (s, e) => { if (button.Checked) SelectedIndex = index; };
				Inner.Controls.Add(button);
			}
			int valueIndex = IndexOfValue(base.EditValue);
			if (valueIndex >= 0 && _SelectedIndex < 0) SelectedIndex = valueIndex;
		}
	}

	public class PictureEdit : BaseEdit
	{
		/// <summary>
		/// In this stub the picture can only be set through EditValue; DevExpress adds a context
		/// menu for loading, pasting and clearing it.
		/// </summary>
		public PictureEdit() : base(new RepositoryItemPictureEdit(), new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }) { }

		public RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)PropertiesCore;

		protected override void ShowValue()
		{
			Image image = EditValue as Image;
			if (image == null && EditValue is byte[] bytes)
				using (var stream = new System.IO.MemoryStream(bytes)) image = new Bitmap(Image.FromStream(stream));
			((PictureBox)Inner).Image = image;
		}
	}

	/// <summary>A list of items with check boxes; Items[value] finds an item by its value.</summary>
	public class CheckedListBoxControl : Control, ISupportInitialize
	{
		readonly CheckedListBox _List = new CheckedListBox { Dock = DockStyle.Fill, IntegralHeight = false };
		bool _Filling;

		public CheckedListBoxControl()
		{
			Controls.Add(_List);
			Items.Changed += (s, e) => Fill();
			_List.ItemCheck += (s, e) => { if (!_Filling) Items[e.Index].CheckState = e.NewValue; };
		}

		public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
		public bool CheckOnClick { get => _List.CheckOnClick; set => _List.CheckOnClick = value; }

		void Fill()
		{
			_Filling = true;
			try
			{
				_List.Items.Clear();
				foreach (CheckedListBoxItem item in Items)
				{
					_List.Items.Add(item, item.CheckState);
					item.CheckStateChanged -= Item_CheckStateChanged;
					item.CheckStateChanged += Item_CheckStateChanged;
				}
			}
			finally { _Filling = false; }
		}

		void Item_CheckStateChanged(object sender, EventArgs e)
		{
			int index = Items.IndexOf((CheckedListBoxItem)sender);
			if (index < 0 || _Filling) return;
			_Filling = true;
			try { _List.SetItemCheckState(index, ((CheckedListBoxItem)sender).CheckState); }
			finally { _Filling = false; }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SplitGroupPanel : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Two panels with a splitter between them.</summary>
	public class SplitContainerControl : SplitContainer, ISupportInitialize
	{
		int _SplitterPosition = -1;
		bool _Applying;

		public SplitContainerControl()
		{
			Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
			Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
			base.Panel1.Controls.Add(Panel1);
			base.Panel2.Controls.Add(Panel2);
			Orientation = Orientation.Vertical;
			SplitterMoved += (s, e) => { if (!_Applying) _SplitterPosition = SplitterDistance; };
		}

		public new SplitGroupPanel Panel1 { get; }
		public new SplitGroupPanel Panel2 { get; }

		/// <summary>True puts the panels side by side, false one above the other.</summary>
		public bool Horizontal
		{
			get => Orientation == Orientation.Vertical;
			set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitterPosition(); }
		}

		public int SplitterPosition
		{
			get => SplitterDistance;
			set { _SplitterPosition = value; ApplySplitterPosition(); }
		}

		public SplitPanelVisibility PanelVisibility
		{
			get => Panel1Collapsed ? SplitPanelVisibility.Panel2 : SplitPanelVisibility.Both;
			set => Panel1Collapsed = value == SplitPanelVisibility.Panel2;
		}

		void ApplySplitterPosition()
		{
			int length = Orientation == Orientation.Vertical ? Width : Height;
			if (_SplitterPosition < 0 || length <= SplitterWidth) return;
			int position = Math.Max(Panel1MinSize, Math.Min(_SplitterPosition, length - SplitterWidth - Panel2MinSize));
			if (position < 0 || position == SplitterDistance) return;
			_Applying = true;
			try { SplitterDistance = position; }
			finally { _Applying = false; }
		}

		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplySplitterPosition(); }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() => ApplySplitterPosition();
	}
}
