// Stand-in for the team's build queue server (see QueueService.cs): QueueServer.exe [address], default
// http://127.0.0.1:8099/. It runs until its input ends or a line is entered.
using System;
using System.Threading;

namespace QueueServer
{
	static class Program
	{
		static void Main(string[] args)
		{
			string address = args.Length > 0 ? args[0] : "http://127.0.0.1:8099/";
			var host = QueueService.Start(address);
			Console.WriteLine("Queue listening at " + address + "QueueService.svc");
			if (Console.In.ReadLine() == null)
				Thread.Sleep(Timeout.Infinite);
			host.Close();
		}
	}
}
