// Stand-in for the maker's native helpers (C1.Util.Win): the caret calls work on Mono's own caret.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace C1.Util.Win
{
	internal static class Win32
	{
		private static readonly MethodInfo _caretVisible = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
			.GetMethod("CaretVisible", BindingFlags.Static | BindingFlags.NonPublic);

		internal static void HideCaret(IntPtr handle)
		{
			_caretVisible.Invoke(null, new object[] { handle, false });
		}

		internal static void ShowCaret(IntPtr handle)
		{
			_caretVisible.Invoke(null, new object[] { handle, true });
		}
	}

	internal static class Win32Const
	{
		internal const int WM_GETOBJECT = 0x3D;
	}
}
