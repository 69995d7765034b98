/*
 * Converts ProgramInfo objects to and from a ProgramInfo XML element. The element holds an
 * optional Descriptions list of culture-tagged Description elements, a Type element naming a
 * ProgramType member, and a Name element. ProgramInfoSerializerBase supplies the default
 * BaseReader and BaseWriter, and ProgramInfoSerializer prefers a reader or writer given to its
 * constructor. BaseWriter writes Descriptions, Type and Name in that order, while BaseReader
 * accepts them in any order and keeps only the first Type and Name. XmlSerializerContract
 * registers the serializer under the ProgramInfo type key for XmlSerializer's lookups.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace Jalnora.LibraryDeployer {
	/// <summary>
	/// Supplies the plain reader and writer that ProgramInfoSerializer uses when no custom one was
	/// passed in.
	/// </summary>
	internal abstract class ProgramInfoSerializerBase : System.Xml.Serialization.XmlSerializer {
		protected override XmlSerializationReader CreateReader() {
			return new ProgramInfoSerializer.BaseReader();
		}

		protected override XmlSerializationWriter CreateWriter() {
			return new ProgramInfoSerializer.BaseWriter();
		}
	}

}

namespace Jalnora.LibraryDeployer {
	/// <summary>
	/// A supplied reader or writer is returned from every CreateReader or CreateWriter call.
	/// Deserialize and Serialize cast it to BaseReader or BaseWriter, so it must derive from those
	/// types.
	/// </summary>
	internal sealed class ProgramInfoSerializer : ProgramInfoSerializerBase {
		private ProgramInfoReader _reader;
		private ProgramInfoWriter _writer;
		public ProgramInfoSerializer() : base() {
		}

		public ProgramInfoSerializer(ProgramInfoReader reader) : base() {
			_reader = reader;
		}

		public ProgramInfoSerializer(ProgramInfoWriter writer) : base() {
			_writer = writer;
		}

		public ProgramInfoSerializer(ProgramInfoReader reader, ProgramInfoWriter writer) : base() {
			_reader = reader;
			_writer = writer;
		}

		protected override XmlSerializationReader CreateReader() {
			if ((_reader != null)) {
				return _reader;
			}
			else {
				return base.CreateReader();
			}
		}

		protected override XmlSerializationWriter CreateWriter() {
			if ((_writer != null)) {
				return _writer;
			}
			else {
				return base.CreateWriter();
			}
		}

		/// <summary>
		/// Checks only that the first element is named ProgramInfo in the expected namespace; its
		/// content is not inspected.
		/// </summary>
		public override System.Boolean CanDeserialize(XmlReader xmlReader) {
			return xmlReader.IsStartElement(@"ProgramInfo", @"");
		}

		/// <summary>
		/// The cast assumes the writer came from CreateWriter; any other writer type throws
		/// InvalidCastException.
		/// </summary>
		protected override void Serialize(System.Object objectToSerialize, XmlSerializationWriter writer) {
			((BaseWriter)(writer)).Write6_ProgramInfo(objectToSerialize);
		}

		protected override System.Object Deserialize(XmlSerializationReader reader) {
			return ((BaseReader)(reader)).Read6_ProgramInfo();
		}

		internal class BaseWriter : XmlSerializationWriter {
			/// <summary>
			/// Writes a nil ProgramInfo element for null, otherwise the full tree; an object of
			/// another type fails the cast.
			/// </summary>
			protected internal void Write6_ProgramInfo(System.Object o) {
				this.WriteStartDocument();
				if ((o == null)) {
					this.WriteNullTagLiteral(@"ProgramInfo", @"");
					return;
				}
				this.TopLevelElement();
				this.Write5_ProgramInfo(@"ProgramInfo", @"", ((ProgramInfo)(o)), true, false);
			}

			/// <summary>
			/// Accepts only the exact ProgramInfo type. Descriptions is written only when the list
			/// is not null, and Type and Name then follow in that order.
			/// </summary>
			private void Write5_ProgramInfo(System.String n, System.String ns, ProgramInfo o, System.Boolean isNullable, System.Boolean needType) {
				if ((o == null)) {
					if (isNullable) this.WriteNullTagLiteral(n, ns);
					return;
				}
				if ((needType == false)) {
					System.Type t = o.GetType();
					if ((t != typeof(ProgramInfo)))  throw this.CreateUnknownTypeException(o);
				}
				this.WriteStartElement(n, ns, o, false, null);
				if (needType) this.WriteXsiType(@"ProgramInfo", @"");
				System.Collections.Generic.List<LocalizedDescription> a1 = ((System.Collections.Generic.List<LocalizedDescription>)(o.@Descriptions));
				if ((((System.Collections.Generic.List<LocalizedDescription>)(a1)) != null)) {
					this.WriteStartElement(@"Descriptions", @"", null, false);
					for (int ia = 0; (ia < ((System.Collections.ICollection)(a1)).Count); ia++) {
						this.Write2_LocalizedDescription(@"Description", @"", ((LocalizedDescription)(a1[ia])), true, false);
					}
					this.WriteEndElement();
				}
				// Type is written as the enum member's name, never as a number.
				this.WriteElementString(@"Type", @"", this.Write4_ProgramType(((Jalnora.LibraryDeployer.ProgramType)(o.@Type))));
				this.WriteElementString(@"Name", @"", ((System.String)(o.@Name)));
				this.WriteEndElement(o);
			}

			/// <summary>
			/// Maps each of the two ProgramType members to its name. Any other value, such as an
			/// integer 5 cast to ProgramType, throws with that number written in invariant-culture
			/// text.
			/// </summary>
			private string Write4_ProgramType(Jalnora.LibraryDeployer.@ProgramType v) {
				string s = null;
				switch (v) {
					case Jalnora.LibraryDeployer.@ProgramType.StructureReorg: s = @"StructureReorg"; break;
					case Jalnora.LibraryDeployer.@ProgramType.DataReorg: s = @"DataReorg"; break;
					default: throw CreateInvalidEnumValueException(((System.Int64)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Jalnora.LibraryDeployer.ProgramType");
				}
				return s;
			}

			/// <summary>
			/// Writes the culture attribute, then Text only when it is not null, so reading leaves
			/// Text unassigned for an element with no content.
			/// </summary>
			private void Write2_LocalizedDescription(System.String n, System.String ns, LocalizedDescription o, System.Boolean isNullable, System.Boolean needType) {
				if ((o == null)) {
					if (isNullable) this.WriteNullTagLiteral(n, ns);
					return;
				}
				if ((needType == false)) {
					System.Type t = o.GetType();
					if ((t != typeof(LocalizedDescription))) throw this.CreateUnknownTypeException(o);
				}
				this.WriteStartElement(n, ns, o, false, null);
				if (needType) this.WriteXsiType(@"LocalizedDescription", @"");
				this.WriteAttribute(@"culture", @"", ((System.String)(o.@Culture)));
				if ((((System.String)(o.@Text)) != null)) {
					this.WriteValue(((System.String)(o.@Text)));
				}
				this.WriteEndElement(o);
			}

			protected override void InitCallbacks() {
			}
		}

		internal class BaseReader : XmlSerializationReader {
			private System.String id6_Name;
			private System.String id8_culture;
			private System.String id7_LocalizedDescription;
			private System.String id3_Descriptions;
			private System.String id4_Description;
			private System.String id2_Item;
			private System.String id1_ProgramInfo;
			private System.String id5_Type;
			/// <summary>
			/// A root element with another name or namespace throws, while a non-element root is
			/// reported and the result stays null.
			/// </summary>
			protected internal System.Object Read6_ProgramInfo() {
				System.Object o = null;
				Reader.MoveToContent();
				if (((Reader.NodeType == System.Xml.XmlNodeType.Element))) {
					if (((object)Reader.LocalName == (object)id1_ProgramInfo) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o = Read5_ProgramInfo(true, true);
					}
					else {
						throw CreateUnknownNodeException();
					}
				}
				else {
					UnknownNode(null, @":ProgramInfo");
				}
				return (System.Object)o;
			}

			/// <summary>
			/// paramsRead marks Type at index 1 and Name at index 2 once they are read, so a
			/// repeated Type or Name element is reported as unknown and the first value is kept.
			/// Index 0 is never set, so repeated Descriptions elements each append to the same
			/// list.
			/// </summary>
			protected virtual Jalnora.LibraryDeployer.ProgramInfo Read5_ProgramInfo(System.Boolean isNullable, System.Boolean checkType) {
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				if (checkType) {
					if (((object)(xsiType)!=null)) {
						if (((object)(xsiType.@Name) != (object)id1_ProgramInfo) || ((object)(xsiType.@Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
					}
				}
				if (isNull) return null;
				Jalnora.LibraryDeployer.ProgramInfo o;
				o = new Jalnora.LibraryDeployer.ProgramInfo();
				// The list exists before any content is read, so a self-closing ProgramInfo
				// element yields an empty Descriptions list and leaves Type and Name unassigned.
				if (((System.Collections.Generic.List<LocalizedDescription>)o.@Descriptions) == null) {
					o.@Descriptions = new System.Collections.Generic.List<LocalizedDescription>();
				}
				System.Collections.Generic.List<LocalizedDescription> a_1 = ((System.Collections.Generic.List<LocalizedDescription>)(o.@Descriptions));
				bool[] paramsRead = new bool[3];
				// ProgramInfo defines no attributes, so every attribute except a namespace
				// declaration is reported as unknown.
				while (Reader.MoveToNextAttribute()) {
					if (!IsXmlnsAttribute(Reader.Name)) {
						UnknownNode(((object)o));
					}
				}
				Reader.MoveToElement();
				if (Reader.IsEmptyElement) {
					Reader.Skip();
					return o;
				}
				Reader.ReadStartElement();
				Reader.MoveToContent();
				// CheckReaderCount uses these counters to stop the loop if an iteration fails to
				// advance the reader.
				int whileIterations0 = 0;
				int readerCount0 = ReaderCount;
				while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
					if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
						if (((object)Reader.LocalName == (object)id3_Descriptions) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
							if (!ReadNull()) {
								if (o.Descriptions == null) o.Descriptions = new System.Collections.Generic.List<LocalizedDescription>();
								System.Collections.Generic.List<LocalizedDescription> a_1_0 = ((System.Collections.Generic.List<LocalizedDescription>)(o.@Descriptions));
								if (Reader.IsEmptyElement) {
									Reader.Skip();
								}
								else {
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations1 = 0;
									int readerCount1 = ReaderCount;
									while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
										if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
											if (((object)Reader.LocalName == (object)id4_Description) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
												if (((System.Collections.Generic.List<LocalizedDescription>)(a_1_0)) == null) Reader.Skip();
												else a_1_0.Add(Read2_LocalizedDescription(true, true));
											}
											else {
												UnknownNode(null, @":Description");
											}
										}
										else {
											UnknownNode(null, @":Description");
										}
										Reader.MoveToContent();
										CheckReaderCount(ref whileIterations1, ref readerCount1);
									}
									ReadEndElement();
								}
							}
						}
						else if ((!paramsRead[1]) && ((object)Reader.LocalName == (object)id5_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
							// ReadElementString takes the element's text and moves past the
							// element; text that does not exactly match a member name throws in
							// Read4_ProgramType.
							o.@Type = Read4_ProgramType(Reader.ReadElementString());
							paramsRead[1] = true;
						}
						else if ((!paramsRead[2]) && ((object)Reader.LocalName == (object)id6_Name) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
							o.@Name = Reader.ReadElementString();
							paramsRead[2] = true;
						}
						else {
							// Unexpected elements and non-element nodes are reported and skipped
							// rather than failing the read.
							UnknownNode(((object)o), @":Descriptions, :Type, :Name");
						}
					}
					else {
						UnknownNode(((object)o), @":Descriptions, :Type, :Name");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations0, ref readerCount0);
				}
				ReadEndElement();
				return o;
			}

			/// <summary>
			/// A case-sensitive match against the names that Write4_ProgramType writes; "dataReorg"
			/// or a numeric string throws.
			/// </summary>
			protected virtual Jalnora.LibraryDeployer.@ProgramType Read4_ProgramType(System.String s) {
				switch (s) {
					case @"StructureReorg": return Jalnora.LibraryDeployer.@ProgramType.StructureReorg;
					case @"DataReorg": return Jalnora.LibraryDeployer.@ProgramType.DataReorg;
					default: throw CreateUnknownConstantException(s, typeof(Jalnora.LibraryDeployer.@ProgramType));
				}
			}

			/// <summary>
			/// The first culture attribute sets Culture, child elements are reported as unknown,
			/// and each text run replaces Text, so the last run is kept.
			/// </summary>
			protected virtual LocalizedDescription Read2_LocalizedDescription(System.Boolean isNullable, System.Boolean checkType) {
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				if (checkType) {
					if (((object)(xsiType)!=null)) {
						if (((object)(xsiType.@Name) != (object)id7_LocalizedDescription) || ((object)(xsiType.@Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
					}
				}
				if (isNull) return null;
				LocalizedDescription o;
				o = new LocalizedDescription();
				bool[] paramsRead = new bool[2];
				while (Reader.MoveToNextAttribute()) {
					if (!paramsRead[0] && ((object)Reader.LocalName == (object)id8_culture) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.@Culture = Reader.Value;
						paramsRead[0] = true;
					}
					else if (!IsXmlnsAttribute(Reader.Name)) {
						UnknownNode(((object)o), @":culture");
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
				while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
					System.String tmp0 = null;
					if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
						UnknownNode(((object)o), @"");
					}
					else if (Reader.NodeType == System.Xml.XmlNodeType.Text || Reader.NodeType == System.Xml.XmlNodeType.CDATA || Reader.NodeType == System.Xml.XmlNodeType.Whitespace || Reader.NodeType == System.Xml.XmlNodeType.SignificantWhitespace) {
						tmp0 = ReadString(tmp0, false);
						o.@Text = tmp0;
					}
					else {
						UnknownNode(((object)o), @"");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations1, ref readerCount1);
				}
				ReadEndElement();
				return o;
			}

			protected override void InitCallbacks() {
			}

			/// <summary>
			/// Registers each name in the reader's name table before reading begins, so the
			/// reference comparisons in BaseReader can match.
			/// </summary>
			protected override void InitIDs() {
				id6_Name = Reader.NameTable.Add(@"Name");
				id8_culture = Reader.NameTable.Add(@"culture");
				id7_LocalizedDescription = Reader.NameTable.Add(@"LocalizedDescription");
				id3_Descriptions = Reader.NameTable.Add(@"Descriptions");
				id4_Description = Reader.NameTable.Add(@"Description");
				id2_Item = Reader.NameTable.Add(@"");
				id1_ProgramInfo = Reader.NameTable.Add(@"ProgramInfo");
				id5_Type = Reader.NameTable.Add(@"Type");
			}
		}

		/// <summary>
		/// Maps the ProgramInfo type key to the entry method names and to a serializer instance.
		/// The tables are built on first access and then kept, while Reader and Writer return new
		/// instances on each access.
		/// </summary>
		internal class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
			private global::System.Collections.Hashtable readMethods;
			private global::System.Collections.Hashtable writeMethods;
			private global::System.Collections.Hashtable typedSerializers;
			public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new BaseReader(); } }
			public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new BaseWriter(); } }
			public override global::System.Collections.Hashtable ReadMethods { get {
				if (readMethods == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp[@"Jalnora.LibraryDeployer.ProgramInfo::"] = @"Read6_ProgramInfo";
					if (readMethods == null) {
						readMethods = _tmp;
					}
				}
				return readMethods;
			} }
			public override global::System.Collections.Hashtable WriteMethods { get {
				if (writeMethods == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp[@"Jalnora.LibraryDeployer.ProgramInfo::"] = @"Write6_ProgramInfo";
					if (writeMethods == null) {
						writeMethods = _tmp;
					}
				}
				return writeMethods;
			} }
			public override global::System.Collections.Hashtable TypedSerializers { get {
				if (typedSerializers == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp.Add(@"Jalnora.LibraryDeployer.ProgramInfo::", new ProgramInfoSerializer());
					if (typedSerializers == null) {
						typedSerializers = _tmp;
					}
				}
				return typedSerializers;
			} }
			/// <summary>
			/// Only the exact ProgramInfo type is supported; for any other type GetSerializer
			/// returns null.
			/// </summary>
			public override System.Boolean CanSerialize(System.Type type) {
				if ((type == typeof(ProgramInfo))) {
					return true;
				}
				return false;
			}
			public override global::System.Xml.Serialization.XmlSerializer GetSerializer(Type type) {
				if ((type == typeof(ProgramInfo))) {
					return new ProgramInfoSerializer();
				}
				return null;
			}
		}
	}
}
