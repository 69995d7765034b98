/*
 * Runs the daemon on a background thread of the current process instead of in a child process,
 * using the same queue type bound to that thread. The constructor starts the thread and blocks on
 * a semaphore until the thread has created and cleared the queue; the thread then runs the
 * supplied start delegate until the daemon ends. A static guard allows a single such daemon,
 * except for the generator id that may run several times. For other ids, later triggers fall back
 * to launching a process.
 */
namespace CaldaTro.Common.Build
{
	using System;
	using System.Diagnostics;
	using System.Threading;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Helpers.SharedMemory;
	using Jalnora.Architecture.Common.Threading;
	using Jalnora.Architecture.Common.Events;
	using Jalnora.Common.Tracing;
	using Jalnora.Common.Exceptions;

	public class BuildDaemonInProcess : BuildDaemon
	{
		/// <summary>
		/// Incremented for each daemon the factory creates.
		/// </summary>
		static public int InProcessCounter = 1;
		static public bool InitializedDaemon = false;

		static bool CanRunMultipleTimes(int genId)
		{
			return genId == 26;
		}

		public static BuildDaemon StartInProcessDaemon(
			BuildDaemonManager.BuildDaemonGroup DaemonGroup,
			StartDaemonDelegate StartDaemon, KnowledgeBase KB, int GenId, string MutexName, 
			string SegmentName, string ProductMSBuildPath, string ProductTriggerMsBuildName, IBuildDaemon idaemon)
		{
			// Once a single-run daemon has been created, further factory calls return null.
			if (InitializedDaemon)
				return null;
			InProcessCounter++;
			if (!CanRunMultipleTimes(GenId))
			{
				InitializedDaemon = true;
			}
			return new BuildDaemonInProcess(DaemonGroup, StartDaemon, KB, GenId, MutexName, SegmentName, ProductMSBuildPath, ProductTriggerMsBuildName, idaemon);
		}

		/// <summary>
		/// False keeps the base constructor from launching a process; this class's constructor
		/// starts the thread instead.
		/// </summary>
		protected override bool InitializeAtStart
		{
			get
			{
				return false;
			}
		}

		private bool InProcessDaemonAlive;
		private Thread DaemonThread;
		private Thread mainThread;
		private StartDaemonDelegate StartDaemon;

		private BuildDaemonInProcess(
			BuildDaemonManager.BuildDaemonGroup DaemonGroup,
			StartDaemonDelegate StartDaemon, KnowledgeBase KB, int GenId, 
			string MutexName, string SegmentName, string ProductMSBuildPath, 
			string ProductTriggerMsBuildName, IBuildDaemon idaemon) : 
			base(DaemonGroup, KB, GenId, MutexName, SegmentName, ProductMSBuildPath, ProductTriggerMsBuildName, idaemon)
		{
			this.StartDaemon = StartDaemon;
			mainThread = Thread.CurrentThread;			
			StartDeamonThread(GenId);
		}

		private void StartDeamonThread(int GenId)
		{
			DaemonThread = new Thread(new ParameterizedThreadStart(StartInProcessDaemon));
			DaemonThread.Name = "InProcessDaemon-" + GenId;
			DaemonThread.IsBackground = true;
			// The semaphore starts at zero, so the WaitOne below blocks until the daemon thread
			// releases it once its queue exists.
			this.Semaphore = new Semaphore(0, 1);
			// The caller's selected output is passed so the daemon thread selects the same output.
			DaemonThread.Start(CommonServices.Output.SelectedOutput);
			this.Semaphore.WaitOne();
		}

		private Semaphore Semaphore;

		private void StartInProcessDaemon(object outputSectionName)
		{
			InProcessDaemonAlive = true;
			this.EnableEventsParticipate();
			CommonServices.Output.SelectOutput(outputSectionName.ToString());
			if (queue != null)
				queue.Dispose();
			queue = new SHMBidirServer(SegmentName, null, Thread.CurrentThread);
			queue.SendQueue.Clear();
			queue.RecvQueue.Clear();
			Semaphore.Release();
			try
			{
				// Runs the daemon on this thread and returns only when the daemon ends.
				bool ret = StartDaemon(KB, GenId, SegmentName, MutexName, Process.GetCurrentProcess().Id);
				if (!ret)
				{
					try
					{
						// A false result interrupts the creating thread; DaemonExecute turns that
						// interrupt into a false return.
						this.mainThread.Interrupt(); //To interrupt the wait for response, knowing the thread was ended because of an error.
					}
					catch { }
				}
			}
			catch (ThreadInterruptedException) { }
			catch (Exception ex)
			{
				CommonServices.Output.AddErrorLine(ex);
				ExceptionManager.LogException(ex);
			}
			finally
			{
				// Clearing the flag makes IsAlive false, so the next Initialize starts a new
				// thread or process.
				mainThread = null;
				InProcessDaemonAlive = false;
			}
		}

		protected override void TriggerProcess()
		{
			if (CanRunMultipleTimes(GenId))
			{
				mainThread = Thread.CurrentThread;
				StartDeamonThread(GenId);
				return;
			}
			else
			{
				base.TriggerProcess();
			}
		}

		public override bool IsAlive()
		{
			// Alive when either the daemon thread is running or a process launched by the base
			// class is.
			return (InProcessDaemonAlive && DaemonThread.IsAlive) || base.IsAlive();
		}

		public delegate bool StartDaemonDelegate(KnowledgeBase KB, int GenId, string SegmentName, string MutexBaseName, int GXProcessId);

		private ProcessRunner.ProcessState state = ProcessRunner.ProcessState.Idle;
		protected override void SetState(ProcessRunner.ProcessState state)
		{
			// The state is only recorded here and is not passed to any runner.
			this.state = state;
		}

		public override void Cancel()
		{
			base.Cancel();
			// The daemon thread gets a ThreadInterruptedException at its next blocking wait, which
			// StartInProcessDaemon swallows.
			DaemonThread.Interrupt();
		}
	}
}
