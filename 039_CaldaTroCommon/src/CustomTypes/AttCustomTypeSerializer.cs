/*
 * Converts AttCustomType to and from an XML element named AttCustomType in the empty namespace,
 * with DataType and Guid child elements. Serialize and Deserialize cast the reader or writer to
 * BaseWriter or BaseReader, so any reader or writer passed to the constructors must derive from
 * those classes. CreateReader and CreateWriter return the supplied instance when there is one and
 * otherwise defer to the base class. XmlSerializerContract lists the type-name keys, method names
 * and serializer instances for AttCustomType.
 */
#pragma warning disable 1591

namespace CaldaTro.Common.CustomTypes {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System;
    using CaldaTro.Common;
    
    
    /// <summary>
    ///This class has been generated since it is required by the XmlSerializer constructor which takes an XmlTypeMapping.  The XmlTypeMapping constructor actually does the work of generating the serializers.  Unfortunately, these serializers do not live in our location, and hence we have to adjust the mappings for our use.
    ///</summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
    internal sealed class AttCustomTypeSerializer : AttCustomTypeSerializerBase {
        /// <summary>
        /// Optional reader and writer from the constructors; when either is null, the matching
        /// Create method falls back to the base class.
        /// </summary>
        AttCustomTypeReader _reader;
        AttCustomTypeWriter _writer;

        /// <summary>
        /// Sets neither field, so both reading and writing go through the base class;
        /// XmlSerializerContract builds its serializers this way.
        /// </summary>
        public AttCustomTypeSerializer() {
        }

        public AttCustomTypeSerializer(AttCustomTypeReader reader) {
            this._reader = reader;
        }

        public AttCustomTypeSerializer(AttCustomTypeWriter writer) {
            this._writer = writer;
        }

        public AttCustomTypeSerializer(AttCustomTypeReader reader, AttCustomTypeWriter writer) {
            this._reader = reader;
            this._writer = writer;
        }

        /// <summary>
        /// Returns the same supplied reader on every call rather than building a new one.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            if (_reader != null) {
                return this._reader;
            }
            return base.CreateReader();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            if (_writer != null) {
                return this._writer;
            }
            return base.CreateWriter();
        }

        /// <summary>
        /// Checks only the name and empty namespace of the current start element; the element's
        /// content is not checked.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("AttCustomType", "");
        }
        /// <summary>
        /// Throws InvalidCastException if the writer is not a BaseWriter, for example a writer from
        /// another serializer.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((BaseWriter)writer).Write3_AttCustomType(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((BaseReader)reader).Read3_AttCustomType();
        }
        
        internal class BaseWriter : System.Xml.Serialization.XmlSerializationWriter {
            /// <summary>
            /// Writes the document start first; a null object becomes an empty AttCustomType
            /// element marked nil instead of throwing.
            /// </summary>
            protected internal void Write3_AttCustomType(System.Object o) {
                this.WriteStartDocument();
                if (o == null) {
                    WriteNullTagLiteral(@"AttCustomType", @"");
                    return;
                }
                this.TopLevelElement();
                this.Write2_AttCustomType(@"AttCustomType", @"", ((AttCustomType)o), true, false);
            }
            
            /// <summary>
            /// With needType false, an object whose runtime type is a subclass of AttCustomType is
            /// rejected rather than written with an xsi:type. DataType is cast to Int32 and
            /// formatted by XmlConvert, so a value of 5 is written as
            /// &lt;DataType&gt;5&lt;/DataType&gt;.
            /// </summary>
            void Write2_AttCustomType(System.String n, System.String ns, AttCustomType o, Boolean isNullable, Boolean needType) {
                if ((object)o == null) {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType) {
                System.Type t = o.GetType();
                    if (t != typeof(AttCustomType)) throw CreateUnknownTypeException(o);
                }
                
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"AttCustomType", @"");
                WriteElementStringRaw(@"DataType", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.DataType)));
                WriteElementString(@"Guid", @"", ((System.String)o.@Guid));
                WriteEndElement(o);
            }
            
            protected override void InitCallbacks() {
            }
        }
        
        internal class BaseReader : System.Xml.Serialization.XmlSerializationReader {
            /// <summary>
            /// Names interned in the reader's NameTable by InitIDs; id2_Item is the empty string,
            /// the empty namespace. Because the names are interned, the reads below compare them by
            /// reference, not by content.
            /// </summary>
            string id1_AttCustomType;
            string id3_DataType;
            string id2_Item;
            string id4_Guid;

            /// <summary>
            /// MoveToContent skips whitespace, comments and the XML declaration. Any other element
            /// name throws; if no element is found, the node is passed to UnknownNode and null is
            /// returned.
            /// </summary>
            protected internal System.Object Read3_AttCustomType() {
                System.Object o = null;
                Reader.MoveToContent();
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (((object) Reader.LocalName == (object)id1_AttCustomType && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o = Read2_AttCustomType(true, true);
                    }
                    else {
                        throw CreateUnknownNodeException();
                    }
                }
                else {
                    UnknownNode(null, @":AttCustomType");
                }
                return (System.Object)o;
            }
            
            /// <summary>
            /// A present xsi:type must name AttCustomType in the empty namespace or the read
            /// throws. The type is checked before a nil element returns null.
            /// </summary>
            protected virtual AttCustomType Read2_AttCustomType(bool isNullable, bool checkType) {
                System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
                bool isNull = false;
                if (isNullable) isNull = ReadNull();
                
                if (checkType && !(xsiType == null)) {
                    if (((object)xsiType.Name != (object)id1_AttCustomType) || ((object)xsiType.Namespace != (object)id2_Item)) throw CreateUnknownTypeException(xsiType);
                    ;
                }
                
                if (isNull) return null;
                AttCustomType o;
                o = new AttCustomType();
                // Slot 0 marks DataType as read and slot 1 marks Guid, so the two children may
                // come in either order. A repeated child goes to UnknownNode and does not
                // overwrite the first value.
                bool[] paramsRead = new bool[2];
                while (Reader.MoveToNextAttribute()) {
                    if (!IsXmlnsAttribute(Reader.Name)) {
                        UnknownNode((object)o);
                    }
                }
                Reader.MoveToElement();
                // An empty element yields an AttCustomType with the values set by its constructor.
                if (Reader.IsEmptyElement) {
                    Reader.Skip();
                    return o;
                }
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int whileIterations6 = 0;
                // CheckReaderCount stops the loop if an iteration does not move the reader
                // forward.
                int readerCount6 = this.ReaderCount;
                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                        if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_DataType && (object) Reader.NamespaceURI == (object)id2_Item)) {
                            // XmlConvert.ToInt32 throws FormatException on text that is not an
                            // integer, for example "abc".
                            o.@DataType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[0] = true;
                        }
                        else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id4_Guid && (object) Reader.NamespaceURI == (object)id2_Item)) {
                            o.@Guid = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else {
                            UnknownNode((object)o, @":DataType, :Guid");
                        }
                    }
                    else {
                        UnknownNode((object)o, @":DataType, :Guid");
                    }
                    Reader.MoveToContent();
                    CheckReaderCount(ref whileIterations6, ref readerCount6);
                }
                
                ReadEndElement();
                return o;
            }
            
            protected override void InitCallbacks() {
            }
            
            /// <summary>
            /// Must run before the read methods; it gives the id fields the same string instances
            /// the reader returns for these names.
            /// </summary>
            protected override void InitIDs() {
                id1_AttCustomType = Reader.NameTable.Add(@"AttCustomType");
                id3_DataType = Reader.NameTable.Add(@"DataType");
                id2_Item = Reader.NameTable.Add(@"");
                id4_Guid = Reader.NameTable.Add(@"Guid");
            }
        }

        internal class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
            /// <summary>
            /// Each access builds a new reader; the writer property below does the same.
            /// </summary>
            public override System.Xml.Serialization.XmlSerializationReader Reader { get { return new BaseReader(); } }
            
            public override System.Xml.Serialization.XmlSerializationWriter Writer { get { return new BaseWriter(); } }
         
            System.Collections.Hashtable readMethods = null;
            
            /// <summary>
            /// Fills the table in a local before storing it, so the field holds either null or a
            /// complete table. The key is the full type name followed by "::", which maps to the
            /// entry-point method name.
            /// </summary>
            public override System.Collections.Hashtable ReadMethods {
            	get {
            	    if (readMethods == null) {
            	        System.Collections.Hashtable tmp = new System.Collections.Hashtable();
            	        tmp[@"CaldaTro.Common.CustomTypes.AttCustomType::"] = @"Read3_AttCustomType";
                        if (readMethods == null) readMethods = tmp;
            	    }
            	    return readMethods;
            	}
            }
            
            System.Collections.Hashtable writeMethods = null;
            
            public override System.Collections.Hashtable WriteMethods {
            	get {
            	    if (writeMethods == null) {
            	        System.Collections.Hashtable tmp = new System.Collections.Hashtable();
            	        tmp[@"CaldaTro.Common.CustomTypes.AttCustomType::"] = @"Write3_AttCustomType";
                        if (writeMethods == null) writeMethods = tmp;
            	    }
            	    return writeMethods;
            	}
            }
            
            System.Collections.Hashtable typedSerializers = null;
            
            public override System.Collections.Hashtable TypedSerializers {
            	get {
            	    if (typedSerializers == null) {
            	        System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
            	        // These serializers are built without a reader or writer, so they use the
            	        // base class's.
            	        _tmp.Add(@"CaldaTro.Common.CustomTypes.AttCustomType::", new AttCustomTypeSerializer());
                        if (typedSerializers == null) typedSerializers = _tmp;
            	    }
            	    return typedSerializers;
            	}
            }
            
            /// <summary>
            /// Matches the exact type only, so a subclass of AttCustomType returns false.
            /// </summary>
            public override System.Boolean CanSerialize(System.Type type) {
                if (type == typeof(AttCustomType)) return true;
                return false;
            }
            
            /// <summary>
            /// Returns null for every type except AttCustomType.
            /// </summary>
            public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
                if (type == typeof(AttCustomType)) return new AttCustomTypeSerializer();
                return null;
            }
        }
    }
}
