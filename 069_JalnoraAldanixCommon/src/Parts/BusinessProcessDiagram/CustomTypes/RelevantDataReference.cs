/*
 * Refers to a relevant data item by name and converts that reference to and from plain text. The
 * converter's standard values come from the relevant data collection of the process that owns the
 * edited flow node, so a property editor can list every available item.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using Jalnora.Architecture.Common.Objects;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [TypeConverter(typeof(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RelevantDataReferenceConverter))]
    public class RelevantDataReference
    {
        /// <summary>
        /// Starts empty, so a reference built with no name counts as empty.
        /// </summary>
        private string m_RelDataName = "";

        public RelevantDataReference()
        {
        }

        public RelevantDataReference(Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relData)
        {
            m_RelDataName = relData.Name;
        }

        public string RelevantDataName
        {
            get { return m_RelDataName; }
            set { m_RelDataName = value; }
        }

        /// <summary>
        /// True for a null reference and for one whose name is null or empty.
        /// </summary>
        public static bool IsEmpty(RelevantDataReference relDataRef)
        {
            return (relDataRef == null || string.IsNullOrEmpty(relDataRef.RelevantDataName));
        }
    }

    public class RelevantDataReferenceConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }

        /// <summary>
        /// Any non-string value gives null; an empty string gives a reference that IsEmpty reports
        /// as empty.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string relDataName = value as string;
            if (relDataName == null)
                return null;

            RelevantDataReference relDataRef = new RelevantDataReference()
            {
                RelevantDataName = relDataName,
            };
            return relDataRef;
        }

        /// <summary>
        /// Returns the name only for a reference converted to string; every other case gives null.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            RelevantDataReference relData = value as RelevantDataReference;
            if (relData != null && destinationType == typeof(string))
                return relData.RelevantDataName;

            return null;
        }

        /// <summary>
        /// Needs a non-null context, since its instance is read before any null check; an instance
        /// that is not a FlowNode, or a node without a part, falls back to the base values.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            FlowNode node = context.Instance as FlowNode;
            if (node == null)
                return base.GetStandardValues(context);

            BusinessProcessDiagramPart proc = node.Part;
            if (proc == null)
                return base.GetStandardValues(context);

            RelevantDataCollectionPart relDataCollPart = proc.KBObject.Parts.Get<RelevantDataCollectionPart>();

            // Each relevant data item in the owning object's collection becomes one reference, in
            // collection order.
            List<RelevantDataReference> referenceList = relDataCollPart.RelevantDataCollection.Select(relData => new RelevantDataReference(relData)).ToList();

            return new StandardValuesCollection(referenceList);
        }

        /// <summary>
        /// Always true, so editors show a value list even when GetStandardValues falls back to the
        /// base.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returns the descriptor only when the context's property descriptor is a
        /// PropertySpecDescriptor, otherwise null.
        /// </summary>
        private PropertySpecDescriptor GetSpecDescriptor(ITypeDescriptorContext context)
        {
            if (context == null || !(context.PropertyDescriptor is PropertySpecDescriptor))
                return null;

            return context.PropertyDescriptor as PropertySpecDescriptor;
        }
    }
}
