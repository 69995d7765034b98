/*
 * Shows this property only when ACCESS_TECHNO is EMBEDDED_SQL, and in that state IsValid refuses
 * an empty or null value. Every check reads ACCESS_TECHNO and nothing else, which matches the
 * single dependency.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCC_USER_PASSResolver : DS_SQLSERVERResourceResolverBase, IValidResolver, IVisibleResolver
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

        #region IValidResolver Members

		/// <summary>
		/// Outside EMBEDDED_SQL every value passes, including empty ones, which matches IsVisible
		/// hiding the field there. For example, an empty string with JDBC returns true, and the
		/// same with EMBEDDED_SQL returns false.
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
