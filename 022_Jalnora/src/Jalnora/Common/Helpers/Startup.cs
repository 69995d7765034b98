namespace Jalnora.Common.Helpers
{
	/// <summary>
	/// The arguments the running program was started with (the program's own path left out).
	/// </summary>
	public static class Startup
	{
		public static string[] StartupArguments
		{
			get
			{
				string[] arguments = System.Environment.GetCommandLineArgs();
				string[] result = new string[System.Math.Max(0, arguments.Length - 1)];
				System.Array.Copy(arguments, 1, result, 0, result.Length);
				return result;
			}
		}
	}
}
