/*
 * Defaults a property to the name of the element that owns the attribute bag.
 */
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class ElementNameDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Unlike ElementFrom, an unexpected bag or owner does not throw here; it just reports no
		/// default with a null value.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PropertyManager properties2 = properties as PropertyManager;
			if (properties2 != null)
			{
				PatternInstanceElementAttributes attributes = properties2.Owner as PatternInstanceElementAttributes;
				if (attributes != null)
				{
					value = attributes.Element.Name;
					return true;
				}
			}
			value = null;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return new string[] { };
		}

		#endregion
	}
}
