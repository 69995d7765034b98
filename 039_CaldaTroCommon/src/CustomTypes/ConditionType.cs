/*
 * ConditionType is a serializable ParseableString marked for suggestions. Its ParserType property
 * reports a parser kind stored per instance, which is Condition unless the copying constructor
 * supplies another.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Metadata;
using CaldaTro.Common.Converters;
using CaldaTro.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.CustomTypes
{
    [CustomPropertyFeel(Suggest = true)]
    [Serializable]
    [TypeConverter(typeof(ConditionsConverter))]
    public class ConditionType : ParseableString
    {
        public const ParserType Parser = Jalnora.Architecture.Language.Parser.ParserType.Condition;

        private ParserType m_Type = Jalnora.Architecture.Language.Parser.ParserType.Condition;

        public ConditionType()
            : base()
        { }

        /// <summary>
        /// Copies the parent and text of another ParseableString and sets its parser kind; data
        /// must not be null, because its members are read in the base call.
        /// </summary>
        public ConditionType(ParseableString data, ParserType type)
            :base(data.Parent, data.Data)
        {
            m_Type = type;
        }

        public ConditionType(KBObject parent, string data)
            : base(parent, data)
        { }

        public override ParserType ParserType
        {
            get { return m_Type; }
        }
    }
}
