/*
 * Adapts a query's structure part for the web IDE. Scalar settings write straight through to the
 * part and mark it dirty. The element, parameter, output format, order-by and filter collections
 * are wrapped lazily on first read. After that, the New and Delete methods keep them in step by
 * changing the part first and the cached list second. The class also keeps a dictionary of UI tree
 * nodes keyed by dotted path IDs. Construct and ConvertAllTree build it, AddNode replaces single
 * nodes, and the whole set can be saved and restored as XML. Attribute dependency lookups and
 * cache clearing are delegated to the part and to per-model caches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Runtime;
using Jalnora.GXplorer.Common.Parts.UI;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxQueryStructurePart : GxKBObjectPart
    {
        #region Members

        private Jalnora.GXplorer.Common.Parts.QueryStructurePart m_part;

        /// <summary>
        /// This stays null until Elements is first read. After that, changes made directly to the
        /// part's elements do not show up here.
        /// </summary>
        private List<GxQuery_Element> m_elements;
        private GxQueryFilterStructureItem m_filter;
        private List<GxQuery_Parameter> m_parameters;
        private List<GxQuery_OutputFormat> m_outputFormats;
        private List<GxQuery_Element> m_orderByElements;
        #endregion

        #region GxUITree
        /// <summary>
        /// UI tree nodes keyed by IDs such as "0", "1" or "1.2". Only the constructor that takes a
        /// part creates the dictionary, so it is null after the parameterless one.
        /// </summary>
        private Dictionary<string, GxQueryUITree> m_nodes;
        #endregion

        #region Constructor
        internal GxQueryStructurePart(Jalnora.GXplorer.Common.Parts.QueryStructurePart part)
            : base(part)
        {
            m_nodes = new Dictionary<string, GxQueryUITree>();
            m_part = part;
        }
        public GxQueryStructurePart()
            : base(null)
        {
        }
        #endregion

        #region Methods
        public Jalnora.GXplorer.Common.Parts.QueryStructurePart Part
        {
            get
            {
                return m_part;
            }
        }

        public string MaxRows
        {
            get
            {
                return m_part.MaxRows;
            }
            set
            {
                m_part.MaxRows = value;
                // The value goes straight to the part, which is then marked dirty.
                // RemoveDuplicates follows the same pattern.
                m_part.Dirty = true;
            }
        }

        public bool RemoveDuplicates
        {
            get
            {
                return m_part.RemoveDuplicates;
            }
            set
            {
                m_part.RemoveDuplicates = value;
                m_part.Dirty = true;
            }
        }

        public List<GxQuery_Element> Elements 
        {
            get
            {
                OnBeforeReadElements();
                return m_elements;
            }
        }

        public GxQueryFilterStructureItem Filter
        {
            get
            {
                OnBeforeReadFilter();
                return m_filter;
            }
        }

        public List<GxQuery_Parameter> Parameters
        {
            get
            {
                OnBeforeReadParameters();
                return m_parameters;
            }
        }

        public List<GxQuery_OutputFormat> OutputFormats
        {
            get
            {
                OnBeforeReadOutputFormats();
                return m_outputFormats;
            }
        }

        public List<GxQuery_Element> OrderByElements
        {
            get
            {
                OnBeforeReadOrderByElements();
                return m_orderByElements;
            }
        }

        #region Output Format

        public GxQuery_OutputFormat NewOutputFormat()
        {
            QueryOutputFormat qoutputformat = m_part.NewOutputFormat();
            GxQuery_OutputFormat gxqoutputformat = new GxQuery_OutputFormat(qoutputformat);
            OutputFormats.Add(gxqoutputformat);
            return gxqoutputformat;
        }

        public void DeleteOutputFormat(string id)
        {
            // Deletes from the part first. It then removes only the first cached wrapper with that
            // Id and breaks right after Remove, so the enumeration never continues over the
            // changed list.
            m_part.RemoveOutputFormat(id);
            foreach (GxQuery_OutputFormat outputFormat in OutputFormats)
            {
                if (outputFormat.Id == id)
                {
                    OutputFormats.Remove(outputFormat);
                    break;
                }
            }
        }

        public bool ExistsOutputFormat(string id)
        {
            // This is a linear search over the cached wrappers, which are built on first use.
            foreach (GxQuery_OutputFormat outputFormat in OutputFormats)
            {
                if (outputFormat.Id == id)
                {
                    return true;
                }
            }
            return false;
        }

        public GxQuery_OutputFormat GetOutputFormat(string id)
        {
            foreach (GxQuery_OutputFormat outputFormat in OutputFormats)
            {
                if (outputFormat.Id == id)
                {
                    return outputFormat;
                }
            }
            return null;
        }

        public GxQuery_OutputFormat DefaultOutputFormat
        {
            get
            {
                // Matches the part's default format to a cached wrapper by Id. Returns null when
                // no wrapper has that Id.
                QueryOutputFormat qoutputformat = m_part.DefaultOutputFormat;
                foreach (GxQuery_OutputFormat outputFormat in OutputFormats)
                {
                    if (outputFormat.Id == qoutputformat.Id)
                    {
                        return outputFormat;
                    }
                }
                return null;
            }
        }

        #endregion

        #region QueryElement Operations

        public GxQuery_Element NewQueryElement()
        {
            QueryElement qelement = m_part.NewQueryElement();
            GxQuery_Element gxqelement = new GxQuery_Element(qelement);
            // The part creates the element, and its wrapper is appended to the cached Elements
            // list.
            Elements.Add(gxqelement);
            return gxqelement;
        }

        public void DeleteQueryElement(string name)
        {
            // Follows the same order as DeleteOutputFormat: the part first, then the first cached
            // wrapper whose Name matches.
            m_part.RemoveQueryElement(name);
            foreach (GxQuery_Element element in Elements)
            {
                if (element.Name == name)
                {
                    Elements.Remove(element);
                    break;
                }
            }
        }

        public bool ExistsQueryElement(string name)
        {
            foreach (GxQuery_Element element in Elements)
            {
                // Names are compared with string ==, which is ordinal and case-sensitive.
                if (element.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        public GxQuery_Element GetQueryElement(string name)
        {
            foreach (GxQuery_Element element in Elements)
            {
                if (element.Name == name)
                {
                    return element;
                }
            }
            return null;
        }

        #endregion

        #region QueryParameter Operations

        public GxQuery_Parameter NewQueryParameter()
        {
            QueryParameter qparameter = m_part.NewQueryParameter();
            GxQuery_Parameter gxqparameter = new GxQuery_Parameter(qparameter);
            Parameters.Add(gxqparameter);
            return gxqparameter;
        }

        public void DeleteQueryParameter(string name)
        {
            // Deletes from the part first, then removes the first cached parameter with that exact
            // name.
            m_part.RemoveQueryParameter(name);
            foreach (GxQuery_Parameter parameter in Parameters)
            {
                if (parameter.Name == name)
                {
                    Parameters.Remove(parameter);
                    break;
                }
            }
        }

        public bool ExistsQueryParameter(string name)
        {
            foreach (GxQuery_Parameter parameter in Parameters)
            {
                if (parameter.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        public GxQuery_Parameter GetQueryParameter(string name)
        {
            foreach (GxQuery_Parameter parameter in Parameters)
            {
                if (parameter.Name == name)
                {
                    return parameter;
                }
            }
            return null;
        }

        #endregion

        #region OrderByElement

        public void DeleteAllOrderByElements()
        {
            // Empties both the part's order-by elements and the cached wrappers.
            m_part.RemoveAllOrderByElements();
            OrderByElements.Clear();
        }

        public GxQuery_Element NewOrderByElement()
        {
            QueryElement qelement = m_part.NewOrderByElement();
            GxQuery_Element gxqelement = new GxQuery_Element(qelement);
            OrderByElements.Add(gxqelement);
            return gxqelement;
        }
        #endregion

        #region GxUITree
        public List<GxQueryUITree> Nodes
        {
            get
            {
                // Builds a fresh list from the dictionary values on every call, so adding to or
                // removing from the result does not change the stored nodes.
                List<GxQueryUITree> collection = new List<GxQueryUITree>();
                foreach(GxQueryUITree node in m_nodes.Values)
                {
                    collection.Add(node);
                }
                return collection;
            }
        }

        public void AddNode(GxQueryUITree node)
        {
            // A node whose ID is already stored replaces the old one instead of making
            // Dictionary.Add throw.
            if (m_nodes.ContainsKey(node.ID))
            {
                m_nodes.Remove(node.ID);
            }
            m_nodes.Add(node.ID, node);
        }

        public string SerializeNodes()
        {
            StringBuilder stringBuilder = new StringBuilder();
            StringWriter stringWriter = new StringWriter(stringBuilder);
            string serialized = "";
            using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
            {
                // The output is a single GxQueryUITreeCollection element. Its children are each
                // node's own Serialize text, written raw without escaping and in dictionary
                // enumeration order.
                xmlWriter.WriteStartElement("GxQueryUITreeCollection");
                foreach (GxQueryUITree node in Nodes)
                {
                    serialized = node.Serialize();
                    xmlWriter.WriteRaw(serialized);
                }
                xmlWriter.WriteEndElement();
            }
            return stringBuilder.ToString();
        }

        public void DeserializeNodes(string s)
        {
            using (StringReader stringReader = new System.IO.StringReader(s))
            {
                string nodeSerialized = "";
                // Both the reader and the document have no resolver, so no external resources are
                // resolved while loading.
                XmlReader xmlReader = new XmlTextReader(stringReader) { XmlResolver = null };
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlReader);
                // The input must have GxQueryUITreeCollection as its root, and each child element
                // is deserialized separately.
                XmlNode nodesCollection = xmlDoc.SelectSingleNode("/GxQueryUITreeCollection");
                foreach(XmlNode child in nodesCollection.ChildNodes)
                {
                    nodeSerialized = child.OuterXml;
                    GxQueryUITree newNode = new GxQueryUITree();
                    newNode.Deserialize(nodeSerialized);
                    // Unlike AddNode, a restored node whose ID is already present is skipped, so
                    // existing nodes are kept.
                    if (!m_nodes.ContainsKey(newNode.ID))
                    {
                        m_nodes.Add(newNode.ID, newNode);
                    }
                }                
            }
        }
        #endregion

        #endregion

        #region Private methods

        #region EventHadlers
        private void OnBeforeReadElements()
        {
            if (m_elements == null)
            {
                m_elements = new List<GxQuery_Element>();
                foreach (QueryElement element in m_part.Elements)
                {
                    m_elements.Add(new GxQuery_Element(element));
                }
            }
        }

        private void OnBeforeReadFilter()
        {
            if (m_filter == null)
            {
                // The part's root filter becomes the top item, and any nested groups are wrapped
                // recursively at this point.
                m_filter = new GxQueryFilterStructureItem(m_part.Filter);
            }
        }

        private void OnBeforeReadParameters()
        {
            if (m_parameters == null)
            {
                m_parameters = new List<GxQuery_Parameter>();
                foreach (QueryParameter parameter in m_part.Parameters)
                {
                    m_parameters.Add(new GxQuery_Parameter(parameter));
                }
            }
        }

        private void OnBeforeReadOutputFormats()
        {
            if (m_outputFormats == null)
            {
                m_outputFormats = new List<GxQuery_OutputFormat>();
                QueryOutputFormat defaultoutputFormat = m_part.DefaultOutputFormat;
                foreach (QueryOutputFormat outputFormat in m_part.OutputFormats)
                {
                    m_outputFormats.Add(new GxQuery_OutputFormat(outputFormat));
                }
            }
        }

        private void OnBeforeReadOrderByElements()
        {
            if (m_orderByElements == null)
            {
                m_orderByElements = new List<GxQuery_Element>();
                foreach (QueryElement element in m_part.OrderByElements)
                {
                    m_orderByElements.Add(new GxQuery_Element(element));
                }
            }
        }
        #endregion

        public override GxEntityKey OwnerKey { get { return base.OwnerKey; } }
        #endregion

        #region UITree

        public GxQueryUITree Construct()
        {
            // i numbers the root's children 1, 2, 3 and becomes their IDs. index counts calls
            // within each top-level subtree and is reset after each one.
            int index = 0, i = 0;
            QueryUITree uitree = m_part.Construct();
            GxQueryUITree gxUITree = new GxQueryUITree(uitree);
            gxUITree.ID = "0";
            // The root always gets ID "0". Dictionary.Add throws if "0" is already stored, so this
            // expects a dictionary without a root entry.
            m_nodes.Add("0", gxUITree);
            GxQueryUITree gxuichildren = null;
            foreach (QueryUITree uichild in uitree.Children)
            {
                i++;
                gxuichildren = ConvertAllTree(0, uichild, i.ToString(), ref index);
                index = 0;
                gxUITree.Children.Add(gxuichildren);
            }
            return gxUITree;
        }

        public GxQueryUITree GetNodeByID(string id)
        {
            if (m_nodes.ContainsKey(id))
            {
                return m_nodes[id];
            }
            else
            {
                return null;
            }
        }

        private int NumberOfPoint(string s)
        {
            // Counts dots by doubling each one: "1.2.3" becomes "1##2##3", which is 7 characters
            // against 5, giving 2.
            string res = s.Replace(".", "##");
            return res.Length - s.Length;
        }

        /// <summary>
        /// Converts a subtree recursively and registers each node in m_nodes. i is the caller's
        /// running counter; each call increments it once, and the result is this node's position
        /// among its siblings.
        /// </summary>
        public GxQueryUITree ConvertAllTree(int level, QueryUITree tree, string parentid, ref int i)
        {
            i++;
            GxQueryUITree gxUITree = new GxQueryUITree(tree);
            gxUITree.Children = new List<GxQueryUITree>();
            string id = "";
            // A node keeps its parent's ID when that ID already has at least level dots. From
            // Construct, top-level child "2" at level 0 has no dots and keeps "2". Its children at
            // level 1 get "2.1" and "2.2", and theirs at level 2 get "2.1.1" and so on.
            if (NumberOfPoint(parentid) >= level)
            {
                id = parentid;
            }
            else
            {
                id = parentid + "." + i.ToString();
            }
            gxUITree.ID = id;
            // Rebuilding replaces any node already stored under the same ID.
            if (m_nodes.ContainsKey(id))
            {
                m_nodes.Remove(id);
            }
            m_nodes.Add(id, gxUITree);
            // Each node numbers its own children from 1, using a fresh counter.
            int j = 0;
            foreach (QueryUITree uitree in tree.Children)
            {
                gxUITree.Children.Add(ConvertAllTree(level + 1, uitree, id, ref j));
            }
            return gxUITree;
        }
        #endregion
        #region Dependencies Calculation

        #region Attributes of structure elements

        public List<string> GetReferencedAttributes()
        {
            List<string> atts = new List<string>();
            // Returns only the attribute names, in the order the part reports them.
            List<CaldaTro.Common.Objects.Attribute> referencedAtt = m_part.GetReferencedAttributes();
            foreach (CaldaTro.Common.Objects.Attribute att in referencedAtt)
            {
                atts.Add(att.Name);
            }
            return atts;
        }

        public List<GxKBObject> RelatedAttributes()
        {
            // The part computes the related attributes, and each one is wrapped through
            // GxKBObjectFactory.
            List<CaldaTro.Common.Objects.Attribute> referencedAtt = m_part.CalculateRelatedAttributes();
            List<GxKBObject> atts = new List<GxKBObject>();
            foreach(Jalnora.Architecture.Common.Objects.KBObject att in referencedAtt)
            {
                atts.Add(CaldaTro.WebIdeProxy.Internals.GxKBObjectFactory.Create(att));
            }
            return atts;
        }

        public static List<GxKBObject> CalculateRelatedAttributes(GxKBModel model, List<GxKBObject> lstAtts)
        {
            List<CaldaTro.Common.Objects.Attribute> atts = new List<CaldaTro.Common.Objects.Attribute>();
            foreach (GxKBObject gxatt in lstAtts)
            {
                // Each wrapper is unwrapped with an as-cast, so an inner object that is not an
                // Attribute is passed on as null.
                atts.Add(gxatt.InnerKBObject as CaldaTro.Common.Objects.Attribute);
            }
            // The calculation is the part type's static method, run against the model's inner
            // model.
            List<CaldaTro.Common.Objects.Attribute> referencedAtt = Jalnora.GXplorer.Common.Parts.QueryStructurePart.CalculateRelatedAttributes(model.InnerModel, atts);
            List<GxKBObject> gxAtts = new List<GxKBObject>();
            foreach(Jalnora.Architecture.Common.Objects.KBObject att in referencedAtt)
            {
                gxAtts.Add(CaldaTro.WebIdeProxy.Internals.GxKBObjectFactory.Create(att));
            }
            return gxAtts;
        }

        #endregion
        #endregion

        #region GetRelatedAttCache
        public static void ClearRelatedAttributesCache(GxKBModel model)
        {
            // Clears the related-attributes cache kept for this model.
            RelatedAttributesCache cache = RelatedAttributesCache.GetCache(model.InnerModel);
            cache.ClearCache();
        }
        #endregion
    }
}
