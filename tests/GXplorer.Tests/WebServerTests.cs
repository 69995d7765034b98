/*
 * Starts the services' site under a FastCGI server behind nginx as an xUnit class fixture, shared
 * by all WebServerTests and stopped in Dispose. The site's nginx configuration is copied to a temp
 * file with its two ports and temp path rewritten, so the test server runs on its own ports. Post
 * sends one URL-encoded form field and returns the body of the answer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace GXplorer.Tests
{
	/// <summary>
	/// The services' web site (007_GXplorerServices/site) in Mono's FastCGI server behind nginx, as the
	/// README starts it, on ports of its own (127.0.0.1:8091, FastCGI 9011). Stopped when the tests end.
	/// </summary>
	public sealed class WebServer : IDisposable
	{
		readonly Process fastcgi, nginx;
		public const string Url = "http://127.0.0.1:8091/";

		public WebServer()
		{
			// The site folder is found five levels above the test output folder, so the tests must
			// run from their build output inside the repository.
			string site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../007_GXplorerServices/site"));
			// The Replace calls below assume the site configuration contains exactly these two
			// endpoints and this temp path; any other values pass through unchanged.
			string conf = Path.Combine(Path.GetTempPath(), "gxplorer-tests-nginx.conf");
			// One nginx process (no workers), so that stopping it stops all of it.
			File.WriteAllText(conf, "master_process off;\n" + File.ReadAllText(Path.Combine(site, "../gxplorerservices.nginx.conf"))
				.Replace("127.0.0.1:8081", "127.0.0.1:8091").Replace("127.0.0.1:9001", "127.0.0.1:9011").Replace("/tmp/gxplorer-nginx", "/tmp/gxplorer-tests-nginx"));
			// Both processes start in the site folder; the FastCGI server serves that folder ('.')
			// as the root application.
			fastcgi = Start("fastcgi-mono-server4", "/applications=/:. /socket=tcp:127.0.0.1:9011", site);
			nginx = Start("nginx", "-c " + conf, site);
			// Tries 100 times, 100 ms apart, so about 10 seconds. If the port never opens it
			// returns without error, and the test then fails on its request.
			WaitForPort(8091);
		}

		static Process Start(string file, string args, string dir)
		{
			var p = new ProcessStartInfo(file, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			Process process = Process.Start(p);
			// Empty handlers with asynchronous reads keep draining the redirected output, so a
			// child process never blocks on a full pipe.
			process.OutputDataReceived += (s, e) => { };
			process.ErrorDataReceived += (s, e) => { };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			return process;
		}

		static void WaitForPort(int port)
		{
			for (int i = 0; i < 100; i++)
			{
				try { using (new TcpClient("127.0.0.1", port)) return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
		}

		/// <summary>Posts the form field Data to the service; the answer's body.</summary>
		public string Post(string service, string data)
		{
			var request = (HttpWebRequest)WebRequest.Create(Url + service);
			request.Method = "POST";
			request.Timeout = 60000;
			request.ContentType = "application/x-www-form-urlencoded";
			// The data is percent-escaped; empty data sends just "Data=".
			byte[] body = Encoding.UTF8.GetBytes("Data=" + Uri.EscapeDataString(data));
			using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
			using (var response = (HttpWebResponse)request.GetResponse())
			using (var reader = new StreamReader(response.GetResponseStream()))
				return reader.ReadToEnd();
		}

		public void Dispose()
		{
			// nginx is stopped before the FastCGI server. The catch skips any process whose state
			// can no longer be read.
			foreach (Process p in new[] { nginx, fastcgi })
			{
				try { if (!p.HasExited) { p.Kill(); p.WaitForExit(5000); } }
				catch (InvalidOperationException) { }
			}
		}
	}

	public class WebServerTests : IClassFixture<WebServer>
	{
		readonly WebServer server;

		public WebServerTests(WebServer server) { this.server = server; }

		[Fact]
		public void EmptyDataIsAnsweredWithTheErrorXml()
		{
			// Empty data must produce this exact error body, with no extra whitespace.
			Assert.Equal("<Result OK=\"False\"><Dsc>No query or data provider was given to the query viewer</Dsc></Result>",
				server.Post("agxpl_getpagedataforpivottable.aspx", ""));
		}
	}
}
