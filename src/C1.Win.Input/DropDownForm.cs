/*
 * A dropdown form tied to its owning dropdown control. The owner supplies an optional width
 * override and closes the form on F4. A theme style supplies the back color, border color and
 * corners, and OnPaint draws the border. UI Automation requests are answered by a provider that is
 * created on first use and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Util.Win;
using C1.Win.Input.Base;
using C1.Win.Input.Styles;
using C1.Win.Themes;

namespace C1.Win.Input
{
	/// <summary>
	/// Represents a custom form intended for use as the dropdown element of the <see cref="C1DropDownControl"/>.
	/// </summary>
	public class DropDownForm : DropDownFormBase
	{
		private readonly C1DropDownControlBase _dropDownControl;
		private Color _borderColor;
		/// <summary>
		/// Created on first UiaHelper access, so it is still null, and Dispose skips it, if
		/// automation never asked for it.
		/// </summary>
		private DropDownUiaControl _uiaFormProvider;

		/// <summary>
		/// Creates a new instance of the DropDownForm class with the provided DropDownControl as its owner.
		/// </summary>
		/// <param name="dropDownOwner">The owner of this DropDownForm.</param>
		public DropDownForm(C1DropDownControlBase dropDownOwner)
			: base(dropDownOwner)
		{
			_dropDownControl = dropDownOwner;
			Focusable = true;
			// KeyPreview lets the form see key presses before the hosted control, so F4 closes the
			// dropdown even when a child has focus.
			KeyPreview = true;
			Name = "DropDownForm";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_uiaFormProvider?.Dispose();
			}

			base.Dispose(disposing);
		}

		public override void ApplyStyle(BaseStyle style, int dpi)
		{
			var input = style as DropDownControlStyles;
			BackColor = input.DropDown.BackColor;
			_borderColor = input.DropDown.BorderColor;
			Corners = input.DropDown.Corners;
		}

		protected override Size GetContentSize()
		{
			// A DropDownWidth of -1 keeps the width; any other value replaces it. For example, a
			// Control of 150x300 with DropDownWidth 200 gives 200x300.
			Size size = DropDownDefaults.ContentSize;
			if (Control == null)
			{
				if (_dropDownControl.DropDownWidth != -1)
				{
					size.Width = _dropDownControl.DropDownWidth;
				}
				return size;
			}
			size = Control.Size;
			if (_dropDownControl.DropDownWidth != -1)
			{
				size.Width = _dropDownControl.DropDownWidth;
			}
			return size;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var rect = ClientRectangle;
			// DrawRectangle with a one-pixel pen covers Width+1 by Height+1 pixels, so shrinking
			// by one keeps the right and bottom edges visible.
			rect.Width -= 1;
			rect.Height -= 1;
			using (var pen = new Pen(_borderColor, 1))
			{
				e.Graphics.DrawRectangle(pen, rect);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Only an F4 that is not yet handled closes the dropdown, and it is then marked as
			// consumed for later handlers.
			if (!e.Handled && e.KeyCode == Keys.F4)
			{
				_dropDownControl.DroppedDown = false;
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		/// <inheritdoc />
		protected override void WndProc(ref Message m)
		{
			// Object requests with this id outside the designer are answered with UiaElement;
			// every other message takes default handling.
			if (m.Msg == Win32Const.WM_GETOBJECT && m.LParam == (IntPtr)(-25) && !DesignMode)
			{
				m.Result = System.Windows.Automation.Provider.AutomationInteropProvider.ReturnRawElementProvider(Handle, m.WParam, m.LParam, UiaElement);
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		internal DropDownUiaControl UiaHelper
		{
			get
			{
				if (_uiaFormProvider == null)
				{
					_uiaFormProvider = new DropDownUiaControl(this, _dropDownControl as C1DropDownControl);
				}
				_uiaFormProvider.Initialize();
				return _uiaFormProvider;
			}
		}

		/// <summary>
		/// Gets an IRawElementProviderSimple representing the current control.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Windows.Automation.Provider.IRawElementProviderSimple UiaElement
		{
			get { return UiaHelper; }
		}

		/// <inheritdoc />
		protected override AccessibleObject CreateAccessibilityInstance()
		{
			// No accessibility object is returned; automation clients are served through WndProc
			// and UiaElement instead.
			return null;
		}
	}
}
