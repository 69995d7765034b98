/*
 * Converts a VariablesPart's variable list to and from XML: a Variables root holding Variable and
 * StandardVariable elements. Each Deserialize overload turns its input into an XmlDocument and
 * hands it to one private routine, which clears and refills the part. ToXml writes the same layout
 * back out: Id, Name and optional Description attributes, a serialized property block, an optional
 * Help list, and an optional Documentation wiki page. The TStorageKind parameter selects how
 * properties are stored, and StringStorage is the default.
 */
using System;
using System.Xml;
using System.Text;
using System.ComponentModel;
using System.IO;

using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Framework.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Variables;
using CaldaTro.Common.Wiki;
using CaldaTro.Common.ToWikiPackage;
using System.Xml.Serialization;

namespace CaldaTro.Common
{
	public class VariableTransformation
	{
		/// <summary>
		/// The reader and the writer share these names, so both sides agree on the format.
		/// </summary>
		private static class VarXml
		{
			public const string Id = "Id";
			public const string Name = "Name";
			public const string Description = "Description";

			public const string Documentation  = "Documentation";

			public const string Help = "Help";
			public const string HelpItem = "HelpItem";
			public const string Language = "Language";
			public const string Source = "Source";

			public const string Variable = "Variable";
			public const string StandardVariable = "StandardVariable";
		}


        /// <summary>
		/// Deserialize passed variables info using the default storage kind.
		/// </summary>
		public static void Deserialize(byte[] partInfo, VariablesPart part)
		{
			XmlDocument doc = Jalnora.Common.Helpers.Convert.ToXmlDocument(partInfo, part);
			Deserialize<StringStorage>(doc, part);
		}
		
		/// <summary>
		/// Deserialize passed variables info using the default storage kind.
		/// </summary>
		public static void Deserialize(string xml, VariablesPart part)
		{
			Deserialize<StringStorage>(xml, part);
		}

		/// <summary>
		/// Deserialize passed variables info using <typeparamref name="TStorageKind"/> storage kind.
		/// </summary>
		public static void Deserialize<TStorageKind>(string xml, VariablesPart part) where TStorageKind : IStringInitialize, new()
		{
			XmlDocument doc = Jalnora.Common.Helpers.Convert.ToXmlDocument(xml);
			Deserialize<TStorageKind>(doc, part);
		}

		/// <summary>
		/// Deserialize passed variables info using <typeparamref name="TStorageKind"/> storage kind.
		/// </summary>
		private static void Deserialize<TStorageKind>(XmlDocument doc, VariablesPart part) where TStorageKind : IStringInitialize, new()
		{
			// A null document leaves the part untouched. Otherwise, existing variables are cleared
			// first so the part ends up matching the document. All plain variables are added
			// before all standard ones, whatever their order in the XML.
			if (doc != null)
			{
				part.Variables.Clear();

				XmlNodeList nodes = doc.SelectNodes("/Variables/Variable");
				foreach (XmlNode node in nodes)
				{
					AddVariable<TStorageKind>(part, node);
				}

				nodes = doc.SelectNodes("/Variables/StandardVariable");
				foreach (XmlNode node in nodes)
				{
					AddStandardVariable<TStorageKind>(part, node);
				}
			}
		}

		private static void AddStandardVariable<TStorageKind>(VariablesPart part, XmlNode varNode) where TStorageKind : IStringInitialize, new()
		{
			AddVariable<TStorageKind>(part, new StandardVariable(part), varNode);
		}

		private static void AddVariable<TStorageKind>(VariablesPart part, XmlNode varNode) where TStorageKind : IStringInitialize, new()
		{
			AddVariable<TStorageKind>(part, new Variable(part), varNode);
		}

		private static void AddVariable<TStorageKind>(VariablesPart part, Variable var, XmlNode varNode) where TStorageKind : IStringInitialize, new()
		{
			// A missing or non-numeric Id leaves var.Id at whatever value the constructor gave it.
			string varIdAsString = varNode.Attributes[VarXml.Id] != null ? varNode.Attributes[VarXml.Id].Value : null;
			int varIdAsInt;
			if (int.TryParse(varIdAsString, out varIdAsInt))
			{
				var.Id = varIdAsInt;
			}

			// The Name attribute is required; reading .Value of a missing attribute throws.
			string varName = varNode.Attributes[VarXml.Name].Value;
			var.Name = varName;

			// A plain Variable element whose name is a standard name is replaced by a freshly
			// defined standard variable. Only its Id is carried over, and the node's description,
			// properties, help and documentation are ignored.
			if (!var.IsStandard && VariableDefinition.IsStandard(varName))
			{
				Variable defVar = VariableDefinition.DefineStandard(part, varName);
				defVar.Id = var.Id;
				part.Variables.Add(defVar);
				defVar.ClearDirtyProperties();
			}
			else
			{
				if (varNode.Attributes[VarXml.Description] != null)
				{
					var.Description = varNode.Attributes[VarXml.Description].Value;
				}

				// A Properties child is required here, because OuterXml is read without a null
				// check.
				XmlNode node = varNode.SelectSingleNode("Properties");
				var.DeserializeFromXml<TStorageKind>(node.OuterXml);

				KBObjectReferenceConverter cv = new KBObjectReferenceConverter();
				// The context supplies part.Model so the converter can resolve language references
				// against it.
				ITypeDescriptorContext context = new TypeDescriptorContext(null, part.Model);

				// A help item whose Language text does not convert to a KBObjectReference is
				// skipped. Items are keyed by the language's entity key.
				var.HelpItems.Clear();
				foreach (XmlNode n in varNode.SelectNodes(string.Format("{0}/{1}", VarXml.Help, VarXml.HelpItem)))
				{
					KBObjectReference languageRef = cv.ConvertFrom(context, System.Globalization.CultureInfo.InvariantCulture, new StringStorage(n.SelectSingleNode(VarXml.Language).InnerText)) as KBObjectReference;
					if (languageRef != null)
					{
						HelpItem helpItem = new HelpItem(part.Model, languageRef);
						helpItem.Content = n.SelectSingleNode(VarXml.Source).InnerText;
						var.HelpItems.Add(helpItem.Language.EntityKey.ToString(), helpItem);
					}
				}

				node = varNode.SelectSingleNode(VarXml.Documentation);
				if (node != null)
				{
					string source = node.InnerText;
				
					// Missing or empty Documentation leaves DocumentationPage as it was.
					if (!string.IsNullOrEmpty(source))
					{
						WikiPageSerializer serializer = new WikiPageSerializer();
						using (StringReader sr = new StringReader(source))
						{
							var.DocumentationPage = (WikiPage)serializer.Deserialize(sr);
						}
					}
				}

				// Standard variables are refreshed only after their stored properties have been
				// loaded.
				if (VariableDefinition.IsStandard(var))
				{
					VariableDefinition.UpdateStandard(var);
				}

				part.Variables.Add(var);
				// Dirty flags are cleared last, so a freshly loaded variable is not reported as
				// modified.
				var.ClearDirtyProperties();
			}
		}

		/// <summary>
		/// Serialize current variables using the default storage kind.
		/// </summary>
		public static byte[] ToByteArray(VariablesPart part)
		{
			string xml = ToXml<StringStorage>(part);
			return Encoding.UTF8.GetBytes(xml);
		}

		/// <summary>
		/// Serialize current variables using the default storage kind.
		/// </summary>
		public static string ToXml(VariablesPart part)
		{
			return ToXml<StringStorage>(part);
		}

		/// <summary>
		/// Serialize current variables using <typeparamref name="TStorageKind"/> storage kind.
		/// </summary>
		public static string ToXml<TStorageKind>(VariablesPart part) where TStorageKind : IStringInitialize, new()
		{
			string xml;

			using (StringWriter sw = new StringWriter())
			{
				// The text is read only after the XML writer is disposed, so its buffered output
				// has been flushed into the StringWriter.
				using (XmlTextWriter tw = new XmlTextWriter(sw))
				{
					XmlWriterHelper writer = new XmlWriterHelper(tw);
					writer.BeginNode("Variables");

					foreach (Variable var in part.Variables)
					{
						WriteVariable<TStorageKind>(writer, var);
					}
					writer.EndNode();
				}
				xml = sw.ToString();
			}
			return xml;
		}

		private static void WriteVariable<TStorageKind>(XmlWriterHelper writer, Variable var) where TStorageKind : IStringInitialize, new()
		{
			PropertiesObject po = var;
			// The element name decides which branch the reader takes: a Variable or a
			// StandardVariable object.
			if (var.IsStandard)
			{
				writer.BeginNode(VarXml.StandardVariable);
			}
			else
			{
				writer.BeginNode(VarXml.Variable);
			}

			writer.WriteAttribute(VarXml.Id, var.Id);
			writer.WriteAttribute(VarXml.Name, var.Name);
			// Description is written only when it differs from its default. When it is absent, the
			// reader's null check leaves the default in place.
			if (!var.GetPropertyDescriptor("Description").IsDefaultValue)
			{
				writer.WriteAttribute(VarXml.Description, var.Description);
			}
			
			// This output has to be the Properties child that the reader selects and loads back.
			po.SerializeToXml<TStorageKind>(writer.Writer);

			// The Help element is left out when there are no items. On reading, the list is then
			// simply cleared.
			if(var.HelpItems.Count > 0)
			{
				KBObjectReferenceConverter converter = new KBObjectReferenceConverter();
				TypeDescriptorContext context = new TypeDescriptorContext(null, var.Model);

				writer.BeginNode("Help");
				foreach (HelpItem help in var.HelpItems.Values)
				{
					writer.BeginNode("HelpItem");
					// Language goes through the same converter as StringStorage, which is the form
					// the reader converts back.
					writer.WriteElement("Language", converter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, help.Language, typeof(StringStorage)));
					writer.WriteElement("Source", help.Content);
					writer.EndNode();
				}
				writer.EndNode();
			}

			if (var.DocumentationPage != null)
			{
				WikiPageSerializer serializer = new WikiPageSerializer();
				// The page is serialized to a string and stored as element text. The reader reads
				// it back as InnerText and deserializes it with WikiPageSerializer.
				writer.WriteElement(VarXml.Documentation, XmlSerializer<WikiPage>.ToString(serializer, var.DocumentationPage));
			}

			writer.EndNode();
		}
    }
}
