/*
 * Represents one node in a pattern instance tree. Each node pairs a specification type with an
 * attribute bag, an ordered child list and a set of generated objects, and keeps links to its
 * parent and its owning part. Attribute changes are passed to the owning part as change commands,
 * and a cached key value is dropped on each change. XML serialization walks the attributes, then
 * the children, then the generated objects, and sets flags while it runs. Cloning is an in-memory
 * XML round trip, and XPath-style paths are built by walking up through the parents.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Specification;
using System.Xml;
using System.IO;
using Jalnora.Common.Diagnostics;
using Jalnora.Packages.Patterns.ProgressIndicator;
using Jalnora.Packages.Patterns.Custom;
using System.Xml.XPath;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Packages.Patterns.Objects
{
    public class PatternInstanceElement : IPatternXPathNavigable
    {
        #region Fields

        public const string IS_SERIALIZATION_PROPNAME = "PatternInstanceElementIsSerializing";

        private readonly string m_Name;
        private readonly PatternBasePart m_Part;
        private readonly SpecificationType m_Specification;
        private PatternInstanceElement m_Parent;
        private PatternInstanceElementAttributes m_AttributeValues;
        private PatternInstanceElementChildren m_Children;
        private PatternInstanceElementObjects m_GeneratedObjects;
        /// <summary>
        /// Weak cache of the key attribute's value read by KeyValue. It is cleared when any
        /// attribute changes and after FromXml, and a collected target just causes a re-read.
        /// </summary>
        private WeakReference m_KeyValue;
        /// <summary>
        /// True only while ToXml runs and m_Deserializing only while FromXml runs; both are reset
        /// in finally blocks, so an exception does not leave them set.
        /// </summary>
        private bool m_Serializing;
        private bool m_Deserializing;

        #endregion

        #region Constructor

        public PatternInstanceElement(PatternBasePart part, string name, SpecificationType specification, PatternInstanceElement parent)
            : this(part, name, specification, parent, null)
        {
        }

        /// <summary>
        /// Generated objects are created before Initialize, which then builds the children and
        /// attribute collections; attFrom goes only to the attributes constructor.
        /// </summary>
        public PatternInstanceElement(PatternBasePart part, string name, SpecificationType specification, PatternInstanceElement parent, string attFrom)
        {
            this.m_Name = name;
            this.m_Part = part;
            this.m_Parent = parent;
            this.m_Specification = specification;
            m_Parent = parent;
            this.m_GeneratedObjects = new PatternInstanceElementObjects(this);
            this.Initialize(attFrom);
        }

        /// <summary>
        /// Replaces the child and attribute collections with new instances. Handlers are removed
        /// from the old ones first, so those old collections no longer raise change commands
        /// against this element.
        /// </summary>
        public void Initialize()
        {
            this.Initialize(null);
        }

        private void Initialize(string attFrom)
        {
            // When called from the constructor both fields are still null, so there is nothing to
            // unhook.
            if (this.m_Children != null)
            {
                this.m_Children.DataChanged -= this.Children_DataChanged;
            }
            if (this.m_AttributeValues != null)
            {
                this.m_AttributeValues.PropertyValueChanged -= this.AttributeValues_PropertyValueChanged;
            }
            this.m_Children = new PatternInstanceElementChildren(this);
            this.m_AttributeValues = new PatternInstanceElementAttributes(this, attFrom);
            this.m_AttributeValues.PropertyValueChanged += this.AttributeValues_PropertyValueChanged;
            this.m_Children.DataChanged += this.Children_DataChanged;
        }

        #endregion

        #region Public Properties

        public PatternBase Instance { get { return this.InstancePart.PatternInstance; } }
        public PatternBasePart InstancePart { get { return this.m_Part; } }
        public string Name { get { return this.m_Name; } }
        public string Type { get { return this.Specification.Name; } }

        internal PatternInstanceElementObjects Objects
        {
            get { return this.m_GeneratedObjects; }
        }

        public override string ToString()
        {
            return this.Caption;
        }

        /// <summary>
        /// Example: with CaptionFormat "{0} - {1}" and CaptionParameters "Name;Kind", each name is
        /// mapped to its property bag name and the values are formatted with the current culture.
        /// An empty result becomes "&lt;Name&gt;", a format without parameters is returned as is,
        /// and an empty format yields the element name.
        /// </summary>
        public string Caption
        {
            get
            {
                string fmt = this.Specification.CaptionFormat;
                string paramString = this.Specification.CaptionParameters;
                if (fmt != string.Empty)
                {
                    if (paramString != string.Empty)
                    {
                        string[] param = paramString.Split(';');
                        for (int i = 0; i < param.Length; i++)
                        {
                            param[i] = Attributes.AttributeNameToPropertyBagName(param[i]);
                        }
                        string cap = string.Format(System.Globalization.CultureInfo.CurrentCulture, fmt, Attributes.GetStringValues(param));
                        if (cap == string.Empty)
                            cap = string.Format("<{0}>", Name);
                        return cap;
                    }
                    else
                        return fmt;
                }
                else
                    return this.Name;
            }
        }

        public PatternInstanceElementChildren Children
        {
            get { return m_Children; }
        }

        public PatternInstanceElementAttributes Attributes
        {
            get { return m_AttributeValues; }
        }

        public SpecificationType Specification
        {
            get { return this.m_Specification; }
        }

        /// <summary>
        /// Looked up in the parent's specification by this element's name; it is null for the root.
        /// </summary>
        public SpecificationChildElement ChildSpecification
        {
            get { return (Parent != null) ? Parent.Specification.FindChildElement(Name) : null; }
        }

        public PatternInstanceElement Parent
        {
            get { return this.m_Parent; }
            internal set { this.m_Parent = value; }
        }

        /// <summary>
        /// Removes this element from its current parent if it is listed there, raises a
        /// change-parent command carrying the old and new parents, then appends it to the new
        /// parent's children. Both the current and the new parent must be non-null, since their
        /// Children are dereferenced.
        /// </summary>
        public void MoveElement(PatternInstanceElement newParent)
        {
            if (m_Parent.Children.Contains(this))
            {
                m_Parent.Children.RemoveElement(this);
            }
            PatternInstanceElement oldParent = this.m_Parent;
            this.m_Parent = newParent;

            this.InstancePart.OnInstanceChanged(new ChangeParentCommand(this, oldParent, newParent));

            m_Parent.Children.AddElement(this);
        }

        /// <summary>
        /// Returns null when the specification has no key attribute. Otherwise it returns the
        /// cached target or reads the attribute named by KeyAttributeName and caches it again. A
        /// null attribute value looks the same as a collected one, so that case is re-read on every
        /// call.
        /// </summary>
        internal object KeyValue
        {
            get
            {
                if (this.Specification.KeyAttribute == null)
                    return null;
                if (m_KeyValue != null)
                {
                    object keyValue = this.m_KeyValue.Target;
                    if (keyValue != null)
                        return keyValue;
                }
                object v = this.Attributes[this.Specification.KeyAttributeName];
                this.m_KeyValue = new WeakReference(v);
                return v;
            }
        }
        /// <summary>
        /// The text form comes from the key attribute's own formatting; without a key attribute it
        /// is the empty string.
        /// </summary>
        internal string KeyValueString
        {
            get
            {
                if (this.Specification.KeyAttribute != null)
                {
                    return this.Specification.KeyAttribute.GetValueString(this);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Position among the parent's children found by IndexOf, so it costs a scan of the
        /// siblings; the root reports 0.
        /// </summary>
        public int Index
        {
            get { return (Parent != null) ? Parent.Children.IndexOf(this) : 0; }
        }

        public int Depth
        {
            get { return (Parent != null) ? Parent.Depth + 1 : 0; }
        }

        /// <summary>
        /// Pre-order successor: the first child if there is one, otherwise the next sibling of this
        /// element or of the nearest ancestor that has one. Example: for root R with children B
        /// (child C) and D, the element after C is D, and after D it is null.
        /// </summary>
        public PatternInstanceElement GetNextElement()
        {
            if (Children.Count > 0)
                return Children[0];
            for (PatternInstanceElement p = this; p != null; p = p.Parent)
            {
                if (p.GetSibling() != null)
                    return p.GetSibling();
            }
            return null;
        }

        /// <summary>
        /// Uses Index, so the next sibling is found by position; the last child and the root both
        /// give null.
        /// </summary>
        private PatternInstanceElement GetSibling()
        {
            return (Parent != null && Parent.Children.Count > Index + 1) ? Parent.Children[Index + 1] : null;
        }
        #endregion

        #region Events

        /// <summary>
        /// Every attribute change becomes an undoable-style command on the owning part. The key
        /// cache is cleared afterwards so the next KeyValue or path read sees the new value.
        /// </summary>
        private void AttributeValues_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
        {
            this.InstancePart.OnInstanceChanged(new ChangeAttributeValueCommand(this, e.Name, e.OldValue, e.Value));
            this.m_KeyValue = null;
        }

        private void Children_DataChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Reordering needs a parent and either a child specification that allows multiple
        /// occurrences or a parent whose children type is Mixed.
        /// </summary>
        public bool CanBeReordered()
        {
            return Parent != null && ((ChildSpecification != null && ChildSpecification.Multiple) || Parent.Specification.ChildrenType == ChildrenType.Mixed);
        }

        public bool CanBeDeleted()
        {
            // Deletion needs a parent, a child specification marked Multiple or Optional, and the
            // specification's delete condition to hold for this element. The condition is only
            // evaluated when the first part is true.
            return Parent != null && ((ChildSpecification.Multiple || ChildSpecification.Optional) && ChildSpecification.CheckConditionCanDeleteIf(this));
        }

        #endregion

        #region Initialization

        /// <summary>
        /// The reference property, when named, receives the source object itself. Each Properties
        /// entry copies the source's property named by the entry's value into the attribute named
        /// by its key.
        /// </summary>
        internal void InitializeFrom(SpecificationTypeInitialization specInit, KBObject sourceObject)
        {
            if (!string.IsNullOrEmpty(specInit.ReferenceProperty))
            {
                this.Attributes[specInit.ReferenceProperty] = sourceObject;
            }
            foreach (KeyValuePair<string, string> item in specInit.Properties)
            {
                this.Attributes[item.Key] = sourceObject[item.Value];
            }
        }
        #endregion

        #region Serialization

        internal bool Serializing
        {
            get
            {
                return this.m_Serializing;
            }
        }
        internal bool Deserializing
        {
            get
            {
                return this.m_Deserializing;
            }
        }

        /// <summary>
        /// Uses a fresh default custom serialization helper for each call.
        /// </summary>
        public void ToXml(XmlElement element, SerializationFormat format)
        {
            this.ToXml(element, format, new PatternCustomSerialization());
        }

        internal void ToXml(XmlElement element, SerializationFormat format, IPatternCustomSerialization helper)
        {
            // Legacy is accepted here but not by FromXml, so that format can only be written.
            if (Array.IndexOf<SerializationFormat>(PatternInstanceElement.FORMATS_TO_XML, format) == -1)
                throw new PatternException(Resources.Messages.FormatInvalidSerializationFormat(format));

            if (helper == null) throw new ArgumentNullException("helper");

            this.m_Serializing = true;
            try
            {
                // The helper brackets the element's output. EndElement is not called if an inner
                // step throws, because the finally block only resets the flag.
                helper.BeginElement(this, element);

                this.m_AttributeValues.ToXml(element, format, helper);
                this.m_Children.ToXml(element, format, helper);
                this.m_GeneratedObjects.ToXml(element, format);

                helper.EndElement(this, element);
            }
            finally
            {
                this.m_Serializing = false;
            }
        }

        public void FromXml(XmlElement element, SerializationFormat format)
        {
            if (Array.IndexOf<SerializationFormat>(PatternInstanceElement.FORMATS_FROM_XML, format) == -1)
                throw new PatternException(Resources.Messages.FormatInvalidSerializationFormat(format));

            // The XML element's name must equal this element's name; otherwise the read is
            // rejected before any state changes.
            if (element.Name != this.Name)
                throw new PatternException(Resources.Messages.FormatDeserializationElementMismatch(element.Name, this.Name));

            this.m_Deserializing = true;
            try
            {
                this.m_AttributeValues.FromXml(element, format);
                this.m_Children.FromXml(element, format);
                this.m_GeneratedObjects.FromXml(element, format);
            }
            finally
            {
                // The key cache is dropped even on failure, since attributes may already have been
                // partly overwritten.
                this.m_KeyValue = null;
                this.m_Deserializing = false;
            }
        }

        /// <summary>
        /// Serializes in Internal format into a detached document, builds a new element with the
        /// same name and specification under the given parent's part, and reads the XML back into
        /// it. The constructor only sets Parent; this method does not add the clone to
        /// parent.Children.
        /// </summary>
        public PatternInstanceElement CreateClone(PatternInstanceElement parent)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement(this.Name);
            this.ToXml(node, SerializationFormat.Internal);
            PatternInstanceElement newElem = new PatternInstanceElement(parent.InstancePart, this.m_Name, this.m_Specification, parent);
            newElem.FromXml(node, SerializationFormat.Internal);
            return newElem;
        }

        /// <summary>
        /// Defaults to indented output.
        /// </summary>
        internal string ToXmlString(SerializationFormat format)
        {
            return this.ToXmlString(format, new XmlWriterSettings() { Indent = true });
        }

        internal string ToXmlString(SerializationFormat format, XmlWriterSettings settings)
        {
            using (StringWriter writer = new StringWriter())
            {
                this.ToXmlStream(writer, format, settings);
                return writer.ToString();
            }
        }

        /// <summary>
        /// The element is filled first and then appended as the document root. The using block
        /// disposes the XmlWriter, flushing it before ToXmlString reads the StringWriter.
        /// </summary>
        internal void ToXmlStream(TextWriter writer, SerializationFormat format, XmlWriterSettings settings)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement(this.Name);
            this.ToXml(node, format);
            doc.AppendChild(node);
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
            {
                doc.Save(xmlWriter);
            }
        }
        #endregion

        #region DataValidation

        /// <summary>
        /// Short-circuits: children are not validated when the attributes fail.
        /// </summary>
        internal bool ValidateData(OutputMessages output, IPatternValidator validator)
        {
            return Attributes.ValidateData(output, validator) && Children.ValidateData(output, validator);
        }
        #endregion

        #region References

        internal IEnumerable<EntityReference> GetReferences()
        {
            return this.GetReferences(null);
        }

        /// <summary>
        /// Lazily yields this element's property references first, then recurses into each child in
        /// order, which gives depth-first pre-order output. With a null callback no filter is
        /// passed to PropertyReferences.
        /// </summary>
        internal IEnumerable<EntityReference> GetReferences(Func<PatternInstanceElement, SpecificationAttribute, bool> isAttributeDefault)
        {
            Func<PatternInstanceElementAttributes, Property, bool> filter = null;
            // For a property that maps to a specification attribute, the filter is true only for a
            // reference-type attribute with a non-null value that the callback reports as default.
            // Properties with no matching attribute fall back to IsPropertyDefault.
            if (isAttributeDefault != null)
                filter = (e, p) => { SpecificationAttribute att = this.Specification.TryFindAttribute(this.Attributes.PropertyBagNameToAttributeName(p.Name)); return (att != null) ? (att.IsReferenceType() && p.Value != null) && isAttributeDefault(this, att) : e.IsPropertyDefault(p.Name); };
            foreach (EntityReference reference in PropertyReferences.GetReferences(this.Instance.Model, this.Instance.Key, this.Attributes, filter))
            {
                yield return reference;
            }
            foreach (PatternInstanceElement element in this.Children)
            {
                foreach (EntityReference reference in element.GetReferences(isAttributeDefault))
                {
                    yield return reference;
                }
            }
        }
        #endregion

        #region XPath Support

        public string Path
        {
            get
            {
                return BuildPath(true);
            }
        }
        public string InternalPath
        {
            get
            {
                return BuildPath(false);
            }
        }

        internal string BuildPath(bool useKeyValues)
        {
            List<string> parts = this.BuildPathList(useKeyValues);
            return "/" + string.Join("/", parts.ToArray());
        }

        internal List<string> BuildPathList(bool useKeyValues)
        {
            List<string> parts = new List<string>();
            string elemPath = this.Name;
            if (Parent != null)
            {
                parts.InsertRange(0, Parent.BuildPathList(useKeyValues)); //go up the hierarchy and construct parent path

                // Only children whose specification allows multiples get a predicate; single
                // children appear by name alone.
                if (this.ChildSpecification.Multiple)
                {
                    if (useKeyValues && this.KeyValue != null)
                    {
                        // The key text is turned into an XPath literal so quotes in the value do
                        // not break the predicate.
                        string value = Jalnora.Common.Helpers.Xml.XPathUtils.ToLiteral(this.KeyValueString);
                        elemPath += string.Format(System.Globalization.CultureInfo.InvariantCulture, "[@{0}={1}]", this.Specification.KeyAttribute.Name, value);
                    }
                    else
                    {
                        // Counts same-named siblings up to and including this element, giving a
                        // 0-based index that is written 1-based. Example: siblings Item, Other,
                        // Item (this) give i = 1 and the predicate "[2]".
                        int i = -1;
                        foreach (PatternInstanceElement item in Parent.Children)
                        {
                            if (item.Name == this.Name)
                                i++;
                            if (item == this)
                                break;
                        }
                        if (i >= 0)
                            elemPath += string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0}]", i + 1);
                    }
                }
            }
            parts.Add(elemPath);
            return parts;
        }

        /// <summary>
        /// Yields the direct children whose name matches the child specification's name, in child
        /// order.
        /// </summary>
        internal IEnumerable<PatternInstanceElement> SelectElements(SpecificationChildElement type)
        {
            foreach (PatternInstanceElement child in Children)
            {
                if (child.Name == type.Name)
                    yield return child;
            }
        }

        public IBaseCollection<PatternInstanceElement> SelectElements(string xpath)
        {
            return PatternInstanceXPathNavigator.SelectElements(this, xpath);
        }

        public PatternInstanceElement SelectSingleElement(string xpath)
        {
            return PatternInstanceXPathNavigator.SelectSingleElement(this, xpath);
        }

        public XPathNavigator CreateNavigator()
        {
            return new PatternInstanceXPathNavigator(this);
        }

        PatternDefinition IPatternXPathNavigable.Pattern
        {
            get { return this.Instance.Definition; }
        }

        KBModel IPatternXPathNavigable.Model
        {
            get { return this.Instance.Model; }
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Formats accepted by ToXml; FORMATS_FROM_XML below lacks Legacy.
        /// </summary>
        private static readonly SerializationFormat[] FORMATS_TO_XML = new SerializationFormat[] { 
            SerializationFormat.Clipboard,
            SerializationFormat.ImportExport,
            SerializationFormat.Internal,
            SerializationFormat.Legacy
        };

        private static readonly SerializationFormat[] FORMATS_FROM_XML = new SerializationFormat[] { 
            SerializationFormat.Clipboard,
            SerializationFormat.ImportExport,
            SerializationFormat.Internal
        };

        /// <summary>
        /// Maps a property bag back to its element only when the bag is a PropertyManager owned by
        /// a PatternInstanceElementAttributes; any other bag, including null, gives null.
        /// </summary>
        internal static PatternInstanceElement FromPropertyBag(IPropertyBag bag)
        {
            if (bag != null && bag is PropertyManager)
            {
                PatternInstanceElementAttributes res = ((PropertyManager)bag).Owner as PatternInstanceElementAttributes;
                if (res != null)
                {
                    return res.Element;
                }
            }
            return null;
        }
        #endregion
    }
}
