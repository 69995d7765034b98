/*
 * A TextProperty subclass adding no members, marked serializable and with CustomPropertyFeel, and
 * with no converter attribute of its own.
 */
using System;
using Jalnora.Aldanix.Common.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [Jalnora.Common.Properties.CustomPropertyFeel]
    [Serializable]
    public class ApplicationDeclarationText : TextProperty
    {
        public ApplicationDeclarationText()
        { }

        public ApplicationDeclarationText(string value)
            : base(value)
        { }
    }
}
