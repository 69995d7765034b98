/*
 * Converts a ReorgsDescriptor object graph to and from XML through the XmlSerializer extension
 * points. BaseWriter walks the graph from the top down in a fixed order: the root, then its
 * CreateDBInfo and UpgradeReorgInfo list, then each info's Descriptions, version strings and
 * Program entries, then each ProgramInfo's Type, Name and Folder. BaseReader walks the same
 * element tree back and accepts children in any order. It matches names by reference against
 * strings that InitIDs adds to the reader's name table, so those IDs must be set before any Read
 * method runs. ReorgsDescriptorSerializer picks a reader and writer, preferring ones passed to its
 * constructors, and sends each call to the top-level Read9/Write9 methods. XmlSerializerContract
 * exposes that pairing under a type key.
 */
namespace Jalnora.Aldanix.BPDeployer.BL {
    using System;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Plugs the reader and writer classes below into the XmlSerializer pipeline. The base
    /// serializer obtains a writer or reader from CreateWriter/CreateReader and then calls the
    /// protected Serialize/Deserialize overrides here, so those two overrides are the only path
    /// from the public API into BaseWriter and BaseReader.
    /// </summary>
    internal sealed class ReorgsDescriptorSerializer : ReorgsDescriptorSerializerBase {
        
        /// <summary>
        /// Optional reader given to a constructor. When it is null, CreateReader falls back to the
        /// base class factory.
        /// </summary>
        private ReorgsDescriptorReader _reader;

        /// <summary>
        /// Optional writer given to a constructor. When it is null, CreateWriter falls back to the
        /// base class factory.
        /// </summary>
        private ReorgsDescriptorWriter _writer;

        /// <summary>
        /// Leaves both fields null, so reading and writing both use the base class factories. This
        /// is the form XmlSerializerContract creates.
        /// </summary>
        public ReorgsDescriptorSerializer() {
        }

        public ReorgsDescriptorSerializer(ReorgsDescriptorReader reader) {
            this._reader = reader;
        }

        public ReorgsDescriptorSerializer(ReorgsDescriptorWriter writer) {
            this._writer = writer;
        }

        /// <summary>
        /// Lets one instance read and write with caller-chosen implementations. Either argument may
        /// be null, which sends that direction back to the base factory.
        /// </summary>
        public ReorgsDescriptorSerializer(ReorgsDescriptorReader reader, ReorgsDescriptorWriter writer) {
            this._reader = reader;
            this._writer = writer;
        }

        /// <summary>
        /// Returns the stored injected reader when present. The same instance is returned on every
        /// call rather than a fresh one, unlike XmlSerializerContract.Reader.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            if (this._reader != null) {
                return this._reader;
            }
            else {
                return base.CreateReader();
            }
        }

        /// <summary>
        /// Same choice as CreateReader, for the writing side: the injected writer wins, otherwise
        /// the base factory supplies one.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            if (this._writer != null) {
                return this._writer;
            }
            else {
                return base.CreateWriter();
            }
        }

        /// <summary>
        /// Accepts input only when the next content node is a ReorgsDescriptor start element in the
        /// namespace the reader also expects. IsStartElement first moves to content, skipping
        /// whitespace, comments and processing instructions, so the XmlReader is left positioned on
        /// that node.
        /// </summary>
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("ReorgsDescriptor", "");
        }

        /// <summary>
        /// The cast assumes the writer came from CreateWriter as a BaseWriter or subclass. A writer
        /// of any other XmlSerializationWriter type fails here with InvalidCastException before
        /// anything is written.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((ReorgsDescriptorSerializer.BaseWriter)(writer)).Write9_ReorgsDescriptor(objectToSerialize);
        }

        /// <summary>
        /// The cast needs a BaseReader or subclass, because Read9_ReorgsDescriptor is declared
        /// there. An injected reader that does not derive from it throws InvalidCastException.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((ReorgsDescriptorSerializer.BaseReader)(reader)).Read9_ReorgsDescriptor();
        }

        /// <summary>
        /// Emits the fixed element layout. Each WriteN method takes the element name n, the
        /// namespace ns, the object, isNullable and needType. With isNullable true, a null object
        /// becomes an xsi:nil element instead of nothing. With needType true, an xsi:type attribute
        /// is added and the exact-type check is skipped.
        /// </summary>
        internal class BaseWriter : System.Xml.Serialization.XmlSerializationWriter {

            /// <summary>
            /// Entry point for one document. A null root still produces output: a nil
            /// ReorgsDescriptor element rather than an empty document.
            /// </summary>
            protected internal void Write9_ReorgsDescriptor(object o) {
                this.WriteStartDocument();
                if ((o == null)) {
                    this.WriteNullTagLiteral("ReorgsDescriptor", "");
                    return;
                }
                // Resets the set of objects in use. WriteStartElement with an object and
                // WriteEndElement with that object fill and drain this set, which lets the base
                // class detect an object that contains itself while the root is written.
                this.TopLevelElement();
                // The root is written nullable but with needType false, so only an exact
                // ReorgsDescriptor instance passes the type check in Write8. The cast throws
                // InvalidCastException for any other type.
                this.Write8_ReorgsDescriptor("ReorgsDescriptor", "", ((Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor)(o)), true, false);
            }

            /// <summary>
            /// Writes ReorgsDescriptor as a CreateDBInfo child followed by an UpgradeReorgsInfo
            /// wrapper of UpgradeReorgInfo items. This order is what the output shows, but
            /// BaseReader does not depend on it.
            /// </summary>
            private void Write8_ReorgsDescriptor(string n, string ns, Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor o, bool isNullable, bool needType) {
                if ((o == null)) {
                    if (isNullable) {
                        this.WriteNullTagLiteral(n, ns);
                    }
                    return;
                }
                // With needType false, only the exact declared type is allowed. A subclass
                // instance throws through CreateUnknownTypeException, since no xsi:type is written
                // that would let a reader rebuild the subclass.
                if ((needType == false)) {
                    System.Type t = o.GetType();
                    if ((t != typeof(Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor))) {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
                this.WriteStartElement(n, ns, o, false, null);
                if ((needType == true)) {
                    this.WriteXsiType("ReorgsDescriptor", "");
                }
                // CreateDBInfo is written with isNullable false, so a null value leaves the
                // element out entirely. The element name here is CreateDBInfo, while the type name
                // used for xsi:type is CreateDbInfo. The reader keeps separate atoms for the two
                // spellings.
                this.Write4_CreateDbInfo("CreateDBInfo", "", ((Jalnora.Aldanix.BPDeployer.BL.CreateDbInfo)(o.CreateDBInfo)), false, false);
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo> a1 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo>)(o.UpgradeReorgsInfo));
                // A null list leaves out the UpgradeReorgsInfo wrapper, and an empty list writes
                // an empty wrapper. On reading, both come back as an empty list, because the
                // reader creates the list before looking at children.
                if ((a1 != null)) {
                    this.WriteStartElement("UpgradeReorgsInfo", "", null, false);
                    for (int ia = 0; (ia < a1.Count); ia = (ia + 1)) {
                        // Items are nullable: a null entry becomes a nil UpgradeReorgInfo element,
                        // which the reader adds back as a null entry. So a list [a, null, b] reads
                        // back with three entries.
                        this.Write7_UpgradeReorgInfo("UpgradeReorgInfo", "", a1[ia], true, false);
                    }
                    this.WriteEndElement();
                }
                // Closing with o removes it from the in-use set that the matching
                // WriteStartElement added it to.
                this.WriteEndElement(o);
            }

            /// <summary>
            /// Writes one UpgradeReorgInfo as Descriptions, FromVersion, ToVersion, Programs. Each
            /// list gets a wrapper element only when it is non-null.
            /// </summary>
            private void Write7_UpgradeReorgInfo(string n, string ns, Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo o, bool isNullable, bool needType) {
                if ((o == null)) {
                    if (isNullable) {
                        this.WriteNullTagLiteral(n, ns);
                    }
                    return;
                }
                if ((needType == false)) {
                    System.Type t = o.GetType();
                    if ((t != typeof(Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo))) {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
                this.WriteStartElement(n, ns, o, false, null);
                if ((needType == true)) {
                    this.WriteXsiType("UpgradeReorgInfo", "");
                }
                // Same wrapper pattern as the top-level list: the wrapper is named Descriptions,
                // each nullable item is named Description, and a null list writes no wrapper.
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription> a2 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>)(o.Descriptions));
                if ((a2 != null)) {
                    this.WriteStartElement("Descriptions", "", null, false);
                    for (int ia = 0; (ia < a2.Count); ia = (ia + 1)) {
                        this.Write2_LocalizedDescription("Description", "", a2[ia], true, false);
                    }
                    this.WriteEndElement();
                }
                // WriteElementString writes nothing for a null string, so a null FromVersion or
                // ToVersion produces no element and reads back as null.
                this.WriteElementString("FromVersion", "", ((string)(o.FromVersion)));
                this.WriteElementString("ToVersion", "", ((string)(o.ToVersion)));
                // Program items go under a Programs wrapper. A null ProgramInfo entry becomes a
                // nil Program element.
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.ProgramInfo> a3 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.ProgramInfo>)(o.Programs));
                if ((a3 != null)) {
                    this.WriteStartElement("Programs", "", null, false);
                    for (int ia = 0; (ia < a3.Count); ia = (ia + 1)) {
                        this.Write6_ProgramInfo("Program", "", a3[ia], true, false);
                    }
                    this.WriteEndElement();
                }
                this.WriteEndElement(o);
            }

            /// <summary>
            /// Writes a ProgramInfo as Descriptions, then Type, Name and Folder as text-only child
            /// elements.
            /// </summary>
            private void Write6_ProgramInfo(string n, string ns, Jalnora.Aldanix.BPDeployer.BL.ProgramInfo o, bool isNullable, bool needType) {
                if ((o == null)) {
                    if (isNullable) {
                        this.WriteNullTagLiteral(n, ns);
                    }
                    return;
                }
                if ((needType == false)) {
                    System.Type t = o.GetType();
                    if ((t != typeof(Jalnora.Aldanix.BPDeployer.BL.ProgramInfo))) {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
                this.WriteStartElement(n, ns, o, false, null);
                if ((needType == true)) {
                    this.WriteXsiType("ProgramInfo", "");
                }
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription> a4 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>)(o.Descriptions));
                if ((a4 != null)) {
                    this.WriteStartElement("Descriptions", "", null, false);
                    for (int ia = 0; (ia < a4.Count); ia = (ia + 1)) {
                        this.Write2_LocalizedDescription("Description", "", a4[ia], true, false);
                    }
                    this.WriteEndElement();
                }
                // Type is an enum, so it cannot be null and is written whenever it holds a defined
                // member. Write5_ProgramType turns it into the member name, and Read5_ProgramType
                // maps that text back.
                this.WriteElementString("Type", "", this.Write5_ProgramType(((Jalnora.Aldanix.BPDeployer.BL.ProgramType)(o.Type))));
                this.WriteElementString("Name", "", ((string)(o.Name)));
                this.WriteElementString("Folder", "", ((string)(o.Folder)));
                this.WriteEndElement(o);
            }

            /// <summary>
            /// Maps each defined ProgramType to its exact member name. Any other numeric value, for
            /// example (ProgramType)5, throws with the text "5" and the enum's full name, so no
            /// undefined value reaches the XML.
            /// </summary>
            private string Write5_ProgramType(Jalnora.Aldanix.BPDeployer.BL.ProgramType v) {
                string s = null;
                switch (v) {
                    case Jalnora.Aldanix.BPDeployer.BL.ProgramType.StructureReorg:
                        s = "StructureReorg";
                        break;
                    case Jalnora.Aldanix.BPDeployer.BL.ProgramType.DataReorg:
                        s = "DataReorg";
                        break;
                    default:
                        throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Jalnora.Aldanix.BPDeployer.BL.ProgramType");
                }
                return s;
            }

            /// <summary>
            /// Writes a LocalizedDescription as a Description element. The culture goes in an
            /// attribute and the text is the element's own content rather than a child element.
            /// </summary>
            private void Write2_LocalizedDescription(string n, string ns, Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription o, bool isNullable, bool needType) {
                if ((o == null)) {
                    if (isNullable) {
                        this.WriteNullTagLiteral(n, ns);
                    }
                    return;
                }
                if ((needType == false)) {
                    System.Type t = o.GetType();
                    if ((t != typeof(Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription))) {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
                this.WriteStartElement(n, ns, o, false, null);
                if ((needType == true)) {
                    this.WriteXsiType("LocalizedDescription", "");
                }
                // A null Culture writes no attribute, and the reader then never sets Culture on
                // the rebuilt object.
                this.WriteAttribute("culture", "", ((string)(o.Culture)));
                // With Text null the element has no content and is closed empty.
                // Read2_LocalizedDescription then sees an empty element and leaves Text null, so
                // null round-trips.
                if ((o.Text != null)) {
                    this.WriteValue(((string)(o.Text)));
                }
                this.WriteEndElement(o);
            }

            /// <summary>
            /// Writes CreateDbInfo as Descriptions, then Version and Name as text elements. Null
            /// strings are left out by WriteElementString.
            /// </summary>
            private void Write4_CreateDbInfo(string n, string ns, Jalnora.Aldanix.BPDeployer.BL.CreateDbInfo o, bool isNullable, bool needType) {
                if ((o == null)) {
                    if (isNullable) {
                        this.WriteNullTagLiteral(n, ns);
                    }
                    return;
                }
                if ((needType == false)) {
                    System.Type t = o.GetType();
                    if ((t != typeof(Jalnora.Aldanix.BPDeployer.BL.CreateDbInfo))) {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
                this.WriteStartElement(n, ns, o, false, null);
                if ((needType == true)) {
                    this.WriteXsiType("CreateDbInfo", "");
                }
                // Descriptions follows the same wrapper and nullable-item pattern as in
                // UpgradeReorgInfo and ProgramInfo.
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription> a5 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>)(o.Descriptions));
                if ((a5 != null)) {
                    this.WriteStartElement("Descriptions", "", null, false);
                    for (int ia = 0; (ia < a5.Count); ia = (ia + 1)) {
                        this.Write2_LocalizedDescription("Description", "", a5[ia], true, false);
                    }
                    this.WriteEndElement();
                }
                this.WriteElementString("Version", "", ((string)(o.Version)));
                this.WriteElementString("Name", "", ((string)(o.Name)));
                this.WriteEndElement(o);
            }

            /// <summary>
            /// No callbacks are registered. Every type is written by the explicit WriteN methods
            /// above.
            /// </summary>
            protected override void InitCallbacks() {
            }
        }
        
        /// <summary>
        /// Rebuilds the object graph. Each ReadN method starts on its element's start tag and
        /// leaves the reader past its end tag. isNullable turns on xsi:nil handling, and checkType
        /// validates any xsi:type found on the element.
        /// </summary>
        internal class BaseReader : System.Xml.Serialization.XmlSerializationReader {

            /// <summary>
            /// These fields are name-table atoms assigned in InitIDs. The Read methods compare
            /// element and attribute names against them by reference, not by string content.
            /// </summary>
            private string id11_Program;

            private string id12_ProgramInfo;

            private string id19_Version;

            private string id16_LocalizedDescription;

            private string id3_CreateDBInfo;

            private string id17_culture;

            private string id13_Type;

            private string id15_Folder;

            private string id9_ToVersion;

            /// <summary>
            /// Namespace atom that every element, attribute and xsi:type namespace is matched
            /// against. It holds the same namespace value the writer passes as ns.
            /// </summary>
            private string id2_Item;

            private string id7_Description;

            private string id6_Descriptions;

            private string id18_CreateDbInfo;

            private string id14_Name;

            private string id8_FromVersion;

            private string id4_UpgradeReorgsInfo;

            private string id10_Programs;

            private string id5_UpgradeReorgInfo;

            private string id1_ReorgsDescriptor;

            /// <summary>
            /// Entry point. After moving to content, a root element with another name throws. If no
            /// element is left, such as at end of input, the node goes to UnknownNode and the
            /// method returns null.
            /// </summary>
            protected internal object Read9_ReorgsDescriptor() {
                object o = null;
                this.Reader.MoveToContent();
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Reference comparison works because XmlReader returns names atomized in the
                    // same NameTable that InitIDs filled. A reader whose name table differs from
                    // the one used in InitIDs would match nothing.
                    if (((object)(this.Reader.LocalName) == (object)(this.id1_ReorgsDescriptor)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))  {
                        // The root is read nullable with type checking, so a root carrying
                        // xsi:nil="true" returns null instead of an empty object.
                        o = this.Read8_ReorgsDescriptor(true, true);
                    }
                    else {
                        throw this.CreateUnknownNodeException();
                    }
                }
                else {
                    this.UnknownNode(null, ":ReorgsDescriptor");
                }
                return ((object)(o));
            }

            /// <summary>
            /// Reads the root element. Attributes other than namespace declarations are ignored
            /// through UnknownNode. Children are then taken in any order until the end tag.
            /// </summary>
            protected virtual Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor Read8_ReorgsDescriptor(bool isNullable, bool checkType) {
                // xsi:type is fetched before ReadNull because ReadNull consumes a nil element.
                // After that the attributes would no longer be available for the type check.
                System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
                bool isNull = false;
                if (isNullable) {
                    isNull = this.ReadNull();
                }
                // Only an xsi:type that names ReorgsDescriptor in the expected namespace is
                // accepted. An element with no xsi:type passes.
                if (((checkType == true) 
                            && (xsiType != null))) {
                    if (((object)(xsiType.Name) != (object)(this.id1_ReorgsDescriptor))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
                // Null is returned only after the type check, so a nil element with a wrong
                // xsi:type still throws.
                if ((isNull == true)) {
                    return null;
                }
                Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor o = new Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor();
                // The list is created before any child is read, so an object read from XML never
                // has a null UpgradeReorgsInfo, even when the wrapper is missing or the root is
                // empty.
                if ((o.UpgradeReorgsInfo == null)) {
                    o.UpgradeReorgsInfo = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo>();
                }
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo> a6 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo>)(o.UpgradeReorgsInfo));
                // Tracks single-valued children already read. Here only slot 0, for CreateDBInfo,
                // is set, so a second CreateDBInfo fails that check, falls through and goes to
                // UnknownNode.
                bool[] paramsRead = new bool[2];
                // No attribute maps to a property here. Anything other than a namespace
                // declaration is handed to UnknownNode.
                while (this.Reader.MoveToNextAttribute()) {
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(((object)(o)));
                    }
                }
                // Returns from the last attribute to the element node so that IsEmptyElement and
                // ReadStartElement act on the element itself.
                this.Reader.MoveToElement();
                // A self-closing root yields an object with CreateDBInfo unset and an empty list.
                // Skip moves past it, so no ReadEndElement is needed.
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                // The iteration counter and the reader position feed CheckReaderCount at the
                // bottom of the loop, which lets the base class notice a loop that has stopped
                // advancing the reader.
                int whileIterations20 = 0;
                int readerCount20 = this.ReaderCount;
                // NodeType None ends the loop at end of input, so truncated XML exits here. The
                // closing ReadEndElement then reports the missing end tag.
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((paramsRead[0] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id3_CreateDBInfo)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            // Read with isNullable false, matching the writer, which never emits a
                            // nil CreateDBInfo. An xsi:nil attribute here is not treated as null.
                            o.CreateDBInfo = this.Read4_CreateDbInfo(false, true);
                            paramsRead[0] = true;
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id4_UpgradeReorgsInfo)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            // A nil UpgradeReorgsInfo wrapper is consumed by ReadNull, and the
                            // list keeps whatever it already holds.
                            if ((this.ReadNull() == false)) {
                                // This branch has no paramsRead guard, so items from repeated
                                // wrappers append to the same list. Two wrappers with 2 and 3
                                // items give a list of 5.
                                if ((o.UpgradeReorgsInfo == null)) {
                                    o.UpgradeReorgsInfo = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo>();
                                }
                                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo> a7 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo>)(o.UpgradeReorgsInfo));
                                if (this.Reader.IsEmptyElement) {
                                    this.Reader.Skip();
                                }
                                else {
                                    this.Reader.ReadStartElement();
                                    this.Reader.MoveToContent();
                                    int whileIterations21 = 0;
                                    int readerCount21 = this.ReaderCount;
                                    while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            if (((((object)(this.Reader.LocalName) == (object)(this.id5_UpgradeReorgInfo)) 
                                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                                        && (0 < 1))) {
                                                if ((a7 == null)) {
                                                    this.Reader.Skip();
                                                }
                                                else {
                                                    // Items are read nullable, so a nil UpgradeReorgInfo
                                                    // adds a null entry instead of being dropped.
                                                    a7.Add(this.Read7_UpgradeReorgInfo(true, true));
                                                }
                                            }
                                            else {
                                                // Any other element inside the wrapper, such as a
                                                // misspelt item name, is consumed by UnknownNode and
                                                // not added to the list.
                                                this.UnknownNode(null, ":UpgradeReorgInfo");
                                            }
                                        }
                                        else {
                                            this.UnknownNode(null, ":UpgradeReorgInfo");
                                        }
                                        this.Reader.MoveToContent();
                                        // Same advance check as the outer loop, with its own
                                        // counters so the inner and outer loops are tracked
                                        // separately.
                                        this.CheckReaderCount(ref whileIterations21, ref readerCount21);
                                    }
                                    // Consumes the wrapper's end tag before control returns to the
                                    // outer loop, so the next child is read at the right depth.
                                    this.ReadEndElement();
                                }
                            }
                        }
                        else {
                            // Unexpected children of ReorgsDescriptor are consumed here. The
                            // string lists the expected names for the unknown-node report.
                            this.UnknownNode(((object)(o)), ":CreateDBInfo, :UpgradeReorgsInfo");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":CreateDBInfo, :UpgradeReorgsInfo");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations20, ref readerCount20);
                }
                // Consumes the root's end tag so the reader is left after the whole element.
                this.ReadEndElement();
                return o;
            }

            /// <summary>
            /// Reads an UpgradeReorgInfo. Both lists are created first and appended to by every
            /// matching wrapper. FromVersion and ToVersion are each taken once, through paramsRead
            /// slots 1 and 2, and repeats go to UnknownNode.
            /// </summary>
            protected virtual Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo Read7_UpgradeReorgInfo(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
                bool isNull = false;
                if (isNullable) {
                    isNull = this.ReadNull();
                }
                if (((checkType == true) 
                            && (xsiType != null))) {
                    if (((object)(xsiType.Name) != (object)(this.id5_UpgradeReorgInfo))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
                if ((isNull == true)) {
                    return null;
                }
                Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo o = new Jalnora.Aldanix.BPDeployer.BL.UpgradeReorgInfo();
                // As with the root, the lists are created before reading, so a rebuilt
                // UpgradeReorgInfo never has a null Descriptions or Programs.
                if ((o.Descriptions == null)) {
                    o.Descriptions = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>();
                }
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription> a8 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>)(o.Descriptions));
                if ((o.Programs == null)) {
                    o.Programs = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.ProgramInfo>();
                }
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.ProgramInfo> a9 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.ProgramInfo>)(o.Programs));
                bool[] paramsRead = new bool[4];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(((object)(o)));
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations22 = 0;
                int readerCount22 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id6_Descriptions)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            // A nil Descriptions wrapper is skipped by ReadNull. The list stays
                            // empty, or keeps the entries added by an earlier wrapper.
                            if ((this.ReadNull() == false)) {
                                if ((o.Descriptions == null)) {
                                    o.Descriptions = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>();
                                }
                                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription> a10 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>)(o.Descriptions));
                                if (this.Reader.IsEmptyElement) {
                                    this.Reader.Skip();
                                }
                                else {
                                    this.Reader.ReadStartElement();
                                    this.Reader.MoveToContent();
                                    int whileIterations23 = 0;
                                    int readerCount23 = this.ReaderCount;
                                    while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            if (((((object)(this.Reader.LocalName) == (object)(this.id7_Description)) 
                                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                                        && (0 < 1))) {
                                                if ((a10 == null)) {
                                                    this.Reader.Skip();
                                                }
                                                else {
                                                    // Each Description is read nullable, so xsi:nil adds
                                                    // a null entry.
                                                    a10.Add(this.Read2_LocalizedDescription(true, true));
                                                }
                                            }
                                            else {
                                                this.UnknownNode(null, ":Description");
                                            }
                                        }
                                        else {
                                            this.UnknownNode(null, ":Description");
                                        }
                                        this.Reader.MoveToContent();
                                        this.CheckReaderCount(ref whileIterations23, ref readerCount23);
                                    }
                                    this.ReadEndElement();
                                }
                            }
                        }
                        else if (((paramsRead[1] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id8_FromVersion)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            // ReadElementString returns the element's text and moves past its end
                            // tag. A FromVersion element that contains child elements makes it
                            // throw. An empty element yields an empty string, which differs from a
                            // missing element, where the value stays null.
                            o.FromVersion = this.Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else if (((paramsRead[2] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id9_ToVersion)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            // Like FromVersion, only the first ToVersion is kept. A second one no
                            // longer matches, because slot 2 is already set.
                            o.ToVersion = this.Reader.ReadElementString();
                            paramsRead[2] = true;
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id10_Programs)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            if ((this.ReadNull() == false)) {
                                if ((o.Programs == null)) {
                                    o.Programs = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.ProgramInfo>();
                                }
                                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.ProgramInfo> a11 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.ProgramInfo>)(o.Programs));
                                if (this.Reader.IsEmptyElement) {
                                    this.Reader.Skip();
                                }
                                else {
                                    this.Reader.ReadStartElement();
                                    this.Reader.MoveToContent();
                                    int whileIterations24 = 0;
                                    int readerCount24 = this.ReaderCount;
                                    while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            if (((((object)(this.Reader.LocalName) == (object)(this.id11_Program)) 
                                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                                        && (0 < 1))) {
                                                if ((a11 == null)) {
                                                    this.Reader.Skip();
                                                }
                                                else {
                                                    // Each Program element becomes a ProgramInfo. The
                                                    // item element is named Program, while the name
                                                    // checked against xsi:type is ProgramInfo.
                                                    a11.Add(this.Read6_ProgramInfo(true, true));
                                                }
                                            }
                                            else {
                                                this.UnknownNode(null, ":Program");
                                            }
                                        }
                                        else {
                                            this.UnknownNode(null, ":Program");
                                        }
                                        this.Reader.MoveToContent();
                                        this.CheckReaderCount(ref whileIterations24, ref readerCount24);
                                    }
                                    this.ReadEndElement();
                                }
                            }
                        }
                        else {
                            // Unexpected children of UpgradeReorgInfo are consumed. The expected
                            // names are given for the unknown-node report.
                            this.UnknownNode(((object)(o)), ":Descriptions, :FromVersion, :ToVersion, :Programs");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Descriptions, :FromVersion, :ToVersion, :Programs");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations22, ref readerCount22);
                }
                // Consumes this element's end tag so the caller's loop continues with the next
                // sibling.
                this.ReadEndElement();
                return o;
            }

            /// <summary>
            /// Reads a ProgramInfo: a Descriptions list plus single-valued Type, Name and Folder in
            /// paramsRead slots 1 to 3. Children may come in any order.
            /// </summary>
            protected virtual Jalnora.Aldanix.BPDeployer.BL.ProgramInfo Read6_ProgramInfo(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
                bool isNull = false;
                if (isNullable) {
                    isNull = this.ReadNull();
                }
                if (((checkType == true) 
                            && (xsiType != null))) {
                    if (((object)(xsiType.Name) != (object)(this.id12_ProgramInfo))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
                if ((isNull == true)) {
                    return null;
                }
                Jalnora.Aldanix.BPDeployer.BL.ProgramInfo o = new Jalnora.Aldanix.BPDeployer.BL.ProgramInfo();
                if ((o.Descriptions == null)) {
                    o.Descriptions = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>();
                }
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription> a12 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>)(o.Descriptions));
                bool[] paramsRead = new bool[4];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(((object)(o)));
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations25 = 0;
                int readerCount25 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id6_Descriptions)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            if ((this.ReadNull() == false)) {
                                if ((o.Descriptions == null)) {
                                    o.Descriptions = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>();
                                }
                                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription> a13 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>)(o.Descriptions));
                                if (this.Reader.IsEmptyElement) {
                                    this.Reader.Skip();
                                }
                                else {
                                    this.Reader.ReadStartElement();
                                    this.Reader.MoveToContent();
                                    int whileIterations26 = 0;
                                    int readerCount26 = this.ReaderCount;
                                    while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            if (((((object)(this.Reader.LocalName) == (object)(this.id7_Description)) 
                                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                                        && (0 < 1))) {
                                                if ((a13 == null)) {
                                                    this.Reader.Skip();
                                                }
                                                else {
                                                    a13.Add(this.Read2_LocalizedDescription(true, true));
                                                }
                                            }
                                            else {
                                                this.UnknownNode(null, ":Description");
                                            }
                                        }
                                        else {
                                            this.UnknownNode(null, ":Description");
                                        }
                                        this.Reader.MoveToContent();
                                        this.CheckReaderCount(ref whileIterations26, ref readerCount26);
                                    }
                                    this.ReadEndElement();
                                }
                            }
                        }
                        else if (((paramsRead[1] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id13_Type)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            // The Type text must match a member name exactly, case included. For
                            // example, "dataReorg" throws in Read5_ProgramType. Without a Type
                            // element, Type keeps whatever value the new ProgramInfo was
                            // constructed with.
                            o.Type = this.Read5_ProgramType(this.Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else if (((paramsRead[2] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id14_Name)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            // Name shares its atom with CreateDbInfo's Name, since both elements
                            // use the same spelling.
                            o.Name = this.Reader.ReadElementString();
                            paramsRead[2] = true;
                        }
                        else if (((paramsRead[3] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id15_Folder)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            // Folder is kept as raw text. No path handling happens here.
                            o.Folder = this.Reader.ReadElementString();
                            paramsRead[3] = true;
                        }
                        else {
                            // Unexpected children of Program are consumed. The listed names feed
                            // the unknown-node report.
                            this.UnknownNode(((object)(o)), ":Descriptions, :Type, :Name, :Folder");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Descriptions, :Type, :Name, :Folder");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations25, ref readerCount25);
                }
                this.ReadEndElement();
                return o;
            }

            /// <summary>
            /// Inverse of Write5_ProgramType. The match is exact, and surrounding whitespace is not
            /// trimmed here, so " DataReorg" also throws an unknown-constant exception.
            /// </summary>
            protected virtual Jalnora.Aldanix.BPDeployer.BL.ProgramType Read5_ProgramType(string s) {
                switch (s) {
                    case "StructureReorg":
                        return Jalnora.Aldanix.BPDeployer.BL.ProgramType.StructureReorg;
                    case "DataReorg":
                        return Jalnora.Aldanix.BPDeployer.BL.ProgramType.DataReorg;
                    default:
                        throw this.CreateUnknownConstantException(s, typeof(Jalnora.Aldanix.BPDeployer.BL.ProgramType));
                }
            }

            /// <summary>
            /// Reads a Description. The culture attribute goes into Culture and the element's text
            /// content goes into Text.
            /// </summary>
            protected virtual Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription Read2_LocalizedDescription(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
                bool isNull = false;
                if (isNullable) {
                    isNull = this.ReadNull();
                }
                if (((checkType == true) 
                            && (xsiType != null))) {
                    if (((object)(xsiType.Name) != (object)(this.id16_LocalizedDescription))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
                if ((isNull == true)) {
                    return null;
                }
                Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription o = new Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription();
                bool[] paramsRead = new bool[2];
                while (this.Reader.MoveToNextAttribute()) {
                    // The culture attribute is mapped only when its namespace matches the expected
                    // atom. Any other non-namespace attribute goes to UnknownNode.
                    if (((paramsRead[0] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id17_culture)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                        o.Culture = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(((object)(o)), ":culture");
                    }
                }
                this.Reader.MoveToElement();
                // A self-closing Description leaves Text null. This is how a description written
                // with null Text comes back.
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations27 = 0;
                int readerCount27 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    string tmp332 = null;
                    // Child elements inside a Description are consumed by UnknownNode and add
                    // nothing to Text. Only text, CDATA and whitespace nodes are read as content.
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        this.UnknownNode(((object)(o)), "");
                    }
                    else if (((this.Reader.NodeType == System.Xml.XmlNodeType.Text) 
                                || ((this.Reader.NodeType == System.Xml.XmlNodeType.CDATA) 
                                || ((this.Reader.NodeType == System.Xml.XmlNodeType.Whitespace) 
                                || (this.Reader.NodeType == System.Xml.XmlNodeType.SignificantWhitespace))))) {
                        tmp332 = this.ReadString(tmp332);
                        o.Text = tmp332;
                    }
                    else {
                        this.UnknownNode(((object)(o)), "");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations27, ref readerCount27);
                }
                this.ReadEndElement();
                return o;
            }

            /// <summary>
            /// Reads CreateDbInfo: a Descriptions list plus Version and Name in paramsRead slots 1
            /// and 2. Repeats of either go to UnknownNode.
            /// </summary>
            protected virtual Jalnora.Aldanix.BPDeployer.BL.CreateDbInfo Read4_CreateDbInfo(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
                bool isNull = false;
                if (isNullable) {
                    isNull = this.ReadNull();
                }
                if (((checkType == true) 
                            && (xsiType != null))) {
                    if (((object)(xsiType.Name) != (object)(this.id18_CreateDbInfo))
                                || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
                if ((isNull == true)) {
                    return null;
                }
                Jalnora.Aldanix.BPDeployer.BL.CreateDbInfo o = new Jalnora.Aldanix.BPDeployer.BL.CreateDbInfo();
                // Creating Descriptions first means a rebuilt CreateDbInfo never has a null list,
                // even when the element is empty.
                if ((o.Descriptions == null)) {
                    o.Descriptions = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>();
                }
                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription> a14 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>)(o.Descriptions));
                bool[] paramsRead = new bool[3];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(((object)(o)));
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations28 = 0;
                int readerCount28 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id6_Descriptions)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            if ((this.ReadNull() == false)) {
                                if ((o.Descriptions == null)) {
                                    o.Descriptions = new System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>();
                                }
                                System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription> a15 = ((System.Collections.Generic.List<Jalnora.Aldanix.BPDeployer.BL.LocalizedDescription>)(o.Descriptions));
                                if (this.Reader.IsEmptyElement) {
                                    this.Reader.Skip();
                                }
                                else {
                                    this.Reader.ReadStartElement();
                                    this.Reader.MoveToContent();
                                    int whileIterations29 = 0;
                                    int readerCount29 = this.ReaderCount;
                                    while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            if (((((object)(this.Reader.LocalName) == (object)(this.id7_Description)) 
                                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) 
                                                        && (0 < 1))) {
                                                if ((a15 == null)) {
                                                    this.Reader.Skip();
                                                }
                                                else {
                                                    a15.Add(this.Read2_LocalizedDescription(true, true));
                                                }
                                            }
                                            else {
                                                this.UnknownNode(null, ":Description");
                                            }
                                        }
                                        else {
                                            this.UnknownNode(null, ":Description");
                                        }
                                        this.Reader.MoveToContent();
                                        this.CheckReaderCount(ref whileIterations29, ref readerCount29);
                                    }
                                    this.ReadEndElement();
                                }
                            }
                        }
                        else if (((paramsRead[1] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id19_Version)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            // Version is stored as the string written in the XML. No parsing or
                            // comparison happens here.
                            o.Version = this.Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else if (((paramsRead[2] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id14_Name)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))))) {
                            o.Name = this.Reader.ReadElementString();
                            paramsRead[2] = true;
                        }
                        else {
                            // Unexpected children of CreateDBInfo are consumed. The expected names
                            // are given for the unknown-node report.
                            this.UnknownNode(((object)(o)), ":Descriptions, :Version, :Name");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Descriptions, :Version, :Name");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations28, ref readerCount28);
                }
                this.ReadEndElement();
                return o;
            }

            /// <summary>
            /// No callbacks are needed. Every type is read by the explicit ReadN methods.
            /// </summary>
            protected override void InitCallbacks() {
            }

            /// <summary>
            /// Adds every element, attribute and type name to the reader's name table and stores
            /// the returned atoms. A name compared in a Read method but not set here would stay
            /// null and never match. Adding a new element therefore needs a field, an entry here
            /// and a comparison.
            /// </summary>
            protected override void InitIDs() {
                this.id11_Program = this.Reader.NameTable.Add("Program");
                this.id12_ProgramInfo = this.Reader.NameTable.Add("ProgramInfo");
                this.id19_Version = this.Reader.NameTable.Add("Version");
                this.id16_LocalizedDescription = this.Reader.NameTable.Add("LocalizedDescription");
                // CreateDBInfo is the element name, and CreateDbInfo below is the type name for
                // xsi:type. Atoms are case-sensitive, so the two need separate entries.
                this.id3_CreateDBInfo = this.Reader.NameTable.Add("CreateDBInfo");
                this.id17_culture = this.Reader.NameTable.Add("culture");
                this.id13_Type = this.Reader.NameTable.Add("Type");
                this.id15_Folder = this.Reader.NameTable.Add("Folder");
                this.id9_ToVersion = this.Reader.NameTable.Add("ToVersion");
                this.id2_Item = this.Reader.NameTable.Add("");
                this.id7_Description = this.Reader.NameTable.Add("Description");
                this.id6_Descriptions = this.Reader.NameTable.Add("Descriptions");
                this.id18_CreateDbInfo = this.Reader.NameTable.Add("CreateDbInfo");
                this.id14_Name = this.Reader.NameTable.Add("Name");
                this.id8_FromVersion = this.Reader.NameTable.Add("FromVersion");
                this.id4_UpgradeReorgsInfo = this.Reader.NameTable.Add("UpgradeReorgsInfo");
                this.id10_Programs = this.Reader.NameTable.Add("Programs");
                this.id5_UpgradeReorgInfo = this.Reader.NameTable.Add("UpgradeReorgInfo");
                this.id1_ReorgsDescriptor = this.Reader.NameTable.Add("ReorgsDescriptor");
            }
        }
        
        /// <summary>
        /// Describes this serializer for XmlSerializer's lookup by type: one type key, its read and
        /// write method names, and factories for new reader, writer and serializer instances.
        /// </summary>
        internal class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {

            private System.Collections.Hashtable readMethods;

            private System.Collections.Hashtable writeMethods;

            private System.Collections.Hashtable typedSerializers;

            /// <summary>
            /// Each access builds a new BaseReader. Any reader passed to a
            /// ReorgsDescriptorSerializer constructor is not involved here.
            /// </summary>
            public override System.Xml.Serialization.XmlSerializationReader Reader {
                get {
                    return new ReorgsDescriptorSerializer.BaseReader();
                }
            }

            public override System.Xml.Serialization.XmlSerializationWriter Writer {
                get {
                    return new ReorgsDescriptorSerializer.BaseWriter();
                }
            }

            /// <summary>
            /// Built on first access and then cached. The key is the full type name followed by
            /// "::", and it maps to the name of the read method. That name must match
            /// Read9_ReorgsDescriptor if the method is renamed.
            /// </summary>
            public override System.Collections.Hashtable ReadMethods {
                get {
                    if ((this.readMethods == null)) {
                        System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                        _tmp["Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor::"] = "Read9_ReorgsDescriptor";
                        // The table is filled in a local variable before it is stored, so the
                        // field is either null or holds a complete table.
                        if ((this.readMethods == null)) {
                            this.readMethods = _tmp;
                        }
                    }
                    return this.readMethods;
                }
            }

            /// <summary>
            /// Same caching pattern as ReadMethods. The value must match the name of
            /// Write9_ReorgsDescriptor.
            /// </summary>
            public override System.Collections.Hashtable WriteMethods {
                get {
                    if ((this.writeMethods == null)) {
                        System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                        _tmp["Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor::"] = "Write9_ReorgsDescriptor";
                        if ((this.writeMethods == null)) {
                            this.writeMethods = _tmp;
                        }
                    }
                    return this.writeMethods;
                }
            }

            /// <summary>
            /// Maps the same type key to a serializer built without an injected reader or writer,
            /// so it reads and writes through the base factories.
            /// </summary>
            public override System.Collections.Hashtable TypedSerializers {
                get {
                    if ((this.typedSerializers == null)) {
                        System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                        _tmp.Add("Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor::", new ReorgsDescriptorSerializer());
                        if ((this.typedSerializers == null)) {
                            this.typedSerializers = _tmp;
                        }
                    }
                    return this.typedSerializers;
                }
            }

            /// <summary>
            /// Reports true only for the exact ReorgsDescriptor type. A subclass returns false,
            /// which fits the writer's rejection of subclass instances.
            /// </summary>
            public override System.Boolean CanSerialize(System.Type type) {
                if ((type == typeof(Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor))) {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns a new serializer for ReorgsDescriptor and null for any other type, so
            /// callers must check the result for null.
            /// </summary>
            public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
                if ((type == typeof(Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor))) {
                    return new ReorgsDescriptorSerializer();
                }
                return null;
            }
        }
    }
}
