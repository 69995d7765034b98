/*
 * Wraps GAM.API procedures as static calls for login, authentication types, application
 * properties, server KB creation or deletion, and repository setup or update. Most calls bracket
 * their GAM procedure with PreConfig and PostConfig. PreConfig points the GeneXus Config at
 * gam.client.exe.config and saves the process working directory in the shared static currentdir,
 * and PostConfig puts that directory back. Each procedure returns its results through out
 * parameters, usually an SdtErrorSDT whose code 0 means success and whose message is handed to the
 * caller. Server dates, limits and the RSS flag are kept as string properties of the application
 * GXResources.ServerAppName and read back through GetAppProperty.
 */
namespace Jalnora.Common.GAMInterop
{
	using System;
	using System.IO;
	using System.Globalization;
	using System.Collections.Generic;
	using System.Configuration;
    using Jalnora.Common.Security;
    using GeneXus.Configuration ;
	using GAM.API;
    using GeneXus.Utils;

    public class GAMInterop
    {

        /// <summary>
        /// Working directory saved by the latest PreConfig. It holds one value, so a nested
        /// PreConfig (for example one run by GetAppProperty inside CreateAppGxServerKb) replaces
        /// what the outer call saved. PostConfig needs a PreConfig before it, or it assigns null.
        /// </summary>
        static string currentdir = null;
        /// <summary>
        /// Mode strings passed as the first argument of the GAM role and role-permission api
        /// execute calls to choose insert, update, delete or a Display load.
        /// </summary>
        public static string ApiInsertMode = "Insert";
        public static string ApiUpdateMode = "Update";
        public static string ApiDeleteMode = "Delete";
        public static string ApiDisplayMode = "Display";
        /// <summary>
        /// Passed to the GAM login procedure as its remember-user option.
        /// </summary>
        public static string GamRememberUserNone = "None";
        public static string GXTechnicalAuthName = "GXTechnical";
        public static string LocalAuthName = "Local";
        public static string AnonymousUserLogin = "local\\";
        /// <summary>
        /// Property names for Get/SetAppProperty on the server application. The lower-case-named
        /// fields are used as they stand by GetFinishDate, GetMaxKBs and GetMaxUsers.
        /// </summary>
        public static string ServerStartDateProp = "serverStartDate";
        public static string serverExpirationDate = "serverExpirationDate";
        public static string ServerPasswordProp = "serverPassword";
        public static string serverMaxKB = "serverMaxKB";
        public static string serverMaxUsers = "serverMaxUsers";
        public static string ServerRssEnabledProp = "serverRssEnabled";
        /// <summary>
        /// Cache behind IsSecureServer; null until the first read or set.
        /// </summary>
        private static bool? m_SecureServer;

        /// <summary>
        /// Points GAM at gam.client.exe.config in the application base directory and makes that
        /// directory current, saving the previous working directory for PostConfig. GAM procedures
        /// called afterwards run against that config file and working directory. The file name is
        /// assigned only when it differs from the current one.
        /// </summary>
        public static void PreConfig()
        {
            string configFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gam.client.exe.config");
            currentdir = System.Environment.CurrentDirectory;
            System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (Config.ConfigFileName != configFile)
            {
                Config.ConfigFileName = configFile;
            }
        }

        /// <summary>
        /// Like PreConfig() but takes the config file from the given folder and does not change the
        /// working directory. It still saves the directory, so the paired PostConfig restores the
        /// same one.
        /// </summary>
        public static void PreConfig(string path)
        {
            string configFile = System.IO.Path.Combine(path, "gam.client.exe.config");
            currentdir = System.Environment.CurrentDirectory;
            if (Config.ConfigFileName != configFile)
            {
                Config.ConfigFileName = configFile;
            }
        }

        /// <summary>
        /// Restores the directory saved by the last PreConfig. Code outside this class that calls
        /// PreConfig directly has to call this afterwards too.
        /// </summary>
        public static void PostConfig()
        {
            System.Environment.CurrentDirectory = currentdir;
        }

        public static bool Login(string userLogin, string password, out string errorMessage, out long errorCode)
        {
            errorMessage = "";
            errorCode = 0;
            string AuthType;
            string UserName;
            if (SplitUserLogin(userLogin, out AuthType, out UserName))
            {
                return Login(AuthType, UserName, password, out errorMessage, out errorCode);
            }
            return false;
        }

        /// <summary>
        /// Convenience overload that discards the error message and code.
        /// </summary>
        public static bool Login(string userLogin, string password)
        {
            string errorMessage;
            long errorCode = 0;
            return Login(userLogin, password, out errorMessage, out errorCode);
        }

        public static bool Login(string authType, string username, string password)
        {
            string errorMessage = "";
            long errorCode = 0;

            return Login(authType, username, password, out errorMessage, out errorCode);
        }

        /// <summary>
        /// Runs the GAM login procedure with the None remember option and reports the returned
        /// error. Success means exactly an error code of 0, and the code is cast to long for the
        /// caller. The SdtErrorSDT created beforehand is replaced by the one the procedure returns.
        /// </summary>
        public static bool Login(string authType, string username, string password, out string errorMessage, out long errorCode)
        {
            errorMessage = "";
            errorCode = 0;
            PreConfig();
            login loginProc =new login();
            SdtErrorSDT error = new SdtErrorSDT();
            loginProc.execute(authType, username, password, GamRememberUserNone, null, out error);

            PostConfig();
            errorMessage = error.gxTpr_Message;
            errorCode = (long)error.gxTpr_Code;
            return error.gxTpr_Code == 0;
        }

        /// <summary>
        /// Returns the names of the authentication types the repository procedure reports. The
        /// error output is not examined.
        /// </summary>
        public static System.Collections.Generic.List<string> AuthenticationTypes()
        { 
            PreConfig();
            repositorygetauthenticationtypes proc = new repositorygetauthenticationtypes();
            SdtErrorSDT error;
            List<string> ret = new List<string>();
            IGxCollection authenticationTypes;

            proc.execute(out authenticationTypes,out error);
            // GeneXus collections are indexed from 1, so the loop runs from 1 to Count inclusive.
            for (int i = 1; i <= authenticationTypes.Count; i++)
            {
                SdtRepositoryAuthenticationType auth = (SdtRepositoryAuthenticationType)authenticationTypes.Item(i);
                // Names are trimmed so that exact comparisons such as the one in
                // HasLocalAuthentication match.
                string authName = auth.gxTpr_Name.Trim();
                ret.Add(authName);
            }

            PostConfig();
            return ret;
        }
        //This method returns all Auth Types that exist
        public static System.Collections.Generic.List<string> GetAllAuthenticationTypes()
        {
            PreConfig();
            repositorygetallauthenticationtypes proc = new repositorygetallauthenticationtypes();
            SdtErrorSDT error;
            List<string> ret = new List<string>();
            IGxCollection authenticationTypes;

            proc.execute(out authenticationTypes, out error);
            for (int i = 1; i <= authenticationTypes.Count; i++)
            {
                SdtRepositoryAuthenticationType auth = (SdtRepositoryAuthenticationType)authenticationTypes.Item(i);
                string authName = auth.gxTpr_Name.Trim();
                ret.Add(authName);
            }

            PostConfig();
            return ret;
        }

        /// <summary>
        /// Enables or disables one authentication type by name. The GAM error message is the only
        /// result returned.
        /// </summary>
        public static String AuthenticationTypesChangeEnable(String AuthType, bool enabled)
        {
            PreConfig();

            repositoryauthenticationtypechangeenable proc = new repositoryauthenticationtypechangeenable();
            SdtErrorSDT error;

            proc.execute(AuthType, enabled, out error);
            
            PostConfig();
            return error.gxTpr_Message;
        }

        /// <summary>
        /// Initialises GAM data from connection.gam in the base directory. Only when that step
        /// returns an empty message does it run initnewpermission, whose message then becomes the
        /// result. An empty return string therefore means neither step reported a message.
        /// </summary>
        public static string InitGAMData()
        {
            PreConfig();

            initallgamgxserver proc = new initallgamgxserver();
            string AuthMsg;
            proc.execute(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "connection.gam"), out AuthMsg);
            if (AuthMsg.Length == 0)
            {
                initnewpermission initProc = new initnewpermission();
                initProc.execute(out AuthMsg);
            }

            PostConfig();
            return AuthMsg;
        }
        /// <summary>
        /// Creates the KB through GAM for a user given as Type\Name, then records the server start
        /// date. A login without a backslash returns "Invalid User Login" without calling GAM.
        /// </summary>
        public static string CreateAppGxServerKb(string KbName, string UserLogin)
        {
            PreConfig();
            string errorMessage = "";
            createappgxserverkb proc = new createappgxserverkb();
            string AuthType;
            string UserName;
            if (SplitUserLogin(UserLogin, out AuthType, out UserName))
            {
                proc.execute(KbName, AuthType, UserName, out errorMessage);
                
                // An existing start date is never overwritten, so the value keeps the time of the
                // first KB creation that returned no error.
                string serverStartDate = GetAppProperty(GXResources.ServerAppName, ServerStartDateProp);
                if (serverStartDate.Length == 0 && errorMessage.Length == 0)
                {   // create date only if no errors
                    // Invariant culture writes the month before the day, which the en-US parse in
                    // GetStartDate reads back in the same order.
                    SetAppProperty(GXResources.ServerAppName, ServerStartDateProp, DateTime.Now.ToString(CultureInfo.InvariantCulture));
                }
            }
            else
            {
                errorMessage = "Invalid User Login";
            }

            return errorMessage;
        }
        /// <summary>
        /// Parses the stored start date with en-US rules, matching the invariant-culture text
        /// written by CreateAppGxServerKb. Text that is not a date makes DateTime.Parse throw
        /// FormatException, and AssumeLocal treats the value as local time.
        /// </summary>
        public static DateTime GetStartDate()
        {
            string startDate = GetAppProperty(GXResources.ServerAppName, ServerStartDateProp);
			
			CultureInfo provider = new CultureInfo("en-US");
			
			DateTime dt = DateTime.Parse(startDate, provider, DateTimeStyles.AssumeLocal); 
				
            return dt;

        }
		
		public static DateTime GetFinishDate()
        {
            string expirationDate = GetAppProperty(GXResources.ServerAppName, serverExpirationDate);			
			// Unlike GetStartDate, this CultureInfo applies user overrides of the en-US settings.
			CultureInfo provider = new CultureInfo("en-US", true);				
			DateTime dt = DateTime.Parse(expirationDate, provider, DateTimeStyles.AssumeLocal);				
            return dt;
        }
		
        /// <summary>
        /// Returns the stored KB limit, or 0 when the text is not an integer, because TryParse sets
        /// the out value to 0 on failure. For example, "25" gives 25 and "abc" gives 0.
        /// </summary>
        public static int GetMaxKBs()
        {
            string maxKbs = GetAppProperty(GXResources.ServerAppName, serverMaxKB);
            int value;
            Int32.TryParse(maxKbs, out value);
            return value;
        }

        /// <summary>
        /// Same parsing as GetMaxKBs, applied to the user limit.
        /// </summary>
        public static int GetMaxUsers()
        {
            string maxUsers = GetAppProperty(GXResources.ServerAppName, serverMaxUsers);
            int value;
            Int32.TryParse(maxUsers, out value);
            return value;
        }

        /// <summary>
        /// Deletes the KB through GAM for a Type\Name login. A login without a backslash returns
        /// "Invalid User Login" without calling GAM.
        /// </summary>
        public static string DeleteAppGxServerKb(string KbName, string UserLogin)
        {
            PreConfig();
            string errorMessage = "";
            deleteappgxserverkb proc = new deleteappgxserverkb();
            string AuthType;
            string UserName;
            if (SplitUserLogin(UserLogin, out AuthType, out UserName))
            {
                proc.execute(KbName, AuthType, UserName, out errorMessage);
            }
            else
            {
                errorMessage = "Invalid User Login";
            }

            return errorMessage;
        }

        /// <summary>
        /// Returns the application type name for an application name. The id, type id and error
        /// from the same lookup are discarded.
        /// </summary>
        public static string GetAppTypeFromName(string appName)
        {
            PreConfig();
            string appTypeName = "";
            Int64 appId;
            Int64 appTypeId;

            SdtErrorSDT error;
            getappidandtypebyname proc = new GAM.API.getappidandtypebyname();

            proc.execute(appName, out appId, out appTypeId, out appTypeName, out error);

            return appTypeName;
        }

        /// <summary>
        /// Uses the same GAM lookup as GetAppTypeFromName but returns the application id.
        /// </summary>
        public static Int64 GetAppIdFromName(string appName)
        {
            PreConfig();
            string appTypeName = "";
            Int64 appId;
            Int64 appTypeId;

            SdtErrorSDT error;
            getappidandtypebyname proc = new GAM.API.getappidandtypebyname();

            proc.execute(appName, out appId, out appTypeId, out appTypeName, out error);
            PostConfig();
            return appId;
        }

        /// <summary>
        /// Stores one string property on a GAM application. The error output is not passed back to
        /// the caller.
        /// </summary>
        public static void SetAppProperty(string appName, string propName, string propValue)
        {
            PreConfig();

            SdtErrorSDT error;
            setappproperty proc = new GAM.API.setappproperty();
            
            proc.execute(appName, propName, propValue, out error);

            PostConfig();
        }

        /// <summary>
        /// Reads one string property of a GAM application inside its own PreConfig/PostConfig pair.
        /// Other methods here build dates, limits and flags from the returned text.
        /// </summary>
        public static string GetAppProperty(string appName, string propName)
        {
            PreConfig();

            string propValue;
            SdtErrorSDT error;
            getappproperty proc = new GAM.API.getappproperty();
            
            proc.execute(appName, propName, out propValue, out error);

            PostConfig();
            return propValue;
        }

        /// <summary>
        /// Copies the id and name of each application type into a GAMAppType. The Trn fields stay
        /// at their defaults.
        /// </summary>
        public static List<GAMAppType> GetAppTypes()
        {
            PreConfig();
            SdtErrorSDT error;
            getallapptypes proc = new getallapptypes();
            List<GAMAppType> ret = new List<GAMAppType>();

            IGxCollection sdtContents;
            proc.execute(out sdtContents, out error);
            for (int i = 1; i <= sdtContents.Count; i++)
            {
                SdtAppType appType = (SdtAppType)sdtContents.Item(i);
                GAMAppType newAppType = new GAMAppType();
                newAppType.AppTypeId = appType.gxTpr_Apptypeid;
                newAppType.AppTypeName = appType.gxTpr_Apptypename;
                ret.Add(newAppType);
            }
            PostConfig();

            return ret;
        }

        /// <summary>
        /// True when AuthenticationTypes contains an entry equal, case-sensitively, to "Local".
        /// </summary>
        public static bool HasLocalAuthentication()
        {
            List<string> authTypes = GAMInterop.AuthenticationTypes();
            foreach (string authType in authTypes)
            {
                if (authType == LocalAuthName)
                    return true;
            }
            return false;
        }
	
        /// <summary>
        /// Read from the appSettings key "secure" on first access and then cached. A missing key
        /// gives true, while a value bool.TryParse rejects gives false because TryParse sets the
        /// out value to false. The setter replaces the cached value, and later config changes are
        /// not reread.
        /// </summary>
        public static bool IsSecureServer
        { 
            get
            {
                if (!m_SecureServer.HasValue)
                {
                    bool val = true;
                    if (ConfigurationManager.AppSettings["secure"] != null)
                    {
                        bool.TryParse(ConfigurationManager.AppSettings["secure"],out val);
                    } 
                    m_SecureServer = val;
                }
                return m_SecureServer.Value;
             }
             set 
             {
                m_SecureServer=value;
             }
        }

        /// <summary>
        /// Only the exact lower-case text "true" counts as enabled, which is what SetRssEnabled
        /// writes.
        /// </summary>
        public static bool HasRssEnabled()
        {
            string val = GetAppProperty(GXResources.ServerAppName, ServerRssEnabledProp);
            return val == "true";
        }

        public static void SetRssEnabled(bool enabled)
        {
            // bool.ToString gives "True" or "False", so ToLower is needed for HasRssEnabled to
            // match.
            SetAppProperty(GXResources.ServerAppName, ServerRssEnabledProp, enabled.ToString().ToLower());
        }

        /// <summary>
        /// Path-based variant of InitGAMData: the config file and connection.gam come from path.
        /// Unlike the parameterless overload, it does not run initnewpermission.
        /// </summary>
        public static string InitGAMData(string path)
        {
            PreConfig(path);

            initallgamgxserver proc = new initallgamgxserver();
            string AuthMsg;
            proc.execute(System.IO.Path.Combine(path, "connection.gam"), out AuthMsg);

            PostConfig();
            return AuthMsg;
        }

        /// <summary>
        /// Runs this GAM update procedure against connection.gam in path and returns its message.
        /// The two methods below do the same with their own procedures.
        /// </summary>
        public static string UpdategamversionTo34(string path)
        {
            PreConfig(path);

            initgamgxserver34update proc = new initgamgxserver34update();
            string AuthMsg;
            proc.execute(System.IO.Path.Combine(path, "connection.gam"), out AuthMsg);
            PostConfig();
            return AuthMsg;
        }

        public static string UpdategamversionTo35(string path)
        {
            PreConfig(path);

            initgamgxserver35update proc = new initgamgxserver35update();
            string AuthMsg;
            proc.execute(System.IO.Path.Combine(path, "connection.gam"), out AuthMsg);
            PostConfig();
            return AuthMsg;
        }

        public static string UpdategamversionTo36(string path)
        {
            PreConfig(path);
            initgamgxserver36update proc = new initgamgxserver36update();
            string AuthMsg;
            proc.execute(System.IO.Path.Combine(path, "connection.gam"), out AuthMsg);
            PostConfig();
            return AuthMsg;
        }

        /// <summary>
        /// Generates connection.gam in path through GAM, passing userName twice, the repository
        /// number and "en". AuthMsg goes in as "LAN" by reference, but only the error message is
        /// returned.
        /// </summary>
        public static string InitGAMCreateConfig(string path, string userName, int repository)
        {
            PreConfig(path);
            string AuthMsg = "LAN";
            generaterepositoryconnectionfile proc = new generaterepositoryconnectionfile();
            SdtErrorSDT errorSDT;
            proc.execute(System.IO.Path.Combine(path, "connection.gam"),
                               userName, repository, userName, ref AuthMsg, "en", out errorSDT);
            PostConfig();
            return errorSDT.gxTpr_Message;
        }

        /// <summary>
        /// Same as the other AuthenticationTypesChangeEnable overload, with the config file taken
        /// from path.
        /// </summary>
        public static string AuthenticationTypesChangeEnable(string path, string AuthType,bool enabled)
        {
            PreConfig(path);
            repositoryauthenticationtypechangeenable proc = new repositoryauthenticationtypechangeenable();
            SdtErrorSDT error;
            proc.execute(AuthType, enabled, out error);
            PostConfig();
            return error.gxTpr_Message;
        }

        private static bool SplitUserLogin(string userLogin, out string AuthType, out string UserName)
        {
            string[] arr = userLogin.Split('\\');
            if (arr.Length > 1)
            {
                AuthType = arr[0];
                UserName = arr[1];
                return true;
            }
            else
            {
                AuthType = userLogin;
                UserName = userLogin;
                return false;
            }
        }
    }
}
