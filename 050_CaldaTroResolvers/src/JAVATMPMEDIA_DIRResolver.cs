/*
 * Defaults a property to "PrivateTempStorage" and shows it only when IS_WEB_GEN is true or
 * REMOTE_CALLS is one of the two HTTP modes.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVATMPMEDIA_DIRResolver : JAVAResourceResolverBase,
		IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "PrivateTempStorage";
			return true;
		}

		/// <summary>
		/// GetDefaultValue does not consult this check, so the default is supplied whether or not
		/// the property is visible.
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
