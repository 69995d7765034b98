/*
 * After a set, stores the new key as bytes (null treated as empty) under output type 1552 of the
 * owning object, then resets IntegratedSecurityObjClientEncriptionKey.
 */
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using System;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class IntegratedSecurityClientEncryptionKeyAfterSetHandler : PropertyToGivenObjKey, IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			string s = ((string)e.Value) ?? string.Empty;
			this.SetModelEntityOutputProperty(properties, 1552, Jalnora.Common.Helpers.Convert.ToByteArray(s));
			properties.ResetProperty("IntegratedSecurityObjClientEncriptionKey");
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
