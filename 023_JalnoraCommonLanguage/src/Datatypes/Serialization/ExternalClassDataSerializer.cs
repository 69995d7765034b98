/*
 * Converts ExternalClassData objects to and from XML in the layout XmlSerializer uses: a root
 * CExternalClassDefinition element holds the Name, namespace, friendlynamespace and BaseClass
 * strings, followed by the Modifiers, Properties, Methods and Events wrapper lists. BaseWriter
 * walks the object graph top-down with one Write method per type, and BaseReader mirrors it with
 * one Read method per type that builds a new object and fills it from child elements.
 * ExternalClassDataSerializer connects this pair to XmlSerializer through its overrides, and
 * XmlSerializerContract lists the same pair under a type-name key. XmlSerializer calls InitIDs
 * before reading, which fills the reader's atomized name fields; every name test depends on them
 * because it compares string references rather than contents.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Jalnora.Common.Language.Datatypes.Serialization
{
	#region Serializer for object type Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData

	/// <summary>
	/// Serializer for the ExternalClassData root type. Serialize and Deserialize forward to the
	/// entry points of the nested writer and reader. CreateReader and CreateWriter return an
	/// instance given to a constructor in place of the base default, so a caller can supply its own
	/// reader or writer objects.
	/// </summary>
	internal sealed class ExternalClassDataSerializer : ExternalClassDataSerializerBase
	{
		#region Types

		/// <summary>
		/// Writes an ExternalClassData graph as XML. Each Write method takes the element name,
		/// namespace, object, isNullable and needType. A null object becomes an xsi:nil element
		/// only when isNullable is true; otherwise nothing is written. Every call in this class
		/// passes an empty namespace, so all elements are unqualified.
		/// </summary>
		internal class BaseWriter : XmlSerializationWriter
		{
			/// <summary>
			/// Entry point reached through Serialize. It starts the document and writes the root
			/// element under the fixed name CExternalClassDefinition, which must match the name the
			/// reader and CanDeserialize look for.
			/// </summary>
			protected internal void Write8_ExternalClassData(object o)
			{
				// The document must be started before any element is written, including the nil
				// root.
				this.WriteStartDocument();
				// A null graph still produces a well-formed document whose root element carries
				// xsi:nil="true". Read7_ExternalClassData turns that back into null because it is
				// called with isNullable true.
				if (o == null)
				{
					this.WriteNullTagLiteral("CExternalClassDefinition", "");
					return;
				}
				// TopLevelElement marks the next element as the document root, so the writer
				// places its namespace declarations on that element.
				this.TopLevelElement();
				// isNullable is true, which matches the null branch above, and needType is false,
				// so the exact runtime type check in Write7_ExternalClassData runs.
				this.Write7_ExternalClassData("CExternalClassDefinition", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)o), true, false);
			}

			/// <summary>
			/// Writes one ExternalClassData as element n: the four string fields first, then each
			/// non-null array inside its own wrapper element. The reader accepts the children in
			/// any order, but this order is the one that gets produced.
			/// </summary>
			void Write7_ExternalClassData(string n, string ns, global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData o, bool isNullable, bool needType)
			{
				if (o == null)
				{
					if (isNullable) this.WriteNullTagLiteral(n, ns);
					return;
				}
				// need to deal with the runtime type, e.g. o may be derived from ExternalClassData 
				System.Type t;
				// When no xsi:type is being written, only the exact declared type is accepted. An
				// instance of a class derived from ExternalClassData makes
				// CreateUnknownTypeException build the exception that is thrown here, so derived
				// types cannot be serialized through this path.
				if (!needType)
				{
					t = o.GetType();
					if (t != typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData))
					{
						throw CreateUnknownTypeException(o);
					}
				}
				// do not load type and namespace because the match may be too generic, we'll just assume we are dealing with the base 
				this.WriteStartElement(n, ns, o, false, null);
				if (needType) WriteXsiType("CExternalClassDefinition", "");
				// WriteElementString writes nothing when the value is null. A null Name is
				// therefore left out and comes back as the constructor default after reading,
				// while an empty string is written as an empty element and reads back as "".
				this.WriteElementString("Name", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)o).Name);
				this.WriteElementString("namespace", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)o).Namespace);
				this.WriteElementString("friendlynamespace", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)o).FriendlyNamespace);
				this.WriteElementString("BaseClass", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)o).BaseClassName);
				// A null array writes no wrapper at all, and an empty array writes an empty
				// Modifiers element. On reading, the first case leaves the property as the
				// constructor set it, and the second case yields a zero-length array.
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[] a = ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)o).Modifiers;
				if (a != null)
				{
					this.WriteStartElement("Modifiers", "", null, false);
					for (int i = 0; i < a.Length; i++)
					{
						// Each entry is written with isNullable true, so a null slot becomes a nil
						// CModifierDefinition element. The reader stores that as a null entry,
						// which keeps array positions intact through a round trip.
						this.Write2_ExternalModifierData("CModifierDefinition", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)a[i]), true, false);
					}
					this.WriteEndElement();
				}
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData[] b = ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)o).Properties;
				if (b != null)
				{
					this.WriteStartElement("Properties", "", null, false);
					for (int i = 0; i < b.Length; i++)
					{
						this.Write3_ExternalPropertyData("CPropertyDefinition", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData)b[i]), true, false);
					}
					this.WriteEndElement();
				}
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData[] c = ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)o).Methods;
				if (c != null)
				{
					this.WriteStartElement("Methods", "", null, false);
					for (int i = 0; i < c.Length; i++)
					{
						this.Write6_ExternalMethodData("CMethodDefinition", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)c[i]), true, false);
					}
					this.WriteEndElement();
				}
				// Events hold the same ExternalMethodData type as Methods, and each entry is also
				// written as CMethodDefinition. Only the enclosing Events or Methods wrapper tells
				// the two lists apart when reading.
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData[] d = ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)o).Events;
				if (d != null)
				{
					this.WriteStartElement("Events", "", null, false);
					for (int i = 0; i < d.Length; i++)
					{
						this.Write6_ExternalMethodData("CMethodDefinition", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)d[i]), true, false);
					}
					this.WriteEndElement();
				}
				// Passing o lets the writer close the element it opened for this object; the
				// wrapper elements above are closed with the parameterless overload.
				this.WriteEndElement(o);
			}

			/// <summary>
			/// Writes one ExternalMethodData: Name, Type, the type's namespace and friendly
			/// namespace, an optional MethodModifiers block, and then the Parameters list.
			/// </summary>
			void Write6_ExternalMethodData(string n, string ns, global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData o, bool isNullable, bool needType)
			{
				if (o == null)
				{
					if (isNullable) this.WriteNullTagLiteral(n, ns);
					return;
				}
				// need to deal with the runtime type, e.g. o may be derived from ExternalMethodData 
				System.Type t;
				if (!needType)
				{
					t = o.GetType();
					if (t != typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData))
					{
						throw CreateUnknownTypeException(o);
					}
				}
				// do not load type and namespace because the match may be too generic, we'll just assume we are dealing with the base 
				this.WriteStartElement(n, ns, o, false, null);
				if (needType) WriteXsiType("ExternalMethodData", "");
				this.WriteElementString("Name", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)o).Name);
				this.WriteElementString("Type", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)o).Type);
				this.WriteElementString("namespace", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)o).TypeNamespace);
				this.WriteElementString("friendlynamespace", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)o).TypeFriendlyNamespace);
				// isNullable is false here, so a null ModifiersList writes no element at all, not
				// a nil one. Read6_ExternalMethodData then leaves ModifiersList unset.
				Write4_MethodModifiers("MethodModifiers", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)o).ModifiersList, false, false);
				// Parameters follow the same rule as the class-level lists: null means no wrapper,
				// empty means an empty wrapper, and null entries become nil CParamDefinition
				// elements.
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData[] a = ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)o).Parameters;
				if (a != null)
				{
					this.WriteStartElement("Parameters", "", null, false);
					for (int i = 0; i < a.Length; i++)
					{
						this.Write5_ExternalParameterData("CParamDefinition", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData)a[i]), true, false);
					}
					this.WriteEndElement();
				}
				this.WriteEndElement(o);
			}

			/// <summary>
			/// Writes one ExternalParameterData, which carries the same four string fields as a
			/// method followed by its own Modifiers list.
			/// </summary>
			void Write5_ExternalParameterData(string n, string ns, global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData o, bool isNullable, bool needType)
			{
				if (o == null)
				{
					if (isNullable) this.WriteNullTagLiteral(n, ns);
					return;
				}
				// need to deal with the runtime type, e.g. o may be derived from ExternalParameterData 
				System.Type t;
				if (!needType)
				{
					t = o.GetType();
					if (t != typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData))
					{
						throw CreateUnknownTypeException(o);
					}
				}
				// do not load type and namespace because the match may be too generic, we'll just assume we are dealing with the base 
				this.WriteStartElement(n, ns, o, false, null);
				if (needType) WriteXsiType("ExternalParameterData", "");
				this.WriteElementString("Name", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData)o).Name);
				this.WriteElementString("Type", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData)o).Type);
				this.WriteElementString("namespace", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData)o).TypeNamespace);
				this.WriteElementString("friendlynamespace", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData)o).TypeFriendlyNamespace);
				// Parameter modifiers are written through the shared Write2_ExternalModifierData,
				// so they use the same CModifierDefinition layout as class, property and method
				// modifiers.
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[] a = ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData)o).Modifiers;
				if (a != null)
				{
					this.WriteStartElement("Modifiers", "", null, false);
					for (int i = 0; i < a.Length; i++)
					{
						this.Write2_ExternalModifierData("CModifierDefinition", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)a[i]), true, false);
					}
					this.WriteEndElement();
				}
				this.WriteEndElement(o);
			}

			/// <summary>
			/// Writes one ExternalModifierData as a Name plus an optional Values list of plain
			/// strings. Every other type's Modifiers list ends up here.
			/// </summary>
			void Write2_ExternalModifierData(string n, string ns, global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData o, bool isNullable, bool needType)
			{
				if (o == null)
				{
					if (isNullable) this.WriteNullTagLiteral(n, ns);
					return;
				}
				// need to deal with the runtime type, e.g. o may be derived from ExternalModifierData 
				System.Type t;
				if (!needType)
				{
					t = o.GetType();
					if (t != typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData))
					{
						throw CreateUnknownTypeException(o);
					}
				}
				// do not load type and namespace because the match may be too generic, we'll just assume we are dealing with the base 
				this.WriteStartElement(n, ns, o, false, null);
				if (needType) WriteXsiType("ExternalModifierData", "");
				this.WriteElementString("Name", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)o).Name);
				// Values are written one Value element per entry, in array order. A null Values
				// array omits the wrapper, and an empty array writes an empty one.
				string[] a = ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)o).Values;
				if (a != null)
				{
					this.WriteStartElement("Values", "", null, false);
					for (int i = 0; i < a.Length; i++)
					{
						// WriteNullableStringLiteral turns a null entry into a nil Value element
						// instead of skipping it. For example, the values "a", null, "b" produce
						// three Value elements, and reading them back gives an array of length 3
						// with null in the middle.
						this.WriteNullableStringLiteral("Value", "", ((string)a[i]));
					}
					this.WriteEndElement();
				}
				this.WriteEndElement(o);
			}

			/// <summary>
			/// Writes the MethodModifiers holder, which has no scalar fields. It is only an extra
			/// element level around a Modifiers wrapper list.
			/// </summary>
			void Write4_MethodModifiers(string n, string ns, global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData.MethodModifiers o, bool isNullable, bool needType)
			{
				if (o == null)
				{
					if (isNullable) this.WriteNullTagLiteral(n, ns);
					return;
				}
				// need to deal with the runtime type, e.g. o may be derived from ExternalMethodData.MethodModifiers 
				System.Type t;
				if (!needType)
				{
					t = o.GetType();
					if (t != typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData.MethodModifiers))
					{
						throw CreateUnknownTypeException(o);
					}
				}
				// do not load type and namespace because the match may be too generic, we'll just assume we are dealing with the base 
				this.WriteStartElement(n, ns, o, false, null);
				if (needType) WriteXsiType("MethodModifiers", "");
				// If Modifiers is null, the MethodModifiers element is written empty. On reading,
				// that empty element yields a MethodModifiers object whose Modifiers stays as its
				// constructor set it.
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[] a = ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData.MethodModifiers)o).Modifiers;
				if (a != null)
				{
					this.WriteStartElement("Modifiers", "", null, false);
					for (int i = 0; i < a.Length; i++)
					{
						this.Write2_ExternalModifierData("CModifierDefinition", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)a[i]), true, false);
					}
					this.WriteEndElement();
				}
				this.WriteEndElement(o);
			}

			/// <summary>
			/// Writes one ExternalPropertyData as Name, Type and an optional Modifiers list. Unlike
			/// methods and parameters, it writes no namespace or friendlynamespace elements.
			/// </summary>
			void Write3_ExternalPropertyData(string n, string ns, global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData o, bool isNullable, bool needType)
			{
				if (o == null)
				{
					if (isNullable) this.WriteNullTagLiteral(n, ns);
					return;
				}
				// need to deal with the runtime type, e.g. o may be derived from ExternalPropertyData 
				System.Type t;
				if (!needType)
				{
					t = o.GetType();
					if (t != typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData))
					{
						throw CreateUnknownTypeException(o);
					}
				}
				// do not load type and namespace because the match may be too generic, we'll just assume we are dealing with the base 
				this.WriteStartElement(n, ns, o, false, null);
				if (needType) WriteXsiType("ExternalPropertyData", "");
				this.WriteElementString("Name", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData)o).Name);
				this.WriteElementString("Type", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData)o).Type);
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[] a = ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData)o).Modifiers;
				if (a != null)
				{
					this.WriteStartElement("Modifiers", "", null, false);
					for (int i = 0; i < a.Length; i++)
					{
						this.Write2_ExternalModifierData("CModifierDefinition", "", ((global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)a[i]), true, false);
					}
					this.WriteEndElement();
				}
				this.WriteEndElement(o);
			}

			/// <summary>
			/// The writer registers no callbacks, so each type is written only by the methods
			/// above.
			/// </summary>
			protected override void InitCallbacks()
			{
			}
		}

		/// <summary>
		/// Reads the XML written by BaseWriter back into new objects. Each Read method checks an
		/// optional xsi:type and xsi:nil, skips an empty element, and then loops over the children
		/// until the end tag, handling each child by name. Unexpected children are passed to
		/// UnknownNode rather than ending the read.
		/// </summary>
		internal class BaseReader : XmlSerializationReader
		{
			/// <summary>
			/// Entry point reached through Deserialize. It returns null when the reader is not on
			/// an element after skipping leading non-content nodes. If the root element has a
			/// different name or a namespace, it throws.
			/// </summary>
			protected internal object Read8_ExternalClassData()
			{
				object o = null;
				// MoveToContent skips the XML declaration, comments and whitespace, so the test
				// below looks at the first real node.
				Reader.MoveToContent();
				if (Reader.NodeType == XmlNodeType.Element)
				{
					// These reference comparisons only work because InitIDs stored the
					// NameTable-atomized strings in the id fields, and the reader returns names
					// from that same table. A name that merely has equal characters but was not
					// atomized would not match.
					if ((object)Reader.LocalName == (object)id3_ExternalClassData && (object)Reader.NamespaceURI == (object)id2_Item)
					{
						o = Read7_ExternalClassData(true, true);
					}
					else
					{
						throw CreateUnknownNodeException();
					}
				}
				else
				{
					// Input that has no root element, such as text only, is reported as an unknown
					// node. The method still returns null.
					UnknownNode(null, ":ExternalClassData");
				}
				return (object)o;
			}

			/// <summary>
			/// Builds one ExternalClassData from the current element. Being protected virtual, it
			/// can be overridden in a subclass of BaseReader, and the other Read methods here are
			/// virtual in the same way.
			/// </summary>
			protected virtual global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData Read7_ExternalClassData(bool isNullable, bool checkType)
			{
				// The xsi:type attribute has to be captured before ReadNull runs, because ReadNull
				// consumes the element when it is nil.
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				// With isNullable true, an element marked xsi:nil="true" is read past here, and
				// the method returns null after the type check.
				if (isNullable) isNull = ReadNull();
				if (checkType)
				{
					if (!(xsiType == null))
					{
						if ((object)xsiType.Name != (object)id3_ExternalClassData || (object)xsiType.Namespace != (object)id2_Item)
						{
							throw CreateUnknownTypeException(xsiType);
						}
					}
				}
				// The type check above still runs on a nil element. An element that has both
				// xsi:nil and a foreign xsi:type throws rather than returning null.
				if (isNull) return null;
				// The object is created before any child is read. Fields whose elements are
				// missing keep whatever the parameterless constructor gave them.
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData o = new global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData();
				// read/initialize list members
				bool[] paramsRead = new bool[8];
				// Attributes other than namespace declarations are reported as unknown, one at a
				// time, and do not stop the read.
				while (Reader.MoveToNextAttribute())
				{
					if (!IsXmlnsAttribute(Reader.Name))
					{
						UnknownNode(o);
					}
				}
				// Returns from the attribute list to the element itself, so that IsEmptyElement
				// and ReadStartElement act on the element node.
				Reader.MoveToElement();
				// A self-closing element such as <CExternalClassDefinition/> has no end tag to
				// read. Skip steps past it, and the object comes back with every field at its
				// default.
				if (Reader.IsEmptyElement)
				{
					Reader.Skip();
					return o;
				}
				Reader.ReadStartElement();
				Reader.MoveToContent();
				// whileIterations0 and readerCount0 are the per-loop state that CheckReaderCount
				// uses to detect a loop that stops consuming input.
				int whileIterations0 = 0;
				int readerCount0 = ReaderCount;
				// The loop stops at this element's end tag, or at None if the input ends early. In
				// the second case, ReadEndElement below fails on the truncated input.
				while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
				{
					if (Reader.NodeType == XmlNodeType.Element)
					{
						// paramsRead records which scalar fields have been set, so only the first
						// Name is taken. For example, with two Name elements, the first sets
						// o.Name and flips paramsRead[0], and the second fails every branch and
						// goes to UnknownNode. Unlike the scalars, the list branches have no such
						// flag.
						if (!paramsRead[0] && (object)Reader.LocalName == (object)id4_Name && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							// ReadElementString reads the text content and moves past the end tag,
							// which places the reader on the next sibling for the following
							// MoveToContent.
							o.Name = Reader.ReadElementString();
							paramsRead[0] = true;
						}
						else if (!paramsRead[1] && (object)Reader.LocalName == (object)id5_namespace && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.Namespace = Reader.ReadElementString();
							paramsRead[1] = true;
						}
						else if (!paramsRead[2] && (object)Reader.LocalName == (object)id6_friendlynamespace && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.FriendlyNamespace = Reader.ReadElementString();
							paramsRead[2] = true;
						}
						else if (!paramsRead[3] && (object)Reader.LocalName == (object)id7_BaseClass && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.BaseClassName = Reader.ReadElementString();
							paramsRead[3] = true;
						}
						else if ((object)Reader.LocalName == (object)id8_Modifiers && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							// A nil Modifiers element is consumed by ReadNull and leaves
							// o.Modifiers untouched. Because there is no paramsRead guard, a
							// second Modifiers element replaces the array built from the first
							// one.
							if (!ReadNull())
							{
								// a_0 is a growable buffer and ca_0 counts the entries actually
								// filled. The two only agree after ShrinkArray trims the buffer.
								global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[] a_0 = null;
								int ca_0 = 0;
								// An empty <Modifiers/> is skipped, leaving a_0 null and ca_0
								// zero. ShrinkArray then returns a zero-length array, not null.
								if (Reader.IsEmptyElement)
								{
									Reader.Skip();
								}
								else
								{
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations1 = 0;
									int readerCount1 = ReaderCount;
									while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
									{
										if (Reader.NodeType == XmlNodeType.Element)
										{
											if ((object)Reader.LocalName == (object)id9_CModifierDefinition && (object)Reader.NamespaceURI == (object)id2_Item)
											{
												// EnsureArrayIndex returns a buffer with room at
												// index ca_0, creating or growing it as needed. Each
												// entry is then read with isNullable true, so a nil
												// CModifierDefinition becomes a null slot. For
												// example, three entries leave ca_0 at 3.
												a_0 = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[])EnsureArrayIndex(a_0, ca_0, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)); a_0[ca_0++] = Read2_ExternalModifierData(true, true);
											}
											else
											{
												// Any other element inside the wrapper is reported
												// and skipped. It adds no entry and does not stop
												// the list.
												UnknownNode(null, ":CModifierDefinition");
											}
										}
										else
										{
											UnknownNode(null, ":CModifierDefinition");
										}
										Reader.MoveToContent();
										// CheckReaderCount keeps a loop that stops consuming input
										// from running forever: while the framework's check is
										// enabled, it throws if ReaderCount has not moved since
										// its last check.
										CheckReaderCount(ref whileIterations1, ref readerCount1);
									}
									ReadEndElement();
								}
								// ShrinkArray cuts the buffer to exactly ca_0 entries. For
								// example, with ca_0 at 3, the property gets a length-3 array
								// whatever capacity EnsureArrayIndex allocated; a null buffer
								// becomes an empty array because isNullable is false.
								o.Modifiers = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[])ShrinkArray(a_0, ca_0, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData), false);
							}
						}
						else if ((object)Reader.LocalName == (object)id10_Properties && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							// Same pattern as Modifiers, for CPropertyDefinition entries read by
							// Read3_ExternalPropertyData: nil wrapper leaves the property alone,
							// empty wrapper gives an empty array, and a repeat wrapper replaces
							// the earlier array.
							if (!ReadNull())
							{
								global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData[] a_1 = null;
								int ca_1 = 0;
								if (Reader.IsEmptyElement)
								{
									Reader.Skip();
								}
								else
								{
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations2 = 0;
									int readerCount2 = ReaderCount;
									while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
									{
										if (Reader.NodeType == XmlNodeType.Element)
										{
											if ((object)Reader.LocalName == (object)id11_CPropertyDefinition && (object)Reader.NamespaceURI == (object)id2_Item)
											{
												a_1 = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData[])EnsureArrayIndex(a_1, ca_1, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData)); a_1[ca_1++] = Read3_ExternalPropertyData(true, true);
											}
											else
											{
												UnknownNode(null, ":CPropertyDefinition");
											}
										}
										else
										{
											UnknownNode(null, ":CPropertyDefinition");
										}
										Reader.MoveToContent();
										CheckReaderCount(ref whileIterations2, ref readerCount2);
									}
									ReadEndElement();
								}
								o.Properties = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData[])ShrinkArray(a_1, ca_1, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData), false);
							}
						}
						else if ((object)Reader.LocalName == (object)id12_Methods && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							// Methods entries are read by Read6_ExternalMethodData. Only this
							// wrapper's name decides that they go to o.Methods rather than
							// o.Events.
							if (!ReadNull())
							{
								global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData[] a_2 = null;
								int ca_2 = 0;
								if (Reader.IsEmptyElement)
								{
									Reader.Skip();
								}
								else
								{
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations3 = 0;
									int readerCount3 = ReaderCount;
									while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
									{
										if (Reader.NodeType == XmlNodeType.Element)
										{
											if ((object)Reader.LocalName == (object)id13_CMethodDefinition && (object)Reader.NamespaceURI == (object)id2_Item)
											{
												a_2 = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData[])EnsureArrayIndex(a_2, ca_2, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)); a_2[ca_2++] = Read6_ExternalMethodData(true, true);
											}
											else
											{
												UnknownNode(null, ":CMethodDefinition");
											}
										}
										else
										{
											UnknownNode(null, ":CMethodDefinition");
										}
										Reader.MoveToContent();
										CheckReaderCount(ref whileIterations3, ref readerCount3);
									}
									ReadEndElement();
								}
								o.Methods = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData[])ShrinkArray(a_2, ca_2, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData), false);
							}
						}
						else if ((object)Reader.LocalName == (object)id14_Events && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							// Events use the same CMethodDefinition element and reader as Methods;
							// the wrapper name is what routes entries here.
							if (!ReadNull())
							{
								global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData[] a_3 = null;
								int ca_3 = 0;
								if (Reader.IsEmptyElement)
								{
									Reader.Skip();
								}
								else
								{
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations4 = 0;
									int readerCount4 = ReaderCount;
									while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
									{
										if (Reader.NodeType == XmlNodeType.Element)
										{
											if ((object)Reader.LocalName == (object)id13_CMethodDefinition && (object)Reader.NamespaceURI == (object)id2_Item)
											{
												a_3 = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData[])EnsureArrayIndex(a_3, ca_3, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData)); a_3[ca_3++] = Read6_ExternalMethodData(true, true);
											}
											else
											{
												UnknownNode(null, ":CMethodDefinition");
											}
										}
										else
										{
											UnknownNode(null, ":CMethodDefinition");
										}
										Reader.MoveToContent();
										CheckReaderCount(ref whileIterations4, ref readerCount4);
									}
									ReadEndElement();
								}
								o.Events = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData[])ShrinkArray(a_3, ca_3, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData), false);
							}
						}
						else
						{
							// Reached by an element that is not expected here, or by a second
							// occurrence of an already-read scalar. The string lists the accepted
							// names for the unknown-node report, and the node is skipped.
							UnknownNode(o, ":Name, :namespace, :friendlynamespace, :BaseClass, :Modifiers, :Properties, :Methods, :Events");
						}
					}
					else
					{
						// Text, CDATA or other non-element content directly inside the class
						// element is reported and skipped in the same way.
						UnknownNode(o, ":Name, :namespace, :friendlynamespace, :BaseClass, :Modifiers, :Properties, :Methods, :Events");
					}
					Reader.MoveToContent();
					// The outer loop has its own counter pair, separate from those of the nested
					// list loops.
					CheckReaderCount(ref whileIterations0, ref readerCount0);
				}
				// Consumes this element's end tag, so the caller resumes at the next sibling.
				ReadEndElement();
				return o;
			}

			/// <summary>
			/// Builds one ExternalMethodData from a CMethodDefinition element. Its six accepted
			/// children are Name, Type, namespace, friendlynamespace, MethodModifiers and
			/// Parameters, in any order.
			/// </summary>
			protected virtual global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData Read6_ExternalMethodData(bool isNullable, bool checkType)
			{
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				if (checkType)
				{
					if (!(xsiType == null))
					{
						if ((object)xsiType.Name != (object)id15_ExternalMethodData || (object)xsiType.Namespace != (object)id2_Item)
						{
							throw CreateUnknownTypeException(xsiType);
						}
					}
				}
				if (isNull) return null;
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData o = new global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData();
				// read/initialize list members
				bool[] paramsRead = new bool[6];
				while (Reader.MoveToNextAttribute())
				{
					if (!IsXmlnsAttribute(Reader.Name))
					{
						UnknownNode(o);
					}
				}
				Reader.MoveToElement();
				if (Reader.IsEmptyElement)
				{
					Reader.Skip();
					return o;
				}
				Reader.ReadStartElement();
				Reader.MoveToContent();
				int whileIterations5 = 0;
				int readerCount5 = ReaderCount;
				while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
				{
					if (Reader.NodeType == XmlNodeType.Element)
					{
						if (!paramsRead[0] && (object)Reader.LocalName == (object)id4_Name && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.Name = Reader.ReadElementString();
							paramsRead[0] = true;
						}
						else if (!paramsRead[1] && (object)Reader.LocalName == (object)id16_Type && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.Type = Reader.ReadElementString();
							paramsRead[1] = true;	
						}
						else if (!paramsRead[2] && (object)Reader.LocalName == (object)id5_namespace && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.TypeNamespace = Reader.ReadElementString();
							paramsRead[2] = true;	
						}
						else if (!paramsRead[3] && (object)Reader.LocalName == (object)id6_friendlynamespace && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.TypeFriendlyNamespace = Reader.ReadElementString();
							paramsRead[3] = true;	
						}
						else if (!paramsRead[4] && (object)Reader.LocalName == (object)id17_MethodModifiers && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							// MethodModifiers is read with isNullable false, so xsi:nil on it is
							// not honoured as null and a MethodModifiers object is always created.
							// The paramsRead[4] flag means a second MethodModifiers element is
							// treated as unknown.
							o.ModifiersList = Read4_MethodModifiers(false, true);
							paramsRead[4] = true;
						}
						else if ((object)Reader.LocalName == (object)id18_Parameters && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							// Parameters follow the list rules used for the class-level lists: a
							// nil wrapper is ignored, an empty wrapper gives a zero-length array,
							// and a repeated wrapper replaces the earlier array.
							if (!ReadNull())
							{
								global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData[] a_5 = null;
								int ca_5 = 0;
								if (Reader.IsEmptyElement)
								{
									Reader.Skip();
								}
								else
								{
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations6 = 0;
									int readerCount6 = ReaderCount;
									while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
									{
										if (Reader.NodeType == XmlNodeType.Element)
										{
											if ((object)Reader.LocalName == (object)id19_CParamDefinition && (object)Reader.NamespaceURI == (object)id2_Item)
											{
												a_5 = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData[])EnsureArrayIndex(a_5, ca_5, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData)); a_5[ca_5++] = Read5_ExternalParameterData(true, true);
											}
											else
											{
												UnknownNode(null, ":CParamDefinition");
											}
										}
										else
										{
											UnknownNode(null, ":CParamDefinition");
										}
										Reader.MoveToContent();
										CheckReaderCount(ref whileIterations6, ref readerCount6);
									}
									ReadEndElement();
								}
								o.Parameters = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData[])ShrinkArray(a_5, ca_5, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData), false);
							}
						}
						else
						{
							UnknownNode(o, ":Name, :Type, :namespace, :friendlynamespace, :MethodModifiers, :Parameters");
						}
					}
					else
					{
						UnknownNode(o, ":Name, :Type, :namespace, :friendlynamespace, :MethodModifiers, :Parameters");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations5, ref readerCount5);
				}
				ReadEndElement();
				return o;
			}

			/// <summary>
			/// Builds one ExternalParameterData from a CParamDefinition element. Its namespace and
			/// friendlynamespace children fill TypeNamespace and TypeFriendlyNamespace, the same
			/// mapping Read6_ExternalMethodData uses.
			/// </summary>
			protected virtual global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData Read5_ExternalParameterData(bool isNullable, bool checkType)
			{
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				if (checkType)
				{
					if (!(xsiType == null))
					{
						if ((object)xsiType.Name != (object)id20_ExternalParameterData || (object)xsiType.Namespace != (object)id2_Item)
						{
							throw CreateUnknownTypeException(xsiType);
						}
					}
				}
				if (isNull) return null;
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData o = new global::Jalnora.Common.Language.Datatypes.Serialization.ExternalParameterData();
				// read/initialize list members
				bool[] paramsRead = new bool[5];
				while (Reader.MoveToNextAttribute())
				{
					if (!IsXmlnsAttribute(Reader.Name))
					{
						UnknownNode(o);
					}
				}
				Reader.MoveToElement();
				if (Reader.IsEmptyElement)
				{
					Reader.Skip();
					return o;
				}
				Reader.ReadStartElement();
				Reader.MoveToContent();
				int whileIterations7 = 0;
				int readerCount7 = ReaderCount;
				while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
				{
					if (Reader.NodeType == XmlNodeType.Element)
					{
						if (!paramsRead[0] && (object)Reader.LocalName == (object)id4_Name && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.Name = Reader.ReadElementString();
							paramsRead[0] = true;
						}
						else if (!paramsRead[1] && (object)Reader.LocalName == (object)id16_Type && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.Type = Reader.ReadElementString();
							paramsRead[1] = true;	
						}
						else if (!paramsRead[2] && (object)Reader.LocalName == (object)id5_namespace && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.TypeNamespace = Reader.ReadElementString();
							paramsRead[2] = true;	
						}
						else if (!paramsRead[3] && (object)Reader.LocalName == (object)id6_friendlynamespace && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.TypeFriendlyNamespace = Reader.ReadElementString();
							paramsRead[3] = true;	
						}
						else if ((object)Reader.LocalName == (object)id8_Modifiers && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							// Parameter modifiers are read by the shared
							// Read2_ExternalModifierData, so they need the same
							// CModifierDefinition layout as every other modifier list.
							if (!ReadNull())
							{
								global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[] a_6 = null;
								int ca_6 = 0;
								if (Reader.IsEmptyElement)
								{
									Reader.Skip();
								}
								else
								{
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations8 = 0;
									int readerCount8 = ReaderCount;
									while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
									{
										if (Reader.NodeType == XmlNodeType.Element)
										{
											if ((object)Reader.LocalName == (object)id9_CModifierDefinition && (object)Reader.NamespaceURI == (object)id2_Item)
											{
												a_6 = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[])EnsureArrayIndex(a_6, ca_6, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)); a_6[ca_6++] = Read2_ExternalModifierData(true, true);
											}
											else
											{
												UnknownNode(null, ":CModifierDefinition");
											}
										}
										else
										{
											UnknownNode(null, ":CModifierDefinition");
										}
										Reader.MoveToContent();
										CheckReaderCount(ref whileIterations8, ref readerCount8);
									}
									ReadEndElement();
								}
								o.Modifiers = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[])ShrinkArray(a_6, ca_6, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData), false);
							}
						}
						else
						{
							UnknownNode(o, ":Name, :Type, :namespace, :friendlynamespace, :Modifiers");
						}
					}
					else
					{
						UnknownNode(o, ":Name, :Type, :namespace, :friendlynamespace, :Modifiers");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations7, ref readerCount7);
				}
				ReadEndElement();
				return o;
			}

			/// <summary>
			/// Builds one ExternalModifierData from a CModifierDefinition element, reading a single
			/// Name and an optional Values list of strings.
			/// </summary>
			protected virtual global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData Read2_ExternalModifierData(bool isNullable, bool checkType)
			{
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				if (checkType)
				{
					if (!(xsiType == null))
					{
						if ((object)xsiType.Name != (object)id21_ExternalModifierData || (object)xsiType.Namespace != (object)id2_Item)
						{
							throw CreateUnknownTypeException(xsiType);
						}
					}
				}
				if (isNull) return null;
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData o = new global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData();
				// read/initialize list members
				bool[] paramsRead = new bool[2];
				while (Reader.MoveToNextAttribute())
				{
					if (!IsXmlnsAttribute(Reader.Name))
					{
						UnknownNode(o);
					}
				}
				Reader.MoveToElement();
				if (Reader.IsEmptyElement)
				{
					Reader.Skip();
					return o;
				}
				Reader.ReadStartElement();
				Reader.MoveToContent();
				int whileIterations9 = 0;
				int readerCount9 = ReaderCount;
				while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
				{
					if (Reader.NodeType == XmlNodeType.Element)
					{
						if (!paramsRead[0] && (object)Reader.LocalName == (object)id4_Name && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.Name = Reader.ReadElementString();
							paramsRead[0] = true;
						}
						else if ((object)Reader.LocalName == (object)id22_Values && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							if (!ReadNull())
							{
								string[] a_8 = null;
								int ca_8 = 0;
								if (Reader.IsEmptyElement)
								{
									Reader.Skip();
								}
								else
								{
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations10 = 0;
									int readerCount10 = ReaderCount;
									while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
									{
										if (Reader.NodeType == XmlNodeType.Element)
										{
											if ((object)Reader.LocalName == (object)id23_Value && (object)Reader.NamespaceURI == (object)id2_Item)
											{
												// Both branches first make room at index ca_8.
												// ReadNull consumes a nil Value and stores null, and
												// any other Value stores its text. For example, the
												// values "x", nil and "" read back as "x", null and
												// "".
												if (ReadNull()) { a_8 = (string[])EnsureArrayIndex(a_8, ca_8, typeof(string)); a_8[ca_8++] = null; }
												else { a_8 = (string[])EnsureArrayIndex(a_8, ca_8, typeof(string)); a_8[ca_8++] = Reader.ReadElementString(); }
											}
											else
											{
												UnknownNode(null, ":Value");
											}
										}
										else
										{
											UnknownNode(null, ":Value");
										}
										Reader.MoveToContent();
										CheckReaderCount(ref whileIterations10, ref readerCount10);
									}
									ReadEndElement();
								}
								// As with the other lists, an empty or all-unknown Values wrapper
								// yields a zero-length array, and a missing wrapper leaves Values
								// unchanged.
								o.Values = (string[])ShrinkArray(a_8, ca_8, typeof(string), false);
							}
						}
						else
						{
							UnknownNode(o, ":Name, :Values");
						}
					}
					else
					{
						UnknownNode(o, ":Name, :Values");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations9, ref readerCount9);
				}
				ReadEndElement();
				return o;
			}

			/// <summary>
			/// Builds the MethodModifiers holder. It has no scalar children, so it keeps no
			/// paramsRead array, and only a Modifiers wrapper is accepted inside it.
			/// </summary>
			protected virtual global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData.MethodModifiers Read4_MethodModifiers(bool isNullable, bool checkType)
			{
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				if (checkType)
				{
					if (!(xsiType == null))
					{
						if ((object)xsiType.Name != (object)id17_MethodModifiers || (object)xsiType.Namespace != (object)id2_Item)
						{
							throw CreateUnknownTypeException(xsiType);
						}
					}
				}
				// Reached only if isNullable was true. The single caller passes false, so isNull
				// stays false on that path.
				if (isNull) return null;
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData.MethodModifiers o = new global::Jalnora.Common.Language.Datatypes.Serialization.ExternalMethodData.MethodModifiers();
				while (Reader.MoveToNextAttribute())
				{
					if (!IsXmlnsAttribute(Reader.Name))
					{
						UnknownNode(o);
					}
				}
				Reader.MoveToElement();
				if (Reader.IsEmptyElement)
				{
					Reader.Skip();
					return o;
				}
				Reader.ReadStartElement();
				Reader.MoveToContent();
				int whileIterations11 = 0;
				int readerCount11 = ReaderCount;
				while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
				{
					if (Reader.NodeType == XmlNodeType.Element)
					{
						if ((object)Reader.LocalName == (object)id8_Modifiers && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							if (!ReadNull())
							{
								global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[] a_11 = null;
								int ca_11 = 0;
								if (Reader.IsEmptyElement)
								{
									Reader.Skip();
								}
								else
								{
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations12 = 0;
									int readerCount12 = ReaderCount;
									while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
									{
										if (Reader.NodeType == XmlNodeType.Element)
										{
											if ((object)Reader.LocalName == (object)id9_CModifierDefinition && (object)Reader.NamespaceURI == (object)id2_Item)
											{
												a_11 = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[])EnsureArrayIndex(a_11, ca_11, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)); a_11[ca_11++] = Read2_ExternalModifierData(true, true);
											}
											else
											{
												UnknownNode(null, ":CModifierDefinition");
											}
										}
										else
										{
											UnknownNode(null, ":CModifierDefinition");
										}
										Reader.MoveToContent();
										CheckReaderCount(ref whileIterations12, ref readerCount12);
									}
									ReadEndElement();
								}
								// A repeated Modifiers wrapper inside MethodModifiers replaces the
								// earlier array, matching the other unguarded list branches.
								o.Modifiers = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[])ShrinkArray(a_11, ca_11, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData), false);
							}
						}
						else
						{
							UnknownNode(o, ":Modifiers");
						}
					}
					else
					{
						UnknownNode(o, ":Modifiers");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations11, ref readerCount11);
				}
				ReadEndElement();
				return o;
			}

			/// <summary>
			/// Builds one ExternalPropertyData from a CPropertyDefinition element. It accepts Name,
			/// Type and Modifiers, so namespace elements found here go to UnknownNode.
			/// </summary>
			protected virtual global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData Read3_ExternalPropertyData(bool isNullable, bool checkType)
			{
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				if (checkType)
				{
					if (!(xsiType == null))
					{
						if ((object)xsiType.Name != (object)id24_ExternalPropertyData || (object)xsiType.Namespace != (object)id2_Item)
						{
							throw CreateUnknownTypeException(xsiType);
						}
					}
				}
				if (isNull) return null;
				global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData o = new global::Jalnora.Common.Language.Datatypes.Serialization.ExternalPropertyData();
				// read/initialize list members
				bool[] paramsRead = new bool[3];
				while (Reader.MoveToNextAttribute())
				{
					if (!IsXmlnsAttribute(Reader.Name))
					{
						UnknownNode(o);
					}
				}
				Reader.MoveToElement();
				if (Reader.IsEmptyElement)
				{
					Reader.Skip();
					return o;
				}
				Reader.ReadStartElement();
				Reader.MoveToContent();
				int whileIterations13 = 0;
				int readerCount13 = ReaderCount;
				while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
				{
					if (Reader.NodeType == XmlNodeType.Element)
					{
						if (!paramsRead[0] && (object)Reader.LocalName == (object)id4_Name && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.Name = Reader.ReadElementString();
							paramsRead[0] = true;
						}
						else if (!paramsRead[1] && (object)Reader.LocalName == (object)id16_Type && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							o.Type = Reader.ReadElementString();
							paramsRead[1] = true;	
						}
						else if ((object)Reader.LocalName == (object)id8_Modifiers && (object)Reader.NamespaceURI == (object)id2_Item)
						{
							if (!ReadNull())
							{
								global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[] a_14 = null;
								int ca_14 = 0;
								if (Reader.IsEmptyElement)
								{
									Reader.Skip();
								}
								else
								{
									Reader.ReadStartElement();
									Reader.MoveToContent();
									int whileIterations14 = 0;
									int readerCount14 = ReaderCount;
									while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
									{
										if (Reader.NodeType == XmlNodeType.Element)
										{
											if ((object)Reader.LocalName == (object)id9_CModifierDefinition && (object)Reader.NamespaceURI == (object)id2_Item)
											{
												a_14 = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[])EnsureArrayIndex(a_14, ca_14, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData)); a_14[ca_14++] = Read2_ExternalModifierData(true, true);
											}
											else
											{
												UnknownNode(null, ":CModifierDefinition");
											}
										}
										else
										{
											UnknownNode(null, ":CModifierDefinition");
										}
										Reader.MoveToContent();
										CheckReaderCount(ref whileIterations14, ref readerCount14);
									}
									ReadEndElement();
								}
								o.Modifiers = (global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData[])ShrinkArray(a_14, ca_14, typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalModifierData), false);
							}
						}
						else
						{
							UnknownNode(o, ":Name, :Type, :Modifiers");
						}
					}
					else
					{
						UnknownNode(o, ":Name, :Type, :Modifiers");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations13, ref readerCount13);
				}
				ReadEndElement();
				return o;
			}

			/// <summary>
			/// The reader registers no callbacks, so every type is built only by the Read methods
			/// above.
			/// </summary>
			protected override void InitCallbacks()
			{
			}
			/// <summary>
			/// The id fields hold NameTable-atomized copies of every element name and type name the
			/// reader compares against. They are null until InitIDs runs, and the reference
			/// comparisons in the Read methods depend on them.
			/// </summary>
			string id5_namespace;
			string id21_ExternalModifierData;
			string id24_ExternalPropertyData;
			string id15_ExternalMethodData;
			string id7_BaseClass;
			string id14_Events;
			string id16_Type;
			string id22_Values;
			string id17_MethodModifiers;
			string id2_Item;
			string id11_CPropertyDefinition;
			string id20_ExternalParameterData;
			string id18_Parameters;
			string id4_Name;
			string id23_Value;
			string id12_Methods;
			string id19_CParamDefinition;
			string id9_CModifierDefinition;
			string id8_Modifiers;
			string id13_CMethodDefinition;
			string id10_Properties;
			string id3_ExternalClassData;
			string id6_friendlynamespace;

			/// <summary>
			/// Adds each name to the XmlReader's NameTable and keeps the returned instance. Add
			/// returns the same object the reader uses for equal names, which lets the Read methods
			/// compare with reference equality instead of string comparison.
			/// </summary>
			protected override void InitIDs()
			{
				id5_namespace = Reader.NameTable.Add("namespace");
				id21_ExternalModifierData = Reader.NameTable.Add("ExternalModifierData");
				id24_ExternalPropertyData = Reader.NameTable.Add("ExternalPropertyData");
				id15_ExternalMethodData = Reader.NameTable.Add("ExternalMethodData");
				id7_BaseClass = Reader.NameTable.Add("BaseClass");
				id14_Events = Reader.NameTable.Add("Events");
				id16_Type = Reader.NameTable.Add("Type");
				id22_Values = Reader.NameTable.Add("Values");
				id17_MethodModifiers = Reader.NameTable.Add("MethodModifiers");
				// id2_Item holds the empty namespace. Every element check requires NamespaceURI to
				// be this instance, so elements in any namespace are not matched.
				id2_Item = Reader.NameTable.Add("");
				id11_CPropertyDefinition = Reader.NameTable.Add("CPropertyDefinition");
				id20_ExternalParameterData = Reader.NameTable.Add("ExternalParameterData");
				id18_Parameters = Reader.NameTable.Add("Parameters");
				id4_Name = Reader.NameTable.Add("Name");
				id23_Value = Reader.NameTable.Add("Value");
				id12_Methods = Reader.NameTable.Add("Methods");
				id19_CParamDefinition = Reader.NameTable.Add("CParamDefinition");
				id9_CModifierDefinition = Reader.NameTable.Add("CModifierDefinition");
				id8_Modifiers = Reader.NameTable.Add("Modifiers");
				id13_CMethodDefinition = Reader.NameTable.Add("CMethodDefinition");
				id10_Properties = Reader.NameTable.Add("Properties");
				// The root field takes the XML name CExternalClassDefinition, not the class name.
				// This keeps it equal to the name the writer emits and CanDeserialize checks.
				id3_ExternalClassData = Reader.NameTable.Add("CExternalClassDefinition");
				id6_friendlynamespace = Reader.NameTable.Add("friendlynamespace");
			}
		}

		/// <summary>
		/// Exposes this serializer through XmlSerializerImplementation so XmlSerializer can look it
		/// up by type. Each lookup table maps the key
		/// "Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData::" to the matching
		/// method name or serializer instance.
		/// </summary>
		internal class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
		{
			/// <summary>
			/// Each access to Reader or Writer returns a new instance, so no reading or writing
			/// state is shared between calls.
			/// </summary>
			public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new ExternalClassDataSerializer.BaseReader(); } }

			public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new ExternalClassDataSerializer.BaseWriter(); } }

			/// <summary>
			/// Built on first access and then cached. Only the ExternalClassData key is present,
			/// and it maps to the name of the reader's entry point.
			/// </summary>
			public override System.Collections.Hashtable ReadMethods
			{
				get
				{
					if (readMethods == null)
					{
						System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
						_tmp[@"Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData::"] = @"Read8_ExternalClassData";
						// The second null check stores the new table only if no other call has
						// stored one meanwhile. Concurrent first calls may each build a table, but
						// the field is assigned at most once from those that find it still null.
						if (readMethods == null) readMethods = _tmp;
					}
					return readMethods;
				}
			}

			public override System.Collections.Hashtable WriteMethods
			{
				get
				{
					if (writeMethods == null)
					{
						System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
						// The value names the writer's entry point, just as ReadMethods names
						// Read8_ExternalClassData.
						_tmp[@"Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData::"] = @"Write8_ExternalClassData";
						if (writeMethods == null) writeMethods = _tmp;
					}
					return writeMethods;
				}
			}

			public override System.Collections.Hashtable TypedSerializers
			{
				get
				{
					if (typedSerializers == null)
					{
						System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
						// Stores one serializer instance per contract object. Hashtable.Add would
						// throw on a duplicate key, but the table is new here and holds only this
						// single entry.
						_tmp.Add(@"Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData::", new ExternalClassDataSerializer());
						if (typedSerializers == null) typedSerializers = _tmp;
					}
					return typedSerializers;
				}
			}

			/// <summary>
			/// Only the exact ExternalClassData type is accepted; derived types return false,
			/// matching the exact-type check in the writer.
			/// </summary>
			public override System.Boolean CanSerialize(System.Type type) {
				if (type == typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)) return true;
				return false;
			}

			/// <summary>
			/// Returns a new serializer with no custom reader or writer for ExternalClassData, and
			/// null for any other type, including derived ones.
			/// </summary>
			public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
				if (type == typeof(global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassData)) return new global::Jalnora.Common.Language.Datatypes.Serialization.ExternalClassDataSerializer();
				return null;
			}
			System.Collections.Hashtable readMethods = null;
			System.Collections.Hashtable writeMethods = null;
			System.Collections.Hashtable typedSerializers = null;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// With neither reader nor writer given, CreateReader and CreateWriter fall back to the
		/// base class.
		/// </summary>
		public ExternalClassDataSerializer() { }

		/// <summary>
		/// A supplied reader is returned by CreateReader in place of the default. Deserialize casts
		/// it to BaseReader, so it must derive from BaseReader or that cast throws
		/// InvalidCastException.
		/// </summary>
		public ExternalClassDataSerializer(ExternalClassDataReader reader) { _reader = reader; }

		/// <summary>
		/// A supplied writer is used by CreateWriter. Serialize casts it to BaseWriter, so it must
		/// derive from BaseWriter or that cast throws InvalidCastException.
		/// </summary>
		public ExternalClassDataSerializer(ExternalClassDataWriter writer) { _writer = writer; }

		public ExternalClassDataSerializer(ExternalClassDataReader reader, ExternalClassDataWriter writer) { _reader = reader; _writer = writer; }

		#endregion

		#region Private Instance fields

		/// <summary>
		/// Both stay null unless passed to a constructor, and null selects the base class default
		/// through the ?? in CreateReader and CreateWriter. The same stored instance is returned on
		/// every call.
		/// </summary>
		ExternalClassDataReader _reader;
		ExternalClassDataWriter _writer;

		#endregion

		#region Overriden methods

		/// <summary>
		/// Returning the stored instance means every Deserialize call on this serializer reuses one
		/// reader object.
		/// </summary>
		protected override XmlSerializationReader CreateReader() { return _reader ?? base.CreateReader(); }
		protected override XmlSerializationWriter CreateWriter() { return _writer ?? base.CreateWriter(); }

		/// <summary>
		/// IsStartElement moves past leading non-content nodes and checks for
		/// CExternalClassDefinition in the empty namespace, the same test Read8_ExternalClassData
		/// applies. A null argument throws NullReferenceException at the call.
		/// </summary>
		public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) { return xmlReader.IsStartElement(@"CExternalClassDefinition", @""); }

		/// <summary>
		/// The writer passed in is the one from CreateWriter. A writer that is not a BaseWriter
		/// fails the cast here before anything is written.
		/// </summary>
		protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) { ((BaseWriter)writer).Write8_ExternalClassData(objectToSerialize); }

		/// <summary>
		/// Returns null for empty input or a nil root. It throws when the root element has a
		/// different name or a namespace, as well as on a failed cast of a reader that is not a
		/// BaseReader.
		/// </summary>
		protected override object Deserialize(XmlSerializationReader reader) { return ((BaseReader)reader).Read8_ExternalClassData(); }

		#endregion
	}

	#endregion
}
