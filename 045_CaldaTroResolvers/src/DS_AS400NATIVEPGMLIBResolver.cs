/*
 * Makes the PGMLIB program library mandatory and shows it only for the AS/400 Native technology,
 * in the same way as the data library resolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVEPGMLIBResolver : DS_AS400NATIVEResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null is tested first, then the empty string. Neither check looks at ACCESS_TECHNO, so
		/// the rule applies even while the field is hidden.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
	}
}
