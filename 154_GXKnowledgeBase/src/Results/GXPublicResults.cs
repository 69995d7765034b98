/*
 * Stores results in a list filled only through the internal Add, and exposes count, index lookup,
 * indexing and enumeration. MakeXmlDocument builds a new document with the given root. It adds a
 * gxpath child holding the path value, then a deep copy of each item's root element in enumeration
 * order.
 */
using System;
using System.Collections;
using System.Xml;

namespace GXKnowledgeBase.Results
{
    public abstract class GXPublicResults
    {
        private readonly ArrayList m_List = new ArrayList();
		
        internal void Add(IGXPublicResult res)
        {
            m_List.Add(res);
        }
		
        public int Count
        {
            get
            {
                return m_List.Count;
            }
        }

        public int IndexOf(IGXPublicResult item)
        {
            return m_List.IndexOf(item);
        }

        public IGXPublicResult this[int index]
        {
            get { return (IGXPublicResult) m_List[index]; }
        }

        protected XmlDocument MakeXmlDocument(System.Collections.IEnumerable items, string rootNode, string gxPathValue)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement(rootNode));
			
            XmlElement navigationPath = doc.CreateElement("gxpath");
            navigationPath.InnerText = gxPathValue;
            doc.DocumentElement.AppendChild(navigationPath);

            foreach (IGXPublicResult srs in items)
            {
                // ImportNode copies the node into this document, because appending a node owned by
                // another document would throw.
                doc.DocumentElement.AppendChild(doc.ImportNode(srs.Document.DocumentElement, true));				
            }
            return doc;
        }
		
        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_List.GetEnumerator();
        }
    }
}
