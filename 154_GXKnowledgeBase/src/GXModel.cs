/*
 * Model object of the knowledge base, holding its type, path, root folder and environments. It
 * reads settings both from the knowledge base model lookup and from MODEL.INI in the knowledge
 * base folder. Environments and model properties load lazily and are cached, and SetProperty
 * writes through and drops the cached entry so the next GetProperty reloads it. Each INI helper
 * opens MODEL.INI afresh, picks the sections whose names fit a per-model pattern, and merges their
 * keys into a dictionary, with later sections overwriting earlier keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;

namespace GXKnowledgeBase
{
	public sealed class GXModel : GXObject
	{
		#region ModelType Enumerator
		public enum ModelType
		{
			Design = 0,
			Prototype,
			Production,
			Backup,
		};
		#endregion

		// Members
		private string m_ModelPath = "";
		ModelType m_Type;
		GXModelEnvironmentList m_Environments;
		private readonly GXFolder m_RootFolder;
		private bool m_defaultGenChanged;
		private int m_defaultGen;

		/// <summary>
		/// This constructor is for internal use only!
		/// </summary>
		internal GXModel(int id, string name) : base(0, GXClass.Model, id, name)
		{
			// The root folder uses this model's Id as its model, 0 as its folder id and the
			// model's name.
			m_RootFolder = (GXFolder)ObjectFactory.CreateObject(Id, GXClass.Folder, 0, Name);
		}

		#region Properties

		/// <summary>
		/// For internal use only. Do not rely on this method.
		/// </summary>
		internal static ModelType[] AllTypes
		{
			get
			{
				return new ModelType[] {ModelType.Design, ModelType.Prototype, ModelType.Production, ModelType.Backup};
			}
		}

		/// <summary>
		/// Model's root folder.
		/// </summary>
		public override GXFolder Folder
		{
			get
			{
				return m_RootFolder;
			}
		}

		public string ModelPath
		{
			get
			{
				return m_ModelPath;
			}
			set
			{
				m_ModelPath = value;
			}
		}

		public ModelType Type
		{
			get
			{
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		public GXModelEnvironmentList Environments
		{
			get
			{
				if (m_Environments == null)
				{
					m_Environments = new GXModelEnvironmentList();
					// The list is stored before LoadEnvironments is called with this model. Later
					// reads return the cached list without reloading it.
					KnowledgeBase.KB.ModelLookup.LoadEnvironments(this);
				}
				return m_Environments;
			}
		}

		public GXObjectList Objects
		{
			get
			{
				// Not cached: each read queries the object lookup again.
				return KnowledgeBase.KB.ObjectLookup.GetObjects(Id);
			}
		}
		
		public GXModelEnvironment DefaultEnvironment
		{
			get
			{
				// Returns null when no environment is named exactly "Default".
				return Environments["Default"];
			}
		}
		
		public int DefaultGenerator
		{
			get
			{
				// The flag marks the value as known. On the first read it parses MDLGENERATOR,
				// using 15 when that is missing or not an integer. A setter call also sets the
				// flag, so the assigned value wins.
				if (!m_defaultGenChanged)
				{
					if (! int.TryParse(GetProperty("MDLGENERATOR"), out m_defaultGen))
					{
						m_defaultGen = 15;
					}
					m_defaultGenChanged = true;
				}
				return m_defaultGen;
			}
			set
			{
				m_defaultGen = value;
				m_defaultGenChanged = true;
			}
		}

		#endregion

		#region System.Object overrides

		public override string ToString()
		{
			return (string.Format("{0} - {1}", Id, Name));
		}
		#endregion

		#region Model Properties
		public override string GetProperty(string propName)
		{
			// A null lookup result is stored as null, so that name is queried again on every call.
			if (m_Properties[propName] == null)
			{
				m_Properties[propName] = KnowledgeBase.KB.ModelLookup.GetModelProperty(Id, propName);
			}
			return (string) m_Properties[propName];
		}

		public IEnumerable<KeyValuePair<string, string>> GetProperties()
		{
			return KnowledgeBase.KB.ModelLookup.GetModelProperties(Id);
		}

		public void SetProperty(string propName, string propValue)
		{
			KnowledgeBase.KB.ModelLookup.SetModelProperty(Id, propName, propValue);
			m_Properties.Remove(propName);
		}

		// read this property from INI file taking into account that it may be defined in configuration/default sections
		// i.e.: lastSubsystem
		// It returns an empty string if it has not been found or hasn't been set yet.
		public string GetIniProperty(string propName)
		{
			// find section names with these patterns
			IniReader ini = new IniReader(Path.Combine(KnowledgeBase.KB.KBPath, "MODEL.INI"));
			ArrayList sections = new ArrayList();
			// For model 3 this matches "PREFERENCES 003", "Model 003", "DATASTORES0003" or
			// "Execution 3 ... <user>", anywhere in the name. A section is kept only when exactly
			// one match is found.
			string pattern = string.Format(@"(Execution {0} (.*) {1})|(PREFERENCES {0:000})|(Model {0:000})|(DATASTORES{0:0000})",
				Id, KBUtils.GetUserName());
			foreach (string sec in ini.GetSectionNames())
			{
				if (Regex.Matches(sec, pattern, RegexOptions.IgnoreCase).Count == 1)
				{
					sections.Add(sec);
				}
			}

			// return first (most-specialized) section's property found
			foreach (string sec in sections)
			{
				// Sections are tried in the order GetSectionNames gave them, and an empty value
				// counts as not found.
				string res = ini.ReadString(sec, propName);
				if (res != "")
				{
					return res;
				}
			}

			return "";
		}

		public Dictionary<string, string> GetDefaultProps()
		{
			Dictionary<string, string> res = new Dictionary<string, string>();
			IniReader reader = new IniReader(Path.Combine(KnowledgeBase.KB.KBPath, "MODEL.INI"));
			string sectionKey = string.Format("PREFERENCES {0:000}", Id);
			// Both sides are lowered, so the match ignores case. If several sections match, all of
			// them are read and later keys overwrite earlier ones.
			sectionKey = sectionKey.ToLower();
			ArrayList sections = new ArrayList();
			foreach (string section in reader.GetSectionNames())
			{
				if (section.ToLower() == sectionKey)
				{
					sections.Add(section);
				}
			}
			foreach (string section in sections)
			{
				IEnumerable<KeyValuePair<string, string>> keys = reader.ReadAllSection(section);
				foreach (KeyValuePair<string,string> prop in keys)
				{
					res[prop.Key] = prop.Value;
				}
			}
			return res;
		}

		public Dictionary<string, string> GetGeneratorProps(int id)
		{
			Dictionary<string, string> res = new Dictionary<string, string>();
			IniReader reader = new IniReader(Path.Combine(KnowledgeBase.KB.KBPath, "MODEL.INI"));
			// This comparison is case-sensitive. For example, model 2 with generator 15 looks for
			// "PREFERENCES 002 15".
			string sectionKey = string.Format("PREFERENCES {0:000} {1:00}", Id, id);
			ArrayList sections = new ArrayList();
			foreach (string section in reader.GetSectionNames())
			{
				if (section == sectionKey)
				{
					sections.Add(section);
				}
			}
			foreach (string section in sections)
			{
				IEnumerable<KeyValuePair<string, string>> keys = reader.ReadAllSection(section);
				foreach (KeyValuePair<string,string> prop in keys)
				{
					res[prop.Key] = prop.Value;
				}
			}
			return res;
		}

		public Dictionary<string, string> GetDataStoreProps(int id)
		{
			Dictionary<string, string> res = new Dictionary<string, string>();
			IniReader reader = new IniReader(Path.Combine(KnowledgeBase.KB.KBPath, "MODEL.INI"));
			string sectionKey = string.Format("PREFERENCES {0:000} DS:{1:00}", Id, id);
			// Datastore 1 maps to the plain PREFERENCES section that GetDefaultProps reads. Other
			// ids use names such as "PREFERENCES 002 DS:03".
			if (id == 1)
			{
				sectionKey = string.Format("PREFERENCES {0:000}", Id);
			}
			ArrayList sections = new ArrayList();
			foreach (string section in reader.GetSectionNames())
			{
				if (section.ToLower() == sectionKey.ToLower())
				{
					sections.Add(section);
				}
			}
			foreach (string section in sections)
			{
				IEnumerable<KeyValuePair<string, string>> keys = reader.ReadAllSection(section);
				foreach (KeyValuePair<string,string> prop in keys)
				{
					res[prop.Key] = prop.Value;
				}
			}
			return res;
		}

		public Dictionary<int, int> GetDssSections()
		{
			Dictionary<int, int> res = new Dictionary<int, int>();
			IniReader reader = new IniReader(Path.Combine(KnowledgeBase.KB.KBPath, "MODEL.INI"));
			string pattern = string.Format(@"(DSS{0:0000})", Id);
			ArrayList sections = new ArrayList();
			foreach (string section in reader.GetSectionNames())
			{
				if (Regex.Matches(section, pattern, RegexOptions.IgnoreCase).Count == 1)
				{
					sections.Add(section);
				}
			}

			// The datastore count comes from the design model's LastDs value, not from this
			// model's, and is 1 when that value is missing or not numeric.
			string lastDs = KnowledgeBase.KB.DesignModel.GetIniProperty("LastDs");
			int lastId;
			if (string.IsNullOrEmpty(lastDs) || !int.TryParse(lastDs, out lastId))
			{
				lastId = 1;
			}

			foreach(string section in sections)
			{
				for (int i = 1; i <= lastId; i++)
				{
					string numberStr = reader.ReadString(section, string.Format("DatSto{0:0000}", i));

					int number;
					if (int.TryParse(numberStr, out number))
					{
						// The first section giving a parseable value for a datastore number wins,
						// and later sections cannot override it.
						if (!res.ContainsKey(i))
						{
							res.Add(i, number);
						}
					}
				}
			}

			return res;
		}

		#endregion
	}
}
