/*
 * Resolves output folders, data stores, environments and database connection settings for a
 * model's workflow support, and prepares the model's folders on disk. The path methods build on
 * each other: GetFullPath(env) adds a web or data suffix to the model folder, GetFullBinPath adds
 * a bin folder for .NET generators, and the workflow and Java helpers append further folders to
 * those results. The workflow environment comes from the model's "PWFGenerator" property. The
 * workflow data store is the one whose category name matches WF_DATASTORE_NAME, or else the
 * model's default. GetConnectionConfig combines a data store's properties with its environment's
 * generator type, and UpdateModelDirectory uses the path helpers to create folders and copy the
 * workflow API files. The class keeps no mutable state, only constants.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Forms;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Validations;
using Jalnora.Common;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Utils;
using CaldaTro.Common.Helpers;
using Jalnora.Aldanix.Common.Entities;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Properties;
using Jalnora.Aldanix.Common.CustomTypes;
using CaldaTro.Common.Main;
using CaldaTro.Common.Parts;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Parts.WorkWith;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Common.Helpers.IO;
using Jalnora.Aldanix.Common.Resources;
using CaldaTro.Common.Services;
using Jalnora.Aldanix.Common.Services.WorkflowRules;
using Jalnora.Common.Helpers;

namespace Jalnora.Aldanix.Common.Helpers
{
	/// <summary>
	/// Helper for KB Model related stuff.
	/// </summary>
	public static class KBModelHelper
	{
		/// <summary>
		/// File names given to the workflow API library when UpdateModelDirectory copies it: the
		/// .NET one into the bin folder, the Java one into the drivers folder.
		/// </summary>
		private const string WFAPI_NET_NAME = "wapi.dll";
		private const string WFAPI_JAVA_NAME = "wapi.jar";
		/// <summary>
		/// Category name that identifies the workflow data store, matched case-insensitively;
		/// CreateWorkflowDataStore adds a store with this name when none exists.
		/// </summary>
		private const string WF_DATASTORE_NAME = "PelnoDor";
		/// <summary>
		/// Schema written into CS_SCHEMA of a newly created workflow data store.
		/// </summary>
		private const string WF_DATABASE_SCHEMA = "pelnodor";
		/// <summary>
		/// Name of the flag file whose mere existence turns workflow debugging on; its content is
		/// never read.
		/// </summary>
		private const string WF_DEBUG_FILE = "WFDebug";
		private const string WF_DIR = "Workflow";
		private const string WF_DEBUG_DIR = "Debug";
		private const string WEB_DIR = "web";
		private const string BIN_DIR = "bin";
		/// <summary>
		/// Java package whose dots become folder separators, giving a com\pelnodor folder under the
		/// bin or servlet path.
		/// </summary>
		private const string PELNODOR_JAVA_PKG = "com.pelnodor";

		/// <summary>
		/// Lazily scans every model in the KB and yields only direct children, those whose
		/// ParentModel is this exact model; grandchildren are not included, and the scan runs only
		/// when the result is enumerated.
		/// </summary>
		public static IEnumerable<KBModel> GetChildModels(KBModel model)
		{
			foreach (KBModel m in model.KB.Models)
				if (m.ParentModel == model)
					yield return m;
		}

		/// <summary>
		/// Indicates if the model has a reorg pending.
		/// </summary>
		/// <param name="targetModel">The Target model.</param>
		/// <returns>True if the model has a reorg pending.</returns>
		public static bool GetReorgPending(KBModel targetModel)
		{
			// Reorg state is judged against the design model, because that is where the table
			// definitions are kept.
			KBModel designModel = targetModel.GetDesignModel();
			// A model without transactions has no tables to reorganize, so no timestamps are read.
			if (!designModel.HasEntities(ObjClass.Transaction))
				return false;

			// Get last modification of tables, and compare with last DB creation.
			DateTime dsModelTableModified = CalroRaServices.ModelInformation.GetLastModifiedTableTimestamp(designModel);
			DateTime wfModelTableModified = CalroRaServices.ModelInformation.GetLastModifiedTableTimestamp(targetModel);


			// Any difference in either direction counts as pending. For example, if design tables
			// changed at 10:05 and the target's last recorded change is 09:50, the result is true.
			return (dsModelTableModified != wfModelTableModified);
		}

		public static string GetFullPath(KBModel model)
		{
			return CaldaTro.Common.Helpers.KBModelHelper.GetFullPath(model);
		}

		public static string GetFullPath(GxEnvironment env)
		{
			// Examples: with a model folder C:\KB\M1 and a web generator this gives C:\KB\M1\web.
			// A generator with a data path suffix gets that suffix instead. Any other generator
			// gets the model folder unchanged.
			string path = GetFullPath(env.Model);

			if (GeneratorHelper.IsWebGenerator(env.Generator))
				path = Path.Combine(path, KBModelHelper.WEB_DIR);
			else if (GeneratorHelper.HasDataPathSuffix(env.Generator))
				path = Path.Combine(path, GeneratorHelper.DataPathSuffix(env.Generator));

			return path;
		}

		public static string GetFullBinPath(GxEnvironment env)
		{
			string binPath = KBModelHelper.GetFullPath(env);
			// Only NetEnv and CSharpModel add the bin folder, so for Java generators the bin path
			// is the same as GetFullPath(env).
			GeneratorType type = (GeneratorType)env.Generator;

			if (type == GeneratorType.NetEnv ||
				type == GeneratorType.CSharpModel)
				binPath = Path.Combine(binPath, KBModelHelper.BIN_DIR);

			return binPath;
		}

		public static string GetJavaWorkflowClassesFullPath(GxEnvironment env)
		{
			// Slashes become backslashes, and the package "com.pelnodor" becomes the folder path
			// "com\pelnodor" under the bin path.
			return Path.Combine(KBModelHelper.GetFullBinPath(env).Replace('/', '\\'), KBModelHelper.PELNODOR_JAVA_PKG.Replace(".", "\\"));
		}

		public static string GetJavaWorkflowServletClassesFullPath(GxEnvironment env)
		{
			// Unlike GetJavaServletClassesFullPath, this ignores the PACKAGE property and always
			// appends the fixed com\pelnodor folder; forward slashes in SERVLET_DIR are turned
			// into backslashes first.
			return Path.Combine(env.Properties["SERVLET_DIR"].ToString().Replace('/', '\\'), KBModelHelper.PELNODOR_JAVA_PKG.Replace(".", "\\"));
		}

		public static string GetJavaServletClassesFullPath(GxEnvironment env)
		{
			string servletPath = env.Properties["SERVLET_DIR"].ToString();
			// A package such as "com.acme" becomes SERVLET_DIR\com\acme; a null or empty package
			// leaves SERVLET_DIR as it is, and slashes in SERVLET_DIR are not converted here.
			string package = env.Properties.GetPropertyValue<string>("PACKAGE");

			if (!String.IsNullOrEmpty(package))
				servletPath = Path.Combine(servletPath, package.Replace('.', '\\'));

			return servletPath; 
		}

		public static string GetJavaClassesFullPath(GxEnvironment env)
		{
			// Same package-to-folder rule as the servlet variant, but rooted at the generator's
			// bin path.
			string javaClassesFullPath = KBModelHelper.GetFullBinPath(env);
			string package = env.Properties.GetPropertyValue<string>("PACKAGE");

			if (!String.IsNullOrEmpty(package))
				javaClassesFullPath = Path.Combine(javaClassesFullPath, package.Replace('.', '\\'));

			return javaClassesFullPath;
		}

		public static string GetWorkflowTempFullPath(GxEnvironment env)
		{
			// Workflow working folder: the environment's full path plus "Workflow";
			// GetWorkflowDebugFullPath adds "Debug" under it.
			return System.IO.Path.Combine(KBModelHelper.GetFullPath(env), WF_DIR);
		}

		public static string GetWorkflowDebugFullPath(GxEnvironment env)
		{
			return System.IO.Path.Combine(KBModelHelper.GetWorkflowTempFullPath(env), WF_DEBUG_DIR);
		}

		public static GxDataStore GetDefaultDataStore(KBModel model)
		{
			return model.GetAs<GxModel>().DataStore;
		}

		public static GxDataStore GetDataStoreByName(KBModel model, string name)
		{
			// Matches the category name case-insensitively and returns the first match, or null
			// when no data store has that name.
			return model.GetAs<GxModel>().DataStores.FirstOrDefault(delegate(GxDataStore dstore) { return string.Equals(dstore.DataStoreCategory.Name, name, StringComparison.InvariantCultureIgnoreCase); });
		}

		public static GxEnvironment GetDefaultEnvironment(KBModel model)
		{
			return model.GetAs<GxModel>().Environment;
		}

		/// <summary>
		/// Extension method. If the stored reference is null, the property is reset to its default
		/// and read once more; if it is still null, the method returns null instead of throwing.
		/// </summary>
		public static GxEnvironment GetWorkflowEnvironment(this KBModel model)
		{
			WFGXEnvironmentCategoryReference envRef = model.GetPropertyValue<WFGXEnvironmentCategoryReference>("PWFGenerator");

			if (envRef == null)
			{
				model.ResetProperty("PWFGenerator");
				envRef = model.GetPropertyValue<WFGXEnvironmentCategoryReference>("PWFGenerator");
			}

			if (envRef != null)
				return envRef.Definition;

			return null;
		}

		public static GeneratorType GetWorkflowEnvironmentType(KBModel model)
		{
			// Callers that need a generator type get an ArgumentException here when the model has
			// no workflow environment, rather than a null.
			GxEnvironment env = KBModelHelper.GetWorkflowEnvironment(model);

			if (env == null)
				throw new ArgumentException("Model doesn't have a valid generator for workflow");

			return (GeneratorType)env.Generator;
		}

		public static GxDataStore GetWorkflowDataStore(this KBModel model)
		{
			GxModel gxModel = model.GetAs<GxModel>();
			// The first data store whose category name equals WF_DATASTORE_NAME under
			// invariant-culture, case-insensitive comparison wins; otherwise the model's default
			// data store is returned.
			foreach (GxDataStore ds in gxModel.DataStores)
			{
				if (ds.DataStoreCategory.Name.Equals(KBModelHelper.WF_DATASTORE_NAME, StringComparison.InvariantCultureIgnoreCase))
					return ds;
			}

			return gxModel.DataStore;
		}

		public static string GetWorkflowDBSchema(GxDataStore dataStore)
		{
			// Only a non-default data store supplies a schema, read from CS_SCHEMA; the model's
			// default data store always yields an empty string.
			if (dataStore != dataStore.Model.GetAs<GxModel>().DataStore)
				return dataStore.Properties.GetPropertyValueString("CS_SCHEMA");
			else
				return string.Empty;

		}

		public static DbmsType GetWorkflowDataStoreType(KBModel model)
		{
			GxDataStore dataStore = KBModelHelper.GetWorkflowDataStore(model);
			if (dataStore != null)
				return (DbmsType)KBModelHelper.GetWorkflowDataStore(model).Dbms;

			return DbmsType.None;
		}

		public static string GetDefaultDataStoreDbmsVersion(KBModel model)
		{
			// Despite the method name, the version is read from the workflow data store, which is
			// the default data store only when no workflow data store exists.
			GxDataStore dataStore = KBModelHelper.GetWorkflowDataStore(model);
			if (dataStore != null)
				return KBModelHelper.GetDataStoreDbmsVersion(dataStore);

			return string.Empty;
		}

		public static string GetDataStoreDbmsVersion(GxDataStore dstore)
		{
			string version = "";
			DbmsType dbms = (DbmsType)dstore.Dbms;

			// Each DBMS keeps its version in its own property. A DBMS with no case here keeps the
			// empty string.
			switch (dbms)
			{
				case DbmsType.MSSQLServer:
					version = dstore.Properties.GetPropertyValue<string>("SQLSERVER_VERSION");
					break;
				case DbmsType.MySQL:
					version = dstore.Properties.GetPropertyValue<string>("MYSQL_VERSION");
					break;
				case DbmsType.OS400:
					version = dstore.Properties.GetPropertyValue<string>("OS400_VERSION");
					break;
				case DbmsType.IBMDB2:
					version = dstore.Properties.GetPropertyValue<string>("DB2UDB_VERSION");
					break;
				case DbmsType.Informix:
					version = dstore.Properties.GetPropertyValue<string>("INFORMIX_VERSION");
					break;
				case DbmsType.Oracle:
					version = dstore.Properties.GetPropertyValue<string>("ORACLE_VERSION");
					break;
				case DbmsType.PostgreSQL:
					version = dstore.Properties.GetPropertyValue<string>("POSTGRESQL_VERSION");
					break;
			}
			return version;
		}

		public static bool GetSpecificationDate(KBModel model, EntityKey kbObjKey, out DateTime specTimeStamp)
		{
			// The output type id depends on the workflow generator, so this throws the
			// ArgumentException from GetWorkflowEnvironmentType when the model has none. The bool
			// result and the out timestamp come straight from LoadEntityDate.
			return model.LoadEntityDate(kbObjKey, GetSpecificationOutputTypeId(model), 0, out specTimeStamp);
		}

		public static int GetSpecificationOutputTypeId(KBModel model)
		{
			return CaldaTro.Common.Helpers.KBObjectHelper.GetSpecifierOutputTypeId((int)GetWorkflowEnvironmentType(model));
		}

		public static string GetWorkflowApplicationNamespace(KBModel targetModel)
		{
			GxEnvironment env = KBModelHelper.GetWorkflowEnvironment(targetModel);

			if (env != null)
			{
				return GetApplicationNamespace(env);
			}

			return null;
		}

		public static string GetApplicationNamespace(GxEnvironment env)
		{
			string networkClass = string.Empty;

			// Only NetEnv and Java generators are checked; every other generator type, including
			// CSharpModel and JavaModel, yields an empty string, as does a missing property.
			if (env.Generator == (int)GeneratorType.NetEnv)
			{
				if (env.Properties["CSHARP_NAME_SPACE"] != null)
				{
					networkClass = env.Properties["CSHARP_NAME_SPACE"].ToString();
				}
			}
			else if (env.Generator == (int)GeneratorType.Java)
			{
				if (env.Properties["PACKAGE"] != null)
				{
					networkClass = env.Properties["PACKAGE"].ToString();
				}
			}

			return networkClass;
		}

		public static bool HasBpmObjects(KBModel model)
		{
			// BPM diagrams are looked up in the design model, not in the given target model.
			KBModel designModel = model.GetDesignModel();
			if (designModel.HasEntities(typeof(BusinessProcessDiagramObject).GUID))
				return true;

			return false;
		}


		/// <summary>
		/// Creates and returns DBConnectionConfig class from an environment and its associated pinned datastore.
		/// </summary>
		/// <param name="env">Environment with the specified datastore pinned</param>
		/// <param name="dataStore">DataStore</param>
		/// <returns>DBConnectionConfig</returns>
		public static DBConnectionConfig GetConnectionConfig(GxEnvironment env, GxDataStore dataStore)
		{
			// A null data store gives a null config. For generator types other than the four
			// handled below, only the common fields set just after this are filled.
			if (dataStore != null)
			{
				DBConnectionConfig dbConfig = new DBConnectionConfig();
				PropertiesObject p = dataStore.Properties;
				dbConfig.Name = dataStore.DataStoreCategory.Name;
				dbConfig.DbmsType = dataStore.Dbms;
				dbConfig.DbmsVersion = KBModelHelper.GetDataStoreDbmsVersion(dataStore);
				dbConfig.DBSchema = KBModelHelper.GetWorkflowDBSchema(dataStore);

				GeneratorType envType = (GeneratorType)env.Generator;
				switch (envType)
				{
					case GeneratorType.NetEnv:
					case GeneratorType.CSharpModel:
						dbConfig.ServerHost = p.GetPropertyValue<string>("CS_SERVER");
						dbConfig.ServerPort = p.GetPropertyValue<string>("DBMS_PORT");
						dbConfig.DBName = p.GetPropertyValue<string>("CS_DBNAME");
						dbConfig.AdditionalConnectionAttrs = p.GetPropertyValue<string>("DS_DBMS_ADDINFO");
						dbConfig.InformixServerInstance = p.GetPropertyValue<string>("IFX_SERVER_INST");
						// The comparison is exact and case-sensitive, so only the string "Yes"
						// counts as a trusted connection. In that case no credentials are read and
						// UserId and UserPassword are set to null.
						if (p.GetPropertyValue<string>("TRUSTED_CONNECTION") != "Yes")
						{
							dbConfig.DecUserId = dataStore.Properties.GetPropertyValue<string>("USER_ID");
							dbConfig.DecUserPassword = dataStore.Properties.GetPropertyValue<string>("USER_PASSWORD");
						}
						else
						{
							dbConfig.UserId = null;
							dbConfig.UserPassword = null;
						}

						// Get NET debug parameters.
						dbConfig.NetLogLevel = KBModelHelper.GetDeployLogLevel(Enumeration.GetEnum<CaldaTro.Common.Properties.CSHARP.LogLevel_Enum>(env.Properties["threshold"]));
						dbConfig.NetLogOutput = (int)Enumeration.GetEnum<CaldaTro.Common.Properties.CSHARP.LogOutput_Enum>(env.Properties["LOG_OUTPUT"]);
						dbConfig.NetLogFile = env.Properties.GetPropertyValue<string>("TRACE_FILE");
						break;
					case GeneratorType.Java:
					case GeneratorType.JavaModel:
						// With a custom URL, the host, port and database name are not read; the
						// connection is described by DB_URL and the driver alone.
						if (p.GetPropertyValue<bool>("JDBC_CUSTOM_URL"))
						{
							dbConfig.UseCustomJdbcDriver = true;
							dbConfig.JdbcUrl = p.GetPropertyValue<string>("DB_URL");
							dbConfig.JdbcDriver = p.GetPropertyValue<string>("JDBC_DRIVER");
							
							// The value "CUSTOM" means the real driver class is held in
							// JDBC_CUSTOM_DRIVER.
							if (dbConfig.JdbcDriver == "CUSTOM")
								dbConfig.JdbcDriver = p.GetPropertyValue<string>("JDBC_CUSTOM_DRIVER");
						}
						else
						{
							dbConfig.ServerHost = p.GetPropertyValue<string>("CS_SERVER");
							dbConfig.ServerPort = p.GetPropertyValue<string>("DBMS_PORT");
							dbConfig.DBName = p.GetPropertyValue<string>("CS_DBNAME");
							dbConfig.InformixServerInstance = p.GetPropertyValue<string>("IFX_SERVER_INST");
							dbConfig.JdbcDriver = p.GetPropertyValue<string>("JDBC_DRIVER");
						}

						// For Java, credentials are read whatever URL mode is used, since there is
						// no trusted-connection branch here.
						dbConfig.DecUserId = p.GetPropertyValue<string>("USER_ID");
						dbConfig.DecUserPassword = p.GetPropertyValue<string>("USER_PASSWORD");

						// Get JDBC debug parameters.
						dbConfig.JdbcLogEnabled = (env.Properties.GetPropertyValue<string>("JDBCLogEnabled") == "1");
						dbConfig.JdbcLogFilePath = env.Properties.GetPropertyValue<string>("JDBC_LOG");
						dbConfig.JdbcLogEnableBuffering = env.Properties.GetPropertyValue<bool>("JDBCLogBuffer");
						dbConfig.JdbcLogUseUniqueNames = env.Properties.GetPropertyValue<bool>("JDBCUniqueName");
						dbConfig.JdbcLogDetail =  (int)Enumeration.GetEnum<CaldaTro.Common.Properties.JAVA.Detail_Enum>(env.Properties["JDBCLogDetail"]);
						break;
				}
				return dbConfig;
			}
			return null;
		}

		/// <summary>
		/// States if workflow debug is enabled.
		/// </summary>
		/// <param name="model">Target model.</param>
		/// <returns>True if debug file flag is found.</returns>
		public static bool GetWorkflowDebugEnabled(KBModel model)
		{
			//Check if the flag is set at the workflow starup directory or at the KB directory.
			return File.Exists(Path.Combine(PathHelper.StartupPath, KBModelHelper.WF_DEBUG_FILE)) ||
				File.Exists(Path.Combine(model.KB.Location, KBModelHelper.WF_DEBUG_FILE));
		}

		/// <summary>
		/// Takes the enum member's name and parses its third character as the level. A name whose
		/// third character is '3' gives 3. A name shorter than three characters, a non-digit in
		/// that place, or a value with no name, which makes Enum.GetName return null, all end in
		/// the swallowed exception and give 0.
		/// </summary>
		private static int GetDeployLogLevel(CaldaTro.Common.Properties.CSHARP.LogLevel_Enum level)
		{
			string levelString = Enum.GetName(typeof(CaldaTro.Common.Properties.CSHARP.LogLevel_Enum), level);

			int logLevel = 0;
			try
			{
				logLevel = int.Parse(levelString.Substring(2, 1));
			}
			catch (Exception) { };
			return logLevel;
		}
		
		/// <summary>
		/// Finds the workflow data store by case-insensitive ordinal name match and returns it
		/// unchanged if present. Otherwise it adds one through the model's DataStoresPart with
		/// DbmsType.None, sets its schema and saves the model. If the model has no DataStoresPart,
		/// it returns null.
		/// </summary>
		public static GxDataStore CreateWorkflowDataStore(KBModel model, bool setSchema)
		{
			GxModel modelGx = model.GetAs<GxModel>();
			GxDataStore wfDataStore = modelGx.DataStores.FirstOrDefault(ds => ds.DataStoreCategory.Name.Equals(WF_DATASTORE_NAME, StringComparison.OrdinalIgnoreCase));

			if (wfDataStore == null)
			{
				// Add the DataStores part to the target model.
				DataStoresPart partDataStores = model.Parts[typeof(DataStoresPart).GUID] as DataStoresPart;
				
				if (partDataStores != null)
				{
					// Create the datastore and set its properties.
					wfDataStore = partDataStores.AddDataStore(WF_DATASTORE_NAME, (int)DbmsType.None);
					wfDataStore.Properties.SetPropertyValue("CS_SCHEMA", WF_DATABASE_SCHEMA);

					// Save the model and thus the new datastore.
					model.Save();
				}
			}

			return wfDataStore;
		}

		//-----------------------------------------------------------------------

		public static bool BackupModel(KBModel model, IOutputTargetPlus output)
		{
			// Reports true only when a freeze version was created. With no KB user, no freeze is
			// attempted and the result stays false.
			bool ret = false;

			if (output != null)
				output.AddLine(Messages.CreatingBackup);

			if (model.KB.User != null)
			{
				// Create a freeze for the target model
				try
				{
					KBVersion v = Jalnora.Architecture.Common.Helpers.KBVersionHelper.FreezeModel(Messages.AutomaticBackupVersionName,
						Messages.AutomaticBackupVersionDescription, model.KBVersion, true);

					ret = v != null;
				}
				catch (Exception ex)
				{
					// A failed freeze is written to the output, when one is given, and logged. It
					// does not propagate, so callers see only a false result.
					if (output != null)
					{
						output.AddErrorLine(Messages.UnexpectedErrorCreatingBackup);
						output.AddErrorLine(ex);
					}

					ExceptionManager.LogException(ex);
				}
			}

			return ret;
		}

		//-----------------------------------------------------------------------

		/// <summary>
		/// Changes the output directory to the specified.
		/// </summary>
		public static void UpdateModelDirectory(KBModel model)
		{
			string env_output;

			// Every environment, not just the workflow one, gets its bin output folder created if
			// missing.
			foreach (GxEnvironment env in model.GetAs<GxModel>().Environments)
			{
				env_output = KBModelHelper.GetFullBinPath(env);
				if (!Directory.Exists(env_output))
					Directory.CreateDirectory(env_output);
			}
            // Falls back to the default environment when no workflow generator is set, so the
            // workflow folders below follow whichever environment is found.
            GxEnvironment environment = KBModelHelper.GetWorkflowEnvironment(model) ?? KBModelHelper.GetDefaultEnvironment(model);
			if (environment != null)
			{
				// Create the WF temp dir
				string envWfTempPath = KBModelHelper.GetWorkflowTempFullPath(environment);
				if (!Directory.Exists(envWfTempPath))
					Directory.CreateDirectory(envWfTempPath);

				// Create the debug dir
				if (KBModelHelper.GetWorkflowDebugEnabled(model))
				{
					string envWfDebugTempPath = Path.Combine(envWfTempPath, KBModelHelper.WF_DEBUG_DIR);
					// Errors creating the debug folder are logged and skipped, so the API file
					// copy below still runs.
					try
					{
						if (!Directory.Exists(envWfDebugTempPath))
							Directory.CreateDirectory(envWfDebugTempPath);
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(ex);
					}
				}

				GeneratorType type = (GeneratorType)environment.Generator;

				// Generator types other than these four get the folders above but no API files.
				switch (type)
				{
					case GeneratorType.CSharpModel:
					case GeneratorType.NetEnv:
						// Copies the .NET API library from the install's Packages folder into the
						// environment's bin folder, overwriting any existing file; this branch has
						// no try/catch, so copy errors propagate to the caller.
						string dllPath = Path.Combine(PathHelper.StartupPath, "Packages\\Aldanix\\WFAPI\\wapi.dll");
						string dllDest = Path.Combine(KBModelHelper.GetFullBinPath(environment), KBModelHelper.WFAPI_NET_NAME);
						File.Copy(dllPath, dllDest, true);
						break;
					case GeneratorType.Java:
					case GeneratorType.JavaModel:
						try
						{
							// The Java runtime jars go to the environment's full path, and the
							// driver files and wapi.jar go to its drivers subfolder, all with
							// overwrite on.
							string sModelPath = KBModelHelper.GetFullPath(environment);
							string sDriversPath = Path.Combine(sModelPath, "drivers");
							if (!Directory.Exists(sDriversPath))
								Directory.CreateDirectory(sDriversPath);
							
							// Since this is the first time the model is configure, copy the jar and drivers files
							IOHelper.CopyFiles(Path.Combine(PathHelper.StartupPath, "gxjava"), sModelPath, "*.jar", true); 
							IOHelper.CopyFiles(Path.Combine(PathHelper.StartupPath, "gxjava\\drivers"), sDriversPath, "*.*", true);  
												
							//Now copy the wapi.jar file
							var sFile = Path.Combine(PathHelper.StartupPath, "Packages\\Aldanix\\WFAPI\\wapi.jar");
							var sWapiFile = Path.Combine(sDriversPath, KBModelHelper.WFAPI_JAVA_NAME);
							File.Copy(sFile, sWapiFile, true);
						}
						catch (Exception ex)
						{
							// Any failure while creating the drivers folder or copying the Java
							// files is logged, and the method returns normally without copying the
							// rest.
							ExceptionManager.LogException(ex);
						}
						break;
				}
			}
		}
	}
}
