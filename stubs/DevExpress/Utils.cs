// Stand-in for DevExpress (DevExpress.Utils, DevExpress.Data): the shared helper types the parts use,
// written plainly on System.Drawing / WinForms from the callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { Default, True, False }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum WordWrap { Default, Wrap, NoWrap }

	/// <summary>Format of a value as text: FormatString applied to numbers or dates.</summary>
	public class FormatInfo
	{
		public string FormatString { get; set; } = "";
		public FormatType FormatType { get; set; }

		public string Format(object value)
		{
			if (value == null) return "";
			if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
				return f.ToString(FormatString, CultureInfo.CurrentCulture);
			return value.ToString();
		}
	}

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public WordWrap WordWrap { get; set; }
	}

	/// <summary>Colours and font of a part of a control; Changed tells the owner to repaint.</summary>
	public class AppearanceObject
	{
		Color _BackColor = Color.Empty, _BackColor2 = Color.Empty, _ForeColor = Color.Empty;
		Font _Font;
		public event EventHandler Changed;
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
		public Color BackColor { get => _BackColor; set { _BackColor = value; Options.UseBackColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
		public Color BackColor2 { get => _BackColor2; set { _BackColor2 = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public Color ForeColor { get => _ForeColor; set { _ForeColor = value; Options.UseForeColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
		public Font Font { get => _Font; set { _Font = value; Options.UseFont = true; Changed?.Invoke(this, EventArgs.Empty); } }
	}

	public abstract class BaseToolTipItem
	{
		public string Text { get; set; } = "";
		public int LeftIndent { get; set; }
	}
	public class ToolTipItem : BaseToolTipItem { }
	public class ToolTipTitleItem : BaseToolTipItem { }

	/// <summary>A tool tip of several lines (a title and text items).</summary>
	public class SuperToolTip
	{
		public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
		public override string ToString() => string.Join(Environment.NewLine, Items.Select(i => i.Text.Trim()));
	}
}

namespace DevExpress.Utils.Behaviors
{
	public abstract class Behavior { }

	/// <summary>Keeps the behaviours attached to controls.</summary>
	public class BehaviorManager : Component, ISupportInitialize
	{
		readonly Dictionary<Control, Behavior[]> _Behaviors = new Dictionary<Control, Behavior[]>();
		public BehaviorManager(IContainer container) { container?.Add(this); }
		public void SetBehaviors(Control control, Behavior[] behaviors) { _Behaviors[control] = behaviors; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.Utils.DragDrop
{
	public class DragDropEvents : Component
	{
		public DragDropEvents(IContainer container) { container?.Add(this); }
	}

	/// <summary>Drag and drop of a control's items; nothing handles the drag events, so it is kept, not acted on.</summary>
	public class DragDropBehavior : Behaviors.Behavior
	{
		public static DragDropBehavior Create(Type sourceType, bool previewVisible, bool insertIndicatorVisible, bool allowDrop, bool allowDrag, DragDropEvents events) => new DragDropBehavior();
	}
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }

	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
	public class SelectionChangedEventArgs : EventArgs { }
}

namespace DevExpress.Data.Mask
{
	/// <summary>Mask kinds named by MaskSettings.Set("MaskManagerType", typeof(...)).</summary>
	public class NumericMaskManager { }
	public class RegExpMaskManager { }
}
