/*
 * Holds the property names that web panel code passes around as strings, so each name is written
 * once here and callers refer to a constant instead of repeating the literal.
 */
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of the web panel properties, as the web panel factory registers them; each constant is the property's own name.
	/// </summary>
	internal static class WebPanelPropertyIds
	{
		/// <summary>
		/// Being const, each value is copied into the using code when that code compiles; changing
		/// a string here changes the name looked up, while renaming a constant leaves the name
		/// untouched.
		/// </summary>
		public const string ASSIGNED_FNC_KEYS = "ASSIGNED_FNC_KEYS";
		public const string AUTO_REFRESH = "AUTO_REFRESH";
		public const string AppGenerator = "AppGenerator";
		public const string AppLocation = "AppLocation";
		public const string CACHE_EXPIRES = "CACHE_EXPIRES";
		public const string CALL_PROTOCOL = "CALL_PROTOCOL";
		public const string COMPRESS_HTML = "COMPRESS_HTML";
		/// <summary>
		/// DBMS_JOINS, JOIN_TYPE, Hint_firstrows, COMPRESS_HTML, WEB_AUTO_FOCUS, IS_WEB_GEN and
		/// SPC_WARNINGS_DISABLED also appear as literal keys in JAVAPropertyResolverFactory, so the
		/// two spellings must stay identical to name the same setting.
		/// </summary>
		public const string DBMS_JOINS = "DBMS_JOINS";
		public const string FIRST_WD_DATEPICKER = "FIRST_WD_DATEPICKER";
		public const string GenerateObject = "GenerateObject";
		public const string HTTP_PROTOCOL = "HTTP_PROTOCOL";
		public const string Hint_firstrows = "Hint_firstrows";
		/// <summary>
		/// The CSHARPCF resolvers list this same name as their dependency and test it against true
		/// in IsVisible.
		/// </summary>
		public const string IS_WEB_GEN = "IS_WEB_GEN";
		public const string IntegratedSecurityObjClientEncriptionKey = "IntegratedSecurityObjClientEncriptionKey";
		public const string IntegratedSecurityObjClientID = "IntegratedSecurityObjClientID";
		public const string IntegratedSecurityObjClientSecret = "IntegratedSecurityObjClientSecret";
		public const string IntegratedSecurityPermissionPrefix = "IntegratedSecurityPermissionPrefix";
		public const string JOIN_TYPE = "JOIN_TYPE";
		public const string KEY_CANCEL = "KEY_CANCEL";
		public const string KEY_ENTER = "KEY_ENTER";
		public const string KEY_HELP = "KEY_HELP";
		public const string KEY_REFRESH = "KEY_REFRESH";
		public const string MasterPage = "MasterPage";
		public const string ObjAlreadyPrivate = "ObjAlreadyPrivate";
		public const string ObjBuyer = "ObjBuyer";
		public const string ObjCopyright = "ObjCopyright";
		public const string ObjPurpose = "ObjPurpose";
		public const string OnSessionTimeout = "OnSessionTimeout";
		public const string PrivateObject = "PrivateObject";
		public const string REFRESH_TOUT = "REFRESH_TOUT";
		public const string REFRESH_TOUT_TRIG = "REFRESH_TOUT_TRIG";
		public const string SHOWMASTERPAGE_POPUP = "SHOWMASTERPAGE_POPUP";
		public const string SPC_WARNINGS_DISABLED = "SPC_WARNINGS_DISABLED";
		public const string STD_FUNC_OBJECT = "STD_FUNC_OBJECT";
		public const string Theme = "Theme";
		public const string USE_ENCRYPTION = "USE_ENCRYPTION";
		public const string WEB_AUTO_FOCUS = "WEB_AUTO_FOCUS";
		public const string WEB_COMP = "WEB_COMP";
		public const string WEB_SECURITY_LEVEL = "WEB_SECURITY_LEVEL";
		public const string WNUM_DATEPICKER = "WNUM_DATEPICKER";
		public const string WebUX = "WebUX";
		/// <summary>
		/// The lower-case id prefix is part of the property name itself, so it must stay in the
		/// string.
		/// </summary>
		public const string idUSE_WEB_DATEPICKER = "idUSE_WEB_DATEPICKER";
	}
}
