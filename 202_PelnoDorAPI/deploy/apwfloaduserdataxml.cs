using System;
using System.IO;
using GeneXus.Application;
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
			return WFDeploy.Run(() =>
			{
				string database = WFDeploy.Connect(args);
				var context = new GxContext();
				try
				{
					int rows = WFDeploy.LoadDataXml(context, database, args[0]);
					context.CommitDataStores();
					Console.WriteLine(rows + " rows loaded from " + Path.GetFileName(args[0]) + ".");
					Console.WriteLine(WFDeploy.Success);
				}
				finally
				{
					context.CloseConnections();
				}
				return 0;
			});
		}
	}
}
