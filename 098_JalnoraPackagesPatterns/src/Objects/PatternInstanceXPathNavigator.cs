/*
 * Exposes a pattern instance's element tree to System.Xml.XPath so that XPath expressions can
 * select its elements. The position is held in three fields: the node type, the current element
 * and an attribute index. The node type is a virtual Root above the part's root element, an
 * Element or an Attribute. MoveNavigator resets all three on every element move. Elements appear
 * as XPath elements named by their Name, and specification attributes appear as XPath attributes
 * whose values are read from the current element. SelectSingleElement and SelectElements run a
 * path against any IXPathNavigable and map the hits back to PatternInstanceElement.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Common.Collections;

namespace Jalnora.Packages.Patterns.Objects
{
    internal class PatternInstanceXPathNavigator : XPathNavigator
    {
        private readonly PatternBase m_Instance;
        private readonly PatternInstanceElement m_RootElement;
        private PatternInstanceElement m_CurrentElement;
        private XPathNodeType m_NodeType;
        private XmlNameTable m_NameTable;
        /// <summary>
        /// -1 means no attribute is selected; MoveNavigator restores it on every element move.
        /// </summary>
        private int m_CurrentAttributeIndex = -1;

        /// <summary>
        /// Starts on the virtual root, so an absolute path begins above the part's root element.
        /// </summary>
        internal PatternInstanceXPathNavigator(PatternBase instance)
        {
            m_Instance = instance;
            m_RootElement = instance.PatternPart.RootElement;
            m_NameTable = new NameTable();
            MoveNavigator(null);
        }

        /// <summary>
        /// Starts on the given element, but the root is still its part's root element, so
        /// MoveToParent can climb back to the virtual root.
        /// </summary>
        internal PatternInstanceXPathNavigator(PatternInstanceElement element)
        {
            m_Instance = element.Instance;
            m_RootElement = element.InstancePart.RootElement;
            m_NameTable = new NameTable();
            MoveNavigator(element);
        }

        /// <summary>
        /// Null when nothing matches or when the match comes from another navigator type.
        /// </summary>
        internal static PatternInstanceElement SelectSingleElement(IXPathNavigable navigable, string path)
        {
            PatternInstanceXPathNavigator nav = SelectSingle(navigable, path);

            if (nav == null)
                return null;

            return nav.CurrentElement;
        }        

        internal static IBaseCollection<PatternInstanceElement> SelectElements(IXPathNavigable navigable, string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("xpath");
            }

            XPathNavigator nav = navigable.CreateNavigator();
            
            // The collection wraps the XPath node iterator for the matches.
            return new PatternInstanceElementCollection(nav.Select(path));
        }        

        private static PatternInstanceXPathNavigator SelectSingle(IXPathNavigable navigable, string path)
        {
            if (navigable == null)
            {
                throw new ArgumentNullException("navigable");
            }
            else if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            XPathNavigator nav = navigable.CreateNavigator();
            // The `as` cast turns both "no match" and a non-pattern navigator into null.
            PatternInstanceXPathNavigator result = nav.SelectSingleNode(path) as PatternInstanceXPathNavigator;
            
            return result;
        }

        #region # Properties #
        public override XmlNameTable NameTable
        {
            get { return m_NameTable; }
        }

        public override XPathNodeType NodeType
        {
            get { return m_NodeType; }
        }

        /// <summary>
        /// Root and any other node type have an empty name, as does an attribute index outside the
        /// specification's attribute list.
        /// </summary>
        public override string Name
        {
            get
            {
                switch (m_NodeType)
                {
                    case XPathNodeType.Element:
                        return CurrentElement.Name;
                    case XPathNodeType.Attribute:
                        if (CurrentAttribute != null)
                            return CurrentAttribute.Name;
                        break;
                }
                return string.Empty;
            }
        }

        public override string Value
        {
            get
            {
                switch (m_NodeType)
                {
                    // An element's value is its name, not any text content.
                    case XPathNodeType.Element:
                        return CurrentElement.Name;
                    case XPathNodeType.Attribute:
                        // The string form comes from the current element, so predicates such as
                        // [@X='y'] compare against this text.
                        if (CurrentAttribute != null)
                            return CurrentAttribute.GetValueString(CurrentElement);
                        break;
                }
                return string.Empty;
            }
        }

        public override object ValueAs(Type returnType)
        {
            // The raw typed value is returned only when the requested type equals the attribute's
            // implementation type exactly; otherwise the base converts from the Value string.
            if (m_NodeType == XPathNodeType.Attribute && CurrentAttribute != null && CurrentAttribute.GetImplementationType() == returnType)
                return CurrentAttribute.GetValue(CurrentElement);

            return base.ValueAs(returnType);
        }

        public override bool IsEmptyElement
        {
            get { return !HasChildren; }
        }
        #endregion

        #region # Move #
        public override bool MoveToNext()
        {
            if (m_NodeType != XPathNodeType.Element)
                return false;
            if (CurrentElement.Parent == null)
                return false;
            // Siblings come from the parent's Children list by Index. For example, Index 2 of 4
            // children moves to index 3; at index 3 the test 4 < 4 fails and the navigator stays
            // put.
            if (CurrentElement.Index + 1 < CurrentElement.Parent.Children.Count)
            {
                MoveNavigator(CurrentElement.Parent.Children[CurrentElement.Index + 1]);
                return true;
            }
            return false;
        }

        public override bool MoveToPrevious()
        {
            if (m_NodeType != XPathNodeType.Element)
                return false;
            if (CurrentElement.Parent == null)
                return false;
            if (CurrentElement.Index - 1 >= 0)
            {
                MoveNavigator(CurrentElement.Parent.Children[CurrentElement.Index - 1]);
                return true;
            }
            return false;
        }

        public override bool MoveToFirstChild()
        {
            // The virtual root's only child is the part's root element.
            if (m_NodeType == XPathNodeType.Root)
            {
                MoveNavigator(m_RootElement);
                return true;
            }
            else if (m_NodeType == XPathNodeType.Element && CurrentElement.Children.Count > 0)
            {
                MoveNavigator(CurrentElement.Children[0]);
                return true;
            }
            return false;
        }

        public override bool MoveToParent()
        {
            if (m_NodeType == XPathNodeType.Root)
                return false;
            // From an attribute the owning element is still the current element, so only the node
            // type has to change.
            if (m_NodeType != XPathNodeType.Element)
            {
                m_NodeType = XPathNodeType.Element;
                return true;
            }
            // The root element moves up to the virtual root, even if its part gives it a
            // parent.
            if (m_CurrentElement == m_RootElement)
            {
                MoveNavigator(null);
                return true;
            }
            if (m_CurrentElement.Parent != null && m_CurrentElement != m_RootElement)
            {
                MoveNavigator(m_CurrentElement.Parent);
                return true;
            }
            return false;
        }

        public override bool MoveTo(XPathNavigator other)
        {
            // Copies the position state and name table, but not the instance or root element,
            // which stay the ones this navigator was built with.
            if (other is PatternInstanceXPathNavigator)
            {
                var nav = (PatternInstanceXPathNavigator)other;
                m_NodeType = nav.m_NodeType;
                m_CurrentElement = nav.m_CurrentElement;
                m_CurrentAttributeIndex = nav.m_CurrentAttributeIndex;
                m_NameTable = nav.m_NameTable;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ids are not supported, so XPath id() finds nothing.
        /// </summary>
        public override bool MoveToId(string id)
        {
            return false;
        }

        public override bool MoveToFirstAttribute()
        {
            if (m_NodeType != XPathNodeType.Element)
                return false;
            // Counts the element's Attributes, while CurrentAttribute indexes its specification
            // attributes.
            if (m_CurrentElement.Attributes.Count == 0)
                return false;

            m_CurrentAttributeIndex = 0;
            m_NodeType = XPathNodeType.Attribute;
            return true;
        }

        public override bool MoveToNextAttribute()
        {
            if (m_NodeType != XPathNodeType.Attribute)
                return false;
            if (m_CurrentAttributeIndex + 1 >= m_CurrentElement.Attributes.Count)
                return false;

            m_CurrentAttributeIndex++;
            return true;
        }
        #endregion

        public override bool IsSamePosition(XPathNavigator other)
        {
            if (other is PatternInstanceXPathNavigator)
            {
                var nav = (PatternInstanceXPathNavigator)other;
                // The attribute index is compared only when both navigators sit on an attribute.
                return m_Instance == nav.m_Instance &&
                       m_NodeType == nav.m_NodeType &&
                       m_CurrentElement == nav.m_CurrentElement &&
                       (m_NodeType != XPathNodeType.Attribute || m_CurrentAttributeIndex == nav.m_CurrentAttributeIndex);
            }
            return false;
        }

        public override XPathNavigator Clone()
        {
            // Built from the root element, so the clone gets the same instance and root before
            // MoveTo copies the current position.
            var clon = new PatternInstanceXPathNavigator(m_RootElement);
            clon.MoveTo(this);
            return clon;
        }

        public override string BaseURI { get { return string.Empty; } }
        public override string NamespaceURI { get { return string.Empty; } }
        public override string Prefix { get { return string.Empty; } }
        /// <summary>
        /// No prefixes exist, so the local name is the full name.
        /// </summary>
        public override string LocalName { get { return Name; } }

        // Namespaces are not supported in patterns
        public override bool MoveToNamespace(string name) { return false; }
        public override bool MoveToFirstNamespace(XPathNamespaceScope scope) { return false; }
        public override bool MoveToNextNamespace(XPathNamespaceScope namespaceScope) { return false; }

        // Helper methods 
        private void MoveNavigator(PatternInstanceElement destination)
        {
            // A null destination stands for the virtual root above the part's root element.
            m_NodeType = (destination == null ? XPathNodeType.Root : XPathNodeType.Element);
            m_CurrentElement = destination;
            m_CurrentAttributeIndex = -1;
        }

        internal PatternInstanceElement CurrentElement
        {
            get { return m_CurrentElement; }
        }

        private SpecificationAttribute CurrentAttribute
        {
            get
            {
                // Out-of-range indexes give null, which makes Name and Value fall back to an empty
                // string.
                if (m_CurrentAttributeIndex >= 0 && m_CurrentAttributeIndex < m_CurrentElement.Specification.Attributes.Length)
                    return m_CurrentElement.Specification.Attributes[m_CurrentAttributeIndex];
                return null;
            }
        }
    }
}
