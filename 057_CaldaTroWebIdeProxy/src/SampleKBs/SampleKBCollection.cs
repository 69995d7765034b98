/*
 * Loads a catalog of sample knowledge bases from an XML file once, when the type is first used,
 * and keeps it as one shared instance. Deserialize reads the file with XmlSerializer and falls
 * back to an empty, logged catalog on failure; if the file is missing, it writes a new empty one.
 * Save writes the whole catalog back over the file, and lookups and saves share one lock object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.WebIdeProxy.SampleKBs
{
	#region SampleKBCollection

	[Serializable()]
	public class SampleKBCollection
	{
		private static readonly string KBCATALOG_DIR = Path.Combine(PathHelper.WebStartupPath, @"..\"); //visual studio running dir isn't the xml folder
		private const string KBCATALOG_FILE = "SampleKBs.xml";
		private static readonly string KBCATALOG_PATH = Path.Combine(KBCATALOG_DIR, KBCATALOG_FILE);
		private static readonly object _root = new object();
		private readonly List<SampleKB> m_list = new List<SampleKB>();
		/// <summary>
		/// Declared after the path and lock fields on purpose: static initializers run in text
		/// order, and Deserialize may call Save, which needs both already set.
		/// </summary>
		private static readonly SampleKBCollection m_kbCollection = Deserialize();

		public static SampleKBCollection Instance
        {
			get
            {
				return m_kbCollection;
            }
        }

		public SampleKB GetByName(string name)
        {
			lock (_root)
			{
				// Both sides are lowered, so "Demo" finds "demo"; with no match a fresh SampleKB
				// whose properties are all null is returned, never null itself.
				name = name.ToLower();
				foreach (SampleKB skb in m_list)
				{
					if (skb.Name.ToLower() == name)
						return skb;
				}
				return new SampleKB();
			}
		}

		public void Save()
		{
			try
			{
				lock (_root)
				{
					XmlSerializer xs = new XmlSerializer(typeof(SampleKBCollection));
					// FileMode.Create truncates an existing file, so the catalog replaces its
					// contents entirely; failures are logged below and not rethrown to the caller.
					using (FileStream fs = File.Open(KBCATALOG_PATH, FileMode.Create, FileAccess.Write))
					{
						xs.Serialize(fs, this);
					}
				}
			}
			catch (Exception ex)
			{
				CommonServices.Output.AddErrorLine(ex);
			}
		}

		private static SampleKBCollection Deserialize()
		{
			try
			{
				if (File.Exists(KBCATALOG_PATH))
				{
					XmlSerializer xs = new XmlSerializer(typeof(SampleKBCollection));
					using (StreamReader reader = File.OpenText(KBCATALOG_PATH))
					{
						return xs.Deserialize(reader) as SampleKBCollection;
					}
				}
			}
			catch (Exception ex)
			{
				CommonServices.Output.AddErrorLine(ex);
				return new SampleKBCollection();
			}
			// Reached when the file is missing; the empty catalog is written back so a file exists
			// next time.
			SampleKBCollection skb = new SampleKBCollection();
			skb.Save();
			return skb;      
		}

		/// <summary>
		/// XmlSerializer fills this get-only list during Deserialize by adding to it, and callers
		/// receive the live list rather than a copy.
		/// </summary>
		public List<SampleKB> All
        {
			get
            {
				return m_list;
            }
        }
	}
	#endregion

	#region SampleKB

	[Serializable()]
	public class SampleKB
	{
		public string Name { get; set; }
		public string Icon { get; set; }
		public string Level { get; set; }
		public string Description { get; set; }
		public string XPZ { get; set; }
	}

	#endregion
}
