/*
 * Derives the resolved flag's default from BackColorStyle. It applies only when the context's
 * UserMode is 0.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLBackStyleResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // Style 0 (None) gives a default of false, and the method reports success.
            if (TypedCompare(propertyBag, "BackColorStyle", 0) == 0)
            {
                value = false;
                return true;
            }
            // For any other style the out parameter must still be assigned, so it gets true while
            // the method returns false.
            value = true;
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
                return true;
            return false;
        }

        private static string[] m_dependencies = new string[] {"BackColorStyle"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
