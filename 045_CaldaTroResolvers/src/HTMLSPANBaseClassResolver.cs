/*
 * Keeps the BaseClass property hidden at all times and declares no dependencies; the factory
 * registers ControlBaseClassDefaultResolver to supply its default.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	internal sealed class HTMLSPANBaseClassResolver : HTMLSPANResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
