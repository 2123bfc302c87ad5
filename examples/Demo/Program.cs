/*
 * Builds a window with a drop-down text box whose drop-down holds a colour list, and a button that
 * opens or closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.Input;

static class Program
{
	[STAThread]
	static void Main()
	{
		var colours = new C1DropDownControl { Name = "colours", Location = new Point(12, 12), Size = new Size(160, 20) };
		var list = new ListBox { Size = new Size(160, 60), IntegralHeight = false };
		list.Items.AddRange(new object[] { "Red", "Green", "Blue" });
		list.Click += (sender, e) =>
		{
			// Clicking an item copies it into the box's text and closes the drop-down.
			colours.Text = (string)list.SelectedItem;
			colours.DroppedDown = false;
		};
		// Setting the content sizes the form to the list plus its padding and docks the list to
		// fill it.
		colours.DropDownForm.Control = list;
		var button = new C1Button { Text = "Colours", ButtonType = ButtonType.Accent, Location = new Point(184, 10) };
		button.Click += (sender, e) => colours.DroppedDown = !colours.DroppedDown;
		var form = new Form { Text = "C1.Win.Input", ClientSize = new Size(280, 120) };
		form.Controls.AddRange(new Control[] { colours, button });
		Application.Run(form);
	}
}
