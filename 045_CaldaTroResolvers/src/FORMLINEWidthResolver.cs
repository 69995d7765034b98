/*
 * Chooses a line's Width default by FormType: 15 for "Text" and 120 otherwise. It also makes Width
 * read-only for Orientation 1, the Vertical entry.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINEWidthResolver : FORMLINEResourceResolverBase, IDefaultResolver, IReadOnlyResolver
    {
        private static string[] m_dependencies = new string[] {
					"Orientation",
					"Font",
					"BorderStyle",
					"BorderWidth",
					"AutoResize",
					"AttID",
					"FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
        	// Example: FormType "Text" gives 15, and any other FormType gives 120. In both cases
        	// the method returns true.
        	if (0 == this.TypedCompare(propertyBag, "FormType", "Text"))
			{
				value = 15;
			}
			else
			{
				value = 120;
			}	
			
			return true;
        }

        #endregion

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Only Orientation 1 locks the width, and FORMLINEHeightResolver locks the height for
            // Orientation 0, so each orientation fixes one dimension.
            if (0 == this.TypedCompare(propertyBag, "Orientation", 1))
            {
                return true;
            }

            return false;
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
