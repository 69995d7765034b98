/*
 * Maps GXPublic version ids to descriptions deserialized from an XML resource embedded in this
 * assembly. The first call to GetVersion loads the list and caches it in a static field, and later
 * calls search that cached list linearly by Id. GXPublicVersions, GXPublicVersion and
 * GXPublicSpecifierVersion are plain property bags shaped for XmlSerializer, and each version
 * lists specifier entries identified by ProgId.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Reflection;
using System.IO;
using log4net;

namespace GXKnowledgeBase.GXPublic
{
	internal sealed class GXPublicVersionManager
	{
		private static readonly ILog log = LogManager.GetLogger ( MethodBase.GetCurrentMethod().DeclaringType );

		private const String k_Filename = "GXPublicVersions.xml";
		/// <summary>
		/// The resource name is the namespace plus the file name,
		/// "GXKnowledgeBase.GXPublic.GXPublicVersions.xml", so the XML must be embedded under that
		/// name.
		/// </summary>
		private static readonly String k_Resource = typeof(GXPublicVersionManager).Namespace + "." + k_Filename;

		private static GXPublicVersions m_Versions;

		// no public constructor
		private GXPublicVersionManager ()
		{ }

		public static GXPublicVersion GetVersion (Int32 versionId)
		{
			if (m_Versions == null)
				LoadVersionDescriptor ();
			// Returns the first entry whose Id matches, so a duplicate id later in the file is
			// never reached.
			foreach (GXPublicVersion version in m_Versions.Versions)
				if (version.Id == versionId)
					return version;
			// An id missing from the resource raises KnowledgeBaseException instead of returning
			// null.
			throw new KnowledgeBaseException ( String.Format ("Unknown or unsupported GXPublic version ({0}). Not found in version file.", versionId) );
		}

		private static void LoadVersionDescriptor ()
		{
			XmlSerializer serializer = new XmlSerializer ( typeof (GXPublicVersions) );
			log.Debug ( "Reading internal GXPublic Version Info because file was not found on disk." );
			Stream serializationStream = Assembly.GetExecutingAssembly().GetManifestResourceStream ( k_Resource );
			XmlTextReader reader = new XmlTextReader ( serializationStream );
			// The deserialized list replaces the null cache, so the resource is read only on the
			// first call.
			m_Versions = (GXPublicVersions)serializer.Deserialize ( reader );
			reader.Close ();
		}
	}

	public class GXPublicVersions
	{
		public GXPublicVersion[] Versions
		{
			get { return m_Versions; }
			set { m_Versions = value; }
		}
		/// <summary>
		/// Starts as an empty array, so a document with no versions makes every lookup throw the
		/// unknown-version error rather than a NullReferenceException.
		/// </summary>
		private GXPublicVersion[] m_Versions = new GXPublicVersion[0];
	}

	public sealed class GXPublicVersion
	{
		/// <summary>
		/// The version ids that mean no version (a command then names none).
		/// </summary>
		public enum Versions
		{
			UNDEFINED
		}

		private Int32 m_Id;
		private Int32 m_DefaultSpecifier;

		public Int32 Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		public String Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		private String m_Name = "";

		public Int32 DefaultSpecifier
		{
			get { return m_DefaultSpecifier; }
			set { m_DefaultSpecifier = value; }
		}

		public GXPublicSpecifierVersion[] Specifiers
		{
			get { return m_Specifiers; }
			set { m_Specifiers = value; }
		}
		/// <summary>
		/// Starts empty, so a version with no specifiers in the XML makes GetSpecifier and
		/// AvailableSpecifiers loop over nothing.
		/// </summary>
		private GXPublicSpecifierVersion[] m_Specifiers = new GXPublicSpecifierVersion[0];

		/// <summary>
		/// Linear search by id. Unlike GetVersion, it returns null when no specifier matches.
		/// </summary>
		internal GXPublicSpecifierVersion GetSpecifier (Int32 id)
		{
			foreach (GXPublicSpecifierVersion specifier in Specifiers)
				if (specifier.Id == id)
					return specifier;
			
			return null;
		}

		/// <summary>
		/// Excluded from XML serialization because it is computed, not stored.
		/// </summary>
		[XmlIgnore()]
		public System.Collections.ArrayList AvailableSpecifiers
		{
			get
			{
				// A new list is built on every read. It keeps only specifiers whose ProgId is
				// registered on this machine, so the result depends on installed COM components.
				System.Collections.ArrayList list = new System.Collections.ArrayList ();
				foreach (GXPublicSpecifierVersion specifier in Specifiers)
					if (Type.GetTypeFromProgID (specifier.ProgId) != null)
						list.Add ( specifier );
				return list;
			}
		}
	}

	public sealed class GXPublicSpecifierVersion
	{
		public override string ToString()
		{
			return Name;
		}

		private Int32 m_Id;
		
		public Int32 Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		public String Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		private String m_Name = "";

		public String ProgId
		{
			get { return m_ProgId; }
			set { m_ProgId = value; }
		}
		private String m_ProgId = "";
	}
}
