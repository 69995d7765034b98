/*
 * Lets a null or empty control name pass; any other name goes through the base control-name rules.
 */
using Jalnora.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class ControlNameEmptyValidResolver : ControlNameValidResolver
	{
		public override bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			string strValue = (string)value;
			if (string.IsNullOrEmpty(strValue))
				return true;

			return base.IsValid(propertyBag, value);
		}
	}
}
