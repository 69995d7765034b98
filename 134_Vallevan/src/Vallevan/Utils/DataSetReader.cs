/*
 * Presents a DataSet as a forward-only XmlReader by pulling DataSetNode values from the sequence
 * that DataSetEnumerable builds in the constructor. Read advances that enumerator and keeps the
 * depth count. Name, namespace, prefix, value and type properties report the enumerator's current
 * node. When m_InAttribute is set by one of the attribute-moving methods, those properties report
 * the selected attribute instead, and Read clears it again. Attribute navigation keeps an index
 * and the selected attribute. ReadAttributeValue switches the reported type to Text once per
 * attribute. Properties that read the current node need a Read that returned true first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;

namespace Vallevan.Utils
{
    public class DataSetReader : XmlReader
    {
        /// <summary>
        /// Used only by LookupNamespace to search prefixes across the dataset, its tables and their
        /// columns.
        /// </summary>
        private DataSet m_DataSet;
        /// <summary>
        /// Initial until the first Read, Interactive while nodes remain, then EndOfFile. EOF is
        /// derived from it.
        /// </summary>
        private ReadState m_ReadState;

        /// <summary>
        /// Current is the node every element-level property reports.
        /// </summary>
        private IEnumerator<DataSetNode> m_Enumerator;

        /// <summary>
        /// True while positioned on an attribute. It redirects LocalName, NamespaceURI, Prefix,
        /// Value and NodeType to m_CurrentAttribute.
        /// </summary>
        private bool m_InAttribute;

        /// <summary>
        /// Position within the current node's attribute array. MoveToNextAttribute adds one to it.
        /// </summary>
        private int m_IdxAttribute;
        /// <summary>
        /// Set by ReadAttributeValue and cleared by SetCurrentAttribute. While set, NodeType
        /// reports Text for the attribute.
        /// </summary>
        private bool m_ReadAttributeValueCalled;
        private XmlAttributeData m_CurrentAttribute;

        /// <summary>
        /// Defaults to plain mode, which emits no diffgram wrapper or before section.
        /// </summary>
        public DataSetReader(DataSet dataSet)
            : this(dataSet, DataSetReaderMode.Plain)
        {

        }

        /// <summary>
        /// Starts at 0, the depth of the first element read.
        /// </summary>
        private int m_Depth = 0;

        /// <summary>
        /// Creating the enumerator runs none of the iterator code, so the DataSet is only read as
        /// Read calls MoveNext.
        /// </summary>
        public DataSetReader(DataSet dataSet, DataSetReaderMode dataSetReaderMode)
        {
            this.m_DataSet  = dataSet;

            m_ReadState = ReadState.Initial;
            m_Enumerator = DataSetEnumerable.GetDataSet(dataSet, dataSetReaderMode).GetEnumerator();
        }

        #region Section abstract functions

        public override string BaseURI
        {
            get { return ""; }
        }

        public override void Close()
        {
        }

        public override int Depth
        {
            get
            {
                return this.m_Depth;
            }
        }

        public override bool EOF
        {
            get
            {
                return (this.m_ReadState == ReadState.EndOfFile);
            }
        }

        public override bool HasValue
        {
            get
            {
                return (m_Enumerator.Current.XmlNodeType == XmlNodeType.Text);
            }
        }

        public override bool IsEmptyElement
        {
            // Every element in the node stream is followed by an explicit EndElement, even a row
            // whose columns are all null.
            get { return false; }
        }

        public override string LocalName
        {
            get
            {
                // For element and end-element nodes the node's Value carries the name, so
                // LocalName and Value read the same field.
                if (!m_InAttribute)
                    return m_Enumerator.Current.Value;
                else
                    return this.CurrentAttribute.Name;
            }
        }

        /// <summary>
        /// Checks the dataset, then each table followed by its columns, and the first prefix match
        /// wins. An empty prefix normally matches the dataset's default empty Prefix and returns
        /// its Namespace.
        /// </summary>
        public override string LookupNamespace(string prefix)
        {
            if (m_DataSet.Prefix == prefix)
                return m_DataSet.Namespace;

            foreach (DataTable table in this.m_DataSet.Tables)
            {
                if (table.Prefix == prefix)
                    return table.Namespace;

                foreach (DataColumn column in table.Columns)
                {
                    if (column.Prefix == prefix)
                        return column.Namespace;
                }
            }

            // An unmatched prefix gives an empty string, not null.
            return "";
        }

        public override string NamespaceURI
        {
            get
            {
                if (!m_InAttribute)
                    return m_Enumerator.Current.NamespaceUri;
                else
                    return this.CurrentAttribute.NamespaceUri;
            }
        }

        public override XmlNodeType NodeType
        {
            get
            {
                // After ReadAttributeValue, an attribute reports Text while Value still returns
                // the attribute's value.
                if (!m_InAttribute)
                    return m_Enumerator.Current.XmlNodeType;
                else if (m_ReadAttributeValueCalled)
                    return XmlNodeType.Text;
                else
                    return XmlNodeType.Attribute;
            }
        }

        public override string Prefix
        {
            get
            {
                if (!m_InAttribute)
                    return m_Enumerator.Current.Prefix;
                else
                    return CurrentAttribute.Prefix;
            }
        }

        /// <summary>
        /// For example, in plain mode the first Read gives the dataset element at depth 0. The
        /// second gives a row element at depth 1 and the third a column element at depth 2. The
        /// fourth gives its text at depth 3, and the fifth gives the column's end element, bringing
        /// the depth back to 2.
        /// </summary>
        public override bool Read()
        {
            // This must come before the depth check, because NodeType would otherwise report
            // Attribute or Text for an element that had an attribute selected, and the depth would
            // not grow.
            m_InAttribute = false;
            // The nodes following an element sit one level inside it.
            if (m_ReadState == ReadState.Interactive && NodeType == XmlNodeType.Element)
                m_Depth++;
            // Set before MoveNext so the next call's depth check sees Interactive even on the
            // first node.
            m_ReadState = ReadState.Interactive;

            if (m_Enumerator.MoveNext())
            {
                // The matching end element brings the depth back to the level of its element.
                if (NodeType == XmlNodeType.EndElement)
                    m_Depth--;

                return true;
            }

            // Later calls find MoveNext on a finished iterator still false, and they skip the
            // depth step because the state is no longer Interactive.
            m_ReadState = ReadState.EndOfFile;
            return false;
        }

        public override ReadState ReadState
        {
            get
            {
                return m_ReadState;
            }
        }

        public override string Value
        {
            get
            {
                if (!m_InAttribute)
                    return m_Enumerator.Current.Value;
                else
                    return CurrentAttribute.Value;
            }
        }

        public override XmlNameTable NameTable
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// The node stream holds only element, text and end-element nodes, so there is no entity to
        /// resolve.
        /// </summary>
        public override void ResolveEntity()
        {

        }

        public override int AttributeCount
        {
            get
            {
                return m_Enumerator.Current.XmlAttributeDataArray.Length;
            }
        }

        /// <summary>
        /// Matches both namespace URI and local name. On failure the reader stays where it was.
        /// </summary>
        public override bool MoveToAttribute(string name, string ns)
        {
            bool bResult = false;

            int idxAttribute = GetAttributeIndexForName(name, ns);

            if (idxAttribute >= 0)
            {
                bResult = true;
                SetCurrentAttribute(idxAttribute);
            }
            
            if (bResult)
                m_InAttribute = true;

            return bResult;
        }

        /// <summary>
        /// Matches the local name only and takes the first hit. For example, id finds diffgr:id at
        /// index 1 of a row element.
        /// </summary>
        public override bool MoveToAttribute(string name)
        {
            bool bResult = false;

            int idxAttribute = GetAttributeIndexForName(name);

            if (idxAttribute >= 0)
            {
                bResult = true;
                SetCurrentAttribute(idxAttribute);
            }

            if (bResult)
                m_InAttribute = true;

            return bResult;
        }

        /// <summary>
        /// SetCurrentAttribute(0) runs even when there are no attributes. In that case
        /// m_CurrentAttribute is left unchanged, and m_InAttribute stays false, so nothing reads
        /// it.
        /// </summary>
        public override bool MoveToFirstAttribute()
        {
            bool bResult = (m_Enumerator.Current.XmlAttributeDataArray.Length > 0);

            SetCurrentAttribute(0);

            if (bResult)
                m_InAttribute = true;

            return bResult;
        }

        public override bool MoveToNextAttribute()
        {
            // m_IdxAttribute is not reset by Read, so when not on an attribute this starts from
            // the first attribute of the current element.
            if (!m_InAttribute)
                return MoveToFirstAttribute();

            // With three attributes and the index at 2, the check 3 < 3 fails. It returns false
            // and the reader stays on the last attribute.
            if (m_IdxAttribute + 1 < m_Enumerator.Current.XmlAttributeDataArray.Length)
            {
                SetCurrentAttribute(m_IdxAttribute + 1);
                m_InAttribute = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true even when the reader is already on the element.
        /// </summary>
        public override bool MoveToElement()
        {
            m_InAttribute = false;
            return true;
        }

        /// <summary>
        /// The first call after landing on an attribute returns true, and the second returns false.
        /// A loop over attribute value nodes therefore sees exactly one text node.
        /// </summary>
        public override bool ReadAttributeValue()
        {
            if (m_ReadAttributeValueCalled)
                return false;
            else
            {
                m_ReadAttributeValueCalled = true;
                return true;
            }
        }

        /// <summary>
        /// Looks up by position in the current node, independent of the selected attribute. An
        /// index at or past the end gives null.
        /// </summary>
        public override string GetAttribute(int i)
        {
            if (i < m_Enumerator.Current.XmlAttributeDataArray.Length)
                return m_Enumerator.Current.XmlAttributeDataArray[i].Value;
            else
                return null;
        }

        public override string GetAttribute(string name, string namespaceURI)
        {
            int attributeIndex = GetAttributeIndexForName(name, namespaceURI);

            if (attributeIndex >= 0)
                return GetAttribute(attributeIndex);
            else
                return null;
        }

        public override string GetAttribute(string name)
        {
            int attributeIndex = GetAttributeIndexForName(name);

            if (attributeIndex >= 0)
                return GetAttribute(attributeIndex);
            else
                return null;
        }

        #endregion

        #region Support Functions

        /// <summary>
        /// Compares local names with ordinal string equality and returns -1 when there is no match.
        /// </summary>
        private int GetAttributeIndexForName(string name)
        {
            XmlAttributeData[] arCurrentAttributes = m_Enumerator.Current.XmlAttributeDataArray;

            for (int i = 0; i < arCurrentAttributes.Length; i++)
            {
                if ( arCurrentAttributes[i].Name == name )
                    return i;
            }

            return -1;
        }

        private int GetAttributeIndexForName(string name, string ns)
        {
            XmlAttributeData[] arCurrentAttributes = m_Enumerator.Current.XmlAttributeDataArray;

            for (int i = 0; i < arCurrentAttributes.Length; i++)
            {
                if (arCurrentAttributes[i].NamespaceUri == ns &&
                    arCurrentAttributes[i].Name == name)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Clearing the ReadAttributeValue flag makes each newly selected attribute start as an
        /// Attribute node. The index is stored even when it is out of range.
        /// </summary>
        private void SetCurrentAttribute(int attributeIndex)
        {
            XmlAttributeData[] arCurrentAttributes = m_Enumerator.Current.XmlAttributeDataArray;

            m_ReadAttributeValueCalled = false;
            m_IdxAttribute = attributeIndex;

            if (attributeIndex < arCurrentAttributes.Length)
                m_CurrentAttribute = arCurrentAttributes[attributeIndex];
        }

        /// <summary>
        /// Keeps the last attribute selected, even after Read. It is only consulted while
        /// m_InAttribute is true.
        /// </summary>
        private XmlAttributeData CurrentAttribute
        {
            get
            {
                return m_CurrentAttribute;
            }
        }

        #endregion
    }
}
