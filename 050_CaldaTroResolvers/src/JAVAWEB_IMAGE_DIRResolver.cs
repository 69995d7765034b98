/*
 * Defaults an image directory property to "/static", shows it only for web generation or HTTP
 * remote calls, and rejects null or empty values.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAWEB_IMAGE_DIRResolver : JAVAResourceResolverBase,
		IDefaultResolver, IValidResolver, IVisibleResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "/static";
            return true;
        }

        /// <summary>
        /// Returns false only when none of the three conditions matches.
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
        /// The checks run in order: a value equal to null fails first, then one equal to the empty
        /// string. For example, "" fails the second check and "/static" passes both.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            if (TypedCompare(propertyBag, value, string.Empty) == 0)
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
