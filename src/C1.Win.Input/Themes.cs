using System;

namespace C1.Win.Themes
{
	/// <summary>The base class of the styles of a control.</summary>
	public class BaseStyle
	{
		internal event EventHandler Changed;

		/// <summary>Copies the values of the given styles into these ones.</summary>
		public void Copy(BaseStyle source)
		{
			// Walks the public properties of this object's type; source must be of the same type
			// or GetValue throws.
			foreach (var property in GetType().GetProperties())
			{
				var value = property.GetValue(source);
				// Nested styles are copied in place, so get-only members such as Default and
				// Accent keep their instances. Writable values are assigned, and other read-only
				// ones are skipped.
				var nested = property.GetValue(this) as BaseStyle;
				if (nested != null)
					nested.Copy((BaseStyle)value);
				else if (property.CanWrite)
					property.SetValue(this, value);
			}
			// Raised after all values are copied; nested styles raise their own Changed first.
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}

	internal class ThemeProvider
	{
		internal BaseStyle CurrentTheme { get; set; }
	}
}
