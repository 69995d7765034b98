/*
 * Converts an exported knowledge-base XML file into a new export XML document, written through one
 * XmlWriter opened by the constructor and closed by Dispose. Transform reads the input file
 * several times. A first streaming pass copies the KMW section and fills a ConverterContext with
 * SDT and domain names, BC names, table keys and source flags. Later forward-only passes then
 * write objects, domains and attributes. Each object subtree is loaded into a small DOM, and its
 * child elements go to writer methods that emit Part elements, translating old names and values
 * through two mapping XML documents held by the context. The context keeps cross-pass state for
 * the whole run, and InitializeObjContext resets its per-object variable and font maps before each
 * object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Reflection;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Drawing;
using System.Linq;

using GotDotNet.XPath;

using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Serialization;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.Dynamic;
using CaldaTro.Common.Parts.Criteria;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Collections;
using CaldaTro.Common.ModelParts;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Activities;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Expressions.Collections;

using Jalnora.Packages.KnowledgeManager.Resources;
using Jalnora.Packages.KnowledgeManager.Conversion;

namespace Jalnora.Packages.KnowledgeManager
{
	/// <summary>
	/// Every write helper shares one XmlWriter, so each method that opens an element must close it
	/// in matching order. Part headers are opened by WritePartHeader and closed by the caller.
	/// Dispose must run to close the output file.
	/// </summary>
	internal class XpzConverter : IDisposable
	{
		/// <summary>
		/// Compared with the object element name in WriteObjProperties to add WebPanel, WorkPanel
		/// and Transaction specific properties.
		/// </summary>
		public const string TRN_NODE_NAME = "Transaction";
		public const string WBP_NODE_NAME = "WebPanel";
		public const string WKP_NODE_NAME = "WorkPanel";
		/// <summary>
		/// Both mapping file names are resolved against the directory of the executing assembly by
		/// the ConverterContext constructor.
		/// </summary>
		public const string OBJECT_MAPPING_FILE = "ObjMap.xml";
		public const string PROPERTY_MAPPING_FILE = "PropDefinitionInfo.xml";

		/// <summary>
		/// Geometry properties passed as the filter list when WriteWinForm copies FormPart window
		/// properties.
		/// </summary>
		static readonly string[] m_WinFormFilterProperties = new string[] { "Top", "Left", "Width", "Height" };

		/// <summary>
		/// The only output sink; every _Write helper and every converter handed Writer writes into
		/// this one document.
		/// </summary>
		private readonly XmlWriter m_Writer;
		private readonly ObjectGuidConverter m_GuidProvider;
		/// <summary>
		/// Filled lazily by GetPartsMap and kept for the converter's lifetime, so the mapping file
		/// is scanned once for all objects.
		/// </summary>
		private Dictionary<Guid, string> m_PartsMap;

		#region Constructors and Properties

		/// <summary>
		/// The output file is opened here rather than in Transform, so a converter writes exactly
		/// one document and the file exists as soon as the object is built.
		/// </summary>
		public XpzConverter(string filename)
		{
			// Open the file
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = Encoding.UTF8;
			settings.Indent = true;
			settings.IndentChars = "  ";
			settings.NewLineChars = "\r\n";
			// XmlWriter.Create with a path creates the file, replacing any existing one. Output is
			// UTF-8, indented with two spaces, with CRLF line breaks.
			m_Writer = XmlWriter.Create(filename, settings);
			m_GuidProvider = new ObjectGuidConverter();
		}

		#endregion

		#region Properties

		private XmlWriter Writer
		{
			get { return m_Writer; }
		}

		/// <summary>
		/// Virtual so a derived converter can build a context with other mapping files; Transform
		/// disposes whatever context is returned.
		/// </summary>
		protected virtual ConverterContext CreateContext(KBModel model)
		{
			return new ConverterContext(model, OBJECT_MAPPING_FILE, PROPERTY_MAPPING_FILE);
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Runs the whole conversion and returns true only when every step reported success. Each
		/// later step is written as `Step() &amp;&amp; result`, so a failure never skips the
		/// remaining steps. The output is still completed and the failure is only reflected in the
		/// return value.
		/// </summary>
		public bool Transform(KBModel model, string inputFileName, string kmwPath)
		{
			// Stored for WriteGuidAttribute, which feeds it to the GUID provider for every object,
			// domain, attribute and index.
			KmwPath = kmwPath;
			bool result = false;
			using (ConverterContext ctxt = CreateContext(model))
			{
				// Reusing the global cache also merges its stored BC names into the context
				// through the ConversionData setter.
				if (ConversionDataCache.Global != null)
				{
					ctxt.ConversionData = ConversionDataCache.Global;
				}

				// Ends true only when every environment examined under main models uses Windows
				// forms. The inner loop stops at the first environment that is not, and the outer
				// loop then stops too. Environments [Win, Win] leave true, while [Win, Web] leaves
				// false and stops the scan. A main model with no environments keeps the previous
				// value. No main models at all leaves false.
				bool isWindows = false;
				foreach (KBModel subModel in model.KB.Models)
				{
					GxModel gxModel;

					if (subModel.Type == ModelType.Main)
					{
						gxModel = subModel.GetAs<GxModel>();
						if (gxModel != null)
						{
							int countModels = 0;

							foreach (GxEnvironment gxEnvironment in gxModel.Environments)
							{
								countModels++;
								isWindows = ModelDefinitionsHelper.GetFormType(gxEnvironment.Generator) == FormType.WindowsForm;

								if (!isWindows)
								{
									break;
								}
							}

							if (countModels > 0 && !isWindows)
							{
								break;
							}
						}
					}
				}

				if (isWindows)
				{
					// Otherwise DefaultWindowsForm keeps its initial Classic value.
					ctxt.DefaultWindowsForm = FormType.WindowsForm.ToString();
				}

				// Root element; children follow in a fixed order: Source, Settings, Dependencies,
				// Objects, Domains, Attributes.
				_WriteStartElement("ExportFile");

				// Must run before any object is written. This pass fills the SDT restriction
				// names, BC names, table names and keys, NullableCompatible and DBRETSource, and
				// all later passes read these values.
				result = WriteModelInfo(inputFileName, ctxt);

				StringBuilder convertedSdts = null;
				// Runs before WriteObjects because it fills SdtDomainMap, which IgnoreSdt checks
				// to drop SDTs converted to domains. The XML it builds in convertedSdts is emitted
				// at the start of the Objects element.
				result = ConvertSDTSimpleCollection(inputFileName, ctxt, ref convertedSdts) && result;

				// Source
				WriteXpzSource(ctxt);

				// Settings
				WriteXpzSettings();

				// Dependencies
				WriteXpzDependencies();

				// Objects
				result = WriteObjects(inputFileName, convertedSdts, ctxt) && result;

				// Domains
				result = WriteDomains(inputFileName, ctxt) && result;

				// Attributes
				result = WriteAttributes(inputFileName, ctxt) && result;

				// Seeds the global cache's image and BC lists only when they are still null. A
				// later conversion sharing this cache then skips images already listed, and starts
				// with these BC names.
				if (ConversionDataCache.Global != null)
				{
					if (ConversionDataCache.Global.ImagesList == null)
					{
						ConversionDataCache.Global.ImagesList = new List<string>(ctxt.Images.Keys);
					}
					if (ConversionDataCache.Global.BCNamesList == null)
					{
						ConversionDataCache.Global.BCNamesList = new List<string>(ctxt.BCNamesHash);
					}
				}

				// Closes ExportFile; the file itself stays open until Dispose closes the writer.
				_WriteEndElement();
			}

			return result;
		}

		/// <summary>
		/// Set at the start of each Transform call and read only by WriteGuidAttribute.
		/// </summary>
		private string KmwPath
		{
			get;
			set;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Adds a guid attribute to the element just opened. It is derived by m_GuidProvider from
		/// KmwPath, the new object type and the written name. The attribute is left out entirely
		/// while the model's KB is in its Converting state.
		/// </summary>
		private void WriteGuidAttribute(ConverterContext ctxt, Guid objType, string objName)
		{
			if (!ctxt.Model.KB.Converting)
			{
				Writer.WriteAttributeString("guid", m_GuidProvider.CalculateGuid(KmwPath, objType, objName).ToString()); 
			}
		}

		/// <summary>
		/// Writes Source/Version from the model's KB version GUID and name.
		/// </summary>
		private void WriteXpzSource(ConverterContext ctxt)
		{
			_WriteStartElement("Source");
			_WriteStartElement("Version");
			Writer.WriteAttributeString("guid", ctxt.Model.KBVersion.Guid.ToString());
			Writer.WriteAttributeString("name", ctxt.Model.KBVersion.Name);
			_WriteEndElement();
			_WriteEndElement();
		}

		/// <summary>
		/// Emits an empty Settings/Properties placeholder.
		/// </summary>
		private void WriteXpzSettings()
		{
			_WriteStartElement("Settings");
			_WriteStartElement("Properties");
			_WriteEndElement();
			_WriteEndElement();
		}

		/// <summary>
		/// Emits an empty Dependencies element.
		/// </summary>
		private void WriteXpzDependencies()
		{
			_WriteStartElement("Dependencies");
			_WriteEndElement();
		}

		/// <summary>
		/// First pass over the input. One XPathReader streams the file once and dispatches each
		/// matched element. KMW is copied to the output, Model sets flags, and SDT, GXAtt,
		/// Transaction and Table elements only load information into ctxt. Nothing is written for
		/// objects here.
		/// </summary>
		private bool WriteModelInfo(string inputFileName, ConverterContext ctxt)
		{
			XPathCollection xpath = new XPathCollection();
			int iKmwNode = xpath.Add("/ExportFile/KMW");
			int iModelNode = xpath.Add("/ExportFile/Model");
			int iDomainsNode = xpath.Add("/ExportFile/Attributes/GXAtt");
			int iSdtNode = xpath.Add("/ExportFile/GXObject/StructureDataType");
			int iBCNode = xpath.Add("/ExportFile/GXObject/Transaction");
			int iTblNode = xpath.Add("/ExportFile/GXObject/Table");
			// Matches comments at document level; used only to recognise input produced by the
			// reverse engineering tool.
			int iRootNode = xpath.Add("/comment()");

			// Because XmlReader is built over a TextReader, the text is decoded as ISO-8859-1 by
			// the StreamReader, whatever encoding the XML declaration names. Every later pass
			// opens the file the same way.
			using (StreamReader input = new StreamReader(inputFileName, Encoding.GetEncoding("iso-8859-1", new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"))))
			using (XmlReader xmlreader = XmlReader.Create(input))
			using (XPathReader reader = new XPathReader(xmlreader, xpath))
			{
				// Each match type calls exactly one handler, and handlers consume the matched
				// subtree through the shared reader.
				while (reader.ReadUntilMatch())
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						if (reader.Match(iKmwNode))
							WriteKmwSection(reader.ReadSubtree());
						else if (reader.Match(iModelNode))
							WriteModelSection(reader.ReadSubtree(), ctxt);
						else if (reader.Match(iSdtNode))
							LoadSDTNames(reader, ctxt);
						else if (reader.Match(iDomainsNode))
							LoadDomainNames(reader, ctxt);
						else if (reader.Match(iBCNode))
							LoadBCContext(reader, ctxt);
						else if (reader.Match(iTblNode))
							LoadTableComposition(reader, ctxt);
					}
					else if (!ctxt.DBRETSource && reader.Match(iRootNode))
					{
						// This check is reached only while DBRETSource is still false, so once the
						// marker is found later comments are ignored.
						if (reader.NodeType == XmlNodeType.Comment)
						{
							string comment = reader.Value;
							// A case-insensitive substring match on the marker text. Once set,
							// object name prefixes are dropped in WriteObject and Windows forms
							// are skipped in WriteObjectParts.
							ctxt.DBRETSource = !string.IsNullOrEmpty(comment) && (comment.IndexOf("Generated by Database Reverse Engineering Tool", StringComparison.InvariantCultureIgnoreCase) >= 0);
						}
					}
				}
			}

			// Always reports success; failures inside the handlers surface as exceptions.
			return true;
		}

		/// <summary>
		/// Second pass: writes the Objects element. The pre-converted SDT XML comes first, then one
		/// Object per GXObject, then the Image objects collected while the objects were converted.
		/// </summary>
		private bool WriteObjects(string inputFileName, StringBuilder convertedSdts, ConverterContext ctxt)
		{
			bool result = true;

			_WriteStartElement("Objects");

			//Add SDTs Collection Generated
			_WriteNode(convertedSdts);

			using (StreamReader input = new StreamReader(inputFileName, Encoding.GetEncoding("iso-8859-1", new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"))))
			using (XmlReader reader = XmlReader.Create(input))
			{
				foreach (XmlReader xmlreader in SimpleForwardOnlyXpathReader(reader, "/ExportFile/GXObject"))
				{
					// Results are combined so one failing object does not stop the rest.
					result = WriteObject(xmlreader, ctxt) && result;
				}
			}

			// Images must come after all objects, because GetImageReference adds to ctxt.Images
			// while object properties are being written.
			result = WriteImages(ctxt) && result;

			_WriteEndElement();

			return result;
		}

		/// <summary>
		/// Writes one Image object for each image gathered in ctxt.Images, with a
		/// LocalizableImagePart that points at the source file through FromSource. An image whose
		/// lowercased name is already in the global ImagesList is skipped. Always returns true.
		/// </summary>
		private bool WriteImages(ConverterContext ctxt)
		{
			string imageType = ObjClass.Image.ToString();

			foreach (ImageRef imgRef in ctxt.Images.Values)
			{
				// Keys of ctxt.Images are lowercased names, and the global ImagesList is built
				// from those keys, so the name is lowercased before the lookup.
				if (ConversionDataCache.Global == null || ConversionDataCache.Global.ImagesList == null || !ConversionDataCache.Global.ImagesList.Contains(imgRef.Name.ToLower()))
				{
					_WriteStartElement("Object");
					Writer.WriteAttributeString("name", imgRef.Name);
					Writer.WriteAttributeString("type", imageType);
					Writer.WriteAttributeString("description", Jalnora.Common.Helpers.Strings.Format.GetDescription(imgRef.Name));
					WriteGuidAttribute(ctxt, ObjClass.Image, imgRef.Name);
					_WriteStartElement("Properties");
					WritePropertyValue("Name", imgRef.Name);
					_WriteEndElement(); // Properties

					_WriteStartElement("Part");
					Writer.WriteAttributeString("type", PartType.LocalizableImagePart.ToString());

					// The Image element carries only the file name part, while FromSource keeps
					// the full original path.
					string filename = FileHelper.GetFileName(imgRef.FileName);

					_WriteStartElement("Images");
					_WriteStartElement("ImageItem");
					_WriteStartElement("Image");
					Writer.WriteAttributeString("name", filename);
					Writer.WriteAttributeString("description", Jalnora.Common.Helpers.Strings.Format.GetDescription(filename));
					_WriteStartElement("Data");
					_WriteElementString("FromSource", imgRef.FileName);
					_WriteEndElement(); // Data
					_WriteEndElement(); // Image
					_WriteEndElement(); // ImageItem
					_WriteEndElement(); // Images

					_WriteEndElement(); // Part
					_WriteEndElement(); // Object
				}
			}
			
			return true;
		}

		/// <summary>
		/// Third pass: writes the Domains element. Every GXAtt is visited, but WriteDomain only
		/// emits those whose name starts with an underscore.
		/// </summary>
		private bool WriteDomains(string inputFileName, ConverterContext ctxt)
		{
			bool result = true;

			_WriteStartElement("Domains");

			using (StreamReader input = new StreamReader(inputFileName, Encoding.GetEncoding("iso-8859-1", new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"))))
			using (XmlReader reader = XmlReader.Create(input))
			{
				foreach (XmlReader xmlreader in SimpleForwardOnlyXpathReader(reader, "/ExportFile/Attributes/GXAtt"))
				{
					result = WriteDomain(xmlreader, ctxt) && result;
				}
			}

			_WriteEndElement();

			return result;
		}

		/// <summary>
		/// Runs over every StructureDataType in its own pass. StructureConverter appends converted
		/// XML to convertedSdts through the ref and records SDT-to-domain mappings in the context.
		/// The result is false if any SDT fails, but all are still processed.
		/// </summary>
		private static bool ConvertSDTSimpleCollection(string inputFileName, ConverterContext ctxt, ref StringBuilder convertedSdts)
		{
			bool result = true;
			using (StreamReader input = new StreamReader(inputFileName, Encoding.GetEncoding("iso-8859-1", new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"))))
			using (XmlReader reader = XmlReader.Create(input))
			{
				foreach (XmlReader xmlreader in SimpleForwardOnlyXpathReader(reader, "/ExportFile/GXObject/StructureDataType"))
				{
					result = StructureConverter.LoadDomainsFromSdts(xmlreader, ctxt, ref convertedSdts) && result;
				}
			}

			return result;
		}

		/// <summary>
		/// Fourth pass over the same GXAtt elements as WriteDomains. WriteAttribute applies the
		/// opposite underscore filter, so each GXAtt ends up in exactly one of the two sections.
		/// </summary>
		private bool WriteAttributes(string inputFileName, ConverterContext ctxt)
		{
			bool result = true;

			_WriteStartElement("Attributes");

			using (StreamReader input = new StreamReader(inputFileName, Encoding.GetEncoding("iso-8859-1", new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"))))
			using (XmlReader reader = XmlReader.Create(input))
			{
				foreach (XmlReader xmlreader in SimpleForwardOnlyXpathReader(reader, "/ExportFile/Attributes/GXAtt"))
				{
					result = WriteAttribute(xmlreader, ctxt) && result;
				}
			}
			_WriteEndElement();

			return result;
		}

		/// <summary>
		/// <para>
		/// Navigates an XmlReader stopping by nodes denoted with a simple forward-only xpath.
		/// </para>
		/// <para>
		/// Basically searchs for consecutive descendant-self nodes that match the elements in the xpath, starting by the sub-tree of the current node.
		/// When the last element os the xpath is reached it returns the matching sub-trees as XmlReaders.
		/// </para>
		/// </summary>
		/// <param name="reader">The reader </param>
		/// <param name="xpath">xpath used to search the nodes.</param>
		/// <returns>
		/// An enumerable collection of XmlReaders with the sub-trees of the nodes that complies with the xpath.
		/// </returns>
		/// <exception cref="ArgumentException">When <paramref name="xpath"/> is null, empty, has a relative route or has any element given with '//'</exception>
		private static IEnumerable<XmlReader> SimpleForwardOnlyXpathReader(XmlReader reader, string xpath)
		{
			// Accepts only absolute paths made of child steps. "/ExportFile/GXObject" passes,
			// while "ExportFile/GXObject" and "/ExportFile//GXObject" throw.
			if (String.IsNullOrEmpty(xpath) || xpath[0] != '/' || xpath.Contains("//"))
				throw new ArgumentException("Invalid absolut xpath", "xpath");

			// "/ExportFile/Attributes/GXAtt" becomes ["ExportFile", "Attributes", "GXAtt"], and
			// the empty entry before the leading slash is dropped.
			String[] elements = xpath.Split(new char[] {'/'}, StringSplitOptions.RemoveEmptyEntries);
			return SimpleForwardOnlyXpathReader(reader, elements, 0);
		}

		/// <summary>
		/// <para>
		/// Recursive helper <seealso cref="SimpleForwardOnlyXpathReader(XmlReader, String)"/>
		/// </para>
		/// </summary>
		private static IEnumerable<XmlReader> SimpleForwardOnlyXpathReader(XmlReader reader, string[] elements, int i)
		{
			// Descends to the first element named elements[i], then walks its same-named siblings.
			// For each one it either recurses for the next step or, at the last step, yields a
			// ReadSubtree reader. Since yielded readers share the underlying reader, callers must
			// read each one before asking for the next. The sibling search then resumes from where
			// that subtree left the reader.
			if(reader.ReadToDescendant(elements[i]))
			{
				int iNext = i+1;
				do
				{
					// Only elements count as matches; other node kinds reached by the sibling walk
					// are passed over.
					if (reader.NodeType == XmlNodeType.Element)
					{
						if(iNext < elements.Length)
						{
							foreach (XmlReader xmlreader in SimpleForwardOnlyXpathReader(reader, elements, iNext))
							{
								yield return xmlreader;
							}
						}
						else
						{
							yield return reader.ReadSubtree();
						}
					}
				}
				while(reader.ReadToNextSibling(elements[i]));
			}
		}

		/// <summary>
		/// Writes a KMW element with fixed MajorVersion 3 and MinorVersion 1. It then copies the
		/// input's Path and MaxGxBuildSaved nodes verbatim; other KMW children are dropped.
		/// </summary>
		private void WriteKmwSection(XmlReader reader)
		{
			_WriteStartElement("KMW");
			_WriteElementString("MajorVersion", "3");
			_WriteElementString("MinorVersion", "1");

			XPathCollection xpath = new XPathCollection();
			xpath.Add("KMW/Path");
			xpath.Add("KMW/MaxGxBuildSaved");

			XPathReader xpreader = new XPathReader(reader, xpath);
			// Each matched node is copied whole through the shared writer.
			while (xpreader.ReadUntilMatch())
				_WriteNode(xpreader);

			_WriteEndElement();
		}

		/// <summary>
		/// Reads only EmptyAsNullBehavior from the Model section and writes nothing.
		/// NullableCompatible becomes true when the value is "8_OR_LESS" in any letter case, and
		/// false for any other value.
		/// </summary>
		private void WriteModelSection(XmlReader reader, ConverterContext ctxt)
		{
			XPathCollection xpath = new XPathCollection();
			int EmptyAsNullNode = xpath.Add("Model/EmptyAsNullBehavior");

			XPathReader xpreader = new XPathReader(reader, xpath);
			while (xpreader.ReadUntilMatch())
			{
				if (xpreader.Match(EmptyAsNullNode))
					ctxt.NullableCompatible = string.Compare(xpreader.ReadInnerXml(), "8_OR_LESS", true) == 0;
			}

		} // WriteModelSection

		/// <summary>
		/// Converts one GXObject subtree into an Object element. Themes and unnamed Groups are
		/// skipped with success, and SDTs already turned into domains are skipped as well. Types
		/// missing from the mapping produce an Error element. Otherwise the object's parts,
		/// type-specific parts and properties are written, followed by font warnings.
		/// </summary>
		private bool WriteObject(System.Xml.XmlReader reader, ConverterContext ctxt)
		{
			bool result = true;
			// Seek the beginning of the subtree
			while (reader.Name != "GXObject")
				reader.Read();
			if (reader.Name != "GXObject")
				return false;

			// Clears the per-object variable and font maps so nothing leaks from the previous
			// object.
			ctxt.InitializeObjContext();

			// Build a temp DOM document for the subtree
			XmlDocument tempDoc = new XmlDocument();
			// The streamed subtree is loaded into a DOM so the part writers can run XPath queries
			// and move back and forth over it.
			tempDoc.Load(reader);

			//Get the object node
			XmlNode objNode = tempDoc.SelectSingleNode("GXObject/*");
			// Objects carrying Info/StyleClass are treated as themes and left out of the output.
			if (objNode.SelectSingleNode("Info/StyleClass") != null)
			{
				return true; //Themes
			}

			string objType = objNode.Name;
			string objName = XmlNodeHelper.ReadStr(objNode, "Info/Name");

			if (objType == "Group" && string.IsNullOrEmpty(objName))
			{
				CommonServices.Output.AddWarningLine(Messages.GroupNoneIgnored);
				return true;
			}

			// Any attempt to convert the type depends on an ObjectTypes entry for its old element
			// name. Unmapped types fall through to the Error element.
			if (ctxt.TestObjMapQuery(string.Format("/Mapping/ObjectTypes/Type[@old='{0}']", objType)))
			{
				if (IgnoreSdt(objType, objName, ctxt))
				{
					return true;
				}

				string newGuid = ctxt.GetObjMapInnerText(string.Format("/Mapping/ObjectTypes/Type[@old='{0}']/@id", objType));
				// DBRETSource input keeps bare names. Otherwise the mapped prefix is prepended, so
				// prefix "P" and name "Orders" become "POrders". That prefixed name is also the
				// key for the GUID and the prompt lookups.
				string prefix = ctxt.DBRETSource ? string.Empty : ctxt.GetObjMapInnerText(string.Format("/Mapping/ObjectTypes/Type[@old='{0}']/@prefix", objType));
				string namePrefix = prefix + objName;
				CommonServices.Output.AddLine(Messages.FormatConvertingObject(objType, namePrefix));

				_WriteStartElement("Object");
				Writer.WriteAttributeString("type", newGuid);
				Writer.WriteAttributeString("name", namePrefix);
				Writer.WriteAttributeString("description", XmlNodeHelper.ReadStr(objNode, "Info/Description"));

				// Kept set while the parts and properties are written so converters can read the
				// current type; it is reset to Guid.Empty once the Object element is complete.
				ctxt.CurrentObjectType = new Guid(newGuid);
				WriteGuidAttribute(ctxt, ctxt.CurrentObjectType, namePrefix);

				// SDTs and Groups go to fixed folders, whatever their Info/Folder says. Other
				// objects use Info/Folder, and no parent attribute is written when it is empty.
				string folder;
				if (objType == "StructureDataType")
				{
					folder = "StructuredDataTypes";
				}
				else if (objType == "Group")
				{
					folder = "SubtypeGroups";
				}
				else
				{
					folder = XmlNodeHelper.ReadStr(objNode, "Info/Folder");
				}
				if (!string.IsNullOrEmpty(folder))
				{
					Writer.WriteAttributeString("parent", folder);
				}

				Writer.WriteAttributeString("lastUpdate", XmlNodeHelper.ReadStr(objNode, "LastUpdate"));

				//This allows us to identify the type of the object in the XPZ and XML
				_WriteComment(objType.ToLower());

				// Generic parts must precede the type-specific parts, and properties come last.
				// WriteObjectParts also loads the variable maps that later conversions use.
				result = WriteObjectParts(new Guid(newGuid), objNode, ctxt) && result;

				if (objType == "Group")
				{
					result = WriteGroupSpecificPart(objNode) && result;
				}
				else if (objType == "Table")
				{
					result = WriteTableSpecificPart(objNode, ctxt) && result;
				}
				else if (objType == "DataView")
				{
					result = WriteDataViewSpecificPart(objNode, ctxt) && result;
				}
				else if (objType == "Menu")
				{
					result = WriteMenuSpecificPart(objNode, ctxt) && result;
				}
				else if (objType == "Menubar")
				{
					result = WriteMenubarSpecificPart(objNode, ctxt) && result;
				}

				result = WriteObjProperties(namePrefix, objNode, ctxt) && result;

				ctxt.CurrentObjectType = Guid.Empty;
				_WriteEndElement(); // Object

				// Builds one warning per unsupported font gathered for this object. A single
				// control is named directly. Otherwise up to three names are listed, followed by
				// "...". Controls A, B, C, D, E give "A, B, C, ..."; exactly three give "A, B, C".
				foreach (UnsupportedFontContext FontCtxt in ctxt.UnsupportedFonts.Values)
				{
					if (FontCtxt.Controls.Count == 1)
						CommonServices.Output.AddWarningLine(Messages.FormatConversionUnsupportedFontSingleControl(FontCtxt.OriginalFontName, FontCtxt.ConvertedFontName, FontCtxt.Controls[0]));
					else
					{
						StringBuilder sb = new StringBuilder();
						int Count = 0;
						string formatString = "{0}";
						foreach (string Control in FontCtxt.Controls)
						{
							Count++;
							if (Count < 4)
							{
								sb.AppendFormat(formatString, Control);
								formatString = ", {0}";
							}
							else
							{
								sb.AppendFormat(formatString, "...");
								break;
							}
						}

						CommonServices.Output.AddWarningLine(Messages.FormatConversionUnsupportedFontMultipleControls(FontCtxt.OriginalFontName, FontCtxt.ConvertedFontName, sb.ToString()));
					}
				}
			}
			else
			{
				// The Error element is written directly under Objects, and the method still
				// returns true for it.
				_WriteElementString("Error", string.Format("Unknown object: {0} '{1}'", objType, objName));
			}

			return result;
		}

		/// <summary>
		/// Writes a Domain for a GXAtt whose name starts with '_', with the underscore removed. Its
		/// description falls back to the computed default, and lastUpdate appears only when
		/// present. It then writes help and documentation parts and DOMAIN-kind properties. All
		/// other GXAtt elements are ignored here and return true.
		/// </summary>
		private bool WriteDomain(XmlReader reader, ConverterContext ctxt)
		{
			bool result = true;
			// Seek the beginning of the subtree
			while (reader.Name != "GXAtt")
				reader.Read();

			if (reader.Name != "GXAtt")
				return false;
			string objType = reader.Name;
			ctxt.InitializeObjContext();

			// Build a temp DOM document for the subtree
			XmlDocument tempDoc = new XmlDocument();
			tempDoc.Load(reader);
			// The DOM root is the GXAtt element itself, and the Attribute child below it holds the
			// name, title and type data.
			XmlNode objNode = tempDoc.SelectSingleNode(objType);
			string objName = XmlNodeHelper.ReadStr(objNode, "Attribute/Name");

			//Domains not returned
			if (objName[0] == '_')
			{
				objName = objName.Substring(1);
				CommonServices.Output.AddLine(Messages.FormatConvertingObject("domain", objName));

				string objDesc = GetObjectDescription(objName, XmlNodeHelper.ReadStr(objNode, "Attribute/Title"), null);

				_WriteStartElement("Domain");
				Writer.WriteAttributeString("name", objName);
				Writer.WriteAttributeString("description", objDesc);

				WriteGuidAttribute(ctxt, ObjClass.Domain, objName);
				string lastUpdate = XmlNodeHelper.ReadStr(objNode, "Attribute/LastUpdate");

				if (!string.IsNullOrEmpty(lastUpdate))
				{
					Writer.WriteAttributeString("lastUpdate", lastUpdate);
				}

				result = WriteAttDomParts(objNode, ctxt) && result;
				// The description is passed as null, so the HORIZONTAL_DESCRIPTION,
				// VERTICAL_DESCRIPTION and ContextualTitle properties are never added for domains.
				result = WriteAttDomVarProperties(objName, null, objNode.SelectSingleNode("Attribute"), ctxt, eDBType.DOMAIN) && result;

				_WriteEndElement(); // Domain
			}

			return result;
		}

		/// <summary>
		/// The complement of WriteDomain: it handles GXAtt names that do not start with '_' and
		/// writes them as Attribute elements.
		/// </summary>
		private bool WriteAttribute(XmlReader reader, ConverterContext ctxt)
		{
			bool result = true;
			// Seek the beginning of the subtree
			while (reader.Name != "GXAtt")
				reader.Read();

			if (reader.Name != "GXAtt")
				return false;
			string objType = reader.Name;
			ctxt.InitializeObjContext();

			// Build a temp DOM document for the subtree
			XmlDocument tempDoc = new XmlDocument();
			tempDoc.Load(reader);
			XmlNode objNode = tempDoc.SelectSingleNode(objType);
			string objName = XmlNodeHelper.ReadStr(objNode, "Attribute/Name");

			//Domains not returned
			if (objName[0] != '_')
			{
				CommonServices.Output.AddLine(Messages.FormatConvertingObject("attribute", objName));

				string objDesc = GetObjectDescription(objName, XmlNodeHelper.ReadStr(objNode, "Attribute/Title"), null);

				_WriteStartElement("Attribute");
				Writer.WriteAttributeString("name", objName);
				Writer.WriteAttributeString("description", objDesc);

				WriteGuidAttribute(ctxt, ObjClass.Attribute, objName);
				string lastUpdate = XmlNodeHelper.ReadStr(objNode, "Attribute/LastUpdate");

				if (!string.IsNullOrEmpty(lastUpdate))
				{
					Writer.WriteAttributeString("lastUpdate", lastUpdate);
				}

				result = WriteAttDomParts(objNode, ctxt) && result;
				// Passing the description and VARCHAR kind enables the description properties and
				// the default control properties in WriteAttDomVarProperties.
				result = WriteAttDomVarProperties(objName, objDesc, objNode.SelectSingleNode("Attribute"), ctxt, eDBType.VARCHAR) && result;

				_WriteEndElement(); // Attribute
			}

			return result;
		}

		/// <summary>
		/// Walks the object's child elements in input order and dispatches each known name to a
		/// part writer. Form and FormPart are held back until all siblings have been seen. Missing
		/// parts and the Variables part come after. The result is false if any part writer failed.
		/// </summary>
		private bool WriteObjectParts(Guid objType, XmlNode rootNode, ConverterContext ctxt)
		{
			bool result = true;

			// HACK: Load variables before we serialize the rest
			//Variables are required for all other parts transformation since we need them as variables map
			VariableConverter.LoadVariablesContext(rootNode.SelectNodes("Variable"), ctxt);

			XPathNavigator nav = rootNode.CreateNavigator();
			Dictionary<string, XPathNavigator> formsWin = null;
			XPathNavigator formPartNav;

			// formsWin stays null when the object has no child elements. The Form handling below
			// only runs inside this branch.
			if (nav.MoveToChild(XPathNodeType.Element))
			{
				formsWin = new Dictionary<string, XPathNavigator>();

				do
				{
					if (nav.Name == "Structure")
					{
						// The Structure part opens with an empty RedundancyFromPreviousVersion
						// marker before the converted structure.
						WritePartHeader(nav.Name, ctxt);
						_WriteElement("RedundancyFromPreviousVersion");
						result = StructureConverter.TrnTransform(nav, ctxt, Writer);
						_WriteEndElement(); // Part
					}
					else if (nav.Name == "SDTXml")
					{
						WritePartHeader(nav.Name, ctxt);
						result = StructureConverter.SdtTransform(nav, ctxt, Writer) && result;
						_WriteEndElement(); // Part
					}
					else if (nav.Name == "Conditions")
					{
						result = WriteSource(nav, ctxt) && result; // WriteSource writes the part header
					}
					else if (nav.Name == "Rules")
					{
						result = WriteSource(nav, ctxt) && result; // WriteSource writes the part header
					}
					else if (nav.Name == "Events")
					{
						result = WriteEvents(nav, ctxt) && result; // WriteSource writes the part header
					}
					else if (nav.Name == "HTMLForm")
					{
						result = WriteWebForm(nav, ctxt) && result; // WriteWebForm writes the part header
					}
					else if(nav.Name == "Layout")
					{
						result = WriteLayout(nav, rootNode.SelectSingleNode("Subroutines"), ctxt) && result; // WriteLayout writes the part header
					}
					else if (nav.Name == "Translations")
					{
						result = WriteTranslations(nav, ctxt) && result; // WriteTranslations writes the part header
					}
					else if (nav.Name == "Xml")
					{
						WritePartHeader(nav.Name, ctxt);
						result = StructureConverter.ThmTransform(nav, ctxt, Writer) && result;
						_WriteEndElement(); // Part
					}
					else if (nav.Name == "Documentation")
					{
						result = WriteDocumentation(nav, ctxt) && result; // WriteDocumentation writes the part header
					}
					else if (nav.Name == "Help")
					{
						result = WriteHelp(nav, ctxt) && result; // WriteHelp writes the part header
					}
					else if (nav.Name == "Form" || nav.Name == "FormPart")
					{
						// Only the last Form and the last FormPart are kept; Clone keeps them
						// usable after nav moves on.
						formsWin[nav.Name] = nav.Clone();
						// do nothing now
					}
				}
				while (nav.MoveToNext());

				// A Windows form is written only when a Form child exists and the input is not
				// reverse-engineered. FormPart is optional and passed as null when absent.
				if (formsWin.ContainsKey("Form") && !ctxt.DBRETSource)
				{
					formPartNav = null;

					if (formsWin.ContainsKey("FormPart"))
					{
						formPartNav = formsWin["FormPart"];
					}
					result = WriteWinForm(objType, formPartNav, formsWin["Form"], ctxt) && result;
				}
			}

			// Reads the Merge attribute of the enclosing GXObject. Empty parts are added unless
			// Merge is True, Yes, Y, N or a positive integer. "5" and "N" skip this step; "0",
			// "-3" and "false" add the parts.
			string merge = XmlNodeHelper.ReadStr(rootNode, "../@Merge");
			int n;
			if (string.IsNullOrEmpty(merge) || (merge != "True" && merge != "Yes" && merge != "Y" && merge != "N" && (!int.TryParse(merge, out n) || n <= 0)))
			{
				WriteObjectMissedParts(objType, rootNode, ctxt);
			}

			// A Variables part is written only for object types whose descriptor lists it. It is
			// written last because conversions of earlier parts may add entries to
			// ctxt.NewVariables.
			KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(objType);
			if (descriptor != null && descriptor.Parts != null && descriptor.Parts.Contains(PartType.Variables))
			{
				WriteObjectVariables(objType, rootNode, ctxt);
			}
			return result;
		}

		/// <summary>
		/// Maps each new part GUID to the old element name from /Mapping/ObjPart/Part entries that
		/// have both id and old. A later entry with the same id overwrites an earlier one.
		/// </summary>
		private Dictionary<Guid, string> GetPartsMap(ConverterContext ctxt)
		{
			if (m_PartsMap == null)
			{
				m_PartsMap = new Dictionary<Guid, string>();
				string id;
				string oldPartName;
				foreach (XmlNode node in ctxt.GetObjMapNodes("/Mapping/ObjPart/Part"))
				{
					id = XmlNodeHelper.ReadStr(node, "@id");
					if (!string.IsNullOrEmpty(id))
					{
						oldPartName = XmlNodeHelper.ReadStr(node, "@old");
						if (!string.IsNullOrEmpty(oldPartName))
						{
							m_PartsMap[new Guid(id)] = oldPartName;
						}
					}
				}
			}
			return m_PartsMap;
		}

		/// <summary>
		/// For every part the type descriptor declares, if the old element for that part is absent
		/// from the object, writes an empty Part of that type. Parts with no old-name mapping are
		/// never written here. Any exception is logged and swallowed, so the object is still
		/// completed.
		/// </summary>
		private void WriteObjectMissedParts(Guid objType, XmlNode rootNode, ConverterContext ctxt)
		{
			if (PackageManager.Manager != null)
			{
				KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(objType);

				try
				{
					Dictionary<Guid, string> parts = GetPartsMap(ctxt);
					XmlNode oldPart;
					foreach (var part in descriptor.Parts)
					{
						if (parts.ContainsKey(part))
						{
							// The old name is used as a relative XPath under the object node, so
							// one existing child element is enough to suppress the empty part.
							oldPart = rootNode.SelectSingleNode(parts[part]);
							if (oldPart == null)
							{
								//Only add the part when it doesn't exist:
								//A part can also be like 1-1(Source), 1-2(Object)...
								_WriteStartElement("Part");
								Writer.WriteAttributeString("type", part.ToString());
								_WriteEndElement();
							}
						}
					}
				}
				catch(Exception ex)
				{
					ExceptionManager.LogException(ex);
				}
			}
		}

		/// <summary>
		/// Copies each Subtype node verbatim into a single GroupStructure part. No part is written
		/// when the group has no subtypes.
		/// </summary>
		private bool WriteGroupSpecificPart(XmlNode rootObjNode)
		{
			XmlNodeList subtypeNodes = rootObjNode.SelectNodes("Subtype");
			if (subtypeNodes.Count > 0)
			{
				WritePartHeader(PartType.GroupStructure, null);
				foreach (XmlNode node in subtypeNodes)
				{
					_WriteNode(node.CreateNavigator());
				}
				_WriteEndElement(); // Part
			}
			return true;
		}

		/// <summary>
		/// Writes table output in this order: a bare RedundancyFromPreviousVersion marker with the
		/// copied Redundancy nodes, a TableStructure part listing key items, and a TableIndexes
		/// part. The marker and copied nodes sit directly in the Object, outside any part. Key and
		/// index parts are skipped when there are no Key or TblIndex nodes.
		/// </summary>
		private bool WriteTableSpecificPart(XmlNode objNode, ConverterContext ctxt)
		{
			bool result = true;
			_WriteElement("RedundancyFromPreviousVersion");
			foreach (XmlNode redNode in objNode.SelectNodes("Redundancy"))
			{
				_WriteNode(redNode.CreateNavigator());
			}

			// table key
			XmlNodeList keyNodes = objNode.SelectNodes("Key");
			if ((keyNodes != null) && (keyNodes.Count > 0))
			{
				WritePartHeader(PartType.TableStructure, "table key");
				_WriteStartElement("Key");
				foreach (XmlNode keyNode in keyNodes)
				{
					_WriteElementString("Item", keyNode.InnerText);
				}
				_WriteEndElement(); // Key
				_WriteEndElement(); // Part
			}

			XmlNodeList tblIndexNodes = objNode.SelectNodes("TblIndex");
			if ((tblIndexNodes != null) && (tblIndexNodes.Count > 0))
			{
				//Indexes TableIndex -> IdxAttri
				WritePartHeader(PartType.TableIndexes, "Indexes");
				_WriteStartElement("Indexes");
				string indexType = ObjClass.Index.ToString();
				string name;
				foreach (XmlNode tblIndexNode in tblIndexNodes)
				{
					_WriteStartElement("TableIndex");
					_WriteStartElement("Index");
					Writer.WriteAttributeString("type", indexType);
					Writer.WriteAttributeString("Type", XmlNodeHelper.ReadStr(tblIndexNode, "UniqueDuplicate"));
					name = XmlNodeHelper.ReadStr(tblIndexNode, "Name");
					Writer.WriteAttributeString("name", name);
					WriteGuidAttribute(ctxt, ObjClass.Index, name);
					// An index counts as "Automatic" when it has a Type child whose text is
					// System; every other index is "User".
					Writer.WriteAttributeString("Source", tblIndexNode.SelectSingleNode("Type[text()='System']") != null ? "Automatic" : "User");
					// Writes the index's own Properties element, then a nested IndexStructure part
					// listing its members.
					result = WriteObjProperties(null, tblIndexNode, ctxt) && result; // Miising Properties
					result = WriteIndexStructure(PartType.IndexStructure, tblIndexNode) && result;
					_WriteEndElement(); // Index
					_WriteEndElement(); // TableIndex
				}

				_WriteEndElement(); // Indexes
				_WriteEndElement(); // Part
			}

			return result;
		}

		/// <summary>
		/// Writes one menubar entry as a Command. Its properties are ID, Caption, Image,
		/// ShortCutKey, Checked and Separator, each written only when present. Child MenuBarItem
		/// nodes are handled by recursion inside a Commands element.
		/// </summary>
		private void WriteMenubarItem(XmlNode menuNode)
		{
			_WriteStartElement("Command");
			_WriteStartElement("Properties");

			XmlDocumentHelper doc = new XmlDocumentHelper(menuNode);
			// ID
			string idValue = "";
			if (doc.ReadElementString("ID", ref idValue))
				WritePropertyValue("ID", idValue);

			// Caption
			string captionValue = "";
			// Caption falls back to ToolTip when no Caption is read, and both end up in the
			// Caption property.
			if (doc.ReadElementString("Caption", ref captionValue) ||
				doc.ReadElementString("ToolTip", ref captionValue))
				WritePropertyValue("Caption", captionValue);

			// Image
			string imageValue = "";
			if (doc.ReadElementString("Bitmap", ref imageValue))
				WritePropertyValue("Image", imageValue);

			// Shortcut Key
			XmlNode shortcutKeys = menuNode.SelectSingleNode("ShortCutKey");
			if (shortcutKeys != null)
			{
				// The key name is read from the item node, not from ShortCutKey. Modifiers are
				// prefixed in the order Ctrl, Shift, Alt, so each later one ends up in front. Key
				// "S" with all three gives "AltShiftCtrlS".
				XmlNode keyNode = menuNode.SelectSingleNode("Key");
				if (keyNode != null)
				{
					string strKey = keyNode.InnerText;
					if (shortcutKeys.SelectSingleNode("Control") != null) strKey = "Ctrl" + strKey;
					if (shortcutKeys.SelectSingleNode("Shift") != null) strKey = "Shift" + strKey;
					if (shortcutKeys.SelectSingleNode("Alt") != null) strKey = "Alt" + strKey;
					WritePropertyValue("ShortCutKey", strKey);
				}
			}

			// Checked
			string checkedValue = "";
			// Only "Y" maps to "true"; any other value present gives "false". Separator below
			// follows the same rule.
			if (doc.ReadElementString("Checked", ref checkedValue))
				WritePropertyValue("Checked", checkedValue == "Y" ? "true" : "false");

			// Separadot
			string separatorValue = "";
			if (doc.ReadElementString("Separator", ref separatorValue))
				WritePropertyValue("Separator", separatorValue == "Y" ? "true" : "false");

			_WriteEndElement(); // Properties

			// Child nodes
			XmlNodeList childList = menuNode.SelectNodes("MenuBarItem");
			if (childList.Count > 0)
			{
				_WriteStartElement("Commands");
				foreach (XmlNode childNode in childList)
					WriteMenubarItem(childNode);
				_WriteEndElement(); // Commands
			}

			_WriteEndElement(); // Command
		}

		/// <summary>
		/// Always writes a MenubarStructure part with a Menus element, even when it ends up empty.
		/// MenuBarItem nodes go into Menubar and MenuBarGraphItem nodes into Toolbar, both through
		/// WriteMenubarItem.
		/// </summary>
		private bool WriteMenubarSpecificPart(XmlNode objNode, ConverterContext ctxt)
		{
			WritePartHeader(PartType.MenubarStructure, null);
			_WriteStartElement("Menus");

			XmlNodeList barItemList = objNode.SelectNodes("MenuBarInfo/MainMenuBar/MenuBarItem");
			if (barItemList.Count > 0)
			{
				_WriteStartElement("Menubar");
				foreach (XmlNode node in barItemList)
					WriteMenubarItem(node);
				_WriteEndElement();
			}

			XmlNodeList graphItemList = objNode.SelectNodes("MenuBarInfo/MainMenuBar/MenuBarGraphItem");
			if (graphItemList.Count > 0)
			{
				_WriteStartElement("Toolbar");
				foreach (XmlNode node in graphItemList)
					WriteMenubarItem(node);
				_WriteEndElement();
			}

			_WriteEndElement(); // Menus
			_WriteEndElement(); // Part
			return true;
		}

		/// <summary>
		/// Writes a MenuStructure part with one MenuOption per MenuOptions node. Each option holds
		/// description, program reference, call type and option code properties.
		/// </summary>
		private bool WriteMenuSpecificPart(XmlNode objNode, ConverterContext ctxt)
		{
			WritePartHeader(PartType.MenuStructure, null);
			_WriteStartElement("MenuOptions");

			foreach (XmlNode node in objNode.SelectNodes("MenuOptions"))
			{
				_WriteStartElement("MenuOption");
				_WriteStartElement("Properties");

				XmlDocumentHelper doc = new XmlDocumentHelper(node);
				string strValue;
				// Description
				strValue = "";
				if (doc.ReadElementString("Description", ref strValue))
					WritePropertyValue("idMenuOptionDescription", strValue);
				// Program
				string objType = string.Empty;
				string objName = string.Empty;
				// A program reference needs both PgmType and PgmName. The value has the form
				// "typeGuid-prefixName". An old type missing from the mapping uses the
				// MissingKBObject type GUID with prefix "Objects_".
				if (doc.ReadElementString("PgmType", ref objType) && 
					doc.ReadElementString("PgmName", ref objName))
				{
					string newGuid = ctxt.GetObjMapInnerText(string.Format("/Mapping/ObjectTypes/Type[@old='{0}']/@id", objType));
					string prefix;
					if (String.IsNullOrEmpty(newGuid))
					{
						newGuid = typeof(MissingKBObject).GUID.ToString();
						prefix = "Objects_";
					}
					else
					{
						prefix = ctxt.GetObjMapInnerText(string.Format("/Mapping/ObjectTypes/Type[@old='{0}']/@prefix", objType));
					}
					WritePropertyValue("idGenexusObject", string.Format("{0}-{1}", newGuid, prefix + objName));
				}
				// CallMode
				strValue = "";
				// Only "Submit" maps to idSubmit; every other CallType value maps to idCall.
				if (doc.ReadElementString("CallType", ref strValue))
				{
					if (strValue == "Submit")
						WritePropertyValue("idMenuOptionCallType", "idSubmit");
					else
						WritePropertyValue("idMenuOptionCallType", "idCall");
				}
				// HotKey
				if (doc.ReadElementString("OptionCode", ref strValue) && !string.IsNullOrEmpty(strValue))
				{
					// The option code is trimmed, and a code made only of spaces is not written.
					strValue = strValue.Trim();
					if (strValue.Length > 0)
						WritePropertyValue("idMenuOptionCode", strValue);
				}

				_WriteEndElement(); // Properties
				_WriteEndElement(); // MenuOption
			}

			_WriteEndElement(); // MenuOptions
			_WriteEndElement(); // Part

			return true;
		}

		/// <summary>
		/// Writes a DataViewStructure part (internal-to-external attribute names and platforms),
		/// then a DataViewIndexes part with one Object per Index. Last comes a Properties element
		/// directly in the Object, holding the associated table keys and the datastore. The result
		/// of the structure platforms overwrites, rather than combines with, the starting value.
		/// </summary>
		private bool WriteDataViewSpecificPart(XmlNode objNode, ConverterContext ctxt)
		{
			bool result = true;
			WritePartHeader(PartType.DataViewStructure, null);
			_WriteStartElement("Attributes");

			foreach (XmlNode objNode2 in objNode.SelectNodes("FVAttri"))
			{
				_WriteStartElement("DataViewAttribute");
				Writer.WriteAttributeString("InternalName", XmlNodeHelper.ReadStr(objNode2, "Name"));
				Writer.WriteAttributeString("ExternalName", XmlNodeHelper.ReadStr(objNode2, "ExtName"));
				_WriteEndElement(); // DataViewAttribute
			}
			_WriteEndElement(); // Attributes
			result = WriteDVPlatforms(objNode, "DataViewStructurePlatform", ctxt);

			_WriteEndElement(); // Part

			WritePartHeader(PartType.DataViewIndexes, null);
			// Add DVIndexes
			_WriteStartElement("Indexes");
			string indexType = ObjClass.DataViewIndex.ToString();
			string name;
			foreach (XmlNode indexNode in objNode.SelectNodes("Index"))
			{
				_WriteStartElement("Object");
				Writer.WriteAttributeString("type", indexType);
				// The index Type defaults to "Duplicate" when the input gives none.
				Writer.WriteAttributeString("Type", XmlNodeHelper.ReadStr(indexNode, "Type", "Duplicate"));
				name = XmlNodeHelper.ReadStr(indexNode, "Name");
				Writer.WriteAttributeString("name", name);
				WriteGuidAttribute(ctxt, ObjClass.DataViewIndex, name);
				result = WriteDVPlatforms(indexNode, "DataViewIndexesPlatform", ctxt) && result;
				result = WriteObjProperties(null, indexNode, ctxt) && result; // Miising Properties
				result = WriteIndexStructure(PartType.DataViewIndexStructure, indexNode) && result;
				_WriteEndElement(); // Object
			}
			_WriteEndElement(); // Indexes

			_WriteEndElement(); // Part

			_WriteStartElement("Properties");
			// The DataView Table element holds a table id, which keys TablesComposition directly.
			string tableId = XmlNodeHelper.ReadStr(objNode, "Table", null);
			if (tableId != null)
			{
				// DVAssocTable lists the key attributes LoadTableComposition recorded for this
				// table id. It is left out when the id is unknown or has no keys.
				string propValue = GetTableComposition(tableId, ctxt);
				if (!string.IsNullOrEmpty(propValue))
				{
					WritePropertyValue("DVAssocTable", propValue);
				}
			}

			// The variable is reused for the Datastore value, which is written as is.
			tableId = XmlNodeHelper.ReadStr(objNode, "Datastore", null);
			if (tableId != null)
			{
				WritePropertyValue("DVDataStore", tableId);
			}
			
			_WriteEndElement(); // Properties
			return result;
		}

		/// <summary>
		/// Writes a part of the given type with one Member per IdxAttri. Each Member has the
		/// attribute name as text and an Order attribute that defaults to "Ascending". Always
		/// returns true.
		/// </summary>
		private bool WriteIndexStructure(Guid partType, XmlNode objNode)
		{
			WritePartHeader(partType, null);
			_WriteStartElement("Members");
			foreach (XmlNode idxAttriNode in objNode.SelectNodes("IdxAttri"))
			{
				_WriteStartElement("Member");
				Writer.WriteAttributeString("Order", XmlNodeHelper.ReadStr(idxAttriNode, "Order", "Ascending"));
				Writer.WriteValue(XmlNodeHelper.ReadStr(idxAttriNode, "Name"));
				_WriteEndElement(); // Member
			}
			_WriteEndElement(); // Members
			_WriteEndElement(); // Part

			return true;
		}

		/// <summary>
		/// Wraps each DataSource child in an element named itemNodeName, with Dbms taken from its
		/// Id. Inside it goes a PlatformProperties element holding the source's Properties.
		/// </summary>
		private bool WriteDVPlatforms(XmlNode node, string itemNodeName, ConverterContext ctxt)
		{
			bool result = true;

			_WriteStartElement("Platforms");
			foreach (XmlNode platformNode in node.SelectNodes("DataSource"))
			{
				_WriteStartElement(itemNodeName);
				Writer.WriteAttributeString("Dbms", XmlNodeHelper.ReadStr(platformNode, "Id"));

				_WriteStartElement("PlatformProperties");
				result = WriteObjProperties(null, platformNode, ctxt) && result; // no props from DVPlatforms - (and DVIndexPlatforms...)

				_WriteEndElement(); // PlatformProperties
				_WriteEndElement(); // DataSourceInfo
			}
			_WriteEndElement(); // DataSource

			return result;
		}

		/// <summary>
		/// Opens a Part whose type is the mapped id for the old part name; the caller must close
		/// it. The mapped display name goes into a comment. With no mapping the type is empty and
		/// no comment is written, because lookups default to an empty string.
		/// </summary>
		protected void WritePartHeader(string partName, ConverterContext ctxt)
		{
			// <Part type="partid">
			_WriteStartElement("Part");
			Writer.WriteAttributeString("type", ctxt.GetObjMapInnerText(string.Format("/Mapping/ObjPart/Part[@old='{0}']/@id", partName)));
			_WriteComment(ctxt.GetObjMapInnerText(string.Format("/Mapping/ObjPart/Part[@old='{0}']/@name", partName)));
		}

		/// <summary>
		/// Overload for a known part type; a null or empty commentText produces no comment.
		/// </summary>
		private void WritePartHeader(Guid partType, string commentText)
		{
			// <Part type="partid">
			_WriteStartElement("Part");
			Writer.WriteAttributeString("type", partType.ToString());
			_WriteComment(commentText);
		}

		/// <summary>
		/// Writes the Variables part. User variables come first, in input order: standard variables
		/// are skipped, and a mapped name already seen (ignoring case) gives a warning instead of a
		/// second entry. Variables added to ctxt.NewVariables during part conversion follow, each
		/// with its stored properties.
		/// </summary>
		private void WriteObjectVariables(Guid objType, XmlNode rootNode, ConverterContext ctxt)
		{
			WritePartHeader(PartType.Variables, "variables");

			List<string> vars = new List<string>();
			string varName;
			string newVarName;
			string customType;
			foreach (XmlNode varNode in rootNode.SelectNodes("Variable"))
			{
				varName = XmlNodeHelper.ReadStr(varNode, "Name");
				if (!string.IsNullOrEmpty(varName) && !VariableConverter.IsStandardVariable(objType, varName, ctxt))
				{
					newVarName = VariableConverter.GetVariableName(varName, ctxt);
					if (vars.Contains(newVarName.ToLower()))
					{
						CommonServices.Output.AddWarningLine(Messages.FormatConversionDuplicateVariable(varName));
						continue; //Controls can have variables with the same name
					}
					vars.Add(newVarName.ToLower());

					_WriteStartElement("Variable");

					// The attribute names for name and id come from the AttVarProperties mapping;
					// the id defaults to "-1" when missing.
					Writer.WriteAttributeString(ctxt.GetObjMapInnerText("/Mapping/AttVarProperties/Prop[@old='Name']/@new"), newVarName);

					// Write XPZ specific attribute
					Writer.WriteAttributeString(ctxt.GetObjMapInnerText("/Mapping/AttVarProperties/Prop[@old='Id']/@new"),
					XmlNodeHelper.ReadStr(varNode, "Id", "-1"));

					// A UserDefinedType variable refers to an embedded SDT. Dots become
					// underscores, so "Customer.Item" gives "Customer_Item".
					if (varNode.SelectSingleNode("UserDefType") != null && varNode.SelectSingleNode("Type[text()='UserDefinedType']") != null)
					{
						// Embedded SDT
						customType = XmlNodeHelper.ReadStr(varNode, "UserDefType");
						_WriteStartElement("Properties");
						WritePropertyValue("ATTCUSTOMTYPE", customType.Replace('.', '_'));
						_WriteEndElement(); // Properties
					}
					else if (varNode.SelectSingleNode("UserDefType") != null && varNode.SelectSingleNode("Type[text()='254']") != null && IgnoreSdt(XmlNodeHelper.ReadStr(varNode, "UserDefType"), ctxt))
					{
						// Flat SDT
						customType = XmlNodeHelper.ReadStr(varNode, "UserDefType");
						// Type 254 with an SDT found in SdtDomainMap means the SDT was converted
						// to a domain, so the variable is based on that domain's mapped name.
						_WriteStartElement("Properties");
						if (ctxt.SdtDomainMap.ContainsKey(customType))
						{
							WritePropertyValue("idBasedOn", string.Format("Domain:{0}", ctxt.SdtDomainMap[customType].Name));
						}
						else
						{
							WritePropertyValue("idBasedOn", string.Format("Domain:{0}", string.Empty));
						}	
						_WriteEndElement(); // Properties
					}
					else
					{
						// Any other variable gets full attribute-style properties, with CHARACTER
						// kind and no description.
						WriteAttDomVarProperties(varName, null, varNode, ctxt, eDBType.CHARACTER);
					}
					// Help is written inside the Variable element itself, not as a separate part.
					WriteHelp(varNode.SelectSingleNode("Help"));
					_WriteEndElement(); // Variable
				}
			}

			// The keys of ctxt.NewVariables are written directly as variable names, with no
			// standard-variable or duplicate check.
			foreach (string varId in ctxt.NewVariables.Keys)
			{
				_WriteStartElement("Variable");
				Writer.WriteAttributeString("Name", varId);
				_WriteStartElement("Properties");
				foreach (string prop in ctxt.NewVariables[varId].Keys)
				{
					PropertiesConverter.WriteProperty(Writer, prop, ctxt.NewVariables[varId][prop]);
				}
				_WriteEndElement(); // Properties
				_WriteEndElement(); // Variable
			}
			_WriteEndElement(); // Part
		}

		/// <summary>
		/// Writes one Name/Value property node. The name is mapped through PropertiesMap, and the
		/// value is mapped using the old name. A Boolean type is chosen when the new name is
		/// declared Boolean in the property definitions. Button properties are turned into image
		/// references before the final write.
		/// </summary>
		private void WritePropertyValue(XPathNavigator propNav, ConverterContext ctxt, List<string> filterProps)
		{
			string oldName = XPathNavHelper.ReadStr(propNav, "Name", null);
			string propName = oldName;
			string val = XPathNavHelper.ReadStr(propNav, "Value", null);

			// Map to new property name
			if (ctxt.TestObjMapQuery(string.Format("/Mapping/PropertiesMap/Prop[@old='{0}']", propName)))
				propName = ctxt.GetObjMapInnerText(string.Format("/Mapping/PropertiesMap/Prop[@old='{0}']/@new", propName));

			// Map to new property value
			if (ctxt.TestObjMapQuery(string.Format("/Mapping/PropertiesMap/Prop[@old='{0}']/Value[@old='{1}']", oldName, val)))
				val = ctxt.GetObjMapInnerText(string.Format("/Mapping/PropertiesMap/Prop[@old='{0}']/Value[@old='{1}']/@new", oldName, val));

			//Convert to boolean or number
			string type = null;
			if (ctxt.TestPropMapQuery(string.Format("/Properties/Prop[Id='{0}' and Type='Boolean']", propName)))
			{
				type = "Boolean";
			}

			if (propName == "ADD_BUTTON" || propName == "CNF_BUTTON"
				 || propName == "DLT_BUTTON" || propName == "UPD_BUTTON")
			{
				// Registers the image in ctxt.Images, so WriteImages later emits an Image object
				// for it. The value is replaced by the "imageType-name" reference.
				val = ctxt.GetImageReference(val);
			}

			WritePropertyValue(propName, PropertiesConverter.MapPropertyValue(type, val), filterProps);
		}

		/// <summary>
		/// Writes a property without a filter list; the value first passes through
		/// PropertiesConverter.GetPropertyValue.
		/// </summary>
		private void WritePropertyValue(string name, string value)
		{
			PropertiesConverter.WriteProperty(Writer, name, PropertiesConverter.GetPropertyValue(name, value));
		}

		/// <summary>
		/// Same, but the filter list goes to PropertiesConverter by reference, so that converter
		/// decides whether names in it are skipped or recorded.
		/// </summary>
		private void WritePropertyValue(string name, string value, List<string> filterProps)
		{
			PropertiesConverter.WriteProperty(Writer, name, PropertiesConverter.GetPropertyValue(name, value), ref filterProps);
		}

		/// <summary>
		/// Writes exactly one Properties element from four sources, in order: ObjInfo children,
		/// Property elements, PrivateObjInfo children, and extras for WebPanel, WorkPanel and DW
		/// transactions. objName is used only for prompt table lookup. Always returns true.
		/// </summary>
		private bool WriteObjProperties(string objName, XmlNode propsNode, ConverterContext ctxt)
		{
			// Write properties start tag
			_WriteStartElement("Properties");

			string oldName;
			string val;

			foreach (XmlNode propNode in propsNode.SelectNodes("ObjInfo/*"))
			{
				oldName = propNode.Name;
				// TplClass and TemplateId are always skipped, as is any name whose Ignore rule
				// applies to this node's element name. The value mapping below is keyed by
				// propNode.Name, because oldName may already hold the new name. When no value
				// mapping exists, the value is converted by the new name's declared type.
				val = XmlNodeHelper.ReadStr(propNode, null);

				// Fase 1) Skipped props
				//TplClass;TemplateId no existen en GXw
				if (oldName == "TplClass" || oldName == "TemplateId" ||
					// Ignore OldValue-Apply value
					ctxt.TestObjMapQuery(string.Format("/Mapping/ObjInfoProperties/Prop[@old='{0}']/Ignore[@apply='{1}']", oldName, propsNode.Name)))
					continue;

				// Fase 2) Map property name
				if (ctxt.TestObjMapQuery(string.Format("/Mapping/ObjInfoProperties/Prop[@old='{0}']", oldName)))
					oldName = ctxt.GetObjMapInnerText(string.Format("/Mapping/ObjInfoProperties/Prop[@old='{0}']/@new", oldName));

				// Fase 3) Map property value - Special case since we don't know the property name after fase 2
				if (ctxt.TestObjMapQuery(string.Format("/Mapping/ObjInfoProperties/Prop[@old='{0}']/Value[@old='{1}']", propNode.Name, val)))
					val = ctxt.GetObjMapInnerText(string.Format("/Mapping/ObjInfoProperties/Prop[@old='{0}']/Value[@old='{1}']/@new", propNode.Name, val));
				else
					val = PropertiesConverter.MapPropertyValue(
							ctxt.GetPropMapInnerText(string.Format("/Properties/Prop[Id='{0}']/Type", oldName)), val);
				// Fase 4) Write property
				WritePropertyValue(oldName, val);
			}

			// In XPath, "and" binds tighter than "or". This excludes STD_FUNC_OBJECT only when its
			// value is UMPV, and always excludes IsDwhTrn and DwhTrnType.
			foreach (XmlNode propNode in propsNode.SelectNodes("Property[not(Name='STD_FUNC_OBJECT' and Value='UMPV' or Name='IsDwhTrn' or Name='DwhTrnType')]"))
			{
				WritePropertyValue(propNode.CreateNavigator(), ctxt, null);
			}

			foreach (XmlNode propNode in propsNode.SelectNodes("PrivateObjInfo/*"))
			{
				oldName = propNode.Name;
				// Private properties use their own mapping section but follow the same name, value
				// and type steps as ObjInfo.
				if (ctxt.TestObjMapQuery(string.Format("/Mapping/PrivateObjInfoProperties/Prop[@old='{0}']", oldName)))
					oldName = ctxt.GetObjMapInnerText(string.Format("/Mapping/PrivateObjInfoProperties/Prop[@old='{0}']/@new", oldName));
				val = XmlNodeHelper.ReadStr(propNode, null);
				if (ctxt.TestObjMapQuery(string.Format("/Mapping/PrivateObjInfoProperties/Prop[@old='{0}']/Value[@old='{1}']", propNode.Name, val)))
					val = ctxt.GetObjMapInnerText(string.Format("/Mapping/PrivateObjInfoProperties/Prop[@old='{0}']/Value[@old='{1}']/@new", propNode.Name, val));
				else
					val = PropertiesConverter.MapPropertyValue(
							ctxt.GetPropMapInnerText(
								string.Format("/Properties/Prop[Id='{0}']/Type", oldName)), val);
				WritePropertyValue(oldName, val);
			}

			if (propsNode.Name == WBP_NODE_NAME)
			{
				WritePropertyValue("AUTO_REFRESH", "NO"); // old WebPanels have their auto_refresh with big delay
				WritePromptInformation(objName, propsNode, ctxt);
			}
			else if (propsNode.Name == WKP_NODE_NAME)
			{
				WritePromptInformation(objName, propsNode, ctxt);
			}
			else if (propsNode.Name == TRN_NODE_NAME && propsNode.SelectSingleNode("Info[DWHTrn='2' or DWHTrn = '4']") != null)
			{
				// A Transaction whose DWHTrn is 2 or 4 is marked as DW. DWType is MEASURE for 2
				// and DIMENSION for 4.
				WritePropertyValue("IsDW", true.ToString());
				WritePropertyValue("DWType", propsNode.SelectSingleNode("Info[DWHTrn=2]") != null ? "MEASURE" : "DIMENSION");
			}

			// Close properties
			_WriteEndElement();

			return true;
		}

		/// <summary>
		/// Writes IsPrompt, IsUserPrompt and PMPTAssocTable only when Info has DWHTrn 2 and a table
		/// composition is found. Otherwise nothing is written.
		/// </summary>
		private void WritePromptInformation(string objName, XmlNode propsNode, ConverterContext ctxt)
		{
			if (propsNode.SelectSingleNode("Info[DWHTrn='2']") != null)
			{
				string propValue = GetPromptTableComposition(objName, XmlNodeHelper.ReadStr(propsNode, "PromptInfo/Table"), ctxt);
				if (!string.IsNullOrEmpty(propValue))
				{
					WritePropertyValue("IsPrompt", true.ToString());
					WritePropertyValue("IsUserPrompt", true.ToString());
					WritePropertyValue("PMPTAssocTable", propValue);
				}
			}
		}
		/// <summary>
		/// Returns the key list for the prompt's table. Without an explicit table id, one is
		/// derived from three characters of the name: after a leading "GX" (skipping 2) or
		/// "HGX"/"WGX" (skipping 3), tested case-insensitively in that order. Those characters are
		/// converted with IntegerConverter.ToRadix base 36 and used as the table id.
		/// </summary>
		private string GetPromptTableComposition(string promptName, string tblId, ConverterContext ctxt)
		{
			if (string.IsNullOrEmpty(tblId))
			{
				int subStrStart = promptName.StartsWith("GX", true, CultureInfo.InvariantCulture) ? 2
					: promptName.StartsWith("HGX", true, CultureInfo.InvariantCulture) || promptName.StartsWith("WGX", true, CultureInfo.InvariantCulture) ? 3 : 0;
				tblId = IntegerConverter.ToRadix(promptName.Substring(subStrStart, 3), 36).ToString();
			}

			return GetTableComposition(tblId, ctxt);
		}

		/// <summary>
		/// Joins the key attributes of a table id as "attributeType-key" entries separated by ';'.
		/// Keys K1 and K2 give "attributeType-K1;attributeType-K2". Returns null for an unknown id
		/// or an empty key list.
		/// </summary>
		private static string GetTableComposition(string tblId, ConverterContext ctxt)
		{
			string propValue = null;
			if (ctxt.TablesComposition.ContainsKey(tblId))
			{
				StringBuilder tblMap = new StringBuilder();
				foreach (string attKey in ctxt.TablesComposition[tblId])
				{
					if (tblMap.Length > 0)
					{
						tblMap.Append(";");
					}
					tblMap.AppendFormat(string.Format("{0}-{1}", ObjClass.Attribute.ToString(), attKey));
				}
				if (tblMap.Length > 0)
				{
					propValue = tblMap.ToString();
				}
			}
			return propValue;
		}

		/// <summary>
		/// Writes Help and Documentation parts from AttDoc when present; each writer opens and
		/// closes its own part.
		/// </summary>
		private bool WriteAttDomParts(XmlNode rootObjNode, ConverterContext ctxt)
		{
			bool result = true;

			XmlNode partNode = rootObjNode.SelectSingleNode("AttDoc/Help");
			if (partNode != null)
				result = WriteHelp(partNode.CreateNavigator(), ctxt) && result; // WriteHelp writes the part header

			partNode = rootObjNode.SelectSingleNode("AttDoc/Documentation");
			if (partNode != null)
				result = WriteDocumentation(partNode.CreateNavigator(), ctxt) && result; // WriteDocumentation writes the part header

			return result;
		}

		/// <summary>
		/// Shared by domains, attributes and variables. node is the Attribute or Variable element,
		/// and its siblings are reached through "../". Output order is an optional Formula, an
		/// optional Domain, then one Properties element. filterProps starts with names handled
		/// elsewhere and is handed to PropertiesConverter by reference, which can change it. Always
		/// returns true.
		/// </summary>
		private bool WriteAttDomVarProperties(string name, string description, XmlNode node, ConverterContext ctxt, eDBType kind)
		{
			if (node.SelectSingleNode("../Formula") != null)
			{
				string strFormulaSingle;
				// SUM and COUNT formulas wrap the source in the type, so type SUM with source
				// "LineAmount" gives "SUM(LineAmount)". Other formula types keep the source alone.
				if (node.SelectSingleNode("../Formula[Type='SUM' or Type='COUNT']") != null)
				{
					// SUM and COUNT go with the formula (as <Type> doesn't
					strFormulaSingle = string.Format("{0}({1})", 
												XmlNodeHelper.ReadStr(node, "../Formula/Type"), 
												XmlNodeHelper.ReadStr(node, "../Formula/Source"));
				}
				else
				{
					strFormulaSingle = XmlNodeHelper.ReadStr(node, "../Formula/Source");
				}

				_WriteStartElement("Formula");
				// The formula text is converted with the functions parser and written as CDATA.
				_WriteCData(SourceConverter.ConvertYiSourceToRocha(strFormulaSingle, ParserType.Functions, ctxt));
				_WriteEndElement(); // Formula
			}

			if (node.SelectSingleNode("../AttInfo/Domain") != null)
			{
				_WriteElementString("Domain", XmlNodeHelper.ReadStr(node, "../AttInfo/Domain"));
			}

			XmlNode attDocNode = node.SelectSingleNode("../AttDoc");
			List<string> filterProps = new List<string>(new string[] { "Name", "Id", "Type", "LastUpdate", "Columns",
																		"Help", "UserDefType", "Picture", "ATT_INITIAL_VALUE" });

			// HACK for Enum Attributes...

			_WriteStartElement("Properties");
			// An AttDoc property named IDEnumDefinedValues adds EnumCompatibility true.
			if (attDocNode != null && attDocNode.SelectSingleNode("Property[Name='IDEnumDefinedValues']") != null)
			{
				// Mark enumerated attributes for backwards compatibility suport
				WritePropertyValue("EnumCompatibility", "true");
			}
			// Writes the type-related properties and may add to filterProps, which the loops below
			// then check.
			PropertiesConverter.GetTypePropertyValue(node.Name, name, node, attDocNode, ctxt, Writer, ref filterProps);

			foreach (XmlNode propNode in node.SelectNodes("../AttDoc/Property"))
			{
				WritePropertyValue(propNode.CreateNavigator(), ctxt, filterProps);
			}

			// HACK to add control values to domains... otherwise it cannot be used in grids
			if (node.SelectSingleNode("../AttInfo[not(ControlInfoFromDomain) or ControlInfoFromDomain='N' or (ControlInfoFromDomain='Y' and not(Domain))]") != null)
			{
				// Control properties are written when control data does not come from a domain:
				// ControlInfoFromDomain is absent, 'N', or 'Y' with no Domain. For attributes
				// (VARCHAR kind), ControlTypeCompatibility, ControlItemValues set to the attribute
				// name, and an empty ControlItemDescription are then added, unless already in
				// filterProps.
				WriteAttributeInfoContent(node.SelectSingleNode("../AttInfo"), ctxt, filterProps);
				if (kind == eDBType.VARCHAR)
				{
					if (!filterProps.Contains("ControlType"))
						WritePropertyValue("ControlTypeCompatibility", "true", filterProps);
					if (!filterProps.Contains("ControlItemValues"))
						WritePropertyValue("ControlItemValues", name, filterProps);
					if (!filterProps.Contains("ControlItemDescription"))
						WritePropertyValue("ControlItemDescription", "", filterProps);
				}
			}

			// Write main attribute properties
			string nodeName;
			string nodeVal;
			XmlNode subnode;
			string newName;
			string newVal;
			// Each direct child of the node becomes a property unless filtered. A Title equal to
			// the default description is skipped, and so are Length and Decimals on TimeDate
			// types.
			foreach (XmlNode propNode in node.SelectNodes("*"))
			{
				nodeName = propNode.Name;
				nodeVal = XmlNodeHelper.ReadStr(propNode, null);

				// Among skipped names, Picture still becomes ATT_PICTURE when AttDoc has no
				// ATT_PICTURE of its own. For CHARACTER kind (variables) this also requires no
				// BasedOn child.
				if (filterProps.Contains(nodeName) ||
					(nodeName == "Title" /*Attribute description */&& IsDefaultObjectDescription(name, nodeVal)) ||
					((nodeName == "Length" || nodeName == "Decimals") && node.SelectSingleNode("Type[text()='TimeDate']") != null ) )
				{
					// Skip properties that have already been processed by PropertiesConverter
					if (nodeName == "Picture" && node.SelectSingleNode("../AttDoc/Property[Name='ATT_PICTURE']") == null &&
							(kind != eDBType.CHARACTER || node.SelectSingleNode("BasedOn") == null))
					{
						// In Genexus 9.0 there's no ATT_PICTURE Property (when it's the default pict) as it was in V7.5.  We should add it only if it was not specified.
						WritePropertyValue("ATT_PICTURE", nodeVal);
					}
				}
				else if (nodeName == "Rows")
				{
					// Rows 5 with Columns 3 gives AttNumDim 2, AttRows 5 and AttCols 3. Without
					// Columns it gives AttNumDim 1 and AttRows 5.
					subnode = node.SelectSingleNode("Columns");
					WritePropertyValue("AttNumDim", subnode != null ? "2" : "1", filterProps);
					WritePropertyValue("AttRows", nodeVal, filterProps);
					if (subnode != null)
						WritePropertyValue("AttCols", XmlNodeHelper.ReadStr(subnode, null), filterProps);
				}
				else if (nodeName == "BasedOn")
				{
					// A leading underscore marks a domain: "_Money" becomes "Domain:Money", while
					// "Price" becomes "Attribute:Price".
					if (nodeVal[0] == '_')
						WritePropertyValue("idBasedOn", "Domain:" + nodeVal.Substring(1), filterProps);
					else
						WritePropertyValue("idBasedOn", "Attribute:" + nodeVal, filterProps);
				}
				else if (nodeName == "Property")
				{
					// Render properties like "&Attribute.Picture"
					WritePropertyValue(XmlNodeHelper.ReadStr(propNode, "Name"), XmlNodeHelper.ReadStr(propNode, "Value"), filterProps);
				}
				else
				{
					newName = nodeName;
					newVal = nodeVal;

					// atributos con Default
					if (ctxt.TestObjMapQuery(string.Format("/Mapping/AttVarProperties/Prop[@old='{0}']", nodeName)))
						newName = ctxt.GetObjMapInnerText(string.Format("/Mapping/AttVarProperties/Prop[@old='{0}']/@new", nodeName));

					// The value is chosen in this order: Length of a character type converted by
					// LenToKLen, then an explicit value mapping, then a Boolean conversion when
					// either mapping file marks the property as boolean.
					if (nodeName == "Length" && node.SelectSingleNode("Type[text()='ShortVarChar' or text()='VarChar' or text()='Character']") != null)
						newVal = PropertiesConverter.LenToKLen(nodeVal);
					else if (ctxt.TestObjMapQuery(string.Format("/Mapping/AttVarProperties/Prop[@old='{0}']/Value[@old='{1}']", nodeName, nodeVal)))
						newVal = ctxt.GetObjMapInnerText(string.Format("/Mapping/AttVarProperties/Prop[@old='{0}']/Value[@old='{1}']/@new", nodeName, nodeVal));
					else if (ctxt.TestObjMapQuery(string.Format("/Mapping/AttVarProperties/Prop[@old='{0}' and @type='bool']", nodeName)) ||
								ctxt.TestPropMapQuery(string.Format("/Properties/Prop[Id='{0}' and Type='Boolean']", newName)))
					{
						newVal = PropertiesConverter.MapPropertyValue("Boolean", nodeVal);
					}

					WritePropertyValue(newName, newVal, filterProps);

					// VarChar and ShortVarChar lengths also produce AttMaxLen from the same
					// conversion, and their Decimals value is copied into AttAvgLen.
					if (nodeName == "Length" && node.SelectSingleNode("Type[text()='ShortVarChar' or text()='VarChar']") != null)
					{
						// Max String length should always be half of G1.0 Length
						WritePropertyValue("AttMaxLen", PropertiesConverter.LenToKLen(nodeVal), filterProps);
					}
					else if (nodeName == "Decimals" && node.SelectSingleNode("Type[text()='ShortVarChar' or text()='VarChar']") != null)
					{
						// Nothing to do... we can only deduct Max string Length based on if it's even or odd, because G1.0 didn't
						// write Decimals attribute when it was equal to 0
						WritePropertyValue("AttAvgLen", nodeVal, filterProps);
					}
				}
			} // Properties

			string dftVal;
			// When Length is missing, a default is taken from the mapping's Default entry whose
			// apply attribute matches this element's name. Decimals gets the same treatment, but
			// only for untyped or Numeric elements.
			if (node.SelectSingleNode("Length") == null)
			{
				dftVal = ctxt.GetObjMapInnerText(string.Format("/Mapping/AttVarProperties/Prop[@old='Length']/Default[@apply='{0}']", node.Name), null);
				if (dftVal != null)
					WritePropertyValue(ctxt.GetObjMapInnerText("/Mapping/AttVarProperties/Prop[@old='Length']/@new"), dftVal, filterProps);
			}
			if (node.SelectSingleNode("Type") == null ||
				node.SelectSingleNode("Type[text()='Numeric']") != null)
			{
				if (node.SelectSingleNode("Decimals") == null)
				{
					dftVal = ctxt.GetObjMapInnerText(string.Format("/Mapping/AttVarProperties/Prop[@old='Decimals']/Default[@apply='{0}']", node.Name), null);
					if (dftVal != null)
						WritePropertyValue(ctxt.GetObjMapInnerText("/Mapping/AttVarProperties/Prop[@old='Decimals']/@new"), dftVal, filterProps);
				}
			}
			// Grr... Wiki description fields
			if (description != null)
			{
				// Only attributes pass a description. It fills horizontal and vertical
				// descriptions that AttDoc does not already define, and ContextualTitle is always
				// written.
				if (node.SelectSingleNode("../AttDoc/Property[Name='HORIZONTAL_DESCRIPTION']") == null)
				{
					WritePropertyValue("HORIZONTAL_DESCRIPTION", description, filterProps);
				}
				if (node.SelectSingleNode("../AttDoc/Property[Name='VERTICAL_DESCRIPTION']") == null)
				{
					WritePropertyValue("VERTICAL_DESCRIPTION", description, filterProps);
				}
				// G1.0 called "Description"/"LongDescription" to what G1.1 calls "Title"
				WritePropertyValue("ContextualTitle", description, filterProps);
			}
			// Close properties
			_WriteEndElement();

			return true;
		}

		/// <summary>
		/// It's used to write properties from AttInfo. When de PromptInfo node of WebPanel object is load we don't know the equivalent new name for the properties.
		/// </summary>
		private void WriteAttributeInfoContent(XmlNode attInfoNode, ConverterContext ctxt, List<string> filterProps)
		{
			// Flattens AttInfo into properties. OptionInfo becomes ControlValues plus its other
			// mapped children. CheckInfo, DynComboInfo and EditInfo are entered by recursion.
			// Domain-related entries are skipped, and every other child is written with its mapped
			// name and value.
			foreach (XmlNode node in attInfoNode.SelectNodes("*"))
			{
				if (node.Name == "OptionInfo")
				{
					// Count the number of values
					int nValues = 0;

					// constuir lista de controlnames/values
					StringBuilder sConValues = new StringBuilder();

					foreach (XmlNode oNode in node.SelectNodes("Option"))
					{
						if (sConValues.Length > 0)
							sConValues.Append(",");

						// Pairs the n-th Option with Value[n], which is 1-based in XPath. Options
						// "Yes","No" with values "1","0" give "Yes:1,No:0". EscapeOption
						// backslash-escapes ':' and ',' inside an item.
						sConValues.Append(string.Format("{0}:{1}",
							EscapeOption(oNode.InnerText),
							EscapeOption(XmlNodeHelper.ReadStr(node, string.Format("Value[{0}]", ++nValues)))));
					}

					WritePropertyValue("ControlValues", sConValues.ToString(), filterProps);

					foreach (XmlNode oNode in node.SelectNodes("*"))
					{
						if (oNode.Name == "Option" || oNode.Name == "Value")
							continue;
						// The new name defaults to the old element name. The value is the mapped
						// value, or else the text converted by the new name's declared type.
						string sName = ctxt.GetObjMapInnerText(string.Format("/Mapping/AttInfoProperties/Prop[@old='{0}']/@new", oNode.Name), oNode.Name);
						WritePropertyValue(sName,
							ctxt.GetObjMapInnerText(
								string.Format("/Mapping/AttInfoProperties/Prop[@old='{0}']/Value[@old='{1}']/@new", oNode.Name, oNode.InnerText),
								PropertiesConverter.MapPropertyValue(
									ctxt.GetPropMapInnerText(
										string.Format("/Properties/Prop[Id='{0}']/Type", sName)), oNode.InnerText))
							);
					}
				}
				else if (node.Name == "CheckInfo" || node.Name == "DynComboInfo" || node.Name == "EditInfo")
				{
					WriteAttributeInfoContent(node, ctxt, filterProps);
				}
				else
				{
					// A CodeAttri naming a domain (leading '_') is skipped. ControlInfoFromDomain
					// and Domain are skipped as well, since they only steer the choice in
					// WriteAttDomVarProperties.
					if (node.Name == "CodeAttri" && node.InnerText[0] == '_')
					{
						// Nothing to do... domains are skipped anyway
						continue;
					}
					else if (node.Name == "ControlInfoFromDomain" || node.Name == "Domain")
					{
						continue;
					}

					// Map property name
					string sName = ctxt.GetObjMapInnerText(string.Format("/Mapping/AttInfoProperties/Prop[@old='{0}']/@new", node.Name), node.Name);
					WritePropertyValue(sName,
						ctxt.GetObjMapInnerText(
							string.Format("/Mapping/AttInfoProperties/Prop[@old='{0}']/Value[@old='{1}']/@new", node.Name, node.InnerText),
							PropertiesConverter.MapPropertyValue(
								ctxt.GetPropMapInnerText(
									string.Format("/Properties/Prop[Id='{0}']/Type", sName)), node.InnerText))
						, filterProps);
				}
			}
		}

		/// <summary>
		/// Writes the web form part. IsDefault is copied when present, ElemAtts properties go into
		/// FormAttributes, and the converted HTMLBlock content goes into InnerHtml as CDATA. On
		/// conversion failure InnerHtml stays empty and false is returned. Virtual so derived
		/// converters can change form handling.
		/// </summary>
		protected virtual bool WriteWebForm(XPathNavigator formNav, ConverterContext ctxt)
		{
			bool result = true;
			WritePartHeader(formNav.Name, ctxt);
			XPathNodeIterator isDefaultNode = formNav.Select("IsDefault");
			isDefaultNode.MoveNext();
			// CurrentPosition stays 0 when MoveNext found no IsDefault node.
			if (isDefaultNode.CurrentPosition != 0 && isDefaultNode.Current != null)
				_WriteNode(isDefaultNode.Current);
			_WriteStartElement("FormAttributes");

			// Write properties
			XPathNodeIterator attNodes = formNav.Select("ElemAtts/Property");
			while (attNodes.MoveNext())
			{
				if (attNodes.Current != null)
				{
					WritePropertyValue(attNodes.Current, ctxt, null);
				}
			}
			_WriteEndElement(); // FormAttributes
			_WriteStartElement("InnerHtml");

			// Write that ugly shit
			StringBuilder htmlSource = null;
			if (FormConverter.WebTransform(formNav.Select("HTMLBlock/*"), ctxt, ref htmlSource))
			{
				_WriteCData(htmlSource.ToString());
			}
			else
			{
				result = false;
			}
			_WriteEndElement(); // InnerHtml

			_WriteEndElement(); // Part

			return result;
		}

		/// <summary>
		/// Writes the Windows form part. FormConverter writes the form body and may clear
		/// isVisible. Transactions always get IsDefault false. FormPart window properties are
		/// copied except the geometry names in m_WinFormFilterProperties.
		/// </summary>
		private bool WriteWinForm(Guid objType, XPathNavigator formPartNav, XPathNavigator formsNav, ConverterContext ctxt)
		{
			WritePartHeader(formsNav.Name, ctxt);
			bool isVisible = true;
			bool result = FormConverter.WinTransform(formsNav, ctxt, Writer, ref isVisible);

			_WriteStartElement("Properties");
			if (objType == ObjClass.Transaction)
			{
				isVisible = false;
			}
			if (!isVisible)
			{
				WritePropertyValue("IsDefault", bool.FalseString);
			}

			XPathNodeIterator formNodes;
			if (formPartNav != null)
			{
				formNodes = formPartNav.Select("FormInformation/FormWindow/Property");
				while (formNodes.MoveNext())
				{
					if (formNodes.Current != null)
					{
						// A fresh filter list is built for each property because it is passed on
						// by reference and may be changed.
						WritePropertyValue(formNodes.Current, ctxt, new List<string>(m_WinFormFilterProperties));
					}
				}
			}
			_WriteEndElement(); // Properties
			_WriteEndElement(); // Part

			return result;
		}

		/// <summary>
		/// Counts matches that do not overlap, resuming after each match. "aaaa" with pattern "aa"
		/// gives 2, not 3.
		/// </summary>
		public static int CountStringOccurrences(string text, string pattern)
		{
			int count = 0;
			int i = 0;
			while ((i = text.IndexOf(pattern, i)) != -1)
			{
				i += pattern.Length;
				count++;
			}
			return count;
		}

		/// <summary>
		/// Builds source text from CodeBlock Source text and print blocks, writes it as the first
		/// part, then writes a Layout part. Print blocks with no CtrlName are named PrintBlock1,
		/// PrintBlock2 and so on, in document order. printBlocks carries these generated names to
		/// LayoutTransform so both parts agree.
		/// </summary>
		protected virtual bool WriteLayout(XPathNavigator layNav, XmlNode oldSubs, ConverterContext ctxt)
		{
			WritePartHeader(layNav.Name, ctxt);

			int autoNum = 0;
			StringBuilder source = new StringBuilder();
			IList<string> printBlocks = new List<string>();
			XPathNodeIterator it = layNav.Select("(Block/CodeBlock/Source|Block/PrintBlock|Block/PrintBlockVer8)");
			XPathNavigator nav;
			string name;
			while (it.MoveNext())
			{
				nav = it.Current;
				if(nav != null)
				{
					name = nav.Name;

					if (name == "Source")
					{
						source.Append(nav.Value);
					}
					else if (nav.MoveToFirstChild())
					{
						// A CommandLine of "[Unreferenced]" means no print statement for an
						// unnamed block. Other command lines are appended as source lines.
						bool isUsed = true;
						bool hasComms = false;
						string printName = null;
						do
						{
							if (nav.Name == "CtrlName")
							{
								printName = nav.Value;
							}
							else if (nav.Name == "CommandLine")
							{
								hasComms = true;
								if (nav.Value == "[Unreferenced]")
								{
									isUsed = false;
								}
								else
								{
									source.AppendFormat("{0}\r\n", nav.Value);
								}
							}
						}
						while (nav.MoveToNext());

						// Two unnamed blocks, the second unreferenced, give "print PrintBlock1"
						// only, while printBlocks holds both names. A named PrintBlock without
						// command lines gets its own print statement; a named PrintBlockVer8 gets
						// none.
						if (printName == null)
						{
							printName = string.Format("PrintBlock{0}", ++autoNum);
							if (isUsed)
							{
								source.AppendFormat("print {0}\r\n", printName);
							}
							printBlocks.Add(printName);
						}
						else if (!hasComms && name == "PrintBlock")
						{
							source.AppendFormat("print {0}\r\n", printName);
						}
						// Moves the navigator back to the block element it started from before the
						// iterator continues.
						nav.MoveToParent();
					}
				}
			}

			// Old subroutines are appended after a blank line so they follow the generated
			// statements.
			if (oldSubs != null)
			{
				source.Append("\r\n");
				source.Append(oldSubs.InnerText);
			}

			// sourceType is null because this text is built here rather than taken from a named
			// source element.
			WriteSource(source.ToString(), null, ctxt);

			_WriteEndElement(); // Part

			WritePartHeader(PartType.Layout, null);
			_WriteStartElement("Layout");

			bool result = FormConverter.LayoutTransform(layNav, printBlocks, ctxt, Writer);

			_WriteEndElement(); // Layout
			_WriteEndElement(); // Part
			return result;
		}

		/// <summary>
		/// Writes the Source text of the documentation as CDATA in InnerHtml. Without a Source
		/// child, WriteCData(null) writes an empty CDATA block.
		/// </summary>
		private bool WriteDocumentation(XPathNavigator docNav, ConverterContext ctxt)
		{
			WritePartHeader(docNav.Name, ctxt);
			// InnerHTML
			_WriteStartElement("InnerHtml");
			XPathNodeIterator it = docNav.Select("Source");
			it.MoveNext();
			if (it.CurrentPosition != 0 && it.Current != null)
			{
				_WriteCData(it.Current.TypedValue.ToString());
			}
			else 
			{
				_WriteCData(null);
			}
			_WriteEndElement(); // InnerHtml
			_WriteEndElement(); // Part

			return true;
		}

		/// <summary>
		/// Loads the help subtree into a DOM so the XmlNode overload can write it inside a part
		/// header.
		/// </summary>
		private bool WriteHelp(XPathNavigator helpNav, ConverterContext ctxt)
		{
			WritePartHeader(helpNav.Name, ctxt);

			XmlDocument tempDoc = new XmlDocument();
			tempDoc.Load(helpNav.ReadSubtree());

			WriteHelp(tempDoc.SelectSingleNode("Help"));

			_WriteEndElement(); // Part

			return true;
		}

		/// <summary>
		/// Writes a Help element flagged Compatibility90, with one HelpItem per HelpPart. Language
		/// becomes "languageType-code" and Content is the part's Source text. A null node writes
		/// nothing.
		/// </summary>
		private bool WriteHelp(XmlNode helpNode)
		{
			if (helpNode != null)
			{
				_WriteStartElement("Help");
				//Hack for HelpInfo v90 <-> v91. It's set as property when documentation is serialized
				Writer.WriteAttributeString("Compatibility90", bool.TrueString);

				foreach (XmlNode itemNode in helpNode.SelectNodes("HelpPart"))
				{
					_WriteStartElement("HelpItem");
					_WriteElementString("Language", string.Format("{0}-{1}", ObjClass.Language.ToString(), XmlNodeHelper.ReadStr(itemNode, "Language")));
					_WriteElementString("Content", XmlNodeHelper.ReadStr(itemNode, "Source"));
					_WriteEndElement(); // HelpItem
				}
				_WriteEndElement(); // Help
			}

			return true;
		}

		/// <summary>
		/// Copies every child of each Entry verbatim into an element of the same name, all inside a
		/// Translations element within the part.
		/// </summary>
		private bool WriteTranslations(XPathNavigator translationsNav, ConverterContext ctxt)
		{
			WritePartHeader(translationsNav.Name, ctxt);
			if (translationsNav != null)
			{
				XPathNodeIterator entries = translationsNav.Select("Entry");
				_WriteStartElement("Translations");
				while (entries.MoveNext())
				{
					if (entries.CurrentPosition != 0 && entries.Current != null)
					{
						_WriteStartElement(entries.Current.Name);
						entries.Current.MoveToFirstChild();

						do
						{
							_WriteNode(entries.Current);
						}
						while (entries.Current.MoveToNext());
						_WriteEndElement(); // Entry
					}
				}
				_WriteEndElement(); // Translations
			}

			_WriteEndElement(); // Part
			return true;
		}

		/// <summary>
		/// Hook for derived converters; events are otherwise converted like any other source part.
		/// </summary>
		protected virtual bool WriteEvents(XPathNavigator sourceNav, ConverterContext ctxt)
		{
			return WriteSource(sourceNav, ctxt);
		}

		/// <summary>
		/// Writes a part named after the source element. The element's full text value goes to the
		/// string overload together with the element name as the source type.
		/// </summary>
		private bool WriteSource(XPathNavigator sourceNav, ConverterContext ctxt)
		{
			WritePartHeader(sourceNav.Name, ctxt);

			bool result = WriteSource(sourceNav.Value, sourceNav.Name, ctxt);

			_WriteEndElement(); // Part

			return result;
		}

		/// <summary>
		/// Writes a Source element. Converted text goes in as CDATA only when the conversion
		/// succeeded and produced text. A failure leaves Source empty and returns false.
		/// </summary>
		protected bool WriteSource(string source, string sourceType, ConverterContext ctxt)
		{
			bool result = true;
			_WriteStartElement("Source");

			StringBuilder convertedSource = null;
			if (TransformSource(source, sourceType, ctxt, ref convertedSource))
			{
				if (convertedSource != null)
				{
					_WriteCData(convertedSource.ToString());
				}
			}
			else
			{
				result = false;
			}

			_WriteEndElement(); // Source
			return result;
		}

		/// <summary>
		/// Virtual so a derived converter can replace how source text is converted.
		/// </summary>
		protected virtual bool TransformSource(string source, string sourceType, ConverterContext ctxt, ref StringBuilder convertedSource)
		{
			return SourceConverter.Transform(source, sourceType, ctxt, ref convertedSource);
		}

		/// <summary>
		/// Replaces a description that equals the default computed from the name with the default
		/// for prefix plus name. Any other description is kept as given.
		/// </summary>
		private static string GetObjectDescription(string name, string description, string prefix)
		{
			if (IsDefaultObjectDescription(name, description))
			{
				return Jalnora.Common.Helpers.Strings.Format.GetDescription(prefix + name);
			}
			return description;
		}

		/// <summary>
		/// Strips one leading underscore before comparing, so "_Amount" is checked against the
		/// default description of "Amount". The comparison is case-sensitive.
		/// </summary>
		private static bool IsDefaultObjectDescription(string name, string description)
		{
			if (name[0] == '_')
			{
				name = name.Substring(1);
			}
			return string.Compare(description, Jalnora.Common.Helpers.Strings.Format.GetDescription(name)) == 0;
		}

		private static bool IgnoreSdt(string name, ConverterContext ctxt)
		{
			return IgnoreSdt("StructureDataType", name, ctxt);
		}

		/// <summary>
		/// True only for StructureDataType names found in SdtDomainMap, that is SDTs converted to
		/// domains.
		/// </summary>
		private static bool IgnoreSdt(string type, string name, ConverterContext ctxt)
		{
			return type == "StructureDataType" && ctxt.SdtDomainMap.ContainsKey(name);
		}

		/// <summary>
		/// Records each SDT name as a restriction for generated domain names. AddSDTNameRestriction
		/// drops names longer than the domain name length.
		/// </summary>
		private static void LoadSDTNames(XmlReader reader, ConverterContext ctxt)
		{
			//Load the name of SDTs because we can't save them as different from domains
			XmlDocument objRootNode = new XmlDocument();
			objRootNode.Load(reader);
			ctxt.AddSDTNameRestriction(XmlNodeHelper.ReadStr(objRootNode.DocumentElement, "Info/Name", null), true);
		}

		/// <summary>
		/// Records names of domains (GXAtt names starting with '_') without the underscore, as
		/// restrictions with no length check. Attributes are ignored.
		/// </summary>
		private static void LoadDomainNames(XmlReader reader, ConverterContext ctxt)
		{
			XmlDocument objRootNode = new XmlDocument();
			objRootNode.Load(reader.ReadSubtree());
			XmlNode objNode = objRootNode.DocumentElement;
			string objName = XmlNodeHelper.ReadStr(objNode, "Attribute/Name");

			//Domains not returned are not taken into account
			if (objName[0] == '_')
			{
				ctxt.AddSDTNameRestriction(objName.Substring(1), false);
			}
		}

		/// <summary>
		/// Tracks BC names in lowercase. A transaction whose idISBUSINESSCOMPONENT property is -1
		/// is added; any other transaction with that name is removed, even one merged from the
		/// global cache. The last transaction seen for a name decides.
		/// </summary>
		private static void LoadBCContext(XmlReader reader, ConverterContext ctxt)
		{
			XmlDocument objRootNode = new XmlDocument();
			objRootNode.Load(reader.ReadSubtree());
			string objName = XmlNodeHelper.ReadStr(objRootNode.DocumentElement, "Info/Name", null).ToLower();

			if (objRootNode.DocumentElement.SelectSingleNode("./Property[Name='idISBUSINESSCOMPONENT' and Value = '-1']") != null)
			{
				//Not all of them are added to the Global DataCache here because there might be external BCs
				if (!ctxt.BCNamesHash.Contains(objName))
				{
					ctxt.BCNamesHash.Add(objName);
				}
			}
			else if (ctxt.BCNamesHash.Contains(objName))
			{
				ctxt.BCNamesHash.Remove(objName);
			}
		} // LoadBCContext

		/// <summary>
		/// Records table name to id, first occurrence kept, for every table. It records table id to
		/// key attribute names only for tables with at least one Key, again first occurrence kept.
		/// </summary>
		private static void LoadTableComposition(XmlReader reader, ConverterContext ctxt)
		{
			XmlDocument xmltbl = new XmlDocument();
			xmltbl.Load(reader);
			string tblId = XmlNodeHelper.ReadStr(xmltbl.DocumentElement, "Id");
			List<string> keyAtts = new List<string>();
			foreach (XmlNode keyAttNode in xmltbl.SelectNodes("Table/Key"))
			{
				keyAtts.Add(keyAttNode.InnerText);
			}
			string tblName = XmlNodeHelper.ReadStr(xmltbl.DocumentElement, "Info/Name");
			if (!ctxt.TablesNames.ContainsKey(tblName))
			{
				ctxt.TablesNames.Add(tblName, tblId);
			}
			if (keyAtts.Count > 0 && !ctxt.TablesComposition.ContainsKey(tblId))
			{
				ctxt.TablesComposition.Add(tblId, keyAtts);
			}
		}

		#region "XPZ Conversion Utilities"

		/// <summary>
		/// Null gives an empty string. "a:b,c" becomes "a\:b\,c", so the separators used in
		/// ControlValues stay unambiguous.
		/// </summary>
		internal static string EscapeOption(string val)
		{
			if (val != null)
				return val.Replace(":", "\\:").Replace(",", "\\,");
			return string.Empty;
		}

		#endregion

		#endregion

		#region "XML write rutines"

		protected void _WriteStartElement(string name)
		{
			Writer.WriteStartElement(name);
		}

		protected void _WriteEndElement()
		{
			Writer.WriteEndElement();
		}

		protected void _WriteElement(string name)
		{
			_WriteStartElement(name);
			_WriteEndElement();
		}

		protected void _WriteElementString(string name, string value)
		{
			Writer.WriteElementString(name, value);
		}

		/// <summary>
		/// Hands the builder's content to XmlWriterHelper, which writes it as nodes into the
		/// current element; used for the pre-converted SDT XML.
		/// </summary>
		protected void _WriteNode(StringBuilder text)
		{
			Jalnora.Common.Helpers.Xml.XmlWriterHelper.WriteNodeFromContent(Writer, text, false);
		}

		/// <summary>
		/// A null navigator writes nothing. Default attributes are not expanded when copying.
		/// </summary>
		protected void _WriteNode(XPathNavigator nav)
		{
			if (nav != null)
			{
				Writer.WriteNode(nav, false);
			}
		}

		protected void _WriteNode(XmlReader reader)
		{
			if (reader != null)
			{
				Writer.WriteNode(reader, false);
			}
		}

		/// <summary>
		/// Null or empty text writes no comment; part headers rely on this when a mapping has no
		/// name.
		/// </summary>
		protected void _WriteComment(string text)
		{
			if (!string.IsNullOrEmpty(text))
			{
				Writer.WriteComment(text);
			}
		}

		protected void _WriteCData(string data)
		{
			Writer.WriteCData(data);
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Closing the writer flushes and ends the output document, so the file is incomplete until
		/// this runs.
		/// </summary>
		public void Dispose()
		{
			m_Writer.Close();
			m_GuidProvider.Dispose();
		}

		#endregion

		#region "Conversion Context"

		/// <summary>
		/// Holds conversion state. Mapping documents and cross-pass data (BC names, images, table
		/// maps, SDT name restrictions, the conversion cache) live for the whole Transform.
		/// Variable and font maps are per object and are reset by InitializeObjContext. Most
		/// collections are created on first access.
		/// </summary>
		public class ConverterContext : IDisposable
		{
			private KBModel m_Model;
			private ConversionDataCache m_ConversionData; //Cache is shared for a global or a local transfer

			private readonly XmlDocument m_ObjMapDoc;
			private readonly XmlDocument m_PropsMapDoc;
			private readonly List<string> m_SDTRestrictNames = new List<string>();
			private readonly HashSet<string> m_BCNames = new HashSet<string>();
			private readonly Dictionary<string, ImageRef> m_ImagesSources = new Dictionary<string, ImageRef>();

			private IDictionary<string, string> m_VariablesToMap;
			private IDictionary<int, string> m_Variables;
			private IDictionary<string, Dictionary<string, string>> m_NewVariables;

			private IDictionary<string, UnsupportedFontContext> m_UnsupportedFonts;
			private IDictionary<string, IEnumerable<string>> m_TablesComposition;
			private IDictionary<string, string> m_TablesNames;

			/// <summary>
			/// Changed to WindowsForm by Transform when every environment examined uses Windows
			/// forms.
			/// </summary>
			public string DefaultWindowsForm = FormType.Classic.ToString();


			/// <summary>
			/// Set from the Model section when EmptyAsNullBehavior is "8_OR_LESS".
			/// </summary>
			public bool NullableCompatible = false;
			/// <summary>
			/// Set during the first pass when the root comment carries the reverse engineering
			/// marker. Once true, it removes object name prefixes and skips Windows forms.
			/// </summary>
			public bool DBRETSource = false;
			/// <summary>
			/// True when the model's significant domain name length is below OBJNAME_LEN, meaning
			/// SDT names may need shortening to become domain names.
			/// </summary>
			private readonly bool m_NeedsSDTMapping = true;
			private readonly int m_DomainsNameLength;
			private Dictionary<string, string> m_SdtItemCollectionNames;
			/// <summary>
			/// Guards Dispose against re-entry while it is running.
			/// </summary>
			private bool m_Disposing;

			/// <summary>
			/// Loads both mapping documents from the assembly's directory. An empty file name
			/// leaves that document empty, so every query on it falls back to its default. Also
			/// reads the two name lengths from the model.
			/// </summary>
			public ConverterContext(KBModel model, string objectMappingFile, string propertyMappingFile)
			{
				m_Model = model;
				string dllDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				m_ObjMapDoc = new XmlDocument();
				if (!string.IsNullOrEmpty(objectMappingFile))
				{
					m_ObjMapDoc.Load(Path.Combine(dllDir, objectMappingFile));
				}
				m_PropsMapDoc = new XmlDocument();
				if (!string.IsNullOrEmpty(propertyMappingFile))
				{
					m_PropsMapDoc.Load(Path.Combine(dllDir, propertyMappingFile));
				}
				m_DomainsNameLength = m_Model.GetPropertyValue<int>(Domain.SignificantNameProperty);
				m_NeedsSDTMapping = m_DomainsNameLength < m_Model.GetPropertyValue<int>("OBJNAME_LEN");
			}
			public XmlDocument ObjectMappingDoc
			{
				get { return m_ObjMapDoc; }
			}
			public XmlDocument PropertyMappingDoc
			{
				get { return m_PropsMapDoc; }
			}

			public KBModel Model
			{
				get { return m_Model; }
			}

			public Dictionary<string, ImageRef> Images
			{
				get { return m_ImagesSources; }
			}

			public HashSet<string> BCNamesHash
			{
				get { return m_BCNames; }
			}

			/// <summary>
			/// The getter creates a private cache on first use when none was assigned. The setter
			/// merges the cache's stored BC names into BCNamesHash.
			/// </summary>
			public ConversionDataCache ConversionData
			{
				get
				{
					if (m_ConversionData == null)
					{
						m_ConversionData = new ConversionDataCache();
					}
					return m_ConversionData;
				}
				set
				{
					m_ConversionData = value;
					if (m_ConversionData != null && m_ConversionData.BCNamesList != null)
					{
						BCNamesHash.UnionWith(m_ConversionData.BCNamesList);
					}
				}
			}

			/// <summary>
			/// Read through ConversionData, so reading it creates a private cache when no shared
			/// one was set.
			/// </summary>
			public Dictionary<string, ConversionDataCache.DomainMap> SdtDomainMap
			{
				get
				{
					return ConversionData.SDTDomainsMap;
				}
			}

			public Dictionary<string, string> SdtItemCollectionNames
			{
				get
				{
					if (m_SdtItemCollectionNames == null)
					{
						m_SdtItemCollectionNames = new Dictionary<string, string>();
					}
					return m_SdtItemCollectionNames;
				}
			}

			public Dictionary<Guid, string[]> StandardVariablesList
			{
				get { return ConversionData.StandardVariablesList; }
			}

			/// <summary>
			/// Nulls the per-object maps; each is recreated empty on its next read. Called before
			/// every object, domain and attribute.
			/// </summary>
			public void InitializeObjContext()
			{
				Variables = null;
				VariablesMap = null;
				NewVariables = null;
				UnsupportedFonts = null;
			}

			public IDictionary<string, string> VariablesMap
			{
				get
				{
					if (m_VariablesToMap == null)
					{
						m_VariablesToMap = new Dictionary<string, string>();
					}
					return m_VariablesToMap;
				}
				private set
				{
					m_VariablesToMap = value;
				}
			}

			public IDictionary<string, IEnumerable<string>> TablesComposition
			{
				get
				{
					if (m_TablesComposition == null)
					{
						m_TablesComposition = new Dictionary<string, IEnumerable<string>>();
					}
					return m_TablesComposition;
				}
			}

			public IDictionary<string, string> TablesNames
			{
				get
				{
					if (m_TablesNames == null)
					{
						m_TablesNames = new Dictionary<string, string>();
					}
					return m_TablesNames;
				}
			}

			public IDictionary<int, string> Variables
			{
				get
				{
					if (m_Variables == null)
					{
						m_Variables = new Dictionary<int, string>();
					}
					return m_Variables;
				}
				private set
				{
					m_Variables = value;
				}
			}

			public IDictionary<string, Dictionary<string, string>> NewVariables
			{
				get
				{
					if (m_NewVariables == null)
					{
						m_NewVariables = new Dictionary<string, Dictionary<string, string>>();
					}
					return m_NewVariables;
				}
				private set
				{
					m_NewVariables = value;
				}
			}

			/// <summary>
			/// Names are stored lowercased, so the lookup lowercases too and ignores case.
			/// </summary>
			public bool IsBC(string name)
			{
				return BCNamesHash.Contains(name.ToLower());
			}

			public Guid CurrentObjectType
			{
				get;
				set;
			}

			/// <summary>
			/// Any exception from the query, such as an XPath made invalid by an apostrophe in a
			/// formatted value, returns false rather than propagating.
			/// </summary>
			public bool TestObjMapQuery(string query)
			{
				try
				{
					return m_ObjMapDoc.SelectSingleNode(query) != null;
				}
				catch 
				{
					return false;
				}
			}

			public string GetObjMapInnerText(string query)
			{
				return GetObjMapInnerText(query, string.Empty);
			}

			/// <summary>
			/// Returns defValue when the query matches nothing or throws; otherwise the matched
			/// node's inner text.
			/// </summary>
			public string GetObjMapInnerText(string query, string defValue)
			{
				try
				{
					XmlNode node = m_ObjMapDoc.SelectSingleNode(query);
					if (node != null)
					{
						return node.InnerText;
					}
				}
				catch 
				{ }
				return defValue;
			}

			/// <summary>
			/// Unlike the Test and Get helpers, these pass query errors on to the caller.
			/// </summary>
			public XmlNode GetObjMapNode(string query)
			{
				return m_ObjMapDoc.SelectSingleNode(query);
			}

			public XmlNodeList GetObjMapNodes(string query)
			{
				return m_ObjMapDoc.SelectNodes(query);
			}

			public bool TestPropMapQuery(string query)
			{
				try
				{
					return m_PropsMapDoc.SelectSingleNode(query) != null;
				}
				catch 
				{
					return false;
				}
			}

			public string GetPropMapInnerText(string query)
			{
				return GetPropMapInnerText(query, string.Empty);
			}

			public string GetPropMapInnerText(string query, string defValue)
			{
				try
				{
					XmlNode node = m_PropsMapDoc.SelectSingleNode(query);
					if (node != null)
					{
						return node.InnerText;
					}
				}
				catch 
				{ }
				return defValue;
			}

			public XmlNode GetPropMapNode(string query)
			{
				return m_PropsMapDoc.SelectSingleNode(query);
			}

			/// <summary>
			/// Clears BC names and images and drops the model. A cache that is the global one is
			/// detached without disposal, so it stays usable for later conversions. A private cache
			/// is disposed.
			/// </summary>
			public void Dispose()
			{
				if (!m_Disposing)
				{
					m_Disposing = true;
					BCNamesHash.Clear();
					Images.Clear();
					m_Model = null;
					//Persistent model is locked - Releasing cache later...
					if (ConversionData == ConversionDataCache.Global)
					{
						// Assigning null goes through the setter, which skips the BC merge for a
						// null value.
						ConversionData = null;
					}
					else
					{
						// If no cache was ever assigned, the getter creates one here just before
						// it is disposed.
						ConversionData.Dispose();
					}
					m_Disposing = false;
				}
			}

			/// <summary>
			/// Registers the image under its lowercased name; the first ImageRef for a name is
			/// kept. Returns the "imageType-name" reference written into properties.
			/// </summary>
			public string GetImageReference(string name)
			{
				ImageRef img = new ImageRef(name);
				if (!Images.ContainsKey(img.Name.ToLower()))
				{
					Images.Add(img.Name.ToLower(), img);
				}

				return string.Format("{0}-{1}", ObjClass.Image.ToString(), img.Name);
			}

			public void AddSDTNameRestriction(string name, bool isSDT)
			{
				if (!string.IsNullOrEmpty(name))
				{
					//SDT longer than the domain name length won't be converted as domains. Thus their name shouldn't be added in the restriction
					if (!isSDT || name.Length <= m_DomainsNameLength)
					{
						// Domain names are always recorded. SDT names are recorded only when they
						// fit in the domain name length; longer SDT names are never converted
						// under their own name.
						m_SDTRestrictNames.Add(name);
					}
				}
			}
			/// <summary>
			/// Produces a unique domain name for an SDT when mapping is needed and records the
			/// result. With length 5, "CustomerList" first tries "Custo". If a recorded name also
			/// starts with "Custo" (ignoring case), it tries "Cust1", then "Cust2", and so on.
			/// Counter 10 gives "Cus10". If the first try has no clash, the full original name is
			/// returned. Names within the limit are returned unchanged but still recorded.
			/// </summary>
			public string GetNewConvertedSDTDomainName(string sdtName)
			{
				//When SDTs are same domain names the suffix is autonumeric. It will be correctly overriden if already exists.
				if (m_NeedsSDTMapping)
				{
					int counter;
					string sdtNewName = sdtName;
					if (sdtName.Length > m_DomainsNameLength)
					{
						sdtNewName = sdtName.Substring(0, m_DomainsNameLength);
						counter = 0;
						while (m_SDTRestrictNames.Exists(item => item.Length >= m_DomainsNameLength && string.Compare(item.Substring(0, m_DomainsNameLength), sdtNewName, true) == 0))
						{
							counter++;
							sdtNewName = sdtName.Substring(0, m_DomainsNameLength - counter.ToString().Length) + counter;
						}
						if (counter == 0)
						{
							sdtNewName = sdtName;
						}
					}
					// Recording the result makes later SDTs with the same prefix get a higher
					// counter.
					m_SDTRestrictNames.Add(sdtNewName);
					return sdtNewName;
				}
				// Without mapping, names are returned unchanged and not recorded.
				return sdtName;
			}

			public IDictionary<string, UnsupportedFontContext> UnsupportedFonts
			{
				get
				{
					if (m_UnsupportedFonts == null)
						UnsupportedFonts = new Dictionary<string, UnsupportedFontContext>();
					return m_UnsupportedFonts;
				}
				private set
				{
					m_UnsupportedFonts = value;
				}
			}

			/// <summary>
			/// Groups control names under the original font name, so WriteObject emits one warning
			/// per font. The converted name kept is the one given on the first call. Every call
			/// appends its control, including repeats.
			/// </summary>
			public void AddUnsupportedFont(string originalFontName, string convertedFontName, string controlName)
			{
				UnsupportedFontContext fontCtxt;

				// This will ensure thet we only warn about a font not supporte once for each control
				if (!UnsupportedFonts.TryGetValue(originalFontName, out fontCtxt))
				{
					fontCtxt = new UnsupportedFontContext(originalFontName, convertedFontName);
					UnsupportedFonts.Add(originalFontName, fontCtxt);
				}

				fontCtxt.Controls.Add(controlName);
			}
		} // ConverterContext class

		/// <summary>
		/// Holds one unsupported font, its replacement name, and the controls listed in its
		/// warning.
		/// </summary>
		public class UnsupportedFontContext
		{
			public UnsupportedFontContext(string originalFontName, string convertedFontName)
			{
				OriginalFontName = originalFontName;
				ConvertedFontName = convertedFontName;
				Controls = new List<string>();
			}

			public string OriginalFontName { get; private set; }
			public string ConvertedFontName { get; private set; }
			public IList<string> Controls { get; private set; }
		}
		#endregion
	}
}
