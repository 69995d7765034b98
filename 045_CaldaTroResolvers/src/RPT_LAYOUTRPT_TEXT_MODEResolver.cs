/*
 * Defaults RPT_TEXT_MODE to false on layouts and reports it as not visible in every case, so it
 * always has a value but is never shown.
 */
using Jalnora.Common.Properties;

namespace  CaldaTro.Resolvers 
{
	internal sealed class RPT_LAYOUTRPT_TEXT_MODEResolver : RPT_LAYOUTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
