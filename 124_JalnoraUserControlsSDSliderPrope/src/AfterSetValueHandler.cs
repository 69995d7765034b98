/*
 * Checks a value just written to a property bag and puts the old value back when the check fails.
 * The new text must parse as a double. If the bag's "attribute" entry resolves to a typed object,
 * the text must also fit that object's Length and Decimals. That typed object comes from the
 * attribute reference, passed through COL_COUNTDefaultResolver.GetFieldIfNeeded.
 */
using System;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;
using Jalnora.UserControls.SDSlider;
using CaldaTro.Common.Objects.UserControls;
using CaldaTro.Common.Layout;
using CaldaTro.Common.Parts.SDT;
using Jalnora.UserControls.SDSlider.PropertiesResolvers;
using CaldaTro.Common.Parts.UserControl;

namespace Jalnora.UserControls.SDSlider.PropertiesResolvers
{
    class AfterSetValueHandler : IAfterSetValueHandler
    {
        /// <summary>
        /// Holds no per-call state, so the factory hands out this one shared instance.
        /// </summary>
        internal static AfterSetValueHandler Instance = new AfterSetValueHandler();
        public const string LayoutDataItem_Attribute = "attribute";

        public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        {
            string s = e.Value.ToString();
            bool validationResult = true;
            double d;
            if (!Double.TryParse(s, out d))
            {
                validationResult = false;
            }
            else
            {
                ITypedObject attrDef = GetTypedObject(properties);
                if (attrDef != null)
                {
                    string value = s;
                    // Length counts the raw text with sign and separator included, so "-1.5"
                    // counts as 4 characters.
                    if (value.Length > attrDef.Length)
                    {
                        validationResult = false;
                    }
                    else
                    {
                        // Commas become dots so both separators are counted: with Decimals 2,
                        // "12,345" becomes "12.345", pos is 2, and the three digits after it fail
                        // the check.
                        value = value.Replace(',', '.');
                        int pos = value.IndexOf('.');
                        if (pos >= 0 && value.Substring(pos + 1).Length > attrDef.Decimals)
                        {
                            validationResult = false;
                        }
                    }
                }
            }
            if (!validationResult)
            {
                // Only a rejected value is undone; a valid value stays as written.
                properties.SetPropertyValue(e.Name, e.OldValue);
            }
        }

        public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
        { }

        private ITypedObject GetTypedObject(IPropertyBag properties)
        {
            // With no attribute reference there is no typed object, and only the double parse
            // check applies.
            AttributeVariableReference typed = properties.GetPropertyValue<AttributeVariableReference>(LayoutDataItem_Attribute);
            if (typed == null)
                return null;

            return COL_COUNTDefaultResolver.GetFieldIfNeeded(properties, typed.TypedObject);
        }
    }
}
