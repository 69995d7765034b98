/*
 * Visibility follows the HiddenFeatureFlag.IsImageDependant flag alone. The property bag is not
 * consulted, and no dependencies are declared.
 */
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Visible
{
	public class IsImageDependantVisibleResolver : IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			return HiddenFeatureFlag.IsImageDependant;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
