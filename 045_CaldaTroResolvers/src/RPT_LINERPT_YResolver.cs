using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The Y position defaults to 0 no matter what the property bag holds.
	/// </summary>
	internal sealed class RPT_LINERPT_YResolver : RPT_LINEResourceResolverBase,IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;//Int32 DefaultValue update
			return true;//Indica si debe considerarse el valor devuelto en value
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
