// The library deployer's descriptor model (ReorgsDescriptor.xml of a library), written from its callers and the
// serializers beside it; the process deployer (068) holds the same classes for its own descriptors.
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Globalization;

namespace Jalnora.LibraryDeployer
{
	public class LocalizedDescription
	{
		private string m_Culture;
		private string m_Text;

		/// <summary>
		/// Together with XmlText on Text, an entry reads as a Description element with a culture
		/// attribute and the text as content; the element name comes from the container's
		/// XmlArrayItem.
		/// </summary>
		[XmlAttribute(AttributeName = "culture")]
		public string Culture
		{
			get { return m_Culture; }
			set { m_Culture = value; }
		}

		[XmlText]
		public string Text
		{
			get	{ return m_Text; }
			set	{ m_Text = value; }
		}

	}

	public class LocalizedDescriptionsContainer
	{
		private List<LocalizedDescription> m_Descriptions;

		/// <summary>
		/// Starting empty, the list lets GetDescription run on an item whose XML has no
		/// Descriptions element, and then it returns null.
		/// </summary>
		public LocalizedDescriptionsContainer()
		{
			m_Descriptions = new List<LocalizedDescription>();
		}

		[XmlArrayItem(ElementName = "Description")]
		public List<LocalizedDescription> Descriptions
		{
			get { return m_Descriptions; }
			set { m_Descriptions = value; }
		}

		/// <summary>
		/// Prefers an entry for the exact culture, then one for its parent culture, then one with a
		/// null or blank culture; names compare case-insensitively, with only the entry's culture
		/// trimmed. Under es-UY with entries es, blank and en, the es entry wins; adding an es-UY
		/// entry anywhere makes that one win.
		/// </summary>
		public LocalizedDescription GetDescription(CultureInfo culture)
		{
			LocalizedDescription defaultDescription = null;
			LocalizedDescription parentCultureDescription = null;
			LocalizedDescription descriptionWithCulture = null;
			
			foreach (LocalizedDescription description in m_Descriptions)
			{
				// Scanning stops right after the first exact match, while later parent or default
				// entries replace earlier ones, so for those the last one in the list wins.
				if (descriptionWithCulture != null)
					break;

				if (description.Culture != null)
				{
					if (description.Culture.Trim().ToLower() == culture.Name.ToLower())
						descriptionWithCulture = description;
					else if (description.Culture.Trim().ToLower() == culture.Parent.Name.ToLower())
						parentCultureDescription = description;
					else if (description.Culture.Trim().Length == 0)
						defaultDescription = description;
				}
				else
				{
					defaultDescription = description;
				}
			}

			// With only fr and de entries under es-UY, nothing fits and the result is null.
			if (descriptionWithCulture !=null) return descriptionWithCulture;
			if (parentCultureDescription != null) return parentCultureDescription;
			if (defaultDescription != null) return defaultDescription;

			return null;
		}
	}

	public class CreateDbInfo : LocalizedDescriptionsContainer
	{
		private string m_Version;
		private string m_Name;
		private string m_MetadataLoader;

		/// <summary>
		/// The program that loads the library's static metadata after the tables are created (none when empty).
		/// </summary>
		public string MetadataLoader
		{
			get { return m_MetadataLoader; }
			set { m_MetadataLoader = value; }
		}

		public string Version
		{
			get { return m_Version; }
			set { m_Version = value; }
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
	}

	public class UpgradeReorgInfo : LocalizedDescriptionsContainer
	{
		private string m_FromVersion;
		private string m_ToVersion;
		private List<ProgramInfo> m_Programs;

        /// <summary>
        /// Starting empty, Programs stays usable when the XML has no Programs element.
        /// </summary>
        public UpgradeReorgInfo()
        {
            m_Programs = new List<ProgramInfo>();
        }

		public string FromVersion
		{
			get { return m_FromVersion; }
			set { m_FromVersion = value; }
		}

		public string ToVersion
		{
			get { return m_ToVersion; }
			set { m_ToVersion = value; }
		}

		/// <summary>
		/// Each step lists its programs as Program elements inside a Programs element.
		/// </summary>
		[XmlArrayItem(ElementName="Program")]
		public List<ProgramInfo> Programs
		{
			get { return m_Programs; }
			set { m_Programs = value; }
		}
	}

	public class ProgramInfo : LocalizedDescriptionsContainer
	{
		private ProgramType m_Type;
		private string m_Name;
		private string m_Folder;

		public ProgramType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string Folder
		{
			get { return m_Folder; }
			set { m_Folder = value; }
		}
	}

	/// <summary>
	/// The library's version programs: the one that reads the installed version from the database and the one
	/// that deploys the library after its reorganization.
	/// </summary>
	public class VersionInfo
	{
		public string CheckVersionProgram { get; set; }
		public string DeployerProgram { get; set; }
	}

	public class ReorgsDescriptor
	{
		private CreateDbInfo m_CreateDBInfo;
		private List<UpgradeReorgInfo> m_UpgradeReorgsInfo;

		public VersionInfo VersionInfo { get; set; }

		public CreateDbInfo CreateDBInfo
		{
			get { return m_CreateDBInfo; }
			set { m_CreateDBInfo = value; }
		}

		public List<UpgradeReorgInfo> UpgradeReorgsInfo
		{
			get { return m_UpgradeReorgsInfo; }
			set { m_UpgradeReorgsInfo = value; }
		}

        /// <summary>
        /// Walks the upgrade chain: each step's ToVersion becomes the next FromVersion until the
        /// CreateDBInfo version is reached, versions compared trimmed and case-insensitively. With
        /// steps 1.0 to 1.1 and 1.1 to 2.0 and a create version of 2.0, current 1.0 yields both
        /// steps in that order; current 2.0 yields an empty list.
        /// </summary>
        public List<UpgradeReorgInfo> GetUpgradeReorgInfoList( string currentVersion )
        {
            List<UpgradeReorgInfo> list = new List<UpgradeReorgInfo>();

            while (currentVersion.ToLower().Trim() != this.CreateDBInfo.Version.ToLower().Trim())
            {
                UpgradeReorgInfo upgradeReorg = GetUpgradeReorgInfo(currentVersion);
                // When no step starts at the current version, the loop ends with the steps found
                // so far, none if the first lookup fails, so an empty list comes both from an
                // up-to-date version and from an unknown one.
                if (upgradeReorg != null)
                {
                    list.Add(upgradeReorg);
                    currentVersion = upgradeReorg.ToVersion;
                }
                else
                {
                    //En caso de no encontrar el reorg a realizar, no nos queda otra que realizar
                    //el reorg inicial
                    currentVersion = this.CreateDBInfo.Version;
                }
            }

            return list;
        }

        /// <summary>
        /// The first entry whose FromVersion matches wins, so a later duplicate is never used; null
        /// when none matches.
        /// </summary>
        private UpgradeReorgInfo GetUpgradeReorgInfo( string fromVersion )
        {
            foreach (UpgradeReorgInfo upgradeReorg in m_UpgradeReorgsInfo)
            {
                if (upgradeReorg.FromVersion.Trim().ToLower() == fromVersion.Trim().ToLower())
                    return upgradeReorg;
            }
            return null;
        }

		public static ReorgsDescriptor DeserializeFromXml(string xmlFilePath)
		{
			ReorgsDescriptor descriptor = new ReorgsDescriptor();
			ReorgsDescriptorSerializer serializer = new ReorgsDescriptorSerializer();

			using (XmlTextReader writer = new XmlTextReader(xmlFilePath))
			{
				// With no resolver, the reader fetches no DTD or external entity that the file
				// refers to.
				writer.XmlResolver = null;
				// The deserialized object replaces the empty descriptor made above.
				descriptor = (ReorgsDescriptor)serializer.Deserialize(writer);
			}

			return descriptor;
		}

		public static void SerializeToXml(ReorgsDescriptor descriptor, string xmlFilePath)
		{
			ReorgsDescriptorSerializer serializer = new ReorgsDescriptorSerializer();

			// An XmlTextWriter over a path creates or overwrites the file, writing UTF-8 indented
			// by three spaces per level.
			using (XmlTextWriter writer = new XmlTextWriter(xmlFilePath, Encoding.UTF8))
			{
				writer.Formatting = Formatting.Indented;
				writer.Indentation = 3;

				serializer.Serialize(writer, descriptor);
			}
		}
	}
}
