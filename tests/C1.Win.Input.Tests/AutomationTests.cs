using C1.Win.Input;
using Xunit;

public class AutomationTests
{
	[Fact]
	public void ControlsHandTheirOwnProvidersToAutomationClients()
	{
		var button = new C1Button { Text = "OK" };
		var control = new C1DropDownControl { Name = "colours", Top = 40 };
		using (Forms.Show(button, control))
		{
			control.DroppedDown = true;
			var provider = Forms.Ask(button);
			Assert.Equal(new object[] { 50000, "OK", true, null }, new[] { provider.GetPropertyValue(30003), provider.GetPropertyValue(30005), provider.GetPropertyValue(30010), provider.GetPropertyValue(1) });
			var form = Forms.Ask(control.DropDownForm);
			Assert.Equal(new object[] { 50032, "colours", "DropDownForm" }, new[] { form.GetPropertyValue(30003), form.GetPropertyValue(30005), form.GetPropertyValue(30011) });
			var editor = Forms.Ask(control.Editor);
			Assert.Equal(new object[] { 50004, "colours", "InputDropDownTextEditor" }, new[] { editor.GetPropertyValue(30003), editor.GetPropertyValue(30005), editor.GetPropertyValue(30011) });
			button.Enabled = false;
			Assert.Same(provider, Forms.Ask(button));
			Assert.Equal(false, provider.GetPropertyValue(30010));
			Assert.Null(Forms.Ask(button, -4));
			Assert.Same(form, Forms.Ask(control.DropDownForm));
			control.Dispose();
			Assert.Null(form.GetPropertyValue(30005));
		}
	}
}
