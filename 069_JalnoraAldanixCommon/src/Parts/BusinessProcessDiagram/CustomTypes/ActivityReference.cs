/*
 * Defines a reference to a diagram activity by element id, and the converter that maps it to text.
 * Stored forms (StringStorage, KMString) hold the id as a number or a GUID. String input is an
 * activity name chosen by the user, resolved against the document of the FlowNode being edited.
 * GetStandardValues offers every other activity in that document as a choice.
 */
using System;
using System.Linq;

using Jalnora.Aldanix.Diagram;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [System.ComponentModel.TypeConverter(typeof(ActivityReferenceConverter))]
    public class ActivityReference
    {
        public ActivityReference()
        { }

        public ActivityReference(int elementId)
        {
            ElementId = elementId;
        }

        /// <summary>
        /// Id of the referenced element in the diagram document; 0 is what the converter produces
        /// when a GUID matches no element.
        /// </summary>
        public int ElementId { get; set; }
    }

    public class ActivityReferenceConverter : System.ComponentModel.TypeConverter
    {
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || sourceType == typeof(StringStorage) || sourceType == typeof(KMString);
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || destinationType == typeof(StringStorage) || destinationType == typeof(KMString);
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value == null)
            {
                return null;
            }

            try
            {
                // Plain strings are treated as names; the other accepted sources are parsed as an
                // id, then as a GUID.
                if (value is string)
                {
                    // The user select a node by name
                    FlowNode node = context.Instance as FlowNode;
                    if (node != null && node.Document != null)
                    {
                        int foundElementId = 0;

                        // The first activity whose name matches exactly wins. With no match, or
                        // outside a FlowNode context, conversion falls through to null.
                        foreach (Activity activity in node.Document.GetElements<Activity>())
                        {
                            if (activity.Name == value.ToString())
                            {
                                foundElementId = activity.Id;
                                break;
                            }
                        }

                        // An id of 0 counts as not found.
                        if (foundElementId != 0)
                        {
                            return CreateInstance(foundElementId);
                        }
                    }
                }
                else
                {
                    // A value such as "12" becomes a reference to element 12 without checking the
                    // document; a GUID is looked up to find the id.
                    int intValue;
                    // The loading operation is from a int to a activity
                    if (Int32.TryParse(value.ToString(), out intValue))
                    {
                        return CreateInstance(intValue);
                    }

                    System.Guid guid;
                    // The loading operation is from a guid to a activity
                    if (GuidHelper.TryParse(value.ToString(), out guid))
                    {
                        int elementId = GetElementId(context, guid);
                        return CreateInstance(elementId);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached on no match and after any exception, which is caught above.
            return null;
        }

        /// <summary>
        /// Subclasses can override this to return a derived reference type from the same parsing.
        /// </summary>
        protected virtual ActivityReference CreateInstance(int id)
        {
            return new ActivityReference(id);
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            ActivityReference reference = value as ActivityReference;
            if (reference == null)
            {
                return null;
            }

            // Stored forms keep only the numeric id, so they do not depend on the activity's name.
            if (destinationType == typeof(StringStorage))
            {
                int elementId = reference.ElementId;
                return new StringStorage(elementId.ToString());
            }
            else if (destinationType == typeof(KMString))
            {
                return new KMString(reference.ElementId.ToString());
            }
            else if (destinationType == typeof(string))
            {
                // Display text is the activity's current name; an id that no longer names an
                // Activity gives null.
                FlowNode node = context.Instance as FlowNode;
                if (node != null && node.Document != null)
                {
                    Activity activity = node.Document.GetElementById(reference.ElementId) as Activity;
                    if (activity != null)
                    {
                        return activity.Name;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a GUID to the element's id in the context FlowNode's document, or 0 when there is
        /// no such node, document or element.
        /// </summary>
        private int GetElementId(System.ComponentModel.ITypeDescriptorContext context, Guid guid)
        {
            FlowNode flowNode = context.Instance as FlowNode;
            if (flowNode != null && flowNode.Document != null)
            {
                DiagramElement diagramElement = flowNode.Document.GetElementByGuid(guid);
                if (diagramElement != null)
                {
                    return diagramElement.Id;
                }
            }

            return 0;
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            System.Collections.Generic.List<ActivityReference> activityReferenceList = new System.Collections.Generic.List<ActivityReference>();
            FlowNode node = context.Instance as FlowNode;
            if (node != null && node.Document != null)
            {
                // The node being edited is left out by comparing GUIDs, so an activity cannot
                // reference itself.
                activityReferenceList.AddRange(from activity in node.Document.GetElements<Activity>()
                                               where activity.Guid != node.Guid
                                               select new ActivityReference(activity.Id));
            }

            return new System.ComponentModel.TypeConverter.StandardValuesCollection(activityReferenceList);
        }

        /// <summary>
        /// Always true, so the property offers a list of choices; whether typed values outside the
        /// list are accepted is left to the base default.
        /// </summary>
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
