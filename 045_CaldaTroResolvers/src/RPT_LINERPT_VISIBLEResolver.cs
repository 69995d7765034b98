using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Visible defaults to true, yet the property itself is always hidden from the grid.
	/// </summary>
	internal sealed class RPT_LINERPT_VISIBLEResolver : RPT_LINEResourceResolverBase,IDefaultResolver,
										IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;//Boolean DefaultValue update
			return true;//Indica si debe considerarse el valor devuelto en value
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
