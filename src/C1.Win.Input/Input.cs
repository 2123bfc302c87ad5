using System.ComponentModel;
using C1.Win.Input.Base;

namespace C1.Win.Input
{
	/// <summary>The style type of a button.</summary>
	public enum ButtonType
	{
		Default,
		Accent
	}

	/// <summary>The alignment of the up and down buttons.</summary>
	public enum UpDownButtonAlignment
	{
		Default,
		UpLeftDownRight,
		UpRightDownLeft
	}

	/// <summary>The base class of button settings that notify their changes.</summary>
	public abstract class ButtonSettingsBase : INotifyPropertyChanged
	{
		private bool _visible;

		/// <summary>Creates the settings with the given default visibility.</summary>
		protected ButtonSettingsBase(bool defaultVisible)
		{
			// Set directly so that construction raises no PropertyChanged.
			_visible = defaultVisible;
		}

		/// <summary>Occurs when a property value changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Gets or sets whether the button is visible.</summary>
		public bool Visible
		{
			get { return _visible; }
			set
			{
				// PropertyChanged fires only on a real change; setting the same value again is
				// silent.
				if (_visible != value)
				{
					_visible = value;
					OnPropertyChanged("Visible");
				}
			}
		}

		/// <summary>Raises the PropertyChanged event.</summary>
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>Represents a text box with a drop-down form.</summary>
	public class C1DropDownControl : C1DropDownControlBase
	{
		/// <inheritdoc />
		protected override DropDownFormBase CreateDropDownForm()
		{
			// Called only once, on the first read of DropDownForm.
			return new DropDownForm(this);
		}
	}
}
