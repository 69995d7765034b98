/*
 * Runs the cloud MSBuild tasks against a local cloud manager process and checks their results and
 * printed output. xUnit builds the class and calls Dispose around every test, so each test gets
 * its own server. The constructor picks a free loopback port, writes an account file and starts
 * GxCloudManager.exe under mono. It then waits for the process's first output line, and Dispose
 * kills the process. Tasks log through BuildDaemon's BuildEngine, and Capture records the console
 * while one task runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Jalnora.GxCloud.MSBuild.Tasks;
using Microsoft.Build.Framework;
using Xunit;

namespace Elderen.MsBuild.Tasks.Tests
{
	/// <summary>
	/// The cloud tasks through BuildDaemon's BuildEngine, against the cloud manager stand-in of stubs/GxCloud.
	/// </summary>
	public class CloudTaskTests : IDisposable
	{
		private const string CloudGuid = "6f1c2b1e-0d3a-4c55-9a51-2f7c3d1e8a01";
		private readonly Process m_Server;
		private readonly string m_Uri;

		public CloudTaskTests()
		{
			// Port 0 lets the system choose a free port. The listener is stopped at once so the
			// server can bind that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			m_Uri = string.Format("http://127.0.0.1:{0}/services/", port);

			string account = Path.Combine(Path.GetTempPath(), "cloud-account-" + port + ".json");
			// Declares the one cloud that the sign-in test expects to find, with a single
			// application named Orders.
			File.WriteAllText(account, "{\"Clouds\":[{\"GUID\":\"" + CloudGuid + "\",\"Name\":\"Example cloud\",\"DeployTargets\":[{\"GUID\":\"0b7d9c2a-6e41-4f0c-8b3e-5a9d1c2e7f02\",\"Name\":\"Production\",\"Domain\":\"apps.example.test\",\"InstanceCount\":2,\"Applications\":[{\"Name\":\"Orders\",\"GUID\":\"9a3e5f71-2b4c-4d8e-a1f6-7c0b2d3e4f03\"}]}],\"Databases\":[]}]}");
			string directory = Path.GetDirectoryName(typeof(CloudTaskTests).Assembly.Location);
			// The server gets the account file path and the URI as its two arguments.
			m_Server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2}", Path.Combine(directory, "GxCloudManager.exe"), account, m_Uri))
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true
			});
			// Blocks until the server prints its first line, so tasks start only after that.
			m_Server.StandardOutput.ReadLine();
		}

		public void Dispose()
		{
			m_Server.Kill();
			m_Server.Dispose();
		}

		private static IBuildEngine NewBuildEngine()
		{
			return (IBuildEngine)Activator.CreateInstance(Assembly.Load("BuildDaemon").GetType("Elderen.MsBuild.Daemon.BuildEngine"), true);
		}

		private static string Capture(Func<bool> execute, out bool result)
		{
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				result = execute();
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString();
		}

		[Fact]
		public void SignedInTheCloudsAndAnApplicationNameInUseAreReadFromTheCloudManager()
		{
			// Signs in first; the later tasks reuse the access token this returns.
			var signIn = new Jalnora.GxCloud.MSBuild.Tasks.Authorization { BuildEngine = NewBuildEngine(), CloudUri = m_Uri, CloudUserName = "demo", CloudPassword = "secret" };
			bool result;
			Capture(signIn.Execute, out result);
			Assert.True(result);
			Assert.False(string.IsNullOrEmpty(signIn.AccessToken));

			GetUserCloudsInfo clouds = new GetUserCloudsInfo { BuildEngine = NewBuildEngine(), AccessToken = signIn.AccessToken };
			string printed = Capture(clouds.Execute, out result);
			Assert.True(result);
			Assert.Contains("Example cloud (" + CloudGuid + ")", printed);
			Assert.Contains("\t  Apps: 1", printed);

			// The name is checked without regard to case: lower-case orders clashes with the
			// application Orders.
			CheckApplicationName check = new CheckApplicationName { BuildEngine = NewBuildEngine(), AccessToken = signIn.AccessToken, CloudGuid = CloudGuid, ApplicationName = "orders" };
			printed = Capture(check.Execute, out result);
			// Checks IsValid and the printed message rather than the Execute result.
			Assert.False(check.IsValid);
			Assert.Contains("The application name 'orders' is already in use", printed);
		}

		[Fact]
		public void AnAccessTokenTheCloudManagerDidNotIssueIsRefused()
		{
			// A token the server never issued must make the task fail and print why.
			GetUserCloudsInfo clouds = new GetUserCloudsInfo { BuildEngine = NewBuildEngine(), CloudUri = m_Uri, AccessToken = "not-issued" };
			bool result;
			string printed = Capture(clouds.Execute, out result);

			Assert.False(result);
			Assert.Contains("The access token is not valid", printed);
		}
	}
}
