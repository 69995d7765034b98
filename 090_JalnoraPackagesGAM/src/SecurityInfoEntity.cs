/*
 * Keeps one record per model of the security library's metadata: its version, the times its API
 * and language files were last updated, a timestamp for each file, option flags and the GAM
 * database version for each environment. GetInstance finds the stored entity by a fixed instance
 * Guid, loads it into a new object, converts older data once and saves if anything changed, or
 * creates and saves a new record when none exists. Each value lives in a named property. Dates are
 * stored as UTC strings, the file list as XML cached in a dictionary, and the database versions as
 * a delimited string. Save stamps the instance version so that converted data is not converted
 * again.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using System.Globalization;
using Jalnora.Common.Helpers;

namespace Jalnora.Packages.GAM
{
	/// <summary>
	/// Entity stored under the fixed s_InstanceGuid, so a model holds at most one of these records
	/// and both GetInstance and Remove find it by that Guid.
	/// </summary>
	[KBEntityDescriptor("SecurityInfoEntity")]
	[Guid("FBD901F8-B19C-4d96-AD76-6E9E3BAF6774")]
	internal sealed class SecurityInfoEntity : Entity, ILibraryInfo
	{
		public enum UpdateSampleOptions
		{
			Never,
			Always,
			Prompt,
		}

		/// <summary>
		/// Fixed Guid under which the record is stored and looked up in the model.
		/// </summary>
		private static Guid s_InstanceGuid = new Guid("3D93421C-75C1-42c9-BE55-755259C54F83");
		/// <summary>
		/// Written by Save into INSTANCE_VERSION; ConversionNeeded treats a stored value below 2 as
		/// the older semicolon-separated file list.
		/// </summary>
		private static int s_InstanceVersion = 2;

		private const string VERSION_PROPERTY_NAME = "LibraryVersion";
		private const string APILASTUPDATE_PROPERTY_NAME = "ApiLastUpdate";
		private const string APIFILES_PROPERTY_NAME = "ApiFiles";
		private const string LANGUAGELASTUPDATE_PROPERTY_NAME = "LanguageLastUpdate";
		private const string INCLUDE_WEB_ADMINISTRATION_PROPERTY_NAME = "IncludeWebAdministration";
		private const string INCLUDE_SD_SAMPLES_PROPERTY_NAME = "IncludeSDSamples";
		private const string GAM_DB_VERSIONS = "GamDbVersions";

		internal const string UPDATE_SAMPLES_OPTION_PROPERTY_NAME = "UpdateSamplesOption";
		private const string INSTANCE_VERSION = "InstanceVersion";

		/// <summary>
		/// Lazily built cache behind ApiFiles, keyed by file name; AddFile writes it back to the
		/// ApiFiles property as XML after each change.
		/// </summary>
		private Dictionary<string, FileInfo> m_ApiFiles = null;

		/// <summary>
		/// Private so that instances come only from GetInstance or Remove, which attach the stored
		/// data through LoadFrom.
		/// </summary>
		private SecurityInfoEntity(KBModel model, string libraryName) : base(model, typeof(SecurityInfoEntity).GUID)
		{
			Name = "Security Library Information";
			Guid = s_InstanceGuid;
			LibraryName = libraryName;
			LoadPropertiesDefinition();
			PropertyValueChanged += new PropertyValueChangedHandler(SecurityInfoEntity_PropertyValueChanged);
		}

		public static SecurityInfoEntity GetInstance(KBModel model)
		{
			SecurityInfoEntity instance = null;
			// Loading into a fresh object rather than using the stored entity directly lets the
			// typed property definitions and the change handler apply before conversion runs.
			Entity currentInstance = model.Objects.GetEntity(s_InstanceGuid);
			if (currentInstance != null)
			{
				instance = new SecurityInfoEntity(model, "GAM");
				LoadFrom(instance, currentInstance);
				if (Jalnora.Packages.GAM.SecurityInfoEntity.ConversionNeeded(instance))
				{
					instance.Save();
				}
			}
			// No stored record was found, so a new one is created and saved at once, which also
			// stamps the current instance version.
			if (instance == null)
			{
				instance = new SecurityInfoEntity(model, "GAM");
				instance.Save();

				instance.Mode = default(Jalnora.Common.Mode);
			}
			return instance;
		}
		/// <summary>
		/// Returns true only when the stored record was found, loaded and deleted; an exception
		/// from LoadFrom or Delete is swallowed and yields false.
		/// </summary>
		public static bool Remove(KBModel model)
		{
			bool bFound = false;
			SecurityInfoEntity instance = null;
			Entity currentInstance = model.Objects.GetEntity(s_InstanceGuid);
			if (currentInstance != null)
			{
				try
				{
					instance = new SecurityInfoEntity(model, "GAM");
					LoadFrom(instance, currentInstance);
					
					instance.Delete();
					bFound = true;
				}
				catch
				{
				}
			}
			return bFound;
		}

		private static bool ConversionNeeded(SecurityInfoEntity instance)
		{
			bool result = false;
			// An instance with no stored version predates versioning, so its update-samples option
			// is forced to Always instead of the Prompt default.
			if (instance.IsPropertyDefault(INSTANCE_VERSION))
			{
				instance.SetPropertyValue(UPDATE_SAMPLES_OPTION_PROPERTY_NAME, UpdateSampleOptions.Always);
				result = true;
			}

			int version = instance.GetPropertyValue<int>(INSTANCE_VERSION);

			// Below version 2 the file list was a plain semicolon-separated string; for example
			// "a.xml;b.xml" becomes a FilesInfo element holding two File elements with no date
			// attribute.
			if (version < 2)
			{
				string apiFiles = instance.GetPropertyValue<string>(APIFILES_PROPERTY_NAME);
				if (!string.IsNullOrEmpty(apiFiles))
				{
					List<FileInfo> fileList = new List<FileInfo>();
					foreach (string file in apiFiles.Split(new char[] { ';' }))
					{
						fileList.Add(FileInfo.Create(file));
					}
					instance.SetPropertyValue(APIFILES_PROPERTY_NAME, FileInfoToXml(fileList));
					result = true;
				}
			}
			return result;
		}

		private string LibraryName { get; set; }

		/// <summary>
		/// The first read parses the stored XML; later reads return the same dictionary, so edits
		/// made through AddFile persist in memory until the property is rewritten.
		/// </summary>
		private Dictionary<string, FileInfo> ApiFiles
		{
			get
			{
				if (m_ApiFiles == null)
				{
					m_ApiFiles = new Dictionary<string, FileInfo>();
					LoadFileInfoFromXml(m_ApiFiles, GetPropertyValue<string>(APIFILES_PROPERTY_NAME));
				}

				return m_ApiFiles;
			}
		}

		/// <summary>
		/// Static, so AddDefinitions runs only in the first instance constructed in the process.
		/// </summary>
		private static bool PropertiesDefinitionsLoaded { get; set; }
		private void LoadPropertiesDefinition()
		{
			if (!PropertiesDefinitionsLoaded)
			{
				AddDefinitions(new PropDefinition[] {
						new PropDefinition(VERSION_PROPERTY_NAME, typeof(string)),
						new PropDefinition(APILASTUPDATE_PROPERTY_NAME, typeof(string)),
						new PropDefinition(APIFILES_PROPERTY_NAME, typeof(string)),
						new PropDefinition(LANGUAGELASTUPDATE_PROPERTY_NAME, typeof(string)),
						new PropDefinition(INCLUDE_WEB_ADMINISTRATION_PROPERTY_NAME, typeof(bool), null, null, true), //New libraries contain WA. Exported libraries will have this property value serialized.
						new PropDefinition(INCLUDE_SD_SAMPLES_PROPERTY_NAME, typeof(bool)),
                        new PropDefinition(INSTANCE_VERSION, typeof(int)),
                        new PropDefinition(GAM_DB_VERSIONS, typeof(string))
				});

				PropDefinition propDef = new PropDefinition(UPDATE_SAMPLES_OPTION_PROPERTY_NAME, typeof(UpdateSampleOptions));
				// Prompt is the default for instances that never set the option; ConversionNeeded
				// replaces it with Always for pre-versioned data.
				propDef.DefaultValue = UpdateSampleOptions.Prompt;
				AddDefinition(propDef);
				PropertiesDefinitionsLoaded = true;
			}
		}
		
		void SecurityInfoEntity_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			// Any reported change marks the entity dirty so that a later save persists it.
			if (e.OldValue != e.Value)
				Dirty = true;
		}

		#region Private Methods

		private void SetStringPropertyValueFromDatetime(string propName, DateTime value)
		{
			// Stores the time as UTC in the invariant universal sortable pattern, for example
			// "2020-01-02 03:04:05Z".
			SetPropertyValue(propName, value.ToUniversalTime().ToString(new DateTimeFormatInfo().UniversalSortableDateTimePattern, System.Globalization.DateTimeFormatInfo.InvariantInfo));
		}

		private DateTime GetStringPropertyValueToDatetime(string propName)
		{
			DateTime result = DateTime.MinValue;
			// If the stored text is missing or unparsable, TryParse leaves result at
			// DateTime.MinValue, which callers treat as never updated.
			DateTime.TryParse(GetPropertyValue<string>(propName), DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out result);
			return result;
		}
		
		#endregion

		#region ILibraryInfo Implementation

		public DateTime LastSaved
		{
			get
			{
				DateTime lastSaved;
				// Reads the same model entity date slot that Save writes with the current UTC
				// time.
				LoadModelEntityDate(301, 0, out lastSaved);
				return lastSaved;
			}
		}

		public override void Save()
		{
			// Stamping the version before base.Save means the next GetInstance skips the
			// conversion steps.
			SetPropertyValue(INSTANCE_VERSION, s_InstanceVersion);
			base.Save();
			SaveModelEntityDate(301, 0, DateTime.UtcNow);
		}

		public string Version
		{
			get { return GetPropertyValue<string>(VERSION_PROPERTY_NAME); }
			set { SetPropertyValue(VERSION_PROPERTY_NAME, value); }
		}

		internal bool IncludeWebAdministrator
		{
			get { return GetPropertyValue<bool>(INCLUDE_WEB_ADMINISTRATION_PROPERTY_NAME); }
			set { SetPropertyValue(INCLUDE_WEB_ADMINISTRATION_PROPERTY_NAME, value); }
		}

		internal bool IncludeSDSamples
		{
			get { return GetPropertyValue<bool>(INCLUDE_SD_SAMPLES_PROPERTY_NAME); }
			set { SetPropertyValue(INCLUDE_SD_SAMPLES_PROPERTY_NAME, value); }
		}

		internal UpdateSampleOptions UpdateSamples
		{
			get { return GetPropertyValue<UpdateSampleOptions>(UPDATE_SAMPLES_OPTION_PROPERTY_NAME); }
			set { SetPropertyValue(UPDATE_SAMPLES_OPTION_PROPERTY_NAME, value); }
		}

		internal Dictionary<string, string> GamDbVersionsByEnvironments
		{
			// Parsed anew from the stored string on every read, so changes to the returned
			// dictionary are kept only when assigned back through the private setter.
			get { return DeserializeGamVersions(GetPropertyValue<string>(GAM_DB_VERSIONS)); }
			private set { SetPropertyValue(GAM_DB_VERSIONS, SerializeGamVersions(value)); }
		}

		/// <summary>
		/// Transforms the Dictionary of [key, value] pairs to a string using the following syntax: key0:value0;key1:value1;key2:value2;key3:value3;
		/// </summary>
		private string SerializeGamVersions(Dictionary<string, string> value)
		{
			string result = string.Empty;
			if ((value != null) && (value.Keys.Count > 0))
			{
				foreach (KeyValuePair<string, string> element in value)
				{
					// Each pair is appended as key:value followed by a semicolon, for example
					// {"dev":"3"} gives "dev:3;" before the trailing semicolon is trimmed.
					result += string.Format("{0}:{1};", element.Key, element.Value);
				}
			}

			// We need to remove the last element ";".
			result = result.Substring(0, result.Length - 1);

			return result;
		}

		/// <summary>
		/// Transforms a string using the syntax key0:value0;key1:value1;key2:value2;key3:value3 to a Dictionary  of [key, value] pairs.
		/// </summary>
		private Dictionary<string, string> DeserializeGamVersions(string value)
		{
			Dictionary<string, string> result = new Dictionary<string, string>();

			if (!string.IsNullOrEmpty(value))
			{
				char[] splittedChar = new char[] { ';' };
				char[] keyValueSplitChar = new char[] { ':' };

				// Get array of string pairs ex: {key0:value0, key1:value1...keyn:valuen}
				string[] valuesPairs = value.Split(splittedChar);

				if (valuesPairs != null)
				{
					foreach (string valuePair in valuesPairs)
					{
						if (!string.IsNullOrEmpty(valuePair))
						{
							// Pairs that do not split into exactly two parts, such as "dev" or
							// "a:b:c", are skipped; a repeated key makes Add throw.
							string[] arrayValues = valuePair.Split(keyValueSplitChar);

							if ((arrayValues != null) && (arrayValues.Length == 2))
							{
								string keyValue = arrayValues[0];
								string versionValue = arrayValues[1];

								result.Add(keyValue, versionValue);
							}
						}
					}
				}
			}

			return result;
		}
		internal void AddGamVersionByEnvironment(string envIdentifier, string gamVersion)
		{
			// Read-modify-write: the stored string is parsed, the entry is inserted or replaced,
			// and the whole string is serialized back.
			Dictionary<string, string> gamVersionsByEnvironment = GamDbVersionsByEnvironments;
			if (gamVersionsByEnvironment.ContainsKey(envIdentifier))
			{
				gamVersionsByEnvironment[envIdentifier] = gamVersion;
			}
			else
			{
				gamVersionsByEnvironment.Add(envIdentifier, gamVersion);
			}
			GamDbVersionsByEnvironments = gamVersionsByEnvironment;
			Dirty = true;
		}

		internal void ClearGamDbVersionsByEnvironmentsInfo()
		{
			// Stores an empty string, which the getter turns into an empty dictionary.
			SetPropertyValue(GAM_DB_VERSIONS, string.Empty);
		}

		#endregion

		#region IApiInfo Members

		string ILibraryInfo.Name
		{
			get { return LibraryName; }
		}
		public DateTime ApiLastUpdate
		{
			get { return GetStringPropertyValueToDatetime(APILASTUPDATE_PROPERTY_NAME); }
			set { SetStringPropertyValueFromDatetime(APILASTUPDATE_PROPERTY_NAME, value); }
		}
		public DateTime LanguageLastUpdate
		{
			get { return GetStringPropertyValueToDatetime(LANGUAGELASTUPDATE_PROPERTY_NAME); }
			set { SetStringPropertyValueFromDatetime(LANGUAGELASTUPDATE_PROPERTY_NAME, value); }
		}
		public DateTime GetLastFileTimestamp(string filePath)
		{
			// Keys are lower-cased when added, so lookups lower-case the path too; an unknown path
			// returns DateTime.MinValue.
			if (ApiFiles.ContainsKey(filePath.ToLower()))
			{
				return ApiFiles[filePath.ToLower()].LastUpdated;
			}
			return DateTime.MinValue;
		}
		public void SetLastFileTimestamp(string filePath, DateTime dt)
		{
			// Keeps ApiLastUpdate one second past the newest file time it has seen; an older dt
			// leaves it unchanged.
			if (dt > ApiLastUpdate)
				ApiLastUpdate = dt.AddSeconds(1);
			AddFile(filePath, dt);
		}

		private void AddFile(string file, DateTime dt)
		{
			// Paths are lower-cased so that the same file in different casing maps to one entry.
			file = file.ToLower();
			if (!ApiFiles.ContainsKey(file))
				ApiFiles[file] = FileInfo.Create(file, dt.AddSeconds(1));
			else
				ApiFiles[file].LastUpdated = dt.AddSeconds(1);

			SetPropertyValue(APIFILES_PROPERTY_NAME, FileInfoToXml(ApiFiles.Values));
		}

		private static string FileInfoToXml(ICollection<FileInfo> list)
		{
			string fileinfo;
			using (StringWriter writer = new StringWriter())
			{
				using (XmlTextWriter xTextWriter = new XmlTextWriter(writer))
				{
					xTextWriter.WriteStartElement("FilesInfo");
					foreach (FileInfo file in list)
					{
						xTextWriter.WriteStartElement("File");
						xTextWriter.WriteAttributeString("name", file.Name);
						// A MinValue time means unknown, so the date attribute is omitted and
						// LoadFileInfoFromXml restores MinValue.
						if (file.LastUpdated != DateTime.MinValue)
							xTextWriter.WriteAttributeString("date", file.LastUpdated.ToUniversalTime().ToString(new DateTimeFormatInfo().UniversalSortableDateTimePattern, System.Globalization.DateTimeFormatInfo.InvariantInfo));
						xTextWriter.WriteEndElement();
					}
					xTextWriter.WriteEndElement();
				}
                fileinfo = writer.ToString();
			}
			return fileinfo;
		}

		private void LoadFileInfoFromXml(IDictionary<string, FileInfo> apiFiles, string xml)
		{
			if (string.IsNullOrEmpty(xml))
				return;

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);

			XPathNavigator nav = doc.CreateNavigator();

			foreach (XPathNavigator navFile in nav.Select("FilesInfo/File"))
			{
				string name = navFile.GetAttribute("name", "");
				string dt = navFile.GetAttribute("date", "");
				DateTime date;
				// A missing or unparsable date attribute produces an entry with DateTime.MinValue;
				// a repeated name overwrites the earlier entry.
				if (!string.IsNullOrEmpty(dt) && DateTime.TryParse(dt, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date))
					apiFiles[name] = FileInfo.Create(name, date);
				else
					apiFiles[name] = FileInfo.Create(name);
			}
		}
		#endregion

		class FileInfo
		{
			public string Name { get; set; }
			public DateTime LastUpdated { get; set; }

			private FileInfo()
			{
			}
			public static FileInfo Create(string fileName)
			{
				return Create(fileName, DateTime.MinValue);
			}
			public static FileInfo Create(string fileName, DateTime fileLastUpdated)
			{
				return new FileInfo()
				{
					Name = fileName,
					LastUpdated = fileLastUpdated
				};
			}
		}
	}
}
