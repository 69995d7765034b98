/*
 * Resolves a directory property that is visible for web generation or HTTP remote calls, and
 * rejects a value that compares equal to null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class JAVASERVLET_DIRResolver : JAVAResourceResolverBase,
        IValidResolver, IVisibleResolver
    {
        /// <summary>
        /// IS_WEB_GEN true makes it visible whatever REMOTE_CALLS holds, because the first
        /// comparison then returns zero and the AND fails.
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
        /// Only a comparison equal to null fails. Unlike JAVAWEB_IMAGE_DIRResolver, there is no
        /// separate test against the empty string.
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
