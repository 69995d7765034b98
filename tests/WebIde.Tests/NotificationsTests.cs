using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using CaldaTro.WebIdeProxy.Services.GXquery;
using Jalnora.ZenveVex.ServerPush;
using Xunit;

namespace WebIde.Tests
{
	/// <summary>The notifications a browser session polls from the KB facade's notifications service.</summary>
	public class NotificationsTests
	{
		/// <summary>A build output line naming a file path (backslashes) comes out as valid JSON.</summary>
		[Fact]
		public void AnOutputLineWithAPathIsPolledAsValidJson()
		{
			NotificationsService service = NotificationsService.Instance();
			service.Suscribe("notifications-session");
			service.Notify("notifications-session", "OutputMessage", "", @"Writing C:\KBs\Sales\web\client.js", "notifications-session");

			Assert.Equal(@"{""Type"":""OutputMessage"",""Object"":"""",""Parameter"":""Writing C:\\KBs\\Sales\\web\\client.js"",""Source"":""notifications-session""}",
				service.GetNotification("notifications-session"));
		}

		/// <summary>The server push's socket policy grants the port it listens on.</summary>
		[Fact]
		public void TheServerPushPolicyNamesItsPort()
		{
			var free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			var server = new SocketServer();
			server.Start(port);
			Thread.Sleep(500);
			try
			{
				using (var client = new TcpClient("127.0.0.1", port))
				{
					NetworkStream stream = client.GetStream();
					byte[] request = Encoding.ASCII.GetBytes("<policy-file-request/>\0");
					stream.Write(request, 0, request.Length);
					var policy = new StringBuilder();
					byte[] buffer = new byte[1024];
					for (int read; (read = stream.Read(buffer, 0, buffer.Length)) > 0; )
						policy.Append(Encoding.UTF8.GetString(buffer, 0, read));
					Assert.Contains("to-ports=\"" + port + "\"", policy.ToString());
				}
			}
			finally
			{
				// The server has no stop: closing its listening socket ends its accept thread.
				((Socket)typeof(SocketServer).GetField("m_listener", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(server)).Close();
			}
		}
	}
}
