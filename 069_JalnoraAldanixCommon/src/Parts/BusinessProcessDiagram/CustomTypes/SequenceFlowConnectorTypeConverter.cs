/*
 * Filters the SequenceFlowConnectorType values offered to an editor: if the property carries a
 * PropertySpecDescriptor, values it rejects are left out; with no context or a different
 * descriptor, the full enum list comes from the base class.
 */
using System;
using System.ComponentModel;
using System.Collections;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    public class SequenceFlowConnectorTypeConverter : EnumConverter
    {
        public SequenceFlowConnectorTypeConverter(Type type) : base(type)
        {
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            PropertySpecDescriptor descriptor = GetSpecDescriptor(context);
            if (descriptor == null)
                return base.GetStandardValues(context);

            ArrayList validValues = new ArrayList();
            // The base list is walked in order and each value is kept only when IsValidValue
            // accepts it, so the result may be empty.
            foreach (SequenceFlowConnectorType value in base.GetStandardValues(context))
            {
                if (descriptor.IsValidValue(value))
                    validValues.Add(value);
            }
            return new StandardValuesCollection(validValues);
        }

        /// <summary>
        /// A missing context or a descriptor of any other kind gives null, which makes the caller
        /// use the unfiltered list.
        /// </summary>
        private static PropertySpecDescriptor GetSpecDescriptor(ITypeDescriptorContext context)
        {
            if (context == null || !(context.PropertyDescriptor is PropertySpecDescriptor))
                return null;

            return context.PropertyDescriptor as PropertySpecDescriptor;
        }
    }
}
