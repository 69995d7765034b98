/*
 * Converts LocalizedDescriptionsContainer objects to and from XML. The root
 * LocalizedDescriptionsContainer element holds an optional Descriptions list of Description
 * elements, each with a culture attribute and text content. The serializer uses a reader or writer
 * given to its constructor when there is one, and otherwise one from its base class. BaseWriter
 * writes the container and then each description in list order. BaseReader matches element names
 * against strings it registers in InitIDs. LocalizedDescriptionsContainerReader overrides the
 * virtual read methods to raise an event after each description and after the container, and
 * XmlSerializerContract exposes the serializer through the type-keyed tables of
 * XmlSerializerImplementation.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace Jalnora.LibraryDeployer {
	/// <summary>
	/// A reader or writer passed to a constructor is returned by every CreateReader or CreateWriter
	/// call, so one instance serves each Serialize and Deserialize call and any handlers attached
	/// to it stay in effect.
	/// </summary>
	internal sealed class LocalizedDescriptionsContainerSerializer : LocalizedDescriptionsContainerSerializerBase {
		/// <summary>
		/// Returned by CreateReader when not null; it stays null with the parameterless and
		/// writer-only constructors.
		/// </summary>
		private LocalizedDescriptionsContainerReader _reader;
		private LocalizedDescriptionsContainerWriter _writer;
		public LocalizedDescriptionsContainerSerializer() : base() {
		}

		public LocalizedDescriptionsContainerSerializer(LocalizedDescriptionsContainerReader reader) : base() {
			_reader = reader;
		}

		public LocalizedDescriptionsContainerSerializer(LocalizedDescriptionsContainerWriter writer) : base() {
			_writer = writer;
		}

		public LocalizedDescriptionsContainerSerializer(LocalizedDescriptionsContainerReader reader, LocalizedDescriptionsContainerWriter writer) : base() {
			_reader = reader;
			_writer = writer;
		}

		/// <summary>
		/// Falls back to the base class's reader when none was supplied. Deserialize casts the
		/// result to BaseReader, so any replacement must derive from it.
		/// </summary>
		protected override XmlSerializationReader CreateReader() {
			if ((_reader != null)) {
				return _reader;
			}
			else {
				return base.CreateReader();
			}
		}

		/// <summary>
		/// Falls back to the base class's writer when none was supplied; Serialize casts the result
		/// to BaseWriter.
		/// </summary>
		protected override XmlSerializationWriter CreateWriter() {
			if ((_writer != null)) {
				return _writer;
			}
			else {
				return base.CreateWriter();
			}
		}

		/// <summary>
		/// Checks only the first start element, which must be named LocalizedDescriptionsContainer
		/// in the namespace BaseReader expects; its attributes and children are not inspected.
		/// </summary>
		public override System.Boolean CanDeserialize(XmlReader xmlReader) {
			return xmlReader.IsStartElement(@"LocalizedDescriptionsContainer", @"");
		}

		/// <summary>
		/// The cast assumes the writer came from CreateWriter; any other XmlSerializationWriter
		/// throws InvalidCastException here.
		/// </summary>
		protected override void Serialize(System.Object objectToSerialize, XmlSerializationWriter writer) {
			((BaseWriter)(writer)).Write4_LocalizedDescriptionsContainer(objectToSerialize);
		}

		protected override System.Object Deserialize(XmlSerializationReader reader) {
			return ((BaseReader)(reader)).Read4_LocalizedDescriptionsContainer();
		}

		internal class BaseWriter : XmlSerializationWriter {
			/// <summary>
			/// Starts the document, then writes a nil LocalizedDescriptionsContainer element for
			/// null or the full element tree otherwise. The cast throws for an object of any other
			/// type.
			/// </summary>
			protected internal void Write4_LocalizedDescriptionsContainer(System.Object o) {
				this.WriteStartDocument();
				if ((o == null)) {
					this.WriteNullTagLiteral(@"LocalizedDescriptionsContainer", @"");
					return;
				}
				this.TopLevelElement();
				this.Write3_LocalizedDescriptionsContainer(@"LocalizedDescriptionsContainer", @"", ((LocalizedDescriptionsContainer)(o)), true, false);
			}

			/// <summary>
			/// With needType false only the exact LocalizedDescriptionsContainer type is accepted,
			/// so a subclass instance throws. A null Descriptions list leaves out the Descriptions
			/// element entirely, and an empty list writes an empty one; reading turns both back
			/// into an empty list.
			/// </summary>
			private void Write3_LocalizedDescriptionsContainer(System.String n, System.String ns, LocalizedDescriptionsContainer o, System.Boolean isNullable, System.Boolean needType) {
				if ((o == null)) {
					if (isNullable) this.WriteNullTagLiteral(n, ns);
					return;
				}
				if ((needType == false)) {
					System.Type t = o.GetType();
					if ((t != typeof(LocalizedDescriptionsContainer))) throw this.CreateUnknownTypeException(o);
				}
				this.WriteStartElement(n, ns, o, false, null);
				if (needType) this.WriteXsiType(@"LocalizedDescriptionsContainer", @"");
				System.Collections.Generic.List<LocalizedDescription> a1 = ((System.Collections.Generic.List<LocalizedDescription>)(o.@Descriptions));
				if (((System.Collections.Generic.List<LocalizedDescription>)(a1)) != null) {
					this.WriteStartElement(@"Descriptions", @"", null, false);
					// Every entry, null ones included, becomes a Description element in list
					// order. Because isNullable is true, a null entry is written as a nil element,
					// and reading turns that back into a null entry.
					for (int ia = 0; (ia < ((System.Collections.ICollection)(a1)).Count); ia++) {
						this.Write2_LocalizedDescription(@"Description", @"", ((LocalizedDescription)(a1[ia])), true, false);
					}
					this.WriteEndElement();
				}
				this.WriteEndElement(o);
			}

			/// <summary>
			/// Writes the culture attribute, then the text only when Text is not null; with null
			/// Text the element has no content and reading leaves Text unassigned.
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

		/// <summary>
		/// Compares Reader.LocalName and NamespaceURI to the id fields by reference. This works
		/// because InitIDs adds each name to the reader's name table and the reader hands back
		/// those same atomized instances; a name not registered there never matches.
		/// </summary>
		internal class BaseReader : XmlSerializationReader {
			private System.String id4_Description;
			private System.String id5_LocalizedDescription;
			private System.String id3_Descriptions;
			private System.String id2_Item;
			private System.String id6_culture;
			private System.String id1_LocalizedDescriptionsContainer;
			/// <summary>
			/// Moves to the first content node. A root element with another name or namespace
			/// throws, while a non-element root is reported through UnknownNode and the result
			/// stays null.
			/// </summary>
			protected internal System.Object Read4_LocalizedDescriptionsContainer() {
				System.Object o = null;
				Reader.MoveToContent();
				if (((Reader.NodeType == System.Xml.XmlNodeType.Element))) {
					if (((object)Reader.LocalName == (object)id1_LocalizedDescriptionsContainer) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o = Read3_LocalizedDescriptionsContainer(true, true);
					}
					else {
						throw CreateUnknownNodeException();
					}
				}
				else {
					UnknownNode(null, @":LocalizedDescriptionsContainer");
				}
				return (System.Object)o;
			}

			/// <summary>
			/// Reads xsi:nil and, if present, xsi:type, which must name
			/// LocalizedDescriptionsContainer or the read throws; a nil element returns null. The
			/// list is created before any content is read, so a missing or empty Descriptions
			/// element still yields an empty list.
			/// </summary>
			protected virtual LocalizedDescriptionsContainer Read3_LocalizedDescriptionsContainer(System.Boolean isNullable, System.Boolean checkType) {
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				if (checkType) {
					if (((object)(xsiType)!=null)) {
						if (((object)(xsiType.@Name) != (object)id1_LocalizedDescriptionsContainer) || ((object)(xsiType.@Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
					}
				}
				if (isNull) return null;
				LocalizedDescriptionsContainer o;
				o = new LocalizedDescriptionsContainer();
				if (((System.Collections.Generic.List<LocalizedDescription>)o.@Descriptions) == null) {
					o.@Descriptions = new System.Collections.Generic.List<LocalizedDescription>();
				}
				System.Collections.Generic.List<LocalizedDescription> a_1 = ((System.Collections.Generic.List<LocalizedDescription>)(o.@Descriptions));
				// Any attribute other than a namespace declaration is reported as unknown, because
				// the container has no attributes of its own.
				while (Reader.MoveToNextAttribute()) {
					if (!IsXmlnsAttribute(Reader.Name)) {
						UnknownNode(((object)o));
					}
				}
				Reader.MoveToElement();
				// A self-closing container has no children, so the reader moves past it and the
				// empty container is returned.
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
						// Descriptions is not marked as read, so repeated Descriptions elements
						// all add to the same list. For example, blocks holding one and two
						// Description elements give a list of three.
						if (((object)Reader.LocalName == (object)id3_Descriptions) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
							// A nil Descriptions element adds nothing to the list.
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
												// Each entry goes through the virtual
												// Read2_LocalizedDescription, so an override sees
												// every description; a nil Description adds a null
												// entry.
												if (((System.Collections.Generic.List<LocalizedDescription>)(a_1_0)) == null) Reader.Skip();
												else a_1_0.Add(Read2_LocalizedDescription(true, true));
											}
											else {
												// Other elements and nodes inside Descriptions are
												// reported and skipped rather than failing the read.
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
						else {
							UnknownNode(((object)o), @":Descriptions");
						}
					}
					else {
						UnknownNode(((object)o), @":Descriptions");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations0, ref readerCount0);
				}
				ReadEndElement();
				return o;
			}

			/// <summary>
			/// Culture is taken from the first matching culture attribute and Text from the element
			/// content; an empty element leaves both unassigned.
			/// </summary>
			protected virtual LocalizedDescription Read2_LocalizedDescription(System.Boolean isNullable, System.Boolean checkType) {
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				if (checkType) {
					if (((object)(xsiType)!=null)) {
						if (((object)(xsiType.@Name) != (object)id5_LocalizedDescription) || ((object)(xsiType.@Namespace) != (object)id2_Item)) throw this.CreateUnknownTypeException(xsiType);
					}
				}
				if (isNull) return null;
				LocalizedDescription o;
				o = new LocalizedDescription();
				bool[] paramsRead = new bool[2];
				while (Reader.MoveToNextAttribute()) {
					if (!paramsRead[0] && ((object)Reader.LocalName == (object)id6_culture) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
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
				// Child elements are reported as unknown. Each text, CDATA or whitespace run
				// replaces Text instead of appending to it, because tmp0 is reset to null on every
				// pass.
				while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
					System.String tmp0 = null;
					if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
						UnknownNode(((object)o), @"");
					}
					else if (Reader.NodeType == System.Xml.XmlNodeType.Text || Reader.NodeType == System.Xml.XmlNodeType.CDATA || Reader.NodeType == System.Xml.XmlNodeType.Whitespace || Reader.NodeType == System.Xml.XmlNodeType.SignificantWhitespace) {
						tmp0 = ReadString(tmp0, false);
						o.@Text= tmp0;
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
			/// Fills the id fields before reading begins; every name comparison in BaseReader
			/// depends on these values.
			/// </summary>
			protected override void InitIDs() {
				id4_Description = Reader.NameTable.Add(@"Description");
				id5_LocalizedDescription = Reader.NameTable.Add(@"LocalizedDescription");
				id3_Descriptions = Reader.NameTable.Add(@"Descriptions");
				id2_Item = Reader.NameTable.Add(@"");
				id6_culture = Reader.NameTable.Add(@"culture");
				id1_LocalizedDescriptionsContainer = Reader.NameTable.Add(@"LocalizedDescriptionsContainer");
			}
		}

		/// <summary>
		/// ReadMethods and WriteMethods map the type key to the names of the entry methods, and
		/// TypedSerializers maps it to a serializer instance. Each table is built on first access
		/// and then kept, while Reader and Writer return a new instance on every access.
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
					_tmp[@"Jalnora.LibraryDeployer.LocalizedDescriptionsContainer::"] = @"Read4_LocalizedDescriptionsContainer";
					if (readMethods == null) {
						readMethods = _tmp;
					}
				}
				return readMethods;
			} }
			public override global::System.Collections.Hashtable WriteMethods { get {
				if (writeMethods == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp[@"Jalnora.LibraryDeployer.LocalizedDescriptionsContainer::"] = @"Write4_LocalizedDescriptionsContainer";
					if (writeMethods == null) {
						writeMethods = _tmp;
					}
				}
				return writeMethods;
			} }
			public override global::System.Collections.Hashtable TypedSerializers { get {
				if (typedSerializers == null) {
					global::System.Collections.Hashtable _tmp = new global::System.Collections.Hashtable();
					_tmp.Add(@"Jalnora.LibraryDeployer.LocalizedDescriptionsContainer::", new LocalizedDescriptionsContainerSerializer());
					if (typedSerializers == null) {
						typedSerializers = _tmp;
					}
				}
				return typedSerializers;
			} }
			/// <summary>
			/// Only the exact LocalizedDescriptionsContainer type is supported; for any other type
			/// GetSerializer returns null.
			/// </summary>
			public override System.Boolean CanSerialize(System.Type type) {
				if ((type == typeof(LocalizedDescriptionsContainer))) {
					return true;
				}
				return false;
			}

			public override global::System.Xml.Serialization.XmlSerializer GetSerializer(Type type) {
				if ((type == typeof(LocalizedDescriptionsContainer))) {
					return new LocalizedDescriptionsContainerSerializer();
				}
				return null;
			}
		}
	}

	/// <summary>
	/// Because the base read methods are virtual, these overrides can raise an event once each
	/// object is fully read. For a container with two descriptions, the description event fires
	/// twice before the container event. A nil element passes null to the handler.
	/// </summary>
	internal class LocalizedDescriptionsContainerReader : LocalizedDescriptionsContainerSerializer.@BaseReader {
		private LocalizedDescriptionsContainerDeserializedHandler _containerDeserialized;
		private LocalizedDescriptionDeserializedHandler _descriptionDeserialized;
		protected override Jalnora.LibraryDeployer.LocalizedDescriptionsContainer Read3_LocalizedDescriptionsContainer(System.Boolean isNullable, System.Boolean checkType) {
			Jalnora.LibraryDeployer.LocalizedDescriptionsContainer retVal = base.Read3_LocalizedDescriptionsContainer(isNullable, checkType);
			// The delegate is read into h once, so the null check and the call use the same
			// delegate.
			LocalizedDescriptionsContainerDeserializedHandler h =_containerDeserialized;
			if ((h!= null)) {
				h(((Jalnora.LibraryDeployer.LocalizedDescriptionsContainer)(retVal)));
			}
			return retVal;
		}
		protected override Jalnora.LibraryDeployer.LocalizedDescription Read2_LocalizedDescription(System.Boolean isNullable, System.Boolean checkType) {
			Jalnora.LibraryDeployer.LocalizedDescription retVal = base.Read2_LocalizedDescription(isNullable, checkType);
			LocalizedDescriptionDeserializedHandler h =_descriptionDeserialized;
			if ((h!= null)) {
				h(((Jalnora.LibraryDeployer.LocalizedDescription)(retVal)));
			}
			return retVal;
		}
		/// <summary>
		/// Returns null when the root node is not an element, as
		/// Read4_LocalizedDescriptionsContainer does.
		/// </summary>
		internal LocalizedDescriptionsContainer Read() {
			return ((Jalnora.LibraryDeployer.LocalizedDescriptionsContainer)Read4_LocalizedDescriptionsContainer());
		}
		/// <summary>
		/// Handlers are combined with Delegate.Combine, so they run in the order they were added.
		/// </summary>
		public event LocalizedDescriptionsContainerDeserializedHandler LocalizedDescriptionsContainerDeserialized{
			add{
				_containerDeserialized = (LocalizedDescriptionsContainerDeserializedHandler)System.Delegate.Combine(_containerDeserialized, value);
			}
			remove{
				_containerDeserialized = (LocalizedDescriptionsContainerDeserializedHandler)System.Delegate.Remove(_containerDeserialized, value);
			}
		}
		public event LocalizedDescriptionDeserializedHandler LocalizedDescriptionDeserialized{
			add{
				_descriptionDeserialized = (LocalizedDescriptionDeserializedHandler)System.Delegate.Combine(_descriptionDeserialized, value);
			}
			remove{
				_descriptionDeserialized = (LocalizedDescriptionDeserializedHandler)System.Delegate.Remove(_descriptionDeserialized, value);
			}
		}
	}

	/// <summary>
	/// Write hands the value straight to the entry method, so a null value produces a nil root
	/// element.
	/// </summary>
	internal class LocalizedDescriptionsContainerWriter : LocalizedDescriptionsContainerSerializer.@BaseWriter {
		internal void Write(LocalizedDescriptionsContainer value) {
			this.Write4_LocalizedDescriptionsContainer(value);
		}
	}
}
