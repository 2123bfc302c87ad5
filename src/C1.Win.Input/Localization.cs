/*
 * These attributes pass a description or category to the standard component-model attributes, and
 * the key is not stored.
 */
using System.ComponentModel;

namespace C1.Win.Input.Localization
{
	internal class C1DescriptionAttribute : DescriptionAttribute
	{
		public C1DescriptionAttribute(string key, string description)
			: base(description)
		{
		}
	}

	internal class C1CategoryAttribute : CategoryAttribute
	{
		public C1CategoryAttribute(string category)
			: base(category)
		{
		}
	}
}
