/*
 * Applies button styles to WinForms buttons. A style element builds the default style set, and
 * when applied it picks the Accent or Default colours by ButtonType and writes them to a flat
 * button.
 */
using System.Drawing;
using System.Windows.Forms;
using C1.Win.Input;
using C1.Win.Input.Styles;
using C1.Win.Themes;

internal abstract class StyleElement
{
	internal abstract BaseStyle CreateStyles();

	internal abstract void ApplyStyle(Control control, BaseStyle style);
}

internal abstract class ButtonStyleElement : StyleElement
{
	internal ButtonType ButtonType;

	internal override void ApplyStyle(Control control, BaseStyle style)
	{
		// These casts expect a ButtonStyles set and a Button control; any other type throws
		// InvalidCastException.
		var styles = (ButtonStyles)style;
		var current = ButtonType == ButtonType.Accent ? styles.Accent : styles.Default;
		var button = (Button)control;
		button.FlatStyle = FlatStyle.Flat;
		button.BackColor = current.BackColor;
		button.ForeColor = current.ForeColor;
		button.FlatAppearance.BorderColor = current.BorderColor;
	}
}

internal class C1ButtonStyleElement : ButtonStyleElement
{
	internal override BaseStyle CreateStyles()
	{
		return new ButtonStyles();
	}
}

internal class C1ButtonElement : ObservableButtonElement
{
}

internal static class DropDownDefaults
{
	internal static readonly Size ContentSize = new Size(120, 90);
}
