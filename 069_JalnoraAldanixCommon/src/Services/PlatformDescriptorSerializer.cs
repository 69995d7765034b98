/*
 * Converts PlatformDescriptor objects to and from XML whose root element is PlatformDescriptor in
 * the empty namespace. BaseWriter walks the object graph top-down and emits the Descriptions,
 * BasicProperties, VersionProperties, EnvironmentProperties, DataSourceProperties and VersionFile
 * children in that fixed order. BaseReader reverses this, accepting those children in any order
 * and matching element and attribute names by reference against strings it adds to the reader's
 * name table in InitIDs. PlatformDescriptorSerializer picks either a supplied reader and writer or
 * the base class ones, and XmlSerializerContract maps the PlatformDescriptor type key to the
 * top-level read and write methods and to serializer instances.
 */
namespace Jalnora.Aldanix.Common.Services
{
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.Xml;

    /// <summary>
    /// Serializer bound to exactly one root type. Serialize and Deserialize cast whatever writer or
    /// reader they receive to BaseWriter or BaseReader, so any object supplied through the
    /// constructors must derive from those nested classes, or the cast throws InvalidCastException
    /// at the first call.
    /// </summary>
    sealed class PlatformDescriptorSerializer : PlatformDescriptorSerializerBase
    {
        /// <summary>
        /// Optional reader and writer supplied by the caller; when either is null the matching
        /// Create method defers to the base class.
        /// </summary>
        private PlatformDescriptorReader _reader;
        private PlatformDescriptorWriter _writer;

        /// <summary>
        /// Leaves both fields null, so reading and writing both go through the base class
        /// factories. XmlSerializerContract builds its instances this way.
        /// </summary>
        public PlatformDescriptorSerializer()
        {
        }
        /// <summary>
        /// Supplies only a reader; writing still uses the base class writer.
        /// </summary>
        public PlatformDescriptorSerializer(PlatformDescriptorReader reader)
        {
            this._reader = reader;
        }
        /// <summary>
        /// Supplies only a writer; reading still uses the base class reader.
        /// </summary>
        public PlatformDescriptorSerializer(PlatformDescriptorWriter writer)
        {
            this._writer = writer;
        }
        /// <summary>
        /// Supplies both; either argument may be null, which then falls back to the base class for
        /// that direction alone.
        /// </summary>
        public PlatformDescriptorSerializer(PlatformDescriptorReader reader, PlatformDescriptorWriter writer)
        {
            this._reader = reader;
            this._writer = writer;
        }
        /// <summary>
        /// Returns the same stored reader on every call rather than a new one, so every
        /// deserialization through this serializer shares that object.
        /// </summary>
        protected override XmlSerializationReader CreateReader()
        {
            if (this._reader != null)
                return this._reader;
            else
                return base.CreateReader();
        }
        /// <summary>
        /// Same rule as CreateReader: a stored writer is reused for each call, otherwise the base
        /// class decides.
        /// </summary>
        protected override XmlSerializationWriter CreateWriter()
        {
            if (this._writer != null)
                return this._writer;
            else
                return base.CreateWriter();
        }
        /// <summary>
        /// IsStartElement moves the reader to content first, so leading whitespace, comments or an
        /// XML declaration do not stop the match. Only the local name PlatformDescriptor with an
        /// empty namespace URI returns true; the same name in any other namespace returns false.
        /// </summary>
        public override bool CanDeserialize(XmlReader xmlReader)
        {
            return xmlReader.IsStartElement("PlatformDescriptor", "");
        }

        /// <summary>
        /// Hands the object to the single top-level write entry; the object is cast to
        /// PlatformDescriptor only inside Write7_PlatformDescriptor, so a wrong type fails there
        /// rather than here.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer)
        {
            ((BaseWriter)writer).Write7_PlatformDescriptor(objectToSerialize);
        }

        /// <summary>
        /// Returns null when the document holds a nil PlatformDescriptor element or when Read7
        /// finds no element to read.
        /// </summary>
        protected override object Deserialize(XmlSerializationReader reader)
        {
            return ((BaseReader)reader).Read7_PlatformDescriptor();
        }
        /// <summary>
        /// Writes a PlatformDescriptor tree. Each WriteN method takes the element name and
        /// namespace, whether a null value should become a nil element, and whether an xsi:type
        /// attribute is needed; every call in this class passes needType as false, so no xsi:type
        /// is written.
        /// </summary>
        internal class BaseWriter : XmlSerializationWriter
        {
            /// <summary>
            /// Top-level entry: a null object still yields a document, made of a single
            /// PlatformDescriptor element marked xsi:nil, instead of an empty output.
            /// </summary>
            protected internal void Write7_PlatformDescriptor(object o)
            {
                // The document start must come before any element; with a null object only the nil
                // tag follows it.
                this.WriteStartDocument();
                if (o == null)
                {
                    this.WriteNullTagLiteral("PlatformDescriptor", "");
                    return;
                }
                // Prepares the writer's per-document object tracking before the root element is
                // written; each WriteStartElement that passes an object is paired with
                // WriteEndElement(o) for the same object below.
                this.TopLevelElement();
                // isNullable is true here, although a null object was already handled above, so
                // this call always writes a real element.
                this.Write6_PlatformDescriptor("PlatformDescriptor", "", ((PlatformDescriptor)o), true, false);
            }

            /// <summary>
            /// Writes one PlatformDescriptor element. A null object becomes a nil tag only when
            /// isNullable is true; otherwise nothing at all is written for it.
            /// </summary>
            void Write6_PlatformDescriptor(string n, string ns, PlatformDescriptor o, bool isNullable, bool needType)
            {
                if (o == null)
                {
                    if (isNullable) this.WriteNullTagLiteral(n, ns);
                    return;
                }
                // With needType false only the exact PlatformDescriptor type is accepted; an
                // instance of a derived class throws, because no xsi:type could be written to tell
                // a reader which type to build.
                if (!needType)
                {
                    System.Type t = o.GetType();
                    if (t != typeof(PlatformDescriptor))
                    {
                        throw this.CreateUnknownTypeException(o);
                    }
                }

                // Passing o starts the tracking that WriteEndElement(o) at the end of this method
                // closes.
                this.WriteStartElement(n, ns, o, false, null);
                if (needType) this.WriteXsiType("PlatformDescriptor", "");
                // A null list omits the Descriptions wrapper entirely, while an empty list writes
                // an empty wrapper. The reader turns both cases into an empty list, so null does
                // not survive a round trip.
                System.Collections.Generic.List<PlatformDescription> a_0 = ((System.Collections.Generic.List<PlatformDescription>)o.Descriptions);
                if (a_0 != null)
                {
                    this.WriteStartElement("Descriptions", "", null, false);
                    // Each item becomes a Description child; a null item is written as a nil
                    // Description because isNullable is true, and the reader adds it back as a
                    // null entry.
                    for (int ai = 0; ai < ((System.Collections.ICollection)a_0).Count; ai++)
                    {
                        this.Write2_PlatformDescription("Description", "", ((PlatformDescription)a_0[ai]), true, false);
                    }
                    this.WriteEndElement();
                }
                // isNullable is false here, so a null BasicProperties writes no element at all and
                // the reader leaves the property as the constructor set it.
                this.Write4_PlatformModelProperties("BasicProperties", "", ((Jalnora.Aldanix.Common.Services.PlatformModelProperties)o.BasicProperties), false, false);
                // Version, environment and data source lists share one layout: a wrapper named
                // after the property holding PlatformProperty children, with null items written as
                // nil elements.
                System.Collections.Generic.List<PlatformProperty> a_2 = ((System.Collections.Generic.List<PlatformProperty>)o.VersionProperties);
                if (a_2 != null)
                {
                    this.WriteStartElement("VersionProperties", "", null, false);
                    for (int ai = 0; ai < ((System.Collections.ICollection)a_2).Count; ai++)
                    {
                        this.Write5_PlatformProperty("PlatformProperty", "", ((PlatformProperty)a_2[ai]), true, false);
                    }
                    this.WriteEndElement();
                }
                // Same layout as VersionProperties, under an EnvironmentProperties wrapper.
                System.Collections.Generic.List<PlatformProperty> a_3 = ((System.Collections.Generic.List<PlatformProperty>)o.EnvironmentProperties);
                if (a_3 != null)
                {
                    this.WriteStartElement("EnvironmentProperties", "", null, false);
                    for (int ai = 0; ai < ((System.Collections.ICollection)a_3).Count; ai++)
                    {
                        this.Write5_PlatformProperty("PlatformProperty", "", ((PlatformProperty)a_3[ai]), true, false);
                    }
                    this.WriteEndElement();
                }
                // Same layout again under DataSourceProperties; this is the last list before
                // VersionFile.
                System.Collections.Generic.List<PlatformProperty> a_6 = ((System.Collections.Generic.List<PlatformProperty>)o.DataSourceProperties);
                if (a_6 != null)
                {
                    this.WriteStartElement("DataSourceProperties", "", null, false);
                    for (int ai = 0; ai < ((System.Collections.ICollection)a_6).Count; ai++)
                    {
                        this.Write5_PlatformProperty("PlatformProperty", "", ((PlatformProperty)a_6[ai]), true, false);
                    }
                    this.WriteEndElement();
                }
                // WriteElementString writes nothing for a null string, so VersionFile is omitted
                // when unset, and the reader then leaves the property at its default.
                this.WriteElementString("VersionFile", "", ((string)o.VersionFile));
                // Closes the root PlatformDescriptor element and releases the tracking started for
                // o.
                this.WriteEndElement(o);
            }
            /// <summary>
            /// Writes one property as an element carrying name and value attributes plus an
            /// optional ExtraValues list, for example a PlatformProperty element with name="a" and
            /// value="1" and an ExtraValues child holding string elements.
            /// </summary>
            void Write5_PlatformProperty(string n, string ns, PlatformProperty o, bool isNullable, bool needType)
            {
                if (o == null)
                {
                    if (isNullable) this.WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType)
                {
                    System.Type t = o.GetType();
                    if (t != typeof(PlatformProperty))
                    {
                        throw this.CreateUnknownTypeException(o);
                    }
                }

                // Attributes have to be written right after the start element and before any child
                // element, so name and value come first.
                this.WriteStartElement(n, ns, o, false, null);
                if (needType) this.WriteXsiType("PlatformProperty", "");
                // WriteAttribute skips null values, so an unset Name or Value leaves its attribute
                // out, and the reader then keeps whatever the constructor assigned.
                this.WriteAttribute("name", "", ((string)o.Name));
                this.WriteAttribute("value", "", ((string)o.Value));
                // A null ExtraValues omits the wrapper; an empty list writes an empty ExtraValues
                // element, which reads back as an empty list.
                System.Collections.Generic.List<string> a_2 = ((System.Collections.Generic.List<string>)o.ExtraValues);
                if (a_2 != null)
                {
                    this.WriteStartElement("ExtraValues", "", null, false);
                    for (int ai = 0; ai < ((System.Collections.ICollection)a_2).Count; ai++)
                    {
                        // Each entry becomes a string element; a null entry is written as a nil
                        // string element so it reads back as null rather than as an empty string.
                        this.WriteNullableStringLiteral("string", "", ((string)a_2[ai]));
                    }
                    this.WriteEndElement();
                }
                this.WriteEndElement(o);
            }
            /// <summary>
            /// Writes four integer fields as child elements in a fixed order. Nothing here is
            /// conditional, so a non-null PlatformModelProperties always produces all four
            /// children, even when they hold zero.
            /// </summary>
            void Write4_PlatformModelProperties(string n, string ns, PlatformModelProperties o, bool isNullable, bool needType)
            {
                if (o == null)
                {
                    if (isNullable) this.WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType)
                {
                    System.Type t = o.GetType();
                        if (t != typeof(PlatformModelProperties))
                    {
                        throw this.CreateUnknownTypeException(o);
                    }
                }

                this.WriteStartElement(n, ns, o, false, null);
                if (needType) this.WriteXsiType("PlatformModelProperties", "");
                // Each value is cast to int and formatted with XmlConvert, which uses invariant
                // formatting, so for example 30 becomes the text 30 and -1 becomes -1 regardless
                // of the current culture.
                this.WriteElementStringRaw("GeneratorType", "", System.Xml.XmlConvert.ToString(((int)o.GeneratorType)));
                this.WriteElementStringRaw("SignificantAttributeNameLength", "", System.Xml.XmlConvert.ToString(((int)o.SignificantAttributeNameLength)));
                this.WriteElementStringRaw("SignificantTableNameLength", "", System.Xml.XmlConvert.ToString(((int)o.SignificantTableNameLength)));
                this.WriteElementStringRaw("DbmsType", "", System.Xml.XmlConvert.ToString(((int)o.DbmsType)));
                this.WriteEndElement(o);
            }

            /// <summary>
            /// Writes a localized text as an element whose culture attribute selects the language
            /// and whose text content holds the string.
            /// </summary>
            void Write2_PlatformDescription(string n, string ns, PlatformDescription o, bool isNullable, bool needType)
            {
                if (o == null)
                {
                    if (isNullable) this.WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType)
                {
                    System.Type t = o.GetType();
                    if (t != typeof(PlatformDescription))
                    {
                        throw this.CreateUnknownTypeException(o);
                    }
                }

                this.WriteStartElement(n, ns, o, false, null);
                if (needType) this.WriteXsiType("PlatformDescription", "");
                // A null Culture drops the attribute, since WriteAttribute skips null values.
                this.WriteAttribute("culture", "", ((string)o.Culture));
                // A null Text leaves the element without content; the reader then skips the empty
                // element and leaves Text as the constructor set it.
                if (o.Text != null)
                {
                    this.WriteValue(((string)o.Text));
                }
                this.WriteEndElement(o);
            }

            /// <summary>
            /// No callbacks are registered, so no type is handled through a callback during
            /// writing.
            /// </summary>
            protected override void InitCallbacks()
            {
            }
        }

        /// <summary>
        /// Reads a PlatformDescriptor tree. Names are compared with reference equality against the
        /// strings stored in the id fields, which works only because InitIDs adds them to the same
        /// name table the XML reader uses to atomize the names it reports.
        /// </summary>
        internal class BaseReader : XmlSerializationReader
        {
            /// <summary>
            /// Atomized element and attribute names; each one is filled in InitIDs before any Read
            /// method runs and is used only in reference comparisons.
            /// </summary>
            string id12_value;
            string id10_VersionFile;
            string id13_ExtraValues;
            string id18_SignificantTableNameLength;
            /// <summary>
            /// Atomized empty string, used as the namespace URI in every comparison, so only names
            /// with no namespace match.
            /// </summary>
            string id2_Item;
            string id19_DbmsType;
            string id6_VersionProperties;
            string id21_culture;
            string id11_name;
            string id17_SignificantAttributeNameLength;
            string id1_PlatformDescriptor;
            string id7_PlatformProperty;
            string id5_BasicProperties;
            string id4_Description;
            string id3_Descriptions;
            string id8_EnvironmentProperties;
            string id20_PlatformDescription;
            string id9_DataSourceProperties;
            string id16_GeneratorType;
            string id14_string;
            string id15_PlatformModelProperties;

            /// <summary>
            /// Top-level entry. Returns the parsed object, null for a nil root, or null after
            /// handing a non-element node to UnknownNode.
            /// </summary>
            protected internal object Read7_PlatformDescriptor()
            {
                object o = null;
                // Skips whitespace, comments and processing instructions so the check below sees
                // the first real node.
                Reader.MoveToContent();
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Any other root element name or namespace throws at once instead of being
                    // skipped, so a document with a wrong root cannot produce an empty result.
                    if (((object)Reader.LocalName == (object)id1_PlatformDescriptor) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    { o = Read6_PlatformDescriptor(true, true); }
                    else
                        throw CreateUnknownNodeException();
                }
                else
                    UnknownNode(null, ":PlatformDescriptor");
                // o stays null on the UnknownNode path above, so callers must expect null as well
                // as a PlatformDescriptor.
                return (object)o;
            }

            /// <summary>
            /// Reads one PlatformDescriptor element. When checkType is true an xsi:type attribute
            /// must be absent or name PlatformDescriptor in the empty namespace; when isNullable is
            /// true an xsi:nil element yields null.
            /// </summary>
            protected virtual PlatformDescriptor Read6_PlatformDescriptor(bool isNullable, bool checkType)
            {
                // The xsi:type is taken before ReadNull runs, so the type check below still
                // applies to a nil element.
                System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
                bool isNull = false;
                // ReadNull returns true only for an element marked xsi:nil.
                if (isNullable) isNull = this.ReadNull();
                if (checkType)
                {
                    // Absent xsi:type is accepted; any other named type throws, even a type that
                    // would otherwise be valid.
                    if (((System.Xml.XmlQualifiedName)xsiType == (System.Xml.XmlQualifiedName)null) || (((object)xsiType.Name == (object)id1_PlatformDescriptor) && ((object)xsiType.Namespace == (object)id2_Item))) { }
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
                // Returning here happens only after the type check, so a nil element with a
                // foreign xsi:type still throws.
                if (isNull) return null;
                PlatformDescriptor o = new PlatformDescriptor();
                // The four lists are created up front whenever the constructor leaves them null,
                // so an element missing one of its collections reads back with an empty list
                // rather than null.
                if (((System.Collections.Generic.List<PlatformDescription>)o.Descriptions) == null)
                {
                    o.Descriptions = new System.Collections.Generic.List<PlatformDescription>();
                }
                if (((System.Collections.Generic.List<PlatformProperty>)o.VersionProperties) == null)
                {
                    o.VersionProperties = new System.Collections.Generic.List<PlatformProperty>();
                }
                if (((System.Collections.Generic.List<PlatformProperty>)o.EnvironmentProperties) == null)
                {
                    o.EnvironmentProperties = new System.Collections.Generic.List<PlatformProperty>();
                }
                if (((System.Collections.Generic.List<PlatformProperty>)o.DataSourceProperties) == null)
                {
                    o.DataSourceProperties = new System.Collections.Generic.List<PlatformProperty>();
                }
                // Tracks which single-valued children have been read; only slots 1
                // (BasicProperties) and 5 (VersionFile) are ever set in this method.
                bool[] paramsRead = new bool[6];
                // Every attribute other than a namespace declaration goes to UnknownNode, since
                // the root element defines no attributes of its own.
                while (Reader.MoveToNextAttribute())
                {
                    if (!IsXmlnsAttribute(Reader.Name))
                    { UnknownNode((object)o); }
                }
                Reader.MoveToElement();
                // A self-closing PlatformDescriptor element returns the object with its four empty
                // lists and no other properties set.
                if (Reader.IsEmptyElement)
                {
                    Reader.Skip();
                    return o;
                }
                // Consumes the start tag so the loop begins on the first child node.
                Reader.ReadStartElement();
                Reader.MoveToContent();
                // whileIterations and readerCount feed CheckReaderCount at the end of each pass,
                // which guards the loop against a reader that stops advancing.
                int whileIterations2 = 0;
                int readerCount2 = this.ReaderCount;
                // Children may come in any order. The loop ends at the closing tag or at the end
                // of input; in the second case ReadEndElement below then fails.
                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                {
                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        // A Descriptions wrapper may appear more than once; its items are appended
                        // to the same list, so two wrappers holding 2 and 3 items give 5
                        // descriptions.
                        if (((object)Reader.LocalName == (object)id3_Descriptions) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            // A nil Descriptions wrapper is consumed and the list keeps its
                            // current contents.
                            if (!(ReadNull()))
                            {
                                if (((System.Collections.Generic.List<PlatformDescription>)o.Descriptions) == null)
                                {
                                    o.Descriptions = new System.Collections.Generic.List<PlatformDescription>();
                                }
                                System.Collections.Generic.List<PlatformDescription> a_0 = ((System.Collections.Generic.List<PlatformDescription>)o.Descriptions);
                                // An empty wrapper adds nothing, which matches what the writer
                                // emits for an empty list.
                                if (Reader.IsEmptyElement) Reader.Skip();
                                else
                                {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations0 = 0;
                                    int readerCount0 = this.ReaderCount;
                                    while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                    {
                                        if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                        {
                                            // Inside the wrapper only Description elements are
                                            // collected; any other node goes to UnknownNode with
                                            // the expected name.
                                            if (((object)Reader.LocalName == (object)id4_Description) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                            {
                                                // Items are read with isNullable true, so a nil
                                                // Description adds a null entry, matching the
                                                // writer.
                                                if (a_0 == null) Reader.Skip();
                                                else a_0.Add(Read2_PlatformDescription(true, true));
                                            }
                                            else
                                                UnknownNode(null, ":Description");
                                        }
                                        else
                                            UnknownNode(null, ":Description");
                                        Reader.MoveToContent();
                                        // Runs once per inner pass so a child that fails to move
                                        // the reader cannot loop forever.
                                        CheckReaderCount(ref whileIterations0, ref readerCount0);
                                    }
                                    // Consumes the closing Descriptions tag so the outer loop
                                    // continues with the next sibling.
                                    ReadEndElement();
                                }
                            }
                        }
                        else if ((!paramsRead[1]) && ((object)Reader.LocalName == (object)id5_BasicProperties) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            // Only the first BasicProperties element is read. isNullable is false,
                            // so xsi:nil is not honored here; a second BasicProperties element
                            // fails the paramsRead test and goes to UnknownNode.
                            o.BasicProperties = Read4_PlatformModelProperties(false, true);
                            paramsRead[1] = true;
                        }
                        else if (((object)Reader.LocalName == (object)id6_VersionProperties) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            // VersionProperties follows the same rules as Descriptions: a nil
                            // wrapper is skipped, repeated wrappers append to one list, and nil
                            // items become null entries.
                            if (!(ReadNull()))
                            {
                                if (((System.Collections.Generic.List<PlatformProperty>)o.VersionProperties) == null)
                                {
                                    o.VersionProperties = new System.Collections.Generic.List<PlatformProperty>();
                                }
                                System.Collections.Generic.List<PlatformProperty> a_2 = ((System.Collections.Generic.List<PlatformProperty>)o.VersionProperties);
                                if (Reader.IsEmptyElement) Reader.Skip();
                                else
                                {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations6 = 0;
                                    int readerCount6 = this.ReaderCount;
                                    while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                    {
                                        if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                        {
                                            // Only PlatformProperty children are collected; Read5
                                            // is called with isNullable true.
                                            if (((object)Reader.LocalName == (object)id7_PlatformProperty) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                            {
                                                if (a_2 == null) Reader.Skip();
                                                else a_2.Add(Read5_PlatformProperty(true, true));
                                            }
                                            else
                                                UnknownNode(null, ":PlatformProperty");
                                        }
                                        else
                                            UnknownNode(null, ":PlatformProperty");
                                        Reader.MoveToContent();
                                        CheckReaderCount(ref whileIterations6, ref readerCount6);
                                    }
                                    ReadEndElement();
                                }
                            }
                        }
                        else if (((object)Reader.LocalName == (object)id8_EnvironmentProperties) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            // EnvironmentProperties uses the identical wrapper and item rules as
                            // VersionProperties.
                            if (!(ReadNull()))
                            {
                                if (((System.Collections.Generic.List<PlatformProperty>)o.EnvironmentProperties) == null)
                                {
                                    o.EnvironmentProperties = new System.Collections.Generic.List<PlatformProperty>();
                                }
                                System.Collections.Generic.List<PlatformProperty> a_3 = ((System.Collections.Generic.List<PlatformProperty>)o.EnvironmentProperties);
                                if (Reader.IsEmptyElement) Reader.Skip();
                                else
                                {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations8 = 0;
                                    int readerCount8 = this.ReaderCount;
                                    while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                    {
                                        if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                        {
                                            if (((object)Reader.LocalName == (object)id7_PlatformProperty) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                            {
                                                if (a_3 == null) Reader.Skip();
                                                else a_3.Add(Read5_PlatformProperty(true, true));
                                            }
                                            else
                                                UnknownNode(null, ":PlatformProperty");
                                        }
                                        else
                                            UnknownNode(null, ":PlatformProperty");
                                        Reader.MoveToContent();
                                        CheckReaderCount(ref whileIterations8, ref readerCount8);
                                    }
                                    ReadEndElement();
                                }
                            }
                        }
                        else if (((object)Reader.LocalName == (object)id9_DataSourceProperties) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            // DataSourceProperties uses the identical wrapper and item rules as
                            // VersionProperties.
                            if (!(ReadNull()))
                            {
                                if (((System.Collections.Generic.List<PlatformProperty>)o.DataSourceProperties) == null)
                                {
                                    o.DataSourceProperties = new System.Collections.Generic.List<PlatformProperty>();
                                }
                                System.Collections.Generic.List<PlatformProperty> a_6 = ((System.Collections.Generic.List<PlatformProperty>)o.DataSourceProperties);
                                if (Reader.IsEmptyElement) Reader.Skip();
                                else
                                {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations11 = 0;
                                    int readerCount11 = this.ReaderCount;
                                    while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                    {
                                        if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                        {
                                            if (((object)Reader.LocalName == (object)id7_PlatformProperty) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                            {
                                                if (a_6 == null) Reader.Skip();
                                                else a_6.Add(Read5_PlatformProperty(true, true));
                                            }
                                            else
                                                UnknownNode(null, ":PlatformProperty");
                                        }
                                        else
                                            UnknownNode(null, ":PlatformProperty");
                                        Reader.MoveToContent();
                                        CheckReaderCount(ref whileIterations11, ref readerCount11);
                                    }
                                    ReadEndElement();
                                }
                            }
                        }
                        else if ((!paramsRead[5]) && ((object)Reader.LocalName == (object)id10_VersionFile) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            // ReadElementString returns the element's text and throws if the
                            // element contains child elements. Only the first VersionFile is
                            // taken; later ones go to UnknownNode.
                            o.VersionFile = Reader.ReadElementString();
                            paramsRead[5] = true;
                        }
                        else
                            UnknownNode(o, ":Descriptions, :BasicProperties, :VersionProperties, :EnvironmentProperties, :DataSourceProperties, :VersionFile");
                    }
                    else
                        UnknownNode(o, ":Descriptions, :BasicProperties, :VersionProperties, :EnvironmentProperties, :DataSourceProperties, :VersionFile");
                    // Moves past whitespace and comments between children before the next loop
                    // test.
                    Reader.MoveToContent();
                    CheckReaderCount(ref whileIterations2, ref readerCount2);
                }
                // Consumes the closing PlatformDescriptor tag; it is reached only after the loop
                // has stopped on an end element or at end of input.
                ReadEndElement();
                return o;
            }

            /// <summary>
            /// Reads one PlatformProperty: the name and value attributes, then an optional
            /// ExtraValues list. The same rules for xsi:type and xsi:nil apply as in Read6.
            /// </summary>
            protected virtual PlatformProperty Read5_PlatformProperty(bool isNullable, bool checkType)
            {
                System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
                bool isNull = false;
                if (isNullable) isNull = this.ReadNull();
                if (checkType)
                {
                    if (((System.Xml.XmlQualifiedName)xsiType == (System.Xml.XmlQualifiedName)null) || (((object)xsiType.Name == (object)id7_PlatformProperty) && ((object)xsiType.Namespace == (object)id2_Item))) { }
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
                if (isNull) return null;
                PlatformProperty o = new PlatformProperty();
                // ExtraValues is made non-null before parsing, so a property without that child
                // reads back with an empty list.
                if (((System.Collections.Generic.List<string>)o.ExtraValues) == null)
                {
                    o.ExtraValues = new System.Collections.Generic.List<string>();
                }
                bool[] paramsRead = new bool[3];
                // Attributes are read before the start tag is consumed, since the reader can visit
                // them only while it is positioned on the element.
                while (Reader.MoveToNextAttribute())
                {
                    // The first name attribute with no namespace sets Name. A prefixed attribute
                    // with the same local name fails the namespace test and goes to UnknownNode.
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id11_name) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Name = Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id12_value) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Value = Reader.Value;
                        paramsRead[1] = true;
                    }
                    else if (!IsXmlnsAttribute(Reader.Name))
                    { UnknownNode((object)o, ":name, :value"); }
                }
                Reader.MoveToElement();
                // A self-closing element, for example a PlatformProperty with only name="a" and
                // value="1", returns as soon as the attributes are read.
                if (Reader.IsEmptyElement)
                {
                    Reader.Skip();
                    return o;
                }
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int whileIterations3 = 0;
                int readerCount3 = this.ReaderCount;
                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                {
                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        // ExtraValues may appear more than once; its string items are appended to
                        // one list.
                        if (((object)Reader.LocalName == (object)id13_ExtraValues) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            if (!(ReadNull()))
                            {
                                if (((System.Collections.Generic.List<string>)o.ExtraValues) == null)
                                {
                                    o.ExtraValues = new System.Collections.Generic.List<string>();
                                }
                                System.Collections.Generic.List<string> a_2 = ((System.Collections.Generic.List<string>)o.ExtraValues);
                                if (Reader.IsEmptyElement) Reader.Skip();
                                else
                                {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int whileIterations4 = 0;
                                    int readerCount4 = this.ReaderCount;
                                    while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                    {
                                        if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                        {
                                            // Only string elements count as items; each one is
                                            // read in full before the inner loop checks the next
                                            // node.
                                            if (((object)Reader.LocalName == (object)id14_string) && ((object)Reader.NamespaceURI == (object)id2_Item))
                                            {
                                                // A nil string adds null, otherwise the text is
                                                // added, so a string holding a, followed by an empty
                                                // string element and then a nil one, gives a, the
                                                // empty string and null.
                                                if (ReadNull()) { a_2.Add(null); }
                                                else { a_2.Add(Reader.ReadElementString()); }
                                            }
                                            else
                                                UnknownNode(null, ":string");
                                        }
                                        else
                                            UnknownNode(null, ":string");
                                        Reader.MoveToContent();
                                        CheckReaderCount(ref whileIterations4, ref readerCount4);
                                    }
                                    ReadEndElement();
                                }
                            }
                        }
                        else
                            UnknownNode(o, ":ExtraValues");
                    }
                    else
                        UnknownNode(o, ":ExtraValues");
                    Reader.MoveToContent();
                    CheckReaderCount(ref whileIterations3, ref readerCount3);
                }
                ReadEndElement();
                return o;
            }

            /// <summary>
            /// Reads the four integer fields in any order, each accepted once. A field that is
            /// missing keeps the value set by the PlatformModelProperties constructor.
            /// </summary>
            protected virtual PlatformModelProperties Read4_PlatformModelProperties(bool isNullable, bool checkType)
            {
                System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
                bool isNull = false;
                if (isNullable) isNull = this.ReadNull();
                if (checkType)
                {
                    if (((System.Xml.XmlQualifiedName)xsiType == (System.Xml.XmlQualifiedName)null) || (((object)xsiType.Name == (object)id15_PlatformModelProperties) && ((object)xsiType.Namespace == (object)id2_Item))) { }
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
                if (isNull) return null;
                Jalnora.Aldanix.Common.Services.PlatformModelProperties o = new Jalnora.Aldanix.Common.Services.PlatformModelProperties();
                // One slot per field: 0 GeneratorType, 1 SignificantAttributeNameLength, 2
                // SignificantTableNameLength, 3 DbmsType.
                bool[] paramsRead = new bool[4];
                while (Reader.MoveToNextAttribute())
                {
                    if (!IsXmlnsAttribute(Reader.Name))
                    { UnknownNode((object)o); }
                }
                Reader.MoveToElement();
                // A self-closing element returns an object with every field at its constructor
                // value.
                if (Reader.IsEmptyElement)
                {
                    Reader.Skip();
                    return o;
                }
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int whileIterations7 = 0;
                int readerCount7 = this.ReaderCount;
                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                {
                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        // A repeated element of an already read field fails the paramsRead test
                        // and goes to UnknownNode instead of overwriting the first value.
                        if ((!paramsRead[0]) && ((object)Reader.LocalName == (object)id16_GeneratorType) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            // XmlConvert.ToInt32 parses invariant integer text and throws
                            // FormatException for text such as 3.5 or an empty element, and
                            // OverflowException for values outside the Int32 range.
                            o.GeneratorType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[0] = true;
                        }
                        else if ((!paramsRead[1]) && ((object)Reader.LocalName == (object)id17_SignificantAttributeNameLength) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            o.SignificantAttributeNameLength = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else if ((!paramsRead[2]) && ((object)Reader.LocalName == (object)id18_SignificantTableNameLength) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            o.SignificantTableNameLength = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[2] = true;
                        }
                        else if ((!paramsRead[3]) && ((object)Reader.LocalName == (object)id19_DbmsType) && ((object)Reader.NamespaceURI == (object)id2_Item))
                        {
                            o.DbmsType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[3] = true;
                        }
                        else
                            UnknownNode((object)o, ":GeneratorType, :SignificantAttributeNameLength, :SignificantTableNameLength, :DbmsType");
                    }
                    else
                        UnknownNode((object)o, ":GeneratorType, :SignificantAttributeNameLength, :SignificantTableNameLength, :DbmsType");
                    Reader.MoveToContent();
                    CheckReaderCount(ref whileIterations7, ref readerCount7);
                }
                ReadEndElement();
                return o;
            }

            /// <summary>
            /// Reads one Description element: an optional culture attribute plus its text content.
            /// The same rules for xsi:type and xsi:nil apply as in Read6.
            /// </summary>
            protected virtual PlatformDescription Read2_PlatformDescription(bool isNullable, bool checkType)
            {
                System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
                bool isNull = false;
                if (isNullable) isNull = this.ReadNull();
                if (checkType)
                {
                    if (((System.Xml.XmlQualifiedName)xsiType == (System.Xml.XmlQualifiedName)null) || (((object)xsiType.Name == (object)id20_PlatformDescription) && ((object)xsiType.Namespace == (object)id2_Item))) { }
                    else
                        throw this.CreateUnknownTypeException(xsiType);
                }
                if (isNull) return null;
                PlatformDescription o = new PlatformDescription();
                bool[] paramsRead = new bool[2];
                // Only a culture attribute with no namespace is recognized; any other attribute
                // that is not a namespace declaration goes to UnknownNode.
                while (Reader.MoveToNextAttribute())
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id21_culture) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Culture = Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!IsXmlnsAttribute(Reader.Name))
                    { UnknownNode((object)o, ":culture"); }
                }
                Reader.MoveToElement();
                // An empty Description element leaves Text at its constructor value, which matches
                // what the writer emits for a null Text.
                if (Reader.IsEmptyElement)
                {
                    Reader.Skip();
                    return o;
                }
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int whileIterations9 = 0;
                int readerCount9 = this.ReaderCount;
                // Nested elements inside a Description go to UnknownNode; only character content
                // is kept.
                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                {
                    string tmp0 = null;
                    // Text, CDATA and whitespace are read without trimming, so whitespace-only
                    // content is stored as Text and leading or trailing spaces are kept.
                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) UnknownNode((object)o, "");
                    else if (Reader.NodeType == System.Xml.XmlNodeType.Text || Reader.NodeType == System.Xml.XmlNodeType.CDATA || Reader.NodeType == System.Xml.XmlNodeType.Whitespace || Reader.NodeType == System.Xml.XmlNodeType.SignificantWhitespace) { tmp0 = ReadString(tmp0, false); o.Text = tmp0; }
                    else UnknownNode((object)o, "");
                    Reader.MoveToContent();
                    CheckReaderCount(ref whileIterations9, ref readerCount9);
                }
                ReadEndElement();
                return o;
            }

            /// <summary>
            /// No callbacks are registered, so every type is read through the methods above.
            /// </summary>
            protected override void InitCallbacks()
            {
            }

            /// <summary>
            /// The base reader calls this before any read. Each name is added to the reader's own
            /// name table, and the stored instance is the same one the reader returns for matching
            /// names, which is what makes the reference comparisons in the Read methods valid.
            /// </summary>
            protected override void InitIDs()
            {
                this.id12_value = Reader.NameTable.Add("value");
                this.id10_VersionFile = Reader.NameTable.Add("VersionFile");
                this.id13_ExtraValues = Reader.NameTable.Add("ExtraValues");
                this.id18_SignificantTableNameLength = Reader.NameTable.Add("SignificantTableNameLength");
                // The empty string stands for the absent namespace, since the writer emits every
                // element and attribute with an empty namespace.
                this.id2_Item = Reader.NameTable.Add("");
                this.id19_DbmsType = Reader.NameTable.Add("DbmsType");
                this.id6_VersionProperties = Reader.NameTable.Add("VersionProperties");
                this.id21_culture = Reader.NameTable.Add("culture");
                this.id11_name = Reader.NameTable.Add("name");
                this.id17_SignificantAttributeNameLength = Reader.NameTable.Add("SignificantAttributeNameLength");
                this.id1_PlatformDescriptor = Reader.NameTable.Add("PlatformDescriptor");
                this.id7_PlatformProperty = Reader.NameTable.Add("PlatformProperty");
                this.id5_BasicProperties = Reader.NameTable.Add("BasicProperties");
                this.id4_Description = Reader.NameTable.Add("Description");
                this.id3_Descriptions = Reader.NameTable.Add("Descriptions");
                this.id8_EnvironmentProperties = Reader.NameTable.Add("EnvironmentProperties");
                this.id20_PlatformDescription = Reader.NameTable.Add("PlatformDescription");
                this.id9_DataSourceProperties = Reader.NameTable.Add("DataSourceProperties");
                this.id16_GeneratorType = Reader.NameTable.Add("GeneratorType");
                this.id14_string = Reader.NameTable.Add("string");
                this.id15_PlatformModelProperties = Reader.NameTable.Add("PlatformModelProperties");
            }
        }

        /// <summary>
        /// Maps the single supported type to its read and write entry points and to serializer
        /// instances, keyed by the full type name followed by two colons.
        /// </summary>
        internal class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation
        {
            /// <summary>
            /// The three tables are built lazily on first access and then reused for the life of
            /// this contract object.
            /// </summary>
            Hashtable readMethods;

            Hashtable writeMethods;

            Hashtable typedSerializers;

            /// <summary>
            /// The method name stored here is Read7_PlatformDescriptor, the public entry of
            /// BaseReader.
            /// </summary>
            public override Hashtable ReadMethods
            {
                get
                {
                    if (this.readMethods == null)
                    {
                        Hashtable _tmp = new Hashtable();
                        _tmp["Jalnora.Aldanix.Common.Services.PlatformDescriptor::"] = "Read7_PlatformDescriptor";
                        // The second null check keeps a table already stored by an earlier call,
                        // so only one table is ever stored and returned.
                        if (this.readMethods == null) this.readMethods = _tmp;
                    }
                    return this.readMethods;
                }
            }

            /// <summary>
            /// The method name stored here is Write7_PlatformDescriptor, the public entry of
            /// BaseWriter, and the table follows the same lazy build as ReadMethods.
            /// </summary>
            public override Hashtable WriteMethods
            {
                get
                {
                    if (this.writeMethods == null)
                    {
                        Hashtable _tmp = new Hashtable();
                        _tmp["Jalnora.Aldanix.Common.Services.PlatformDescriptor::"] = "Write7_PlatformDescriptor";
                        if (this.writeMethods == null) this.writeMethods = _tmp;
                    }
                    return this.writeMethods;
                }
            }

            /// <summary>
            /// Holds one serializer built with no reader or writer, so it always uses the base
            /// class factories.
            /// </summary>
            public override Hashtable TypedSerializers
            {
                get
                {
                    if (this.typedSerializers == null)
                    {
                        Hashtable _tmp = new Hashtable();
                        // Add is used rather than the indexer because the table is new here, so a
                        // duplicate key cannot occur.
                        _tmp.Add("Jalnora.Aldanix.Common.Services.PlatformDescriptor::", new PlatformDescriptorSerializer());
                        if (this.typedSerializers == null) this.typedSerializers = _tmp;
                    }
                    return this.typedSerializers;
                }
            }

            /// <summary>
            /// Only the exact PlatformDescriptor type is supported; derived types return false,
            /// matching the exact type check in the writer.
            /// </summary>
            public override bool CanSerialize(System.Type type)
            {
                if (type == typeof(PlatformDescriptor))
                    return true;

                return false;
            }

            /// <summary>
            /// Returns a new serializer with no supplied reader or writer on each call, and null
            /// for any type other than PlatformDescriptor.
            /// </summary>
            public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type)
            {
                if (type == typeof(PlatformDescriptor))
                    return new PlatformDescriptorSerializer();

                return null;
            }

            /// <summary>
            /// Each access creates a fresh BaseReader, so no parsing state carries over between
            /// reads.
            /// </summary>
            public override XmlSerializationReader Reader
            {
                get { return new BaseReader(); }
            }

            /// <summary>
            /// Each access creates a fresh BaseWriter, for the same reason as Reader.
            /// </summary>
            public override XmlSerializationWriter Writer
            {
                get { return new BaseWriter(); }
            }
        }
    }
}
