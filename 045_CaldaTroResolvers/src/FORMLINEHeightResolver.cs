/*
 * Controls a line's Height, with a default of 1. Height is read-only when Orientation is 0, the
 * Horizontal entry in FORMLINEOrientationResolver, or when the context reports AutoResize as true.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINEHeightResolver : FORMLINEResourceResolverBase, IDefaultResolver, IReadOnlyResolver
    {
       private static string[] m_dependencies = new string[] {
					"Orientation",
					"Font",
					"BorderStyle",
					"BorderWidth",
					"AutoResize",
					"AttID" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}

		#endregion
        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Example: a horizontal line (Orientation 0) gets a fixed height, while
            // FORMLINEWidthResolver fixes the width only for Orientation 1.
            if (0 == this.TypedCompare(propertyBag, "Orientation", 0))
            {
                return true;
            }

            // AutoResize is read through the context here, not from the property bag as in the
            // image Width and Height resolvers.
            if (0 == this.TypedCompareFromContext(propertyBag, "AutoResize", true))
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
