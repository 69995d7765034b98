namespace GAM.API
{
	/// <summary>
	/// prirorio_connectasadministrator.exe USER PASSWORD: connects to the repository of
	/// connection.gam as its administrator (the repository connection's user); Result Success, or
	/// the GAM error (a wrong user or password).
	/// </summary>
	public static class prirorio_connectasadministrator
	{
		public static int Main(string[] args)
		{
			return GamPlatform.Run(context =>
			{
				string[] a = GamPlatform.Connect(context, args);
				SdtCacheRepository repository;
				return GamPlatform.Print(GamPlatform.ConnectAsAdministrator(context, a[0], a[1], out repository));
			});
		}
	}
}
