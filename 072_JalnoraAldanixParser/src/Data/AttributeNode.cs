/*
 * Leaf node for an attribute reference, optionally qualified by the transaction it was reached
 * through. It renders to code as a variable name prefixed with "&". Equality covers the attribute
 * and that transaction, so equal references can be matched across trees.
 */
using System;
using System.Collections.Generic;

using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Aldanix.Parser.Data
{
    public class AttributeNode : ValueNode
    {
        /// <summary>
        /// Used for "Trn.Attr" references; the single-argument constructor leaves BaseTrasanction
        /// null.
        /// </summary>
        public AttributeNode(Transaction baseTrn, Attribute attribute) : this(attribute){
            this.BaseTrasanction = baseTrn;
        }
        
        public AttributeNode(Attribute attribute)
        {
            this.Attribute = attribute;
        }

        public Transaction BaseTrasanction { get; private set; }

        public Attribute Attribute { get; private set; }

        public string Name
        {
            get { return Attribute.Name; }
        }

        public string FullName
        {
            get 
            {
                if (BaseTrasanction == null) 
                {
                    return Name;
                }
                else
                {
                    return BaseTrasanction.Name + "." + Name;
                }
            }
        }

        public override string ToGxCode()
        {
            return "&" + Attribute.Name;
        }

        public override string ToGxCode(Dictionary<string, string> attrVariableMapping, Dictionary<string, string> relDataVariableMapping)
        {
            string varName;
            // Looks the attribute name up first among attribute variables, then among
            // relevant-data variables. If it is in neither, the Dictionary indexer throws
            // KeyNotFoundException.
            if (!attrVariableMapping.TryGetValue(Attribute.Name, out varName))
                varName = relDataVariableMapping[Attribute.Name];

            return "&" + varName;
        }

        public override void Accept(SyntaxNodeVisitor visitor)
        {
            visitor.Visit(this);
        }

        public override bool Equals(object obj)
        {
            AttributeNode node = obj as AttributeNode;
            if (node == null)
                return false;

            if (!Attribute.Equals(node.Attribute))
                return false;

            // object.Equals treats two null transactions as equal, so unqualified references to
            // the same attribute match.
            if (!object.Equals(BaseTrasanction, node.BaseTrasanction))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            int hash = Attribute.GetHashCode();

            // The transaction's hash is XORed in only when a transaction is present. Equal nodes
            // therefore hash alike, since Equals requires both transactions to be null or equal.
            if (BaseTrasanction != null)
                hash = hash ^ BaseTrasanction.GetHashCode();

            return hash;
        }
    }
}
