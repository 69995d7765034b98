using System.Xml.Serialization;
using Jalnora.Aldanix.Common.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    ///<summary>
    /// Converter for <see cref="MathRuleDeclarationText"/> class
    ///</summary>
    public class MathRuleDeclarationConverter : RuleDeclarationConverter
    {
        /// <summary>
        /// One shared serializer for math declarations, built once per process instead of on every
        /// conversion.
        /// </summary>
        private static XmlSerializer s_Serializer = new XmlSerializer(typeof(MathRuleDeclaration));

        ///<summary>The <see cref="XmlSerializer"/> to use when doing serialization/deserialization</summary>
        protected override XmlSerializer Serializer
        {
            get { return s_Serializer; }
        }

        //// <see cref="RuleDeclarationConverter.CreateRuleDeclaration"/>
        protected override RuleDeclaration CreateRuleDeclaration()
        {
            // Math declaration returned for plain typed text; the base converter fills in Source
            // afterwards.
            return new MathRuleDeclaration();
        }
    }
}
