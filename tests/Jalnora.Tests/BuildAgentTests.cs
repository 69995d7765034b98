using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.Threading;
using System.Transactions;
using BuildServer;
using BuildServer.Data;
using Contracts;
using Jalnora.Architecture.Common.Objects;
using Template = Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.Udm.Layers.Common;
using QClient;
using QueueServer;
using SqlServerStandIn;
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
		public void AnItemNamingTheBuildallTargetOfItsKBSpecifiesAndGeneratesItsObjectsAndEndsWithExitCodeZero()
		{
			// A KB on the SQL Server stand-in, created as the build tasks create one, with an environment and a
			// Transaction; the item names its database and the agent's DB server is the stand-in. The agent's folder
			// holds the tasks' install and the specifier and generators' stand-in.
			int port = TdsServer.Start(0, TdsServer.DefaultMySql).Port;
			string name = "bskb_" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string folder = Path.Combine(Path.GetTempPath(), name);
			try
			{
				Directory.CreateDirectory(Path.Combine(folder, "Packages"));
				// The packages' start makes WinForms objects, which put their synchronization context on this thread: the
				// queue client's calls below would wait on it, so the test's own is put back.
				SynchronizationContext context = SynchronizationContext.Current;
				Jalnora.Core.Connector.CustomStartBL(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Packages"), false);
				var info = new KBConnectionInfo { ServerInstance = "127.0.0.1," + port, IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver",
					DBName = "GX_KB_" + name, HostName = Environment.MachineName, DataFile = "", LogFile = "", Location = Path.Combine(folder, "KB"), Directory = Path.Combine(folder, "KB") };
				Directory.CreateDirectory(info.Location);
				// Outside the ambient transaction this test process has (the stand-in serves no distributed transactions).
				using (new TransactionScope(TransactionScopeOption.Suppress))
				{
					KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
					Template.ModelTemplate model = new Template.ModelTemplate { Name = "CSharpWeb", RelativePath = "CSharpModel", Environments = new Template.Environment[0],
						Properties = new[] { new Template.PropertiesProperty { Name = "ModelType", Value = "Branch" }, new Template.PropertiesProperty { Name = "Generator", Value = "15" } } };
					kb.AddModel(model, new Template.KbTemplate { Models = new[] { model } });
					var id = new CaldaTro.Common.Objects.Attribute(kb.DesignModel) { Name = "CustomerId", Description = "CustomerId" };
					id.Save();
					var customer = new CaldaTro.Common.Objects.Transaction(kb.DesignModel) { Name = "Customer", Description = "Customer" };
					customer.Structure.Root.AddAttribute(id).IsKey = true;
					customer.Save();
					kb.Close();
				}
				SynchronizationContext.SetSynchronizationContext(context);

				// The agent's DB server and the credentials it forces on every item.
				BuildServerConfig.Instance.DBServerAddress = "127.0.0.1," + port;
				BuildServerConfig.Instance.ForceCredentials = true;
				BuildServerConfig.Instance.DBUser = "sqlserver";
				BuildServerConfig.Instance.DBPassword = "sqlserver";
				var start = new StartBuildMessage { SessionId = "session-3", Target = "Buildall", Parameters = "", ConnectionInfo = new RemoteConnectionInfo { DBName = info.DBName } };
				QClientService.PutSync(start.Serialize());
				StartListener();

				Assert.NotNull(WaitFor(OutputMessage.KEY, i => BuildMessage.Create<OutputMessage>(i).Message.Contains("Specifying Transaction Customer")));
				Assert.NotNull(WaitFor(OutputMessage.KEY, i => BuildMessage.Create<OutputMessage>(i).Message.Contains("Generating Transaction Customer")));
				Assert.NotNull(WaitFor(EndedBuildMessage.KEY, i => true));
				// The first end is the runner's, with the exit code of the build process (the worker's own follows it).
				EndedBuildMessage ended = BuildMessage.Create<EndedBuildMessage>(QClientService.PeekAll(new QueueFilter(new FilterItem { Key = EndedBuildMessage.KEY })).First());
				Assert.Equal("session-3", ended.SessionId);
				Assert.Equal(0, ended.ExitCode);
				Assert.True(ended.Success);
			}
			finally
			{
				using (var connection = new SqlConnection("Data Source=127.0.0.1," + port + ";User ID=sqlserver;Password=sqlserver;Enlist=false"))
				{
					connection.Open();
					using (var command = new SqlCommand("DROP DATABASE IF EXISTS [GX_KB_" + name + "]", connection))
						command.ExecuteNonQuery();
				}
				TdsServer.StopCurrent();
				SqlConnection.ClearAllPools();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void TheListenerTakesABuildOnceTheQueueIsBackFromAnOutage()
		{
			m_queue.Close();
			StartListener();
			Thread.Sleep(3000);
			ServiceHost queue = QueueService.Start(ClientConfiguration.Instance.Uri);
			try
			{
				var start = new StartBuildMessage { SessionId = "session-4", Target = "NoSuchTarget", Parameters = "", ConnectionInfo = new RemoteConnectionInfo { DBName = "GX_KB_None" } };
				QClientService.PutSync(start.Serialize());
				Assert.NotNull(WaitFor(EndedBuildMessage.KEY, i => true));
			}
			finally
			{
				queue.Close();
			}
		}

		[Fact]
		public void PutSyncFailsWhileTheQueueIsDown()
		{
			m_queue.Close();
			Assert.ThrowsAny<Exception>(() => QClientService.PutSync(new QueueItem { Key = "DEPLOY", SessionId = "session-5" }));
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

	/// <summary>A queue item's data is read back as the build messages the agent and its clients send, and as nothing else.</summary>
	public class BuildMessageTests
	{
		[Serializable]
		public class NotABuildMessage
		{
			public static bool Read;

			[OnDeserialized]
			void Done(StreamingContext context)
			{
				Read = true;
			}
		}

		[Fact]
		public void AnItemHoldingAnotherTypeIsNotRead()
		{
			var start = new StartBuildMessage { SessionId = "session-6", Target = "Open", ConnectionInfo = new RemoteConnectionInfo { DBName = "GX_KB_Demo" } };
			Assert.Equal("GX_KB_Demo", BuildMessage.Create<StartBuildMessage>(start.Serialize()).ConnectionInfo.DBName);
			Assert.Equal(OutputMessageType.Warning, BuildMessage.Create<OutputMessage>(new OutputMessage { Type = OutputMessageType.Warning }.Serialize()).Type);

			QueueItem item = start.Serialize();
			using (var data = new MemoryStream())
			{
				new BinaryFormatter().Serialize(data, new NotABuildMessage());
				item.SetData(data.ToArray());
			}
			Assert.Throws<SerializationException>(() => BuildMessage.Create<StartBuildMessage>(item));
			Assert.False(NotABuildMessage.Read);
		}
	}
}
