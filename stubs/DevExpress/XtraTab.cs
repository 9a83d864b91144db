// Stand-in for DevExpress (DevExpress.XtraTab, DevExpress.XtraTabbedMdi): a tab control on the WinForms TabControl
// whose pages can be hidden, and an MDI tab manager component. Written from the callers; not DevExpress code.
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
		XtraTabPage _SelectedPage;
		bool _Showing;

		public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

		public new XtraTabPageCollection TabPages { get; }

		/// <summary>The page to show; one that is not (yet) among the visible pages is shown once it is.</summary>
		public XtraTabPage SelectedTabPage
		{
			get => SelectedTab as XtraTabPage ?? _SelectedPage;
			set { _SelectedPage = value; if (value != null && base.TabPages.Contains(value)) SelectedTab = value; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!_Showing && SelectedTab is XtraTabPage page) _SelectedPage = page;
			base.OnSelectedIndexChanged(e);
		}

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
			_Showing = true;
			try
			{
				base.TabPages.Clear();
				foreach (XtraTabPage page in TabPages.Where(p => p.PageVisible)) base.TabPages.Add(page);
				if (_SelectedPage != null && base.TabPages.Contains(_SelectedPage)) SelectedTab = _SelectedPage;
			}
			finally { _Showing = false; }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraTabbedMdi
{
	/// <summary>Shows the MDI children of MdiParent; the children stay plain MDI windows here.</summary>
	public class XtraTabbedMdiManager : Component, ISupportInitialize
	{
		public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
		public Form MdiParent { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
