/*
 * Visibility follows only the HiddenFeatureFlag.LayoutEditorForWeb switch. The property bag is
 * ignored and no dependencies are declared.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.Common.Resolvers.Visible
{
	public class LayoutEditorForWebVisibleResolver : IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			return HiddenFeatureFlag.LayoutEditorForWeb;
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
