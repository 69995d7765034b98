/*
 * After the based-on setting of a query parameter changes, copies the data type, decimals, length
 * and signed flag from the chosen attribute or domain into the parameter's own properties. When no
 * based-on object is set, or it allows either attribute or domain, only the custom type is reset
 * to CHARACTER. Resets do nothing.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.GXplorer.Common.Resources;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using System;
using Jalnora.GXplorer.Common.CustomTypes;
using CaldaTro.Common.CustomTypes;


namespace Jalnora.GXplorer.Common.Resolvers.Handlers
{
    internal class QParamBasedOnHandler : IAfterSetValueHandler
    {
        /// <summary>
        /// Shared fallback that writes a fresh AttCustomType with DataType CHARACTER, leaving
        /// Decimals, Length and Signed at whatever values they already held.
        /// </summary>
        void SetPropertiesToDefaulValues(IPropertyBag properties)
        {
            AttCustomType prop = new AttCustomType();
            prop.DataType = (int)eDBType.CHARACTER;
            properties.SetPropertyValue("QUERYPARAMETERCUSTOMTYPE", prop);
        }

        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            QueryParameterBasedOn qPBasedOn = properties.GetPropertyValue("QueryParameterBasedOn") as QueryParameterBasedOn;
            if (qPBasedOn != null)
            {
                AttCustomType prop = new AttCustomType();
                // A BasedOn value outside the three listed cases leaves every property as it was.
                switch (qPBasedOn.BasedOn)
                {
                    case BasedOnType.Attribute:
                        // The enum is stored as an int in the custom type, so an attribute of type
                        // DATE yields DataType equal to (int)eDBType.DATE.
                        prop.DataType = (int)qPBasedOn.Attribute.Type;
                        properties.SetPropertyValue("QUERYPARAMETERCUSTOMTYPE", prop);
                        properties.SetPropertyValue("Decimals", qPBasedOn.Attribute.Decimals);
                        properties.SetPropertyValue("Length", qPBasedOn.Attribute.Length);
                        properties.SetPropertyValue("Signed", qPBasedOn.Attribute.Signed);
                        break;
                    case BasedOnType.Domain:
                        prop.DataType = (int)qPBasedOn.Domain.Type;
                        properties.SetPropertyValue("QUERYPARAMETERCUSTOMTYPE", prop);
                        properties.SetPropertyValue("Decimals", qPBasedOn.Domain.Decimals);
                        properties.SetPropertyValue("Length", qPBasedOn.Domain.Length);
                        properties.SetPropertyValue("Signed", qPBasedOn.Domain.Signed);
                        break;
                    case BasedOnType.AttributeOrDomain:
                        SetPropertiesToDefaulValues(properties);
                        break;
                }
            }
            else
            {
                SetPropertiesToDefaulValues(properties);
            }
        }

        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
        }
    }
}
