/*
 * Attribute recording whether a property's control type handles user controls, plus static lookups
 * that answer that question for a property. Both internal SupportsUserControl overloads reduce
 * their input to a PropertyDescriptor, or null when none is available. They then pass it to the
 * private overload, which asks PropertiesHelper.GetDescriptorSettings for this attribute and falls
 * back to a default instance.
 */
using System;
using Jalnora.Common.Properties;
using System.ComponentModel;

namespace CaldaTro.Common.Resolvers.Attributes
{
    public class ControlTypeSettingsAttribute : Attribute
    {
        private bool m_HandlesUserControl = true;

        public ControlTypeSettingsAttribute()
        {
        }

        public ControlTypeSettingsAttribute(CustomAttributeArgument args)
        {
            // Only the exact string "false" turns support off. Any other value, including "False"
            // or a null returned by GetValue, leaves it true.
            HandlesUserControl = args.GetValue("SupportUserControl") != "false";
        }

        public bool HandlesUserControl
        {
            get { return m_HandlesUserControl; }
            private set { m_HandlesUserControl = value; }
        }

        /// <summary>
        /// Created by the parameterless constructor, so its HandlesUserControl is true; this is the
        /// answer whenever no attribute is found.
        /// </summary>
        static ControlTypeSettingsAttribute DefaultSettings = new ControlTypeSettingsAttribute();

        internal static bool SupportsUserControl(ITypeDescriptorContext context)
        {
            PropertyDescriptor propDescriptor = null;
            if (context != null)
                propDescriptor = context.PropertyDescriptor;

            return SupportsUserControl(propDescriptor);
        }

        internal static bool SupportsUserControl(IPropertyBag properties, string propName)
        {
            PropertyDescriptor propDescriptor = null;
            // A descriptor is only obtained from a PropertyManager that has a definition for
            // propName. Any other bag, or an unknown name, passes null on.
            if (properties is Jalnora.Common.Properties.PropertyManager && ((PropertyManager)properties).ContainsDefinition(propName))
            {
                propDescriptor = ((PropertyManager)properties).GetPropertyDescriptor(propName);
            }
            return SupportsUserControl(propDescriptor);
        }

        private static bool SupportsUserControl(PropertyDescriptor propDescriptor)
        {
            ControlTypeSettingsAttribute attSettings = PropertiesHelper.GetDescriptorSettings<ControlTypeSettingsAttribute>(propDescriptor);

            if (attSettings != null)
                return attSettings.HandlesUserControl;

            return DefaultSettings.HandlesUserControl;
        }

    }
}
