using System.IO;

namespace GAM.API
{
	/// <summary>
	/// prirorio_initializegamdata.exe (no arguments): sets up a new GAM store (147's
	/// GAMInterop.InitGAMData on the working folder: the GAM and team server repositories, and
	/// their connection file connection.gam there); its message, if any, is the error.
	/// </summary>
	public static class prirorio_initializegamdata
	{
		public static int Main(string[] args)
		{
			return GamPlatform.Run(context =>
			{
				GamPlatform.Connect(context, args);
				string message = Jalnora.Common.GAMInterop.GAMInterop.InitGAMData(Directory.GetCurrentDirectory());
				SdtErrorSDT error = new SdtErrorSDT(context);
				if (!string.IsNullOrEmpty(message))
				{
					error.gxTpr_Code = 1;
					error.gxTpr_Message = message;
				}
				return GamPlatform.Print(error);
			});
		}
	}
}
