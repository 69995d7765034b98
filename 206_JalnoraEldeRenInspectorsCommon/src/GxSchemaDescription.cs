/*
 * Builds a browsable model of a set of XML schemas and exposes it to Windows Forms UI code. The
 * constructor first follows xs:include and xs:import locations recursively, loading each
 * referenced schema through a resolver that carries optional credentials. It merges those schemas
 * into the caller's set, then has SchemaParser turn every global element and named type into an
 * IGxXmlType. Duplicates are dropped by equality based on ToString. The model classes (simple
 * types, complex types that hold elements and attributes, elements that wrap a type, ref elements
 * that forward to a target, and attributes) each render a TreeNode, a sample XML snippet and a
 * content description. They gather related types by a recursive walk that fills one shared list.
 * Through IExternalElement, a complex type's children are split into Fields (children with a
 * GxType) and Levels (elements without one).
 */
using System;
using System.Collections.Generic;

namespace Jalnora.EldeRen.Inspectors.Common
{
    using System.Net;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    public class GxSchemaDescription
    {
        
        /// <summary>
        /// Top-level types in discovery order: per schema, global elements first, then named types.
        /// Kept unique because List.Contains uses the ToString-based Equals of the model classes.
        /// </summary>
        private List<IGxXmlType> gxTypes;
        private SchemaParser schemaParser;
        
        /// <summary>
        /// The passed schemas collection is modified: every schema reached through includes or
        /// imports is appended to it before parsing. Requires non-null schemas; baseUrl may be null
        /// or empty, in which case locations are used as given.
        /// </summary>
        public GxSchemaDescription(XmlSchemas schemas, String baseUrl, NetworkCredential nc)
        {
            // Seeded with each root schema's SourceUri so a root that is also referenced by
            // location is not loaded a second time. Later entries are raw schemaLocation strings,
            // compared textually.
            List<string> includedSchemas = new List<string>();
            XmlSchemas imported = new XmlSchemas();

            foreach (XmlSchema schema in schemas)
            {
                includedSchemas.Add(schema.SourceUri);
                AddImports(schema, baseUrl, imported, includedSchemas,nc);
            }

            // Imports are gathered in a separate collection and added only after the loop, so the
            // collection being enumerated is not changed during enumeration.
            schemas.Add(imported);

            // Created only after imports are merged, so types from included or imported schemas
            // can be resolved by the parser.
            schemaParser = new SchemaParser(schemas);

            gxTypes = new List<IGxXmlType>();

            // The second pass runs over the merged set, so global declarations of imported schemas
            // also become top-level entries.
            foreach (XmlSchema schema in schemas)
            {
                foreach (XmlSchemaElement el in schema.Elements.Values)
                {
                    IGxXmlType gxel = schemaParser.GetElement(el);
                    if (!gxTypes.Contains(gxel))
                    {
                        gxTypes.Add(gxel);
                    }
                }

                foreach (XmlSchemaType xt in schema.SchemaTypes.Values)
                {
                    // Named types are looked up by qualified name rather than passed as objects,
                    // unlike elements above.
                    IGxXmlType gxel = schemaParser.GetComplexType(xt.QualifiedName);
                    if (!gxTypes.Contains(gxel))
                    {
                        gxTypes.Add(gxel);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first walk over root.Includes; every schema it loads is appended to the schemas
        /// argument and then walked in turn. Entries that are neither XmlSchemaInclude nor
        /// XmlSchemaImport, or that have no schemaLocation, keep an empty location and are skipped.
        /// </summary>
        private void AddImports(XmlSchema root, String baseUrl, XmlSchemas schemas, List<string> includedSchemas, NetworkCredential nc)
        {
            foreach (XmlSchemaObject o in root.Includes)
            {
                string location = string.Empty;
                string targetNamespace = string.Empty;

                if (o is XmlSchemaInclude)
                {
                    location = ((XmlSchemaInclude)o).SchemaLocation;
                    // An included schema takes on the including schema's target namespace, so
                    // chameleon includes end up in the right namespace.
                    targetNamespace = root.TargetNamespace;
                }

                if (o is XmlSchemaImport)
                {
                    location = ((XmlSchemaImport)o).SchemaLocation;
                    targetNamespace = ((XmlSchemaImport)o).Namespace;
                }

                // Checking and recording the location before the recursive call prevents endless
                // loops when schemas reference each other.
                if (!String.IsNullOrEmpty(location) && !includedSchemas.Contains(location))
                {
                    XmlReader reader = createSchemaReader(baseUrl, location, nc);

                    // With a null validation handler, XmlSchema.Read reports schema errors by
                    // throwing, which aborts the whole constructor.
                    XmlSchema schema = XmlSchema.Read(reader, null);

                    // A null namespace (no namespace on the import, or an including schema without
                    // one) keeps whatever targetNamespace the loaded schema declares.
                    if (targetNamespace != null)
                        schema.TargetNamespace = targetNamespace;

                    includedSchemas.Add(location);
                    schemas.Add(schema);
                    AddImports(schema, baseUrl, schemas, includedSchemas,nc);

                    // Closed only after the recursion returns, so the reader stays open while
                    // nested schemas are loaded.
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Creates an XmlReader reader given a base URL and the schema location relative to that URL.
        /// The location could be a local or remote situation.
        /// </summary>
        private XmlReader createSchemaReader(String baseUrl, String location, NetworkCredential nc)
        {
            // The location is resolved against baseUrl first; XmlReader.Create then opens it as a
            // file path or URI.
            String url = BuildLocation(baseUrl, location);

            XmlReaderSettings settings = new XmlReaderSettings();

            XmlUrlResolver xur = new XmlUrlResolver();

            // Credentials are attached only when provided; otherwise the resolver's default
            // credential handling applies.
            if (nc != null)
                xur.Credentials = nc;

            settings.XmlResolver = xur;

            // Turn off DTD processing to avoid downloading the dtd
            settings.DtdProcessing = DtdProcessing.Ignore;

            XmlReader reader = XmlReader.Create(url, settings);

            return reader;
        }

        /// <summary>
        /// Joins a relative location to baseUrl as plain text, with no normalisation. Any location
        /// containing a colon counts as absolute. Examples: ("C:\xsd", "b.xsd") gives
        /// "C:\xsd\b.xsd"; ("\share", "b.xsd") gives "\share/b.xsd" because the base starts with a
        /// backslash; (null, "b.xsd") gives "b.xsd". location must not be null.
        /// </summary>
        static public String BuildLocation(String baseUrl, String location)
        {
            String s = location;
            if (location.Contains(":"))
                return location;

            if ((baseUrl != null) && (baseUrl != "") && (baseUrl.IndexOf(@"\") != 0))
                s = baseUrl + @"\" + location;
            else if ((baseUrl != null) && (baseUrl != ""))
                s = baseUrl + @"/" + location;

            return s;
        }

        /// <summary>
        /// One child per top-level type under a fixed root label. Each child carries its model
        /// object in Tag.
        /// </summary>
        public TreeNode GetTreeNode()
        {
            TreeNode root = new TreeNode("Schema description");

            foreach (IGxXmlType t in gxTypes)
            {
                root.Nodes.Add(t.GetTreeNode());
            }

            return root;
        }

        /// <summary>
        /// A fresh list is filled by the target's recursive walk. The target itself is included
        /// when it is a named simple or complex type, and an element contributes its type rather
        /// than itself.
        /// </summary>
        public List<IGxXmlType> GetRelatedTypes( IGxXmlType target)
        {
            List<IGxXmlType> relatedtypes = new List<IGxXmlType>();
            target.GetRelatedTypes(relatedtypes);
            return relatedtypes;
        }

        public SchemaParser SchemaParser { get { return schemaParser; } }

        /// <summary>
        /// Returns the internal list itself, not a copy, so changes made by a caller are seen by
        /// later calls and by GetTreeNode.
        /// </summary>
        public List<IGxXmlType> GetStructures()
        {
            return gxTypes;
        }
    }

    /// <summary>
    /// Leaf type: a qualified type name, an optional base type, enumeration values and a free-text
    /// note. It is also the base class for complex types, which override most of the rendering
    /// members.
    /// </summary>
    public class GxSimpleType : IGxXmlType, IXmlSerializable, IGxAttributeContainer, IExternalElement
    {
        protected List<GxSchemaAttribute> attributes;
        protected XmlQualifiedName element;
        protected XmlQualifiedName type;
        protected Type platformType;
        /// <summary>
        /// Set for derived or restricted types. A non-empty value is what makes GxType non-null.
        /// </summary>
        private XmlQualifiedName baseType = null;
        private List<String> enumValues;
        protected string annotation;

        /// <summary>
        /// Free text shown in parentheses after the type name in the XML snippets.
        /// </summary>
        private string other;

        /// <summary>
        /// Tri-state; it starts UNKNOWN and is set to TRUE by GxElement.GetRelatedTypes when an
        /// element that uses this type is a collection.
        /// </summary>
        protected bool3 isCollectionItem = bool3.UNKNOWN;

        public GxSimpleType() 
        {
            attributes = new List<GxSchemaAttribute>();
            enumValues = new List<string>();
            other = "";
            annotation = "";
        }

        /// <summary>
        /// element is set to Empty here because GetTreeNode and GetXml(int, ...) read element.Name
        /// and element.Namespace.
        /// </summary>
        public GxSimpleType(XmlQualifiedName t) : this()
        {
            type = t;
            element = XmlQualifiedName.Empty;
        }

        #region IGxXmlType Members

        /// <summary>
        /// The runtime class name is included, so a simple type and a complex type with the same
        /// qualified name stay distinct under Equals and GetHashCode.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().ToString() + " " + QualifiedName.ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Equality is text equality of ToString, which is consistent with GetHashCode. It lets
        /// List.Contains treat separate instances for the same type name as one entry.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ToString() == obj.ToString())
                return true;
            return false;
        }

        /// <summary>
        /// Label format: element name, type, ": base" when derived, and " --&gt; GxType" when a
        /// base exists. Example: element "code" of type Code deriving from xs:string gives "code
        /// Code-qname: string-qname --&gt; ...".
        /// </summary>
        public virtual TreeNode GetTreeNode()
        {

            string ts = type.ToString();
            if (baseType != null && baseType != XmlQualifiedName.Empty)
            {
                ts = ts + ": " + baseType.ToString();
            }

            if (GxType != null)
                ts = ts + " --> " + GxType.ToString();

            TreeNode t = new TreeNode(element.Name + " " + ts);
            t.Tag = this;
            return t;
        }

        /// <summary>
        /// No-op for leaf types. Complex types override it to hang their children under a node
        /// supplied by the caller.
        /// </summary>
        public virtual TreeNode GetTreeNode(TreeNode n)
        {
            return n;
        }

        virtual public void AddAttribute(GxSchemaAttribute att)
        {
            attributes.Add(att);
        }

        public void AddEnumeration(string val)
        {
            enumValues.Add(val);
        }

        /// <summary>
        /// Renders one line "&lt;prefix:name&gt;TypeName(other)&lt;/prefix:name&gt;". Without a
        /// NamespaceManager the namespace URI itself is used as the prefix. Example: {urn:a}price
        /// of type decimal, prefix "a", other "max 10" gives "&lt;a:price&gt;decimal(max
        /// 10)&lt;/a:price&gt;".
        /// </summary>
        public virtual String GetXml(XmlQualifiedName elemQName, int indent, NamespaceManager nm)
        {
            String elemName =  elemQName.Name;
        
            if (elemQName.Namespace != "")
            {
                if (nm == null)
                    elemName = elemQName.Namespace + ":" + elemName; 
                else
                    elemName = nm.GetPrefix(elemQName.Namespace) + ":" + elemName;
            }

            String annotate;
            // Parentheses are added only when the note has visible text. A whitespace-only note is
            // appended unchanged.
            if (other.Trim().Length > 0)
                annotate = "(" +  other + ")";
            else 
                annotate = other;

            String itemType;
            if (type != null)
                itemType = type.Name;
            else 
                itemType = "<unknown>";

            String s = IndentUtils.GetIndentString(indent) + 
                "<" + elemName + ">" + itemType + annotate +  
                "</" + elemName + ">"; 
            return  s;
            }

        public virtual XmlQualifiedName GetContentType()
        {
            return type;
        }


        /// <summary>
        /// A leaf describes itself as a single non-collection, simple entry named after the parent
        /// element.
        /// </summary>
        public virtual List<GxNameType> GetContentDescription(XmlQualifiedName parentElement)
        {
            List<GxNameType> l = new List<GxNameType>();;
            l.Add(new GxNameType(parentElement, type, false, true));
            return l;
        }

        public virtual bool CanSimplify { get { return true; } }

        /// <summary>
        /// Same rendering as the overload above, but it uses this object's own element name instead
        /// of one supplied by the caller.
        /// </summary>
        public virtual String GetXml(int indent, NamespaceManager nm)
        {
            String elemName = element.Name;        
            if (element.Namespace != "")
            {
                if (nm == null)
                    elemName = element.Namespace + ":" + elemName;
                else
                    elemName = nm.GetPrefix(element.Namespace) + ":" + elemName;
            }

            String annotate;
            if (other.Trim().Length > 0)
                annotate = "(" + other + ")";
            else
                annotate = other;

            String itemType;
            if (type != null)
                itemType = type.Name;
            else
                itemType = "<unknown>";

            String s = IndentUtils.GetIndentString(indent) +
                "<" + elemName + ">" + itemType + annotate +
                "</" + elemName + ">";
            return s;
        }

        virtual public string Other
        {
            get { return other; }
            set { other = value; }
        }

        virtual public XmlQualifiedName BaseType
        {
            get { return baseType; }
            set { baseType = value; }
        }

        virtual public XmlQualifiedName Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Substitutes a placeholder name with no namespace when type is null, so ToString and
        /// Equals still work. The placeholder is not IsEmpty.
        /// </summary>
        public XmlQualifiedName QualifiedName
        {
            get
            {
                if (type != null)
                    return type;
                return new XmlQualifiedName("<unknown>");
            }
        }

        public String Annotation
        {
            get { return annotation; }
            set { annotation = value; }
        }


        /// <summary>
        /// Adds itself only when it is not already listed and has a non-empty name. Leaf types have
        /// nothing further to walk.
        /// </summary>
        public virtual void GetRelatedTypes(List<IGxXmlType> related)
        {
            if (!related.Contains(this))
            {
                if (!QualifiedName.IsEmpty)
                {
                    related.Add(this);
                }
            }
        }

        public virtual bool IsCollection
        {
            get { return false; }
        }

        public virtual bool3 IsCollectionItem
        {
            get { return isCollectionItem; }
            set { isCollectionItem = value; }
        }

        #endregion

        #region IExternalElement Members

        public virtual string Name
        {
            get { return type.Name; }
        }

        public virtual string Namespace
        {
            get { return type.Namespace; }
        }


        public virtual string CollectionItemName
        {
            get { return ""; }
        }

        public virtual List<IExternalElement> AllElements
        {
            get { return null; }
        }

        public virtual List<IExternalElement> Fields
        {
            get { return null; }
        }

        public virtual List<IExternalElement> Levels
        {
            get { return null; }
        }

        public virtual List<String> AllowedValues
        {
            get { return enumValues; }
        }

        public virtual SchemaDefinitionType SchemaType
        {
            get { return SchemaDefinitionType.XsdType; }
        }

        public virtual GxXmlType XmlType
        {
            get { return GxXmlType.SimpleType; }
        }

        

        /// <summary>
        /// A new GxType is built on every read from the base type. The result is null when there is
        /// no base, which GxElement uses to classify anonymous simple types.
        /// </summary>
        public GxType GxType
        {
            get
            {
                if(baseType != null && !baseType.IsEmpty)
                    return new GxType(baseType);
                return null;
            }

        }

        public string AccessType
        {
            get { return ""; }
        }

        public GxStructureComponentType StructureComponentType
        {
           get { return GxStructureComponentType.Level; }
        }
        #endregion
    }

    /// <summary>
    /// A type with child elements and attributes. Its children feed tree rendering, multi-line XML
    /// samples, content descriptions, the related-type walk and the Fields/Levels split.
    /// </summary>
    public class GxComplexType : GxSimpleType, IExternalElement
    {
        protected List<GxElement> elements;

        /// <summary>
        /// The implicit base constructor runs first and creates the attribute and enumeration
        /// lists; element is left unset.
        /// </summary>
        public GxComplexType(XmlQualifiedName t)
        {
            elements = new List<GxElement>();
            type = t;
        }


        /// <summary>
        /// Children are de-duplicated by qualified name using XmlQualifiedName equality (local name
        /// plus namespace); the first one added wins.
        /// </summary>
        virtual public void AddElement(GxElement el)
        {
            foreach (GxElement e in elements)
            {
                if (e.QualifiedName == el.QualifiedName)
                    return;
            }

            elements.Add(el);
        }

        /// <summary>
        /// Attributes are listed before elements. Each child node comes from the child's own
        /// GetTreeNode.
        /// </summary>
        public override TreeNode GetTreeNode()
        {
            TreeNode t;
            if (type != null)
                t = new TreeNode(QualifiedName.Name + " (" + type.ToString() + ")");
            else
                t = new TreeNode(QualifiedName.Name);

            foreach (GxSchemaAttribute att in attributes)
            {
                t.Nodes.Add(att.GetTreeNode());
            }

            foreach (GxElement el in elements)
            {
                t.Nodes.Add(el.GetTreeNode());
            }

            t.Tag = this;
            return t;
        }


        /// <summary>
        /// Used by GxElement for anonymous complex types: children are attached directly to the
        /// element's node instead of a separate type node.
        /// </summary>
        public override TreeNode GetTreeNode(TreeNode n)
        {
            foreach (GxSchemaAttribute att in attributes)
            {
                n.Nodes.Add(att.GetTreeNode());
            }

            foreach (GxElement el in elements)
            {
                n.Nodes.Add(el.GetTreeNode());
            }

            n.Tag = this;
            return n;
        }

        /// <summary>
        /// Multi-line sample: an opening tag with "name=type" attribute pairs, one line per child
        /// one indent deeper, then the closing tag. Example: order with attribute id:int and no
        /// children gives "&lt;order id=int &gt;", then "...OrderType...", then "&lt;/order&gt;".
        /// </summary>
        public override string GetXml(XmlQualifiedName elemQName, int indent, NamespaceManager nm)
        {
            String elemName = elemQName.Name;
            if (elemQName.Namespace != "")
            {
                if (nm == null)
                    elemName = elemQName.Namespace + ":" + elemName;
                else
                    elemName = nm.GetPrefix(elemQName.Namespace) + ":" + elemName;
            }

            String annotate = "";
            String annotateClose = "";

            String s =  IndentUtils.GetIndentString(indent) + "<" + elemName;
            foreach (GxSchemaAttribute att in attributes)
            {
                s = s + " " + att.GetXml(indent + 1, nm) + " ";
            }

            s = s + annotate  + ">" + System.Environment.NewLine;


            // A type with no children but a named type prints a placeholder line. With no children
            // and an empty name, only the opening and closing tags are written.
            if (elements.Count == 0 && type.Name != String.Empty)
            {
                s = s + IndentUtils.GetIndentString(indent + 1) + "..." + type.Name + "..." + System.Environment.NewLine;    
            }
            else
            {
                foreach (GxElement el in elements)
                {
                    // Each child is rendered under its own qualified name, and collection children
                    // come out twice (see GxElement.GetXml).
                    s = s + el.GetXml(el.QualifiedName, indent + 1, nm) + System.Environment.NewLine;
                }                
            }

            s = s + IndentUtils.GetIndentString(indent) + "</" + elemName + ">" + annotateClose;

            return s;
        }



        /// <summary>
        /// Uses the type's own qualified name as the element name.
        /// </summary>
        public override String GetXml(int indent, NamespaceManager nm)
        {
            return GetXml(type, indent, nm);
        }

        public override XmlQualifiedName GetContentType()
        {
            return type;
        }

        /// <summary>
        /// One entry per child element. A child whose content type is Empty (an anonymous type)
        /// gets a synthetic type name "Parent:Child" in the parent's namespace and is marked not
        /// simple. Example: child Line under {urn:a}Order becomes {urn:a}"Order:Line".
        /// </summary>
        public override List<GxNameType> GetContentDescription(XmlQualifiedName parentElement)
        {
            List<GxNameType> l =  new List<GxNameType>();
            XmlQualifiedName elemType;

            bool simple;
            foreach (GxElement el in elements)
            {

                if (el.GetContentType() == XmlQualifiedName.Empty)
                {
                    elemType = new XmlQualifiedName(parentElement.Name + ":" + el.QualifiedName.Name, parentElement.Namespace);
                    simple = false;
                }
                else
                {
                    elemType = el.GetContentType();
                    simple = true;
                }

                l.Add(new GxNameType(el.QualifiedName, elemType, el.IsCollection, simple));
            }
            return l;
        }

        /// <summary>
        /// The shared list serves as the visited set. The type adds itself if named and then
        /// recurses into each child not already present. Attributes are not walked.
        /// </summary>
        public override void GetRelatedTypes(List<IGxXmlType> related)
        {
            if (!related.Contains(this))
            {
                if (!QualifiedName.IsEmpty)
                {
                    related.Add(this);
                }
            }

            foreach (GxElement e in elements)
            {
                if (!related.Contains(e))
                {
                    e.GetRelatedTypes(related);
                }
            }
        }

        #region IExternalElement Members


        override public string Name
        {
            get { return type.Name; }
        }

        override public string Namespace
        {
            get { return type.Namespace; }
        }

        /// <summary>
        /// A new list on each read: attributes first, then elements.
        /// </summary>
        override public List<IExternalElement> AllElements
        {
            get
            {
                List<IExternalElement> l = new List<IExternalElement>();
                foreach (GxSchemaAttribute e in attributes)
                    l.Add(e);

                 foreach (GxElement e in elements)
                    l.Add(e);
                
               return l;
            }
        }

        /// <summary>
        /// Elements that have a GxType come first, then attributes. Every attribute qualifies,
        /// because GxSchemaAttribute.GxType always builds a new object.
        /// </summary>
        override public List<IExternalElement> Fields
        {
            get
            {
                List<IExternalElement> l = new List<IExternalElement>();

                foreach (GxElement e in elements)
                {
                    GxElement el = e as GxElement;
                    if (el != null && el.GxType != null)
                        l.Add(el);
                }

                foreach (GxSchemaAttribute a in attributes)
                {
                    GxSchemaAttribute att = a as GxSchemaAttribute;
                    if (att != null && att.GxType != null)
                        l.Add(att);
                }

                return l;
            }
        }

        /// <summary>
        /// Elements without a GxType, that is, anonymous complex types or anonymous simple types
        /// with no base. These are exactly the elements that Fields leaves out.
        /// </summary>
        override public List<IExternalElement> Levels
        {
            get
            {
                List<IExternalElement> l = new List<IExternalElement>();

                foreach (GxElement e in elements)
                {
                    GxElement el = e as GxElement;
                    if (el != null && el.GxType == null)
                        l.Add(el);
                }

                return l;
            }
        }

        override public GxXmlType XmlType
        {
            get { return GxXmlType.ComplexType; }
        }

        #endregion
    }

    /// <summary>
    /// A named element bound to a model type. Most members forward to that type. The element adds
    /// collection handling and a GxType that is derived lazily.
    /// </summary>
    public class GxElement : IGxXmlType, IXmlSerializable, IExternalElement
    {
        #region IGxXmlType Members


        private XmlQualifiedName qualifiedName;
        private IGxXmlType type;
        /// <summary>
        /// Cache for the GxType property; a null result is recomputed on every read.
        /// </summary>
        private GxType gxType = null;

        private string annotation;
        private bool isCollection;
        private bool3 isCollectionItem = bool3.UNKNOWN;
        


        public GxElement(XmlQualifiedName qname, IGxXmlType t) 
        {
            qualifiedName = qname;
            type = t;
            gxType = null;
        }

        public XmlQualifiedName QualifiedName
        {
            get { return qualifiedName; }
        }

        /// <summary>
        /// The class name prefix keeps an element distinct from a type with the same qualified name
        /// in shared lists.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().ToString() + " " + QualifiedName.ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (ToString() == obj.ToString())
                return true;
            return false;
        }

        public TreeNode GetTreeNode(TreeNode n)
        {
            return GetTreeNode();
        }

        /// <summary>
        /// Builds a type descriptor such as "Numeric(10,2)". It is wrapped as "collection(...)" for
        /// repeated elements, and stays empty when GxType is null.
        /// </summary>
        public TreeNode GetTreeNode()
        {
            TreeNode t;
            String cond = "";
            GxType el = this.GxType;

            if (el != null)
            {
                cond = el.Type;
                if (el.Length > 0)
                { cond = cond + "(" + gxType.Length; }
                if (el.Decimals > 0)
                { cond = cond + "," + gxType.Decimals; }
                if (el.Length > 0)
                { cond = cond + ")"; }
                if (this.IsCollection)
                { cond = "collection(" + cond + ")"; }
            }


            // An anonymous complex type shows its children directly under the element node. A
            // named complex type shows the full qualified type name, and other types show only the
            // local type name.
            if (type is GxComplexType)
            {
                if (type.QualifiedName.IsEmpty)
                {
                    t = new TreeNode(qualifiedName.Name + "  " + cond);
                    // The type's GetTreeNode(n) sets Tag to the type; the assignment below runs
                    // afterwards and resets Tag to this element.
                    t = type.GetTreeNode(t);
                }
                else
                    t = new TreeNode(qualifiedName.Name + ": " + type.QualifiedName.ToString() + " --> " + cond);
            }
            else
                t = new TreeNode(qualifiedName.Name + ": " + type.QualifiedName.Name + " --> " + cond);
            t.Tag = this;
            return t;
        }

        public String GetXml(XmlQualifiedName elemQName, int indent, NamespaceManager nm)
        {
            String s = type.GetXml(elemQName, indent, nm);
            // A collection is shown as two copies of the same snippet to signal repetition.
            if (IsCollection)
                s = s + System.Environment.NewLine + s;

            return s;
        }

        public String GetXml(int indent, NamespaceManager nm)
        {
            // The element's own qualified name is passed down, so the type renders under the
            // element's tag rather than its type name.
            String s = type.GetXml(qualifiedName, indent, nm);
            if (IsCollection)
                s = s + System.Environment.NewLine + s;

            return s;
        }

        public XmlQualifiedName GetContentType()
        {
            return type.GetContentType();
        }

        /// <summary>
        /// Fields and Levels are both null exactly when the type is not a GxComplexType. In that
        /// case there is one entry. Otherwise the complex type describes its children under the
        /// parent's name.
        /// </summary>
        public List<GxNameType> GetContentDescription(XmlQualifiedName parentElement)
        {
            List<GxNameType> l = new List<GxNameType>();
            if (this.Fields == null && this.Levels == null)
                l.Add(new GxNameType(parentElement, type.GetContentType(), this.IsCollection, true));
            else
                l = type.GetContentDescription(parentElement);

            return l;
        }

        /// <summary>
        /// Returns false only when there is more than one field and one of them reports
        /// GxXmlType.ComplexType. No fields or a single field allows simplification.
        /// </summary>
        public bool CanSimplify
        {
            get
            {
                if (this.Fields == null)
                    return true;
                if (this.Fields.Count > 1)
                {
                    foreach (IExternalElement f in this.Fields)
                    {
                        if(f.XmlType == GxXmlType.ComplexType)
                            return false;
                    }
                }
                return true;
            } 
        }

        /// <summary>
        /// It is the element's type, not the element, that is added. Ref types are excluded because
        /// GxRefElement adds its target instead. Recursion into the type still happens when the
        /// type has an empty name.
        /// </summary>
        public void GetRelatedTypes(List<IGxXmlType> related)
        {
            if (!related.Contains(type))
            {
                if (IsCollection)
                {
                    // Marks the shared type object, so every other element that uses the same type
                    // instance sees it as a collection item too.
                    type.IsCollectionItem = bool3.TRUE;
                }
                if (!type.QualifiedName.IsEmpty && !(type is GxRefElement))
                {
                    related.Add(type);
                }

                type.GetRelatedTypes(related);
            }
        }

        
        public String Annotation
        {
            get { return annotation; }
            set {annotation = value; }
        }

        virtual public String Name
        {
            get { return qualifiedName.Name; }
        }

        virtual public String Namespace
        {
            get { return qualifiedName.Namespace; }
        }

        virtual public bool IsCollection
        {
            get { return isCollection; }
            set { isCollection = value; }
        }

        virtual public bool3 IsCollectionItem
        {
            get { return isCollectionItem; }
            set { isCollectionItem = value; }
        }

        public List<IExternalElement> AllElements
        {
            get
            {
                GxComplexType gt = type as GxComplexType;
                if(gt != null)
                    return gt.AllElements;

                return null;
            }
        }

        virtual public List<IExternalElement> Fields
        {
            get
            {
                GxComplexType gt = type as GxComplexType;

                if (gt != null)
                    return gt.Fields;

                return null;
            }

        }

        virtual public List<IExternalElement> Levels
        {
            get
            {
                GxComplexType gt = type as GxComplexType;
                if (gt != null)
                    return gt.Levels;

                return null;
            }

        }

        virtual public List<String> AllowedValues
        {
            get { return null; }
        }

        /// <summary>
        /// Named complex types map by their name. Anonymous complex types yield null. Anonymous
        /// simple types use their base-derived GxType, which may be null. Any other type maps by
        /// its name. The setter overrides the cached value.
        /// </summary>
        virtual public GxType GxType
        {
            get
            {
                if (gxType == null)
                {
                    if (type is GxComplexType)
                    {
                        if (type.QualifiedName.IsEmpty)
                            gxType = null;
                        else
                            gxType = new GxType(type.QualifiedName);
                    }
                    else
                    {
                        GxSimpleType gst = type as GxSimpleType;

                        if (gst != null && type.QualifiedName.IsEmpty)
                            gxType = gst.GxType;
                        else
                            gxType = new GxType(type.QualifiedName);
                    }
                }
                return gxType;
            }
            set { gxType = value; }
        }

        public string AccessType
        {
            get
            {
                return "get";
            }
        }

        public GxXmlType XmlType
        {
            get { return GxXmlType.Element; }
        }

        public virtual SchemaDefinitionType SchemaType
        {
            get { return SchemaDefinitionType.XsdElement; }
        }

        /// <summary>
        /// Mirrors the Fields/Levels split of GxComplexType: no GxType means Level.
        /// </summary>
        public GxStructureComponentType StructureComponentType
        {				
            get
                { 

                if(this.GxType == null)
                    return GxStructureComponentType.Level; 
                return GxStructureComponentType.Field; 
                }
        }
        #endregion
    }

    /// <summary>
    /// Stands in for an element declared with ref. Rendering and the related-type walk go to the
    /// referenced item, while the name and tree node show the reference name.
    /// </summary>
    public class GxRefElement : IGxXmlType, IXmlSerializable
    {
        // Consumer declared as element ref, not explicitly declared.
        private XmlQualifiedName elementName;
        private IGxXmlType referencedElement;

        protected string annotation;

        public GxRefElement(XmlQualifiedName refName, IGxXmlType refElement)
        {
            elementName = refName;
            referencedElement = refElement;
        }

        public XmlQualifiedName QualifiedName
        {
            get { return elementName; }
        }

        /// <summary>
        /// Only the qualified name is used, with no class prefix, so equality matches any object
        /// whose ToString gives the same text.
        /// </summary>
        public override string ToString()
        {
            return elementName.ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (ToString() == obj.ToString())
                return true;
            return false;
        }

        public TreeNode GetTreeNode(TreeNode n)
        {
            return GetTreeNode();
        }

        public TreeNode GetTreeNode()
        {

            TreeNode t = new TreeNode(elementName.ToString());
            t.Tag = this;
            return t;
        }

        /// <summary>
        /// The reference name is returned as the content type, not the target's type.
        /// </summary>
        public XmlQualifiedName GetContentType()
        {
            return elementName;
        }

        public List<GxNameType> GetContentDescription(XmlQualifiedName parentElement)
        {
            List<GxNameType> l = new List<GxNameType>();
            l.Add(new GxNameType(elementName, elementName, false, true));
            return l;
        }

        public bool CanSimplify { get { return true; } }

        /// <summary>
        /// Adds the referenced item rather than itself and, for a GxElement target, walks that
        /// element's type. A null target contributes nothing.
        /// </summary>
        public void GetRelatedTypes(List<IGxXmlType> related)
        {
            if (referencedElement != null && !related.Contains(referencedElement))
            {
                related.Add(referencedElement);
                GxElement el = referencedElement as GxElement;
                if (el != null) el.GetRelatedTypes(related);
            }
        }
   
        public String Annotation
        {
            get { return annotation; }
            set { annotation = value; }
        }
        #region IXmlSerializable Members

        public bool IsCollection
        {
            get { return false; }
        }

        /// <summary>
        /// Always FALSE; assignments are ignored.
        /// </summary>
        public virtual bool3 IsCollectionItem
        {
            get { return bool3.FALSE; }
            set { }
        }

        /// <summary>
        /// The supplied element name is ignored; the target renders under its own name.
        /// </summary>
        public String GetXml(XmlQualifiedName elemQName, int indent, NamespaceManager nm)
        {
            return GetXml(indent, nm);
       }

        // Punch through for referenced element.
        public String GetXml(int indent, NamespaceManager nm)      
        {          
            return referencedElement.GetXml(indent, nm);       
        }
        #endregion

        #region IExternalElement Members

        public virtual SchemaDefinitionType SchemaType
        {
            get { return SchemaDefinitionType.XsdElement; }
        }

        #endregion
    }

    /// <summary>
    /// An attribute with a qualified name and a type name. It renders inline as name=type and
    /// always counts as a Field.
    /// </summary>
    public class GxSchemaAttribute : IGxXmlType, IXmlSerializable, IExternalElement
    {
        XmlQualifiedName qualifiedName;
        XmlQualifiedName type;

        private string annotation;
        private bool3 isCollectionItem = bool3.UNKNOWN;

        public GxSchemaAttribute(XmlQualifiedName qname, XmlQualifiedName t)
        {
            qualifiedName = qname;
            type = t;
            annotation="";
        }
        /// <summary>
        /// Local names only: no prefix, no indentation and no namespace. The output is meant to be
        /// placed inside an opening tag by GxComplexType.GetXml.
        /// </summary>
        public String GetXml(int indent, NamespaceManager nm)
        {
            return qualifiedName.Name + "=" + type.Name;
         }

        public String GetXml(XmlQualifiedName qn, int indent, NamespaceManager nm)
        { 
            return GetXml(indent, nm);
        }

        public TreeNode GetTreeNode()
        {
            return new TreeNode(qualifiedName.Name + " " + type.Name);
        }

        public TreeNode GetTreeNode(TreeNode n)
        {
            return GetTreeNode();
        }

        public XmlQualifiedName QualifiedName
        {
            get { return qualifiedName; }
        }

        public XmlQualifiedName GetContentType()
        {
            return type;
        }


        /// <summary>
        /// One simple, non-collection entry named after the parent element.
        /// </summary>
        public virtual List<GxNameType> GetContentDescription(XmlQualifiedName parentElement)
        {
            List<GxNameType> l = new List<GxNameType>(); ;
            l.Add(new GxNameType(parentElement, type, false, true));
            return l;
        }

        public bool CanSimplify { get { return true; } }

        /// <summary>
        /// Appends itself without checking for an existing entry.
        /// </summary>
        public void GetRelatedTypes(List<IGxXmlType> related)
        {
            related.Add(this);
        }

        public String Annotation
        {
            get { return annotation; }
            set { annotation = value; }
        }
        #region IExternalElement Members

        virtual public bool IsCollection
        {
            get { return false; }
        }

        virtual public bool3 IsCollectionItem
        {
            get { return isCollectionItem; }
            set { isCollectionItem = value; }
        }

        /// <summary>
        /// Never null: a new GxType is built from the attribute's type on each read.
        /// </summary>
        virtual public GxType GxType
        {
            get { return new GxType(type); }
        }

        public string AccessType
        {
            get
            {
                return "get";
            }
        }

        public GxXmlType XmlType
        {
            get { return GxXmlType.Attribute; }
        }

        public SchemaDefinitionType SchemaType
        {
            get { return SchemaDefinitionType.XsdType; }
        }

        virtual public List<IExternalElement> AllElements { get { return null; } }

        public List<IExternalElement> Fields
        {
            get { return null; }
        }

        public List<IExternalElement> Levels
        {
            get { return null; }
        }

        virtual public List<String> AllowedValues
        {
            get { return null; }
        }

        public GxStructureComponentType StructureComponentType
        {
            get { return GxStructureComponentType.Field; }
        }


        virtual public String Name
        {
            get { return qualifiedName.Name; }
        }

        virtual public String Namespace
        {
            get { return qualifiedName.Namespace; }
        }

        #endregion
    }
}
