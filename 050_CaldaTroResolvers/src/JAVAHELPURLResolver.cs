/*
 * Gives a property the default "Help" and shows it only when web generation is on or remote calls
 * use HTTP. It supplies no value list and no validity rule.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAHELPURLResolver : JAVAResourceResolverBase,
		IDefaultResolver, IVisibleResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Help";
            return true;
        }

        /// <summary>
        /// Visible when IS_WEB_GEN is true or REMOTE_CALLS is HTTP_STATELESS or HTTP_STATEFUL. For
        /// example, IS_WEB_GEN false with any other REMOTE_CALLS value hides it.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (
                    TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0 &&
                    TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS") != 0 &&
                    TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL") != 0
                )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lists the two keys IsVisible reads.
        /// </summary>
        private static string[] m_dependencies = new string[] 
			{
				"IS_WEB_GEN", "REMOTE_CALLS"
			};

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
