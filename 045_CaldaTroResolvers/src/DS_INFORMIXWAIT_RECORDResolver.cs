/*
 * Supplies a property whose default and applicability hinge on CompareFromContext against
 * SQLSERVER_VERSION "6". A default is offered only when that comparison matches. ACCESS_TECHNO is
 * the one dependency the property declares.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXWAIT_RECORDResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Both branches assign 0 because C# requires an out parameter to be set, but only the
			// matching branch returns true to report that a default exists.
			if (CompareFromContext(propertyBag, "SQLSERVER_VERSION", "6") == 0)
			{
				value = 0;
				return true;
			}
			value = 0;
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "SQLSERVER_VERSION", "6") != 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
	}
}
