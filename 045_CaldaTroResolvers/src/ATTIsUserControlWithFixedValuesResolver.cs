/*
 * Visibility-only resolver for the fixed-values user-control flag; it checks the context entries
 * UserMode and FormType, and GetDependencies returns null, not a name list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTIsUserControlWithFixedValuesResolver : ATTResourceResolverBase, IVisibleResolver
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
