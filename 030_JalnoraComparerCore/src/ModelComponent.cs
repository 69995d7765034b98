using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using Mvp.Xml.Common.XPath;

namespace Jalnora.Comparer.Core
{
    #region Class ModelComponent

#if !IPHTML
    [Serializable]
#endif
    [XmlTypeAttribute(TypeName = "Component"), XmlRoot]
    public class ModelComponent
    {
        #region members

        private bool enabled;
        private IDictionary<string, HashPairString> hashNames;
        private List<XmlAtt> ignoreAtts;
        private List<string> ignoreNames;
        private List<SingleNode> ignoreNodes;
        private string location;
        private string m_Key;
        private List<HashPairString> names;
        private string m_Name;
        private List<SingleNode> nodes;
        private string valueQuery;
        private List<Variable> variables;

        #endregion

        public ModelComponent()
        {
            enabled = true;
            variables = new List<Variable>();
            ignoreAtts = new List<XmlAtt>();
            ignoreNames = new List<string>();
            ignoreNodes = new List<SingleNode>();
            nodes = new List<SingleNode>();
        }
        public ModelComponent(string name, string location)
        {
            enabled = true;
            m_Name = name;
            this.location = location;
            variables = new List<Variable>();
            ignoreAtts = new List<XmlAtt>();
            ignoreNames = new List<string>();
            ignoreNodes = new List<SingleNode>();
            nodes = new List<SingleNode>();
        }

        #region Properties

        [XmlElement(ElementName = "Key", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Key
        {
            get
            {
                return m_Key;
            }
            set
            {
                m_Key = value;
            }
        }

        [XmlElement(ElementName = "Value", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string ValueQuery
        {
            get
            {
                return valueQuery;
            }
            set
            {
                valueQuery = value;
            }
        }

        [XmlArrayItem(ElementName = "SingleNode", Type = (typeof(SingleNode)))]
        [XmlArray("IgnoreNodes")]
        public List<SingleNode> IgnoreNodes
        {
            get
            {
                return ignoreNodes;
            }
            set
            {
                ignoreNodes = value;
            }
        }

        [XmlArrayItem(ElementName = "Variable", Type = (typeof(Variable)))]
        [XmlArray("Variables")]
        public List<Variable> Variables
        {
            get
            {
                return variables;
            }
            set
            {
                variables = value;
            }
        }

        [XmlAttribute(AttributeName = "Enabled", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean")]
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        [XmlArrayItem(ElementName = "SingleNode", Type = (typeof(SingleNode)))]
        [XmlArray("Nodes")]
        public List<SingleNode> Nodes
        {
            get
            {
                return nodes;
            }
            set
            {
                nodes = value;
            }
        }

        [XmlArrayItem(ElementName = "Map", Type = (typeof(HashPairString)))]
        [XmlArray("Names")]
        public List<HashPairString> Names
        {
            get
            {
                return names;
            }
            set
            {
                names = value;
            }
        }

        [XmlArrayItem(ElementName = "Name", Type = (typeof(string)))]
        [XmlArray("IgnoreNames")]
        public List<string> IgnoreNames
        {
            get
            {
                return ignoreNames;
            }
            set
            {
                ignoreNames = value;
            }
        }

        [XmlArrayItem(ElementName = "Att", Type = (typeof(XmlAtt)))]
        [XmlArray("IgnoreAtts")]
        public List<XmlAtt> IgnoreAtts
        {
            get
            {
                return ignoreAtts;
            }
            set
            {
                ignoreAtts = value;
            }
        }

        [XmlElement(ElementName = "XPath", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        [XmlAttribute(AttributeName = "Name", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        #endregion

        #region Methods
        public string GetValue(XPathNavigator nav)
        {
            string value = string.Empty;
            if (!string.IsNullOrEmpty(valueQuery))
            {
                XPathNodeIterator iterValue = XPathCache.Select(valueQuery, nav);
                if (iterValue.Count > 0)
                {
                    iterValue.MoveNext();
                    value = iterValue.Current.Value;
                }
            }

            return value;
        }

        public bool CanProcess(string name)
        {
            if (ignoreNames.Contains(name))
                return false;
            return true;
        }

        public bool ProcessAtt(string att)
        {
            foreach (XmlAtt attribute in ignoreAtts)
            {
                if (attribute.Name == att)
                    return false;
            }
            return true;
        }

        public string GetName(string name)
        {
            if (names == null || names.Count == 0)
                return name;

            LoadHashValues();

            HashPairString entry;
            if (hashNames.TryGetValue(name, out entry))
            {
                return entry.Value;
            }

            return name;
        }

        public void LoadHashValues()
        {
            if (hashNames == null)
            {
                hashNames = new Dictionary<string, HashPairString>();
                foreach (HashPairString entry in names)
                {
                    hashNames[entry.Key] = entry;
                }
            }
        }

        public string GetContent(string name)
        {
            if (names == null || names.Count == 0)
                return "text";

            LoadHashValues();

            HashPairString entry;
            if (hashNames.TryGetValue(name, out entry))
            {
                return entry.Content;
            }

            return "text";
        }

        public bool HasValue()
        {
            return !string.IsNullOrEmpty(valueQuery);
        }

        public bool IsIgnorable(string name)
        {
            foreach (SingleNode entry in ignoreNodes)
            {
                if (entry.Name == name)
                    return true;
            }
            return false;
        }

        public bool HasDefault(string key, string val)
        {
            if (names == null || names.Count == 0)
                return false;

            LoadHashValues();

            HashPairString entry;
            return hashNames.TryGetValue(key, out entry) && entry.Default != null;
        }

        public bool IsDefault(string key, string val)
        {
            if (names == null || names.Count == 0)
                return false;

            LoadHashValues();

            HashPairString entry;
            if (!hashNames.TryGetValue(key, out entry) || entry.Default == null)
                return false;

            return val == entry.Default;
        }
        #endregion
    }

    #endregion Class ModelComponent

    #region Related types

#if !IPHTML
    [Serializable]
#endif
    [XmlTypeAttribute(TypeName = "SingleNode"), XmlRoot]
    public class SingleNode
    {
        private string collection;
        private bool enabled = true;
        private bool ignoreCase;
        private string name;
        private string query;
        private string strContentType;
        private string transformationForContent;
        private string transformationForName;
        private string transformationForValue;
        private bool trimSpaces;

        public SingleNode()
        {
            strContentType = "text";
            collection = string.Empty;
            ignoreCase = false;
            trimSpaces = false;
            name = string.Empty;
        }

        [XmlAttribute(AttributeName = "TransformForValue", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string TransformationForValue
        {
            get
            {
                return transformationForValue;
            }
            set
            {
                transformationForValue = value;
            }
        }

        [XmlAttribute(AttributeName = "Collection", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Collection
        {
            get
            {
                return collection;
            }
            set
            {
                collection = value;
            }
        }

        [XmlAttribute(AttributeName = "Content", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string ContentType
        {
            get
            {
                return strContentType;
            }
            set
            {
                strContentType = value;
            }
        }

        [XmlAttribute(AttributeName = "TransformForName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string TransformationForName
        {
            get
            {
                return transformationForName;
            }
            set
            {
                transformationForName = value;
            }
        }

        [XmlAttribute(AttributeName = "TransformForContent", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string TransformationForContent
        {
            get
            {
                return transformationForContent;
            }
            set
            {
                transformationForContent = value;
            }
        }

        public bool IsXml
        {
            get
            {
                return (string.Compare(strContentType, "xml", true) == 0);
            }
        }

        public bool IsHtml
        {
            get
            {
                return (string.Compare(strContentType, "html", true) == 0);
            }
        }

        [XmlAttribute(AttributeName = "Enabled", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        [XmlAttribute(AttributeName = "IgnoreCase", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool IgnoreCase
        {
            get { return ignoreCase; }
            set
            {
                ignoreCase = value;
            }
        }

        [XmlAttribute(AttributeName = "TrimSpaces", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool TrimSpaces
        {
            get { return trimSpaces; }
            set
            {
                trimSpaces = value;
            }
        }

        [XmlAttribute(AttributeName = "Name", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        [XmlAttribute(AttributeName = "Query", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Query
        {
            get
            {
                if (string.IsNullOrEmpty(query))
                    return Name;
                return query;
            }
            set
            {
                query = value;
            }
        }
    }
#if !IPHTML
    [Serializable]
#endif
    [XmlTypeAttribute(TypeName = "Map")]
    [XmlRoot]
    public class HashPairString
    {
        public string Key;
        public string Value;
        public string Content;
        public string Default;
    }

#if !IPHTML
    [Serializable]
#endif
    public class Variable
    {
        [XmlAttribute]
        public string Value;
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public string Query;
    }

#if !IPHTML
    [Serializable]
#endif
    [XmlTypeAttribute(TypeName = "Att"), XmlRootAttribute]
    public class XmlAtt
    {
        private string name;

        [XmlAttribute(AttributeName = "Name", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
    #endregion Related types
}
