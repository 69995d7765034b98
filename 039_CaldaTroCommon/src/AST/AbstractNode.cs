using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.Parts;
using System.ComponentModel;

namespace CaldaTro.Common.AST
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Base class for all AST nodes. The class holds the information about the position within the tree.
    /// </summary>
    public abstract class AbstractNode
    {
        private KBObjectPart m_part;

        private VariablesPart m_varPart;

        private ParserInfo m_parserInfo;

        protected readonly IParserObjectBase m_object;

        protected SortedDictionary<int, AbstractNode> m_children = new SortedDictionary<int, AbstractNode>();

        protected AbstractNode(IParserObjectBase o)
        {
            m_object = o;
        }

        #region Public instance API
        public AbstractNode Parent { get; internal set; }

        /// <summary>
        /// Return the AST next element at the parent. The nodes need to be accesses this way because the Parent's children sorted dictionary holds them sorted by position, 
        /// so iterating using it would visit all of them.
        /// </summary>
        internal AbstractNode FirstSibling { get; set; }

        public Type NodeType => m_object.GetType();

        /// <summary>
        /// Element is not always available on ASTNode since ASTNode<T> is an unkwnown type at ASTNodeFactory.Create()
        /// However, we need to get direct access to the node somehow.
        /// </summary>
        public IParserObjectBase Node => m_object;

        /// <summary>
        /// Returns a list of all nodes (including curent) from type ASTNode
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        /// <example>
        ///  IList<ASTNode<IParserType>> variableTypes = VariablesPart.GetAll<IParserType>();
        /// </example>
        /// <remarks>The usage of this method should be used with caution because it obtains all nodes and does a lot of casting even if the root node is specified.</remarks>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "We need this information")]
        public IList<ASTNode<T>> GetAll<T>() where T : IParserObjectBase
        {
            List<ASTNode<T>> nodes = new List<ASTNode<T>>();
            // Only the root adds itself. Children are added by their parent, and their own
            // recursive call skips them because Parent is set, so no node is listed twice.
            if (Parent == null && this is ASTNode<T>)
                nodes.Add((ASTNode<T>)this);
            foreach (AbstractNode child in m_children.Values)
            {
                if (child is ASTNode<T>)
                {
                    nodes.Add((ASTNode<T>)child);
                }
                nodes.AddRange(child.GetAll<T>());
            }
            return nodes;
        }

        /// <summary>
        /// The number of children.
        /// </summary>
        public int ChildrenCount => m_children.Count;

        public IEnumerable<AbstractNode> Children => m_children.Values;


        /// <summary>
        /// Return the child at the position 'i', or null if there are no children
        /// </summary>
        /// <param name="i">Serial number ('dexterity') of the child</param>
        /// <returns>the child at the position 'i', or null</returns>
        private AbstractNode GetChild(int i)
        {
            if (m_children.Count > i)
            {
                return m_children[i];
            }
            return null;
        }

        /// <summary>
        /// The first child, or null if there are no children
        /// </summary>
        private AbstractNode FirstChild
        {
            get
            {
                if (m_children.Count > 0)
                {
                    return m_children[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Returns all nodes that can make the type check.
        /// </summary>
        /// <returns>List of ITypeCheckASTNode</returns>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "We need this information")]
        public IList<ITypeCheckASTNode> GetAllTypeCheckers()
        {
            List<ITypeCheckASTNode> nodes = new List<ITypeCheckASTNode>();
            foreach (AbstractNode child in m_children.Values)
            {
                if (child is ITypeCheckASTNode)
                {
                    nodes.Add((ITypeCheckASTNode)child);
                }
                nodes.AddRange(child.GetAllTypeCheckers());
            }
            return nodes;
        }

        /// <summary>
        /// The original node data as string
        /// </summary>
        /// <returns>The original data</returns>
        public override string ToString()
        {
            if (m_object != null)
            {
                return m_object.ToString().Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// The knowledge base part from which this node was built.
        /// </summary>
        public KBObjectPart Part
        {
            // Only the root stores Part and VariablesPart. Every other node reads them from its
            // parent.
            get { return Parent == null ? m_part : Parent.Part; }
            internal set { m_part = value; }
        }

        /// <summary>
        /// 'Variables' part of the KB Source
        /// </summary>
        public VariablesPart VariablesPart
        {
            get { return Parent == null ? m_varPart : Parent.VariablesPart; }
            internal set { m_varPart = value; }
        }

        /// <summary>
        /// ParserInfo for this node
        /// </summary>
        public ParserInfo ParserInfo
        {
            get
            {
                // When no ParserInfo was set on the root, a new one is built from Part on each
                // access. If there is also no Part, the result is null.
                ParserInfo pi = Parent != null ? Parent.ParserInfo : m_parserInfo;
                if (pi == null)
                {
                    pi = Part == null ? null : new ParserInfo(Part);
                }

                return pi;
            }

            internal set { m_parserInfo = value; }
        }

        /// <summary>
        /// The object text
        /// </summary>
        public string Text
        {
            get
            {
                // A number keeps its sign separately, so the sign is prepended: "-" and "5" give
                // "-5".
                var result = m_object is IParserWord ? ((IParserWord)m_object).Text : ToString().Trim();
                var value = m_object as IParserNumber;
                if (value != null)
                {
                    IParserNumber number = value;
                    if (number.Sign != null)
                    {
                        result = number.Sign + result;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Check for pattern match. If more then one 'matches' are given, they will be considered recursively from left to right
        /// </summary>
        /// <param name="matches">set of patterns to check</param>
        /// <returns>true if the set of nodes match the pattern, false otherwise</returns>
        /// <example>Does node match the type, this.Type, then its child number '2' of type IParserWhenVariable (e.g. &A &nn 'when Char &num') and then child number '1' of type IParserWhenVariable.Value with value '"Char"'</example>
        /// <code>Node.IsMatch( Match.Create(this.GetType(), 2),
        /// Match.Create(typeof(IParserWhenVariable), 1),
        /// Match.Create(typeof(IParserWhenVariable.Value), "Value", "\"Char\""))
        /// </code>
        public bool IsMatch(params Match[] matches)
        {
            // Each match checks one level and then moves down one level. A null Type accepts any
            // node. A ChildNumber of 0 or less moves to the first child. If nodes run out while
            // matches remain, the result is false.
            AbstractNode node = this;
            foreach (Match m in matches)
            {
                if (node == null || (m.Type != null && node.GetType() != m.Type))
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(m.Member))
                {
                    PropertyDescriptor memberProperty =
                        TypeDescriptor.GetProperties(node)[m.Member];
                    // When Member is given, Value must not be null because Equals is called on it.
                    if (memberProperty == null || !m.Value.Equals(memberProperty.GetValue(node)))
                    {
                        return false;
                    }
                }

                if (m.ChildNumber > 0)
                {
                    node = node.GetChild(m.ChildNumber);
                }
                else
                {
                    node = node.FirstChild;
                }
            }
            return true;
        }
        #endregion

        #region Virtual instance API
        /// <summary>
        /// Visit a node by the visitor. The node should call the appropriate 'visit' method, typically with itself as an argument.
        /// </summary>
        public virtual void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
        {
            v.VisitAbstract(parm, this);
        }
        #endregion
    }

    ///<summary>
    /// Provides a pattern match criteria for (possibly nested) set of nodes
    ///</summary>
    [System.Diagnostics.DebuggerStepThrough]
    public class Match
    {
        public string Member;
        public object Value;

        /// <summary>
        /// Match.Any accepts a node of any type at its level.
        /// </summary>
        public static Match Any => new Match(null);

        public static Match Create(Type t, string member, object value)
        {
            return new Match(t)
            {
                Member = member,
                Value = value
            };
        }

        public static Match Create(Type t)
        {
            return new Match(t);
        }

        public static Match Create(Type t, int childNumber)
        {
            return new Match(t)
            {
                ChildNumber = childNumber
            };
        }

        private Match(Type t)
        {
            Type = t;
        }

        public Type Type { get; set; }

        public int ChildNumber { get; set; }
    }

}
