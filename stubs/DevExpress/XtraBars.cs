// Stand-in for DevExpress (DevExpress.XtraBars): a bar manager that shows its bars as WinForms tool strips
// (the main menu as a menu strip) in the dock controls of its form, with sub-items as drop-downs, and raises
// ItemClick when an item is clicked. Written from the callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Docking2010.Views
{
	public enum DockingViewStyle { Default, Light }
}

namespace DevExpress.XtraBars
{
	public enum BarDockStyle { None, Top, Bottom }
	public enum BarCanDockStyle { Bottom }
	public enum BarItemVisibility { Always, Never }
	public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph }
	public enum BarLinkUserDefines { None, PaintStyle, Width }

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item) { Item = item; }
		public BarItem Item { get; }
	}

	public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);
	public class ItemCancelEventArgs : CancelEventArgs
	{
		public ItemCancelEventArgs(BarItem item) { Item = item; }
		public BarItem Item { get; }
	}

	/// <summary>The item's glyph; the bars here show captions only.</summary>
	public class BarItemImageOptions
	{
		public int ImageIndex { get; set; } = -1;
		public DefaultBoolean AllowStubGlyph { get; set; }
		public Size DisabledSvgImageSize { get; set; }
	}

	/// <summary>A command of a bar or menu. Each place it is shown gets its own tool strip item, kept up to date.</summary>
	public abstract class BarItem : Component
	{
		string _Caption = "";
		bool _Enabled = true;
		BarItemVisibility _Visibility;
		SuperToolTip _SuperTip;
		protected readonly List<ToolStripItem> Views = new List<ToolStripItem>();

		public BarManager Manager { get; internal set; }
		public string Name { get; set; }
		public int Id { get; set; }
		public string Description { get; set; }
		public bool CausesValidation { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
		public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
		public string Caption { get => _Caption; set { _Caption = value ?? ""; UpdateViews(); } }
		public bool Enabled { get => _Enabled; set { _Enabled = value; UpdateViews(); } }
		public BarItemVisibility Visibility { get => _Visibility; set { _Visibility = value; UpdateViews(); } }
		public SuperToolTip SuperTip { get => _SuperTip; set { _SuperTip = value; UpdateViews(); } }

		public event ItemClickEventHandler ItemClick;

		/// <summary>Clicks the item, as the user does.</summary>
		public void PerformClick()
		{
			if (!Enabled) return;
			OnClick();
			ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this));
		}

		protected virtual void OnClick() { }

		internal ToolStripItem CreateView(bool inMenu, int width)
		{
			ToolStripItem view = CreateToolStripItem(inMenu, width);
			Views.Add(view);
			UpdateView(view);
			return view;
		}

		protected virtual ToolStripItem CreateToolStripItem(bool inMenu, int width)
		{
			ToolStripItem view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
			view.Click += (s, e) => PerformClick();
			return view;
		}

		protected void UpdateViews() { foreach (ToolStripItem view in Views) UpdateView(view); }

		protected virtual void UpdateView(ToolStripItem view)
		{
			if (!(view is ToolStripControlHost)) view.Text = Caption;
			view.Enabled = Enabled;
			view.Visible = Visibility != BarItemVisibility.Never;
			view.ToolTipText = SuperTip?.ToString() ?? Description ?? "";
		}
	}

	public class BarButtonItem : BarItem { }

	public class BarCheckItem : BarItem
	{
		bool _Checked;
		public bool Checked { get => _Checked; set { _Checked = value; UpdateViews(); } }
		protected override void OnClick() => Checked = !Checked;

		protected override void UpdateView(ToolStripItem view)
		{
			base.UpdateView(view);
			if (view is ToolStripButton b) b.Checked = Checked;
			if (view is ToolStripMenuItem m) m.Checked = Checked;
		}
	}

	public class BarStaticItem : BarItem
	{
		protected override ToolStripItem CreateToolStripItem(bool inMenu, int width) => new ToolStripLabel();
	}

	public class BarSubItem : BarItem
	{
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public bool ShowMenuCaption { get; set; }

		protected override ToolStripItem CreateToolStripItem(bool inMenu, int width)
		{
			ToolStripDropDownItem view = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
			foreach (LinkPersistInfo link in LinksPersistInfo)
			{
				if (link.BeginGroup && view.DropDownItems.Count > 0) view.DropDownItems.Add(new ToolStripSeparator());
				view.DropDownItems.Add(link.Item.CreateView(true, link.Width));
			}
			return view;
		}
	}

	/// <summary>An editor on a bar: a combo box for a combo repository item, a text box otherwise.</summary>
	public class BarEditItem : BarItem
	{
		object _EditValue;
		bool _Showing;

		public RepositoryItem Edit { get; set; }
		public int EditWidth { get; set; } = 100;
		public event EventHandler EditValueChanged;
		public event ItemCancelEventHandler ShowingEditor;

		public object EditValue
		{
			get => _EditValue;
			set
			{
				if (Equals(_EditValue, value)) return;
				_EditValue = value;
				UpdateViews();
				EditValueChanged?.Invoke(this, EventArgs.Empty);
				if (Edit is RepositoryItemSpinEdit spin) spin.RaiseValueChanged(this);
			}
		}

		protected override ToolStripItem CreateToolStripItem(bool inMenu, int width)
		{
			width = width > 0 ? width : EditWidth;
			ToolStripControlHost view;
			if (Edit is RepositoryItemComboBox combo)
			{
				var box = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = width };
				box.DropDown += (s, e) => UpdateView(box);
				box.SelectedIndexChanged += (s, e) => { if (!_Showing && box.SelectedIndex >= 0) EditValue = box.SelectedItem; };
				view = box;
			}
			else
			{
				var box = new ToolStripTextBox { Width = width };
				box.Leave += (s, e) => { if (!_Showing) EditValue = ParseText(box.Text); };
				view = box;
			}
			view.Enter += (s, e) =>
			{
				var args = new ItemCancelEventArgs(this);
				ShowingEditor?.Invoke((object)Manager ?? this, args);
				if (view is ToolStripTextBox text) text.ReadOnly = args.Cancel;
				if (view is ToolStripComboBox list) list.Enabled = !args.Cancel && Enabled;
			};
			view.ToolTipText = Caption;
			return view;
		}

		/// <summary>A spin editor keeps a number within its bounds; other editors keep the text.</summary>
		object ParseText(string text)
		{
			if (!(Edit is RepositoryItemSpinEdit spin)) return text;
			if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal number)) return EditValue;
			if (spin.MaxValue > spin.MinValue) number = Math.Max(spin.MinValue, Math.Min(spin.MaxValue, number));
			return number;
		}

		protected override void UpdateView(ToolStripItem view)
		{
			base.UpdateView(view);
			_Showing = true;
			try
			{
				if (view is ToolStripComboBox box)
				{
					box.Items.Clear();
					box.Items.AddRange(((RepositoryItemComboBox)Edit).Items.ToArray());
					if (EditValue != null && !box.Items.Contains(EditValue)) box.Items.Add(EditValue);
					box.SelectedItem = EditValue;
				}
				else if (view is ToolStripTextBox text) text.Text = Convert.ToString(EditValue, CultureInfo.CurrentCulture);
			}
			finally { _Showing = false; }
		}
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false) { }
		public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item) { PaintStyle = paintStyle; }
		/// <summary>
		/// The keyTip, visible and mostRecentlyUsed arguments are dropped in this stub, so a link
		/// passed visible false still shows; in DevExpress such a link is hidden.
		/// </summary>
		public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool beginGroup, bool visible, bool mostRecentlyUsed, int width) : this(item, beginGroup) { Width = width; }

		public BarItem Item { get; }
		public bool BeginGroup { get; }
		public BarItemPaintStyle PaintStyle { get; }
		public int Width { get; }
	}

	public class LinksInfo : List<LinkPersistInfo> { }

	/// <summary>
	/// None of these options change the tool strips in this stub; in DevExpress, UseWholeRow
	/// stretches a bar across its dock row and MultiLine wraps its links onto more lines.
	/// </summary>
	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; }
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; }
		public bool DrawBorder { get; set; }
		public bool MultiLine { get; set; }
		public bool UseWholeRow { get; set; }
	}

	public class Bar
	{
		bool _Visible = true;
		internal ToolStrip Strip;

		public string BarName { get; set; }
		public string Text { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
		public BarCanDockStyle CanDockStyle { get; set; }
		public BarOptions OptionsBar { get; } = new BarOptions();
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public bool Visible { get => _Visible; set { _Visible = value; if (Strip != null) Strip.Visible = value; } }
	}

	/// <summary>
	/// A plain panel in this stub, which does not size itself to the strips put into it; DevExpress
	/// dock controls take the size of the bars they hold.
	/// </summary>
	public class BarDockControl : Panel
	{
		public BarManager Manager { get; set; }
	}

	public class BarAndDockingController : Component, ISupportInitialize
	{
		public class DockingProperties { public Docking2010.Views.DockingViewStyle ViewStyle { get; set; } }
		public BarAndDockingController(IContainer container) { container?.Add(this); }
		public DockingProperties PropertiesDocking { get; } = new DockingProperties();
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Owns the bars and items of a form; at EndInit it puts each bar as a tool strip into the dock control on its side.</summary>
	public class BarManager : Component, ISupportInitialize
	{
		public class BarCollection : List<Bar> { }
		public class BarItemCollection : List<BarItem> { }

		public BarManager(IContainer container) { container?.Add(this); }

		public bool AllowCustomization { get; set; }
		public bool AllowMoveBarOnToolbar { get; set; }
		public bool AllowQuickCustomization { get; set; }
		public BarAndDockingController Controller { get; set; }
		public Control Form { get; set; }
		public object Images { get; set; }
		public object LargeImages { get; set; }
		public int MaxItemId { get; set; }
		public Bar MainMenu { get; set; }
		public Bar StatusBar { get; set; }
		public BarCollection Bars { get; } = new BarCollection();
		public BarItemCollection Items { get; } = new BarItemCollection();
		public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

		public void BeginInit() { }

		public void EndInit()
		{
			foreach (BarItem item in Items) item.Manager = this;
			foreach (Bar bar in Bars.Where(b => b.Strip == null).OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
			{
				ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.Text = bar.Text;
				strip.Visible = bar.Visible;
				foreach (LinkPersistInfo link in bar.LinksPersistInfo)
				{
					if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
					strip.Items.Add(link.Item.CreateView(bar == MainMenu, link.Width));
				}
				bar.Strip = strip;
				// A bar with BarDockStyle.None is docked at the top in this stub, whereas
				// DevExpress shows it as a floating bar; CanDockStyle is not consulted here
				// either.
				DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
				BarDockControl dock = DockControls.FirstOrDefault(d => d.Dock == side);
				strip.Dock = side;
				if (dock != null)
					dock.Controls.Add(strip);
				else
					Form?.Controls.Add(strip);
			}
		}
	}
}
