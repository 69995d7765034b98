using System;
using System.Xml;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// An instance file of the older format being imported: its path, its loaded document, the
	/// format version it was written in and the import parameters (null when only probed).
	/// </summary>
	public class OldInstanceFile
	{
		private readonly string m_File;
		private readonly XmlDocument m_Document;
		private readonly Version m_Version;
		private readonly PropertiesObject m_Parameters;

		public OldInstanceFile(string file, XmlDocument document, Version version, PropertiesObject parameters)
		{
			m_File = file;
			m_Document = document;
			m_Version = version;
			m_Parameters = parameters;
		}

		public string File
		{
			get { return m_File; }
		}

		public XmlDocument Document
		{
			get { return m_Document; }
		}

		public Version Version
		{
			get { return m_Version; }
		}

		public PropertiesObject Parameters
		{
			get { return m_Parameters; }
		}
	}
}
