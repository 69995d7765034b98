/*
 * Specializes the rule declaration converter for conditional rules. The base class calls
 * CreateRuleDeclaration for plain typed text and uses Serializer for XML text, so both paths yield
 * ConditionalRuleDeclaration objects. The XmlSerializer is built once and shared by all instances
 * of this converter.
 */
using System.Xml.Serialization;
using Jalnora.Aldanix.Common.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    /// <summary>
    /// Converter for <see cref="ConditionalRuleDeclarationText"/>
    /// </summary>
    public class ConditionalRuleDeclarationConverter : RuleDeclarationConverter
    {
        private static XmlSerializer s_Serializer = new XmlSerializer(typeof(ConditionalRuleDeclaration));
        
        /// <returns>The  <see cref="XmlSerializer"/> to use when serializing/deserializing</returns>
        protected override XmlSerializer Serializer
        {
            get { return s_Serializer; }
        }

        //// <see cref="RuleDeclarationConverter.CreateRuleDeclaration"/>
        protected override RuleDeclaration CreateRuleDeclaration()
        {
            return new ConditionalRuleDeclaration();
        }
    }
}
