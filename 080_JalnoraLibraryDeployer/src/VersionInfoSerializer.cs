/*
 * Reads and writes a VersionInfo as a VersionInfo element in the empty namespace, with two
 * optional string children. VersionInfoSerializer plugs into XmlSerializer. It uses an injected
 * reader or writer when one is supplied, and otherwise falls back to the base class factories.
 * BaseWriter emits the element and BaseReader parses it back. Both compare names against strings
 * atomized by the reader's name table. XmlSerializerContract maps the VersionInfo type to these
 * read and write methods. VersionInfoReader extends BaseReader to raise VersionInfoDeserialized
 * once for each VersionInfo element it reads, including nil ones, and exposes a typed Read entry
 * point.
 */
using System;
using System.Xml;
using System.Collections;
using System.Xml.Serialization;

namespace Jalnora.LibraryDeployer {
    /// <summary>
    /// The four constructors differ only in which of _reader and _writer they set. Any field left
    /// null makes the matching Create method defer to the base class.
    /// </summary>
    internal sealed class VersionInfoSerializer : VersionInfoSerializerBase {
        
        /// <summary>
        /// When set, CreateReader returns this same instance on each call instead of building a new
        /// reader.
        /// </summary>
        private VersionInfoReader _reader;
        
        /// <summary>
        /// When set, CreateWriter returns this instance. Serialize then casts it to BaseWriter,
        /// which VersionInfoWriter satisfies.
        /// </summary>
        private VersionInfoWriter _writer;
        
        public VersionInfoSerializer() {
        }
        
        /// <summary>
        /// Supplies a VersionInfoReader so that deserialization raises its VersionInfoDeserialized
        /// event.
        /// </summary>
        public VersionInfoSerializer(VersionInfoReader reader) {
            this._reader = reader;
        }
        
        public VersionInfoSerializer(VersionInfoWriter writer) {
            this._writer = writer;
        }
        
        public VersionInfoSerializer(VersionInfoReader reader, VersionInfoWriter writer) {
            this._reader = reader;
            this._writer = writer;
        }

	/// <summary>
	/// Prefers the injected reader. Deserialize casts whatever this returns to BaseReader, so a
	/// fallback from the base class must also be of that type.
	/// </summary>
	protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            if ((this._reader != null)) {
                return this._reader;
            }
            return base.CreateReader();
        }
        
        /// <summary>
        /// Prefers the injected writer and otherwise uses the base class factory.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            if ((this._writer != null)) {
                return this._writer;
            }
            return base.CreateWriter();
        }

	/// <summary>
	/// Only the name and namespace of the first content element are checked. IsStartElement skips
	/// leading whitespace and comments before testing, and no children are examined.
	/// </summary>
	public override bool CanDeserialize(XmlReader xmlReader) {
            return xmlReader.IsStartElement("VersionInfo", "");
        }

	/// <summary>
	/// The writer must derive from BaseWriter, or the cast throws InvalidCastException.
	/// </summary>
	protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((BaseWriter)(writer)).Write3_VersionInfo(objectToSerialize);
        }
        
        /// <summary>
        /// The reader must derive from BaseReader, or the cast throws. The result may be null for a
        /// nil or absent element.
        /// </summary>
        protected override object Deserialize(XmlSerializationReader reader) {
            return ((BaseReader)(reader)).Read3_VersionInfo();
        }
        
	/// <summary>
	/// Writes the VersionInfo element. Children are written in a fixed order: CheckVersionProgram,
	/// then DeployerProgram.
	/// </summary>
	internal class BaseWriter : System.Xml.Serialization.XmlSerializationWriter {
            
            /// <summary>
            /// Entry point for a whole document. A null object still produces a VersionInfo
            /// element, written as a nil tag.
            /// </summary>
            protected internal void Write3_VersionInfo(object o) {
                this.WriteStartDocument();
                if ((o == null)) {
                    this.WriteNullTagLiteral("VersionInfo", "");
                    return;
                }
                this.TopLevelElement();
                // Passes isNullable true and needType false, so the exact type check applies and
                // no xsi:type attribute is written.
                this.Write2_VersionInfo("VersionInfo", "", ((VersionInfo)(o)), true, false);
            }
            
            /// <summary>
            /// When o is null, a nil tag is written only if isNullable is set, and otherwise
            /// nothing is written. When needType is false, any subclass of VersionInfo is rejected
            /// with an exception rather than written as the base type.
            /// </summary>
            private void Write2_VersionInfo(string n, string ns, VersionInfo o, bool isNullable, bool needType) {
                if ((o == null)) {
                    if (isNullable) {
                        this.WriteNullTagLiteral(n, ns);
                    }
                    return;
                }
                if ((needType == false)) {
                    System.Type t = o.GetType();
                    if ((t != typeof(VersionInfo))) {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
                this.WriteStartElement(n, ns, o, false, null);
                if ((needType == true)) {
                    // Only reached when needType is true, which marks the element with its
                    // xsi:type.
                    this.WriteXsiType("VersionInfo", "");
                }
                // WriteElementString writes nothing for a null value. A null property therefore
                // produces no child element, and reading back leaves that property at its default.
                this.WriteElementString("CheckVersionProgram", "", o.CheckVersionProgram);
                this.WriteElementString("DeployerProgram", "", o.DeployerProgram);
                this.WriteEndElement(o);
            }

	    /// <summary>
	    /// No callbacks are registered; only the direct writing methods are used.
	    /// </summary>
	    protected override void InitCallbacks() {
            }
        }

	/// <summary>
	/// Parses the VersionInfo element written by BaseWriter. It accepts the two children in either
	/// order and at most once each.
	/// </summary>
	internal class BaseReader : System.Xml.Serialization.XmlSerializationReader {
            
            /// <summary>
            /// The id fields hold name-table atomized strings, which lets the reads below compare
            /// names by reference instead of by value.
            /// </summary>
            private string id3_CheckVersionProgram; 
            
            /// <summary>
            /// Atomized empty string, used as the expected namespace for every element and type
            /// checked here.
            /// </summary>
            private string id2_Item; 
            
            private string id4_DeployerProgram; 
            
            private string id1_VersionInfo; 

	    /// <summary>
	    /// Moves to the first content node. Anything other than an element goes to UnknownNode, and
	    /// o stays null. An element with the wrong name or namespace throws.
	    /// </summary>
	    protected internal object Read3_VersionInfo() {
                object o = null;
                this.Reader.MoveToContent();
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Reference equality is valid only because InitIDs has already atomized these
                    // names in the same name table the reader uses.
                    if (((object)(this.Reader.LocalName) == (object)(id1_VersionInfo) && (object)(this.Reader.NamespaceURI) == (object)(id2_Item))) {
                        o = this.Read2_VersionInfo(true, true);
                    }
                    else {
                        throw this.CreateUnknownNodeException();
                    }
                }
                else {
                    this.UnknownNode(null, ":VersionInfo");
                }
                return ((object)(o));
            }
            
            /// <summary>
            /// Reads the xsi:type and xsi:nil attributes when asked. A mismatching xsi:type throws
            /// before any nil handling, and a nil element returns null, which VersionInfoReader
            /// still forwards to its handlers.
            /// </summary>
            protected virtual VersionInfo Read2_VersionInfo(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = (checkType ? this.GetXsiType() : null);
                bool isNull = false;
                if (isNullable) {
                    isNull = this.ReadNull();
                }
                if (((checkType && !((xsiType == null))) 
                            && ((object)(xsiType.Name) != (object)(id1_VersionInfo) || (object)(xsiType.Namespace) != (object)(id2_Item)))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
                if ((isNull == true)) {
                    return null;
                }
                VersionInfo o = new VersionInfo();
                // Index 0 tracks CheckVersionProgram and index 1 tracks DeployerProgram. A second
                // occurrence of either child goes to UnknownNode instead of overwriting the first
                // value.
                bool[] paramsRead = new bool[2];
                // Attributes other than namespace declarations are passed to UnknownNode and not
                // stored.
                while (this.Reader.MoveToNextAttribute()) {
                    if ((this.IsXmlnsAttribute(((string)(this.Reader.Name)))) == false) {
                        this.UnknownNode(((object)(o)));
                    }
                }
                this.Reader.MoveToElement();
                // A self-closing VersionInfo element yields a new object with both properties left
                // at their defaults.
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                // These counters let CheckReaderCount detect the loop failing to advance the
                // reader, so malformed input cannot spin forever.
                int whileIterations0 = 0;
                int readerCount0 = base.ReaderCount;
                // Stops at the closing tag, or at NodeType None when the input ends.
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if ((((paramsRead[0] == false) 
                                    && ((object)(this.Reader.LocalName) == (object)(id3_CheckVersionProgram) && (object)(this.Reader.NamespaceURI) == (object)(id2_Item))))) {
                            // ReadElementString reads the child's text content. A child that
                            // contains nested elements makes it throw.
                            o.CheckVersionProgram = this.Reader.ReadElementString();
                            paramsRead[0] = true;
                        }
                        else {
                            if ((((paramsRead[1] == false) 
                                        && ((object)(this.Reader.LocalName) == (object)(id4_DeployerProgram) && (object)(this.Reader.NamespaceURI) == (object)(id2_Item))))) {
                                o.DeployerProgram = this.Reader.ReadElementString();
                                paramsRead[1] = true;
                            }
                            else {
                                this.UnknownNode(((object)(o)), ":CheckVersionProgram, :DeployerProgram");
                            }
                        }
                    }
                    else {
                        // Non-element nodes inside VersionInfo, such as text, are passed to
                        // UnknownNode and skipped.
                        this.UnknownNode(((object)(o)), ":CheckVersionProgram, :DeployerProgram");
                    }
                    this.Reader.MoveToContent();
                    base.CheckReaderCount(ref whileIterations0, ref readerCount0);
                }
                // Consumes the closing VersionInfo tag so that the reader is left just after the
                // element.
                this.ReadEndElement();
                return o;
            }

	    /// <summary>
	    /// No callbacks are registered for reading.
	    /// </summary>
	    protected override void InitCallbacks() {
            }
            
            /// <summary>
            /// The base class calls this once the reader has an XmlReader. It must run before any
            /// Read method so that the id fields hold the same string instances the reader returns.
            /// </summary>
            protected override void InitIDs() {
                this.id3_CheckVersionProgram = Reader.NameTable.Add("CheckVersionProgram");
                this.id2_Item = Reader.NameTable.Add("");
                this.id4_DeployerProgram = Reader.NameTable.Add("DeployerProgram");
                this.id1_VersionInfo = Reader.NameTable.Add("VersionInfo");
            }
        }

	/// <summary>
	/// Describes this serializer to the XmlSerializer machinery. The single mapped type is keyed as
	/// its full name followed by two colons, meaning no namespace.
	/// </summary>
	internal class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
            
            private System.Collections.Hashtable readMethods;
            
            private System.Collections.Hashtable writeMethods;
            
            private System.Collections.Hashtable typedSerializers;
            
            /// <summary>
            /// Each access returns a new BaseReader, so no reader state carries over between calls.
            /// </summary>
            public override System.Xml.Serialization.XmlSerializationReader Reader {
                get {
                    return new BaseReader();
                }
            }
            
            public override System.Xml.Serialization.XmlSerializationWriter Writer {
                get {
                    return new BaseWriter();
                }
            }
            
            /// <summary>
            /// Built on the first access, mapping VersionInfo to the name of its top-level read
            /// method.
            /// </summary>
            public override System.Collections.Hashtable ReadMethods {
                get {
                    if ((this.readMethods == null)) {
                        System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                        _tmp["Jalnora.LibraryDeployer.VersionInfo::"] = "Read3_VersionInfo";
                        if ((this.readMethods == null)) {
                            this.readMethods = _tmp;
                        }
                    }
                    return this.readMethods;
                }
            }
            
            /// <summary>
            /// Built on the first access, mapping VersionInfo to the name of Write3_VersionInfo.
            /// </summary>
            public override System.Collections.Hashtable WriteMethods {
                get {
                    if ((this.writeMethods == null)) {
                        System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                        _tmp["Jalnora.LibraryDeployer.VersionInfo::"] = "Write3_VersionInfo";
                        if ((this.writeMethods == null)) {
                            this.writeMethods = _tmp;
                        }
                    }
                    return this.writeMethods;
                }
            }
            
            /// <summary>
            /// Holds one VersionInfoSerializer created with no reader or writer, so that instance
            /// always uses the base class factories.
            /// </summary>
            public override System.Collections.Hashtable TypedSerializers {
                get {
                    if ((this.typedSerializers == null)) {
                        System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                        _tmp.Add("Jalnora.LibraryDeployer.VersionInfo::", new VersionInfoSerializer());
                        if ((this.typedSerializers == null)) {
                            this.typedSerializers = _tmp;
                        }
                    }
                    return this.typedSerializers;
                }
            }
            
            /// <summary>
            /// Reports support only for VersionInfo itself. Subclasses return false.
            /// </summary>
            public override bool CanSerialize(System.Type type) {
                if ((type == typeof(VersionInfo))) {
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Returns a new serializer without an injected reader or writer, or null for any other
            /// type.
            /// </summary>
            public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
                if ((type == typeof(VersionInfo))) {
                    return new VersionInfoSerializer();
                }
                return null;
            }
        }
    }
    
    /// <summary>
    /// Adds a notification hook on top of BaseReader. Every VersionInfo read through
    /// Read2_VersionInfo is handed to subscribers before it is returned.
    /// </summary>
    internal class VersionInfoReader : VersionInfoSerializer.BaseReader {
        
        /// <summary>
        /// Backing delegate for the event, changed only through the compare-exchange loops below.
        /// </summary>
        private VersionInfoDeserializedHandler versionInfoDeserialized;
        
        /// <summary>
        /// The handler is copied to a local so that a concurrent removal between the null check and
        /// the call cannot cause a null invocation. Handlers run synchronously, before the caller
        /// gets the object, and receive null for a nil element.
        /// </summary>
        protected override VersionInfo Read2_VersionInfo(bool isNullable, bool checkType) {
            VersionInfo o = base.Read2_VersionInfo(isNullable, checkType);
            VersionInfoDeserializedHandler handler = this.versionInfoDeserialized;
            if ((handler != null)) {
                handler(o);
            }
            return o;
        }
        
        /// <summary>
        /// Typed wrapper over Read3_VersionInfo. It returns null when the document has no
        /// VersionInfo element or the element is nil.
        /// </summary>
        internal VersionInfo Read() {
            return ((VersionInfo)(this.Read3_VersionInfo()));
        }
        
        /// <summary>
        /// Lock-free accessors: each one builds a new combined delegate and retries if another
        /// thread changed the field in the meantime.
        /// </summary>
        public event VersionInfoDeserializedHandler VersionInfoDeserialized {
            add {
                VersionInfoDeserializedHandler current = this.versionInfoDeserialized;
                VersionInfoDeserializedHandler previous;
                do {
                    previous = current;
                    VersionInfoDeserializedHandler combined = ((VersionInfoDeserializedHandler)(System.Delegate.Combine(previous, value)));
                    // CompareExchange stores the combined delegate only if the field still holds
                    // the value read earlier. If it returns a different value, the loop retries
                    // with that newer value.
                    current = System.Threading.Interlocked.CompareExchange(ref this.versionInfoDeserialized, combined, previous);
                } while (current != previous);
            }
            remove {
                VersionInfoDeserializedHandler current = this.versionInfoDeserialized;
                VersionInfoDeserializedHandler previous;
                do {
                    previous = current;
                    // Delegate.Remove returns null once the last handler is removed, and
                    // Read2_VersionInfo then skips the invocation.
                    VersionInfoDeserializedHandler removed = ((VersionInfoDeserializedHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.versionInfoDeserialized, removed, previous);
                } while (current != previous);
            }
        }
    }
}
