/*
 * Starts the EldeRen business layer, opens five WCF services under the server URL from the command
 * line, and keeps them open until the operator types exit. Connector messages and the console
 * output listener are wired in only after the layer is running. Any exception goes to a single
 * catch that prints the whole inner-exception chain in red. The finally block ends the layer if it
 * started and exits the process with code 0 or 1.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Jalnora.Architecture.Common.Services;

using NormeTra.Common;
using EldeRen.Server.Services;

using Jalnora.Core;

namespace EldeRen.Server.ConsoleHost
{
	class Program
	{
		static void Main(string[] args)
		{
			int ret = 0;

			try
			{
				HostCommandLine cmds = new HostCommandLine();
				try
				{
					cmds.Parse(args);
				}
				catch
				{
					// If parsing fails, the usage text goes to standard error and the exception is
					// rethrown, so the outer catch reports it and the exit code becomes 1.
					Console.Error.WriteLine(cmds.GetUsage());
					throw;
				}
				Console.WriteLine(cmds.GetLogo());
				Console.WriteLine();

				Console.WriteLine("Initializing Elderen BL");
				BLManager.Instance.StartBL();

				//Print any error message that occured during BLManager.StartBL()
				if (!Connector.IsBLStarted) {
					Console.WriteLine("Error starting Elderen Server: " + Connector.StartError);
					// This return still passes through finally, which exits with code 0 because
					// ret has not changed.
					return;
                }

                Connector.SendMessage += new EventHandler<Jalnora.Core.Connector.MessageArgs>(Connector_SendMessage);
                CommonServices.Output.AddListener(new ConsoleOutputListener());

                List<ServiceHost> serviceHosts = new List<ServiceHost>();

                List<Uri> baseAddress = new List<Uri>();
                // Each host gets one base address, made from the server URL with the service file
                // name added; a malformed result makes new Uri throw into the outer catch.
                baseAddress.Add(new Uri(cmds.ServerUrl + "/TeamWorkService.svc"));
                ServiceHost teamworkSvc = new ServiceHost(typeof(TeamWorkService), baseAddress.ToArray());
                serviceHosts.Add(teamworkSvc);

                List<Uri> baseAddress2 = new List<Uri>();
                baseAddress2.Add(new Uri(cmds.ServerUrl + "/TeamWorkService2.svc"));
                ServiceHost teamworkSvc2 = new ServiceHost(typeof(TeamWorkService2), baseAddress2.ToArray());
                serviceHosts.Add(teamworkSvc2);

                List<Uri> baseAddress4 = new List<Uri>();
                baseAddress4.Add(new Uri(cmds.ServerUrl + "/KBModelObjectsService.svc"));
                ServiceHost KBModelObjectsSvc = new ServiceHost(typeof(KBModelObjectsService), baseAddress4.ToArray());
                serviceHosts.Add(KBModelObjectsSvc);

                List<Uri> baseAddress5 = new List<Uri>();
                baseAddress5.Add(new Uri(cmds.ServerUrl + "/KBObjectManagerService.svc"));
                ServiceHost KBObjectManagerService = new ServiceHost(typeof(KBObjectManagerService), baseAddress5.ToArray());
                serviceHosts.Add(KBObjectManagerService);

                List<Uri> baseAddress6 = new List<Uri>();
                baseAddress6.Add(new Uri(cmds.ServerUrl + "/HelperService.svc"));
                ServiceHost ServerHelperService = new ServiceHost(typeof(ServerHelper), baseAddress6.ToArray());
                serviceHosts.Add(ServerHelperService);

                foreach (ServiceHost sh in serviceHosts)
                {
                    // BaseAddresses[0] is the single address given above. If Open throws, the
                    // later hosts are not opened and control goes to the outer catch.
                    CommonServices.Output.AddLine(string.Format("Openning service '{0}' on {1}", sh.Description.Name, sh.BaseAddresses[0].AbsoluteUri));
                    sh.Open();
                }

                Console.WriteLine("EldeRen Server Started");

				Console.WriteLine();
				Console.WriteLine("Type 'exit' to close...");

                do
                { }
                while (Console.ReadLine() != "exit");

                CommonServices.Output.AddLine("Shutting server down...");
                foreach (ServiceHost sh in serviceHosts)
                {
                    CommonServices.Output.AddLine(string.Format("Closing service '{0}'", sh.Description.Name));
                    sh.Close();
                }

                Console.WriteLine("Services closed.");
            }
            catch (Exception e)
            {
                ConsoleColor foreColor = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                // Follows the InnerException chain to its end and prints each level under an "==
                // INNER ==" marker.
                for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException)
                {
                    Console.WriteLine("== INNER ==");
                    Console.WriteLine(inner.Message);
                    Console.WriteLine(inner.StackTrace);
                }
                Console.ForegroundColor = foreColor;

                ret = 1;
            }
            finally
            {
				// EndBL runs only when the layer reports it started, whether the run ended
				// normally, by the early return or by an exception.
				if (Connector.IsBLStarted)
				{
					Connector.EndBL();
					CommonServices.Output.AddLine("EldeRen Server Shut Down");
				}
                Environment.Exit(ret);
            }
        }

        /// <summary>
        /// Forwards each business-layer message to CommonServices.Output as one line.
        /// </summary>
        static void Connector_SendMessage(object sender, Jalnora.Core.Connector.MessageArgs e)
		{
			CommonServices.Output.AddLine(e.Message);
        }
    }
}
