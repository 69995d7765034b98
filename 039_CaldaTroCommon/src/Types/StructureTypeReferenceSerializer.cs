/*
 * Reads and writes StructureTypeReference as XML of the form
 * <StructureTypeReference><Type>guid</Type><Id>int</Id><AdditionalInfo>text</AdditionalInfo></StructureTypeReference>
 * with no namespace. BaseWriter and BaseReader do the element-by-element work. The serializer
 * either builds them itself or uses a reader or writer passed to its constructor, such as the
 * event-raising reader or the typed writer. XmlSerializerContract maps the type to these read and
 * write entry points and to serializer instances.
 */
using System;
using System.Xml;
using System.Collections;
using System.Xml.Serialization;

namespace CaldaTro.Common.Types {


    /// <summary>
    /// A reader or writer passed in is returned from CreateReader or CreateWriter in place of a new
    /// one. It must derive from BaseReader or BaseWriter, because Serialize and Deserialize cast to
    /// those types.
    /// </summary>
    internal sealed class StructureTypeReferenceSerializer : StructureTypeReferenceSerializerBase {
		StructureTypeReferenceReader _reader = null;
		StructureTypeReferenceWriter _writer = null;

		public StructureTypeReferenceSerializer() : base() {}

		public StructureTypeReferenceSerializer(StructureTypeReferenceReader reader)
		{
			_reader = reader;
		}

		public StructureTypeReferenceSerializer(StructureTypeReferenceWriter writer)
		{
			_writer = writer;
		}

		public StructureTypeReferenceSerializer(StructureTypeReferenceReader reader, StructureTypeReferenceWriter writer)
		{
			_reader = reader;
			_writer = writer;
		}
	
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
			if (_reader != null) return _reader;
			return base.CreateReader();
		}
    
		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
			if (_writer != null) return _writer;
			return base.CreateWriter();
		}

        /// <summary>
        /// Only checks the name and the empty namespace of the current start element. Content is
        /// not validated until deserialization.
        /// </summary>
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("StructureTypeReference", "");
        }
    


        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((BaseWriter)writer).Write3_StructureTypeReference(objectToSerialize);
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((BaseReader)reader).Read3_StructureTypeReference();
        }

        internal class BaseWriter : System.Xml.Serialization.XmlSerializationWriter {
        
            /// <summary>
            /// Entry point for a whole document. A null object becomes a nil-marked root element,
            /// and anything else is written as the root with needType false.
            /// </summary>
            protected internal void Write3_StructureTypeReference(object o) {
                base.WriteStartDocument();
                if (o == null) {
                    base.WriteNullTagLiteral(@"StructureTypeReference", @"");
                    return;
                }
                base.TopLevelElement();
                Write2_StructureTypeReference(@"StructureTypeReference", @"", ((global::CaldaTro.Common.Types.StructureTypeReference)o), true, false);
            }
        
            /// <summary>
            /// isNullable decides whether null emits a nil tag or nothing. needType decides whether
            /// an xsi:type is written, or whether the runtime type is checked instead.
            /// </summary>
            void Write2_StructureTypeReference(string n, string ns, global::CaldaTro.Common.Types.StructureTypeReference o, bool isNullable, bool needType) {
                if ((object)o == null) {
                    if (isNullable) base.WriteNullTagLiteral(n, ns);
                    return;
                }
                // Without an xsi:type the reader could not rebuild a subclass, so any type other
                // than exactly StructureTypeReference is rejected.
                if (!needType) {
                    System.Type t = o.GetType();
                    if (t != typeof(global::CaldaTro.Common.Types.StructureTypeReference)) throw base.CreateUnknownTypeException(o);
                }
            
                base.WriteStartElement(n, ns, o, false, null);
                if (needType) base.WriteXsiType(@"StructureTypeReference", @"");
                // The Guid and the int go through XmlConvert, so the text is culture-invariant and
                // XmlConvert.ToGuid and ToInt32 can parse it back on read.
                base.WriteElementStringRaw(@"Type", @"", System.Xml.XmlConvert.ToString((global::System.Guid)((global::System.Guid)o.@Type)));
                base.WriteElementStringRaw(@"Id", @"", System.Xml.XmlConvert.ToString((int)((int)o.@Id)));
                base.WriteElementString(@"AdditionalInfo", @"", ((string)o.@AdditionalInfo));
                base.WriteEndElement(o);
            }
        
            protected override void InitCallbacks() {
            }
        }

        internal class BaseReader : System.Xml.Serialization.XmlSerializationReader {
        
            /// <summary>
            /// Accepts only a root element named StructureTypeReference with no namespace, and
            /// throws for any other element. If no element is found, the node goes to UnknownNode
            /// and null is returned.
            /// </summary>
            protected internal object Read3_StructureTypeReference() {
                object o = null;
                Reader.MoveToContent();
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Reference comparison works because InitIDs adds these names to the reader's
                    // name table, which hands back the same string instance for equal names.
                    if (((object)Reader.LocalName == (object)id1_StructureTypeReference) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o = Read2_StructureTypeReference(true, true);
                    }
                    else {
                        throw base.CreateUnknownNodeException();
                    }
                }
                else {
                    UnknownNode(null, @":StructureTypeReference");
                }
                return (object)o;
            }
        
            /// <summary>
            /// Builds one StructureTypeReference from the current element. Child elements may come
            /// in any order, and unknown attributes or children go to UnknownNode.
            /// </summary>
            protected virtual global::CaldaTro.Common.Types.StructureTypeReference Read2_StructureTypeReference(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = checkType ? base.GetXsiType() : null;
                bool isNull = false;
                if (isNullable) isNull = ReadNull();
                // An xsi:type is allowed only when it is absent or names StructureTypeReference
                // itself. Any other type throws before nil is considered.
                if (checkType) {
                    if (((object)xsiType == null) || ((xsiType.Name == id1_StructureTypeReference) && (xsiType.Namespace == id2_Item))) {
                    }
                    else
                        throw base.CreateUnknownTypeException(xsiType);
                }
            
                // For an xsi:nil element the method returns null before any object is built.
                if (isNull) return null;
                global::CaldaTro.Common.Types.StructureTypeReference o;
                o = new global::CaldaTro.Common.Types.StructureTypeReference();
                // One flag per child element, in the order Type, Id, AdditionalInfo. Each child is
                // taken once. For example, in <Id>5</Id><Id>6</Id> the first sets Id to 5, and the
                // second, with its flag already set, goes to UnknownNode.
                bool[] paramsRead = new bool[3];
                // Attributes other than namespace declarations are reported as unknown, not
                // mapped.
                while (Reader.MoveToNextAttribute()) {
                    if (!IsXmlnsAttribute(Reader.Name)) {
                        UnknownNode((object)o);
                    }
                }
            
                Reader.MoveToElement();
                // A self-closing element yields an object with none of its three members assigned
                // by this reader.
                if (Reader.IsEmptyElement) {
                    Reader.Skip();
                    return o;
                }
            
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int whileIterations0 = 0;
                int readerCount0 = base.ReaderCount;
                // Reads children until the parent's end tag or the end of input.
                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                        if (!paramsRead[0] && ((object)Reader.LocalName == (object)id3_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                            // XmlConvert.ToGuid throws a FormatException on text that is not a
                            // Guid, and ToInt32 below does the same for text that is not an
                            // integer.
                            o.@Type = System.Xml.XmlConvert.ToGuid(Reader.ReadElementString());
                            paramsRead[0] = true;
                        }
                        else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id4_Id) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                            o.@Id = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[1] = true;
                        }
                        else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id5_AdditionalInfo) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                            o.@AdditionalInfo = Reader.ReadElementString();
                            paramsRead[2] = true;
                        }
                        else {
                            UnknownNode((object)o, @":Type, :Id, :AdditionalInfo");
                        }
                    }
                    else {
                        UnknownNode((object)o, @":Type, :Id, :AdditionalInfo");
                    }
                    Reader.MoveToContent();
                    // CheckReaderCount keeps the loop from spinning when an iteration does not
                    // move the reader forward.
                    CheckReaderCount(ref whileIterations0, ref readerCount0);
                }
            
                ReadEndElement();
                return o;
            }
        
            protected override void InitCallbacks() {
            }

            private string id5_AdditionalInfo;
            private string id1_StructureTypeReference;
            private string id3_Type;
            private string id2_Item;
            private string id4_Id;
        
            /// <summary>
            /// Adds each name to the reader's name table once per reader, so the read methods can
            /// compare names by reference.
            /// </summary>
            protected override void InitIDs() {
                id5_AdditionalInfo = Reader.NameTable.Add(@"AdditionalInfo");
                id1_StructureTypeReference = Reader.NameTable.Add(@"StructureTypeReference");
                id3_Type = Reader.NameTable.Add(@"Type");
                id2_Item = Reader.NameTable.Add(@"");
                id4_Id = Reader.NameTable.Add(@"Id");
            }
        }

        /// <summary>
        /// Describes to XmlSerializer which types this code handles and which method name reads or
        /// writes each type. Only StructureTypeReference is supported.
        /// </summary>
        internal class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
            private Hashtable readMethods = null;
            private Hashtable writeMethods = null;
            private Hashtable typedSerializers = null;

            public override global::System.Xml.Serialization.XmlSerializationReader Reader {
                get {
                    // Each access creates a new reader. The Writer property below does the same
                    // for writers.
                    return new BaseReader();
                }
            }
        
            public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
                get {
                    return new BaseWriter();
                }
            }
        
            public override System.Collections.Hashtable ReadMethods {
                get {
                    // The table is built in a local and assigned only if the field is still null.
                    // If two callers race, both build equal tables and at most one is kept.
                    if (readMethods == null) {
                        Hashtable _tmp = new Hashtable();
                        _tmp[@"CaldaTro.Common.Types.StructureTypeReference::"] = @"Read3_StructureTypeReference";
                        if (readMethods == null) readMethods = _tmp;
                    }
                    return readMethods;
                }
            }
            
            public override System.Collections.Hashtable WriteMethods {
                get {
                    if (writeMethods == null) {
                        Hashtable _tmp = new Hashtable();
                        _tmp[@"CaldaTro.Common.Types.StructureTypeReference::"] = @"Write3_StructureTypeReference";
                        if (writeMethods == null) writeMethods = _tmp;
                    }
                    return writeMethods;
                }
            }
            
            public override System.Collections.Hashtable TypedSerializers {
                get {
                    if (typedSerializers == null) {
                        Hashtable _tmp = new Hashtable();
                        // Unlike the method tables, this one holds a serializer instance that is
                        // shared by every lookup through this contract.
                        _tmp.Add(@"CaldaTro.Common.Types.StructureTypeReference::", new StructureTypeReferenceSerializer());
                        if (typedSerializers == null) typedSerializers = _tmp;
                    }
                    return typedSerializers;
                }
            }
            
            public override System.Boolean CanSerialize(System.Type type) {
                if (type == typeof(global::CaldaTro.Common.Types.StructureTypeReference)) return true;
                return false;
            }

            public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
                // Returns null for any other type, matching CanSerialize.
                if (type == typeof(global::CaldaTro.Common.Types.StructureTypeReference)) return new StructureTypeReferenceSerializer();
                return null;
            }
        }
    }
}
