/*
 * Resolver for the HTMLBODY HelpKeyword property: it supplies a fixed default and reports the
 * property as not visible, with no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property only applies visible property => false
	/// </summary>
	internal sealed class HTMLBODYHelpKeywordResolver : HTMLBODYResourceResolverBase, 
		IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The bag is not read, so every element gets 63.
			value = 63;
			return true;
		}

		#endregion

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
