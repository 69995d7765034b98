/*
 * Keeps a per-environment list of applications in a JSON file inside a security directory. The
 * constructor loads that file, unless all applications are requested, and clears the new flag on
 * loaded entries so the next save records them as seen. Add replaces the entry for an environment
 * and marks the set dirty, and Save rewrites the whole file only when something changed.
 * ExistsNewApplication reads the file on its own to tell whether any entry is still flagged new.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnora.Common.Exceptions;
using CaldaTro.Common;
using Newtonsoft.Json;

namespace Jalnora.Packages.GAM
{
	internal class ApplicationsSpecifier
	{
		#region Members
		private const string APPLICATIONS_FILE_NAME = "applications.gam";

		#endregion

		#region Constructor
		public ApplicationsSpecifier(string securityDirectory, bool allApplications)
		{
			SecurityDirectory = securityDirectory;
			AllApplications = allApplications;
			Initialize();
		}
		#endregion

		#region Private methods

		private void Initialize()
		{
			if (MyApplications == null)
			{
				MyApplications = new Applications();

				string appsFile = Path.Combine(SecurityDirectory, APPLICATIONS_FILE_NAME);
				// With AllApplications the file is ignored and the set starts empty.
				if (!AllApplications && File.Exists(appsFile))
				{
					using (TextReader textReader = new StreamReader(appsFile))
					{
						using (JsonReader jsonReader = new JsonTextReader(textReader))
						{
							JsonSerializer serializer = new JsonSerializer();
							List<Application> apps = serializer.Deserialize<List<Application>>(jsonReader);
							apps.ForEach(app =>
								{
									// Entries share a key when their environment GUID matches; the
									// first one in the file is kept.
									if (!MyApplications.ContainsKey(app.EnvironmentGUID))
										MyApplications.Add(app.EnvironmentGUID, app);
								}
							);
						}
					}
					// Setting MustSave here makes Save write the cleared flags back, so
					// ExistsNewApplication stops reporting these entries.
					foreach (KeyValuePair<string, Application> kv in MyApplications)
					{
						if (kv.Value.IsNew)
						{
							MustSave = true;
							kv.Value.IsNew = false;
						}
					}
				}
			}
		}

		#endregion

		#region Private properties
		private Applications MyApplications
		{
			get;
			set;
		}

		private string SecurityDirectory
		{
			get;
			set;
		}


		private bool MustSave
		{
			get;
			set;
		}

		private bool AllApplications
		{
			get;
			set;
		}

		#endregion

		#region Public properties
		public int ApplicationsCount
		{
			get
			{
				if (MyApplications != null)
					return MyApplications.Count;
				return 0;
			}
		}
		#endregion

		#region Public methods
		public void Add(Guid objType, string id, string environmentId)
		{
			// Dashboard, WorkWithDevices and SDPanel types count as SD applications; every other
			// type as Web.
			if (objType == ObjClass.Dashboard || objType == ObjClass.WorkWithDevices || objType == ObjClass.SDPanel)
				Add(id, ApplicationType.SD, environmentId);
			else
				Add(id, ApplicationType.Web, environmentId);
		}

		public void Add(string id, ApplicationType type, string environmentId)
		{
			Application app = new Application();
			app.Id = id;
			app.Type = type;
			app.EnvironmentGUID = environmentId;
			if (!AllApplications)
				app.IsNew = true;
			// One entry per environment: adding for an existing GUID replaces it, so the last Add
			// wins.
			if (MyApplications.ContainsKey(app.EnvironmentGUID))
				MyApplications.Remove(app.EnvironmentGUID);
			MyApplications.Add(app.EnvironmentGUID, app);
			MustSave = true;
		}

		public void Save()
		{
			if (MustSave)
			{
				if (!Directory.Exists(SecurityDirectory))
					Directory.CreateDirectory(SecurityDirectory);

				string appsFile = Path.Combine(SecurityDirectory, APPLICATIONS_FILE_NAME);

				// The file is overwritten with the current set, not appended to.
				using (TextWriter textWriter = new StreamWriter(appsFile))
				{
					using (JsonWriter jsonWriter = new JsonTextWriter(textWriter))
					{
						jsonWriter.Formatting = Newtonsoft.Json.Formatting.Indented;
						JsonSerializer serializer = new JsonSerializer();
						List<Application> apps = new List<Application>();
						foreach (KeyValuePair<string, Application> kv in MyApplications)
							apps.Add(kv.Value);
						serializer.Serialize(jsonWriter, apps);
					}
				}
			}
		}

		#endregion

		#region Internal methods
		internal static bool ExistsNewApplication(string securityDirectory)
		{
			bool exists = false;
			string appsFile = Path.Combine(securityDirectory, APPLICATIONS_FILE_NAME);

			if (File.Exists(appsFile))
			{
				// Any read or parse error is logged and reported as no new application.
				try
				{
					using (TextReader textReader = new StreamReader(appsFile))
					{
						using (JsonReader jsonReader = new JsonTextReader(textReader))
						{
							JsonSerializer serializer = new JsonSerializer();
							List<Application> apps = serializer.Deserialize<List<Application>>(jsonReader);
							exists = apps.Any(app => app.IsNew);
						}
					}
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(string.Format("GAM - Error reading '{0}'", appsFile), ex);
				}
			}
			return exists;
		}
		#endregion

		#region Nested types
		/// <summary>
		/// Newtonsoft writes these as numbers by default, so changing the values would misread
		/// existing files.
		/// </summary>
		public enum ApplicationType
		{
			Web = 1,
			SD = 2
		}

		private class Application
		{
			public string Id { get; set; }
			public ApplicationType Type { get; set; }
			public string EnvironmentGUID { get; set; }
			/// <summary>
			/// Set by Add for entries added this session and written to the file; cleared on the
			/// next load.
			/// </summary>
			public bool IsNew { get; set; }
		}

		private class Applications : Dictionary<string, Application>
		{
		}
		#endregion
	}
}
