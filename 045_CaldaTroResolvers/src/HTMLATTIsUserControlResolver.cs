/*
 * Keeps its property hidden in every case: the trailing true == true makes the condition hold
 * whatever UserMode and FormType are, so IsVisible always returns false.
 */
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTIsUserControlResolver : HTMLATTResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) != 0 || this.CompareFromContext(propertyBag, "FormType", (string)FormType.Text) == 0) || true == true)
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
}
