using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using BuildServer;
using BuildServer.Data;
using Contracts;
using QClient;
using QueueServer;
using Xunit;

namespace Jalnora.Tests
{
	/// <summary>
	/// The build agent against the queue stand-in: QueueListener takes BUILD items, the worker runs BuildServer.msbuild
	/// through MsBuild.exe in the framework folder (Mono's xbuild, linked there by .ci/run) and reports to the queue.
	/// </summary>
	[Collection("Build agent settings")]
	public class BuildAgentTests : IDisposable
	{
		readonly ServiceHost m_queue;
		readonly object m_listener;

		public BuildAgentTests()
		{
			var socket = new TcpListener(IPAddress.Loopback, 0);
			socket.Start();
			int port = ((IPEndPoint)socket.LocalEndpoint).Port;
			socket.Stop();
			m_queue = QueueService.Start("http://127.0.0.1:" + port + "/");
			ClientConfiguration.Instance.Uri = "http://127.0.0.1:" + port + "/";
			BuildServerConfig.Instance.WorkingDirectory = Path.Combine(Path.GetTempPath(), "bswork-" + port);
			BuildServerConfig.Instance.ServerId = "S1";
			BuildServerConfig.Instance.DBServerAddress = "127.0.0.1";
			m_listener = Activator.CreateInstance(typeof(BuildServerConfig).Assembly.GetType("BuildServer.QueueListener"), true);
		}

		public void Dispose()
		{
			m_listener.GetType().GetMethod("Stop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(m_listener, null);
			m_queue.Close();
		}

		void StartListener()
		{
			m_listener.GetType().GetMethod("StartListener", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(m_listener, null);
		}

		static QueueItem WaitFor(string key, Func<QueueItem, bool> match)
		{
			for (int i = 0; i < 240; i++)
			{
				QueueItem item = QClientService.PeekAll(new QueueFilter(new FilterItem { Key = key })).FirstOrDefault(match);
				if (item != null)
					return item;
				Thread.Sleep(500);
			}
			return null;
		}

		[Fact]
		public void AnItemWithAnUnknownTargetEndsWithTheFailureTheWorkerReports()
		{
			var start = new StartBuildMessage { SessionId = "session-1", Target = "NoSuchTarget", Parameters = "", ConnectionInfo = new RemoteConnectionInfo { DBName = "GX_KB_None" } };
			QClientService.PutSync(start.Serialize());
			StartListener();

			QueueItem ended = WaitFor(EndedBuildMessage.KEY, i => BuildMessage.Create<EndedBuildMessage>(i).ExitCode != 0);
			Assert.NotNull(ended);
			EndedBuildMessage result = BuildMessage.Create<EndedBuildMessage>(ended);
			Assert.False(result.Success);
			Assert.Equal("session-1", result.SessionId);
			// The worker's output lines are put into the queue as they come, with xbuild's error among them.
			Assert.NotNull(WaitFor(OutputMessage.KEY, i => BuildMessage.Create<OutputMessage>(i).Message.Contains("Target named 'NoSuchTarget' not found")));
			Assert.Empty(QClientService.PeekAll(new QueueFilter(new FilterItem { Key = StartBuildMessage.KEY })));
		}

		[Fact]
		public void AnItemOfAnotherKeyIsLeftInTheQueue()
		{
			QClientService.PutSync(new QueueItem { Key = "DEPLOY", SessionId = "session-2" });
			StartListener();
			Thread.Sleep(3000);

			Assert.Single(QClientService.PeekAll(new QueueFilter(new FilterItem { Key = "DEPLOY" })));
			Assert.Null(QClientService.Peek(new QueueFilter(new FilterItem { Key = BuildStartedMessage.KEY })));
		}
	}
}
