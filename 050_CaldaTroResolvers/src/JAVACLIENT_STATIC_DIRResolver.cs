/*
 * Controls a directory property that is shown only for web generation or HTTP remote calls, and
 * rejects a value that compares equal to null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACLIENT_STATIC_DIRResolver : JAVAResourceResolverBase,
		IValidResolver, IVisibleResolver
	{
        /// <summary>
        /// Hidden only when all three comparisons are non-zero: IS_WEB_GEN is not true and
        /// REMOTE_CALLS is neither HTTP_STATELESS nor HTTP_STATEFUL. For example, IS_WEB_GEN false
        /// with REMOTE_CALLS HTTP_STATEFUL stays visible.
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
        /// Only a value comparing equal to null fails; every other value passes, with no check on
        /// its form.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            return true;
        }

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
