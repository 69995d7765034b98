/*
 * Reads and writes a WikiPage as a WikiPage element in the empty namespace, with Modified, Name,
 * Revision, StorableContent and Type children. The XmlSerializer subclass hands out either the
 * reader and writer given to its constructors or the base ones, then drives
 * BaseWriter.Write3_WikiPage or BaseReader.Read3_WikiPage. On output the page content is
 * decompressed and streamed as text, and on input that text is assigned back to StorableContent.
 * XmlSerializerContract registers the same read and write entry points by type key for an
 * XmlSerializer implementation.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Text;
using Jalnora.Common;
using System.Xml.Schema;
using CaldaTro.Common.Wiki; 


namespace CaldaTro.Common.ToWikiPackage {
    internal sealed class WikiPageSerializer : WikiPageSerializerBase
    {
        /// <summary>
        /// Optional instances; when set, CreateReader and CreateWriter return them instead of base
        /// instances, which lets a WikiPageReader raise its event during Deserialize.
        /// </summary>
        private WikiPageReader _reader;
        private WikiPageWriter _writer; 

        public WikiPageSerializer()
        {
        }

        public WikiPageSerializer(WikiPageReader reader)
        {
            _reader = reader;
        }
       
        public WikiPageSerializer(WikiPageWriter writer)
        {
            _writer = writer;
        }

        public WikiPageSerializer(WikiPageReader reader, WikiPageWriter writer)
        {
            _reader = reader;
            _writer = writer; 
        }

        /// <summary>
        /// When a reader was supplied, every call returns that same instance.
        /// </summary>
        protected override XmlSerializationReader CreateReader() {
            if (_reader != null)
                return _reader;
            return base.CreateReader(); 
        }

        protected override XmlSerializationWriter CreateWriter()
        {
            if (_writer != null)
                return _writer;
            return base.CreateWriter();
        }
 
        public override bool CanDeserialize(XmlReader xmlReader) {
            // IsStartElement moves to content first, so leading whitespace or declarations are
            // skipped; any other root name or a non-empty namespace gives false.
            return xmlReader.IsStartElement("WikiPage", ""); 
        }

        /// <summary>
        /// The casts require the writer and reader from CreateWriter and CreateReader to derive
        /// from BaseWriter and BaseReader, otherwise an InvalidCastException is thrown.
        /// </summary>
        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((BaseWriter)writer).Write3_WikiPage(objectToSerialize);
        }

        protected override object Deserialize(XmlSerializationReader reader) {
            return ((BaseReader)reader).Read3_WikiPage();
        }

        internal class BaseWriter : XmlSerializationWriter
        {
            #region Serialize
            protected internal void Write3_WikiPage(object o) {
                // A null page still produces a document, holding a WikiPage element marked as nil.
                WriteStartDocument();
                if (o == null) {
                    WriteNullTagLiteral(@"WikiPage", @"");
                    return;
                }
                TopLevelElement();
                // Passing needType false makes Write2_WikiPage run its exact-type check, so an
                // object of a type derived from WikiPage throws rather than being written.
                Write2_WikiPage(@"WikiPage", @"", ((WikiPage)o), true, false);
            }

            private void Write2_WikiPage(string n, string ns, CaldaTro.Common.Wiki.WikiPage o, bool isNullable, bool needType) {
                // With isNullable true a null page becomes a nil element; otherwise nothing is
                // written.
                if ((object)o == null) {
                    if (isNullable) WriteNullTagLiteral(n, ns);
                    return;
                }
                if (!needType) {
                    System.Type t = o.GetType();
                    if (!(t == typeof(CaldaTro.Common.Wiki.WikiPage))) {
                        throw CreateUnknownTypeException(o);
                    }
                }
        
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"WikiPage", @"");
                // Children are written in a fixed order, but the reader accepts them in any order.
                WriteElementStringRaw(@"Modified", @"", System.Xml.Serialization.XmlSerializationWriter.FromDateTime(o.Modified));
                WriteElementString(@"Name", @"", ((string)o.Name));
                WriteElementStringRaw(@"Revision", @"", System.Xml.XmlConvert.ToString((int)o.Revision));
                // The element is omitted entirely when CompressedContent is null, so reading such
                // XML leaves StorableContent unset.
                WriteStorableContent(o);
                WriteElementString(@"Type", @"", ((string)o.Type));
                WriteEndElement(o);
            }

            private void WriteStorableContent(CaldaTro.Common.Wiki.WikiPage o)
            {
                if (o.CompressedContent != null)
                {
                    WriteStartElement(@"StorableContent", @"");
                    Jalnora.Common.BinaryStream bs = Jalnora.Common.Helpers.Compression.Compressor.Decompress(o.CompressedContent);
                    using (Stream stream = bs.GetStream())
                    using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                    {
                        // Decompressed content is read as UTF-8 and copied in 512-character
                        // chunks, and WriteChars escapes markup characters so the content
                        // round-trips as element text. Example: 1200 characters go out as 512, 512
                        // and 176.
                        char[] buf = new char[512];
                        int nBytesRead = sr.Read(buf, 0, 512);
                        while (nBytesRead > 0)
                        {
                            this.Writer.WriteChars(buf, 0, nBytesRead);
                            nBytesRead = sr.Read(buf, 0, 512);
                        }
                    }
                    WriteEndElement();
                }
            }

            #endregion 

            protected override void InitCallbacks() {}
        }

        internal class BaseReader : XmlSerializationReader
        {
            #region Deserialize
            protected internal object Read3_WikiPage() {
                object o = null;
                Reader.MoveToContent();
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Reference comparisons work because InitIDs adds these names to the reader's
                    // NameTable, and the reader returns atomized strings from that table.
                    if (((object) Reader.LocalName == (object)id1_WikiPage) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o = Read2_WikiPage(true, true);
                    }
                    else {
                        // A root element with another name or namespace throws, while a
                        // non-element root is passed to UnknownNode and null is returned.
                        throw CreateUnknownNodeException(); 
                    }
                }
                else {
                    UnknownNode(null, @":WikiPage"); 
                }
                return (object)o;
            }

            protected virtual CaldaTro.Common.Wiki.WikiPage Read2_WikiPage(bool isNullable, bool checkType) {
                // When an xsi:type is present it must name WikiPage in the empty namespace;
                // xsi:nil makes the method return null after that check.
                System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
                bool isNull = false;
                if (isNullable) isNull = ReadNull();
                if (checkType && !(xsiType == null)) {

                    if ((object) xsiType.Name != (object)id1_WikiPage || (object) xsiType.Namespace != (object)id2_Item)
                        throw CreateUnknownTypeException(xsiType);
                }

                if (isNull) return null;
                CaldaTro.Common.Wiki.WikiPage o = new CaldaTro.Common.Wiki.WikiPage();
                bool[] paramsRead = new bool[5];
                // Any attribute other than a namespace declaration is reported through
                // UnknownNode.
                while (Reader.MoveToNextAttribute()) {
                    if (!IsXmlnsAttribute(Reader.Name)) {
                        UnknownNode((object)o);
                    }
                }
                Reader.MoveToElement();
                // An empty element such as <WikiPage/> yields a page with only constructor
                // defaults.
                if (Reader.IsEmptyElement) {
                    Reader.Skip();
                    return o;
                }
                Reader.ReadStartElement();
                Reader.MoveToContent();
                int whileIterations0 = 0;
                int readerCount0 = ReaderCount;
                // Loops over children until the closing tag. paramsRead marks each of the five
                // known elements as read, so a second Name, for example, falls through to
                // UnknownNode instead of overwriting the first.
                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                        if (((object) Reader.LocalName == (object)id3_Modified) && ((object) Reader.NamespaceURI == (object)id2_Item) && (!paramsRead[0])) {
                            o.Modified = System.Xml.Serialization.XmlSerializationReader.ToDateTime(Reader.ReadElementString());
                            paramsRead[0] = true;
                        }
                        else if (((object) Reader.LocalName == (object)id4_Name) && ((object) Reader.NamespaceURI == (object)id2_Item) && (!paramsRead[1])) {
                            o.Name = Reader.ReadElementString();
                            paramsRead[1] = true;
                        }
                        else if (((object) Reader.LocalName == (object)id5_Revision) && ((object) Reader.NamespaceURI == (object)id2_Item) && (!paramsRead[2])) {
                            // XmlConvert.ToInt32 throws on text that is not an integer or is
                            // outside the int range.
                            o.Revision = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                            paramsRead[2] = true;
                        }
                        else if (((object) Reader.LocalName == (object)id6_StorableContent) && ((object) Reader.NamespaceURI == (object)id2_Item) && (!paramsRead[3])) {
                            o.StorableContent = Reader.ReadElementString();
                            paramsRead[3] = true;
                        }
                        else if (((object) Reader.LocalName == (object)id7_Type) && ((object) Reader.NamespaceURI == (object)id2_Item) && (!paramsRead[4])) {
                            o.Type = Reader.ReadElementString();
                            paramsRead[4] = true;
                        }
                        else {
                            UnknownNode((object)o, @":Modified, :Name, :Revision, :StorableContent, :Type");
                        }
                    }
                    else {
                        UnknownNode((object)o, @":Modified, :Name, :Revision, :StorableContent, :Type");
                    }
                    Reader.MoveToContent();
                    // CheckReaderCount tracks whether the reader advanced between iterations,
                    // guarding against a loop that never moves forward.
                    CheckReaderCount(ref whileIterations0, ref readerCount0);
                }
                ReadEndElement();
                return o;
            }
            #endregion

            protected override void InitCallbacks() {}

            private string id4_Name;
            private string id6_StorableContent;
            private string id1_WikiPage;
            private string id5_Revision;
            private string id2_Item;
            private string id7_Type;
            private string id3_Modified;

            /// <summary>
            /// Called by the base reader before reading, so the cached ids are the NameTable's own
            /// string instances.
            /// </summary>
            protected override void InitIDs() {
                id4_Name = Reader.NameTable.Add(@"Name");
                id6_StorableContent = Reader.NameTable.Add(@"StorableContent");
                id1_WikiPage = Reader.NameTable.Add(@"WikiPage");
                id5_Revision = Reader.NameTable.Add(@"Revision");
                id2_Item = Reader.NameTable.Add(@"");
                id7_Type = Reader.NameTable.Add(@"Type");
                id3_Modified = Reader.NameTable.Add(@"Modified");
            }
        }

        /// <summary>
        /// Describes the serializer to XmlSerializer infrastructure; each table is keyed by the
        /// WikiPage type key and is built on first access.
        /// </summary>
        internal class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
            private Hashtable readMethods;
            private Hashtable writeMethods;
            private Hashtable typedSerializers;
            /// <summary>
            /// A new reader or writer is returned on every access.
            /// </summary>
            public override System.Xml.Serialization.XmlSerializationReader Reader { get { return new WikiPageSerializer.BaseReader(); } }
            public override System.Xml.Serialization.XmlSerializationWriter Writer { get { return new WikiPageSerializer.BaseWriter(); } }
            public override System.Collections.Hashtable ReadMethods { get {
                if (this.readMethods == null) {
                    Hashtable _tmp = new Hashtable();
                    _tmp[@"CaldaTro.Common.Wiki.WikiPage::"] = @"Read3_WikiPage";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            } }
            public override System.Collections.Hashtable WriteMethods { get {
                if (this.writeMethods == null) {
                    Hashtable _tmp = new Hashtable();
                    _tmp[@"CaldaTro.Common.Wiki.WikiPage::"] = @"Write3_WikiPage";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            } }
            public override System.Collections.Hashtable TypedSerializers { get {
                if (this.typedSerializers == null) {
                    Hashtable _tmp = new Hashtable();
                    // One shared WikiPageSerializer instance is stored here, while GetSerializer
                    // creates a new one per call.
                    _tmp.Add(@"CaldaTro.Common.Wiki.WikiPage::", new WikiPageSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            } }

            public override bool CanSerialize(System.Type type) {
                // Only the exact WikiPage type qualifies; derived types get false here and null
                // from GetSerializer.
                if (type == typeof(CaldaTro.Common.Wiki.WikiPage)) return true;
                return false;
            }

            public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
                if (type == typeof(CaldaTro.Common.Wiki.WikiPage)) return new WikiPageSerializer();
                return null;
            }
        }
    }
}
