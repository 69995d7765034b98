/*
 * Serializes one LocalizedDescription as a standalone document whose root is LocalizedDescription
 * in the empty namespace, with a culture attribute and the text as content. Serialize and
 * Deserialize pass the work to the nested BaseWriter.Write3_LocalizedDescription and
 * BaseReader.Read3_LocalizedDescription. CreateReader and CreateWriter prefer a reader or writer
 * given to the constructor, so an event-raising LocalizedDescriptionReader can be used.
 * XmlSerializerContract publishes the same methods and a serializer instance under one type key.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using System.Collections;
    using System.Xml.Schema;
    
    
    internal sealed class LocalizedDescriptionSerializer : LocalizedDescriptionSerializerBase {
        /// <summary>
        /// When set, CreateReader returns this instance on every call instead of a new reader.
        /// </summary>
        private LocalizedDescriptionReader _reader;
        
        private LocalizedDescriptionWriter _writer;
        
        public LocalizedDescriptionSerializer() {
        }
        
        public LocalizedDescriptionSerializer(LocalizedDescriptionReader reader) {
            _reader = reader;
        }
        
        public LocalizedDescriptionSerializer(LocalizedDescriptionWriter writer) {
            _writer = writer;
        }
        
        public LocalizedDescriptionSerializer(LocalizedDescriptionReader reader, LocalizedDescriptionWriter writer) {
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
        /// True only for a start element named LocalizedDescription in the empty namespace, found
        /// after skipping whitespace and comments.
        /// </summary>
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("LocalizedDescription", "");
        }
        
        /// <summary>
        /// Fails with InvalidCastException for a writer that is not a BaseWriter.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((BaseWriter)(writer)).Write3_LocalizedDescription(objectToSerialize);
        }
        
        protected override object Deserialize(XmlSerializationReader reader) {
            return ((BaseReader)(reader)).Read3_LocalizedDescription();
        }
        
        internal class BaseWriter : XmlSerializationWriter {
            
            /// <summary>
            /// A null object is still written as a nil root element, so every call produces a
            /// document.
            /// </summary>
            protected internal void Write3_LocalizedDescription(object o) {
                this.WriteStartDocument();
                if ((o == null)) {
                    this.WriteNullTagLiteral("LocalizedDescription", "");
                    return;
                }
                this.TopLevelElement();
                // needType is false, so only an exact LocalizedDescription is accepted.
                this.Write2_LocalizedDescription("LocalizedDescription", "", ((LocalizedDescription)(o)), true, false);
            }
            
            private void Write2_LocalizedDescription(string n, string ns, LocalizedDescription o, bool isNullable, bool needType) {
                if ((o == null)) {
                    if (isNullable) {
                        this.WriteNullTagLiteral(n, ns);
                    }
                    return;
                }
                // A derived instance is rejected, because no xsi:type is written that would let a
                // reader rebuild it.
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
                // The culture attribute is written before any content, because an XML writer takes
                // attributes only ahead of the element's text.
                this.WriteAttribute("culture", "", o.@Culture);
                // Null text writes no content. Empty text also reads back as null, since the
                // reader sets Text only when it meets a text node.
                if ((o.Text != null)) {
                    this.WriteValue(o.Text);
                }
                this.WriteEndElement(o);
            }
            
            protected override void InitCallbacks() {
            }
        }
        
        /// <summary>
        /// The id fields stay null until InitIDs has run, and every name check relies on them.
        /// </summary>
        internal class BaseReader : XmlSerializationReader {
            
            private string id1_LocalizedDescription;
            
            private string id2_Item;
            
            private string id3_culture;
            
            /// <summary>
            /// A root with another name or namespace throws; with no element left, UnknownNode is
            /// called and null is returned.
            /// </summary>
            protected internal object Read3_LocalizedDescription() {
                object o = null;
                Reader.MoveToContent();
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((Reader.LocalName == id1_LocalizedDescription) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // xsi:nil="true" on the root yields null, and an xsi:type that names
                        // another type throws.
                        o = this.Read2_LocalizedDescription(true, true);
                    }
                    else {
                        throw this.CreateUnknownNodeException();
                    }
                }
                else {
                    this.UnknownNode(null, ":LocalizedDescription");
                }
                return ((object)(o));
            }
            
            protected virtual LocalizedDescription Read2_LocalizedDescription(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = ((checkType ? this.GetXsiType() : null));
                bool isNull = false;
                if (isNullable) {
                    isNull = this.ReadNull();
                }
                // An absent xsi:type is accepted; a present one must name LocalizedDescription in
                // the empty namespace.
                if (((checkType && (xsiType != null)) 
                            && ((xsiType.Name != id1_LocalizedDescription) || (xsiType.Namespace != id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
                if (isNull) {
                    return null;
                }
                LocalizedDescription o = new LocalizedDescription();
                // Slot 0 marks the culture attribute as read.
                bool[] paramsRead = new bool[2];
                while (Reader.MoveToNextAttribute()) {
                    // Only the first unprefixed culture attribute is taken. Any other attribute,
                    // except a namespace declaration, is reported as unknown.
                    if ((!paramsRead[0] 
                                && ((Reader.LocalName == id3_culture) 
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
                // <LocalizedDescription culture="x"/> returns an object with Culture "x" and Text
                // null.
                if (Reader.IsEmptyElement) {
                    Reader.Skip();
                    return o;
                }
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int ct = 0;
                // These counters let CheckReaderCount notice a pass that does not advance the
                // reader.
                int readerCount = this.ReaderCount;
                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    // s4 starts null on every pass, so text interrupted by a child element keeps
                    // only the last run: a<x/>b gives Text "b".
                    string s4 = null;
                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        this.UnknownNode(((object)(o)), "");
                    }
                    else {
                        // trim is false, so spaces around other text are kept. Content made only
                        // of whitespace is skipped by MoveToContent, so Text stays null.
                        if (((((Reader.NodeType == System.Xml.XmlNodeType.Text) 
                                    || (Reader.NodeType == System.Xml.XmlNodeType.CDATA)) 
                                    || (Reader.NodeType == System.Xml.XmlNodeType.Whitespace)) 
                                    || (Reader.NodeType == System.Xml.XmlNodeType.SignificantWhitespace))) {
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
                // Consumes the closing tag, leaving the reader after the element.
                this.ReadEndElement();
                return o;
            }
            
            protected override void InitCallbacks() {
            }
            
            /// <summary>
            /// Atomizes the three names in the reader's NameTable; this must run before any Read
            /// method.
            /// </summary>
            protected override void InitIDs() {
                this.id1_LocalizedDescription = Reader.NameTable.Add("LocalizedDescription");
                this.id2_Item = Reader.NameTable.Add("");
                this.id3_culture = Reader.NameTable.Add("culture");
            }
        }
        
        /// <summary>
        /// Tells the XmlSerializer infrastructure which methods read and write LocalizedDescription
        /// and which serializer to use, all under one key.
        /// </summary>
        internal class XmlSerializerContract : XmlSerializerImplementation {
            
            private System.Collections.Hashtable readMethods;
            
            private System.Collections.Hashtable writeMethods;
            
            private System.Collections.Hashtable typedSerializers;
            
            /// <summary>
            /// Builds a new reader on each access, so no reading state is shared between
            /// deserializations.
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
                    // Built once on first access and then reused.
                    if ((this.readMethods == null)) {
                        System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                        _tmp["Jalnora.LibraryDeployer.LocalizedDescription::"] = "Read3_LocalizedDescription";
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
                        _tmp0["Jalnora.LibraryDeployer.LocalizedDescription::"] = "Write3_LocalizedDescription";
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
                        // This serializer has no injected reader, so no events are raised through
                        // it.
                        _tmp1.Add("Jalnora.LibraryDeployer.LocalizedDescription::", new LocalizedDescriptionSerializer());
                        if ((this.typedSerializers == null)) {
                            this.typedSerializers = _tmp1;
                        }
                    }
                    return this.typedSerializers;
                }
            }
            
            /// <summary>
            /// Exact type only; a derived type gives false.
            /// </summary>
            public override bool CanSerialize(System.Type type) {
                if ((type == typeof(LocalizedDescription))) {
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Returns null for any other type.
            /// </summary>
            public override XmlSerializer GetSerializer(System.Type type) {
                if ((type == typeof(LocalizedDescription))) {
                    return new LocalizedDescriptionSerializer();
                }
                return null;
            }
        }
    }
}
