/*
 * Loads XML documents embedded as resources in this assembly and caches them by resource name, so
 * each one is parsed once and later calls return the same XmlDocument instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace CaldaTro.Common.Objects.Themes.Engine
{
	public static class ThemesEngineInfo
	{
		static Dictionary<string, XmlDocument> m_dataDocument;
		static Dictionary<string, XmlDocument> DataDocuments
		{
			get
			{
				if (m_dataDocument == null)
					m_dataDocument = new Dictionary<string, XmlDocument>();
				return m_dataDocument;
			}
		}

		public static XmlDocument GetEngineInfoDocument(string engineResource)
		{
			if (!DataDocuments.ContainsKey(engineResource))
			{
				System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(engineResource);
				XmlDocument document = new XmlDocument();
				// With no resolver, references to external resources in the document are not
				// fetched.
				document.XmlResolver = null;
				document.Load(stream);

				DataDocuments.Add(engineResource, document);
			}
			return DataDocuments[engineResource];
		}
	}
}
