/*
 * Supplies a default caption for a layout data item's label, taken from the item's data type. For
 * a structured type with a field specifier, the member title is used, or else the specifier's last
 * dotted segment. Otherwise an attribute gives its Title and a variable its Description. No
 * default is reported for other element types, a missing data type or a null caption.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class LayoutDataItemLabelCaptionResolver : IDefaultResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PatternInstanceElement element = PatternResolverHelper.GetElement(properties);
			if (element != null && element.Type == "LayoutDataItem")
			{
				ITypedObject dataType = LayoutReferenceHelper.GetDataType(element);
				if (dataType != null)
				{
					if (StructureHelper.IsStructuredType(dataType.Type, null))
					{
						string propertyValueString = ((PropertiesObject)element.Attributes).GetPropertyValueString("fieldSpecifier");
						if (!string.IsNullOrEmpty(propertyValueString))
						{
							value = MemberLevel.GetTitle(dataType, propertyValueString);
							if (value == null)
							{
								// For example, "Customer.Address.City" gives "City"; a specifier
								// without dots is used whole.
								int num = propertyValueString.LastIndexOf('.');
								value = ((num < 0) ? propertyValueString : propertyValueString.Substring(num + 1));
							}
							return true;
						}
					}
					// A structured type with an empty field specifier also lands here.
					if (dataType is CaldaTro.Common.Objects.Attribute)
					{
						value = ((CaldaTro.Common.Objects.Attribute)dataType).Title;
					}
					else if (dataType is CaldaTro.Common.Variable)
					{
						value = ((CaldaTro.Common.Variable)dataType).Description;
					}
					else
					{
						value = null;
					}
					return value != null;
				}
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
