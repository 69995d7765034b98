/*
 * Supplies a default of 5 only for GxObjClass 0. It hides the property whenever MaxCols is 0.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLMaxRowsResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Only GxObjClass 0 gets a default.
			if (TypedCompare(propertyBag, "GxObjClass", 0) == 0)
            {
                value = 5;
				return true;
            }
            // For any other class the out parameter must still be assigned, so it gets 0 while the
            // method returns false.
            value = 0;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// MaxCols defaults to 1, so by default this check passes and the property is shown.
			if (TypedCompare(propertyBag, "MaxCols", 0) == 0)
				return false;
			return true;
		}

        private static string[] m_dependencies = new string[] {"MaxCols", "GxObjClass"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

	}
}
