using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.Input;
using Xunit;

public class DropDownTests
{
	[Fact]
	public void DropDownOpensUnderTheControlSizedPaintedAndCloses()
	{
		var control = new C1DropDownControl { Name = "colours", Height = 20 };
		var empty = new C1DropDownControl { Top = 60 };
		using (Forms.Show(control, empty))
		{
			var form = control.DropDownForm;
			form.Control = new ListBox { Size = new Size(150, 80), IntegralHeight = false };
			control.Styles.DropDown.BackColor = Color.Yellow;
			control.Styles.DropDown.BorderColor = Color.Red;
			control.Styles.DropDown.Corners = 4;
			control.DroppedDown = true;
			Assert.True(form.Visible);
			Assert.Equal(control.PointToScreen(new Point(0, 20)), form.Location);
			Assert.Equal(new Size(152, 82), form.ClientSize);
			Assert.Equal(Color.Yellow, form.BackColor);
			var scans = form.Region.GetRegionScans(new Matrix());
			Assert.DoesNotContain(scans, scan => scan.Contains(0, 0));
			Assert.Contains(scans, scan => scan.Contains(0, 40));
			using (var bitmap = new Bitmap(152, 82))
			{
				Forms.Call(form, "OnPaint", new PaintEventArgs(Graphics.FromImage(bitmap), form.ClientRectangle));
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 40).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(151, 81).ToArgb());
			}
			Forms.Key(form, Keys.F4);
			Assert.False(control.DroppedDown);
			Forms.Key(control.Editor, Keys.F4);
			Assert.True(control.DroppedDown);
			control.DroppedDown = false;
			control.DropDownWidth = 200;
			control.DroppedDown = true;
			Assert.Equal(new Size(202, 82), form.ClientSize);
			empty.DroppedDown = true;
			Assert.Equal(DropDownDefaults.ContentSize + new Size(2, 2), empty.DropDownForm.ClientSize);
			control.Dispose();
			Assert.True(form.IsDisposed);
		}
	}

	[Fact]
	public void EditorPutsBackItsTextOnEscapeUnlessTheDropDownIsOpen()
	{
		var control = new C1DropDownControl { Text = "a" };
		using (Forms.Show(control))
		{
			var editor = control.Editor;
			Assert.Same(control, editor.Parent);
			Assert.Equal("InputDropDownTextEditor", editor.Name);
			editor.Focus();
			editor.Text = "abc";
			Assert.Equal("abc", control.Text);
			Forms.Key(editor, Keys.Escape);
			Assert.Equal("a", control.Text);
			Forms.Key(editor, Keys.F4);
			editor.Text = "abc";
			Forms.Key(editor, Keys.Escape);
			Assert.Equal("abc", control.Text);
			Assert.False(control.DroppedDown);
			editor.Focus();
			Application.DoEvents();
			control.ReadOnly = true;
			editor.Focus();
			Assert.False(CaretVisible(editor));
			control.ReadOnly = false;
			Assert.True(CaretVisible(editor));
		}
	}

	static bool CaretVisible(Control editor)
	{
		var flags = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic;
		var caret = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Caret", flags).GetValue(null);
		Assert.Equal(editor.Handle, caret.GetType().GetField("Hwnd", flags).GetValue(caret));
		return (bool)caret.GetType().GetField("Visible", flags).GetValue(caret);
	}
}
