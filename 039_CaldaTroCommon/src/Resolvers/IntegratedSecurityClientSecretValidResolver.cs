/*
 * Accepts a value only when, compared as strings, it equals model-entity output property 1551 read
 * through the bag. A null value matches a null stored value.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityClientSecretValidResolver : PropertyFromGivenObjKey, IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag properties, object value)
		{
			object outputValue;
			GetModelEntityOutputProperty(properties, 1551, out outputValue);
			return (string)value == (string)outputValue;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
