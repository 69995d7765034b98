/*
 * Holds the options for exporting, importing and deploying a package. It also converts part of
 * them to and from JSON with Jayrock. GetPartialJsonObject writes a chosen subset of fields,
 * including the exported applications through GetAppJsonObject. FromPartialJsonObject reads the
 * same keys back into a new instance through GetAppFromJsonObject. Some fields do not survive the
 * round trip: the two role-export flags are merged into one key, and settings such as passwords,
 * paths and update flags are not written. The nested AppsToImport has its own one-way JSON export.
 */
using Jalnora.Gam.Common;
using System;
using System.Collections.Generic;
using Jayrock.Json.Conversion;
using Jayrock.Json;

namespace Jalnora.Gam.Helpers
{
    public class PackageParameters
    {
        /// <summary>
        /// The constructor creates the lists, so the ones with private setters are never null.
        /// GetPartialJsonObject depends on this when it iterates ExportedApplications.
        /// DBConnections, NewRepoConf and ApplicationsToImport stay null until a caller sets them.
        /// </summary>
        public PackageParameters()
        {
            AppsIds = new List<string>();
            ExportedApplications = new List<Application>();
            ToExportDbms = new List<DbmsTypes>();
            ChoosenRolesGuid = new List<string>();
        }

        /// <summary>
        /// Each field is cast straight to string, so a value of another JSON type, such as a
        /// number, throws. The four keys must match those written by GetAppJsonObject.
        /// </summary>
        private static Application GetAppFromJsonObject(JsonObject jsonObject)
        {
            Application app = new Application();
            app.Description = (string)jsonObject["Description"];
            app.Guid = (string)jsonObject["Guid"];
            app.Name = (string)jsonObject["Name"];
            app.Version = (string)jsonObject["Version"];

            return app;
        }

        /// <summary>
        /// Uses the same four keys that GetAppFromJsonObject reads, so an Application written here
        /// comes back with the same values.
        /// </summary>
        private static JsonObject GetAppJsonObject(Application app)
        {
            JsonObject appJsonObject = new JsonObject();
            appJsonObject["Description"] = app.Description;
            appJsonObject["Guid"] = app.Guid;
            appJsonObject["Name"] = app.Name;
            appJsonObject["Version"] = app.Version;

            return appJsonObject;
        }

        /// <summary>
        /// Describes how applications are to be imported: an overall mode, plus a per-application
        /// list that applies to the Custom mode.
        /// </summary>
        public class AppsToImport
        {
            public AppsToImport()
            {
                // A new instance starts with mode None and an empty list.
                ImportType = AppsToImport.ImportTypes.None;
                CustomImportType = new List<App>();
            }

            public ImportTypes ImportType { get; set; }
            /// <summary>
            /// The setter is private, so callers change the list's contents rather than replacing
            /// the list.
            /// </summary>
            public List<App> CustomImportType { get; private set; }

            public JsonObject ToJsonObject()
            {
                return AppsToImport.ToJsonObject(this);
            }

            public string ToJson()
            {
                return AppsToImport.ToJson(this);
            }

            /// <summary>
            /// A null value gives an empty string, not the JSON literal null.
            /// </summary>
            public static string ToJson(AppsToImport value)
            {
                if (value == null)
                {
                    return string.Empty;
                }

                JsonObject jsonObject = ToJsonObject(value);
                if (jsonObject != null)
                {
                    return JsonConvert.ExportToString(jsonObject);
                }

                return string.Empty;
            }

            public static JsonObject ToJsonObject(AppsToImport value)
            {
                if (value == null)
                {
                    return null;
                }

                JsonObject obj = new JsonObject();
                // The mode's string value and each Guid are wrapped in literal double quotes
                // before they are stored. After export, those quote characters are part of the
                // JSON string content, escaped.
                obj["ImportType"] = string.Format("\"{0}\"", value.ImportType.GetStringValue());
                
                JsonArray arrayString = new JsonArray();
                foreach (App app in value.CustomImportType)
                {
                    JsonObject appJObj = new JsonObject();
                    appJObj["Guid"] = string.Format("\"{0}\"", app.Guid);
                    // The two flags are stored as JSON booleans without any added quotes.
                    appJObj["ImportPermissions"] = app.ImportPermissions;
                    appJObj["UpdateApplication"] = app.UpdateApplication;

                    arrayString.Add(appJObj);
                }

                obj["CustomImportType"] = arrayString;

                return obj;
            }

            /// <summary>
            /// App is a value type, so an entry read from CustomImportType is a copy. To change an
            /// entry, replace it in the list.
            /// </summary>
            public struct App
            {
                public String Guid;
                public bool ImportPermissions;
                public bool UpdateApplication;

                public App(String guid, bool importPermissions, bool updateApplication)
                {
                    Guid = guid;
                    ImportPermissions = importPermissions;
                    UpdateApplication = updateApplication;
                }
            }

            /// <summary>
            /// Each member's StringValue text is what ToJsonObject writes as ImportType.
            /// </summary>
            public enum ImportTypes
            {
                [StringValue("N")]
                None,
                [StringValue("J")]
                JustApplications,
                [StringValue("A")]
                ApplicationsAndPermissions,
                [StringValue("C")]
                Custom
            }

        }

        #region PROPERTIES
        public bool ExportUsers { get; set; }

        public bool ExportAllRoles { get; set; }

        /// <summary>
        /// Only ExportAllRoles || ExportChoosenRoles reaches the partial JSON. ChoosenRolesGuid is
        /// not written.
        /// </summary>
        public bool ExportChoosenRoles { get; set; }

        public bool ExportSecurityPolicies { get; set; }

        public bool ExportRepositoryConf { get; set; }

        public bool UpdateRepo { get; set; }

        public bool UpdateSecPolicies { get; set; }
        
        public bool UpdateUsers { get; set; }

        public bool UpdateRoles { get; set; }

        public bool UpdateAuthenticationTypes { get; set; }

        public bool CreateTables { get; set; }

        public bool ReorgTables { get; set; }

        public bool TruncateTables { get; set; }

        public bool InDeployProcess { get; set; }

        public  bool PackageFileNotSpecified { get; set; }

        public bool DoNotDeleteDeployTmpDir { get; set; }

        public bool CreateNewRepository { get; set; }

        public bool UseExportedRepositoryConnection { get; set; }

        public bool GenerateDefualtRepositoryConnection { get; set; }

        public int KBEnvironmentLanguage { get; set; }
        
        public string KBEnvironmentDbmsVersion { get; set; }

        /// <summary>
        /// Written as its numeric Code under "DbmsCode" and rebuilt with DbmsTypes.GetByCode when
        /// read back.
        /// </summary>
        public DbmsTypes KBEnvironmentDbms { get; set; }

        public string ExportedUserName { get; set; }
        public string AdminUserName { get; set; }
        /// <summary>
        /// Not included in the partial JSON; only AdminUserName is.
        /// </summary>
        public string AdminUserPass { get; set; }

        public string ExportFilePath { get; set; }

        public string RepositoryId { get; set; }
        
        public string WorkingDir { get; set; }

        public string DeployTmpDir { get; set; }

        public string GamVersion { get; set; }

        public string ExportTmpDir { get; set; }

        public string ConnectionGamFilePath { get; set; }

        public string ConfigFilePath { get; set; }

        public string UseThisRepositoryGUID { get; set; }

        public string AdminRoleGuid { get; set; }

        public DbmsTypes ImpactDbms { get; set; }
        
        public bool OverwriteConfig { get; set; }


        public NewRepositorySettings NewRepoConf { get; set; }

        public List<DBConnectionConfig> DBConnections { get; set; }

        public AppsToImport ApplicationsToImport { get; set; }

        public List<string> AppsIds { get; set; }

        /// <summary>
        /// Filled from "ExportedApplications" when reading partial JSON and written back by
        /// GetPartialJsonObject.
        /// </summary>
        public List<Application> ExportedApplications { get; private set; }

        public List<DbmsTypes> ToExportDbms { get; private set; }

        public List<String> ChoosenRolesGuid { get; private set; }
        #endregion


        public JsonObject GetPartialJsonObject()
        {
            return PackageParameters.GetPartialJsonObject(this);
        }

        public string GetPartialJson()
        {
            return GetPartialJson(this);
        }

        /// <summary>
        /// A null value gives an empty string, matching AppsToImport.ToJson.
        /// </summary>
        public static string GetPartialJson(PackageParameters value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            JsonObject partialJsonObject = GetPartialJsonObject(value);
            if (partialJsonObject != null)
            {
                return JsonConvert.ExportToString(partialJsonObject);
            }

            return string.Empty;
        }

        public static JsonObject GetPartialJsonObject(PackageParameters value)
        {
            if (value == null)
            {
                return null;
            }

            JsonObject obj = new JsonObject();

            obj["ExportedUserName"] = value.ExportedUserName;
            obj["AdminUserName"] = value.AdminUserName;
            // The list is stored as it is, and the Jayrock exporter writes it as a JSON array.
            // FromPartialJsonObject reads that array back element by element as strings.
            obj["AppsIds"] = value.AppsIds;
            obj["ExportRepositoryConf"] = value.ExportRepositoryConf;
            // Two flags are merged into one key, and reading sets only ExportAllRoles. For
            // example, ExportChoosenRoles = true with ExportAllRoles = false comes back as
            // ExportAllRoles = true and ExportChoosenRoles = false.
            obj["ExportRoles"] = value.ExportAllRoles || value.ExportChoosenRoles;
            obj["ExportSecurityPolicies"] = value.ExportSecurityPolicies;
            obj["ExportUsers"] = value.ExportUsers;
            obj["RepositoryId"] = value.RepositoryId;

            obj["DbmsCode"] = value.KBEnvironmentDbms.Code;
            obj["LangCode"] = value.KBEnvironmentLanguage;
            obj["DbmsVers"] = value.KBEnvironmentDbmsVersion;

            obj["GamVersion"] = value.GamVersion;


            JsonArray exportedApps = new JsonArray();
            foreach (Application app in value.ExportedApplications)
            {
                exportedApps.Add(GetAppJsonObject(app));
            }

            obj["ExportedApplications"] = exportedApps;

            return obj;
        }

        public static PackageParameters FromPartialJson(string json)
        {
            // Null or empty text gives null rather than an empty instance.
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            JsonObject obj = (JsonObject)JsonConvert.Import(typeof(JsonObject), json);


            return PackageParameters.FromPartialJsonObject(obj);
        }

        public static PackageParameters FromPartialJsonObject(JsonObject jsonObject)
        {
            if (jsonObject == null)
            {
                return null;
            }

            PackageParameters pp = new PackageParameters();


            pp.AdminUserName = (string)jsonObject["AdminUserName"];
            pp.ExportedUserName = (string)jsonObject["ExportedUserName"];
            // Unboxing to bool throws if the value is absent or not a boolean. So these keys are
            // required, unlike AppsIds and ExportedApplications, which may be missing.
            pp.ExportRepositoryConf = (bool)jsonObject["ExportRepositoryConf"];
            pp.ExportAllRoles = (bool)jsonObject["ExportRoles"];
            pp.ExportSecurityPolicies = (bool)jsonObject["ExportSecurityPolicies"];
            pp.ExportUsers = (bool)jsonObject["ExportUsers"];
            pp.GamVersion = (string)jsonObject["GamVersion"];
            pp.KBEnvironmentDbmsVersion = (string)jsonObject["DbmsVers"];
            // Numbers are parsed as JsonNumber and narrowed with ToInt32. "DbmsCode" is handled
            // the same way before the lookup by code.
            pp.KBEnvironmentLanguage = ((JsonNumber)jsonObject["LangCode"]).ToInt32();
            pp.RepositoryId = (string)jsonObject["RepositoryId"];

            int DbmsCode = ((JsonNumber)jsonObject["DbmsCode"]).ToInt32();
            pp.KBEnvironmentDbms = DbmsTypes.GetByCode(DbmsCode);

            pp.AppsIds = new List<string>();
            JsonArray arrayAppIds = (JsonArray)jsonObject["AppsIds"];
            if (arrayAppIds != null)
            {
                // Each array element is cast to string, so an element of any other type throws.
                foreach (string id in arrayAppIds)
                {
                    pp.AppsIds.Add(id);
                }
            }

            JsonArray exportedApps = (JsonArray)jsonObject["ExportedApplications"];
            if (exportedApps != null)
            {
                // Each element must be a JSON object. Null entries are skipped rather than added.
                foreach (JsonObject appDictionary in exportedApps)
                {
                    if (appDictionary != null)
                    {
                        pp.ExportedApplications.Add(GetAppFromJsonObject(appDictionary));
                    }
                }
            }

            return pp;
        }
    }
}
