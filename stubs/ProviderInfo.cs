// Stand-in for the maker's licence service (C1.Util.Licensing): it always refuses.
using System;

namespace C1.Util.Licensing
{
	internal static class ProviderInfo
	{
		internal static bool b(Type type, object instance)
		{
			return false;
		}
	}
}
