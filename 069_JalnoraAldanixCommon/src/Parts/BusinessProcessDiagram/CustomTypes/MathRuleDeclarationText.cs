using System;

using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    /// <summary>
    /// Defines a collection of math rules that are used to set the value of KBObject variables.
    /// </summary>
    [Serializable]
    [CustomPropertyFeel]
    public class MathRuleDeclarationText : TextProperty
    {
        /// <summary>
        /// Initializes a new instance of the MathRuleDeclarationText class.
        /// </summary>
        public MathRuleDeclarationText() { }

        /// <summary>
        /// Initializes a new instance of the MathRuleDeclarationText class based on the supplied
        /// string representation.
        /// </summary>
        /// <param name="value">The XML representation of the rules.</param>
        public MathRuleDeclarationText(string value) : base(value) { }
    }
}
