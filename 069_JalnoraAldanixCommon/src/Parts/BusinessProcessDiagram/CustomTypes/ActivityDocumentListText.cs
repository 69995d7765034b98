/*
 * A TextProperty subclass with no members of its own, made serializable, converted by
 * TextPropertyConverter and carrying the CustomPropertyFeel attribute.
 */
using System;
using Jalnora.Aldanix.Common.CustomTypes;
using System.ComponentModel;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [Jalnora.Common.Properties.CustomPropertyFeel]
    [TypeConverter(typeof(TextPropertyConverter))]
    [Serializable]
    public class ActivityDocumentListText : TextProperty
    {
        public ActivityDocumentListText()
        {
        }

        public ActivityDocumentListText(string value)
            : base(value)
        {
        }
    }
}
