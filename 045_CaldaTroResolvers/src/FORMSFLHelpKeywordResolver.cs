/*
 * Hides the HelpKeyword property in every case and defaults it to ItemType.FormSFL for any bag. No
 * dependencies are declared.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLHelpKeywordResolver : FORMSFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = ItemType.FormSFL;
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
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
