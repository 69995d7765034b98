/*
 * Governs a property that is used only with JDBC when USE_JDBC_DATASOURCE is switched on.
 * IsVisible requires both conditions, and IsValid refuses an empty or null value in exactly that
 * state.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERJDBC_DATASOURCEResolver : DS_SQLSERVERResourceResolverBase, IValidResolver, IVisibleResolver
    {
		private static string[] m_dependencies = new string[2]{"ACCESS_TECHNO", "USE_JDBC_DATASOURCE"};
        #region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			// Either a technique other than JDBC or a false flag hides the field, so the field
			// shows only when it is JDBC and the flag is not false.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0
				|| TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", false) == 0)
				return false;
			return true;
		}

        #endregion

        #region IValidResolver Members

		/// <summary>
		/// The required check mirrors IsVisible's conditions. With JDBC and USE_JDBC_DATASOURCE
		/// true, an empty string returns false. The same empty value under JDBC with the flag false
		/// returns true. Null is tested separately through Compare under the same pair of
		/// conditions.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, string.Empty) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0
					&& TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)
					return false;
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0
					&& TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)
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
