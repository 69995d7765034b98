/*
 * Resolver for the HTMLBODY BaseClass property: IsVisible returns false for any bag, so the
 * property is hidden, and GetDependencies returns null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property only applies visible property => false
	/// </summary>
	internal sealed class HTMLBODYBaseClassResolver : HTMLBODYResourceResolverBase,
		IVisibleResolver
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
