using System.Collections.Generic;
using System.Xml.Serialization;

namespace CaldaTro.Common.Deployment
{
	/// <summary>
	/// The rundotnet.config file: which files of the web folder a .NET deployment takes. Read with
	/// XmlSerializer from
	/// <code>
	/// &lt;config&gt;
	///   &lt;Folder Name="root" ExcludeFolder="false"&gt;
	///     &lt;Extension&gt;*.dll&lt;/Extension&gt; &lt;Exclusion&gt;web.config&lt;/Exclusion&gt; &lt;Inclusion&gt;..&lt;/Inclusion&gt;
	///   &lt;/Folder&gt;
	/// &lt;/config&gt;
	/// </code>
	/// Folder names other than "root" are paths relative to the web folder, such as "static\js".
	/// </summary>
	[XmlRoot("config")]
	public class RunDotNetSerializer
	{
		List<SerializerFolder> m_Folders = new List<SerializerFolder>();

		[XmlElement("Folder")]
		public List<SerializerFolder> Folders
		{
			get { return m_Folders; }
			set { m_Folders = value ?? new List<SerializerFolder>(); }
		}

		public class SerializerFolder
		{
			List<string> m_Extensions = new List<string>();
			List<string> m_Exclusions = new List<string>();
			List<string> m_Inclusions = new List<string>();

			[XmlAttribute]
			public string Name { get; set; }

			/// <summary>True leaves the whole folder out.</summary>
			[XmlAttribute]
			public bool ExcludeFolder { get; set; }

			/// <summary>File patterns taken from the folder, such as "*.dll".</summary>
			[XmlElement("Extension")]
			public List<string> Extensions
			{
				get { return m_Extensions; }
				set { m_Extensions = value ?? new List<string>(); }
			}

			/// <summary>File names, relative to the folder, left out although they match a pattern.</summary>
			[XmlElement("Exclusion")]
			public List<string> Exclusions
			{
				get { return m_Exclusions; }
				set { m_Exclusions = value ?? new List<string>(); }
			}

			/// <summary>File names, relative to the folder, taken whatever their pattern.</summary>
			[XmlElement("Inclusion")]
			public List<string> Inclusions
			{
				get { return m_Inclusions; }
				set { m_Inclusions = value ?? new List<string>(); }
			}
		}
	}
}
