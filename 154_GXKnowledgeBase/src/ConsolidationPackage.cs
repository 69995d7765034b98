/*
 * Merges several export XML files into one: each member file is checked for existence when added,
 * then SaveXmlTo writes an ExportFile root and copies each member's root children into it. KMW and
 * Model elements are kept only from the first member. When MainEnvironment is non-empty, main
 * GXObject entries without a Generator element get one in the output. Under an Asian character set
 * the output uses the system default encoding with a hand-written declaration naming iso-8859-1.
 */
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

namespace GXKnowledgeBase
{
	public class ConsolidationPackage
	{
		/// <summary>
		/// Holds ConsolidationPackageMember instances in the order their files are written.
		/// </summary>
		private ArrayList m_Members;
		private string m_MainEnvironment = string.Empty;

		private ConsolidationPackage()
		{
			m_Members = new ArrayList();
		}
		/// <summary>
		/// Every item must be a string naming an existing file; the first missing file throws
		/// ConsolidationPackageException and no package is returned.
		/// </summary>
		public ConsolidationPackage(ArrayList filenames)
			: this()
		{
			foreach (string filename in filenames)
			{
				this.Add(filename);
			}
		}
		public int Add(string filename)
		{
			ConsolidationPackageMember mbr = new ConsolidationPackageMember(this, filename);
			return m_Members.Add(mbr);
		}
		public void Insert(int index, string filename)
		{
			ConsolidationPackageMember mbr = new ConsolidationPackageMember(this, filename);
			m_Members.Insert(index, mbr);
		}
		public int Count
		{
			get { return m_Members.Count; }
		}
		public string MainEnvironment
		{
			get { return m_MainEnvironment; }
			// Null is stored as empty, which members treat as no environment to assign.
			set { m_MainEnvironment = (value != null) ? value : string.Empty; }
		}
		
		public void SaveXmlTo(string filename)
		{
			// An empty package throws before any output file is created.
			if (m_Members.Count > 0)
			{
				// UTF-8 without a byte order mark.
				Encoding encoding = new UTF8Encoding(false);
				bool falsifyEncoding = false;
				if (KBUtils.IsAsianCharacterSet())
				{
					encoding = Encoding.Default;
					falsifyEncoding = true;
				}
				XmlTextWriter writer = new XmlTextWriter(filename, encoding);
				try
				{
					writer.Formatting = Formatting.Indented;
					WriteStartDocument(writer, falsifyEncoding);
					writer.WriteStartElement("ExportFile");
					// Only the first member gets skipHeader false, so its KMW and Model elements
					// are the only ones written.
					bool needHeader = true;
					foreach (ConsolidationPackageMember mbr in m_Members)
					{
						mbr.WriteTo(writer, !needHeader);
						needHeader = false;
					}
					writer.WriteEndElement();
					WriteEndDocument(writer, falsifyEncoding);
				}
				finally
				{
					// The writer is closed even when a member fails, leaving whatever was written
					// so far in the file.
					writer.Close();
				}
			}
			else
			{
				throw new ConsolidationPackageException("The consolidation package contains no members.");
			}
		}

		/// <summary>
		/// In the default-encoding case the declaration is written as a processing instruction with
		/// fixed version and encoding text instead of through WriteStartDocument.
		/// </summary>
		private void WriteStartDocument(XmlTextWriter writer, bool falsifyEncoding)
		{
			if(falsifyEncoding)
			{
				string piData = string.Format("version='{0}' encoding='{1}'", "1.0", "iso-8859-1");
				writer.WriteProcessingInstruction("xml", piData);
			}
			else
			{
				writer.WriteStartDocument();
			}
		}

		/// <summary>
		/// WriteEndDocument is only paired with WriteStartDocument; the ExportFile element is
		/// already closed by the caller.
		/// </summary>
		private void WriteEndDocument(XmlTextWriter writer, bool falsifyEncoding)
		{
			if(!falsifyEncoding)
			{
				writer.WriteEndDocument();
			}
		}
	}

	/// <summary>
	/// One input file of a package; it reads the owning package's MainEnvironment when its XML is
	/// written out.
	/// </summary>
	internal class ConsolidationPackageMember
	{
		private ConsolidationPackage m_Package;
		private string m_Filename = string.Empty;

		public ConsolidationPackageMember(ConsolidationPackage package, string filename)
		{
			if (!File.Exists(filename))
			{
				throw new ConsolidationPackageException(string.Format("The member file ({0}) does not exist.", filename));
			}
			m_Package = package;
			m_Filename = filename;
		}

		public string Filename
		{
			get { return m_Filename; }
		}

		/// <summary>
		/// Loads the whole file into memory with no XmlResolver, so external resources referenced
		/// by the document are not fetched.
		/// </summary>
		public void WriteTo(XmlWriter xw, bool skipHeader)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.Load(this.Filename);
			}
			catch (XmlException ex)
			{
				throw new ConsolidationPackageException(string.Format("The file '{0}' does not contain valid XML:\r\n{1}", this.Filename, ex.Message), ex);
			}
			if (doc.DocumentElement == null || doc.DocumentElement.Name != "ExportFile")
			{
				throw new ConsolidationPackageException(string.Format("'{0}' is not a valid EldeRen export file. The root element must be 'ExportFile'", this.Filename));
			}
			foreach (XmlNode child in doc.DocumentElement.ChildNodes)
			{
				if (skipHeader && (child.Name == "KMW" || child.Name == "Model"))
				{
					continue;
				}
				// The Generator element is added to the in-memory copy only; the member file on
				// disk is unchanged.
				if (child.Name == "GXObject" && m_Package.MainEnvironment != string.Empty)
				{
					AssignObjectEnvironment(child, m_Package.MainEnvironment);
				}
				child.WriteTo(xw);
			}
		}

		private void AssignObjectEnvironment(XmlNode objNode, string newEnvironment)
		{
			// Looks for ObjInfo under any child element of the object node.
			XmlNode objInfo = objNode.SelectSingleNode("*/ObjInfo");
			if (objInfo != null)
			{
				XmlNode isMain = objInfo.SelectSingleNode("IsMain");
				// Only an IsMain text of exactly "Y" counts, and an existing Generator element is
				// left as it is.
				if (isMain != null && isMain.InnerText == "Y")
				{
					if (objInfo.SelectSingleNode("Generator") == null)
					{
						XmlNode genEnv = objInfo.OwnerDocument.CreateElement("Generator");
						genEnv.InnerText = newEnvironment;
						objInfo.AppendChild(genEnv);
					}
				}
			}
		}
	}
}
