/*
 * Appends a unit to a bare number after a time property is set. The value is parsed against the
 * valid CSS time units. If it parses without a unit, it is rewritten as the number plus the
 * definition's DefaultLengthUnit flag, or plus the first valid unit when that flag is absent.
 * Subclasses can change the unit list through GetValidUnits, and reset does nothing.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Globalization;

namespace CaldaTro.Common.Resolvers.Handlers
{
    public class TimePropertyAfterSetValueHandler : IAfterSetValueHandler
    {
        #region IAfterSetValueHandler Members

        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {            
            PropertyManager pm = properties as PropertyManager;
            if (pm == null)
                return;

            string[] validUnits = GetValidUnits();
            decimal val;
            string unit;

            // Non-string values arrive here as null. Invalid input, or input that already has a
            // unit, is left as set.
            bool isValid = LengthPropertyValidator.IsValid(e.Value as String, validUnits, out val, out unit);
            
            if (isValid && String.IsNullOrEmpty(unit))
            {
                PropDefinition pd = pm.GetPropertyDefinition(e.Name);
                if (pd != null)
                {
                    foreach (KeyValuePair<string, string> flag in pd.Flags)
                    {
                        if (flag.Key == "DefaultLengthUnit")
                        {
                            unit = flag.Value;
                            // Invariant formatting keeps a dot as the decimal separator. For
                            // example, 0.5 with a DefaultLengthUnit of ms becomes "0.5ms". If
                            // setting the value fires this handler again, the value now carries a
                            // unit, so the second pass changes nothing.
                            pm.SetPropertyValue(e.Name, val.ToString(CultureInfo.InvariantCulture)+unit);
                            return;
                        }
                    }
                }
                
                // Without the flag, the first entry of the unit list is used, so the list's order
                // matters.
                pm.SetPropertyValue(e.Name, val.ToString(CultureInfo.InvariantCulture) + validUnits[0]);
            }
        }

        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            
        }

        #endregion

        /// <summary>
        /// Override to validate and suffix against a different unit list.
        /// </summary>
        protected virtual string[] GetValidUnits()
        {
            return LengthPropertyValidator.GetCssTimeValidUnits();
        }
    }
}
