using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Text mode for a line always defaults to false and is never shown in the grid.
	/// </summary>
	internal sealed class RPT_LINERPT_TEXT_MODEResolver : RPT_LINEResourceResolverBase,IDefaultResolver,
										IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;//Boolean DefaultValue update
			// Returning true means the value set above is the one used.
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
