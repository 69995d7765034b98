/*
 * Wraps one rowset row giving an object's model, class, id, status and XML file name, and loads
 * that file as a document on first access. A relative file name is combined with the knowledge
 * base path when the item is built. GXListResult adds the object name, read from the ObjName
 * element under /Object/InfoPart.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;

namespace GXKnowledgeBase.Results
{
	public abstract class GXObjRowsetItem
	{
		private readonly int m_Model;
		private readonly GXClass m_ObjectClass;
		private readonly int m_ObjectId;
		private readonly int m_Status;
		private readonly string m_XmlFile ;
		private XmlDocument m_Document;

		#region Constructors

		/// <summary>
		/// The row must carry MdlId, ObjCls, ObjId, ObjState and ObjNavPth; ObjNavPth names the XML
		/// file.
		/// </summary>
		internal GXObjRowsetItem(KnowledgeBaseQuery query) : this((int) query["MdlId"], (GXClass) query["ObjCls"], (int) query["ObjId"], (int) query["ObjState"], (string) query["ObjNavPth"])
		{}		

		internal GXObjRowsetItem(int model, GXClass objClass, int objId, int status, string xmlFile)
		{
			m_Model = model;
			m_ObjectClass = objClass;
			m_ObjectId = objId;
			m_Status = status;

			// Filename can be a full path or relative to the knowledge base path
			if (!Path.IsPathRooted(xmlFile))
			{
				xmlFile = Path.Combine(KnowledgeBase.KB.KBPath, xmlFile);
			}
			m_XmlFile = xmlFile;
		}
		
		#endregion

		#region Public properties

		public GXClass ObjectClass
		{
			get{return m_ObjectClass;}
		}

		public int ObjectId
		{
			get{return m_ObjectId;}
		}

		#endregion
		
		#region Internal Properties
		
		internal int Status
		{
			get{return m_Status;}
		}

		internal string XmlFile
		{
			get{return m_XmlFile;}
		}

		#endregion

		public XmlDocument Document
		{
			get
			{
				if (m_Document == null)
				{
					// An empty file name yields no document, and since nothing is stored the check
					// repeats on every access.
					if (XmlFile == null || XmlFile == string.Empty) return null;
					
					if (!File.Exists(XmlFile))
					{
						throw new FileNotFoundException("XML results file could not be found.", XmlFile);
					}

					using(FileStream fileStream = new FileStream(Path.Combine( KnowledgeBase.KB.KBPath , XmlFile) , FileMode.Open))
					{
						using (StreamReader fileReader = new StreamReader(fileStream, Encoding.Default))
						{
							String xml = fileReader.ReadToEnd();
							m_Document = new XmlDocument();
							m_Document.LoadXml(xml);
						}
					}
				}
				return m_Document;
			}
		}
	}

	public class GXListResult : GXObjRowsetItem, IGXPublicResult
	{
		internal GXListResult(KnowledgeBaseQuery query) : base(query)
		{}

		public string ObjectName
		{
			get
			{
				// SelectSingleNode returns null when the path is absent, so a document without
				// that element makes this throw NullReferenceException.
				return Document.SelectSingleNode("/Object/InfoPart/ObjName").InnerText;
			}
		}		
	}
}
