// Stand-in for Mvp.Xml.Common.XPath.IndexingXPathNavigator: a navigator over a document whose
// XPath queries may use key(name, value), as in XSLT, over keys declared with AddKey and indexed
// by BuildIndexes.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace Mvp.Xml.Common.XPath
{
    public class IndexingXPathNavigator : XPathNavigator
    {
        private readonly XPathNavigator m_Navigator;
        private readonly KeyIndexes m_Indexes;

        public IndexingXPathNavigator(XPathNavigator navigator)
            : this(navigator, new KeyIndexes())
        {
        }

        private IndexingXPathNavigator(XPathNavigator navigator, KeyIndexes indexes)
        {
            m_Navigator = navigator;
            m_Indexes = indexes;
        }

        /// <summary>
        /// Declares a key: the nodes that match, indexed by the value of use on each of them.
        /// </summary>
        public void AddKey(string keyName, string match, string use)
        {
            m_Indexes.Definitions.Add(new KeyDefinition(keyName, match, use));
        }

        /// <summary>
        /// Indexes the document for every declared key.
        /// </summary>
        public void BuildIndexes()
        {
            m_Indexes.Build(m_Navigator);
        }

        public override XPathNodeIterator Select(string xpath)
        {
            XPathExpression expression = XPathExpression.Compile(xpath);
            return Select(expression);
        }

        public override XPathNodeIterator Select(XPathExpression expr)
        {
            expr.SetContext(new KeyContext(m_Indexes));
            return m_Navigator.Select(expr);
        }

        #region Navigation, handed to the wrapped navigator

        public override XPathNavigator Clone()
        {
            return new IndexingXPathNavigator(m_Navigator.Clone(), m_Indexes);
        }

        public override bool IsSamePosition(XPathNavigator other)
        {
            IndexingXPathNavigator indexing = other as IndexingXPathNavigator;
            return m_Navigator.IsSamePosition(indexing != null ? indexing.m_Navigator : other);
        }

        public override bool MoveTo(XPathNavigator other)
        {
            IndexingXPathNavigator indexing = other as IndexingXPathNavigator;
            return m_Navigator.MoveTo(indexing != null ? indexing.m_Navigator : other);
        }

        public override bool MoveToFirstAttribute() { return m_Navigator.MoveToFirstAttribute(); }
        public override bool MoveToNextAttribute() { return m_Navigator.MoveToNextAttribute(); }
        public override bool MoveToFirstNamespace(XPathNamespaceScope namespaceScope) { return m_Navigator.MoveToFirstNamespace(namespaceScope); }
        public override bool MoveToNextNamespace(XPathNamespaceScope namespaceScope) { return m_Navigator.MoveToNextNamespace(namespaceScope); }
        public override bool MoveToNext() { return m_Navigator.MoveToNext(); }
        public override bool MoveToPrevious() { return m_Navigator.MoveToPrevious(); }
        public override bool MoveToFirstChild() { return m_Navigator.MoveToFirstChild(); }
        public override bool MoveToParent() { return m_Navigator.MoveToParent(); }
        public override bool MoveToId(string id) { return m_Navigator.MoveToId(id); }
        public override XmlNameTable NameTable { get { return m_Navigator.NameTable; } }
        public override XPathNodeType NodeType { get { return m_Navigator.NodeType; } }
        public override string LocalName { get { return m_Navigator.LocalName; } }
        public override string Name { get { return m_Navigator.Name; } }
        public override string NamespaceURI { get { return m_Navigator.NamespaceURI; } }
        public override string Prefix { get { return m_Navigator.Prefix; } }
        public override string BaseURI { get { return m_Navigator.BaseURI; } }
        public override bool IsEmptyElement { get { return m_Navigator.IsEmptyElement; } }
        public override string Value { get { return m_Navigator.Value; } }

        #endregion

        private sealed class KeyDefinition
        {
            public readonly string Name;
            public readonly string Match;
            public readonly string Use;

            public KeyDefinition(string name, string match, string use)
            {
                Name = name;
                Match = match;
                Use = use;
            }
        }

        private sealed class KeyIndexes
        {
            public readonly List<KeyDefinition> Definitions = new List<KeyDefinition>();
            private readonly Dictionary<string, Dictionary<string, List<XPathNavigator>>> m_Indexes = new Dictionary<string, Dictionary<string, List<XPathNavigator>>>();

            public void Build(XPathNavigator document)
            {
                m_Indexes.Clear();
                XPathNavigator root = document.Clone();
                root.MoveToRoot();
                foreach (KeyDefinition key in Definitions)
                {
                    Dictionary<string, List<XPathNavigator>> index;
                    if (!m_Indexes.TryGetValue(key.Name, out index))
                    {
                        index = new Dictionary<string, List<XPathNavigator>>();
                        m_Indexes.Add(key.Name, index);
                    }
                    // A relative match pattern becomes a query from the root by putting "//" in
                    // front of it, so "item" finds every item element in the document. XSLT
                    // instead tests a match pattern against each node, and the two can differ:
                    // with "a|b" only a gets the prefix, so b finds only a top element named b.
                    string match = key.Match.StartsWith("/") ? key.Match : "//" + key.Match;
                    foreach (XPathNavigator node in root.Select(match))
                    {
                        foreach (XPathNavigator useNode in node.Select(key.Use))
                        {
                            List<XPathNavigator> nodes;
                            if (!index.TryGetValue(useNode.Value, out nodes))
                            {
                                nodes = new List<XPathNavigator>();
                                index.Add(useNode.Value, nodes);
                            }
                            nodes.Add(node.Clone());
                        }
                    }
                }
            }

            public List<XPathNavigator> Find(string name, string value)
            {
                Dictionary<string, List<XPathNavigator>> index;
                List<XPathNavigator> nodes;
                if (m_Indexes.TryGetValue(name, out index) && index.TryGetValue(value, out nodes))
                    return nodes;
                return new List<XPathNavigator>();
            }
        }

        /// <summary>
        /// Offers key(name, value) to the queries.
        /// </summary>
        private sealed class KeyContext : XsltContext
        {
            private readonly KeyIndexes m_Indexes;

            public KeyContext(KeyIndexes indexes)
            {
                m_Indexes = indexes;
            }

            public override IXsltContextFunction ResolveFunction(string prefix, string name, XPathResultType[] argTypes)
            {
                return string.IsNullOrEmpty(prefix) && name == "key" ? new KeyFunction(m_Indexes) : null;
            }

            public override IXsltContextVariable ResolveVariable(string prefix, string name)
            {
                return null;
            }

            public override int CompareDocument(string baseUri, string nextbaseUri)
            {
                return string.CompareOrdinal(baseUri, nextbaseUri);
            }

            public override bool PreserveWhitespace(XPathNavigator node)
            {
                return true;
            }

            public override bool Whitespace
            {
                get { return true; }
            }
        }

        private sealed class KeyFunction : IXsltContextFunction
        {
            private readonly KeyIndexes m_Indexes;

            public KeyFunction(KeyIndexes indexes)
            {
                m_Indexes = indexes;
            }

            public int Minargs { get { return 2; } }
            public int Maxargs { get { return 2; } }
            public XPathResultType ReturnType { get { return XPathResultType.NodeSet; } }
            public XPathResultType[] ArgTypes { get { return new[] { XPathResultType.String, XPathResultType.Any }; } }

            public object Invoke(XsltContext xsltContext, object[] args, XPathNavigator docContext)
            {
                string name = Convert.ToString(args[0]);
                List<XPathNavigator> found = new List<XPathNavigator>();
                XPathNodeIterator values = args[1] as XPathNodeIterator;
                if (values != null)
                {
                    // Each value's nodes are appended in turn. A node indexed under two of the
                    // given values therefore appears twice, and the nodes come in the order of the
                    // values. XSLT's key() instead returns a node-set without duplicates, in
                    // document order.
                    foreach (XPathNavigator value in values)
                        found.AddRange(m_Indexes.Find(name, value.Value));
                }
                else
                {
                    found.AddRange(m_Indexes.Find(name, Convert.ToString(args[1], System.Globalization.CultureInfo.InvariantCulture)));
                }
                return new ListIterator(found);
            }
        }

        private sealed class ListIterator : XPathNodeIterator
        {
            private readonly List<XPathNavigator> m_Nodes;
            private int m_Position;

            public ListIterator(List<XPathNavigator> nodes)
            {
                m_Nodes = nodes;
            }

            public override XPathNodeIterator Clone()
            {
                ListIterator clone = new ListIterator(m_Nodes);
                clone.m_Position = m_Position;
                return clone;
            }

            public override bool MoveNext()
            {
                if (m_Position >= m_Nodes.Count)
                    return false;
                m_Position++;
                return true;
            }

            public override XPathNavigator Current
            {
                get { return m_Position == 0 ? null : m_Nodes[m_Position - 1]; }
            }

            public override int CurrentPosition
            {
                get { return m_Position; }
            }
        }
    }
}
