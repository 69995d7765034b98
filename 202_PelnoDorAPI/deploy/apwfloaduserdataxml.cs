using PelnoDor.Programs.Common;

namespace PelnoDor.Programs
{
	/// <summary>
	/// Loads the package's runtime data (BPDeployRuntime.xml, the file it is given) into the engine's tables
	/// (WFDeploy.LoadDataXml), then &gt;&gt;SUCCESS.
	/// </summary>
	public static class apwfloaduserdataxml
	{
		public static int Main(string[] args)
		{
			return WFDeploy.LoadDataXmlProgram(args, true);
		}
	}
}
