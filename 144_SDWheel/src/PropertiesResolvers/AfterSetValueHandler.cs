/*
 * Reverts a property to its previous value whenever the new value, taken as text, does not parse
 * as a double; resets do nothing.
 */
using System;
using Jalnora.Common.Properties;

namespace SDWheel.PropertiesResolvers
{
    public class AfterSetValueHandler : IAfterSetValueHandler
    {
        internal static AfterSetValueHandler Instance = new AfterSetValueHandler();

        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            string newValue = e.Value.ToString();
            double parsedValue = 0;
            // TryParse uses the current culture, so "1.5" fails where the decimal separator is a
            // comma.
            if (!Double.TryParse(newValue, out parsedValue))
            {
                properties.SetPropertyValue(e.Name, e.OldValue);
            }
        }

        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
        }
    }
}
