/*
 * Sets an int default of 600 for HARDLY_EVER_TTL and hides the setting while CACHING is 0. Because
 * 0 is the CACHING default, the setting appears only after caching is switched to 1.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFHARDLY_EVER_TTLResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Boxed as an int, unlike the string values most of the other resolvers here return.
			value = 600;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CACHING", "0") == 0)
				return false;

			return true;
		}

		#endregion

		#region IDependentResolver Members

		/// <summary>
		/// CACHING is the only property IsVisible compares.
		/// </summary>
		static string[] m_dependencies = new string[]
		{
			"CACHING",
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
