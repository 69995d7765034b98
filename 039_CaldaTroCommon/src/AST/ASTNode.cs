using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Properties;
using GX = CaldaTro.Common;

namespace CaldaTro.Common.AST
{
    /// <summary>
    /// Represent a single AST node parametrized with Parser data class (such as ParserAssignment)
    /// </summary>
    /// <typeparam name="T">Parser data, eg ParserAssignment</typeparam>
    public class ASTNode<T> : AbstractNode
        where T : IParserObjectBase
    {
        private T m_node;

        public ASTNode(T node)
            : base(node)
        {
            m_node = node;
            // This is called from the constructor before any derived constructor body runs, so
            // overrides can rely only on Element.
            PopulateSubTree();
        }

        /// <summary>
        /// Create a sub tree from the children. Derived classes can provide their own logic.
        /// </summary>
        protected virtual void PopulateSubTree()
        {
        }

        /// <summary>
        /// The IParserObjectBase data, same as ASTNode<T>.GetElement()
        /// </summary>
        public T Element => m_node;

        /// <summary>
        /// Add a child at the next position.
        /// </summary>
        /// <param name="node"></param>
        protected void AddChild(AbstractNode node)
        {
            // Null nodes and UnknownNode are never added. The position used is the current child
            // count.
            if (node != null && !(node is UnknownNode))
            {
                AddChild(node, m_children.Count);
            }
        }

        /// <summary>
        /// Add a child at the position 'idx'. The position is just a sorting index and does not need to be sequential nor based at zero.
        /// </summary>
        /// <param name="node">node to add</param>
        /// <param name="idx">Sorting key as a number. Do not need to be sequential nor based at zero</param>
        protected void AddChild(AbstractNode node, int idx)
        {
            // FirstSibling links each child to the child with the next higher key. The new node
            // links forward to its successor, and its predecessor is relinked to it.
            node.Parent = this;
            AbstractNode nextChild;
            if (TryGetNextChild(idx, out nextChild))
            {
                node.FirstSibling = nextChild;
            }

            if (TryGetPreviousChild(idx, out nextChild))
            {
                nextChild.FirstSibling = node;
            }

            // Adding at an existing key replaces the child stored there.
            m_children[idx] = node;
        }

        private bool TryGetPreviousChild(int idx, out AbstractNode previous)
        {
            previous = null;
            int res = -1;
            foreach (int i in m_children.Keys)
            {
                if (i >= idx)
                {
                    break;
                }
                else
                {
                    res = i;
                }
            }

            if (res != -1)
            {
                previous = m_children[res];
            }

            return previous != null;
        }

        private bool TryGetNextChild(int idx, out AbstractNode next)
        {
            next = null;

            int res = -1;

            foreach (int i in m_children.Keys)
            {
                if (i <= idx) continue;
                res = i;
                break;
            }

            if (res != -1)
            {
                next = m_children[res];
            }

            return next != null;
        }


        /// <summary>
        /// Return the child at the position 'i'. The position is just a sorting index and does not need to be sequential nor based at zero.
        /// </summary>
        /// <param name="i">Sorting key as a number. Do not need to be sequential not based at zero.</param>
        /// <returns>the node</returns>
        protected AbstractNode GetChild(int idx)
        {
            if (m_children.ContainsKey(idx))
            {
                return m_children[idx];
            }
            return null;
        }

        protected void AddChild(IParserObjectBase p, int idx)
        {
            AddChild(ASTNodeFactory.Create(p, Part, VariablesPart, ParserInfo), idx);
        }

        /// <summary>
        /// Add a child for the given parser data. The method will create an appropriate node and will add it as a child at the next available position.
        /// </summary>
        /// <param name="p"></param>
        protected void AddChild(IParserObjectBase p)
        {
            // Collections are flattened, so each item becomes a direct child of this node.
            if (p is IParserObjectBaseCollection)
            {
                foreach (IParserObjectBase b in (IParserObjectBaseCollection)p)
                {
                    AddChild(b);
                }
            }
            else
            {
                AddChild(ASTNodeFactory.Create(p, Part, VariablesPart, ParserInfo));
            }
        }

        /// <summary>
        /// This gives null when the node is not an AssignmentNode.
        /// </summary>
        public static implicit operator AssignmentNode(ASTNode<T> n)
        {
            return n as AssignmentNode;
        }
    }

    /// <summary>
    /// An unknown node used to indicate the given node type is not supported. It will not be added to the AST tree.
    /// </summary>
    public class UnknownNode : ASTNode<IParserObjectBase>
    {
        internal UnknownNode(IParserObjectBase p)
            : base(p)
        {
        }
    }

    public class ObjectBaseCollectionNode : ASTNode<IParserObjectBaseCollection>
    {
        internal ObjectBaseCollectionNode(IParserObjectBaseCollection p)
            : base(p)
        {
        }

        protected override void PopulateSubTree()
        {
            base.PopulateSubTree();

            foreach (IParserObjectBase pob in Element)
            {
                AddChild(pob);
            }
        }

        public System.Collections.Generic.IList<AbstractNode> Body
        {
            get
            {
                System.Collections.Generic.IList<AbstractNode> body = new System.Collections.Generic.List<AbstractNode>();
                foreach (AbstractNode node in m_children.Values)
                {
                    body.Add(node);
                }

                return body;
            }
        }
    }

    /// <summary>
    /// A node representing all arithmetic operations
    /// </summary>
    public class ArithmeticOperationNode : ASTNode<IParserArithmeticOperation>, ITypedASTNode
    {
        /// <summary>
        /// Basic operators
        /// </summary>
        private const string ADD = "+";
        private const string SUB = "-";
        private const string DIV = "/";
        private const string MUL = "*";

        internal ArithmeticOperationNode(IParserArithmeticOperation p)
            : base(p)
        {
        }

        protected override void PopulateSubTree()
        {
            base.PopulateSubTree();
            // The operands always sit at keys 0 and 1, which FirstOper and SecondOper read and
            // replace.
            AddChild(Element.FirstOper, 0);
            AddChild(Element.SecondOper, 1);
        }

        /// <summary>
        /// First operand
        /// </summary>
        public AbstractNode FirstOper
        {
            get { return GetChild(0); }
            set { AddChild(value, 0); }
        }

        /// <summary>
        /// Last operand
        /// </summary>
        public AbstractNode SecondOper
        {
            get { return GetChild(1); }
            set { AddChild(value, 1); }
        }

        /// <summary>
        /// Operator being used
        /// </summary>
        public string Operator => Element.SymOper.ToString().Trim();

        bool ITypedASTNode.TryGetType(out GX.CustomTypes.ElderenType type)
        {
            GX.CustomTypes.ElderenType first = null;
            GX.CustomTypes.ElderenType last = null;
            type = null;

            // When the first operand exists but has no parser data, the type is taken from the
            // second operand alone.
            if (this.FirstOper != null && this.FirstOper.Node == null &&
                (SecondOper is ITypedASTNode))
            {
                ((ITypedASTNode)SecondOper).TryGetType(out type);
            }
            else if (FirstOper is ITypedASTNode && ((ITypedASTNode)FirstOper).TryGetType(out first) &&
                (SecondOper is ITypedASTNode && ((ITypedASTNode)SecondOper).TryGetType(out last)))
            {
                // Both operand types must be known. Otherwise type stays null and false is
                // returned.
                ResolveAddition(first, last, out type);
            }

            return type != null;
        }



        /// <summary>
        /// Any two character types give CHARACTER with the summed length, e.g. 10 + 20 gives 30.
        /// Two NUMERIC types take the larger length plus 1, clamped to 4..18, and the larger
        /// decimals. They are signed if either is signed. For example, lengths 8 and 5 with
        /// decimals 0 and 2 give length 9 and decimals 2, while lengths 2 and 1 give length 4. Any
        /// other pair gives null.
        /// </summary>
        private void ResolveAddition(GX.CustomTypes.ElderenType t1, GX.CustomTypes.ElderenType t2, out GX.CustomTypes.ElderenType result)
        {
            result = new GX.CustomTypes.ElderenType(new PropertiesObject());
            if ((t1.DataType == eDBType.CHARACTER || t1.DataType == eDBType.VARCHAR || t1.DataType == eDBType.LONGVARCHAR) && (t2.DataType == eDBType.CHARACTER || t2.DataType == eDBType.VARCHAR || t2.DataType == eDBType.LONGVARCHAR))
            {
                result.DataType = eDBType.CHARACTER;
                result.Length = t1.Length + t2.Length;
                return;
            }

            if (t1.DataType == eDBType.NUMERIC && t2.DataType == eDBType.NUMERIC)
            {
                result.DataType = eDBType.NUMERIC;
                result.Signed = t1.Signed || t2.Signed;

                result.Decimals = t1.Decimals > t2.Decimals ? t1.Decimals : t2.Decimals;
                result.Length = t1.Length > t2.Length ? t1.Length : t2.Length;

                result.Length = result.Length + 1;
                if (result.Length < 4)
                    result.Length = 4;

                if (result.Length > 18)
                    result.Length = 18;
                return;
            }

            result = null;
        }

        public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
        {
            v.VisitArithmeticOperation(parm, this);
        }
    }
}
