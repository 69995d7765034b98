/*
 * Writes a SQL Server connection's database, server, user and password into the datastores section
 * of gam.client.exe.config in a given folder. ConfigureGAM parses the connection string, loads the
 * XML document or starts a new one, upserts four add elements through SetValue, and saves.
 * StartSection and EndSection on the shared OutputWriter bracket the whole run.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using UtilityHelper.Common;

namespace UtilityHelper.GAM
{
	/// <summary>
	/// Points the team server's access manager (its gam.client.exe.config, datastores section) at the database
	/// of a connection string (-GAM -gxserver -conn).
	/// </summary>
	public class GAMManager
	{
		private readonly OutputWriter m_writer;
		private readonly string m_location;

		public GAMManager(OutputWriter writer, string location)
		{
			m_writer = writer;
			m_location = location;
		}

		public void ConfigureGAM(string connectionString)
		{
			bool success = false;
			m_writer.StartSection("ConfigureGAM");
			try
			{
				// A malformed connection string throws here, before the file is read or written;
				// keys the string lacks come back as empty strings.
				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
				string file = Path.Combine(m_location, "gam.client.exe.config");
				XmlDocument doc = new XmlDocument();
				if (File.Exists(file))
					doc.Load(file);
				else
					doc.AppendChild(doc.CreateElement("configuration"));
				// Reuses the first existing section, or appends a new one under the root element.
				XmlElement datastores = (XmlElement)doc.SelectSingleNode("/configuration/datastores") ?? (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("datastores"));
				SetValue(datastores, "Connection-Default-DB", builder.InitialCatalog);
				SetValue(datastores, "Connection-Default-Datasource", builder.DataSource);
				SetValue(datastores, "Connection-Default-User", builder.UserID);
				SetValue(datastores, "Connection-Default-Password", builder.Password);
				doc.Save(file);
				m_writer.AddLine(string.Format("GAM database '{0}' set in {1}", builder.InitialCatalog, file));
				success = true;
			}
			finally
			{
				// Runs on both success and failure, so the section is always closed; success stays
				// false if any step threw.
				m_writer.EndSection("ConfigureGAM", success);
			}
		}

		private static void SetValue(XmlElement datastores, string key, string value)
		{
			// Only the first add element with this key is updated, and a new one is appended when
			// none exists. For example, key Connection-Default-DB with value Sales gives an add
			// element carrying both as attributes.
			XmlElement add = (XmlElement)datastores.SelectSingleNode(string.Format("add[@key='{0}']", key));
			if (add == null)
			{
				add = (XmlElement)datastores.AppendChild(datastores.OwnerDocument.CreateElement("add"));
				add.SetAttribute("key", key);
			}
			add.SetAttribute("value", value);
		}
	}
}
