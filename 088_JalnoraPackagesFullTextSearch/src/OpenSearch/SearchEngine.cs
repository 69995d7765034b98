/*
 * Represents one OpenSearch engine, built either from a description XML file or from name,
 * description and URL values, and turns search terms into a query URI. Reading from a file keeps
 * the whole parsed document, so SaveToFile writes it back unchanged; engines built from values
 * have no document and are written by WriteXml instead. Engines are keyed and sorted by ShortName,
 * which SearchManager uses as its table key.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Text.RegularExpressions;

namespace Jalnora.Packages.FullTextSearch.OpenSearch
{
	public class SearchEngine : IXmlSerializable, IComparable
	{
		/// <summary>
		/// Matches template parameters such as {count}, {startPage?} or {ns:name?}, so GetSearchURI
		/// can remove the optional and unsupported ones.
		/// </summary>
		private static Regex uriCleaningRegEx = new Regex(@"(\{([a-zA-Z0-9-_]+:)?[a-zA-Z0-9-_]+\??\})", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		private string shortName;
		private string filePath;
		private string description;
		private OpenSearchUrl url;
		private XmlDocument engineDscDoc;

		private SearchEngine()
		{
		}

		public SearchEngine(string p_shortName, string p_description, OpenSearchUrl p_url, string p_filePath)
		{
			shortName = p_shortName;
			description = p_description;
			url = p_url;
			filePath = p_filePath;
		}

		/// <summary>
		/// Throws FileNotFoundException when the path does not exist. A document that is not XML
		/// fails on the first Read and is rethrown with the localized invalid-document message. A
		/// document that lacks required elements fails later, inside ReadXml.
		/// </summary>
		public SearchEngine(string openSearchFilePath)
		{
			filePath = openSearchFilePath;

			if (File.Exists(filePath))
			{
				using (XmlTextReader reader = new XmlTextReader(filePath))
				{
					// External resources referenced by the document are not resolved while
					// reading.
					reader.XmlResolver = null;
					try
					{
						reader.Read();
					}
					catch (XmlException ex)
					{
						throw new Exception(Messages.InvalidSearchEngineDescriptionDocument, ex);
					}
					// ReadXml continues from the already-advanced reader and loads the rest into
					// engineDscDoc.
					ReadXml(reader);
					reader.Close();
				}
			}
			else
			{
				throw new FileNotFoundException();
			}
		}

		public string ShortName
		{
			get
			{
				return shortName;
			}
		}

		public string Key
		{
			get
			{
				return ShortName;
			}
		}

		public string DescriptionDocumentPath
		{
			get
			{
				return filePath;
			}
		}

		public string GetSearchURI(string terms)
		{
			// The referrer parameter is replaced with a fixed value before the regex runs, so it
			// is kept rather than stripped. Splitting on {searchTerms} keeps that marker away from
			// the regex and lets every occurrence receive the terms.
			string[] parts = url.Template.Replace("{referrer:source?}", "elderen").Split(new string[] { "{searchTerms}" }, StringSplitOptions.None);
			for (int i = 0; i < parts.Length; i++)
			{
				parts[i] = Uri.EscapeUriString(uriCleaningRegEx.Replace(parts[i], ""));
			}
			// The terms are escaped with EscapeDataString, so reserved characters such as & or =
			// in them cannot break the query.
			return string.Join(Uri.EscapeDataString(terms), parts);
		}

		/// <summary>
		/// Persists the SearchEngine to an external file.
		/// </summary>
		/// <param name="filename"></param>
		public void SaveToFile(string filename)
		{
			// Engines loaded from a file write their original document back. Engines built from
			// values are serialized by WriteXml as UTF-8 without a byte order mark.
			if (engineDscDoc != null)
			{
				engineDscDoc.Save(filename);
			}
			else
			{
				using (XmlWriter xmlwriter = new XmlTextWriter(filename, new System.Text.UTF8Encoding(false)))
				{
					WriteXml(xmlwriter);
					xmlwriter.Close();
				}
			}
		}

		#region IXmlSerializable Members

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			// The full document is kept in engineDscDoc for SaveToFile, and resolution of external
			// resources is disabled here too.
			engineDscDoc = new XmlDocument();
			engineDscDoc.XmlResolver = null;
			engineDscDoc.Load(reader);

			XmlNamespaceManager nsmgr = new XmlNamespaceManager(engineDscDoc.NameTable);
			nsmgr.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");
			// All five values are required, including the Url method attribute. Because ||
			// short-circuits, reading stops at the first missing value, and the whole document is
			// rejected with the localized exception.
			if ((!this.LoadOpenSearchDDElement(engineDscDoc, nsmgr, "os", "ShortName", ref shortName)) ||
				(!this.LoadOpenSearchDDElement(engineDscDoc, nsmgr, "os", "Description", ref description)) ||
				(!this.LoadOpenSearchDDElementAtt(engineDscDoc, nsmgr, "os", "Url", "type", ref url.Type)) ||
				(!this.LoadOpenSearchDDElementAtt(engineDscDoc, nsmgr, "os", "Url", "template", ref url.Template)) ||
				(!this.LoadOpenSearchDDElementAtt(engineDscDoc, nsmgr, "os", "Url", "method", ref url.Method)))
			{
				throw new Exception(Messages.InvalidSearchEngineDescriptionDocument);
			}
		}

		/// <summary>
		/// Writes only ShortName, Description and one Url element. The url.Type value is not
		/// written, as the comment on the type attribute explains.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartDocument();
			writer.WriteComment("Generated by EldeRen OpenSearch Toolbar");
			writer.WriteStartElement("OpenSearchDescription", "http://a9.com/-/spec/opensearch/1.1/");
			writer.WriteElementString("ShortName", shortName);
			writer.WriteElementString("Description", description);
			writer.WriteStartElement("Url");
			writer.WriteAttributeString("type", "text/html"); // Won't use url.Type for saving to avoid some request errors (with Google Code Search)
			writer.WriteAttributeString("method", url.Method);
			writer.WriteAttributeString("xmlns:referrer", "http://a9.com/-/opensearch/extensions/referrer/");
			writer.WriteAttributeString("template", url.Template);
			writer.WriteEndElement();
			writer.WriteEndElement();
		}

		#endregion

		/// <summary>
		/// Reads the inner text of the named child of the root OpenSearchDescription element. On a
		/// miss it sets value to "" and returns false, which lets ReadXml chain the calls.
		/// </summary>
		private bool LoadOpenSearchDDElement(XmlDocument engineDscDoc, XmlNamespaceManager nsmgr, string ns, string element, ref string value)
		{
			XmlNode node = engineDscDoc.SelectSingleNode("os:OpenSearchDescription/os:" + element, nsmgr);
			if (node != null)
			{
				value = node.InnerText;
				return true;
			}
			else
			{
				value = "";
				return false;
			}
		}

		/// <summary>
		/// Like LoadOpenSearchDDElement, but reads an attribute of the first matching element. A
		/// missing element and a missing attribute both give "" and false.
		/// </summary>
		private bool LoadOpenSearchDDElementAtt(XmlDocument engineDscDoc, XmlNamespaceManager nsmgr, string ns, string element, string attribute, ref string value)
		{
			XmlNode node = engineDscDoc.SelectSingleNode("os:OpenSearchDescription/os:" + element, nsmgr);
			if ((node != null) && (node.Attributes[attribute] != null))
			{
				value = node.Attributes[attribute].Value;
				return true;
			}
			else
			{
				value = "";
				return false;
			}
		}

		#region IComparable Members

		/// <summary>
		/// Orders engines by Key, that is ShortName, using string.CompareTo. Passing an object that
		/// is not a SearchEngine throws InvalidCastException.
		/// </summary>
		public int CompareTo(object obj)
		{
			SearchEngine other = (SearchEngine)obj;
			return Key.CompareTo(other.Key);
		}

		#endregion
	}
}
