/*
 * Resolver for the HTMLBTN HelpKeyword property, built on HTMLBTNResourceResolverBase: a fixed
 * default, not visible, no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property only applies visible property => false
	/// </summary>
	internal sealed class HTMLBTNHelpKeywordResolver : HTMLBTNResourceResolverBase, 
		IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The bag is not read, so every element gets 55.
			value = 55;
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
