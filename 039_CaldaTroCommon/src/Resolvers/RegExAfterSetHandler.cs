/*
 * When a non-empty regular expression is set, sets AttValueRange to an empty string. A reset does
 * nothing.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class RegExAfterSetHandler : IAfterSetValueHandler
	{
		#region IAfterSetValueHandler Members

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			if (e.Value != null && !String.IsNullOrEmpty(e.Value.ToString()))
				properties.SetPropertyValue("AttValueRange", "");
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{			
		}
		#endregion
	}
}
