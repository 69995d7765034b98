/*
 * Hides a property in every case and declares no dependencies, so its visibility never changes.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPIntegratedSecurityObjClientEncriptionKeyResolver : WBPResourceResolverBase, IVisibleResolver
	{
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
