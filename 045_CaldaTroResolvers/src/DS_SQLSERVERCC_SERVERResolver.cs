/*
 * Shows this property only while ACCESS_TECHNO compares equal to EMBEDDED_SQL. It has no default
 * and no validation, so GetDependencies reports only ACCESS_TECHNO, the one property IsVisible
 * reads.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCC_SERVERResolver : DS_SQLSERVERResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[1]{"ACCESS_TECHNO"};
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
				return false;
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
