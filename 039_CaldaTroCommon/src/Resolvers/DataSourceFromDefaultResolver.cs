/*
 * Defaults DataSourceFrom by inheriting it from a parent attribute or, failing that, a parent
 * control. Only the SDWheel control has a fallback, which is "Values" or "Range" depending on
 * IsEnumerated. Any other control without a usable inherited value gets null and false.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Resolvers
{
    public class DataSourceFromDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            int controlTypeId = properties.GetPropertyValue<int>("ControlType");
            ControlDefinition control = CalroRaServices.UserControlsManager.GetControlInfoById(controlTypeId);

            // Only a valid control named SDWheel gets the stricter inheritance check below and the
            // fallback.
            bool isDataSourceFromControl = control.ValidControl && control.Name == "SDWheel";

            // The attribute parent is tried first, and the control parent is consulted only when
            // there is none.
            object parent = AttParentResolver.Instance.GetParent(properties, "DataSourceFrom");

            if (parent == null)
            {
                parent = ControlParentResolver.Instance.GetParent(properties, "DataSourceFrom");
            }

            if (parent != null)
            {
                //el control type tiene que ser el mismo que del control padre para
                //poder heredar Data Source from
                int parentControlType = (int)PropertyAccessor.GetValue(parent, "ControlType");
                // The type-equality requirement applies only when isDataSourceFromControl is true.
                // For every other control the condition is always true.
                if (isDataSourceFromControl ? controlTypeId == parentControlType : true)
                {
                    value = PropertyAccessor.GetValue(parent, "DataSourceFrom");
                    if (value != null)
                    {
                        // The inherited value is checked against this bag's own descriptor. When
                        // no PropertiesObject is available it is accepted unchecked. An invalid or
                        // null inherited value falls through to the SDWheel fallback.
                        PropertiesObject polist = PropertiesObject.GetFrom(properties);

						if (polist == null || polist.GetPropertyDescriptor("DataSourceFrom").IsValidValue(value))
						{
							return true;
						}
                    }
                }
            }

            if (isDataSourceFromControl)
            {
                if (properties.GetPropertyValue<bool>("IsEnumerated"))
                {
                    value = "Values";
                }
                else
                {
                    value = "Range";
                }

                return true;
            }

            value = null;
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
