// Stand-in for DevExpress (DevExpress.XtraSplashScreen, DevExpress.XtraWaitForm): a wait form with a caption and a
// description, which the splash screen manager shows without blocking and closes again. Written from the callers; not DevExpress code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraWaitForm;

namespace DevExpress.LookAndFeel
{
	public class UserLookAndFeel
	{
		public bool UseDefaultLookAndFeel { get; set; } = true;
	}
}

namespace DevExpress.XtraWaitForm
{
	/// <summary>A form that shows a caption and a description while work goes on.</summary>
	public class WaitForm : XtraEditors.XtraForm
	{
		public WaitForm()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
		}

		public virtual void SetCaption(string caption) { }
		public virtual void SetDescription(string description) { }
		public virtual void ProcessCommand(Enum cmd, object arg) { }
	}

	/// <summary>A caption above a description.</summary>
	public class ProgressPanel : Control
	{
		readonly Label _Caption = new Label { Dock = DockStyle.Top, AutoSize = true };
		readonly Label _Description = new Label { Dock = DockStyle.Top, AutoSize = true };

		/// <summary>
		/// Only the two labels are shown and no animated wait image is drawn, unlike the DevExpress
		/// panel.
		/// </summary>
		public ProgressPanel()
		{
			Controls.Add(_Description);
			Controls.Add(_Caption);
			AppearanceCaption.Changed += (s, e) => { if (AppearanceCaption.Font != null) _Caption.Font = AppearanceCaption.Font; };
			AppearanceDescription.Changed += (s, e) => { if (AppearanceDescription.Font != null) _Description.Font = AppearanceDescription.Font; };
			Appearance.Changed += (s, e) => { if (Appearance.BackColor != Color.Transparent) BackColor = Appearance.BackColor; };
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
		public bool AutoHeight { get; set; }
		public int ImageHorzOffset { get => Padding.Left; set => Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); }
		public int CaptionToDescriptionDistance { get => _Description.Padding.Top; set => _Description.Padding = new Padding(0, value, 0, 0); }
		public string Caption { get => _Caption.Text; set => _Caption.Text = value; }
		public string Description { get => _Description.Text; set => _Description.Text = value; }
	}
}

namespace DevExpress.XtraSplashScreen
{
	public enum SplashFormStartPosition { Default, Manual }

	/// <summary>Shows a wait form without blocking the caller and passes caption, description and commands on to it.</summary>
	public class SplashScreenManager : IDisposable
	{
		readonly Form _Parent;
		readonly Type _FormType;
		readonly SplashFormStartPosition _StartPosition;
		readonly Point _Location;
		Form _Form;

		/// <summary>
		/// useFadeIn and useFadeOut are ignored, so the form appears and closes at once, unlike
		/// DevExpress, which fades it in and out when they are set.
		/// </summary>
		public SplashScreenManager(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut, SplashFormStartPosition startPos, Point location)
		{
			_Parent = parentForm;
			_FormType = formType;
			_StartPosition = startPos;
			_Location = location;
		}

		/// <summary>The manager of the form ShowForm opened.</summary>
		public static SplashScreenManager Default { get; private set; }

		bool IsSplashFormVisible => _Form != null && !_Form.IsDisposed && _Form.Visible;

		public static void ShowForm(Type formType)
		{
			CloseForm();
			Default = new SplashScreenManager(null, formType, false, false, SplashFormStartPosition.Default, Point.Empty);
			Default.ShowWaitForm();
		}

		public static void CloseForm()
		{
			Default?.CloseWaitForm();
			Default = null;
		}

		public void ShowWaitForm()
		{
			if (IsSplashFormVisible) return;
			_Form = (Form)Activator.CreateInstance(_FormType, true);
			if (_StartPosition == SplashFormStartPosition.Manual)
			{
				_Form.StartPosition = FormStartPosition.Manual;
				_Form.Location = _Location;
			}
			else _Form.StartPosition = _Parent != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
			// The wait form runs on the caller's thread and, while the caller is busy, repaints
			// only through these Refresh calls; DevExpress shows it on a thread of its own.
			_Form.Show(_Parent);
			_Form.Refresh();
		}

		public void CloseWaitForm()
		{
			if (_Form != null && !_Form.IsDisposed) _Form.Close();
			_Form = null;
		}

		public void SetWaitFormCaption(string caption) => Send(f => f.SetCaption(caption));
		public void SetWaitFormDescription(string description) => Send(f => f.SetDescription(description));
		public void SendCommand(Enum cmd, object arg) => Send(f => f.ProcessCommand(cmd, arg));

		void Send(Action<WaitForm> action)
		{
			if (_Form is WaitForm waitForm && !waitForm.IsDisposed)
			{
				action(waitForm);
				waitForm.Refresh();
			}
		}

		public void Dispose() => CloseWaitForm();
	}
}
