/*
 * Decides whether this property is shown and valid from the bag's ACCESS_TECHNO alone. IsVisible
 * shows it only when ACCESS_TECHNO compares equal to EMBEDDED_SQL. Under EMBEDDED_SQL, IsValid
 * refuses an empty or null value; under any other technique it accepts everything.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCC_DBNAMEResolver : DS_SQLSERVERResourceResolverBase, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[1]{"ACCESS_TECHNO"};
		#region IValidResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
				return false;
			return true;
		}

		/// <summary>
		/// Empty string and null are tested separately, null through Compare, with the same
		/// EMBEDDED_SQL condition. For example, null under EMBEDDED_SQL returns false, while null
		/// under ODBC returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, string.Empty) == 0)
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

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
