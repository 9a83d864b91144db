// Stand-in for DevExpress (DevExpress.XtraTab, DevExpress.XtraTabbedMdi): a tab control on the WinForms TabControl
// whose pages can be hidden, and an MDI tab manager component. Not the maker's library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	public class XtraTabPage : TabPage
	{
		bool _PageVisible = true;
		internal XtraTabControl Owner;

		public bool PageEnabled { get => Enabled; set => Enabled = value; }
		public bool PageVisible { get => _PageVisible; set { _PageVisible = value; Owner?.ShowPages(); } }
	}

	public class XtraTabPageCollection : List<XtraTabPage>
	{
		readonly XtraTabControl _Owner;
		internal XtraTabPageCollection(XtraTabControl owner) { _Owner = owner; }
		public new void Add(XtraTabPage page) => AddRange(new[] { page });
		public new void AddRange(IEnumerable<XtraTabPage> pages)
		{
			foreach (XtraTabPage page in pages) { page.Owner = _Owner; base.Add(page); }
			_Owner.ShowPages();
		}
	}

	/// <summary>Shows its visible pages; ShowTabHeader False hides the tab headers.</summary>
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		DefaultBoolean _ShowTabHeader;
		Size _HeaderSize;

		public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

		public new XtraTabPageCollection TabPages { get; }

		public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }

		public DefaultBoolean ShowTabHeader
		{
			get => _ShowTabHeader;
			set
			{
				if (_HeaderSize.IsEmpty) _HeaderSize = ItemSize;
				_ShowTabHeader = value;
				bool hide = value == DefaultBoolean.False;
				Appearance = hide ? TabAppearance.FlatButtons : TabAppearance.Normal;
				SizeMode = hide ? TabSizeMode.Fixed : TabSizeMode.Normal;
				ItemSize = hide ? new Size(0, 1) : _HeaderSize;
			}
		}

		internal void ShowPages()
		{
			TabPage selected = SelectedTab;
			base.TabPages.Clear();
			foreach (XtraTabPage page in TabPages.Where(p => p.PageVisible)) base.TabPages.Add(page);
			if (selected != null && base.TabPages.Contains(selected)) SelectedTab = selected;
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraTabbedMdi
{
	/// <summary>Shows the MDI children of MdiParent; the children stay plain MDI windows here.</summary>
	public class XtraTabbedMdiManager : Component
	{
		public XtraTabbedMdiManager() { }
		public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
		public Form MdiParent { get; set; }
	}
}
