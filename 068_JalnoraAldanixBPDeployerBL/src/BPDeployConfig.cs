/*
 * Holds the settings for a deployment run, which are flags, paths and a nested database connection
 * config, and saves them to or loads them from indented UTF-8 XML through a dedicated serializer.
 * A copy constructor duplicates a config, giving the copy its own connection object.
 * SetNullStringValues fills in only the reference fields still null here from a second config, and
 * merges the connection settings the same way.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Jalnora.Aldanix.Utils;

namespace Jalnora.Aldanix.BPDeployer.BL
{
	public sealed class BPDeployConfig
	{
		String					m_WorkingDirectory;
		Boolean				m_NoNewVersion;
		Boolean				m_OnlyReorg;
		Boolean				m_NoAsk;
		Boolean				m_NoGui;
		String					m_ExportPath;
		String					m_MetadataDirectory;
		Boolean				m_ForceCreateDB;
		Boolean				m_NoReorg;
		String					m_CurrentWFRuntimeVersion;
		String					m_ClassPath;
		String					m_InterpreterPath;
		/// <summary>
		/// Set here so a default-constructed config never starts with a null connection. The setter
		/// can still store null, and SetNullStringValues repairs that.
		/// </summary>
		DBConnectionConfig	m_ConnectionConfig = new DBConnectionConfig();

		public BPDeployConfig()
		{
		}

		/// <summary>
		/// Throws NullReferenceException when config is null. Strings are shared by reference,
		/// which is harmless because strings are immutable. The connection config is built as a new
		/// instance, so the two configs never share one connection object.
		/// </summary>
		public BPDeployConfig(BPDeployConfig config)
		{
			this.WorkingDirectory = config.WorkingDirectory;
			this.NoNewVersion = config.NoNewVersion;
			this.OnlyReorg = config.OnlyReorg;
			this.NoAsk = config.NoAsk;
			this.NoGui = config.NoGui;
			this.ExportPath = config.ExportPath;
			this.MetadataDirectory = config.MetadataDirectory;
			this.ForceCreateDB = config.ForceCreateDB;
			this.NoReorg = config.NoReorg;
			this.CurrentWFRuntimeVersion = config.CurrentWFRuntimeVersion;
			this.Classpath = config.Classpath;
			this.InterpreterPath = config.InterpreterPath;
			this.ConnectionConfig = new DBConnectionConfig(config.ConnectionConfig);
		}

		public String WorkingDirectory
		{
			get
			{
				return m_WorkingDirectory;
			}
			set
			{
				m_WorkingDirectory = value;
			}
		}

		public Boolean NoNewVersion
		{
			get
			{
				return m_NoNewVersion;
			}
			set
			{
				m_NoNewVersion = value;
			}
		}

		public Boolean OnlyReorg
		{
			get
			{
				return m_OnlyReorg;
			}
			set
			{
				m_OnlyReorg = value;
			}
		}

		public Boolean NoAsk
		{
			get
			{
				return m_NoAsk;
			}
			set
			{
				m_NoAsk = value;
			}
		}

		public Boolean NoGui
		{
			get
			{
				return m_NoGui;
			}
			set
			{
				m_NoGui = value;
			}
		}

		public String ExportPath
		{
			get
			{
				return m_ExportPath;
			}
			set
			{
				m_ExportPath = value;
			}
		}

		public String MetadataDirectory
		{
			get
			{
				return m_MetadataDirectory;
			}
			set
			{
				m_MetadataDirectory = value;
			}
		}

		public Boolean ForceCreateDB
		{
			get
			{
				return m_ForceCreateDB;
			}
			set
			{
				m_ForceCreateDB = value;
			}
		}

		public Boolean NoReorg
		{
			get
			{
				return m_NoReorg;
			}
			set
			{
				m_NoReorg = value;
			}
		}

		public String CurrentWFRuntimeVersion
		{
			get
			{
				return m_CurrentWFRuntimeVersion;
			}
			set
			{
				m_CurrentWFRuntimeVersion = value;
			}
		}

		public String Classpath
		{
			get
			{
				return m_ClassPath;
			}
			set
			{
				m_ClassPath = value;
			}
		}

		public String InterpreterPath
		{
			get
			{
				return m_InterpreterPath;
			}
			set
			{
				m_InterpreterPath = value;
			}
		}

		public DBConnectionConfig ConnectionConfig
		{
			get
			{
				return m_ConnectionConfig;
			}
			set
			{
				m_ConnectionConfig = value;
			}
		}

		/// <summary>
		/// Creates or overwrites the file at xmlFilePath. The using block disposes the writer,
		/// which flushes and closes the file even if Serialize throws.
		/// </summary>
		static public void SerializeToXml(BPDeployConfig config, String xmlFilePath)
		{
			BPDeployConfigSerializer serializer = new BPDeployConfigSerializer();
			using (System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter(xmlFilePath, Encoding.UTF8))
			{
				xtw.Formatting = System.Xml.Formatting.Indented;
				xtw.Indentation = 3;
				serializer.Serialize(xtw, config);
			}
		}

		static public BPDeployConfig DeserializeFromXml(string xmlFilePath)
		{
			BPDeployConfig config = new BPDeployConfig();

			BPDeployConfigSerializer serializer = new BPDeployConfigSerializer();
			using (System.Xml.XmlTextReader xtr = new System.Xml.XmlTextReader(xmlFilePath))
			{
				// A null resolver stops the reader from fetching any external DTD or entity that
				// the file references.
				xtr.XmlResolver = null;
				config = (BPDeployConfig) serializer.Deserialize(xtr);
			}

			return config;
		}

		/// <summary>
		/// Fills this config's unset values from other and leaves values already set untouched.
		/// Example: if ExportPath is null here and "out" in other, it becomes "out". NoAsk stays
		/// false even when other has true, because a boxed Boolean is never null. other must not be
		/// null, or GetValue and the ConnectionConfig access throw.
		/// </summary>
		public void SetNullStringValues(BPDeployConfig other)
		{
			FieldInfo[] fields = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (FieldInfo field in fields)
			{
				// The connection config is merged value by value through its own
				// SetNullStringValues instead of being replaced whole, so the values already set
				// inside it survive. If it is missing here, it is created first.
				if (field.FieldType.Equals(typeof(DBConnectionConfig)))
				{
					if (this.m_ConnectionConfig == null)
						this.m_ConnectionConfig = new DBConnectionConfig();

					if (other.ConnectionConfig != null)
						this.m_ConnectionConfig.SetNullStringValues(other.ConnectionConfig);
				}
				else if (field.GetValue(this) == null)
				{
					field.SetValue(this, field.GetValue(other));
				}
			}
		}
	}
}
