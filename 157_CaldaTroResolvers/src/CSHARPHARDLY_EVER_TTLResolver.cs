/*
 * Defaults its property to the integer 600 and shows it unless CACHING is "0", which is CACHING's
 * own default.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPHARDLY_EVER_TTLResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 600;
			return true;

		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden when TypedCompare of CACHING against "0" returns 0; CACHING is therefore
			// listed as the dependency.
			if (TypedCompare(propertyBag, "CACHING", "0") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members

		private static string[] m_dependencies = new string[] { "CACHING" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
