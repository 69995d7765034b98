using System;

using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    /// <summary>
    /// Defines a collection of string rules that are use to build new strings by using constant strings
    /// and incoming data.
    /// </summary>
    [Serializable]
    [CustomPropertyFeel]
    public class StringRuleDeclarationText : TextProperty
    {
        /// <summary>
        /// Initializes a new instance of the StringRuleDeclarationText class.
        /// </summary>
        public StringRuleDeclarationText() { }

        /// <summary>
        /// Initializes a new instance of the StringRuleDeclarationText class based on the supplied
        /// string representation.
        /// </summary>
        /// <param name="value">The XML representation of the rules.</param>
        public StringRuleDeclarationText(string value) : base(value) { }
    }
}
