/*
 * Controls visibility only: the property is hidden when IsMain compares equal to the boolean
 * false, and shown for any other IsMain value.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Controla el ClientID para la comunicación con GXConnectorWS
	/// </summary>
	internal sealed class PRCIntegratedSecurityObjClientIDResolver : PRCResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// IsMain is declared because IsVisible reads it.
		/// </summary>
		private static string[] m_dependencies =
		{
			"IsMain"
		};

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if(TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;

            return true;
        }
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
