/*
 * Controls the CC_USER_ID property, which is visible only when ACCESS_TECHNO compares equal to
 * EMBEDDED_SQL. Under that setting an empty or null value fails validation.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCC_USER_IDResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
				return false;
			return true;
		}
		

		/// <summary>
		/// Example: an empty value with ACCESS_TECHNO at EMBEDDED_SQL fails, while the same empty
		/// value under any other ACCESS_TECHNO passes, because each check needs both conditions.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
					return false;
			}
			
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
					return false;
			}
			return true;
		}
		
		private static readonly string[] m_dependencies = new string[] {"ACCESS_TECHNO"};
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
