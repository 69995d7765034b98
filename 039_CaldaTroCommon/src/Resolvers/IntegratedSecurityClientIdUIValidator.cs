/*
 * For a KBObject instance, stores the trimmed string value as a byte array in model-entity output
 * property 1550 and accepts it. Other instances are rejected.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Common.Helpers;
using Convert = Jalnora.Common.Helpers.Convert;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityClientIdUIValidator : PropertyToGivenObjKey, IUIValidator
	{
		public bool Validate(object instance, string propName, object value)
		{
			if (instance as KBObject != null)
			{
				SetModelEntityOutputProperty((instance as KBObject), 1550, Convert.ToByteArray((((string)value).Trim())));
				return true;
			}
			return false;
		}

	}
}
