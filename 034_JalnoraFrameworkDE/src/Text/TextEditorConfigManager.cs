using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Extensions;
using Jalnora.Common.Helpers.IO;
using System.Xml;
using System.Text;

namespace Jalnora.FrameworkDE.Text
{
	public abstract class TextEditorConfigManager
	{
		/// <summary>
		/// Cache of loaded configurations keyed by configuration name; an entry, once added, is
		/// returned from then on, so later edits to the file are not reread.
		/// </summary>
		private static Dictionary<string, ILanguageConfig> m_TextEditorConfigs;

		static TextEditorConfigManager()
		{
			m_TextEditorConfigs = new Dictionary<string, ILanguageConfig>();
		}

		/// <summary>
		/// Gets the name of the text editor configuration (partType's alias)
		/// </summary>
		/// <param name="partType">KB Object (Type of Part)</param>
		public static string GetConfigName(Guid partType)
		{
			return PackageManager.Manager.GetKBObjectPartDescriptor(partType).Name;
		}

		/// <summary>
		/// Loads a General configuration (not belinging to any KB Object Type)
		/// </summary>
		/// <returns>ILanguageConfig</returns>
		public static ILanguageConfig LoadGeneralConfiguration()
		{
			return LoadConfiguration(TextEditorConfig.GeneralConfigName, new GeneralConfigInitializer());
		}

		/// <summary>
		/// Loads a KB Object Type-relative configuration
		/// </summary>
		/// <param name="partType">KB Object (Type of Part)</param>
		/// <param name="configInitializer">Configuration initializer</param>
		/// <returns>ILanguageConfig</returns>
		public static ILanguageConfig LoadConfiguration(Guid partType, ILanguageConfigInitializer configInitializer)
		{
			return LoadConfiguration(GetConfigName(partType), configInitializer);
		}

		/// <summary>
		/// Loads a configuration
		/// </summary>
		/// <param name="configName">Configuration name</param>
		/// <param name="configInitializer">Configuration initializer</param>
		/// <returns>ILanguageConfig</returns>
		public static ILanguageConfig LoadConfiguration(string configName, ILanguageConfigInitializer configInitializer)
		{
			// Only the first request for a name touches disk; every path below stores an entry, so
			// the lookup on return always succeeds.
			if (!m_TextEditorConfigs.ContainsKey(configName))
			{
				// For a configuration named "Sql" the file is TextEditorConfig_Sql.xml in the user
				// application data folder; SaveConfiguration builds the same path.
				string config = Path.Combine(PathHelper.UserAppDataPath, string.Format("TextEditorConfig_{0}.xml", configName));
				if (File.Exists(config))
				{
					try
					{
						// The entry is stored before reading so ReadXml fills a config already
						// holding the initializer's defaults.
						m_TextEditorConfigs[configName] = new TextEditorConfig(configName, true, configInitializer);
						// DTD processing is prohibited, so a file declaring a DTD fails to load
						// and falls into the catch below.
						using (XmlReader xr = new XmlTextReader(config) { DtdProcessing = DtdProcessing.Prohibit }) 
						{
							// Advances to the first node before handing the reader to ReadXml.
							xr.Read();
							(m_TextEditorConfigs[configName] as IXmlSerializable).ReadXml(xr);
							xr.Close();
						}
					}
					catch (Exception e)
					{
						// A corrupt or unreadable file is only logged, and the partly read entry
						// is replaced with fresh defaults, so loading never throws here.
						ExceptionManager.LogException("Error loading text editor configuration.", e);
						m_TextEditorConfigs[configName] = new TextEditorConfig(configName, true, configInitializer);;
					}
				}
				else 
				{
					m_TextEditorConfigs[configName] = new TextEditorConfig(configName, true, configInitializer);;
				}
			}

			return m_TextEditorConfigs[configName];
		}

		/// <summary>
		/// Saves a given configuration
		/// </summary>
		/// <param name="config">Config to be saved</param>
		public static void SaveConfiguration(ILanguageConfig config)
		{
			// Existing file is overwritten; UTF8Encoding(false) writes no byte order mark.
			string configFile = Path.Combine(PathHelper.UserAppDataPath, string.Format("TextEditorConfig_{0}.xml", config.ConfigName));
			try
			{
				using (XmlWriter xw = new XmlTextWriter(configFile, new UTF8Encoding(false))) 
				{
					// WriteXml writes only the content, so the file's root element is written here.
					xw.WriteStartElement("TextEditorConfig");
					(config as IXmlSerializable).WriteXml(xw);
					xw.WriteEndElement();
					xw.Close();
				}
			}
			catch (Exception e)
			{
				// Unlike loading, a save failure goes to HandleException rather than only being
				// logged.
				ExceptionManager.HandleException(e);
			}
		}
	}
}
