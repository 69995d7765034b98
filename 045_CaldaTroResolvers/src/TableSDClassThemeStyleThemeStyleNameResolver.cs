/*
 * Validates theme style names and makes the name depend on ThemeStyleCanRename.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStyleThemeStyleNameResolver : TableSDClassThemeStyleResourceResolverBase, IValidResolver
    {
		#region Dependencies

        /// <summary>
        /// A shared static array, returned as is by every GetDependencies call.
        /// </summary>
        private static string[] m_dependencies = new string[] { 
              "ThemeStyleCanRename"
            , };

        #endregion

       #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The base Compare against null runs first, then TypedCompare against the empty
            // string; a match on either returns false, and any other value is valid.
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            
            if (TypedCompare(propertyBag, value, "") == 0)
            {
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
