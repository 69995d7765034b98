using System;
using System.IO;
using GeneXus.Application;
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
			return WFDeploy.Run(() =>
			{
				string database = WFDeploy.Connect(args);
				var context = new GxContext();
				try
				{
					int rows = WFDeploy.LoadDataXml(context, database, args[0]);
					context.CommitDataStores();
					Console.WriteLine(rows + " rows loaded from " + Path.GetFileName(args[0]) + ".");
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
