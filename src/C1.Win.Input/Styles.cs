using System.Drawing;
using C1.Win.Themes;

namespace C1.Win.Input.Styles
{
	/// <summary>The colours and corners of a part of a control.</summary>
	public class ControlStyle : BaseStyle
	{
		/// <summary>Gets or sets the back colour.</summary>
		public Color BackColor { get; set; }

		/// <summary>Gets or sets the fore colour.</summary>
		public Color ForeColor { get; set; }

		/// <summary>Gets or sets the border colour.</summary>
		public Color BorderColor { get; set; }

		/// <summary>Gets or sets the corner radius.</summary>
		public int Corners { get; set; }
	}

	/// <summary>The styles of a C1Button.</summary>
	public class ButtonStyles : BaseStyle
	{
		/// <summary>Gets the style of a Default button.</summary>
		public ControlStyle Default { get; } = new ControlStyle { BackColor = Color.WhiteSmoke, ForeColor = Color.Black, BorderColor = Color.DarkGray };

		/// <summary>Gets the style of an Accent button.</summary>
		public ControlStyle Accent { get; } = new ControlStyle { BackColor = Color.FromArgb(0, 120, 215), ForeColor = Color.White, BorderColor = Color.FromArgb(0, 90, 158) };
	}

	/// <summary>The styles of a C1DropDownControl.</summary>
	public class DropDownControlStyles : BaseStyle
	{
		/// <summary>Gets the style of the drop-down form.</summary>
		public ControlStyle DropDown { get; } = new ControlStyle { BackColor = Color.White, ForeColor = Color.Black, BorderColor = Color.DarkGray };
	}
}
