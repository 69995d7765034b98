/*
 * Writes a ModelDefinitions catalogue to XML and reads it back by hand, through the
 * XmlSerializationWriter and XmlSerializationReader hooks of the serializer base. Serialize and
 * Deserialize only cast the writer or reader to BaseWriter or BaseReader and call its root method,
 * so those are the types the base must supply. The writer puts the three shared selector members
 * before each definition's own members. The reader accepts children in any order: it sends each
 * element by local name to a per-type callback and skips the rest, so unknown elements, text and
 * comments are tolerated.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace CaldaTro.Common.ModelParts
{
	/// <summary>
	/// XmlSerializer of the model definitions catalogue, with the reader and writer that
	/// ModelDefinitionsReader and ModelDefinitionsWriter extend. The format is the one
	/// XmlSerializer gives ModelDefinitions: a ModelDefinitions root holding UserInterfaces,
	/// Languages, DataStores and Generators, each a list of definitions whose members are child
	/// elements (a generator's DataStores are DataStore elements).
	/// </summary>
	internal sealed class ModelDefinitionsSerializer : ModelDefinitionsSerializerBase
	{
		/// <summary>
		/// Only a root named ModelDefinitions in no namespace is accepted, and IsStartElement moves
		/// past the declaration and whitespace first.
		/// </summary>
		public override bool CanDeserialize(XmlReader xmlReader)
		{
			return xmlReader.IsStartElement("ModelDefinitions", "");
		}

		protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer)
		{
			((BaseWriter)writer).Write8_ModelDefinitions(objectToSerialize);
		}

		protected override object Deserialize(XmlSerializationReader reader)
		{
			return ((BaseReader)reader).Read8_ModelDefinitions();
		}

		internal class BaseWriter : XmlSerializationWriter
		{
			/// <summary>
			/// Writes the document start and then the root; a null catalogue becomes a single
			/// null-tagged ModelDefinitions element with nothing inside.
			/// </summary>
			protected internal void Write8_ModelDefinitions(object o)
			{
				WriteStartDocument();
				ModelDefinitions definitions = (ModelDefinitions)o;
				if (definitions == null)
				{
					WriteNullTagLiteral("ModelDefinitions", "");
					return;
				}
				WriteStartElement("ModelDefinitions", "", definitions, false, null);
				// User interface definitions have no members beyond the shared three, so their
				// callback writes nothing.
				WriteList("UserInterfaces", definitions.UserInterfaces, "UserInterfaceDefinition", d => { });
				WriteList("Languages", definitions.Languages, "LanguageDefinition", d => WriteElementString("Icon", "", d.Icon));
				WriteList("DataStores", definitions.DataStores, "DataStoreDefinition", d =>
				{
					WriteElementString("Icon", "", d.Icon);
					WriteElementString("PropertyObject", "", d.PropertyObject);
					WriteElementString("PropertyDefinitionFile", "", d.PropertyDefinitionFile);
					WriteElementString("DataViewPropertyObject", "", d.DataViewPropertyObject);
					WriteElementString("DataViewPropertyDefinitionFile", "", d.DataViewPropertyDefinitionFile);
					WriteElementString("DataViewIndexPropertyObject", "", d.DataViewIndexPropertyObject);
					WriteElementString("DataViewIndexPropertyDefinitionFile", "", d.DataViewIndexPropertyDefinitionFile);
				});
				WriteList("Generators", definitions.Generators, "GeneratorDefinition", d =>
				{
					WriteElementString("PropertyObject", "", d.PropertyObject);
					WriteElementString("PropertyDefinitionFile", "", d.PropertyDefinitionFile);
					WriteElementString("Language", "", d.Language);
					WriteElementString("UserInterface", "", d.UserInterface);
					WriteElementString("FormClass", "", d.FormClass);
					// A null DataStores list writes no DataStores element, while an empty list
					// writes an empty one. On reading, the first leaves the array as a new
					// definition has it, and the second gives an empty array.
					if (d.DataStores != null)
					{
						WriteStartElement("DataStores", "", null, false);
						foreach (string dataStore in d.DataStores)
							WriteElementString("DataStore", "", dataStore);
						WriteEndElement();
					}
				});
				WriteEndElement(definitions);
			}

			/// <summary>
			/// Shared list writer. A null array is left out entirely; otherwise one wrapper element
			/// holds one item element per entry, and each item starts with Identifier, Constant and
			/// FriendlyName before the callback adds the type's own members.
			/// </summary>
			void WriteList<T>(string listName, T[] items, string itemName, System.Action<T> writeMembers) where T : ModelSelectorDefinition
			{
				if (items == null)
					return;
				WriteStartElement(listName, "", null, false);
				foreach (T item in items)
				{
					WriteStartElement(itemName, "", item, false, null);
					// The identifier is written culture-free through XmlConvert, which
					// XmlConvert.ToInt32 reverses on read.
					WriteElementStringRaw("Identifier", "", XmlConvert.ToString(item.Identifier));
					WriteElementString("Constant", "", item.Constant);
					WriteElementString("FriendlyName", "", item.FriendlyName);
					writeMembers(item);
					WriteEndElement(item);
				}
				WriteEndElement();
			}

			protected override void InitCallbacks()
			{
			}
		}

		internal class BaseReader : XmlSerializationReader
		{
			/// <summary>
			/// The root ModelDefinitions element; null when the content is not an element.
			/// </summary>
			protected internal object Read8_ModelDefinitions()
			{
				// MoveToContent skips the declaration, whitespace and comments, so the check sees
				// the first real node.
				Reader.MoveToContent();
				if (Reader.NodeType != XmlNodeType.Element)
					return null;
				// Any other root element is an error, unlike inner elements, which are skipped.
				if (Reader.LocalName != "ModelDefinitions")
					throw CreateUnknownNodeException();
				return Read7_ModelDefinitions(true, true);
			}

			protected virtual ModelDefinitions Read7_ModelDefinitions(bool isNullable, bool checkType)
			{
				ModelDefinitions o = new ModelDefinitions();
				ReadChildren(name =>
				{
					switch (name)
					{
						// Each list name maps to its item element name and item reader; a name not
						// listed returns false, so ReadChildren skips that element.
						case "UserInterfaces": o.UserInterfaces = ReadList("UserInterfaceDefinition", () => Read3_UserInterfaceDefinition(true, true)); return true;
						case "Languages": o.Languages = ReadList("LanguageDefinition", () => Read4_LanguageDefinition(true, true)); return true;
						case "DataStores": o.DataStores = ReadList("DataStoreDefinition", () => Read5_DataStoreDefinition(true, true)); return true;
						case "Generators": o.Generators = ReadList("GeneratorDefinition", () => Read6_GeneratorDefinition(true, true)); return true;
						default: return false;
					}
				});
				return o;
			}

			protected virtual UserInterfaceDefinition Read3_UserInterfaceDefinition(bool isNullable, bool checkType)
			{
				UserInterfaceDefinition o = new UserInterfaceDefinition();
				ReadChildren(name => ReadSelectorMember(o, name));
				return o;
			}

			protected virtual LanguageDefinition Read4_LanguageDefinition(bool isNullable, bool checkType)
			{
				LanguageDefinition o = new LanguageDefinition();
				ReadChildren(name =>
				{
					// Icon is checked first, and anything else falls through to the shared
					// selector members.
					if (name == "Icon") { o.Icon = Reader.ReadElementString(); return true; }
					return ReadSelectorMember(o, name);
				});
				return o;
			}

			protected virtual DataStoreDefinition Read5_DataStoreDefinition(bool isNullable, bool checkType)
			{
				DataStoreDefinition o = new DataStoreDefinition();
				ReadChildren(name =>
				{
					switch (name)
					{
						case "Icon": o.Icon = Reader.ReadElementString(); return true;
						case "PropertyObject": o.PropertyObject = Reader.ReadElementString(); return true;
						case "PropertyDefinitionFile": o.PropertyDefinitionFile = Reader.ReadElementString(); return true;
						case "DataViewPropertyObject": o.DataViewPropertyObject = Reader.ReadElementString(); return true;
						case "DataViewPropertyDefinitionFile": o.DataViewPropertyDefinitionFile = Reader.ReadElementString(); return true;
						case "DataViewIndexPropertyObject": o.DataViewIndexPropertyObject = Reader.ReadElementString(); return true;
						case "DataViewIndexPropertyDefinitionFile": o.DataViewIndexPropertyDefinitionFile = Reader.ReadElementString(); return true;
						default: return ReadSelectorMember(o, name);
					}
				});
				return o;
			}

			protected virtual GeneratorDefinition Read6_GeneratorDefinition(bool isNullable, bool checkType)
			{
				GeneratorDefinition o = new GeneratorDefinition();
				ReadChildren(name =>
				{
					switch (name)
					{
						case "PropertyObject": o.PropertyObject = Reader.ReadElementString(); return true;
						case "PropertyDefinitionFile": o.PropertyDefinitionFile = Reader.ReadElementString(); return true;
						case "Language": o.Language = Reader.ReadElementString(); return true;
						case "UserInterface": o.UserInterface = Reader.ReadElementString(); return true;
						case "FormClass": o.FormClass = Reader.ReadElementString(); return true;
						// Here DataStores is the generator's list of names, read as DataStore text
						// elements, not the catalogue-level list of data store definitions.
						case "DataStores": o.DataStores = ReadList("DataStore", () => Reader.ReadElementString()); return true;
						default: return ReadSelectorMember(o, name);
					}
				});
				return o;
			}

			/// <summary>
			/// Fills the members every definition type shares and reports whether the element name
			/// was one of them, so the type-specific readers can fall back to it.
			/// </summary>
			bool ReadSelectorMember(ModelSelectorDefinition o, string name)
			{
				switch (name)
				{
					// A non-numeric Identifier makes XmlConvert throw a FormatException, which
					// aborts the whole read.
					case "Identifier": o.Identifier = XmlConvert.ToInt32(Reader.ReadElementString()); return true;
					case "Constant": o.Constant = Reader.ReadElementString(); return true;
					case "FriendlyName": o.FriendlyName = Reader.ReadElementString(); return true;
					default: return false;
				}
			}

			/// <summary>
			/// Reads the child elements of the current element; a child the callback does not take
			/// is skipped.
			/// </summary>
			void ReadChildren(System.Func<string, bool> readChild)
			{
				// An empty element such as an empty Languages tag has no end tag, so it is skipped
				// whole and the callback never runs.
				if (Reader.IsEmptyElement)
				{
					Reader.Skip();
					return;
				}
				Reader.ReadStartElement();
				Reader.MoveToContent();
				// The loop stops at the parent's end tag or at the end of input. A callback that
				// takes a child must consume all of it, as ReadElementString does by leaving the
				// reader past the child's end tag.
				while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
				{
					// Text, or an element the callback declines, is skipped so the loop always
					// advances.
					if (Reader.NodeType != XmlNodeType.Element || !readChild(Reader.LocalName))
						Reader.Skip();
					Reader.MoveToContent();
				}
				// Consumes the parent's end tag, leaving the reader on the next sibling for the
				// caller.
				ReadEndElement();
			}

			/// <summary>
			/// Collects the items with one element name under the current element, in document
			/// order, and skips other children. An empty list element gives an empty array, never
			/// null.
			/// </summary>
			T[] ReadList<T>(string itemName, System.Func<T> readItem)
			{
				List<T> items = new List<T>();
				ReadChildren(name =>
				{
					if (name != itemName)
						return false;
					items.Add(readItem());
					return true;
				});
				return items.ToArray();
			}

			protected override void InitCallbacks()
			{
			}

			protected override void InitIDs()
			{
			}
		}
	}
}
