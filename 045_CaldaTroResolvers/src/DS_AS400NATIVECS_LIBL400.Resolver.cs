/*
 * Hides a setting when ACCESS_TECHNO compares equal to AS/400 Native and shows it for every other
 * value. ACCESS_TECHNO, the only property read, is the one listed dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVECS_LIBL400Resolver: DS_AS400NATIVEResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;

			return true; 
		}
        #endregion
		private static string[] m_dependencies =
			new string[] { "ACCESS_TECHNO" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
