/*
 * Decides which transaction level properties get serialized. The two special attribute properties
 * are written only when they hold an explicit choice.
 */
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.Structure
{
	class TransactionLevelPropertyFilter : KmwPropertyFilter
	{
		public override bool ShouldSerialize(object container, string property, object value, SerializationContext context)
		{
			// These names match the constants in KmwSpecialAttributeSerializer. A value that is
			// not a SpecialAttribute is skipped.
			if(property == "DescriptionAttribute" || property == "ImageAttribute")
			{
				SpecialAttribute attr = value as SpecialAttribute;
				return attr != null && !attr.IsDefault;
			}

			return base.ShouldSerialize(container, property, value, context);
		}
	}
}
