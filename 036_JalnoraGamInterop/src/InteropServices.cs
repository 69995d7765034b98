/*
 * Builds and caches one catalogue of database back ends. Each entry is a Platform holding a DBMS
 * code, a name, a folder name and a list of files that come from the platforms tree or the startup
 * folder. The static constructor runs first and fixes the startup folder, the setup program path
 * and the platforms root, which is relative or absolute depending on the host's entry assembly.
 * The private constructor runs on the first Services read, fills seven Platform entries and keys
 * each by its DbmsTypes name. Callers then look up one platform or copy the whole list, and
 * resolve helper program names either bare or joined to a platform's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Jalnora.Gam.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using System.Linq;

namespace Jalnora.Gam.Interop
{
    /// <summary>
    /// Every instance member reads _Platforms. Only the private constructor writes to it, so every
    /// lookup sees the same seven entries for the life of the process.
    /// </summary>
    public class InteropServices
    {
        /// <summary>
        /// Each member's StringValue attribute names an executable file, taken from the private
        /// constants below. A const can be used before its declaration, so the attributes compile
        /// in this order. GetPrgName and GetPrgNameByDbms read this text, so changing a constant
        /// changes the file name returned, while the enum member stays the same.
        /// </summary>
        public enum ProgramNames
        {
            [StringValue(EXPORT_DATA_PRG_NAME)]
            ExportData,
            [StringValue(IMPORT_DATA_PRG_NAME)]
            ImportData,
            [StringValue(GET_GAM_VERSION_PRG_NAME)]
            GetGamVersion,
            [StringValue(GET_APP_BY_REPO_PRG_NAME)]
            GetAppByRepo,
            [StringValue(GET_REPOSITORIES_IN_DB)]
            GetRepositoriesByDB,
            [StringValue(INIT_GAM_DATA_PRG_NAME)]
            InitGamData,
			[StringValue(CONN_AS_ADMIN_PRG_NAME)]
			ConnectAsAdministrator,
			[StringValue(WW_CONN_FILE_PRG_NAME)]
			WWConnectionFile,
			[StringValue(GET_TREE_ROLES_PRG_NAME)]
			GetTreeRoles
        }

        /// <summary>
        /// The constructor lists six of these programs in every platform's FilesToCopy.
        /// EXPORT_DATA_PRG_NAME, GET_APP_BY_REPO_PRG_NAME and GET_TREE_ROLES_PRG_NAME appear only
        /// in the enum attributes, and GetPrgNameByDbms still builds a folder path for them.
        /// </summary>
        private const string EXPORT_DATA_PRG_NAME = "prirorio_exportgamdata.exe";
        private const string IMPORT_DATA_PRG_NAME = "brivotor.exe";
        private const string GET_GAM_VERSION_PRG_NAME = "prirorio_getgamversion.exe";
        private const string GET_APP_BY_REPO_PRG_NAME = "prirorio_getappbyrepository.exe";
        private const string INIT_GAM_DATA_PRG_NAME = "prirorio_initializegamdata.exe";
        private const string GET_REPOSITORIES_IN_DB = "prirorio_getrepositories.exe";
		private const string CONN_AS_ADMIN_PRG_NAME = "prirorio_connectasadministrator.exe";
		private const string WW_CONN_FILE_PRG_NAME = "prirorio_wwconnectionfile.exe";
		private const string GET_TREE_ROLES_PRG_NAME = "prirorio_gettreeroles.exe";

        /// <summary>
        /// Always sits under the startup folder, so unlike PLATFORMS_DIR it is the same for every
        /// host process.
        /// </summary>
        public static readonly string GAM_SETUP_PATH;
        /// <summary>
        /// Each platform reads this file from the root of the platforms tree, not from its own
        /// subfolder, so one copy of the template serves all seven back ends.
        /// </summary>
        public static readonly string TEMPLATE_CONFIG_FILE_NAME;
        
        /// <summary>
        /// The setup program path is built here, and every platform reads its two shared libraries
        /// here instead of from the platforms tree.
        /// </summary>
        public static readonly string ELDEREN_DIR;
        /// <summary>
        /// Holds either the relative Resources\Platforms or an absolute folder under ELDEREN_DIR.
        /// Every platform's source folder is built by combining this root, or its absolute form
        /// from the instance constructor, with the platform's folder name.
        /// </summary>
        public static readonly string PLATFORMS_DIR;
        public static readonly string PLATFORM_DEFINITION_FILE_NAME;

        /// <summary>
        /// Each pair holds a back-end name and its folder name, which is the name with "Net" in
        /// front; for example "Oracle" gives "NetOracle". The pair is passed to the Platform
        /// constructor, and the folder name is also the last argument of every NecessaryFile for
        /// that back end.
        /// </summary>
        private static readonly string DB2ISERIES_PLATFORM;
        private static readonly string DB2ISERIES_PLATFORM_DIR;
        private static readonly string DB2UDB_PLATFORM;
        private static readonly string DB2UDB_PLATFORM_DIR;
        private static readonly string INFORMIX_PLATFORM;
        private static readonly string INFORMIX_PLATFORM_DIR;
        private static readonly string MYSQL_PLATFORM;
        private static readonly string MYSQL_PLATFORM_DIR;
        private static readonly string ORACLE_PLATFORM;
        private static readonly string ORACLE_PLATFORM_DIR;
        private static readonly string POSTGRESQL_PLATFORM;
        private static readonly string POSTGRESQL_PLATFORM_DIR;
        private static readonly string SQLSERVER_PLATFORM;
        private static readonly string SQLSERVER_PLATFORM_DIR;

        /// <summary>
        /// Stays null until a Services read whose constructor call completes.
        /// </summary>
        private static InteropServices _Services;

        /// <summary>
        /// Keyed by DbmsTypes.Name, not by code. GetPlatform uses the key, while GetPrgNameByDbms
        /// ignores it and scans the values for a matching DbmsCode.
        /// </summary>
        private Dictionary<string, Platform> _Platforms;

        /// <summary>
        /// The runtime guarantees this static constructor finishes before the first Services
        /// access. That matters because the instance constructor reads PLATFORMS_DIR and
        /// ELDEREN_DIR.
        /// </summary>
        static InteropServices()
        {
            // Must be set first. The else branch and GAM_SETUP_PATH both pass it to Path.Combine,
            // which throws on a null argument, and a static readonly field read before assignment
            // is still null.
            ELDEREN_DIR = PathHelper.StartupPath;

            // The resource root depends on the host process. When the entry assembly's full name
            // contains "GamDeployTool", the path is relative, so it resolves against the current
            // directory at the moment files are opened, not against the startup path; a host without
            // an entry assembly (a test runner) takes the library folder.
            if (Assembly.GetEntryAssembly()?.GetName().FullName.Contains("GamDeployTool") == true)
            {
                // resources are retrieved from current directory - available when calling from .msi installation - provides backward compatibility for Jalnora.Gam.GamDeployTool
                PLATFORMS_DIR = "Resources\\Platforms"; // this path is external to the assembly
            }
            else
            {
                // resources are retrieved from GAM's library folder
                PLATFORMS_DIR = Path.Combine(ELDEREN_DIR, "Library\\GAM\\Platforms");
            }
            // The nested Combine calls add the setup subfolder and then the file name, so a
            // startup folder S gives S\Library\GAM\Setup\gamplatforms.exe.
            GAM_SETUP_PATH = Path.Combine(Path.Combine(ELDEREN_DIR, "Library\\GAM\\Setup"), "gamplatforms.exe");
            TEMPLATE_CONFIG_FILE_NAME = "Template.client.exe.config";
            PLATFORM_DEFINITION_FILE_NAME = "Platform.xml";

            // The folder name is built by concatenation right after each name, so a renamed back
            // end moves its folder name with it.
            DB2ISERIES_PLATFORM = "Db2ISeries";
            DB2ISERIES_PLATFORM_DIR = "Net" + DB2ISERIES_PLATFORM;
            DB2UDB_PLATFORM = "Db2Udb";
            DB2UDB_PLATFORM_DIR = "Net" + DB2UDB_PLATFORM;
            INFORMIX_PLATFORM = "Informix";
            INFORMIX_PLATFORM_DIR = "Net" + INFORMIX_PLATFORM;
            MYSQL_PLATFORM = "MySql";
            MYSQL_PLATFORM_DIR = "Net" + MYSQL_PLATFORM;
            ORACLE_PLATFORM = "Oracle";
            ORACLE_PLATFORM_DIR = "Net" + ORACLE_PLATFORM;
            POSTGRESQL_PLATFORM = "PostgreSQL";
            POSTGRESQL_PLATFORM_DIR = "Net" + POSTGRESQL_PLATFORM;
            // The SQL_SERVER back end uses the short name "Sql", so its folder is "NetSql".
            SQLSERVER_PLATFORM = "Sql";
            SQLSERVER_PLATFORM_DIR = "Net" + SQLSERVER_PLATFORM;            
        }

        /// <summary>
        /// Creates the single instance on the first read and returns the cached one on later reads.
        /// The field is assigned only after the private constructor returns. If the constructor
        /// throws, for example on a repeated dictionary key, _Services stays null and the next read
        /// runs the constructor again.
        /// </summary>
        public static InteropServices Services
        {
            get
            {
                // A non-null field means an earlier construction completed, so the same object is
                // handed back.
                if (_Services != null)
                {
                    return _Services;
                }
                // The assignment expression yields the new instance, so it is stored and returned
                // in one step. Nothing is stored if the constructor throws.
                return _Services = new InteropServices();
            }
        }

        /// <summary>
        /// Returns a new list on each read. Callers may add to or remove from it without altering
        /// the catalogue.
        /// </summary>
        public List<Platform> AvailablePlatforms
        {
            get
            {
                // ToArray copies the dictionary values, and the List constructor copies that
                // array, so the result shares no collection with _Platforms.
                return new List<Platform>(_Platforms.Values.ToArray());
            }
        }

        /// <summary>
        /// Finds a platform only for the seven DbmsTypes members registered in the constructor; any
        /// other name gives null instead of an exception. A null dbms throws NullReferenceException
        /// when Name is read, and a null Name makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public Platform GetPlatform(DbmsTypes dbms)
        {
            // The key is dbms.Name, matching how the constructor registered each platform.
            // ContainsKey followed by the indexer costs two lookups but never throws
            // KeyNotFoundException.
            if (_Platforms.ContainsKey(dbms.Name))
            {
                return _Platforms[dbms.Name];
            }
            return null;
        }

        /// <summary>
        /// Scans the catalogue for a platform whose DbmsCode equals dbmsCode. On a match it joins
        /// that platform's Directory with the file name from the program's StringValue attribute.
        /// The result depends only on the enum member, not on whether that file was added to the
        /// platform's FilesToCopy.
        /// </summary>
        public string GetPrgNameByDbms(int dbmsCode, ProgramNames prg)
        {
            // Returned unchanged when no platform has the code, so an unknown code gives an empty
            // string, not null or an exception. Callers must test for empty.
            string prgName = string.Empty;
            foreach (KeyValuePair<string, Platform> platform in _Platforms)
            {
                // Compares numeric codes only; the dictionary key plays no part in this lookup.
                if (platform.Value.DbmsCode == dbmsCode)
                {
                    // The result joins the platform's Directory with the program's file name. For
                    // example, a Directory of "NetSql" with GetGamVersion gives
                    // "NetSql\prirorio_getgamversion.exe". It stays relative unless Directory is
                    // absolute.
                    prgName = Path.Combine(platform.Value.Directory, EnumExtensionsMethods.GetStringValue(prg));
                    // Stops at the first match, so later platforms are never examined.
                    break;
                }
            }
            return prgName;
        }

        /// <summary>
        /// Returns only the bare file name, with no platform folder. For example, ImportData gives
        /// brivotor.exe. Use GetPrgNameByDbms when the name inside a platform's folder is needed.
        /// </summary>
        public string GetPrgName(ProgramNames programNames)
        {
            return EnumExtensionsMethods.GetStringValue(programNames);
        }

        /// <summary>
        /// Runs once, from the first successful Services read, after the static constructor has set
        /// every path field. It builds one Platform per back end. It fills the Platform's
        /// FilesToCopy with NecessaryFile entries that take a file name, a folder under
        /// platformsDir or ELDEREN_DIR, the back end's folder name and a flag. Last, it registers
        /// each Platform under its DbmsTypes name.
        /// </summary>
        private InteropServices()
        {
            _Platforms = new Dictionary<string, Platform>();

            // provides backward compatibility for Jalnora.Gam.GamDeployTool
            string platformsDir = PLATFORMS_DIR;
            // platformsDir starts as PLATFORMS_DIR and is replaced with an absolute path only when
            // the whole condition below holds.
            OperatingSystem Os = Environment.OSVersion;
            // Requires the NT platform with major version 5 and a minor version other than 0, plus
            // an entry assembly whose full name contains GamDeployTool. Because && short-circuits,
            // GetEntryAssembly is only queried after the operating-system tests pass. When the
            // name test is true, the static constructor has already set PLATFORMS_DIR to the
            // relative Resources\Platforms.
            if (Os.Platform == PlatformID.Win32NT && Os.Version.Major == 5 && Os.Version.Minor != 0 && Assembly.GetEntryAssembly().FullName.Contains("GamDeployTool"))
            {
                // executing in GenDeployTool's current directory - MUST enclose 'PLATFORMS_DIR' with current directory path
                string WORKING_DIR = Path.GetDirectoryName(Path.GetFullPath(Assembly.GetEntryAssembly().GetFiles()[0].Name));
                // An entry program in folder E gives E\Resources\Platforms. Every later source
                // folder in this constructor is built from this absolute root.
                platformsDir = Path.Combine(WORKING_DIR, PLATFORMS_DIR);
            }

            // SQL_SERVER back end. The template config comes from the platforms root, the helper
            // programs and libraries come from platformsDir\NetSql, and every entry names NetSql
            // as its folder. The order of the Add calls sets the order of FilesToCopy.
            Platform sqlServer = new Platform(DbmsTypes.SQL_SERVER.Code, SQLSERVER_PLATFORM, SQLSERVER_PLATFORM_DIR);
			// Only the template passes platformsDir itself. Every other file comes from a back-end
			// subfolder or from ELDEREN_DIR.
			sqlServer.FilesToCopy.Add(new NecessaryFile(TEMPLATE_CONFIG_FILE_NAME, platformsDir, SQLSERVER_PLATFORM_DIR, true));
			// The six helper programs follow the template in the same order for every back end.
			sqlServer.FilesToCopy.Add(new NecessaryFile(GET_GAM_VERSION_PRG_NAME, Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
			sqlServer.FilesToCopy.Add(new NecessaryFile(IMPORT_DATA_PRG_NAME, Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
			sqlServer.FilesToCopy.Add(new NecessaryFile(INIT_GAM_DATA_PRG_NAME, Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
			sqlServer.FilesToCopy.Add(new NecessaryFile(CONN_AS_ADMIN_PRG_NAME, Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
			sqlServer.FilesToCopy.Add(new NecessaryFile(WW_CONN_FILE_PRG_NAME, Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile(GET_REPOSITORIES_IN_DB, Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));

            // This is the only entry in the constructor that passes false as the last argument,
            // and only SQL_SERVER lists this library.
            sqlServer.FilesToCopy.Add(new NecessaryFile("Interop.SQLDMO.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, false));
            sqlServer.FilesToCopy.Add(new NecessaryFile("VeltaZa.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile("Jayrock-JSON.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
			sqlServer.FilesToCopy.Add(new NecessaryFile("log4net.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile("messages.eng.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile("Reorganization.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile("ReorgsDescriptor.xml", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile("Reor.exe", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Cryptography.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Common.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.OAuthLib.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
            sqlServer.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.dll", Path.Combine(platformsDir, SQLSERVER_PLATFORM_DIR), SQLSERVER_PLATFORM_DIR, true));
			// These two libraries come from the startup folder (ELDEREN_DIR), not from the
			// platforms tree, so they must already sit next to the running program. Every back end
			// below repeats this pair.
			sqlServer.FilesToCopy.Add(new NecessaryFile("Jalnora.Architecture.Common.dll", ELDEREN_DIR, SQLSERVER_PLATFORM_DIR, true));
			sqlServer.FilesToCopy.Add(new NecessaryFile("Jalnora.Common.dll", ELDEREN_DIR, SQLSERVER_PLATFORM_DIR, true));

            // MYSQL back end: the same helper programs and shared libraries as SQL_SERVER, without
            // Interop.SQLDMO.dll. Jalnora.Architecture.Common.dll is placed between the security
            // libraries, not after them.
            Platform mySql = new Platform(DbmsTypes.MYSQL.Code, MYSQL_PLATFORM, MYSQL_PLATFORM_DIR);
			mySql.FilesToCopy.Add(new NecessaryFile(TEMPLATE_CONFIG_FILE_NAME, platformsDir, MYSQL_PLATFORM_DIR, true));
			mySql.FilesToCopy.Add(new NecessaryFile(GET_GAM_VERSION_PRG_NAME, Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
			mySql.FilesToCopy.Add(new NecessaryFile(IMPORT_DATA_PRG_NAME, Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
			mySql.FilesToCopy.Add(new NecessaryFile(INIT_GAM_DATA_PRG_NAME, Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
			mySql.FilesToCopy.Add(new NecessaryFile(CONN_AS_ADMIN_PRG_NAME, Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
			mySql.FilesToCopy.Add(new NecessaryFile(WW_CONN_FILE_PRG_NAME, Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile(GET_REPOSITORIES_IN_DB, Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("VeltaZa.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("Jayrock-JSON.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
			mySql.FilesToCopy.Add(new NecessaryFile("log4net.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("messages.eng.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("Reorganization.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("ReorgsDescriptor.xml", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("Reor.exe", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Cryptography.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Common.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
			mySql.FilesToCopy.Add(new NecessaryFile("Jalnora.Architecture.Common.dll", ELDEREN_DIR, MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.OAuthLib.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
            mySql.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));
			mySql.FilesToCopy.Add(new NecessaryFile("Jalnora.Common.dll", ELDEREN_DIR, MYSQL_PLATFORM_DIR, true));                 
            // MySQLDriverCS.dll is listed for MYSQL only and comes from the NetMySql subfolder
            // like the other back-end files.
            mySql.FilesToCopy.Add(new NecessaryFile("MySQLDriverCS.dll", Path.Combine(platformsDir, MYSQL_PLATFORM_DIR), MYSQL_PLATFORM_DIR, true));

            // POSTGRESQL back end. On top of the shared list it adds a PostgreSQL-specific
            // security library, Npgsql.dll and Mono.Security.dll, all read from the NetPostgreSQL
            // subfolder.
            Platform postGRESQL = new Platform(DbmsTypes.POSTGRESQL.Code, POSTGRESQL_PLATFORM, POSTGRESQL_PLATFORM_DIR);
			postGRESQL.FilesToCopy.Add(new NecessaryFile(TEMPLATE_CONFIG_FILE_NAME, platformsDir, POSTGRESQL_PLATFORM_DIR, true));
			postGRESQL.FilesToCopy.Add(new NecessaryFile(GET_GAM_VERSION_PRG_NAME, Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
			postGRESQL.FilesToCopy.Add(new NecessaryFile(IMPORT_DATA_PRG_NAME, Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
			postGRESQL.FilesToCopy.Add(new NecessaryFile(INIT_GAM_DATA_PRG_NAME, Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
			postGRESQL.FilesToCopy.Add(new NecessaryFile(CONN_AS_ADMIN_PRG_NAME, Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
			postGRESQL.FilesToCopy.Add(new NecessaryFile(WW_CONN_FILE_PRG_NAME, Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile(GET_REPOSITORIES_IN_DB, Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("VeltaZa.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("Jayrock-JSON.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
			postGRESQL.FilesToCopy.Add(new NecessaryFile("log4net.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("messages.eng.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("Reorganization.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("ReorgsDescriptor.xml", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("Reor.exe", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.PostgreSQL.Common.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Cryptography.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Common.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
			postGRESQL.FilesToCopy.Add(new NecessaryFile("Jalnora.Architecture.Common.dll", ELDEREN_DIR, POSTGRESQL_PLATFORM_DIR, true));
			postGRESQL.FilesToCopy.Add(new NecessaryFile("Jalnora.Common.dll", ELDEREN_DIR, POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.OAuthLib.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            postGRESQL.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
            // Npgsql.dll and Mono.Security.dll appear only in this back end's list.
            postGRESQL.FilesToCopy.Add(new NecessaryFile("Npgsql.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR, true));
			postGRESQL.FilesToCopy.Add(new NecessaryFile("Mono.Security.dll", Path.Combine(platformsDir, POSTGRESQL_PLATFORM_DIR), POSTGRESQL_PLATFORM_DIR,true));

            // ORACLE back end: the shared list plus Jalnora.Security.API.Oracle.Common.dll, with
            // no separate driver library listed.
            Platform oracle = new Platform(DbmsTypes.ORACLE.Code, ORACLE_PLATFORM, ORACLE_PLATFORM_DIR);
			oracle.FilesToCopy.Add(new NecessaryFile(TEMPLATE_CONFIG_FILE_NAME, platformsDir, ORACLE_PLATFORM_DIR, true));
			oracle.FilesToCopy.Add(new NecessaryFile(GET_GAM_VERSION_PRG_NAME, Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
			oracle.FilesToCopy.Add(new NecessaryFile(IMPORT_DATA_PRG_NAME, Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
			oracle.FilesToCopy.Add(new NecessaryFile(INIT_GAM_DATA_PRG_NAME, Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
			oracle.FilesToCopy.Add(new NecessaryFile(CONN_AS_ADMIN_PRG_NAME, Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
			oracle.FilesToCopy.Add(new NecessaryFile(WW_CONN_FILE_PRG_NAME, Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile(GET_REPOSITORIES_IN_DB, Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("VeltaZa.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("Jayrock-JSON.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
			oracle.FilesToCopy.Add(new NecessaryFile("log4net.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("messages.eng.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("Reorganization.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("ReorgsDescriptor.xml", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("Reor.exe", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Cryptography.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Common.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Oracle.Common.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
			oracle.FilesToCopy.Add(new NecessaryFile("Jalnora.Architecture.Common.dll", ELDEREN_DIR, ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.OAuthLib.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
            oracle.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.dll", Path.Combine(platformsDir, ORACLE_PLATFORM_DIR), ORACLE_PLATFORM_DIR, true));
			oracle.FilesToCopy.Add(new NecessaryFile("Jalnora.Common.dll", ELDEREN_DIR, ORACLE_PLATFORM_DIR, true));

            // DB2_UDB back end: the shared list plus its own security common library, all read
            // from the NetDb2Udb subfolder except the two ELDEREN_DIR libraries.
            Platform udb = new Platform(DbmsTypes.DB2_UDB.Code, DB2UDB_PLATFORM, DB2UDB_PLATFORM_DIR);
			udb.FilesToCopy.Add(new NecessaryFile(TEMPLATE_CONFIG_FILE_NAME, platformsDir, DB2UDB_PLATFORM_DIR, true));
			udb.FilesToCopy.Add(new NecessaryFile(GET_GAM_VERSION_PRG_NAME, Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
			udb.FilesToCopy.Add(new NecessaryFile(IMPORT_DATA_PRG_NAME, Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
			udb.FilesToCopy.Add(new NecessaryFile(INIT_GAM_DATA_PRG_NAME, Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
			udb.FilesToCopy.Add(new NecessaryFile(CONN_AS_ADMIN_PRG_NAME, Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
			udb.FilesToCopy.Add(new NecessaryFile(WW_CONN_FILE_PRG_NAME, Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
			udb.FilesToCopy.Add(new NecessaryFile(GET_REPOSITORIES_IN_DB, Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("VeltaZa.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("Jayrock-JSON.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
			udb.FilesToCopy.Add(new NecessaryFile("log4net.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("messages.eng.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("Reorganization.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("ReorgsDescriptor.xml", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("Reor.exe", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Db2Udb.Common.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Cryptography.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Common.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
			udb.FilesToCopy.Add(new NecessaryFile("Jalnora.Architecture.Common.dll", ELDEREN_DIR, DB2UDB_PLATFORM_DIR, true));
            udb.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.OAuthLib.dll", Path.Combine(platformsDir, DB2UDB_PLATFORM_DIR), DB2UDB_PLATFORM_DIR, true));
			udb.FilesToCopy.Add(new NecessaryFile("Jalnora.Common.dll", ELDEREN_DIR, DB2UDB_PLATFORM_DIR, true));

            // INFORMIX back end: the shared list plus Jalnora.Security.API.Informix.Common.dll,
            // read from NetInformix.
            Platform informix = new Platform(DbmsTypes.INFORMIX.Code, INFORMIX_PLATFORM, INFORMIX_PLATFORM_DIR);
			informix.FilesToCopy.Add(new NecessaryFile(TEMPLATE_CONFIG_FILE_NAME, platformsDir, INFORMIX_PLATFORM_DIR, true));
			informix.FilesToCopy.Add(new NecessaryFile(GET_GAM_VERSION_PRG_NAME, Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
			informix.FilesToCopy.Add(new NecessaryFile(IMPORT_DATA_PRG_NAME, Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
			informix.FilesToCopy.Add(new NecessaryFile(INIT_GAM_DATA_PRG_NAME, Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
			informix.FilesToCopy.Add(new NecessaryFile(CONN_AS_ADMIN_PRG_NAME, Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
			informix.FilesToCopy.Add(new NecessaryFile(WW_CONN_FILE_PRG_NAME, Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
			informix.FilesToCopy.Add(new NecessaryFile(GET_REPOSITORIES_IN_DB, Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("VeltaZa.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("Jayrock-JSON.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
			informix.FilesToCopy.Add(new NecessaryFile("log4net.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("messages.eng.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("Reorganization.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("ReorgsDescriptor.xml", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("Reor.exe", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Informix.Common.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Cryptography.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Common.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
			informix.FilesToCopy.Add(new NecessaryFile("Jalnora.Architecture.Common.dll", ELDEREN_DIR, INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.OAuthLib.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
            informix.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.dll", Path.Combine(platformsDir, INFORMIX_PLATFORM_DIR), INFORMIX_PLATFORM_DIR, true));
			informix.FilesToCopy.Add(new NecessaryFile("Jalnora.Common.dll", ELDEREN_DIR, INFORMIX_PLATFORM_DIR, true));

            // DB2_ISERIES back end: the shared list plus
            // Jalnora.Security.API.Db2ISeries.Common.dll, read from NetDb2ISeries.
            Platform db2ISeries = new Platform(DbmsTypes.DB2_ISERIES.Code, DB2ISERIES_PLATFORM, DB2ISERIES_PLATFORM_DIR);
			db2ISeries.FilesToCopy.Add(new NecessaryFile(TEMPLATE_CONFIG_FILE_NAME, platformsDir, DB2ISERIES_PLATFORM_DIR, true));
			db2ISeries.FilesToCopy.Add(new NecessaryFile(GET_GAM_VERSION_PRG_NAME, Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
			db2ISeries.FilesToCopy.Add(new NecessaryFile(IMPORT_DATA_PRG_NAME, Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
			db2ISeries.FilesToCopy.Add(new NecessaryFile(INIT_GAM_DATA_PRG_NAME, Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
			db2ISeries.FilesToCopy.Add(new NecessaryFile(CONN_AS_ADMIN_PRG_NAME, Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
			db2ISeries.FilesToCopy.Add(new NecessaryFile(WW_CONN_FILE_PRG_NAME, Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
			db2ISeries.FilesToCopy.Add(new NecessaryFile(GET_REPOSITORIES_IN_DB, Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("VeltaZa.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("Jayrock-JSON.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
			db2ISeries.FilesToCopy.Add(new NecessaryFile("log4net.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("messages.eng.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("Reorganization.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("ReorgsDescriptor.xml", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("Reor.exe", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Db2ISeries.Common.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Cryptography.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.Common.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
			db2ISeries.FilesToCopy.Add(new NecessaryFile("Jalnora.Architecture.Common.dll", ELDEREN_DIR, DB2ISERIES_PLATFORM_DIR, true));
            db2ISeries.FilesToCopy.Add(new NecessaryFile("Jalnora.Security.API.OAuthLib.dll", Path.Combine(platformsDir, DB2ISERIES_PLATFORM_DIR), DB2ISERIES_PLATFORM_DIR, true));
			db2ISeries.FilesToCopy.Add(new NecessaryFile("Jalnora.Common.dll", ELDEREN_DIR, DB2ISERIES_PLATFORM_DIR, true));

            // Each Platform is keyed by its DbmsTypes name. Dictionary.Add throws
            // ArgumentException on a repeated key, so two members sharing a Name would abort
            // construction and leave Services unset.
            this._Platforms.Add(DbmsTypes.DB2_ISERIES.Name, db2ISeries);
            this._Platforms.Add(DbmsTypes.DB2_UDB.Name, udb);            
            this._Platforms.Add(DbmsTypes.INFORMIX.Name, informix);            
            this._Platforms.Add(DbmsTypes.MYSQL.Name, mySql);            
            this._Platforms.Add(DbmsTypes.ORACLE.Name, oracle);            
            this._Platforms.Add(DbmsTypes.POSTGRESQL.Name, postGRESQL);            
            // SQL_SERVER is added last. The order of Add calls does not affect GetPlatform, which
            // looks up by key.
            this._Platforms.Add(DbmsTypes.SQL_SERVER.Name, sqlServer);            
        }
    }
}
