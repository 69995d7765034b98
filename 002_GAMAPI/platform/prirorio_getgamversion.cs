using GeneXus.Application;

namespace GAM.API
{
	/// <summary>
	/// prirorio_getgamversion.exe (no arguments): connected with connection.gam's own user, the GAM
	/// store's version (SysPar GAMSysParVer), the repository's id and that user (its administrator),
	/// as GamVersion, RepositoryID and GamAdminName.
	/// </summary>
	public static class prirorio_getgamversion
	{
		public static int Main(string[] args)
		{
			return GamPlatform.Run(context =>
			{
				GamPlatform.Connect(context, args);
				SdtCacheRepository repository;
				SdtCacheConnectionCli connection;
				SdtErrorSDT error = GamPlatform.ConnectAsAdministrator(context, null, null, out repository, out connection);
				if (error.gxTpr_Code != 0)
					return GamPlatform.Print(error);
				SdtSysPar version = new SdtSysPar(context);
				version.Load("GAMSysParVer");
				return GamPlatform.Print(error, "GamVersion", version.gxTpr_Sysparval.Trim(), "RepositoryID", repository.gxTpr_Id.ToString(),
					"GamAdminName", connection.gxTpr_Username.Trim());
			});
		}
	}
}
