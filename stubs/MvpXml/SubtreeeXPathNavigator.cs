// Stand-in for Mvp.Xml.Common.XPath.SubtreeeXPathNavigator: a navigator that shows one node
// and what lies under it as a document of its own, with a root above that node and nothing
// outside it.
using System.Xml;
using System.Xml.XPath;

namespace Mvp.Xml.Common.XPath
{
    public class SubtreeeXPathNavigator : XPathNavigator
    {
        private readonly XPathNavigator m_Top;
        private readonly XPathNavigator m_Navigator;
        private bool m_AtRoot;

        public SubtreeeXPathNavigator(XPathNavigator navigator)
        {
            m_Top = navigator.Clone();
            m_Navigator = navigator.Clone();
            m_AtRoot = true;
        }

        private SubtreeeXPathNavigator(SubtreeeXPathNavigator other)
        {
            m_Top = other.m_Top;
            m_Navigator = other.m_Navigator.Clone();
            m_AtRoot = other.m_AtRoot;
        }

        public override XPathNavigator Clone()
        {
            return new SubtreeeXPathNavigator(this);
        }

        public override bool IsSamePosition(XPathNavigator other)
        {
            SubtreeeXPathNavigator sub = other as SubtreeeXPathNavigator;
            return sub != null && sub.m_AtRoot == m_AtRoot && sub.m_Navigator.IsSamePosition(m_Navigator);
        }

        public override bool MoveTo(XPathNavigator other)
        {
            SubtreeeXPathNavigator sub = other as SubtreeeXPathNavigator;
            if (sub == null || !sub.m_Top.IsSamePosition(m_Top))
                return false;
            m_Navigator.MoveTo(sub.m_Navigator);
            m_AtRoot = sub.m_AtRoot;
            return true;
        }

        public override void MoveToRoot()
        {
            m_Navigator.MoveTo(m_Top);
            m_AtRoot = true;
        }

        public override bool MoveToFirstChild()
        {
            if (m_AtRoot)
            {
                m_Navigator.MoveTo(m_Top);
                m_AtRoot = false;
                return true;
            }
            return m_Navigator.MoveToFirstChild();
        }

        public override bool MoveToParent()
        {
            if (m_AtRoot)
                return false;
            if (m_Navigator.IsSamePosition(m_Top))
            {
                m_AtRoot = true;
                return true;
            }
            return m_Navigator.MoveToParent();
        }

        public override bool MoveToNext()
        {
            return !m_AtRoot && !m_Navigator.IsSamePosition(m_Top) && m_Navigator.MoveToNext();
        }

        public override bool MoveToPrevious()
        {
            return !m_AtRoot && !m_Navigator.IsSamePosition(m_Top) && m_Navigator.MoveToPrevious();
        }

        public override bool MoveToFirstAttribute()
        {
            return !m_AtRoot && m_Navigator.MoveToFirstAttribute();
        }

        public override bool MoveToNextAttribute()
        {
            return !m_AtRoot && m_Navigator.MoveToNextAttribute();
        }

        public override bool MoveToFirstNamespace(XPathNamespaceScope namespaceScope)
        {
            return !m_AtRoot && m_Navigator.MoveToFirstNamespace(namespaceScope);
        }

        public override bool MoveToNextNamespace(XPathNamespaceScope namespaceScope)
        {
            return !m_AtRoot && m_Navigator.MoveToNextNamespace(namespaceScope);
        }

        public override bool MoveToId(string id)
        {
            return false;
        }

        public override XmlNameTable NameTable { get { return m_Navigator.NameTable; } }
        public override XPathNodeType NodeType { get { return m_AtRoot ? XPathNodeType.Root : m_Navigator.NodeType; } }
        public override string LocalName { get { return m_AtRoot ? string.Empty : m_Navigator.LocalName; } }
        public override string Name { get { return m_AtRoot ? string.Empty : m_Navigator.Name; } }
        public override string NamespaceURI { get { return m_AtRoot ? string.Empty : m_Navigator.NamespaceURI; } }
        public override string Prefix { get { return m_AtRoot ? string.Empty : m_Navigator.Prefix; } }
        public override string BaseURI { get { return m_Navigator.BaseURI; } }
        public override bool IsEmptyElement { get { return !m_AtRoot && m_Navigator.IsEmptyElement; } }
        public override string Value { get { return m_AtRoot ? m_Top.Value : m_Navigator.Value; } }
    }
}
