/*
 * The business-process counterpart of ActivityDocumentList: a DocumentReferenceList of
 * BusinessProcessDocument items that skips duplicates on add and is converted through
 * BusinessProcessDocumentListConverter.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [TypeConverter(typeof(BusinessProcessDocumentListConverter))]
    public class BusinessProcessDocumentList : DocumentReferenceList<BusinessProcessDocument>
    {
        public BusinessProcessDocumentList()
        {
        }

        public BusinessProcessDocumentList(IEnumerable<BusinessProcessDocument> collection)
            : base(collection)
        {
        }
    }
}
