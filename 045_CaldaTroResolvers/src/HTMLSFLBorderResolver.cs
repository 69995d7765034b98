/*
 * Defaults the resolved property to the string "1". It applies in UserMode 0 or when
 * IsAbstractLayoutControl is false.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLBorderResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A string, not an integer, so consumers get text.
			value = "1";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // Applies unless UserMode is not 0 and IsAbstractLayoutControl is true. For example,
            // UserMode 1 with IsAbstractLayoutControl false still applies.
            if ((TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0))
                return true;
            return false;
        }

        private static string[] m_dependencies = new string[] {"IsAbstractLayoutControl"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
