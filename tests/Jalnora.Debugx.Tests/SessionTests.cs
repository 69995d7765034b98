using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using ConfigurationHelper = Jalnora.Common.Helpers.ConfigurationHelper;
using Jalnora.Debugx.Common;
using Jalnora.Debugx.Common.Breakpoints;
using Jalnora.Debugx.Common.Performance;
using Jalnora.Udm.Framework;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace Jalnora.Debugx.Tests
{
	/// <summary>
	/// The session's socket server is started once, on a free port that the user settings give
	/// (DGXPORT), as the debugger's UI package starts it.
	/// </summary>
	public class SessionFixture : IDisposable
	{
		public readonly int Port;

		public SessionFixture()
		{
			ConfigurationHelper.SettingsFile = Path.Combine(Path.GetTempPath(), "debugx-tests-" + Guid.NewGuid().ToString("N") + ".xml");
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			// Steps reach the session's listeners through the UI context; here the plain context
			// runs them on the server's thread.
			SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			Assert.NotNull(SubscriptionContext.UIContext);

			Session.Instance.TcpPort = Port;
			Session.Instance.CurrentSessionType = Session.SessionType.Debug;
			Session.Instance.StartSesion();
			// The server's own thread binds the port after StartSesion returns: wait until it accepts.
			for (int tries = 0; ; tries++)
			{
				try { using (new TcpClient("127.0.0.1", Port)) break; }
				catch (SocketException) { if (tries == 100) throw; Thread.Sleep(100); }
			}
		}

		public void Dispose()
		{
			Session.Instance.EndSession();
			File.Delete(ConfigurationHelper.SettingsFile);
		}
	}

	/// <summary>
	/// Plays the debugged program's side (the generated runtime's debug client) over a real socket
	/// on 127.0.0.1: an HTTP GET whose $$8CDATA8 header carries the step in base64, then a '&', with
	/// the client's other headers after it. The reply's body is the IDE's command ("1" steps on).
	/// </summary>
	public class SessionTests : IClassFixture<SessionFixture>
	{
		private static readonly EntityKey Program = new EntityKey(typeof(Procedure).GUID, 7);
		private readonly SessionFixture m_fixture;

		public SessionTests(SessionFixture fixture)
		{
			m_fixture = fixture;
		}

		private static string StepMessage(EntityKey obj, int line, string variable, string value)
		{
			return StepMessage(obj, line, "|" + variable + "&" + value + "|/" + variable + "&");
		}

		private static string StepMessage(EntityKey obj, int line, string variables)
		{
			string body = "|" + obj + "&"
				+ "|GXLINENRO&" + line + "|/GXLINENRO&"
				+ "|GXDID&1|/GXDID&"
				+ "|GXCMDKEY&" + (int)CommandType.Assign + "|/GXCMDKEY&"
				+ variables
				+ "|/" + obj + "&88&";
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(body));
		}

		private TcpClient Send(string encoded)
		{
			TcpClient client = new TcpClient();
			client.Connect(IPAddress.Loopback, m_fixture.Port);
			client.ReceiveTimeout = 10000;
			byte[] request = Encoding.ASCII.GetBytes("GET /DebuGX HTTP/1.1\r\nHost: 127.0.0.1\r\n$$8CDATA8: " + encoded + "&\r\nConnection: close\r\n\r\n");
			client.GetStream().Write(request, 0, request.Length);
			return client;
		}

		private static string ReadReply(TcpClient client)
		{
			byte[] buffer = new byte[4096];
			int read = client.GetStream().Read(buffer, 0, buffer.Length);
			string reply = Encoding.UTF8.GetString(buffer, 0, read);
			return reply.Substring(reply.IndexOf("\r\n\r\n") + 4);
		}

		[Fact]
		public void AStopAtABreakpointShowsTheLineAndTheVariablesAndAStepCommandReleasesTheProgram()
		{
			Session.Instance.SessionState = Session.State.Running;
			Guid part = typeof(ProcedurePart).GUID;
			Session.Instance.Breakpoints.Add(Program, Breakpoint.Create(Program, part, 12, BreakpointType.ServerSide));
			Session.StepData shown = null;
			ManualResetEvent stopped = new ManualResetEvent(false);
			Session.StepReceivedHandler onStep = data => { shown = data; stopped.Set(); };
			Session.Instance.StepReceived += onStep;
			try
			{
				using (TcpClient client = Send(StepMessage(Program, 12, "Total", "42")))
				{
					Assert.True(stopped.WaitOne(10000));
					Assert.Equal(Session.State.Paused, Session.Instance.SessionState);
					Assert.True(Session.Instance.HasPendingsRequest);
					Assert.Equal(Program, shown.Step.ObjectKey);
					Assert.Equal(part, shown.Step.Part);
					Assert.Equal(12, shown.Step.LineNro);
					Assert.Equal("42", Session.Instance.LastStep.Variables["total"].Value);
					Assert.Equal(12, Session.Instance.CallStack.Path.First().Line);

					Session.Instance.StepInto();

					Assert.Equal(MessageConstants.STEP_RESPONSE, ReadReply(client));
					Assert.False(Session.Instance.HasPendingsRequest);
				}
			}
			finally
			{
				Session.Instance.StepReceived -= onStep;
				Session.Instance.Breakpoints.RemoveAt(Program, part);
			}
		}

		[Fact]
		public void AMalformedMessageDropsItsConnectionAndTheSessionGoesOn()
		{
			Session.Instance.SessionState = Session.State.Running;
			Step before = Session.Instance.LastStep;

			using (TcpClient client = Send(Convert.ToBase64String(Encoding.UTF8.GetBytes("no step here"))))
			{
				Assert.Equal(0, client.GetStream().Read(new byte[16], 0, 16));
			}
			Assert.Same(before, Session.Instance.LastStep);

			// A running session answers a step with no breakpoint at once.
			using (TcpClient client = Send(StepMessage(Program, 30, "Total", "7")))
			{
				Assert.Equal(MessageConstants.STEP_RESPONSE, ReadReply(client));
			}
			Assert.Equal(30, Session.Instance.LastStep.LineNro);
		}

		/// <summary>
		/// A return to a caller two frames down, all in one session, pops the frames above it.
		/// </summary>
		[Fact]
		public void AReturnToACallerTwoFramesDownPutsTheCallerOnTopOfTheCallStack()
		{
			Session.Instance.SessionState = Session.State.Running;
			EntityKey caller = new EntityKey(typeof(Procedure).GUID, 21);
			EntityKey middle = new EntityKey(typeof(Procedure).GUID, 22);
			EntityKey callee = new EntityKey(typeof(Procedure).GUID, 23);
			foreach (Tuple<EntityKey, int> step in new[] { Tuple.Create(caller, 4), Tuple.Create(middle, 1), Tuple.Create(callee, 1), Tuple.Create(caller, 5) })
			{
				using (TcpClient client = Send(StepMessage(step.Item1, step.Item2, "Total", "1")))
					Assert.Equal(MessageConstants.STEP_RESPONSE, ReadReply(client));
			}

			ExecutionPath.ExecPoint top = Session.Instance.CallStack.Path.First();
			Assert.Equal(caller, top.Object);
			Assert.Equal(5, top.Line);
		}

		/// <summary>
		/// A capture of one step per object has no self time: the percents are zero.
		/// </summary>
		[Fact]
		public void ACaptureOfOneStepGivesAZeroPercent()
		{
			Session.Instance.StartCoverageSession();
			try
			{
				using (TcpClient client = Send(StepMessage(Program, 10, "|DGXPERFORMANCE&0|/DGXPERFORMANCE&")))
					Assert.Equal(MessageConstants.STEP_RESPONSE, ReadReply(client));
				Session.Instance.EndCoverageSession();

				ObjectDataSlot slot = Session.Instance.GetPerformanceData(null).Objects.Single();
				Assert.Equal(1, slot[10].Hits);
				Assert.Equal(0m, slot.Percent);
			}
			finally
			{
				Session.Instance.CurrentSessionType = Session.SessionType.Debug;
			}
		}

		/// <summary>
		/// A performance capture: every step is answered at once and kept; the performance data
		/// counts the lines' hits and the object's time.
		/// </summary>
		[Fact]
		public void ACaptureAnswersEveryStepAndItsPerformanceDataCountsTheLines()
		{
			Session.Instance.StartCoverageSession();
			try
			{
				foreach (int line in new[] { 10, 11, 10 })
				{
					using (TcpClient client = Send(StepMessage(Program, line, "|DGXPERFORMANCE&0|/DGXPERFORMANCE&")))
						Assert.Equal(MessageConstants.STEP_RESPONSE, ReadReply(client));
					Thread.Sleep(20);
				}
				Session.Instance.EndCoverageSession();

				Assert.Equal(3, Session.Instance.PerformanceMessagesCount);
				ObjectDataSlot slot = Session.Instance.GetPerformanceData(null).Objects.Single();
				Assert.Equal(Program, slot.Object);
				Assert.Equal(1, slot.Hits);
				Assert.Equal(2, slot[10].Hits);
				Assert.Equal(1, slot[11].Hits);
				Assert.True(slot.TotalWithoutChildren > TimeSpan.Zero);
				Assert.Equal(100m, slot.Percent);
			}
			finally
			{
				Session.Instance.CurrentSessionType = Session.SessionType.Debug;
			}
		}
	}
}
