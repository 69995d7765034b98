using System;

namespace Jalnora.Aldanix.Utils
{
	/// <summary>
	/// Key names shared by the .NET and Java workflow configuration files.
	/// </summary>
	public class AldanixConstants
	{
		/// <summary>
		/// Client assembly for NET systems.
		/// </summary>
		public const string WF_NET_PROCEDURES_ASSEMBLY_NAME = "WFProcedures";

		/// <summary>
		/// Object name for a Web Client in Workflow 8 (and 9)
		/// </summary>
		public const string WF_MAK_OBJECT_NAME = "WFWebObjects";

		/// <summary>
		/// Client flag for NET or NATIVE systems in Workflow
		/// </summary>
		public const string WF_CLIENT_FLAG_NAME = "WFClient";

		/// <summary>
		/// Configuration entries for Workflow project in NET systems
		/// </summary>
		public const string NET_CFG_MAIN_SECTION = "appSettings";
		/// <summary>
		/// The .NET appSettings key holding the workflow datastore name. It matches
		/// PELNODOR_DATASTORE on the Java side.
		/// </summary>
		public const string NET_CFG_WF_DATASTORE = "PelnoDorDataStore";
		public const string NET_CFG_WF_DB_SCHEMA = "PelnoDorDBSchema";
		public const string NET_CFG_WF_DECLARE_RI = "PelnoDorDeclareRI";

		/// <summary>
		/// Configuration entries for Workflow project in Java systems
		/// </summary>
		public const string JAVA_CFG_MAIN_SECTION = "[Client]";
		public const string JAVA_CFG_WF_DATASTORE = "PELNODOR_DATASTORE";
		public const string JAVA_CFG_WF_DB_SCHEMA = "PELNODOR_DB_SCHEMA";
		public const string JAVA_CFG_WF_DECLARE_RI = "PELNODOR_DECLARE_RI";

		public const string CFG_GX_DISABLE_GAM_ROLES_SYNC = "DisableGamRolesSync";
	}
}
