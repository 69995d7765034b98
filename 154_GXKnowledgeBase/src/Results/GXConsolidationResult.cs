/*
 * Holds the outcome of consolidating one object: its class, a result code and the XML text, parsed
 * into a document at construction. The id and name come from the first Id and Name elements
 * anywhere in that document. ErrorString lists every Name and Error element, but only when the
 * result is Errors.
 */
using System;
using System.Xml;

namespace GXKnowledgeBase.Results
{
	public sealed class GXConsolidationResult  : IGXPublicResult
	{
		private readonly GXClass m_ObjectClass;
		private readonly XmlDocument m_Document;
		private readonly ResultType m_Result;

		/// <summary>
		/// Negative codes are the warning forms of the matching positive codes, and 0 means errors;
		/// Equal is 3 and EqualWarnings is -3.
		/// </summary>
		public enum ResultType
		{
			EqualWarnings = -3,
			UpdatedWarnings = -2,
			NewObjectWarnings = -1,
			Errors = 0,
			NewObject = 1,
			Updated = 2,
			Equal = 3
		}

		internal GXConsolidationResult(GXClass objCls, ResultType result, string xmlText)
		{				
			m_ObjectClass = objCls;
			m_Result = result;
			try
			{
				m_Document = new XmlDocument();
				m_Document.LoadXml(xmlText);
			}
			catch (Exception e)
			{
				// XML parse failures are wrapped with the raw text in a KnowledgeBaseException;
				// other exceptions propagate unchanged.
				if (e is System.InvalidOperationException || e is System.Xml.XmlException)
				{
					throw new KnowledgeBaseException(string.Format("Error consolidating:\r\n{0}", xmlText), e);
				}
				else
				{
					throw;
				}
			}
		}	

		// Public properties
		public GXClass ObjectClass
		{
			get
			{
				return m_ObjectClass;
			}
		}

		public int ObjectId
		{
			get
			{
				if (m_Document.SelectNodes("//Id").Count > 0)
				{
					// int.Parse throws if the first Id element is not a whole number; without any
					// Id element the id is 0.
					return int.Parse(m_Document.SelectNodes("//Id")[0].InnerText);
				}
				return 0;
			}
		}

		public string ObjectName
		{
			get
			{
				if (m_Document.SelectNodes("//Name").Count > 0)
				{
					return m_Document.SelectNodes("//Name")[0].InnerText;
				}
				return "";
			}
		}

		public string ObjectCompleteName
		{
			get
			{
				if (ObjectName != "")
				{
					return String.Format("{0}:{1}", GXClassInfo.GetInfo(ObjectClass).ClassPrefix, ObjectName);
				}
				return "";
			}
		}		

		public ResultType Result 
		{ 
			get
			{
				return m_Result;
			}
		}

		
		internal string ErrorString
		{
			get
			{
				string errorString = "";
				if (Result == ResultType.Errors)
				{
					foreach (XmlNode objname in m_Document.SelectNodes("//Name"))
					{
						errorString += String.Format("Object name: {0}\r\n", objname.InnerText);
					}
					foreach (XmlNode err in m_Document.SelectNodes("//Error"))
					{
						errorString += String.Format("- {0}\r\n", err.InnerText);
					}
				}
				return errorString;
			}
		}


		public XmlDocument Document
		{
			get
			{
				return m_Document;
			}
		}

	} // GXConsolidationResult class
}
