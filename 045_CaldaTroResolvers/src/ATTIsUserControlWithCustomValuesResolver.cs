/*
 * Visibility-only resolver for the custom-values user-control flag; it consults the context
 * entries UserMode and FormType, and GetDependencies gives null instead of property names.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	internal sealed class ATTIsUserControlWithCustomValuesResolver : ATTResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "UserMode", "1") != 0 || CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return false;
		}

		#endregion
        public string[] GetDependencies()
        {

            return null;
        }
	}
}
