/*
 * Keeps per-user property grid settings (which categories are collapsed, a filter string and the
 * display mode) in an XML file under the user's app data folder. The Config property loads that
 * file on first access and falls back to defaults when the file is missing or unreadable.
 * SetCollapsed and the Filter and Mode setters each rewrite the whole file right away.
 * CollapsingData writes and reads its own XML, and load or save errors are logged rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using System.Globalization;
using System.Drawing.Design;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Exceptions;

namespace Jalnora.FrameworkDE.Controls
{
	public class CollapsingManager
	{
		private string m_configFile = PathHelper.UserAppDataPath + "\\PropertyGridConfig.xml";
		private PropertyGridConfig m_config;

		/// <summary>
		/// Load assigns m_config through this setter, so after the first get it is non-null whether
		/// the file was read or defaults were used.
		/// </summary>
		private PropertyGridConfig Config
		{
			get
			{
				if (m_config == null)
				{
					this.Load();
				}
				return m_config;
			}
			set { m_config = value; }
		}

		/// <summary>
		/// An unknown category is stored as expanded and saved, so the first query for each new
		/// category writes the file.
		/// </summary>
		public bool IsCollapsed(string category)
		{
			if (Config.Data.ContainsKey(category))
				return Config.Data[category];
			//by default, the category would not be collapsed
			SetCollapsed(category, false);
			return false;
		}

		public void SetCollapsed(string category, bool collapsed)
		{
			if (Config.Data.ContainsKey(category))
				Config.Data[category] = collapsed;
			else
				Config.Data.Add(category, collapsed);
			Save();
		}

		public string Filter
		{
			get
			{
				return Config.Filter;
			}
			set
			{
				Config.Filter = value;
				Save();
			}
		}

		public DisplayMode Mode
		{
			get
			{
				return Config.Mode;
			}
			set
			{
				Config.Mode = value;
				Save();
			}
		}

		/// <summary>
		/// File.Create truncates any existing file. A failure is logged, and the in-memory settings
		/// stay as they are.
		/// </summary>
		private void Save()
		{
			Stream s = null;

			try
			{
				XmlSerializer xmlWriter = new XmlSerializer(typeof(PropertyGridConfig));
				s = File.Create(m_configFile);
				xmlWriter.Serialize(s, Config);
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
			finally
			{
				if (s != null)
					s.Close();
			}
		}

		private void Load()
		{
			Stream s = null;
			// A missing file gives the same defaults as a failed read, but nothing is logged.
			if (!File.Exists(m_configFile))
			{
				Config = new PropertyGridConfig();
				Config.Data = new CollapsingData();
				Config.Filter = string.Empty;
				Config.Mode = DisplayMode.Categoryzed;
				return;
			}
			try
			{
				XmlSerializer xmlReader = new XmlSerializer(typeof(PropertyGridConfig));
				s = File.OpenRead(m_configFile);
				Config = xmlReader.Deserialize(s) as PropertyGridConfig;
				// Throwing here sends a null result to the catch block, which resets everything to
				// defaults.
				if (Config == null)
					throw new FileNotFoundException();
			}
			catch (Exception ex)
			{
				Config = new PropertyGridConfig();
				Config.Data = new CollapsingData();
				Config.Filter = string.Empty;
				Config.Mode = DisplayMode.Categoryzed;
				ExceptionManager.LogException(ex);
			}
			finally
			{
				if (s != null)
					s.Close();
			}
		}

		public enum DisplayMode
		{
			Alphabetical = 0,
			Categoryzed = 1
		}

		[XmlRoot("PropertyGridConfig")]
		public class PropertyGridConfig
		{
			public DisplayMode Mode;

			[XmlElement("Filter")]
			public string Filter;

			public CollapsingData Data;
		}

		public class CollapsingData : Dictionary<string, bool>, IXmlSerializable
		{
			public XmlSchema GetSchema()
			{
				return null;
			}

			public void ReadXml(XmlReader r)
			{
				// Read steps past the start of the element the serializer opened for Data.
				// ReadStartElement then skips any whitespace to reach PropertyGridCollapsing.
				r.Read();
				r.ReadStartElement("PropertyGridCollapsing");

				while (r.NodeType != XmlNodeType.EndElement)
				{
					r.ReadStartElement("Category");
					string category = r.ReadElementString("Name");
					// WriteXml stores bool.ToString values such as "True", so the case-insensitive
					// compare reads them back correctly; any other text becomes false.
					bool collapsed = r.ReadElementContentAsString("Collapsed", "").ToLower(CultureInfo.InvariantCulture) == "true";

					// A repeated Name makes Add throw, and Load then replaces all settings with
					// defaults.
					this.Add(category, collapsed);
					r.ReadEndElement();
					// MoveToContent skips whitespace so the loop condition sees either the next
					// Category or the closing PropertyGridCollapsing tag.
					r.MoveToContent();

				}
				r.ReadEndElement();
			}

			public void WriteXml(XmlWriter w)
			{
				w.WriteStartElement("PropertyGridCollapsing");
				foreach (string category in this.Keys)
				{
					w.WriteStartElement("Category");
					w.WriteElementString("Name", category);
					w.WriteElementString("Collapsed", this[category].ToString());
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}
	}
}
