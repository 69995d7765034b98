/*
 * A subclass of ActivityReference with the same ElementId storage, bound through its attribute to
 * its own converter type instead of ActivityReferenceConverter.
 */
using Jalnora.Aldanix.Diagram;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [System.ComponentModel.TypeConverter(typeof(UserTaskReferenceConverter))]
    public class UserTaskReference : ActivityReference
    {
        public UserTaskReference()
        { }

        public UserTaskReference(int elementId)
            : base(elementId)
        { }
    }
}
