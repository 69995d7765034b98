/*
 * A list of activity documents that inherits DocumentReferenceList's behaviour unchanged, skipping
 * items it already contains on add, and names ActivityDocumentListConverter as its type converter
 * for XML text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Serializers;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [TypeConverter(typeof(ActivityDocumentListConverter))]
    public class ActivityDocumentList : DocumentReferenceList<ActivityDocument>
    {
        public ActivityDocumentList()
        {
        }

        /// <summary>
        /// Copies the given items through Add, so duplicates are dropped.
        /// </summary>
        public ActivityDocumentList(IEnumerable<ActivityDocument> collection)
            : base(collection)
        {
        }
    }
}
