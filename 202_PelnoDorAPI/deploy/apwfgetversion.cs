using System;
using GeneXus.Application;
using MySql.Data.MySqlClient;
using PelnoDor.Programs.Common;

namespace PelnoDor.Programs
{
	/// <summary>
	/// The workflow engine's program that answers the version of its tables in the engine's database (BPDeployer's
	/// first step): &gt;&gt;DATABASE_DOES_NOT_EXIST when there is no database, &gt;&gt;WF_TABLES_DO_NOT_EXIST when
	/// it holds none of the engine's tables, else &gt;&gt;VERSION:v (the version Reor made them at); then
	/// &gt;&gt;SUCCESS.
	/// </summary>
	public static class apwfgetversion
	{
		public static int Main(string[] args)
		{
			return WFDeploy.Run(() =>
			{
				string database = WFDeploy.Connect(args);
				using (var connection = new MySqlConnection(WFDeploy.ServerConnectionString()))
				{
					connection.Open();
					using (var command = new MySqlCommand("SELECT COUNT(*) FROM information_schema.schemata WHERE schema_name = @p0", connection))
					{
						command.Parameters.AddWithValue("@p0", database);
						if (Convert.ToInt32(command.ExecuteScalar()) == 0)
						{
							Console.WriteLine(">>DATABASE_DOES_NOT_EXIST");
							return 0;
						}
					}
				}
				var context = new GxContext();
				try
				{
					if (!WFDeploy.TableExists(context, database, "wfversion"))
						Console.WriteLine(">>WF_TABLES_DO_NOT_EXIST");
					else
						Console.WriteLine(">>VERSION:" + WFData.Str(WFData.Scalar(context, "SELECT version FROM wfversion")));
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
