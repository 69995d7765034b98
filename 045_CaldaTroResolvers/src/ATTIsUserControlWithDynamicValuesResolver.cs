/*
 * Visibility-only resolver for the dynamic-values user-control flag; its test reads UserMode and
 * FormType from the context, and GetDependencies yields null rather than any dependency names.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class ATTIsUserControlWithDynamicValuesResolver : ATTResourceResolverBase, IVisibleResolver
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
