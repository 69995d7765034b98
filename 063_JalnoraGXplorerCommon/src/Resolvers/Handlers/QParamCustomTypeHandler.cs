/*
 * Keeps the OnlyDate flag of the parameter's date value in step with the parameter's custom data
 * type, on both set and reset.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.GXplorer.Common.Resources;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.GXplorer.Common.CustomTypes;
using CaldaTro.Common.CustomTypes;


namespace Jalnora.GXplorer.Common.Resolvers.Handlers
{
    internal class QParamCustomTypeHandler : IAfterSetValueHandler
    {
        void ParamTypeChanged(IPropertyBag properties, PropertyValueChangedArgs e)
        {
			// Only DATE and DATETIME touch the date value: DATE sets OnlyDate to true and DATETIME
			// sets it to false, while other types leave it alone.
			eDBType dataType = (eDBType)(properties.GetPropertyValue("QUERYPARAMETERCUSTOMTYPE") as AttCustomType).DataType;
			if (dataType == eDBType.DATE || dataType == eDBType.DATETIME)
			{
				QueryParameterValueDate qPValueDate = properties.GetPropertyValue("QueryParameteValueDate") as QueryParameterValueDate;
                qPValueDate.OnlyDate = dataType == eDBType.DATE;
                properties.SetPropertyValue("QueryParameteValueDate", qPValueDate);
			}
        }

        /// <summary>
        /// Set and reset run the same check, so restoring the custom type also resyncs OnlyDate.
        /// </summary>
        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            ParamTypeChanged(properties,e);
        }

        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            ParamTypeChanged(properties, e);
        }
    }
}
