using System.ComponentModel;
using System.Drawing;
using C1.Framework;
using C1.Util.Licensing;
using C1.Win.Input.Localization;
using C1.Win.Input.Styles;
using C1.Win.Input.UIAutomation;
using C1.Win.Themes;

namespace C1.Win.Input
{
	/// <summary>
	/// The C1Button class represents a button control.
	/// </summary>
	[C1Description("C1Button", "Represents a button control.")]
	[EditorBrowsable(EditorBrowsableState.Always)]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(C1Button), "C1Button.png")]
	[Designer("C1.Win.Input.Design.C1ButtonDesigner")]
	public class C1Button : Base.C1ButtonControl
	{
		/// <summary>
		/// The base constructor sets this through StyleElement, so ButtonType can read it at any
		/// time after construction.
		/// </summary>
		private ButtonStyleElement _styleElem;

		/// <summary>
		/// Creates a new instance of C1Button and returns a reference to it.
		/// </summary>
		public C1Button() : base(new C1ButtonElement())
		{
			ProviderInfo.b(typeof (C1Button), this);
		}

		#region Styles

		/// <summary>
		/// Gets or sets the button style type of the control.
		/// </summary>
		[C1Category("Appearance")]
		[C1Description("C1Button.ButtonType", "The button style type value.")]
		[DefaultValue(ButtonType.Default)]
		public ButtonType ButtonType
		{
			get
			{
				return _styleElem.ButtonType;
			}
			set
			{
				// Restyles only on an actual change.
				if (_styleElem.ButtonType != value)
				{
					_styleElem.ButtonType = value;
					ApplyStyle();
				}
			}
		}

		internal override StyleElement StyleElement
		{
			get
			{
				if (_styleElem == null)
				{
					_styleElem = new C1ButtonStyleElement();
				}
				return _styleElem;
			}
		}

		#endregion

		#region Custom properties

		/// <summary>
		/// Gets or sets the styles of the C1Button.
		/// </summary>
		[C1Category("Appearance")]
		[C1Description("C1Button.Styles", "The C1Button styles.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonStyles Styles
		{
			get { return ThemeProvider.CurrentTheme as ButtonStyles; }
			set
			{
				// Values are copied into the existing style object, so the Changed handler
				// attached in the base constructor stays attached and restyles the button.
				if (ThemeProvider.CurrentTheme != value)
					ThemeProvider.CurrentTheme.Copy(value);
			}
		}

		#endregion

		/// <inheritdoc />
		protected override UiaControl CreateUiaControl()
		{
			return new C1ButtonUiaControl(this);
		}
	}
}
