using System.Drawing;
using System.Windows.Forms;
using C1.Win.Input;
using C1.Win.Input.Styles;
using C1.Win.Themes;

internal abstract class fx
{
	internal abstract BaseStyle a();

	internal abstract void b(Control control, BaseStyle style);
}

internal abstract class dq : fx
{
	internal ButtonType u;

	internal override void b(Control control, BaseStyle style)
	{
		var styles = (ButtonStyles)style;
		var current = u == ButtonType.Accent ? styles.Accent : styles.Default;
		var button = (Button)control;
		button.FlatStyle = FlatStyle.Flat;
		button.BackColor = current.BackColor;
		button.ForeColor = current.ForeColor;
		button.FlatAppearance.BorderColor = current.BorderColor;
	}
}

internal class dr : dq
{
	internal override BaseStyle a()
	{
		return new ButtonStyles();
	}
}

internal class bk : ObservableButtonElement
{
}

internal static class fe
{
	internal static readonly Size j = new Size(120, 90);
}
