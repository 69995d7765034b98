/*
 * Serializes a CreateDbInfo object to and from XML whose root element is CreateDbInfo in the empty
 * namespace. Serialize and Deserialize hand the work to the nested BaseWriter.Write5_CreateDbInfo
 * and BaseReader.Read5_CreateDbInfo. The writer emits an optional Descriptions list of Description
 * elements, each with a culture attribute and text, then Version, Name and MetadataLoader; the
 * reader accepts those children in any order. CreateReader and CreateWriter return a reader or
 * writer passed to the constructor when there is one, which is how the event-raising
 * CreateDbInfoReader takes part. XmlSerializerContract describes the same type to the
 * XmlSerializer machinery by method name and serializer instance.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using System.Collections;
    using System.Xml.Schema;
    using System.Collections.Generic;
    
    
    internal sealed class CreateDbInfoSerializer : CreateDbInfoSerializerBase {
        /// <summary>
        /// When set, CreateReader hands out this same instance on every deserialization instead of
        /// a fresh one.
        /// </summary>
        private CreateDbInfoReader _reader;
        
        private CreateDbInfoWriter _writer;
        
        /// <summary>
        /// Leaves both fields null, so reading and writing fall back to the base class factories.
        /// </summary>
        public CreateDbInfoSerializer() {
        }
        
        public CreateDbInfoSerializer(CreateDbInfoReader reader) {
            _reader = reader;
        }
        
        public CreateDbInfoSerializer(CreateDbInfoWriter writer) {
            _writer = writer;
        }
        
        public CreateDbInfoSerializer(CreateDbInfoReader reader, CreateDbInfoWriter writer) {
            _reader = reader;
            _writer = writer;
        }
        
        protected override XmlSerializationReader CreateReader() {
            if ((_reader != null)) {
                return _reader;
            }
            return base.CreateReader();
        }
        
        protected override XmlSerializationWriter CreateWriter() {
            if ((_writer != null)) {
                return _writer;
            }
            return base.CreateWriter();
        }
        
        /// <summary>
        /// IsStartElement first moves past whitespace, comments and the XML declaration. It then
        /// requires the local name CreateDbInfo with an empty namespace, so a root in any namespace
        /// gives false.
        /// </summary>
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("CreateDbInfo", "");
        }
        
        /// <summary>
        /// The cast holds for BaseWriter and its subclasses such as CreateDbInfoWriter; any other
        /// writer type makes it throw InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((BaseWriter)(writer)).Write5_CreateDbInfo(objectToSerialize);
        }
        
        protected override object Deserialize(XmlSerializationReader reader) {
            return ((BaseReader)(reader)).Read5_CreateDbInfo();
        }
        
        internal class BaseWriter : XmlSerializationWriter {
            
            /// <summary>
            /// Entry point for a whole document. A null object still produces a root element,
            /// written as a nil tag, so the output is never empty.
            /// </summary>
            protected internal void Write5_CreateDbInfo(object o) {
                this.WriteStartDocument();
                if ((o == null)) {
                    this.WriteNullTagLiteral("CreateDbInfo", "");
                    return;
                }
                this.TopLevelElement();
                // needType is false, so the object must be exactly CreateDbInfo; isNullable
                // matters only for null, which is handled above.
                this.Write4_CreateDbInfo("CreateDbInfo", "", ((CreateDbInfo)(o)), true, false);
            }
            
            private void Write4_CreateDbInfo(string n, string ns, CreateDbInfo o, bool isNullable, bool needType) {
                if ((o == null)) {
                    if (isNullable) {
                        this.WriteNullTagLiteral(n, ns);
                    }
                    return;
                }
                // No xsi:type attribute is written here, so a subclass could not be told apart on
                // reading; any derived instance is therefore rejected with an exception.
                if ((needType == false)) {
                    System.Type t = o.GetType();
                    if ((t != typeof(CreateDbInfo))) {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
                this.WriteStartElement(n, ns, o, false, null);
                if ((needType == true)) {
                    this.WriteXsiType("CreateDbInfo", "");
                }
                // A null list writes no Descriptions element, while an empty list writes an empty
                // one. Both read back as an empty list, because the reader always creates the list
                // before it looks at children.
                System.Collections.Generic.List<LocalizedDescription> a6 = ((System.Collections.Generic.List<LocalizedDescription>)(o.Descriptions));
                if ((a6 != null)) {
                    this.WriteStartElement("Descriptions", "", null, false);
                    for (int ia6 = 0; (ia6 < a6.Count); ia6++) {
                        // isNullable is true, so a null entry is written as a nil Description
                        // element and comes back as a null entry.
                        this.Write2_LocalizedDescription("Description", "", ((LocalizedDescription)(a6[ia6])), true, false);
                    }
                    this.WriteEndElement();
                }
                // The three strings are written in this fixed order. A null value produces no
                // element, and the reader then leaves that property at its default.
                this.WriteElementString("Version", "", o.@Version);
                this.WriteElementString("Name", "", o.Name);
                this.WriteElementString("MetadataLoader", "", o.MetadataLoader);
                this.WriteEndElement(o);
            }
            
            /// <summary>
            /// Writes one description as an element named by n, with the culture attribute followed
            /// by the text as its content.
            /// </summary>
            private void Write2_LocalizedDescription(string n, string ns, LocalizedDescription o, bool isNullable, bool needType) {
                if ((o == null)) {
                    if (isNullable) {
                        this.WriteNullTagLiteral(n, ns);
                    }
                    return;
                }
                if ((needType == false)) {
                    System.Type t = o.GetType();
                    if ((t != typeof(LocalizedDescription))) {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
                this.WriteStartElement(n, ns, o, false, null);
                if ((needType == true)) {
                    this.WriteXsiType("LocalizedDescription", "");
                }
                this.WriteAttribute("culture", "", o.@Culture);
                // With null text the element has no content. The reader only sets Text when it
                // meets a text node, so an empty string also comes back as null.
                if ((o.Text != null)) {
                    this.WriteValue(o.Text);
                }
                this.WriteEndElement(o);
            }
            
            protected override void InitCallbacks() {
            }
        }
        
        /// <summary>
        /// The name fields stay null until InitIDs has run, and every name check in the Read
        /// methods compares against them.
        /// </summary>
        internal class BaseReader : XmlSerializationReader {
            
            /// <summary>
            /// Names atomized in InitIDs. id2_Item is the empty namespace that every element and
            /// attribute check requires.
            /// </summary>
            private string id6_Name;
            
            private string id9_culture;
            
            private string id1_CreateDbInfo;
            
            private string id2_Item;
            
            private string id3_Descriptions;
            
            private string id5_Version;
            
            private string id4_Description;
            
            private string id7_MetadataLoader;
            
            private string id8_LocalizedDescription;
            
            /// <summary>
            /// MoveToContent skips the declaration, whitespace and comments. A root element with
            /// another name or namespace throws, while a reader with no element left goes to
            /// UnknownNode and the method returns null.
            /// </summary>
            protected internal object Read5_CreateDbInfo() {
                object o = null;
                Reader.MoveToContent();
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((Reader.LocalName == id1_CreateDbInfo) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // xsi:nil="true" on the root yields null, and an xsi:type that names
                        // another type throws.
                        o = this.Read4_CreateDbInfo(true, true);
                    }
                    else {
                        throw this.CreateUnknownNodeException();
                    }
                }
                else {
                    this.UnknownNode(null, ":CreateDbInfo");
                }
                return ((object)(o));
            }
            
            protected virtual CreateDbInfo Read4_CreateDbInfo(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = ((checkType ? this.GetXsiType() : null));
                bool isNull = false;
                if (isNullable) {
                    isNull = this.ReadNull();
                }
                // An absent xsi:type is accepted; a present one must name CreateDbInfo in the
                // empty namespace.
                if (((checkType && (xsiType != null)) 
                            && ((xsiType.Name != id1_CreateDbInfo) || (xsiType.Namespace != id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
                if (isNull) {
                    return null;
                }
                // Because the list is created up front, Descriptions is non-null on every returned
                // object, even when the XML has no Descriptions element.
                CreateDbInfo o = new CreateDbInfo();
                if ((((CreateDbInfo)(o)).Descriptions == null)) {
                    ((CreateDbInfo)(o)).Descriptions = new System.Collections.Generic.List<LocalizedDescription>();
                }
                System.Collections.Generic.List<LocalizedDescription> a_2 = ((CreateDbInfo)(o)).Descriptions;
                // Slots 1 to 3 mark Version, Name and MetadataLoader as read, and only the first
                // of each is taken. For <Version>1</Version><Version>2</Version>, Version becomes
                // "1" and the second element goes to UnknownNode.
                bool[] paramsRead = new bool[4];
                // CreateDbInfo defines no attributes, so every attribute other than a namespace
                // declaration is reported as unknown.
                while (Reader.MoveToNextAttribute()) {
                    if (!IsXmlnsAttribute(Reader.Name)) {
                        this.UnknownNode(((object)(o)));
                    }
                }
                // Returns from the attributes to the element node, which IsEmptyElement and
                // ReadStartElement both need.
                Reader.MoveToElement();
                // <CreateDbInfo/> gives an object with an empty Descriptions list and unset
                // strings.
                if (Reader.IsEmptyElement) {
                    Reader.Skip();
                    return o;
                }
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int ct = 0;
                // ct and readerCount are handed to CheckReaderCount at the end of each pass so it
                // can detect a loop that no longer advances the reader.
                int readerCount = this.ReaderCount;
                // Stops at the closing tag or at the end of input.
                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((Reader.LocalName == id3_Descriptions) 
                                    && (Reader.NamespaceURI == id2_Item))) {
                            // A nil Descriptions element is consumed and leaves the list as it is.
                            // Repeated Descriptions elements are not tracked in paramsRead, so all
                            // their items go into one list: blocks holding 2 and 1 Description
                            // give 3 entries.
                            if (!this.ReadNull()) {
                                if ((((CreateDbInfo)(o)).Descriptions == null)) {
                                    ((CreateDbInfo)(o)).Descriptions = new System.Collections.Generic.List<LocalizedDescription>();
                                }
                                System.Collections.Generic.List<LocalizedDescription> a_6 = ((CreateDbInfo)(o)).Descriptions;
                                // <Descriptions/> adds nothing and leaves the list as it is.
                                if (Reader.IsEmptyElement) {
                                    Reader.Skip();
                                }
                                else {
                                    Reader.ReadStartElement();
                                    Reader.MoveToContent();
                                    int ca = 0;
                                    int readerCount0 = this.ReaderCount;
                                    while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            if (((Reader.LocalName == id4_Description) 
                                                        && (Reader.NamespaceURI == id2_Item))) {
                                                if ((a_6 == null)) {
                                                    Reader.Skip();
                                                }
                                                else {
                                                    // Entries are appended in document order, and a nil
                                                    // Description adds a null entry.
                                                    a_6.Add(this.Read2_LocalizedDescription(true, true));
                                                }
                                            }
                                            else {
                                                // Any other child of Descriptions, element or not,
                                                // is passed to UnknownNode.
                                                this.UnknownNode(null, ":Description");
                                            }
                                        }
                                        else {
                                            this.UnknownNode(null, ":Description");
                                        }
                                        Reader.MoveToContent();
                                        this.CheckReaderCount(ref ca, ref readerCount0);
                                    }
                                    this.ReadEndElement();
                                }
                            }
                        }
                        else {
                            if (((!paramsRead[1] 
                                        && (Reader.LocalName == id5_Version)) 
                                        && (Reader.NamespaceURI == id2_Item))) {
                                ((CreateDbInfo)(o)).@Version = Reader.ReadElementString();
                                paramsRead[1] = true;
                            }
                            else {
                                if (((!paramsRead[2] 
                                            && (Reader.LocalName == id6_Name)) 
                                            && (Reader.NamespaceURI == id2_Item))) {
                                    ((CreateDbInfo)(o)).Name = Reader.ReadElementString();
                                    paramsRead[2] = true;
                                }
                                else {
                                    if (((!paramsRead[3] 
                                                && (Reader.LocalName == id7_MetadataLoader)) 
                                                && (Reader.NamespaceURI == id2_Item))) {
                                        ((CreateDbInfo)(o)).MetadataLoader = Reader.ReadElementString();
                                        paramsRead[3] = true;
                                    }
                                    else {
                                        // Any other element, or a repeat of one of the
                                        // single-valued ones, ends up here.
                                        this.UnknownNode(((object)(o)), ":Descriptions, :Version, :Name, :MetadataLoader");
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // Text or other non-element nodes directly inside CreateDbInfo are not
                        // part of the format and are reported as unknown.
                        this.UnknownNode(((object)(o)), ":Descriptions, :Version, :Name, :MetadataLoader");
                    }
                    Reader.MoveToContent();
                    this.CheckReaderCount(ref ct, ref readerCount);
                }
                // Consumes </CreateDbInfo>, so the reader is left just after the element.
                this.ReadEndElement();
                return o;
            }
            
            /// <summary>
            /// Reads one description element. The culture attribute and the element's text content
            /// are the only parts it recognizes.
            /// </summary>
            protected virtual LocalizedDescription Read2_LocalizedDescription(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = ((checkType ? this.GetXsiType() : null));
                bool isNull = false;
                if (isNullable) {
                    isNull = this.ReadNull();
                }
                if (((checkType && (xsiType != null)) 
                            && ((xsiType.Name != id8_LocalizedDescription) || (xsiType.Namespace != id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
                if (isNull) {
                    return null;
                }
                LocalizedDescription o = new LocalizedDescription();
                bool[] paramsRead = new bool[2];
                while (Reader.MoveToNextAttribute()) {
                    // Only the first unprefixed culture attribute is taken; a culture attribute in
                    // a namespace counts as unknown.
                    if ((!paramsRead[0] 
                                && ((Reader.LocalName == id9_culture) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        ((LocalizedDescription)(o)).Culture = Reader.Value;
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!IsXmlnsAttribute(Reader.Name) && !paramsRead[1])) {
                            this.UnknownNode(((object)(o)), ":culture");
                        }
                    }
                }
                Reader.MoveToElement();
                // A self-closing element leaves Text null.
                if (Reader.IsEmptyElement) {
                    Reader.Skip();
                    return o;
                }
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int ct = 0;
                int readerCount = this.ReaderCount;
                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    // s4 is reset on every pass, so text split by a child element keeps only the
                    // last run: for a<x/>b, Text ends as "b".
                    string s4 = null;
                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        // Child elements have no meaning inside a description and go to
                        // UnknownNode.
                        this.UnknownNode(((object)(o)), "");
                    }
                    else {
                        if (((((Reader.NodeType == System.Xml.XmlNodeType.Text) 
                                    || (Reader.NodeType == System.Xml.XmlNodeType.CDATA)) 
                                    || (Reader.NodeType == System.Xml.XmlNodeType.Whitespace)) 
                                    || (Reader.NodeType == System.Xml.XmlNodeType.SignificantWhitespace))) {
                            // trim is false, so leading and trailing spaces around the text are
                            // kept.
                            s4 = this.ReadString(s4, false);
                            ((LocalizedDescription)(o)).Text = s4;
                        }
                        else {
                            this.UnknownNode(((object)(o)), "");
                        }
                    }
                    Reader.MoveToContent();
                    this.CheckReaderCount(ref ct, ref readerCount);
                }
                this.ReadEndElement();
                return o;
            }
            
            protected override void InitCallbacks() {
            }
            
            /// <summary>
            /// Adding each name to the reader's NameTable yields the stored instance that the Read
            /// methods compare against, so this has to run before them.
            /// </summary>
            protected override void InitIDs() {
                this.id6_Name = Reader.NameTable.Add("Name");
                this.id9_culture = Reader.NameTable.Add("culture");
                this.id1_CreateDbInfo = Reader.NameTable.Add("CreateDbInfo");
                this.id2_Item = Reader.NameTable.Add("");
                this.id3_Descriptions = Reader.NameTable.Add("Descriptions");
                this.id5_Version = Reader.NameTable.Add("Version");
                this.id4_Description = Reader.NameTable.Add("Description");
                this.id7_MetadataLoader = Reader.NameTable.Add("MetadataLoader");
                this.id8_LocalizedDescription = Reader.NameTable.Add("LocalizedDescription");
            }
        }
        
        /// <summary>
        /// Lets the XmlSerializer infrastructure find the read and write methods and a ready
        /// serializer for CreateDbInfo. All three tables use one type key.
        /// </summary>
        internal class XmlSerializerContract : XmlSerializerImplementation {
            
            private System.Collections.Hashtable readMethods;
            
            private System.Collections.Hashtable writeMethods;
            
            private System.Collections.Hashtable typedSerializers;
            
            /// <summary>
            /// Each access builds a new reader, so state from one deserialization does not carry
            /// into the next.
            /// </summary>
            public override XmlSerializationReader Reader {
                get {
                    return new BaseReader();
                }
            }
            
            public override XmlSerializationWriter Writer {
                get {
                    return new BaseWriter();
                }
            }
            
            public override System.Collections.Hashtable ReadMethods {
                get {
                    // Built on first access and then cached; the second null check keeps a table
                    // that is already assigned.
                    if ((this.readMethods == null)) {
                        System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                        _tmp["Jalnora.LibraryDeployer.CreateDbInfo::"] = "Read5_CreateDbInfo";
                        if ((this.readMethods == null)) {
                            this.readMethods = _tmp;
                        }
                    }
                    return this.readMethods;
                }
            }
            
            public override System.Collections.Hashtable WriteMethods {
                get {
                    if ((this.writeMethods == null)) {
                        System.Collections.Hashtable _tmp0 = new System.Collections.Hashtable();
                        _tmp0["Jalnora.LibraryDeployer.CreateDbInfo::"] = "Write5_CreateDbInfo";
                        if ((this.writeMethods == null)) {
                            this.writeMethods = _tmp0;
                        }
                    }
                    return this.writeMethods;
                }
            }
            
            public override System.Collections.Hashtable TypedSerializers {
                get {
                    if ((this.typedSerializers == null)) {
                        System.Collections.Hashtable _tmp1 = new System.Collections.Hashtable();
                        // This serializer has no injected reader, so deserializing through it
                        // raises no events.
                        _tmp1.Add("Jalnora.LibraryDeployer.CreateDbInfo::", new CreateDbInfoSerializer());
                        if ((this.typedSerializers == null)) {
                            this.typedSerializers = _tmp1;
                        }
                    }
                    return this.typedSerializers;
                }
            }
            
            /// <summary>
            /// Only the exact CreateDbInfo type matches; derived types give false.
            /// </summary>
            public override bool CanSerialize(System.Type type) {
                if ((type == typeof(CreateDbInfo))) {
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Returns null for any other type.
            /// </summary>
            public override XmlSerializer GetSerializer(System.Type type) {
                if ((type == typeof(CreateDbInfo))) {
                    return new CreateDbInfoSerializer();
                }
                return null;
            }
        }
    }
}
