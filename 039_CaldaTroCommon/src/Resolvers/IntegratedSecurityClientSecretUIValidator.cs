/*
 * For a KBObject instance, writes the trimmed string value, converted to bytes, into model-entity
 * output property 1551 and returns true. Any other instance returns false.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Common.Helpers;
using Convert = Jalnora.Common.Helpers.Convert;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityClientSecretUIValidator : PropertyToGivenObjKey, IUIValidator
	{
		#region IUIValidator Members

		public bool Validate(object instance, string propName, object value)
		{
			if (instance as KBObject != null)
			{
				SetModelEntityOutputProperty((instance as KBObject), 1551, Convert.ToByteArray((((string)value).Trim())));
				return true;
			}
			return false;
		}
		#endregion
	}
}
