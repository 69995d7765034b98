/*
 * Supplies a default description from the "attribute" reference. It uses the attribute's Title
 * when the reference points to an Attribute, and otherwise the reference's own Description.
 * Without a reference there is no default, and GetDependencies names "attribute" as the property
 * this default reads.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Parts;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class FilterDescriptionResolvers : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			ControlAttVarReference avr = properties.GetPropertyValue<ControlAttVarReference>("attribute");
			if (avr != null)
			{
				Attribute att = avr.TypedObject as Attribute;
				if (att != null)
				{
					value = att.Title;
				}
				else
				{
					value = avr.Description;
				}

				return true;
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return new string[] {"attribute"};
		}
	}
}
