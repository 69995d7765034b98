/*
 * Gives HelpKeyword a fixed default of 71, keeps it always hidden, and declares no dependencies.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCHelpKeywordResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region Resolver members

		// Implements IDefaultResolver.GetDefaultValue
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// default(71)
			value = 71;
			// The bag is never consulted; the result is the boxed int 71 on every call.
			return true;
		}

		// Implements IVisibleResolver.IsVisible
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// visible(false)
			return false;
		}

		#endregion

		#region Resolver contract

		public string[] GetDependencies()
		{
			// Null, not an empty array, stands for no dependency list.
			return null; 
		}

		#endregion

	}
}
