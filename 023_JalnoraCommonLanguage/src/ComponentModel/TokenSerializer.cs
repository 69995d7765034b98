/*
 * Reads and writes a TokenDataList as XML by hand, without reflection, through
 * XmlSerializationReader and XmlSerializationWriter subclasses. The list is written as a
 * TokenDataList root in the empty namespace with one TokenData child per token, each holding
 * Token, Word and Id elements. TokenDataListSerializer uses an injected reader or writer when one
 * is given and otherwise the base ones. XmlSerializerContract exposes the same readers, writers
 * and method names through the XmlSerializerImplementation contract. TokenDataListReader raises an
 * event for each token it reads, and TokenDataListWriter exposes the write entry point directly.
 */
namespace Jalnora.Common.Language.ComponentModel
{
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml;
	using System;
	using System.Xml.Schema;

	/// <summary>
	/// The XML root element name matches the literal that the reader checks for and that the writer
	/// emits.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "TokenDataList")]
    [Serializable]
    public class TokenDataList : System.Collections.Generic.List<Architecture.Language.ComponentModel.TokenData>
    {
    }

	/// <summary>
	/// Supplies the default reader and writer, which the derived serializer falls back to when none
	/// is injected.
	/// </summary>
	internal abstract class TokenDataListSerializerBase: System.Xml.Serialization.XmlSerializer {
		
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
			return new TokenDataListSerializer.BaseReader();
		}
		
		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
			return new TokenDataListSerializer.BaseWriter();
		}
	}
	
	/// <summary>
	/// The constructors allow a custom reader, a custom writer or both; a null argument leaves the
	/// base reader or writer in use.
	/// </summary>
	internal sealed class TokenDataListSerializer
				: TokenDataListSerializerBase
	{
		private TokenDataListReader _reader;
		private TokenDataListWriter _writer;
		
		public TokenDataListSerializer() {}
		
		public TokenDataListSerializer(TokenDataListReader reader) {
			_reader = reader;
		}
		
		public TokenDataListSerializer(TokenDataListWriter writer) {
			_writer = writer;
		}
		
		public TokenDataListSerializer(TokenDataListReader reader, TokenDataListWriter writer) {
			_reader = reader;
			_writer = writer;
		}

		protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
		{
			if (_reader != null) return _reader;
			return base.CreateReader ();
		}

		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
		{
			if (_writer != null) return _writer;
			return base.CreateWriter();
		}
		
		
		/// <summary>
		/// Checks only that the current start element is TokenDataList in the empty namespace; the
		/// content is not inspected.
		/// </summary>
		public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
			return xmlReader.IsStartElement(@"TokenDataList", @"");
		}
		
		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
			((BaseWriter)writer).Write3_TokenDataList(objectToSerialize);
		}
		
		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
			return ((BaseReader)reader).Read3_TokenDataList();
		}
		
		internal class BaseWriter : System.Xml.Serialization.XmlSerializationWriter {
			/// <summary>
			/// A null list is written as an xsi:nil TokenDataList element rather than being left
			/// out, and each item is written as a nullable TokenData element.
			/// </summary>
			protected internal void Write3_TokenDataList(object o) {
				WriteStartDocument();
				if (o == null) {
					WriteNullTagLiteral(@"TokenDataList", @"");
					return;
				}
				TopLevelElement();
				TokenDataList a = ((TokenDataList)o);

				if ((object)a == null) {
					WriteNullTagLiteral(@"TokenDataList", @"");
					return;
				}
				WriteStartElement(@"TokenDataList", @"", null, false);
				int n = a.Count;
				for (int i = 0; i < n; i++) {
					Write2_TokenData(@"TokenData", @"", a[i], true, false);
				}
				WriteEndElement();
			}
			
			/// <summary>
			/// Called with needType false, so an instance of any type derived from TokenData is
			/// rejected with an unknown-type exception rather than being written with an xsi:type.
			/// </summary>
			private void Write2_TokenData(string n, string ns, Architecture.Language.ComponentModel.TokenData o, bool isNullable, bool needType) {
				if ((object)o == null) {
					if (isNullable) WriteNullTagLiteral(n, ns);
					return;
				}
				if (!needType) {
					System.Type t = o.GetType();
					if (!((t == typeof(Architecture.Language.ComponentModel.TokenData)))) {
						throw CreateUnknownTypeException(o);
					}
				}
			
				WriteStartElement(n, ns, o, false, null);
		
				if (needType) WriteXsiType(@"TokenData", @"");
				// Token and Id are written as raw integer text from XmlConvert, while Word goes
				// through WriteElementString so that its characters are escaped.
				WriteElementStringRaw(@"Token", @"", System.Xml.XmlConvert.ToString((global::System.Int32)o.@Token));
				WriteElementString(@"Word", @"", ((global::System.String)o.@Word));
				WriteElementStringRaw(@"Id", @"", System.Xml.XmlConvert.ToString((global::System.Int32)o.@Id));

				WriteEndElement(o);
			}

			protected override void InitCallbacks() { }
		}
		
		internal class BaseReader : System.Xml.Serialization.XmlSerializationReader {
			
		
			/// <summary>
			/// Returns a list for a TokenDataList root, including an empty list for an empty or
			/// xsi:nil element, and null when the content is not an element. It throws for an
			/// element with any other name.
			/// </summary>
			protected internal object Read3_TokenDataList() {
				object o = null;

				Reader.MoveToContent();
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					// Names are compared by reference, which works because InitIDs adds each
					// literal to the reader's NameTable and the reader returns the same atomized
					// strings.
					if (((object)Reader.LocalName == (object)id1_TokenDataList)  &&  ((object)Reader.NamespaceURI == (object)id2_Item)) {
						if (!ReadNull()) {
							if ((object)(o) == null) o = new TokenDataList();
							TokenDataList a_0 = ((TokenDataList)o);
		
							// An empty TokenDataList element yields an empty list, not null.
							if (Reader.IsEmptyElement) {
								Reader.Skip();
							}
							else {
								Reader.ReadStartElement();
								Reader.MoveToContent();
								int whileIterations0 = 0;
								int readerCount0 = ReaderCount;
								while (Reader.NodeType != System.Xml.XmlNodeType.EndElement
									&& Reader.NodeType != System.Xml.XmlNodeType.None) {
									if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
										if (((object)Reader.LocalName == (object)id3_TokenData)  &&  ((object)Reader.NamespaceURI == (object)id2_Item)) {
											if (a_0 == null) {
												Reader.Skip();
											}
											else  a_0.@Add(Read2_TokenData(true, true));
										}
										else {
											UnknownNode(null, @":TokenData");
										}
									}
									else {
										UnknownNode(null, @":TokenData");
									}
									Reader.MoveToContent();
									// Throws if a loop pass leaves the reader where it was, which
									// stops endless looping on input the loop cannot consume.
									CheckReaderCount(ref whileIterations0, ref readerCount0);
								}
								ReadEndElement();
							}
						}
					else {
							if ((object)(o) == null) o = new TokenDataList();
						}
					}
					else {
						throw CreateUnknownNodeException();
					}
				}
				else {
					UnknownNode(null, @":TokenDataList");
				}
				return (object)o;
			
			}
		
		
			/// <summary>
			/// With isNullable true, an xsi:nil TokenData becomes a null entry in the list. An
			/// xsi:type naming anything other than TokenData in the empty namespace throws.
			/// </summary>
			protected virtual Architecture.Language.ComponentModel.TokenData Read2_TokenData(bool isNullable, bool checkType) {
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();

				if (checkType && !(xsiType == null)) {
					if ((((object)xsiType.Name != (object)id3_TokenData) || ((object)xsiType.Namespace != (object)id2_Item)))
						throw CreateUnknownTypeException(xsiType);
				}

				if (isNull) return null;
				Architecture.Language.ComponentModel.TokenData o;
				o = new Architecture.Language.ComponentModel.TokenData();
				// The flags are indexed 0 for Token, 1 for Id and 2 for Word; each child is
				// accepted once, in any order, and a repeated child goes to UnknownNode.
				bool[] paramsRead = new bool[3];
		
				// Attributes other than namespace declarations are passed to UnknownNode and not
				// stored.
				while (Reader.MoveToNextAttribute()) {
					if (!IsXmlnsAttribute(Reader.Name)) {
						UnknownNode(o);
					}
				}
		
				Reader.MoveToElement();

				if (Reader.IsEmptyElement) {
					Reader.Skip();
					return o;
				}

				Reader.ReadStartElement();
				Reader.MoveToContent();

				int whileIterations1 = 0;
				int readerCount1 = ReaderCount;
				while (Reader.NodeType != System.Xml.XmlNodeType.EndElement
					&& Reader.NodeType != System.Xml.XmlNodeType.None) {
					if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
						if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Token)  &&  ((object)Reader.NamespaceURI == (object)id2_Item)) {
							// XmlConvert.ToInt32 throws on text that is not a valid Int32, such as
							// "abc" or a value above 2147483647.
							o.@Token = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
							paramsRead[0] = true;
						}
						else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id5_Word)  &&  ((object)Reader.NamespaceURI == (object)id2_Item)) {
							o.@Word = Reader.ReadElementString();
							paramsRead[2] = true;
						}
						else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id6_Id)  &&  ((object)Reader.NamespaceURI == (object)id2_Item)) {
							o.@Id = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
							paramsRead[1] = true;
						}
						else {
							UnknownNode((object)o, @":Token, :Word, :Id");
						}
					}
					else {
						UnknownNode((object)o, @":Token, :Word, :Id");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations1, ref readerCount1);
				}

				ReadEndElement();
				return o;
				}

			protected override void InitCallbacks() {
				}

			System.String id4_Token;
			System.String id1_TokenDataList;
			System.String id6_Id;
			System.String id2_Item;
			System.String id5_Word;
			System.String id3_TokenData;

			/// <summary>
			/// Interns every element name and the empty namespace once per reader, so the reference
			/// comparisons above match.
			/// </summary>
			protected override void InitIDs() {
				id4_Token = Reader.NameTable.Add(@"Token");
				id1_TokenDataList = Reader.NameTable.Add(@"TokenDataList");
				id6_Id = Reader.NameTable.Add(@"Id");
				id2_Item = Reader.NameTable.Add(@"");
				id5_Word = Reader.NameTable.Add(@"Word");
				id3_TokenData = Reader.NameTable.Add(@"TokenData");
			}
		}

		/// <summary>
		/// Exposes the hand-written reader and writer through the XmlSerializerImplementation
		/// contract; TokenDataList is the only type it serves.
		/// </summary>
		internal class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
			
			private System.Collections.Hashtable readMethods = null;
			
			private System.Collections.Hashtable writeMethods = null;
			
			private System.Collections.Hashtable typedSerializers = null;
			
			public override System.Xml.Serialization.XmlSerializationReader Reader {
				get { return new BaseReader(); }
			}
			
			public override System.Xml.Serialization.XmlSerializationWriter Writer {
				get { return new BaseWriter(); }
			}
			
			public override System.Collections.Hashtable ReadMethods {
				get {
					if (readMethods == null) {
						System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
						// The key encodes the type name, the root element name, nullability and
						// the namespace, and maps it to the matching read method name.
						_tmp[@"Jalnora.Common.Language.ComponentModel.TokenDataList::TokenDataList:True:"] = @"Read3_TokenDataList";
						// The table is built in a local and then assigned, so a reader never sees
						// a half-filled table.
						if (readMethods == null) readMethods = _tmp;
					}
					return readMethods;
				}
			}
			
			public override System.Collections.Hashtable WriteMethods {
				get {
					if (writeMethods == null) {
						System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
						_tmp[@"Jalnora.Common.Language.ComponentModel.TokenDataList::TokenDataList:True:"] = @"Write3_TokenDataList";
						if (writeMethods == null) writeMethods = _tmp;
					}
					return writeMethods;
				}
			}
			
			public override System.Collections.Hashtable TypedSerializers {
				get {
					if (typedSerializers == null) {
						System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
						_tmp.Add(@"Jalnora.Common.Language.ComponentModel.TokenDataList::TokenDataList:True:", new TokenDataListSerializer());
						if (typedSerializers == null) typedSerializers = _tmp;
					}
					return typedSerializers;
				}
			}
			
			public override System.Boolean CanSerialize(System.Type type) {
				if (type == typeof(TokenDataList)) return true;
				return false;
			}

			public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
				// Any type other than TokenDataList gets null rather than an exception.
				if (type == typeof(TokenDataList)) return new TokenDataListSerializer();
				return null;
			}
		}
	}

    internal delegate void TokenDataDeserializedHandler(Architecture.Language.ComponentModel.TokenData deserialized);
	
	/// <summary>
	/// Reads a TokenDataList like the base reader and invokes the subscribed handlers once for each
	/// TokenData read, null entries included, in document order.
	/// </summary>
	internal class TokenDataListReader : TokenDataListSerializer.BaseReader {
		
		private TokenDataDeserializedHandler bh;
		
		protected override Architecture.Language.ComponentModel.TokenData Read2_TokenData(bool isNullable, bool checkType) {
			Architecture.Language.ComponentModel.TokenData deserialized = base.Read2_TokenData(isNullable, checkType);
			// The handler is copied to a local first, so an unsubscribe during the call cannot
			// null it between the check and the call.
			TokenDataDeserializedHandler h = bh;
			if (h != null) h(deserialized);
			return deserialized;
		}
		
		internal TokenDataList Read() {
			return (TokenDataList)Read3_TokenDataList();
		}
		
		public event TokenDataDeserializedHandler TokenDataDeserialized {
			add { bh = (TokenDataDeserializedHandler)System.Delegate.Combine(bh, value); }
			remove { bh = (TokenDataDeserializedHandler)System.Delegate.Remove(bh, value); }
		}
	}
	
	internal class TokenDataListWriter : TokenDataListSerializer.BaseWriter {
		
		/// <summary>
		/// Writes the list straight through Write3_TokenDataList, including the xsi:nil form for
		/// null.
		/// </summary>
		internal void Write(TokenDataList value) {
			Write3_TokenDataList(value);
		}
	}

}
