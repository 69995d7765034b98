/*
 * Shared constants for the GAM package: library name, environment group path, event URIs raised
 * before deploy and before API install, and property names.
 */
using System;

namespace Jalnora.Packages.GAM
{
	internal class GAMConstants
	{
		public const string LIBRARY_NAME = "GAM";
		public const string LIBRARY_ENVIRONMENT_GROUP_NAME = @"\MODEL\Integrated Security";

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
				/// The stored name differs from the field name.
				/// </summary>
				public static readonly string UpdateApplicationIdAndSecret = "UpdateClientIdAndClientSecret";
			}
		}
	}
}
