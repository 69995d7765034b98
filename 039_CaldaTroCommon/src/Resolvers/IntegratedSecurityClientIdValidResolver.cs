/*
 * Accepts a value only when, as a string, it equals model-entity output property 1550 read through
 * the bag. Two nulls also count as equal.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityClientIdValidResolver : PropertyFromGivenObjKey, IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag properties, object value)
		{
			object outputValue;
			GetModelEntityOutputProperty(properties, 1550, out outputValue);
			return (string) value == (string) outputValue;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
