/*
 * After a set, saves the client secret as bytes, with null treated as an empty string, under
 * entity output type 1551 of the owning object.
 */
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using System;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class IntegratedSecurityClientSecretAfterSetHandler : PropertyToGivenObjKey, IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			string s = ((string)e.Value) ?? string.Empty;
			this.SetModelEntityOutputProperty(properties, 1551, Jalnora.Common.Helpers.Convert.ToByteArray(s));
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
