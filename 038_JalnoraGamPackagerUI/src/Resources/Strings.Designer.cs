namespace Jalnora.Gam.Packager.UI.Resources
{
    /// <summary>
    /// The packager wizard's texts (Strings.resx), written from the names its screens use and the
    /// texts their designers hold.
    /// </summary>
    internal class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Jalnora.Gam.Packager.UI.Resources.Strings", typeof(Strings).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ABOUT_PRODUCT_VERSION
        {
            get { return ResourceManager.GetString("ABOUT_PRODUCT_VERSION", resourceCulture); }
        }

        internal static string ABOUT_TOOL_VERSION
        {
            get { return ResourceManager.GetString("ABOUT_TOOL_VERSION", resourceCulture); }
        }

        internal static string ACTIONS_TODO
        {
            get { return ResourceManager.GetString("ACTIONS_TODO", resourceCulture); }
        }

        internal static string APPS_TO_EXPORT
        {
            get { return ResourceManager.GetString("APPS_TO_EXPORT", resourceCulture); }
        }

        internal static string BROWSE
        {
            get { return ResourceManager.GetString("BROWSE", resourceCulture); }
        }

        internal static string CANCEL
        {
            get { return ResourceManager.GetString("CANCEL", resourceCulture); }
        }

        internal static string CHOOSE_EXP_FILE
        {
            get { return ResourceManager.GetString("CHOOSE_EXP_FILE", resourceCulture); }
        }

        internal static string CHOOSE_PLATFORMS
        {
            get { return ResourceManager.GetString("CHOOSE_PLATFORMS", resourceCulture); }
        }

        internal static string CUSTOM_OPTION
        {
            get { return ResourceManager.GetString("CUSTOM_OPTION", resourceCulture); }
        }

        internal static string DLG_DEF_FILE_NAME
        {
            get { return ResourceManager.GetString("DLG_DEF_FILE_NAME", resourceCulture); }
        }

        internal static string DLG_SAVE_FILTER
        {
            get { return ResourceManager.GetString("DLG_SAVE_FILTER", resourceCulture); }
        }

        internal static string DLG_SAVE_TITLE
        {
            get { return ResourceManager.GetString("DLG_SAVE_TITLE", resourceCulture); }
        }

        internal static string ERROR_GETTING_REPOSITORIES_CONNECTIONS
        {
            get { return ResourceManager.GetString("ERROR_GETTING_REPOSITORIES_CONNECTIONS", resourceCulture); }
        }

        internal static string ERROR_PACKAGE_FILE_NAME_EMPTY_MSG
        {
            get { return ResourceManager.GetString("ERROR_PACKAGE_FILE_NAME_EMPTY_MSG", resourceCulture); }
        }

        internal static string EXPORT
        {
            get { return ResourceManager.GetString("EXPORT", resourceCulture); }
        }

        internal static string EXPORTING_CONF
        {
            get { return ResourceManager.GetString("EXPORTING_CONF", resourceCulture); }
        }

        internal static string EXP_REP_CONF_ACT
        {
            get { return ResourceManager.GetString("EXP_REP_CONF_ACT", resourceCulture); }
        }

        internal static string EXP_ROLES_ACT
        {
            get { return ResourceManager.GetString("EXP_ROLES_ACT", resourceCulture); }
        }

        internal static string EXP_SEC_POL_ACT
        {
            get { return ResourceManager.GetString("EXP_SEC_POL_ACT", resourceCulture); }
        }

        internal static string EXP_USERS_ACT
        {
            get { return ResourceManager.GetString("EXP_USERS_ACT", resourceCulture); }
        }

        internal static string FINISH
        {
            get { return ResourceManager.GetString("FINISH", resourceCulture); }
        }

        internal static string FULL_OPTION
        {
            get { return ResourceManager.GetString("FULL_OPTION", resourceCulture); }
        }

        internal static string GAM_DETAIL_NAME
        {
            get { return ResourceManager.GetString("GAM_DETAIL_NAME", resourceCulture); }
        }

        internal static string GAM_DOWNLOAD_URL
        {
            get { return ResourceManager.GetString("GAM_DOWNLOAD_URL", resourceCulture); }
        }

        internal static string GENERATE_BTN_TEXT
        {
            get { return ResourceManager.GetString("GENERATE_BTN_TEXT", resourceCulture); }
        }

        internal static string GEN_CONNECTION_FILE_FINISH_OK
        {
            get { return ResourceManager.GetString("GEN_CONNECTION_FILE_FINISH_OK", resourceCulture); }
        }

        internal static string GEN_CONNECTION_FILE_STEP_00
        {
            get { return ResourceManager.GetString("GEN_CONNECTION_FILE_STEP_00", resourceCulture); }
        }

        internal static string GEN_CONNECTION_FILE_STEP_01
        {
            get { return ResourceManager.GetString("GEN_CONNECTION_FILE_STEP_01", resourceCulture); }
        }

        internal static string GEN_CONNECTION_FILE_TITLE
        {
            get { return ResourceManager.GetString("GEN_CONNECTION_FILE_TITLE", resourceCulture); }
        }

        internal static string GET_CONNS_BTN_TEXT
        {
            get { return ResourceManager.GetString("GET_CONNS_BTN_TEXT", resourceCulture); }
        }

        internal static string GRAL_ERROR_CAPTION
        {
            get { return ResourceManager.GetString("GRAL_ERROR_CAPTION", resourceCulture); }
        }

        internal static string NEXT
        {
            get { return ResourceManager.GetString("NEXT", resourceCulture); }
        }

        internal static string OVERWRITE_CONNECTION_FILE_CONF_CAP
        {
            get { return ResourceManager.GetString("OVERWRITE_CONNECTION_FILE_CONF_CAP", resourceCulture); }
        }

        internal static string OVERWRITE_CONNECTION_FILE_CONF_MSG
        {
            get { return ResourceManager.GetString("OVERWRITE_CONNECTION_FILE_CONF_MSG", resourceCulture); }
        }

        internal static string POPUP_MSG_GAM_METADATA_NOT_FOUND
        {
            get { return ResourceManager.GetString("POPUP_MSG_GAM_METADATA_NOT_FOUND", resourceCulture); }
        }

        internal static string POPUP_MSG_GAM_NO_INST
        {
            get { return ResourceManager.GetString("POPUP_MSG_GAM_NO_INST", resourceCulture); }
        }

        internal static string POPUP_MSG_GAM_NO_INST_WANT_INST
        {
            get { return ResourceManager.GetString("POPUP_MSG_GAM_NO_INST_WANT_INST", resourceCulture); }
        }

        internal static string PREV
        {
            get { return ResourceManager.GetString("PREV", resourceCulture); }
        }

        internal static string SAVE_RESULT
        {
            get { return ResourceManager.GetString("SAVE_RESULT", resourceCulture); }
        }

        internal static string SELECT_ALL
        {
            get { return ResourceManager.GetString("SELECT_ALL", resourceCulture); }
        }

        internal static string SELECT_APPS
        {
            get { return ResourceManager.GetString("SELECT_APPS", resourceCulture); }
        }

        internal static string SHOW_PROGRAM_LOG
        {
            get { return ResourceManager.GetString("SHOW_PROGRAM_LOG", resourceCulture); }
        }

        internal static string STEP_CERO_DSC
        {
            get { return ResourceManager.GetString("STEP_CERO_DSC", resourceCulture); }
        }

        internal static string STEP_CERO_TITLE
        {
            get { return ResourceManager.GetString("STEP_CERO_TITLE", resourceCulture); }
        }

        internal static string STEP_FIVE_DESC
        {
            get { return ResourceManager.GetString("STEP_FIVE_DESC", resourceCulture); }
        }

        internal static string STEP_FIVE_TITLE
        {
            get { return ResourceManager.GetString("STEP_FIVE_TITLE", resourceCulture); }
        }

        internal static string STEP_FOUR_DESC
        {
            get { return ResourceManager.GetString("STEP_FOUR_DESC", resourceCulture); }
        }

        internal static string STEP_FOUR_TITLE
        {
            get { return ResourceManager.GetString("STEP_FOUR_TITLE", resourceCulture); }
        }

        internal static string STEP_ONE_DESC
        {
            get { return ResourceManager.GetString("STEP_ONE_DESC", resourceCulture); }
        }

        internal static string STEP_ONE_TITLE
        {
            get { return ResourceManager.GetString("STEP_ONE_TITLE", resourceCulture); }
        }

        internal static string STEP_SHOOSE_PLATFORMS_DSC
        {
            get { return ResourceManager.GetString("STEP_SHOOSE_PLATFORMS_DSC", resourceCulture); }
        }

        internal static string STEP_SHOOSE_PLATFORMS_TITLE
        {
            get { return ResourceManager.GetString("STEP_SHOOSE_PLATFORMS_TITLE", resourceCulture); }
        }

        internal static string STEP_THREE_DESC
        {
            get { return ResourceManager.GetString("STEP_THREE_DESC", resourceCulture); }
        }

        internal static string STEP_THREE_TITLE
        {
            get { return ResourceManager.GetString("STEP_THREE_TITLE", resourceCulture); }
        }

        internal static string STEP_TWO_DESC
        {
            get { return ResourceManager.GetString("STEP_TWO_DESC", resourceCulture); }
        }

        internal static string STEP_TWO_TITLE
        {
            get { return ResourceManager.GetString("STEP_TWO_TITLE", resourceCulture); }
        }

        internal static string UNKNOWN_ERROR
        {
            get { return ResourceManager.GetString("UNKNOWN_ERROR", resourceCulture); }
        }

        internal static string UNSELECT_ALL
        {
            get { return ResourceManager.GetString("UNSELECT_ALL", resourceCulture); }
        }
    }
}
