/*
 * Records which schema version a knowledge base was written with, kept as KBVersion.xml in its
 * directory. Current describes the running code from Connection's constants and the product
 * revision. Load reads a stored copy for comparison, and Save writes Current back.
 */
using Jalnora.Common.Helpers.IO;
using System.IO;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Udm.Layers.Data.CTree;
using Jalnora.Common;
using Jalnora.Common.Helpers.Generics;

namespace Jalnora.Udm.Layers.Data.CTree
{
	public class KBInformation
	{
		private const string k_Filename = "KBVersion.xml";

		private int m_SchemaVersion;
		private int m_ProgramVersion;
        private int m_SchemaMinorVersion;

		public int SchemaVersion
		{
			get { return m_SchemaVersion; }
			set { m_SchemaVersion = value; }
		}

        public int SchemaMinorVersion
        {
            get { return m_SchemaMinorVersion; }
            set { m_SchemaMinorVersion = value; }
        }

		public int ProgramVersion
		{
			get { return m_ProgramVersion; }
			set { m_ProgramVersion = value; }
		}

        public override string ToString()
        {
           // Gives major.minor, e.g. 1.2 for the current constants; ProgramVersion is left out.
           return string.Format("{0}.{1}", SchemaVersion, SchemaMinorVersion);
        }

		private static KBInformation m_Current;
		/// <summary>
		/// Built on first access and reused afterwards.
		/// </summary>
		public static KBInformation Current
		{
			get
			{
				if (m_Current == null)
				{
					m_Current = new KBInformation();
					m_Current.SchemaVersion = Connection.SchemaVersion;
                    m_Current.SchemaMinorVersion = Connection.SchemaMinorVersion;
					m_Current.ProgramVersion = VersionString.Parse(ProductVersionHelper.Info.VersionNumber).Revision;
				}
				return m_Current;
			}
		}

		/// <summary>
		/// Returns null when the file is missing or deserialization throws; Connection treats null
		/// as an incompatible schema.
		/// </summary>
		internal static KBInformation Load(string kbLocation)
		{
			string filename = Path.Combine(kbLocation, k_Filename);
			if (File.Exists(filename))
			{
				try
				{
					return XmlSerializer<KBInformation>.Deserialize(filename);
				}
				catch {}
			}

			return null;
		}

		/// <summary>
		/// Always writes Current, whatever was loaded earlier.
		/// </summary>
		internal static void Save(string kbLocation)
		{
			string filename = Path.Combine(kbLocation, k_Filename);
			XmlSerializer<KBInformation>.Serialize(Current, filename);
		}
	}

}
