using PelnoDor.Programs.Common;

namespace PelnoDor.Programs
{
	/// <summary>
	/// Loads the platform's static data (data.xml of the package, the file it is given) into the engine's tables
	/// after they are made or upgraded (WFDeploy.LoadDataXml).
	/// </summary>
	public static class apwfwinloaddataxml
	{
		public static int Main(string[] args)
		{
			return WFDeploy.LoadDataXmlProgram(args, false);
		}
	}
}
