using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The line id defaults to 1 and is always hidden, so it is never edited through the grid.
	/// </summary>
	internal sealed class RPT_LINERPT_IDResolver : RPT_LINEResourceResolverBase,IDefaultResolver,
										IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;//Int32 DefaultValue update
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
