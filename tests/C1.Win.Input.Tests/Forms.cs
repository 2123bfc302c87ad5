using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Forms
{
	public static Form Show(params Control[] controls)
	{
		var form = new Form();
		form.Controls.AddRange(controls);
		form.Show();
		Application.DoEvents();
		return form;
	}

	public static void Call(object target, string method, params object[] args)
	{
		target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
		Application.DoEvents();
	}

	public static void Key(Control control, Keys key)
	{
		Call(control, "OnKeyDown", new KeyEventArgs(key));
	}

	public static IRawElementProviderSimple Ask(Control control, int lParam = -25)
	{
		var args = new object[] { Message.Create(control.Handle, 0x3D, IntPtr.Zero, (IntPtr)lParam) };
		Call(control, "WndProc", args);
		var result = ((Message)args[0]).Result;
		return result == IntPtr.Zero ? null : (IRawElementProviderSimple)GCHandle.FromIntPtr(result).Target;
	}
}
