using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.Input;
using C1.Win.Input.Styles;
using Xunit;

public class ButtonTests
{
	[Fact]
	public void ButtonTakesTheColoursOfItsTypeAndStyles()
	{
		Assert.NotNull(new ToolboxBitmapAttribute(typeof(C1Button), "C1Button.png").GetImage(typeof(C1Button)));
		var button = new C1Button { Text = "OK" };
		using (Forms.Show(button))
		{
			var styles = button.Styles;
			Func<Color[]> colours = () => new[] { button.BackColor, button.ForeColor, button.FlatAppearance.BorderColor };
			Assert.Equal(new[] { styles.Default.BackColor, styles.Default.ForeColor, styles.Default.BorderColor }, colours());
			button.ButtonType = ButtonType.Accent;
			Assert.Equal(new[] { styles.Accent.BackColor, styles.Accent.ForeColor, styles.Accent.BorderColor }, colours());
			var red = new ButtonStyles();
			red.Accent.BackColor = Color.Red;
			button.Styles = red;
			Assert.Same(styles, button.Styles);
			Assert.Equal(Color.Red, button.BackColor);
			int clicks = 0;
			button.Click += (sender, e) => clicks++;
			button.PerformClick();
			Assert.Equal(1, clicks);
			button.ButtonType = ButtonType.Default;
			Assert.Equal(styles.Default.BackColor, button.BackColor);
		}
	}

	[Fact]
	public void ElementTellsWhatChangedOnTheButton()
	{
		var button = new C1Button();
		var box = new TextBox { Top = 40 };
		using (Forms.Show(button, box))
		{
			var element = button.Element;
			string log = "";
			element.BoundsModified += (sender, e) => log += "B";
			element.EnabledStateChanged += (sender, e) => log += "E";
			element.VisibilityChanged += (sender, e) => log += "V";
			element.FocusGained += (sender, e) => log += "G";
			element.FocusLost += (sender, e) => log += "L";
			foreach (var step in new Action[] { () => button.Size = new Size(90, 30), () => button.Size = new Size(90, 30), () => button.Enabled = false,
				() => button.Enabled = true, () => button.Visible = false, () => button.Visible = true, () => box.Focus(), () => button.Focus(), () => box.Focus() })
			{
				step();
				Application.DoEvents();
			}
			Assert.Equal("BEEVVLGL", log);
			button.Text = "Go";
			Assert.Equal("Go", element.Caption);
		}
	}

	[Fact]
	public void ElementRaisesBoundsModifiedOnEachSetAndForSizesOnlyOnChange()
	{
		var element = new C1ButtonElement();
		string log = "";
		element.BoundsModified += (sender, e) => log += "B";
		foreach (var set in new Action[] { () => element.Bounds = new Rectangle(1, 2, 3, 4), () => element.Bounds = new Rectangle(1, 2, 3, 4), () => element.Width = 3,
			() => element.Width = 5, () => element.Height = 4, () => element.Height = 6, () => element.SetWidth(5), () => element.SetWidth(7), () => element.SetHeight(6),
			() => element.SetHeight(8), () => element.Location = new Point(1, 2), () => element.Left = 1, () => element.Top = 9 })
		{
			set();
			log += ".";
		}
		Assert.Equal("B...B..B..B..B.B.B.B.", log);
		Assert.Equal(new Rectangle(1, 9, 7, 8), element.Bounds);
	}
}
