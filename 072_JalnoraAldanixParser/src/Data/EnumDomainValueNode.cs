/*
 * Leaf node for a value of an enum domain, rendered as "Domain.Value" and compared by those two
 * names ignoring case.
 */
using System;
using CaldaTro.Common.Objects;

namespace Jalnora.Aldanix.Parser.Data
{
    public class EnumDomainValueNode : ValueNode
    {
        private readonly Domain m_Domain;
        private readonly string m_Value;

        public EnumDomainValueNode(Domain domain, string value)
        {
            m_Domain = domain;
            m_Value = value;
        }

        public Domain Domain
        {
            get { return m_Domain; }
        }

        public string Value
        {
            get { return m_Value; }
        }

        public override void Accept(SyntaxNodeVisitor visitor)
        {
            visitor.Visit(this);
        }

        public override string ToGxCode()
        {
            // Joins the domain name with the value as written in the source, so "Status.open"
            // stays lowercase even if the enum defines "Open".
            return this.m_Domain.Name + "." + this.m_Value;
        }

        public override string ToGxCode(System.Collections.Generic.Dictionary<string, string> attrVariableMapping,
            System.Collections.Generic.Dictionary<string, string> relDataVariableMapping)
        {
            // Enum values need no variable, so both mappings are ignored.
            return ToGxCode();
        }

        public override string ToString()
        {
            return ToGxCode();
        }

        public override bool Equals(object obj)
        {
            EnumDomainValueNode node = obj as EnumDomainValueNode;
            if (node == null)
                return false;

            // Compares ignoring case, and GetHashCode hashes ignoring case too, so nodes
            // equal here hash alike.
            return (m_Domain.Name.Equals(node.m_Domain.Name, StringComparison.OrdinalIgnoreCase) 
                    && m_Value.Equals(node.m_Value, StringComparison.OrdinalIgnoreCase));
        }

        public override int GetHashCode()
        {
            // The two case-insensitive hashes are added, so "Status.Open" and "STATUS.open" hash
            // alike, as Equals requires.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(m_Domain.Name) + StringComparer.OrdinalIgnoreCase.GetHashCode(m_Value);
        }
    }
}
