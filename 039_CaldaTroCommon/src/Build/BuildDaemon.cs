/*
 * Drives a build daemon that runs either as a separate process (MsBuild.exe or a custom task
 * executable) or, in subclasses, on a thread, and exchanges BuildParameters and BuildResponse
 * messages with it over a bidirectional shared-memory queue. TriggerProcess launches the process
 * and creates the queue. DaemonExecute sends one request and reads responses, handing each to the
 * IBuildDaemon callback until the task finishes or the daemon dies. AutoRestart and
 * GroupGeneration live in the shared BuildDaemonGroup, so every daemon of a group sees the same
 * values. When the process exits during a task, ProcessExitedEvent can restart it a bounded number
 * of times; SoftExit and Cancel turn that off before stopping it.
 */
namespace CaldaTro.Common.Build
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Threading;

	using Jalnora.Architecture.Common.Events;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.Common.Threading;
	using Jalnora.Architecture.Common.Packages;

	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.IO;
	using Jalnora.Common.Helpers.Build;
	using Jalnora.Common.Helpers.SharedMemory;
	using Jalnora.Common.Helpers.Structure;
	using Jalnora.Common.Helpers.Threading;
	using Jalnora.Common.Tracing;
	using Jalnora.Common.Exceptions;
	using CaldaTro.Common.Resources;
	using Jalnora.Udm.Framework.Multiuser;


	/// <summary>
	/// Represents a daemon build. This class can use a 
	/// task that run as another process, or can use another thread in the same process.
	/// </summary>
	public class BuildDaemon
	{
		#region Constants

		private const string USE_CUSTOM_MSBUILD = "UseCustomBuild";
		/// <summary>
		/// Each flag is a distinct power of two, so flags can be combined with | and tested with
		/// &amp;.
		/// </summary>
		public const int DAEMON_END_OBJ_FLAG_IS_BC = 1;
		public const int DAEMON_END_OBJ_FLAG_HAS_BC = 2;
		public const int DAEMON_END_OBJ_FLAG_NO_MAIN_GEN = 4;
		public const int DAEMON_END_OBJ_FLAG_DONT_SHOW_NAVIG = 8;
		public const int DAEMON_END_OBJ_FLAG_IS_SDT = 16;
		/// <summary>
		/// Base wait in milliseconds for the close acknowledgement. SoftExit halves it on each
		/// retry, so over 6 retries the waits are 12000, 6000, 3000, 1500, 750 and 375 ms.
		/// </summary>
		private const int EXIT_TIMEOUT = 12000;
		private const int EXIT_MAX_RETRIES = 6;
		/// <summary>
		/// Upper bound on automatic restarts. DaemonPreExecute resets the counter for every request
		/// except ExitDaemon, and Cancel also resets it.
		/// </summary>
		private const int MAX_AUTO_RESTARTS = 5;
		/// <summary>
		/// ReleaseLocks makes up to 10 polling rounds 500 ms apart, about 5 seconds in all, before
		/// it forces any mutex that is still held.
		/// </summary>
		private const int RELEASE_LOCK_COUNT = 10;
		private const int RELEASE_LOCK_SLEEP_SPAN = 500;
		#endregion

		#region Fields
		private ProcessRunner m_WaitingProcess;
		/// <summary>
		/// Yields -1 instead of throwing when there is no runner or its process cannot report an
		/// Id.
		/// </summary>
		internal int ProcessId { get { try { return m_WaitingProcess.Process.Id; } catch { return -1; } } }

		/// <summary>
		/// Cached for the whole process after the first read of the user setting; null means the
		/// setting has not been read yet.
		/// </summary>
		private static bool? m_useCustomMSBuild = null;

		/// <summary>
		/// Created in TriggerProcess or, in the in-process subclass, on the daemon thread; the old
		/// queue is disposed before each replacement.
		/// </summary>
		protected SHMBidirQueue queue;

		private string m_MutexName;
		public string MutexName
		{
			get { return m_MutexName; }
			set { m_MutexName = value; }
		}
		private string m_SegmentName;
		public string SegmentName
		{
			get { return m_SegmentName; }
			set { m_SegmentName = value; }
		}
		private string m_ProductTriggerMsBuildName;
		public string ProductTriggerMsBuildName
		{
			get { return m_ProductTriggerMsBuildName; }
			set { m_ProductTriggerMsBuildName = value; }
		}
		private string m_ProductMSBuildPath;
		public string ProductMSBuildPath
		{
			get { return m_ProductMSBuildPath; }
			set { m_ProductMSBuildPath = value; }
		}
		/// <summary>
		/// For example, a trigger name X yields XDaemon. That is both the MSBuild target run after
		/// Open and the base name of the custom executable.
		/// </summary>
		protected string DaemonTaskName { get { return ProductTriggerMsBuildName + "Daemon"; } }

		private int m_ProcessId;
		private bool participatingEvents = false;
		private IBuildDaemon idaemon;
		public KnowledgeBase KB;
		public readonly int GenId;

		/// <summary>
		/// Shared by the daemons of a group; AutoRestart and GroupGeneration read and write through
		/// it rather than keeping their own copies.
		/// </summary>
		BuildDaemonManager.BuildDaemonGroup DaemonGroup;
		public bool GroupGeneration
		{
			get
			{
				return DaemonGroup.GroupGeneration;
			}
			set
			{
				DaemonGroup.GroupGeneration = value;
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// All settings are stored before the optional Initialize call because TriggerProcess reads
		/// KB, the names and GenId. InitializeAtStart is virtual and evaluated inside this base
		/// constructor, so an override runs before the derived constructor body and cannot rely on
		/// fields that body sets.
		/// </summary>
		public BuildDaemon(BuildDaemonManager.BuildDaemonGroup DaemonGroup, KnowledgeBase KB, int GenId, string MutexName, string SegmentName, string ProductMSBuildPath, string ProductTriggerMsBuildName, IBuildDaemon idaemon)
		{
			this.DaemonGroup = DaemonGroup;
			this.MutexName = MutexName;
			this.SegmentName = SegmentName;
			this.ProductMSBuildPath = ProductMSBuildPath;
			this.ProductTriggerMsBuildName = ProductTriggerMsBuildName;
			this.KB = KB;
			this.GenId = GenId;
			this.idaemon = idaemon;
			if (InitializeAtStart)
			{
				this.Initialize();
			}
		}

		protected virtual bool InitializeAtStart
		{
			get
			{
				return true;
			}
		}
		public virtual bool IsAlive()
		{
			// False when no process was launched or the launch failed, because TriggerProcess
			// nulls the runner when Run fails.
			return m_WaitingProcess != null && !m_WaitingProcess.Process.HasExited;
		}

		public SHMQueue SendQueue
		{
			get { return queue.SendQueue; }
		}

		public SHMQueue RecvQueue
		{
			get { return queue.RecvQueue; }
		}

		/// <summary>
		/// Enables events participation the first time it's called
		/// Call this function only for in-process daemons
		/// </summary>
		protected void EnableEventsParticipate()
		{
			// The flag makes repeated calls harmless and tells SoftExit and Cancel whether a
			// Revoke is due.
			if (!participatingEvents)
			{
				participatingEvents = true;
				EventsService.Events.Participate(this);
			}
		}

		private static bool UseCustomMSBuild
		{
			get
			{
				// Any value other than "True" in some letter case, including the default "False",
				// turns the custom build off.
				if (m_useCustomMSBuild == null)
					m_useCustomMSBuild = ConfigurationHelper.GetUserSetting(USE_CUSTOM_MSBUILD, "False").Equals("True", StringComparison.InvariantCultureIgnoreCase);

				return m_useCustomMSBuild.Value;
			}
		}

		protected virtual void TriggerProcess()
		{
			EnableEventsParticipate();
			m_ProcessId = Process.GetCurrentProcess().Id;
			string daemonTaskPath;
			string installPath = PathHelper.NormalizeDirectory(PathHelper.StartupPath, false);
			// The custom executable is used only when the setting is on and the task name differs
			// from the one named here. Otherwise MsBuild.exe from the current framework directory
			// hosts the task.
			if (UseCustomMSBuild && !DaemonTaskName.Equals("GXplorerDaemon", StringComparison.InvariantCultureIgnoreCase))
			{
				daemonTaskPath = Path.Combine(installPath, string.Format("{0}.exe", DaemonTaskName));
			}
			else
			{
				daemonTaskPath = Path.Combine(PathHelper.GetCurrentFrameworkPath(), "MsBuild.exe");
			}

			string kbPath = PathHelper.NormalizeDirectory(KB.Location, false);
			// The first argument is the product project file. The target list runs Open and then
			// the daemon task. The properties pass what the daemon needs to attach: the mutex and
			// segment names, this process's id, the target model and the generator id.
			string args = string.Format(@"""{0}"" /t:Open;" + DaemonTaskName + @" /p:GXInstall=""{1}"" /p:KBPath=""{2}"" /p:MutexName={3} /p:SegmentName={4} /p:StateGuid=""{5}"" /p:GXProcessId={6} /p:ModelId={7} /p:GenId={8} /p:PackagesCatalog=""{9}""",
				ProductMSBuildPath,
				installPath,
				kbPath,
				MutexName,
				SegmentName,
				KBStateManager.StateGuid,
				m_ProcessId,
				KB.DesignModel.Environment.TargetModel.Id,
				GenId,
				PackagesCatalog.CacheFilePath);

			m_WaitingProcess = new ProcessRunner(DaemonGroup.Info, ProcessExitedEvent);
			// When the start fails, the old queue is left untouched and IsAlive stays false, so
			// the next Initialize tries again.
			if (!m_WaitingProcess.Run(daemonTaskPath, args))
			{
				m_WaitingProcess = null;
				return;
			}
			// The previous queue is disposed before a new one is created for the same segment
			// name, so a relaunch does not leave the old server open.
			if (queue != null)
				queue.Dispose();
			queue = new SHMBidirServer(SegmentName, m_WaitingProcess.Process, null);
		}

		/// <summary>
		/// Starts the daemon task process
		/// </summary>
		public void Initialize()
		{
			// Launches only when nothing is running, so DaemonExecute can call this before every
			// request without spawning duplicates.
			if (!IsAlive())
				TriggerProcess();
		}

		/// <summary>
		/// Notifies the daemon that the current KB was closed.
		/// </summary>
		[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://KnowledgeBase/AfterCloseKB")]
		public virtual void OnAfterCloseKB(object sender, EventArgs e)
		{
			SoftExit();
		}

		/// <summary>
		/// Very softly terminate the daemon task process, in the case that this 
		/// daemon object was used by some generator in a concurrent way, can be 
		/// used a mechanism for synchronization... sending a message asking to end 
		/// and waiting until the daemon finish.
		/// </summary>
		public void SoftExit()
		{
			// AutoRestart is cleared first so that ProcessExitedEvent does not restart the process
			// after the exit this method causes.
			AutoRestart = false;
			RemoveResilientArgs();

			if (IsAlive())
			{
				string exitMsg = string.Empty;
				try
				{
					BuildParameters buildParams = new BuildParameters(BuildOption.CloseKB, 0);
					buildParams.Add("ProcessId", ProcessId);
					queue.Send(buildParams);
					int exitRetries = 0;
					// After each response that is not KBClosed, the next wait uses half the
					// previous timeout. After the sixth such response it throws a
					// TimeoutException, which leads to a kill.
					while ((queue.Receive(EXIT_TIMEOUT >> exitRetries) as BuildResponse).Option != BuildResponseOption.KBClosed)
					{
						Trace.WriteLine("Waiting for daemon exit...");
						exitRetries++;
						if (exitRetries == EXIT_MAX_RETRIES)
						{
							exitMsg = "(retry count)";
							throw new TimeoutException();
						}
					}
				}
				catch (ProcessExitedException)
				{
				}
				catch (TimeoutException)
				{
					if (exitMsg.Equals(string.Empty))
						exitMsg = "(timeout)";
					KillProcess();
				}
				catch (ObjectDisposedException)
				{
					exitMsg = "(1)";
					KillProcess();
				}
				catch (SharedMemoryException e)
				{
					exitMsg = "(" + e.Message + ")";
					KillProcess();
				}
				catch (System.InvalidOperationException e)
				{
					exitMsg = "(" + e.Message + ")";
					KillProcess();
				}
				// exitMsg stays empty when the close was acknowledged or the process exited on its
				// own; otherwise it tags which failure led to the kill.
				Trace.WriteLine("Daemon exited..." + exitMsg);
			}

			// The runner is dropped on every path, so IsAlive returns false afterwards and the
			// next Initialize starts a fresh process.
			m_WaitingProcess = null;

			if (participatingEvents)
			{
				EventsService.Events.Revoke(this);
				participatingEvents = false;
			}
		}

		private void KillProcess()
		{
			if (m_WaitingProcess != null)
			{
				try
				{
					// Errors from Kill, for example when the process has already exited, are
					// swallowed so shutdown continues.
					m_WaitingProcess.Process.Kill();
				}
				catch { }
			}
		}
		#endregion

		#region IDaemonManager Members
		/// <summary>
		/// Sets the section name for respond data from the daemon
		/// </summary>
		protected void SetData(string firstSectionName, IEnumerable<string> otherSectionNames, ProcessLine processLine)
		{
			// Without a launched runner, section routing is skipped without any error.
			if (m_WaitingProcess != null)
				m_WaitingProcess.SetData(firstSectionName, otherSectionNames, processLine);
		}

		/// <summary>
		/// Sets the current state. This function is called before and after executing a 
		/// task in the daemon.
		/// </summary>
		/// <param name="state">The new ProcessRunner state</param>
		protected virtual void SetState(ProcessRunner.ProcessState state)
		{
			if (m_WaitingProcess != null)
			{
				m_WaitingProcess.SetState(state);
			}
		}

		/// <summary>
		/// Executes a daemon task, already having opened a section if it is needed. This function can 
		/// be called in concurrent way with other DaemonExecute o ProcessOneMessage invocations
		/// </summary>
		public bool DaemonExecute(string firstSectionId, BuildParameters daemonParams, ProcessLine processLine, bool waitResponse, out object retObject)
		{
			// The scoped participation registers the client callback for events only during this
			// call; the finally block disposes it on every exit path.
			Jalnora.Architecture.Common.Events.IParticipation participation = EventsService.Events.ScopedParticipation(idaemon);
			try
			{
				Initialize();

				retObject = null;

				if (firstSectionId != null)
				{
					// The section is opened in the output only outside group generation, but the
					// runner always gets its name so daemon output is routed there.
					string sectionName = BuildDaemonClient.GetSectionName(KB.DesignModel.Environment.TargetModel, firstSectionId, GenId);
					if (!GroupGeneration)
					{
						CommonServices.Output.StartSection(firstSectionId, sectionName, false);
					}
					SetData(sectionName, idaemon.GetOtherSectionNames(), processLine);
				}

				// Pre-execution sets AutoRestart and the end-section flag for this request, so it
				// has to run before the send.
				DaemonPreExecute(daemonParams);

				SetState(ProcessRunner.ProcessState.Building);

				queue.Send(daemonParams);

				try
				{
					while (true)
					{
						BuildResponse result;
						if (waitResponse)
						{
							// In non-blocking mode the method returns true as soon as no response
							// is queued, leaving later responses to ProcessOneMessage.
							result = queue.Receive() as BuildResponse;
						}
						else
						{
							result = queue.ReceiveNonBlocking() as BuildResponse;
							if (result == null) return true;
						}
						bool retValue;
						// The client callback sees every response first. Its result decides the
						// return only for options other than DoneTask and DeadDaemon; when it does
						// not handle such a response, the loop keeps reading.
						bool isHandle = idaemon.DaemonHandleResponse(this, result, daemonParams, out retValue);
						switch (result.Option)
						{
							case BuildResponseOption.DoneTask:
								idaemon.SavePerfProps(this);
								// For DoneTask the payload is an object array: index 1 becomes
								// retObject, and index 0 is the bool returned to the caller.
								retObject = (result.Object as object[])[1];
								SetState(ProcessRunner.ProcessState.Idle);
								if (waitResponse)
								{
									WaitForEndSection();
								}
								AutoRestart = false;
								return (bool)(result.Object as object[])[0];
							case BuildResponseOption.DeadDaemon:
								idaemon.SavePerfProps(this);
								Trace.WriteLine("Dead " + firstSectionId + "...");
								// Pending requests are discarded so they are not left queued for a
								// daemon that is gone.
								queue.SendQueue.Clear();
								return false;
							default:
								if (isHandle)
									return retValue;
								break;
						}
					}
				}
				catch (ProcessExitedException e)
				{
					TraceManager.Debug("Dead " + firstSectionId + "...", e);
					queue.SendQueue.Clear();
					return false;
				}
				catch (ThreadInterruptedException e)
				{
					// An interrupt arrives when the in-process daemon thread ends with a failure
					// and interrupts this thread; the request is then reported as failed rather
					// than thrown.
					TraceManager.Debug("Dead[2] " + firstSectionId + "...", e);
					return false;
				}
				catch (Exception e)
				{
					// Any other exception is traced and rethrown to the caller.
					TraceManager.Debug("Dead[3] " + firstSectionId + "...", e);
					throw;
				}
			}
			finally
			{
				if (participation != null)
				{
					participation.Dispose();
				}
			}

		}

		/// <summary>
		/// Process a message from the daemon, this can only be called from the same thread that daemon was create, 
		/// when no other task is executing. 
		/// </summary>
		public bool ProcessOneMessage(bool waitResponse)
		{
			try
			{
				bool retValue = false;

				BuildResponse result;

				if (waitResponse)
				{
					result = queue.Receive() as BuildResponse;
				}
				else
				{
					result = queue.ReceiveNonBlocking() as BuildResponse;
					// When nothing has arrived but requests are still pending, the method blocks
					// for the next response instead of returning early.
					if (result == null && SendQueue.Count > 0)
					{
						result = queue.Receive() as BuildResponse;
					}
				}
				// True means there is nothing to process; the catch below also returns true, which
				// treats a failed daemon like an idle one.
				if (result == null)
					return true;

				idaemon.DaemonHandleResponse(this, result, new BuildParameters(), out retValue);

				// Reports completion only when the callback says so and both queues are drained.
				return retValue && RecvQueue.Count == 0 && SendQueue.Count == 0;
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine("Dead " + GenId + "...\n" + e);
				return true;
			}
		}

		/// <summary>
		/// Set by DaemonPreExecute for the options it lists and consumed once by WaitForEndSection.
		/// </summary>
		private bool WaitForEndSectionMsg = false;
		private void WaitForEndSection()
		{
			// The flag is cleared first so the wait happens once per request. It then polls at
			// most 15 times, 150 ms apart (about 2.25 seconds), for the runner to close the
			// section, and gives up without error.
			if (WaitForEndSectionMsg)
			{
				WaitForEndSectionMsg = false;
				if (m_WaitingProcess != null)
				{
					try
					{
						// Wait briefly for the <END> message if any
						for (int i = 0; i < 15; i++)
						{
							if (!m_WaitingProcess.SectionOpen)
								return;
							Thread.Sleep(150);
						}
					}
					catch { }
				}
			}
		}

		private void DaemonPreExecute(BuildParameters daemonParams)
		{
			// Every request except ExitDaemon re-enables auto restart with a fresh count, so
			// earlier restarts do not use up the limit for a new task.
			if (daemonParams.Option != BuildOption.ExitDaemon)
			{
				ResetAutoRestartCount();
				AutoRestart = true;
			}

			WaitForEndSectionMsg = false;
			idaemon.DaemonPreExecute(this, daemonParams);
			// Specify, check, rebuild and checksum requests wait for the section end.
			// Reorganization requests also turn group generation off, and ExitDaemon turns it on.
			switch (daemonParams.Option)
			{
				case BuildOption.Specify:
				case BuildOption.SpecifyPart:
				case BuildOption.CheckPart:
				case BuildOption.Rebuild:
				case BuildOption.GetCheckSum:
					WaitForEndSectionMsg = true;
					break;

				case BuildOption.ReOrgPack:
				case BuildOption.ReOrg:
					WaitForEndSectionMsg = true;
					GroupGeneration = false;
					break;

				case BuildOption.ExitDaemon:
					GroupGeneration = true;
					break;
			}
		}

		public virtual void Cancel()
		{
			// Auto restart is disabled before cancelling so the resulting exit is not restarted.
			AutoRestart = false;
			RemoveResilientArgs();
			idaemon.SavePerfProps(this);
			if (participatingEvents)
			{
				EventsService.Events.Revoke(this);
				participatingEvents = false;
			}
			if (m_WaitingProcess != null && !m_WaitingProcess.Process.HasExited)
			{
				m_WaitingProcess.SetState(ProcessRunner.ProcessState.Building);
				m_WaitingProcess.Cancel();
			}
			// Both queues are cleared so that neither a stale response nor an unsent request
			// carries over into the next task.
			queue.RecvQueue.Clear();
			queue.SendQueue.Clear();
			ResetAutoRestartCount();
		}

		public virtual bool Restart()
		{
			return Restart(null);
		}

		/// <summary>
		/// With a runner, it restarts that process with the given arguments and points the existing
		/// queue at the new process, creating a queue if none exists; AutoRestart then follows the
		/// restart's success. Without a runner it launches from scratch and returns true.
		/// </summary>
		public virtual bool Restart(string restartArgs)
		{
			AutoRestart = false;
			idaemon.SavePerfProps(this);
			bool result = true;
			if (m_WaitingProcess != null)
			{
				result = m_WaitingProcess.Restart(restartArgs);
				AutoRestart = result;
				if (queue != null)
					queue.SetWaitingProcess(m_WaitingProcess.Process);
				else
					queue = new SHMBidirServer(SegmentName, m_WaitingProcess.Process, null);
			}
			else
				TriggerProcess();
			return result;
		}

		public bool AutoRestart
		{
			get
			{
				return DaemonGroup.AutoRestart;
			}
			set
			{
				DaemonGroup.AutoRestart = value;
			}
		}
		public void ResetAutoRestartCount()
		{
			AutoRestartCount = 0;
		}

		public bool IsResilientDaemon()
		{
			return DaemonGroup.IsResilient();
		}

		/// <summary>
		/// Counts automatic restarts since the last reset and is compared against
		/// MAX_AUTO_RESTARTS.
		/// </summary>
		private int AutoRestartCount = 0;
		/// <summary>
		/// Arguments reported for the current task. They are passed to the next automatic restart
		/// and cleared after it, and SoftExit and Cancel also clear them.
		/// </summary>
		private string resilientArgs = null;
		public void ProcessExitedEvent(object sender, System.EventArgs e)
		{
			try
			{
				// Exit events from any process other than the current runner's are ignored by
				// comparing process ids.
				if (m_WaitingProcess == null || (sender as System.Diagnostics.Process).Id != m_WaitingProcess.Process.Id)
					return;

				if (AutoRestart && IsResilientDaemon())
				{
					// Restarts only when the state is neither Exited nor Cancel and requests are
					// still waiting to be sent. For example, at count 4 the process restarts and
					// the count becomes 5; on the next exit only the warning is written.
					if (m_WaitingProcess.GetState() != ProcessRunner.ProcessState.Exited
						&& m_WaitingProcess.GetState() != ProcessRunner.ProcessState.Cancel
						&& SendQueue.Count > 0
						)
					{
						string warning = string.Format("[BuildDaemon] Auto restarting daemon. {0} - AutoRestartCount: {1} - Pid: {2} - Info: {3}", AutoRestartCount < MAX_AUTO_RESTARTS, AutoRestartCount, m_WaitingProcess.Process.Id, resilientArgs ?? "none");
						m_WaitingProcess.AddWarningLine(warning);
						if (AutoRestartCount < MAX_AUTO_RESTARTS)
						{
							// Mutex cleanup runs on the thread pool alongside the restart, so the
							// restart does not wait for its polling.
							ThreadPool.QueueUserWorkItem(ReleaseLocks);
							AutoRestartCount++;
							Restart(resilientArgs);
							RemoveResilientArgs();
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Forwards to the group, which keys resilient arguments by daemon process id.
		/// </summary>
		public void NotifyResilientArgs(int daemonProcessId, string args)
		{
			DaemonGroup.NotifyResilientArgs(daemonProcessId, args);
		}

		public void RemoveResilientArgs(int daemonProcessId)
		{
			DaemonGroup.RemoveResilientArgs(daemonProcessId);
		}

		internal void NotifyResilientArgs(string args)
		{
			this.resilientArgs = args;
		}

		internal void RemoveResilientArgs()
		{
			this.resilientArgs = null;
		}

		/// <summary>
		/// Tries each mutex of this process with a zero-timeout wait; a mutex that can be acquired
		/// is released at once and marked free. Rounds repeat every 500 ms, up to
		/// RELEASE_LOCK_COUNT times, and the method returns as soon as all mutexes are free.
		/// </summary>
		private static void ReleaseLocks(object arg)
		{
			try
			{
				int mutexProcessId = Process.GetCurrentProcess().Id;
				string[] mutexNames = new string[] {
					string.Format("WinteConcurrentMutex.{0}", mutexProcessId),
					string.Format("WinteGlobalsMutex.{0}", mutexProcessId),
					string.Format("WinteCSMutex.{0}", mutexProcessId),
					string.Format("WinteCSRPMutex.{0}", mutexProcessId),
					string.Format("WinteLock.{0}.{1}", mutexProcessId, "dir_superordinates"),
					string.Format("WinteLock.{0}.{1}", mutexProcessId, "dir_subordinates"),
					string.Format("WinteLock.{0}.{1}", mutexProcessId, "table_clos"),
				};
				bool[] mutexLocked = new bool[mutexNames.Length];
				int remainingMutexes = mutexNames.Length;
				for (int i = 0; i < RELEASE_LOCK_COUNT; i++)
				{
					for (int j = 0; j < mutexNames.Length; j++)
					{
						if (!mutexLocked[j])
						{
							using (IdentitylessMutex mtx = new IdentitylessMutex(false, mutexNames[j]))
							{
								if (mtx.WaitOne(0))
								{
									mutexLocked[j] = true;
									remainingMutexes--;
									mtx.ReleaseMutex();
								}
								else
								{
									TraceManager.Info(string.Format("Waiting to acquire mutex {0}", mutexNames[j]));
								}
							}
						}
					}
					if (remainingMutexes == 0) return;
					Thread.Sleep(RELEASE_LOCK_SLEEP_SPAN);
				}
				// Any mutex still held after the rounds is taken over with UnsafeSetOwner and then
				// released.
				for (int j = 0; j < mutexNames.Length; j++)
				{
					if (!mutexLocked[j])
					{
						using (IdentitylessMutex mtx = new IdentitylessMutex(false, mutexNames[j]))
						{
							if (mtx.WaitOne(0))
							{
								mutexLocked[j] = true;
								remainingMutexes--;
								mtx.ReleaseMutex();
							}
							else
							{
								TraceManager.Info(string.Format("Forcing mutex {0} unlock", mutexNames[j]));
								mtx.UnsafeSetOwner(true);
								mtx.ReleaseMutex();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are only logged, since this runs on a thread-pool thread with no caller
				// to report to.
				TraceManager.Warn("ReleaseLocks failed", ex);
			}
		}
		#endregion
	}
}
