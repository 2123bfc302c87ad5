using System.ComponentModel;
using System.Drawing;
using C1.Framework;
using C1.Win.Input.Localization;

namespace C1.Win.Input
{
	/// <summary>
	/// Contains properties that control the display of the up and down buttons.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class UpDownButtonSettings : ButtonSettingsBase
	{
		private UpDownButtonAlignment _alignment;
		private C1Icon _upIcon;
		private C1Icon _downIcon;
		/// <summary>
		/// Arrow keys are intercepted by default.
		/// </summary>
		private bool _interceptKeys = true;

		/// <summary>
		/// Creates an instance of the UpDownButtonSettings class.
		/// </summary>
		/// <param name="defaultVisible">Indicates whether the button is visible by default.</param>
		public UpDownButtonSettings(bool defaultVisible = false)
			: base(defaultVisible)
		{
		}

		/// <summary>
		/// Gets or sets the alignment of the up and down buttons. The default value is <see cref="UpDownButtonAlignment.Default"/>.
		/// </summary>
		/// <remarks>
		/// The value of <see cref="Alignment"/> only applies if the value of the <see cref="C1DropDownControl.ButtonSettingsRight"/> or <see cref="C1DropDownControl.ButtonSettingsLeft"/> property is set.
		/// </remarks>
		[C1Description("UpDownButtonSettings.Alignment", "The alignment of the UpDown buttons.")]
		[DefaultValue(UpDownButtonAlignment.Default)]
		public UpDownButtonAlignment Alignment
		{
			get { return _alignment; }
			set
			{
				// PropertyChanged fires only on a real change.
				if (_alignment != value)
				{
					_alignment = value;
					OnPropertyChanged("Alignment");
				}
			}
		}

		/// <summary>
		/// Gets or sets the C1Icon that is displayed in the up button. The default value is a null reference (Nothing in Visual Basic).
		/// </summary>
		/// <remarks>
		/// If you don't want to use the image, you can set the <see cref="FormatSettingsBase.Visible"/> property to false.
		/// If you want to set the icon's properties in the Designer, set the <see cref="FormatSettingsBase.Visible"/> property value to true.
		/// </remarks>
		[C1Description("ButtonSettings.UpIcon", "The C1Icon that is displayed on the Up button.")]
		[DefaultValue(null)]
		public C1Icon UpIcon
		{
			get { return _upIcon; }
			set
			{
				// Compared by reference, so assigning an equal but distinct icon still raises
				// PropertyChanged.
				if (!ReferenceEquals(_upIcon, value))
				{
					_upIcon = value;
					OnPropertyChanged("UpIcon");
				}
			}
		}

		/// <summary>
		/// Gets or sets the image that is displayed in the up button. The default value is a null reference (Nothing in Visual Basic).
		/// </summary>
		/// <remarks>
		/// If you don't want to use the image, you can set the <see cref="FormatSettingsBase.Visible"/> property to false.
		/// If you want to set the image's properties in the Designer, set the <see cref="FormatSettingsBase.Visible"/> property value to true.
		/// </remarks>
		[C1Description("C1TextBox.UpImage", "The image that is displayed on the Up button.")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image UpImage
		{
			// UpImage is a view onto UpIcon and is not serialized on its own. It returns null when
			// UpIcon is null or is not a C1BitmapIcon.
			get
			{
				var icon = _upIcon as C1BitmapIcon;
				return icon?.Source;
			}
			set
			{
				// null clears UpIcon, whatever kind of icon it held.
				if (value == null)
				{
					this.UpIcon = null;
				}
				else
				{
					// An existing bitmap icon gets the new Source in place: PropertyChanged is not
					// raised and the icon keeps its old Size.
					var icon = _upIcon as C1BitmapIcon;
					// Otherwise a new bitmap icon sized to the image replaces UpIcon, so a 16x16
					// image gives a 16x16 icon.
					if (icon != null)
						icon.Source = value;
					else
						this.UpIcon = new C1BitmapIcon { Source = value, Size = value.Size };
				}
			}
		}

		/// <summary>
		/// Gets or sets the C1Icon that is displayed in the down button. The default value is a null reference (Nothing in Visual Basic).
		/// </summary>
		/// <remarks>
		/// If you don't want to use the icon, you can set the <see cref="FormatSettingsBase.Visible"/> property to false.
		/// If you want to set the icon's properties in the Designer, set the <see cref="FormatSettingsBase.Visible"/> property value to true.
		/// </remarks>
		[C1Description("ButtonSettings.DownIcon", "The C1Icon that is displayed on the Down button.")]
		[DefaultValue(null)]
		public C1Icon DownIcon
		{
			get { return _downIcon; }
			set
			{
				// Compared by reference, so assigning an equal but distinct icon still raises
				// PropertyChanged.
				if (!ReferenceEquals(_downIcon, value))
				{
					_downIcon = value;
					OnPropertyChanged("DownIcon");
				}
			}
		}

		/// <summary>
		/// Gets or sets the image that is displayed in the down button. The default value is a null reference (Nothing in Visual Basic).
		/// </summary>
		/// <remarks>
		/// If you don't want to use the image, you can set the <see cref="FormatSettingsBase.Visible"/> property to false.
		/// If you want to set the image's properties in the Designer, set the <see cref="FormatSettingsBase.Visible"/> property value to true.
		/// </remarks>
		[C1Description("C1TextBox.DownImage", "The image that is displayed on the Down button.")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image DownImage
		{
			// DownImage is a view onto DownIcon and is not serialized on its own. It returns null
			// when DownIcon is null or is not a C1BitmapIcon.
			get
			{
				var icon = _downIcon as C1BitmapIcon;
				return icon?.Source;
			}
			set
			{
				// null clears DownIcon, whatever kind of icon it held.
				if (value == null)
				{
					this.DownIcon = null;
				}
				else
				{
					// An existing bitmap icon gets the new Source in place: PropertyChanged is not
					// raised and the icon keeps its old Size.
					var icon = _downIcon as C1BitmapIcon;
					// Otherwise a new bitmap icon sized to the image replaces DownIcon.
					if (icon != null)
						icon.Source = value;
					else
						this.DownIcon = new C1BitmapIcon { Source = value, Size = value.Size };
				}
			}
		}

		/// <summary>Indicates if spin buttons intercept up/down arrow keys.</summary>
		/// <remarks>
		/// When InterceptKeys is set to false, any key presses are handled by the main control, and controlled by ChangeOnArrowKey and DeleteOnArrowKey properties.
		/// </remarks>
		[DefaultValue(true)]
		[C1Category("Behavior")]
		[C1Description("C1DropDownControl.InterceptArrowKeys", "Determines if the up/down buttons intercept and handle Up and Down arrow keys.")]
		public bool InterceptKeys
		{
			get { return _interceptKeys; }
			set
			{
				// PropertyChanged fires only on a real change.
				if (_interceptKeys != value)
				{
					_interceptKeys = value;
					OnPropertyChanged("InterceptKeys");
				}
			}
		}
	}
}
