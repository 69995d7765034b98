using System;

namespace Jalnora.Packages.GAM
{
    /// <summary>
    /// Identifiers shared by the add-on. Property names and event URIs are matched as exact
    /// strings, so changing a value breaks every lookup that uses it.
    /// </summary>
    internal class GAMConstants
    {
        public const string LIBRARY_NAME = "GAM";
        /// <summary>
        /// The leading backslash is part of the group path. Keep it when building or comparing
        /// paths.
        /// </summary>
        public const string LIBRARY_ENVIRONMENT_GROUP_NAME = "\\MODEL\\Integrated Security";

        public const string EVENT_BEFORE_DEPLOY = "event://Package/GAM/BeforeDeploy";
        public const string EVENT_BEFORE_INSTALL_API = "event://Package/GAM/BeforeInstallApi";

        public static class Properties
        {
            public static class Environment
            {
                public static readonly string ReorganizeGamDatabase = "ReorganizeGamDatabase";
            }
            public static class Application
            {
                /// <summary>
                /// The member name and the stored key differ. The key string is what gets matched,
                /// so rename the member freely but not the value.
                /// </summary>
                public static readonly string UpdateApplicationIdAndSecret = "UpdateClientIdAndClientSecret";
            }
        }
    }
}
