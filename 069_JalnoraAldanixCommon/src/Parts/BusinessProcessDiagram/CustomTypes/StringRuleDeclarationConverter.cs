using System.Xml.Serialization;
using Jalnora.Aldanix.Common.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    ///<summary>
    /// Converter for <see cref="StringRuleDeclarationText"/> class
    ///</summary>
    public class StringRuleDeclarationConverter : RuleDeclarationConverter
    {
        /// <summary>
        /// One shared serializer for string declarations, built once per process instead of on
        /// every conversion.
        /// </summary>
        private static XmlSerializer s_Serializer = new XmlSerializer(typeof(StringRuleDeclaration));

        ///<summary>The <see cref="XmlSerializer"/> to use when doing serialization/deserialization</summary>
        protected override XmlSerializer Serializer
        {
            get { return s_Serializer; }
        }

        //// <see cref="RuleDeclarationConverter.CreateRuleDeclaration"/>
        protected override RuleDeclaration CreateRuleDeclaration()
        {
            // String declaration returned for plain typed text; the base converter fills in Source
            // afterwards.
            return new StringRuleDeclaration();
        }
    }
}
