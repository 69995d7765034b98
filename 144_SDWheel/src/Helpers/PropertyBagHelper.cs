/*
 * Extension helpers that read a control's property bag to tell whether the control holds a numeric
 * value and an enumeration, and to fetch that enumeration's first and last defined values. The
 * Step, MinValue, MaxValue and InitialValue resolvers rely on IsNumeric and IsEnumerated.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;

namespace SDWheel.Helpers
{
    public static class PropertyBagHelper
    {
        public static bool IsNumeric(this IPropertyBag properties)
        {
            eDBType controlType = (eDBType)properties.GetPropertyValue<int>("AttType");
            // A structured type doesn't decide the answer by itself: the real type comes from the
            // bag, if it is an ITypedObject, or else from the parent found through ControlType. If
            // neither is found, the AttType value stands.
            if (StructureHelper.IsStructuredType(controlType, null))
            {
                ITypedObject parentAttrTypedObject = properties as ITypedObject;
                if (parentAttrTypedObject == null)
                    parentAttrTypedObject = ControlParentResolver.Instance.GetParent(properties, "ControlType") as ITypedObject;

                if (parentAttrTypedObject != null)
                {
                    // COL_COUNT hack
                    parentAttrTypedObject = COL_COUNTDefaultResolver.GetFieldIfNeeded(properties, parentAttrTypedObject);

                    controlType = parentAttrTypedObject.Type;
                }
            }

            return controlType == eDBType.NUMERIC;
        }

        public static bool IsEnumerated(this IPropertyBag properties)
        {
            return properties.GetPropertyValue<bool>("IsEnumerated");
        }

        public static object EnumMaxValue(this IPropertyBag properties)
        {
            EnumValues enumValues = properties.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
            // Returns the last defined value and relies on the list's order; with zero entries the
            // index is out of range.
            return enumValues.Values[enumValues.Values.Count - 1].Value;
        }

        public static object EnumMinValue(this IPropertyBag properties)
        {
            EnumValues enumValues = properties.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
            return enumValues.Values[0].Value;
        }
    }
}
