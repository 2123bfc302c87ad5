// Stand-in for UIAutomationProvider.dll, which Mono lacks: the provider interface that an automation
// client asks, and the hand-out of a provider to an in-process client as a GCHandle.
using System.Runtime.InteropServices;

namespace System.Windows.Automation.Provider
{
	/// <summary>A UI Automation provider that answers the properties an automation client asks for.</summary>
	public interface IRawElementProviderSimple
	{
		/// <summary>Gets the value of the given UI Automation property, or null.</summary>
		object GetPropertyValue(int propertyId);
	}

	internal static class AutomationInteropProvider
	{
		internal static IntPtr ReturnRawElementProvider(IntPtr hwnd, IntPtr wParam, IntPtr lParam, IRawElementProviderSimple el)
		{
			return el == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(el));
		}
	}
}
