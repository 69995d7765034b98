using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Controla la EncriptionKey para la comunicación con GXConnectorWS
	/// </summary>
	internal sealed class PRCIntegratedSecurityObjClientEncriptionKeyResolver : PRCResourceResolverBase, IVisibleResolver
	{
        /// <summary>
        /// Never shown, whatever the other properties hold, so no dependencies are declared.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
