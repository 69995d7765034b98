using System.Resources;

using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the HelpKeyword property
	/// </summary>
	internal sealed class DV_AS400NATIVEHelpKeywordResolver : DV_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// IDefaultResolver.GetDefaultValue
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Fixed default for this target. It is boxed as an int to match the Int32 type
			// declared for HelpKeyword.
			value = 34;
			return true;
		}

		/// <summary>
		/// IVisibleResolver.IsVisible
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden regardless of the property bag passed in.
			return false;
		}

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
