/*
 * A TextProperty subclass with no members of its own, made serializable, converted by
 * TextPropertyConverter and carrying CustomPropertyFeel, like ActivityDocumentListText.
 */
using System;
using Jalnora.Aldanix.Common.CustomTypes;
using System.ComponentModel;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [Jalnora.Common.Properties.CustomPropertyFeel]
    [TypeConverter(typeof(TextPropertyConverter))]
    [Serializable]
    public class BusinessProcessDocumentListText : TextProperty
    {
        public BusinessProcessDocumentListText()
        {
        }

        public BusinessProcessDocumentListText(string value)
            : base(value)
        {
        }
    }
}
