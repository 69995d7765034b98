using System;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using UtilityHelper.Common;

namespace UtilityHelper.GXserver
{
	/// <summary>
	/// Configures an installed team server: the folder given (-gxserver) holds its web.config; its file catalogue
	/// (KbCatalog.xml) is read from the folder above.
	/// </summary>
	public class GXserverManager
	{
		private const string STORAGE_CONNECTION = "GXserverStorageEntities";
		private readonly OutputWriter m_writer;
		private readonly string m_location;

		public GXserverManager(OutputWriter writer, string location)
		{
			m_writer = writer;
			m_location = location;
		}

		private string WebConfig
		{
			get { return Path.Combine(m_location, "web.config"); }
		}

		/// <summary>
		/// The catalogue file given is copied where the server reads it; the connection string becomes the
		/// storage's.
		/// </summary>
		public void GXserverSettings(string catalog, string connectionString)
		{
			bool success = false;
			m_writer.StartSection("GXserverSettings");
			try
			{
				if (!string.IsNullOrEmpty(catalog))
				{
					string target = Path.Combine(Path.GetFullPath(Path.Combine(m_location, "..")), "KbCatalog.xml");
					if (!string.Equals(Path.GetFullPath(catalog), target, StringComparison.OrdinalIgnoreCase))
						File.Copy(catalog, target, true);
					m_writer.AddLine(string.Format("Catalog: {0}", target));
				}
				if (!string.IsNullOrEmpty(connectionString))
					SetStorageConnection(connectionString);
				success = true;
			}
			finally
			{
				m_writer.EndSection("GXserverSettings", success);
			}
		}

		public void StorageConfig(string connectionString)
		{
			bool success = false;
			m_writer.StartSection("StorageConfig");
			try
			{
				SetStorageConnection(connectionString);
				success = true;
			}
			finally
			{
				m_writer.EndSection("StorageConfig", success);
			}
		}

		private void SetStorageConnection(string connectionString)
		{
			new SqlConnectionStringBuilder(connectionString);
			XmlDocument doc = new XmlDocument();
			doc.Load(WebConfig);
			XmlElement strings = (XmlElement)doc.SelectSingleNode("/configuration/connectionStrings") ?? (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("connectionStrings"));
			XmlElement add = (XmlElement)strings.SelectSingleNode(string.Format("add[@name='{0}']", STORAGE_CONNECTION));
			if (add == null)
			{
				add = (XmlElement)strings.AppendChild(doc.CreateElement("add"));
				add.SetAttribute("name", STORAGE_CONNECTION);
				add.SetAttribute("providerName", "System.Data.SqlClient");
			}
			add.SetAttribute("connectionString", connectionString);
			doc.Save(WebConfig);
			m_writer.AddLine(string.Format("Storage connection set in {0}", WebConfig));
		}

		/// <summary>
		/// The file given (-wc) becomes the web.config of its folder; the one it replaces is kept as web.config.bak.
		/// </summary>
		public void MoveWebConfig()
		{
			bool success = false;
			m_writer.StartSection("MoveWebConfig");
			try
			{
				string target = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(m_location)), "web.config");
				if (File.Exists(target))
					File.Copy(target, target + ".bak", true);
				File.Copy(m_location, target, true);
				File.Delete(m_location);
				m_writer.AddLine(string.Format("{0} moved to {1}", m_location, target));
				success = true;
			}
			finally
			{
				m_writer.EndSection("MoveWebConfig", success);
			}
		}
	}
}
