// Stand-in for SQL Server that hands statements on to MariaDB: the program that runs the TDS endpoint.
// mono SqlServerStandIn.exe [--port 1433] [--mysql "Server=127.0.0.1;User ID=sqlserver;Password=..."]
using System;
using System.Threading;

namespace SqlServerStandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			TdsServer settings = TdsServer.FromSettings();
			int port = settings.Port;
			string mySql = settings.MySqlConnectionString;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--port" && i + 1 < args.Length)
					port = Int32.Parse(args[++i]);
				else if (args[i] == "--mysql" && i + 1 < args.Length)
					mySql = args[++i];
				else
				{
					Console.Error.WriteLine("usage: SqlServerStandIn.exe [--port N] [--mysql \"MariaDB connection string\"]");
					return 2;
				}
			}
			TdsServer server = new TdsServer(port, mySql);
			server.Start();
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:{0}, statements go to MariaDB", server.Port);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
