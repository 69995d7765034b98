using System;

using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    /// <summary>
    /// Defines a collection of rules that are use to determine the next node
    /// in the transition path.
    /// </summary>
    [Serializable]
    [CustomPropertyFeel]
    public class ConditionalRuleDeclarationText : TextProperty
    {
        /// <summary>
        /// Initializes a new instance of the ConditionalRuleDeclarationText class.
        /// </summary>
        public ConditionalRuleDeclarationText() { }

        /// <summary>
        /// Initializes a new instance of the ConditionalRuleDeclarationText class based on the
        /// supplied string representation.
        /// </summary>
        /// <param name="value">The XML representation of the rules.</param>
        public ConditionalRuleDeclarationText(string value) : base(value) { }
    }
}
