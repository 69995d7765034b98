/*
 * Rule declarations pair a Guid with a source text and are written to XML with the source as a
 * CDATA node and the Guid left out when it is empty. The abstract base holds all state, copying,
 * equality and XML handling. The conditional, math and string subclasses only forward their
 * constructors and attach their own type converter. XmlSerializer reaches Source only through
 * CDataSource, because Source itself is ignored.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [Serializable]
    public abstract class RuleDeclaration
    {
        /// <summary>
        /// Gives each default-built rule a fresh Guid, so XML read with no Guid element ends up
        /// with a new random identity.
        /// </summary>
        public RuleDeclaration()
        {
            this.Guid = Guid.NewGuid();
        }

        /// <summary>
        /// Leaves Guid as Guid.Empty, which ShouldSerializeGuid then keeps out of the XML.
        /// </summary>
        public RuleDeclaration(string source)
        {
            this.Source = source;
        }

        public RuleDeclaration(Guid guid, string source)
        {
            this.Guid = guid;
            this.Source = source;
        }

        public RuleDeclaration(RuleDeclaration copy)
        {
            if (copy == null)
                throw new ArgumentNullException("copy");

            this.Guid = copy.Guid;
            this.Source = copy.Source;
        }

        public Guid Guid { get; set; }
        [XmlIgnore]
        public string Source { get; set; }
        /// <summary>
        /// Wraps Source in one CDATA node so its text is written unescaped; for example "a &lt; b"
        /// becomes &lt;![CDATA[a &lt; b]]&gt;.
        /// </summary>
        [XmlText]
        public XmlNode[] CDataSource
        {
            get
            {
                XmlDocument document = new XmlDocument();
                return new XmlNode[1] { document.CreateCDataSection(this.Source) };
            }
            set
            {
                // A null array clears Source instead of failing.
                if (value == null)
                {
                    this.Source = null;
                    return;
                }

                // Any count but one, including an empty array, throws.
                if (value.Length != 1)
                {
                    throw new InvalidOperationException(string.Format("Invalid array length {0}", value.Length));
                }

                this.Source = value[0].Value;
            }
        }

        /// <summary>
        /// Compares only Guid and Source, not the runtime type, so a math and a conditional rule
        /// with the same pair are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            RuleDeclaration rule = obj as RuleDeclaration;
            if (rule == null)
            {
                return false;
            }

            return rule.Guid == this.Guid &&
                   rule.Source == this.Source;
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, and hashes a null Source as the empty string.
            return this.Guid.GetHashCode() ^ (this.Source ?? "").GetHashCode();
        }

        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize naming pattern, so Guid.Empty is left out of
        /// the output.
        /// </summary>
        public bool ShouldSerializeGuid()
        {
            return this.Guid != Guid.Empty;
        }
    }

    [Serializable]
    [TypeConverter(typeof(ConditionalRuleDeclarationConverter))]
    public class ConditionalRuleDeclaration : RuleDeclaration
    {
        public ConditionalRuleDeclaration()
            : base()
        {
        }

        public ConditionalRuleDeclaration(string source)
            : base(source)
        {
        }

        public ConditionalRuleDeclaration(Guid guid, string source)
            : base(guid, source)
        {
        }

        public ConditionalRuleDeclaration(ConditionalRuleDeclaration copy)
            : base(copy)
        {
        }
    }

    [Serializable]
    [TypeConverter(typeof(MathRuleDeclarationConverter))]
    public class MathRuleDeclaration : RuleDeclaration
    {
        public MathRuleDeclaration()
            : base()
        {
        }

        public MathRuleDeclaration(string source)
            : base(source)
        {
        }

        public MathRuleDeclaration(Guid guid, string source)
            : base(guid, source)
        {
        }

        public MathRuleDeclaration(MathRuleDeclaration copy)
            : base(copy)
        {
        }
    }

    [Serializable]
    [TypeConverter(typeof(StringRuleDeclarationConverter))]
    public class StringRuleDeclaration : RuleDeclaration
    {
        public StringRuleDeclaration()
            : base()
        {
        }

        public StringRuleDeclaration(string source)
            : base(source)
        {
        }

        public StringRuleDeclaration(Guid guid, string source)
            : base(guid, source)
        {
        }

        public StringRuleDeclaration(StringRuleDeclaration copy)
            : base(copy)
        {
        }
    }
}
