using System;
using System.Collections.Generic;

namespace Jalnora.Packages.KnowledgeManager
{
	/// <summary>
	/// What the conversion of an earlier export file gathers and hands on: the structured data types turned into
	/// domains, the standard variables of each object type, and — when one cache is shared by the conversion of
	/// several files (Global) — the images already written and the business component names found.
	/// </summary>
	public class ConversionDataCache : IDisposable
	{
		readonly Dictionary<string, DomainMap> m_SDTDomainsMap = new Dictionary<string, DomainMap>();
		readonly Dictionary<Guid, string[]> m_StandardVariablesList = new Dictionary<Guid, string[]>();

		/// <summary>
		/// The cache shared by the conversion of several files, or null when each conversion keeps its own.
		/// </summary>
		public static ConversionDataCache Global { get; set; }

		public List<string> ImagesList { get; set; }

		public List<string> BCNamesList { get; set; }

		public Dictionary<string, DomainMap> SDTDomainsMap
		{
			get { return m_SDTDomainsMap; }
		}

		public Dictionary<Guid, string[]> StandardVariablesList
		{
			get { return m_StandardVariablesList; }
		}

		public void Dispose()
		{
			m_SDTDomainsMap.Clear();
			m_StandardVariablesList.Clear();
			ImagesList = null;
			BCNamesList = null;
		}

		/// <summary>
		/// The domain a structured data type became: its name, its external name and its items' collection name.
		/// </summary>
		public class DomainMap
		{
			public DomainMap(string name, string externalName, string itemCollectionName)
			{
				Name = name;
				ExternalName = externalName;
				ItemCollectionName = itemCollectionName;
			}

			public string Name { get; private set; }

			public string ExternalName { get; private set; }

			public string ItemCollectionName { get; private set; }
		}
	}

	/// <summary>
	/// An image a converted form refers to: the file it was read from and the name of the image object made for it
	/// (the file name without folder and extension).
	/// </summary>
	public class ImageRef
	{
		public ImageRef(string fileName)
		{
			FileName = fileName;
			Name = System.IO.Path.GetFileNameWithoutExtension(fileName);
		}

		public string FileName { get; private set; }

		public string Name { get; private set; }
	}
}
