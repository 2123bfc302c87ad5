using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Automation.Provider;
using C1.Util.Win;
using C1.Win.Input.Base.Editors;
using C1.Win.Input.Styles;
using C1.Win.Input.UIAutomation;
using C1.Win.Themes;

namespace C1.Win.Input.Base
{
	/// <summary>The base class of the button controls.</summary>
	public abstract class C1ButtonControl : Button
	{
		private UiaControl _uiaControl;

		internal C1ButtonControl(C1ButtonElement element)
		{
			Element = element;
			// StyleElement is abstract and is read here, before the derived constructor body runs,
			// so overrides must create their element on demand.
			ThemeProvider = new ThemeProvider { CurrentTheme = StyleElement.CreateStyles() };
			// BaseStyle.Copy raises Changed on this same style object, so values copied in later
			// restyle the button.
			ThemeProvider.CurrentTheme.Changed += (sender, e) => ApplyStyle();
			ApplyStyle();
		}

		internal C1ButtonElement Element { get; }

		internal ThemeProvider ThemeProvider { get; }

		internal abstract StyleElement StyleElement { get; }

		internal void ApplyStyle()
		{
			StyleElement.ApplyStyle(this, ThemeProvider.CurrentTheme);
		}

		/// <summary>Creates the UI Automation provider of the control.</summary>
		protected abstract UiaControl CreateUiaControl();

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The element raises BoundsModified only when the rectangle really changes.
			Element.Bounds = Bounds;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Element.Caption = Text;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Element.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Element.OnLostFocus(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Element.Enabled = Enabled;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			Element.Visible = Visible;
		}

		/// <inheritdoc />
		protected override void WndProc(ref Message m)
		{
			// Requests for this id outside design mode get the control's own provider; every other
			// message takes the default path.
			if (m.Msg == Win32Const.WM_GETOBJECT && m.LParam == (IntPtr)(-25) && !DesignMode)
			{
				if (_uiaControl == null)
				{
					_uiaControl = CreateUiaControl();
				}
				// Runs on every request so the reported name and enabled state are current.
				_uiaControl.Initialize();
				m.Result = AutomationInteropProvider.ReturnRawElementProvider(Handle, m.WParam, m.LParam, _uiaControl);
			}
			else
			{
				base.WndProc(ref m);
			}
		}
	}

	/// <summary>The base class of the text controls with a drop-down form.</summary>
	public abstract class C1DropDownControlBase : EditorContext
	{
		private DropDownFormBase _dropDownForm;

		/// <summary>Creates the control and listens to its editor's keys.</summary>
		protected C1DropDownControlBase()
		{
			// Editor already exists here, because EditorContext builds it in its own constructor.
			Editor.KeyDown += OnEditorKeyDown;
		}

		/// <summary>Gets or sets the width of the drop-down; -1 takes the width of its content.</summary>
		public int DropDownWidth { get; set; } = -1;

		/// <summary>Gets the styles of the control.</summary>
		public DropDownControlStyles Styles { get; } = new DropDownControlStyles();

		/// <summary>Gets the drop-down form of the control.</summary>
		public DropDownFormBase DropDownForm
		{
			get
			{
				if (_dropDownForm == null)
				{
					_dropDownForm = CreateDropDownForm();
				}
				return _dropDownForm;
			}
		}

		/// <summary>Gets or sets whether the drop-down form is shown.</summary>
		public bool DroppedDown
		{
			// Reading this never creates the form.
			get { return _dropDownForm != null && _dropDownForm.Visible; }
			set
			{
				if (value)
				{
					using (var graphics = CreateGraphics())
					{
						// The style is applied before each show, so style changes and the current
						// DPI take effect.
						DropDownForm.ApplyStyle(Styles, (int)graphics.DpiX);
					}
					// Places the form under the control's bottom-left corner: a control at screen
					// (100, 200) with height 20 puts it at (100, 220).
					DropDownForm.Location = PointToScreen(new Point(0, Height));
					DropDownForm.Show();
				}
				else
				{
					// Closing never creates a form that was never shown.
					_dropDownForm?.Hide();
				}
			}
		}

		/// <summary>Creates the drop-down form of the control.</summary>
		protected abstract DropDownFormBase CreateDropDownForm();

		internal override InputTextEditor CreateEditor()
		{
			return new InputDropDownTextEditor();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_dropDownForm?.Dispose();
			}
			base.Dispose(disposing);
		}

		private void OnEditorKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F4)
			{
				DroppedDown = !DroppedDown;
			}
			else if (e.KeyCode == Keys.Escape && !e.Handled)
			{
				DroppedDown = false;
			}
		}
	}

	/// <summary>The base class of the forms shown as the drop-down of a control.</summary>
	public abstract class DropDownFormBase : Form
	{
		private Control _control;

		/// <summary>Creates a borderless drop-down form for the given control.</summary>
		protected DropDownFormBase(C1DropDownControlBase dropDownOwner)
		{
			// Manual start position lets DroppedDown place the form by setting Location.
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			// The 1-pixel padding keeps the content off the outer pixel ring where DropDownForm
			// draws its border.
			Padding = new Padding(1);
		}

		/// <summary>Gets or sets whether the form takes the focus when shown.</summary>
		public bool Focusable { get; set; }

		/// <summary>Gets or sets the radius of the form's rounded corners.</summary>
		public int Corners { get; set; }

		/// <summary>Gets or sets the content of the form.</summary>
		public Control Control
		{
			get { return _control; }
			set
			{
				Controls.Remove(_control);
				_control = value;
				if (value != null)
				{
					// The form is sized before docking, since Fill then stretches the content to
					// the form; a 160x60 list gives a 162x62 client area.
					ClientSize = value.Size + Padding.Size;
					value.Dock = DockStyle.Fill;
					Controls.Add(value);
				}
			}
		}

		protected override bool ShowWithoutActivation
		{
			// A form that is not focusable is shown without taking activation from its owner
			// window.
			get { return !Focusable; }
		}

		/// <summary>Applies the given styles to the form.</summary>
		public abstract void ApplyStyle(BaseStyle style, int dpi);

		/// <summary>Gets the size of the form's content.</summary>
		protected abstract Size GetContentSize();

		protected override void SetVisibleCore(bool value)
		{
			if (value)
			{
				// The size is recomputed on every show, so changes to the content or to
				// DropDownWidth apply the next time the form opens.
				ClientSize = GetContentSize() + Padding.Size;
				// Clears any earlier rounded region so that a resized form, or one with Corners of
				// 0, is not clipped by the old shape.
				Region = null;
				if (Corners > 0)
				{
					// Each arc box is twice the radius: Corners 4 draws 8x8 quarter circles,
					// clockwise from the top-left corner.
					int d = Corners * 2;
					var path = new GraphicsPath();
					path.AddArc(0, 0, d, d, 180, 90);
					path.AddArc(Width - d, 0, d, d, 270, 90);
					path.AddArc(Width - d, Height - d, d, d, 0, 90);
					path.AddArc(0, Height - d, d, d, 90, 90);
					path.CloseFigure();
					Region = new Region(path);
				}
			}
			base.SetVisibleCore(value);
		}
	}
}
