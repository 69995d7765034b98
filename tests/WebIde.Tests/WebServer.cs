using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WebIde.Tests
{
	/// <summary>
	/// The web IDE's site (build/WebIde/site) in Mono's FastCGI server behind nginx, as the README starts it, on
	/// ports of its own (127.0.0.1:8089, FastCGI 9019). Stopped when the tests end.
	/// </summary>
	public sealed class WebServer : IDisposable
	{
		readonly Process fastcgi, nginx;
		public const string Url = "http://127.0.0.1:8089/";

		public WebServer()
		{
			string site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../build/WebIde/site"));
			string conf = Path.Combine(Path.GetTempPath(), "webide-tests-nginx.conf");
			// One nginx process (no workers), so that stopping it stops all of it.
			File.WriteAllText(conf, "master_process off;\n" + File.ReadAllText(Path.Combine(site, "../webide.nginx.conf"))
				.Replace("127.0.0.1:8087", "127.0.0.1:8089").Replace("127.0.0.1:9017", "127.0.0.1:9019").Replace("/tmp/webide-nginx", "/tmp/webide-tests-nginx"));
			fastcgi = Start("fastcgi-mono-server4", "/applications=/:. /socket=tcp:127.0.0.1:9019", site);
			WaitForPort(9019);
			nginx = Start("nginx", "-c " + conf, site);
			WaitForPort(8089);
		}

		static Process Start(string file, string args, string dir)
		{
			var p = new ProcessStartInfo(file, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			Process process = Process.Start(p);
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

		/// <summary>Gets the page; its status code and body.</summary>
		public Tuple<HttpStatusCode, string> Get(string page)
		{
			var request = (HttpWebRequest)WebRequest.Create(Url + page);
			request.Timeout = 60000;
			HttpWebResponse response;
			try { response = (HttpWebResponse)request.GetResponse(); }
			catch (WebException e) when (e.Response is HttpWebResponse) { response = (HttpWebResponse)e.Response; }
			using (response)
			using (var reader = new StreamReader(response.GetResponseStream()))
				return Tuple.Create(response.StatusCode, reader.ReadToEnd());
		}

		public void Dispose()
		{
			foreach (Process p in new[] { nginx, fastcgi })
			{
				try { if (!p.HasExited) { p.Kill(); p.WaitForExit(5000); } }
				catch (InvalidOperationException) { }
			}
		}
	}
}
