/*
 * Runs a generator daemon: a command loop takes build requests from a queue, hands them to
 * abstract generation steps that subclasses supply, and reports progress and results back over the
 * same queue. Static state records the last build option, model and parameters, so a later
 * finalize, watchdog acknowledgement or recycle can close or re-enqueue work started earlier.
 * Processes under one GX process id coordinate through named mutexes and shared-memory segments:
 * one holds a dictionary of global slots (protection flags, a fact set), another maps spec files
 * to the process generating them. A deadlock watchdog thread and an object-count recycle both end
 * by requesting a restart and then blocking forever.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Helpers.Build;
using Jalnora.Common.Helpers.Mapping;
using Jalnora.Common.Helpers.SharedMemory;
using Jalnora.Common.Helpers.Threading;
using CaldaTro.Common;
using CaldaTro.Common.Build;
using System.Threading;
using System.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Specifier.Helper.Processing;
using Jalnora.Common.Helpers;
using Jalnora.Specifier.Helper.Resources;
using PrologFact = Jalnora.Specifier.Helper.Processing.PrologFact;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Subclasses supply the group, remaining, all and before-generation steps plus cache clearing;
	/// the before and after hooks come from Data.
	/// </summary>
	public abstract class GenBaseDaemon : DaemonBase
	{
		/// <summary>
		/// Return values of BaseGetNextTask, and also the ResultCod values that ObjectGen switches
		/// on, where each one selects a different response.
		/// </summary>
		const int OBJ_GEN_CODE_GENOK = 0;
		const int OBJ_GEN_CODE_ADD = 1;
		const int OBJ_GEN_CODE_STARTGEN = 2;
		const int OBJ_GEN_CODE_REMOVE = 3;
		const int OBJ_GEN_CODE_DETECT_DEADLOCKS = 4;
		const int OBJ_GEN_CODE_DUMP_SM = 5;

		//Tokens for object Gen Result flags: obj_gen_flags
		const int DAEMON_END_OBJ_FLAG_IS_SDT = 0X10;


		const string GEN_RECYCLE_COUNT = "GeneratorRecycleCount";
		/// <summary>
		/// A GeneratorRecycleCount setting of 0 turns on resilient mode, and the effective count
		/// becomes GEN_RESILIENT_RECYCLE_CHECK_COUNT.
		/// </summary>
		const int GEN_RESILIENT = 0; // User setting to signal our internal resilient mode
		const int GEN_RESILIENT_RECYCLE_CHECK_COUNT = 40;  
		/// <summary>
		/// The default when the setting is absent; any value not above zero makes HasRecycling
		/// false.
		/// </summary>
		const int GEN_RECYCLE_COUNT_DISABLED = -1;
		/// <summary>
		/// Sentinel meaning the setting has not been read yet, so GetRecycleCount reads it only
		/// once.
		/// </summary>
		const int GEN_RECYCLE_COUNT_NOT_SET = -2;

		const int DUMP_SM_TIMEOUT = 180000; // 3 minutes
		const int PROTECTION_TIMEOUT = 180000; // 3 minutes
		const int GENERATE_SEGMENT_SIZE = 1048576; //1 MB
		const int WAIT_UNTIL_CAN_DONE_GEN_SLEEP = 2000;
		/// <summary>
		/// 3600 retries of 2000 ms cap WaitUntilCanDoneGen at 7,200,000 ms, two hours.
		/// </summary>
		const int WAIT_UNTIL_CAN_DONE_GEN_MAX_RETRIES = 3600;

		/// <summary>
		/// These statics are shared by every instance and by the watchdog thread.
		/// </summary>
		static BuildOption lastBuildOption = BuildOption.None;
		static int lastModel = -1;
		static bool initialized = false;
		/// <summary>
		/// Set on every pass through BaseGetNextTask and cleared by the watchdog each cycle; still
		/// false after a watchdog wait means no command arrived.
		/// </summary>
		static bool DeadlockAck = false;
		/// <summary>
		/// False while blocked in Queue.Receive, so the watchdog then sleeps the warming wait
		/// instead of testing DeadlockAck.
		/// </summary>
		static bool DeadlockWatchDogActivated = false;
		/// <summary>
		/// Set in milliseconds from ObjId minutes in ObjectGen just before the watchdog thread
		/// starts.
		/// </summary>
		static int DEADLOCK_WATCHDOG_WAIT = 0;
		static BuildParameters buildParams;
		static int m_GenRecycleCount = GEN_RECYCLE_COUNT_NOT_SET;
		static int currentGenRecycleCount = 0;

		protected bool m_GenerationResult = true;

		public delegate bool BeforeGenerateDelegate(KBModel model);
		public delegate void AfterGenerateDelegate(KBModel model);

		/// <summary>
		/// Read from Data under these keys on each access; OnBeforeGenerate and OnAfterGenerate
		/// invoke them.
		/// </summary>
		protected BeforeGenerateDelegate BeforeGenerateWork { get { return (BeforeGenerateDelegate)Data["BeforeGenerateDelegate"]; } }
		protected AfterGenerateDelegate AfterGenerateWork { get { return (AfterGenerateDelegate)Data["AfterGenerateDelegate"]; } }

		protected abstract void GenerateGroup(string objectNames, int workingModel, int designModel);
		protected abstract void GenerateRemaining(int workingModel, int designModel);
		protected abstract void GenerateAll(int workingModel, int designModel);
		protected abstract bool GenerateBeforeGen(int workingModel, int designModel);

		protected abstract void ClearAllGenCaches(int workingModel, int designModel);


		/// <summary>
		/// Handles one command and returns a code for the caller. The first call runs
		/// InitializeDaemon once; command 1 blocks until a BuildParameters request arrives. Any
		/// exception is logged and returned as OBJ_GEN_CODE_STARTGEN.
		/// </summary>
		public int BaseGetNextTask(int cmd, int cmdParms)
		{
			if (!initialized)
			{
				initialized = true;
				InitializeDaemon();
			}
			// A cleanup re-enqueued for another process jumps back here, and each pass counts as
			// activity for the watchdog.
			nextRequest:
			DeadlockAck = true;

			try
			{
				switch (cmd)
				{
					// Asks the peer to continue with BuildGroup and drops this process's handle on
					// the spec-file segment.
					case (int)BuildResponseServer.FinishTask:
						{
							Queue.Send(new BuildResponse(BuildResponseOption.BuildGroup));
							DisposeCanGenerateSegment();
							return OBJ_GEN_CODE_GENOK;
						}
					case 1: // request generation
						{
							int workingModel = -1;
							buildParams = new BuildParameters();
							try
							{
								// The watchdog is off while waiting for a request and on once one
								// is in hand.
								DeadlockWatchDogActivated = false;
								buildParams = Queue.Receive() as BuildParameters;
								DeadlockWatchDogActivated = true;
							}
							catch (ProcessExitedException)
							{
								Trace.WriteLine("GX exited.- Terminating Generator Daemon");
								return OBJ_GEN_CODE_STARTGEN;
							}

							lastBuildOption = buildParams.Option;
							// Caches are cleared only when CheckRestartModelObjectCache reports it
							// for this request and the previous model.
							if (CheckRestartModelObjectCache(buildParams, lastModel))
								ClearAllGenCaches(buildParams.Model, GetDesignModelId(buildParams.Model));

							int ret = OBJ_GEN_CODE_GENOK;
							switch (buildParams.Option)
							{
								// Nothing to build: GX gets a success response and the code is
								// OBJ_GEN_CODE_REMOVE.
								case BuildOption.None:
									sendGXResponse(SegmentName, true);
									ret = OBJ_GEN_CODE_REMOVE;
									break;
							
								case BuildOption.NonNeededArtifactsCleanup:
									// A cleanup addressed to another live generator is put back on
									// the queue after 500 ms, and the call reads again until
									// the owner takes it.
									if (((int)buildParams.Get("ProcessId") != MyProcessId)
										&& ((int)buildParams.Get("ProcessId") != -1)) //-1: no process is generating
									{
										Queue.RecvQueue.Enqueue(buildParams);
										Thread.Sleep(500);
										goto nextRequest;
									}
									else
									{
										// Reached when the request names this process or -1.
										sendGXResponse(SegmentName, true);
										ret = OBJ_GEN_CODE_REMOVE;
									}
									break;


								case BuildOption.StartGenerator:
									// On a successful start whose before-generation step returns
									// true, the method recurses with the same command and so waits
									// for the next request; a failed start returns
									// OBJ_GEN_CODE_DETECT_DEADLOCKS.
									if (GenerateStart(KB, buildParams.Model, IsRestart))
									{
										if (GenerateBeforeGen(buildParams.Model, GetDesignModelId(buildParams.Model)))
											return BaseGetNextTask(cmd, cmdParms);
										else
											ret = OBJ_GEN_CODE_GENOK;
									}
									else
									{
										ret = OBJ_GEN_CODE_DETECT_DEADLOCKS;
									}
									break;
								case BuildOption.BuildAll:
								case BuildOption.BuildRemaining:
									// Full and remaining builds first wait for other generators of
									// this GX process to finish. Options that do not set
									// workingModel leave it at -1, so lastModel becomes -1.
									workingModel = buildParams.Model;
									Global.CurrentModel = GetModel(KB, workingModel);
									WaitUntilCanDoneGen();
									if (buildParams.Option == BuildOption.BuildAll)
										GenerateAll(workingModel, GetDesignModelId(workingModel));
									else
										GenerateRemaining(workingModel, GetDesignModelId(workingModel));
									break;

								case BuildOption.BuildGroup:
									{
										workingModel = buildParams.Model;
										Global.CurrentModel = GetModel(KB, workingModel);
										string ObjectNames = (string)buildParams.Get("ObjectNames");
										GenerateGroup(ObjectNames, workingModel, GetDesignModelId(workingModel));
										break;
									}
								default:
									ret = OBJ_GEN_CODE_ADD;
									break;

							}
							lastModel = workingModel;

							// Only a GENOK result passes the protection check; a failed check
							// reports false to GX and returns OBJ_GEN_CODE_ADD.
							if (ret == OBJ_GEN_CODE_GENOK)
							{
								// Protection
								if (!CheckProtection())
								{
									sendGXResponse(SegmentName, false);
									lastBuildOption = BuildOption.None;
									return OBJ_GEN_CODE_ADD;
								}

								// After GenerateAll, GenerateStart runs again, reopening the
								// output section and the before-generation hook; failure returns
								// OBJ_GEN_CODE_DETECT_DEADLOCKS.
								if ((buildParams.Option == BuildOption.BuildAll) &&
									(!GenerateStart(KB, workingModel, IsRestart)))
								{
									return OBJ_GEN_CODE_DETECT_DEADLOCKS;
								} 
							}
							return ret;
						}
					// Finalize: in-process daemons end the object cache; others restart it, close
					// the output section with m_GenerationResult and reset the cache timestamp. GX
					// then gets the same result and lastBuildOption is cleared.
					case 20: // finalize generation
						{
							if (InProcessDaemon)
							{
								EndModelObjectCache();
							}

							OnAfterGenerate(GetModel(KB, lastModel));

							if (!InProcessDaemon)
							{
								RestartModelObjectCache(lastModel, true);
								int genId = GetGeneratorId();
								string sectionName = BuildDaemonClient.GetSectionName(KB.DesignModel.Environment.TargetModel, Messages.Generation, genId);
								CommonServices.Output.EndSection("Generation", sectionName, m_GenerationResult);

								ResetCacheTimestamp();
							}
							sendGXResponse(SegmentName, m_GenerationResult);
							lastBuildOption = BuildOption.None;
							return OBJ_GEN_CODE_GENOK;
						}

					// On a deadlock status a full or remaining build is re-enqueued so the
					// restarted generator resumes it; QueryRestartDaemon never returns.
					case 21: // Acknowledge DeadLockWatchDog
						{
							if (cmdParms == (int)BuildWatchdogAckStatus.Deadlock)
							{
								if ((lastBuildOption == BuildOption.BuildRemaining)
									|| (lastBuildOption == BuildOption.BuildAll))
								{
									Queue.RecvQueue.Enqueue(buildParams);
								}
								QueryRestartDaemon(false);
							}
							return OBJ_GEN_CODE_GENOK;
						}

					// Entering the method already set DeadlockAck, so a status query only
					// acknowledges the watchdog.
					case 22: // Ask for Generation Status
						{
							return OBJ_GEN_CODE_GENOK;
						}

					// Unknown commands are answered with a failure and return OBJ_GEN_CODE_ADD.
					default:
						Trace.WriteLine("[GenDaemon] unknown command:" + cmd);
						sendGXResponse(SegmentName, false);
						lastBuildOption = BuildOption.None;
						return OBJ_GEN_CODE_ADD;
				}
			}
			catch (Exception e)
			{
				CommonServices.Output.AddErrorLine(e);
				return OBJ_GEN_CODE_STARTGEN;
			}
		}



		/// <summary>
		/// Builds the global slot key for protection. Ids 12, 18 and 9 share the keys of 11, 15 and
		/// 10; e.g. id 18 gives "GenInfo.15", and id 7 gives "GenInfo.7".
		/// </summary>
		static string ProtId()
		{
			const string GenInfoProtId = "GenInfo.";
			int genID = GetGeneratorId();
			switch (genID)
			{
				case 12: return GenInfoProtId + "11";
				case 18: return GenInfoProtId + "15";
				case 9: return GenInfoProtId + "10";
				default:
					return GenInfoProtId + genID;
			}
		}

		/// <summary>
		/// Serialized per GX process by a named mutex. Reads the protection slot; if it is false,
		/// hands a named semaphore to the peer, waits up to PROTECTION_TIMEOUT for its release,
		/// then reads the slot once more.
		/// </summary>
		bool CheckProtection()
		{
			bool ret = false;

			using (System.Threading.Mutex WaitMutex = new System.Threading.Mutex(false, "WaitMutex." + GXProcessId))
			{
				WaitMutex.WaitOne();

				// The CheckProtection action returns the stored value unchanged, or false when the
				// slot is empty, and that false is then stored.
				ret = (bool)GenGlobalsAction(ProtId(), CheckProtection, null);
				if (!ret)
				{
					string waitSemName = "WaitSem." + MyProcessId;
					using (System.Threading.Semaphore WaitSem = new Semaphore(0, 1, waitSemName))
					{
						Queue.Send(new BuildResponse(BuildResponseOption.SetProcessSMWaitSem, (short)GetGeneratorId(), waitSemName));
						// Waiting until the semaphore is released or we timeout
						WaitSem.WaitOne(PROTECTION_TIMEOUT);
					}
					// Test protection again!
					ret = (bool)GenGlobalsAction(ProtId(), CheckProtection, null);
					if (!ret)
					{
						Trace.WriteLine("[GenDaemon] Not authorized");
					}
				}
				WaitMutex.ReleaseMutex();
			}
			return ret;
		}

		/// <summary>
		/// Unknown ids fall back to the number itself, e.g. 40 gives "40".
		/// </summary>
		static string getGenName(int genId)
		{
			switch (genId)
			{
				//Java
				case 11: return "Java";
				//Java Web
				case 12: return "Java Web";
				//C#
				case 15: return "C#";
				//Cobol
				case 5: return "Cobol";
				//RPG
				case 6: return "RPG";
				//.Net Win
				case 18: return "C# Win";

				case 22: return "Ruby";
				//SmartDevices
				case 26: return "SmartDevices";

				case 27: return "ObjectiveC";
				case 28: return "Android";
				case 29: return "JavaScript";
				default:
					return genId.ToString();
			}
		}

		/// <summary>
		/// Resets m_GenerationResult to true, restarts the object cache and, out of process, opens
		/// the Generation output section. A restart skips the before-generation hook and reports
		/// success.
		/// </summary>
		bool GenerateStart(KnowledgeBase kb, int model, bool isRestart)
		{
			m_GenerationResult = true;

			RestartModelObjectCache(model);

			if (!InProcessDaemon)
			{
				int genId = GetGeneratorId();
				string sectionName = BuildDaemonClient.GetSectionName(KB.DesignModel.Environment.TargetModel, Messages.Generation, genId);
				CommonServices.Output.StartSection("Generation", sectionName);
			}
			if (isRestart)
				return true;
			else
				return OnBeforeGenerate(GetModel(kb, model));
		}

		/// <summary>
		/// Sends a restart request carrying this process id and the flag, then blocks the calling
		/// thread forever.
		/// </summary>
		static void QueryRestartDaemon(bool DecOneObject)
		{
			Trace.WriteLine("[GenDaemon] QueryRestartDaemon");
			Queue.Send(new BuildResponse(BuildResponseOption.RestartGenerator, MyProcessId, DecOneObject));
			while (true)
				Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>
		/// Each cycle clears DeadlockAck before sleeping, so any command handled during the sleep
		/// counts as a reply. If none arrived, the current parameters are re-enqueued and a restart
		/// is requested with DecOneObject true. While not activated it sleeps five minutes per
		/// cycle; exceptions are swallowed so the loop continues.
		/// </summary>
		public static void DeadlockWatchDog()
		{
			int DEADLOCK_WINDOW_WARMING_WAIT = 300000; // Before warming is: 300.000 = 5 minutes
			Trace.WriteLine("[GenDaemon] Starting Deadlock watchdog: " + DEADLOCK_WATCHDOG_WAIT / 60000 + " min...");
			while (true)
			{
				DeadlockAck = false;
				try
				{
					if (DeadlockWatchDogActivated)
					{
						Thread.Sleep(DEADLOCK_WATCHDOG_WAIT);
						Trace.WriteLine("[GenDaemon] QueryDeadlock");
						if (!DeadlockAck) //We didn't receive any response from GX: Deadlocked
						{
							Queue.RecvQueue.Enqueue(buildParams);
							QueryRestartDaemon(true);
						}
					}
					else
					{
						Thread.Sleep(DEADLOCK_WINDOW_WARMING_WAIT);
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// Set by GetRecycleCount when the recycle setting is 0.
		/// </summary>
		static public bool IsResilientGen { get; set; }

		/// <summary>
		/// Called once per finished object. When the count reaches the limit, resilient mode resets
		/// it to zero unless there is memory pressure; otherwise a full or remaining build is
		/// re-enqueued, background work cleared and a restart requested. E.g. setting 0 gives limit
		/// 40: at object 40 with no memory pressure the count returns to 0 and no restart happens.
		/// </summary>
		static void IncObjectCountRecycle()
		{
			if (!HasRecycling())
				return;
			currentGenRecycleCount++;

			if (IsResilientGen && currentGenRecycleCount >= GetRecycleCount() && !HasMemoryPressure())
				currentGenRecycleCount = 0;

			if (currentGenRecycleCount >= GetRecycleCount())
			{
				if ((lastBuildOption == BuildOption.BuildRemaining)
					|| (lastBuildOption == BuildOption.BuildAll))
				{
					Queue.RecvQueue.Enqueue(buildParams);
				}



				Trace.WriteLine(String.Format("[GenDaemon] QueryRestartDaemon - ProcessId: {0}", MyProcessId));

				BackgroundProcessor.Clear();
				Queue.Send(new BuildResponse(BuildResponseOption.RestartGenerator, MyProcessId, false));
				while (true)
					System.Threading.Thread.Sleep(Timeout.Infinite);
			}

		}

		static bool HasRecycling()
		{
			return GetRecycleCount() > 0;
		}

		/// <summary>
		/// Reads the setting once. Absent gives -1 and no recycling; 0 gives resilient mode with
		/// 40; 100 restarts after every 100 finished objects.
		/// </summary>
		static int GetRecycleCount()
		{
			if (m_GenRecycleCount == GEN_RECYCLE_COUNT_NOT_SET)
			{
				m_GenRecycleCount = ConfigurationHelper.GetUserSetting(GEN_RECYCLE_COUNT, GEN_RECYCLE_COUNT_DISABLED);
				if (m_GenRecycleCount == GEN_RESILIENT)
				{
					IsResilientGen = true;
					Trace.WriteLine(String.Format("[GenDaemon] InGenResilient ON - ProcessId: {0}", MyProcessId));
					m_GenRecycleCount = GEN_RESILIENT_RECYCLE_CHECK_COUNT; 

				}
			}
			return m_GenRecycleCount;
		}

		/// <summary>
		/// Lets other code restart the per-object count from zero.
		/// </summary>
		internal static void RestartObjectCountRecycle()
		{
			currentGenRecycleCount = 0;
		}

		protected virtual bool OnBeforeGenerate(KBModel model)
		{
			return BeforeGenerateWork(model);
		}

		protected virtual void OnAfterGenerate(KBModel model)
		{
			AfterGenerateWork(model);
		}

		/// <summary>
		/// Collects every daemon_process_sm(Fact, Kind) solution: "sm" facts go to a list, "build"
		/// facts to a set so duplicates collapse, "info" facts are wrapped as info(...), and other
		/// kinds are dropped. Both collections are sent with the object's ids.
		/// </summary>
		static void ProcessSM(short GenId, int ModelId, int objClass, int objId)
		{
			List<string> SM_facts = new List<string>();
			HashSet<string> build_facts = new HashSet<string>();
			foreach (PrologFact resultFact in PrologFact.Findall(@"daemon_process_sm(Fact, Kind)"))
			{
				string kind = resultFact.Parameters[1];
				if (kind.Equals(@"sm"))
				{
					SM_facts.Add(resultFact.Parameters[0]);
				}
				else if (kind.Equals(@"build"))
				{
					build_facts.Add(resultFact.Parameters[0]);
				}
				else if (kind.Equals(@"info"))
				{
					SM_facts.Add(String.Format("info({0})", resultFact.Parameters[0])); 
				}
			}

			Queue.Send(new BuildResponse(BuildResponseOption.SetAddFileId, GenId, ModelId, objClass, objId, SM_facts, build_facts));
		}


		/// <summary>
		/// Turns a per-object result code into a queue response; the watchdog and dump codes act
		/// locally instead, and codes outside 0 to 5 do nothing.
		/// </summary>
		public static void ObjectGen(short GenId, int ModelId, int ObjClass, int ObjId, short ResultCod, short ResultFlags)
		{
			switch (ResultCod)
			{
				case OBJ_GEN_CODE_ADD:
					Queue.Send(new BuildResponse(BuildResponseOption.Step, ResultFlags));
					return;

				case OBJ_GEN_CODE_GENOK:
					// Shared-memory facts are skipped only for transactions whose flags carry
					// DAEMON_END_OBJ_FLAG_IS_SDT (0x10).
					if (((ObjClass != CaldaTro.Common.ObjClass.ToShortObjClass(CaldaTro.Common.ObjClass.Transaction)) ||
						((ResultFlags & DAEMON_END_OBJ_FLAG_IS_SDT) != DAEMON_END_OBJ_FLAG_IS_SDT)))
						ProcessSM(GenId, ModelId, ObjClass, ObjId);
					Queue.Send(new BuildResponse(BuildResponseOption.FinishedObject, GenId, ModelId, ObjClass, ObjId, ResultCod, ResultFlags));


					// Counted after FinishedObject is sent, so the peer has the result before any
					// restart request.
					IncObjectCountRecycle();
					return;

				case OBJ_GEN_CODE_STARTGEN:
					Queue.Send(new BuildResponse(BuildResponseOption.BuildAll, GenId, ModelId, ObjClass, ObjId, ResultFlags));
					return;

				case OBJ_GEN_CODE_REMOVE:
					Queue.Send(new BuildResponse(BuildResponseOption.BuildRemaining, ResultFlags));
					return;

				case OBJ_GEN_CODE_DETECT_DEADLOCKS:
					{
						Thread DeadlockWatchDog_Thread = new Thread(DeadlockWatchDog);
						DeadlockWatchDog_Thread.Name = "DeadlockWatchDog";
						// E.g. ObjId 10 gives 10 × 60 × 1000 = 600,000 ms.
						DEADLOCK_WATCHDOG_WAIT = ObjId * 60 * 1000; //Minutes --> millisecs
						DeadlockWatchDog_Thread.Start();
						return;
					}

				case OBJ_GEN_CODE_DUMP_SM:
					{
						// Hands the peer a named semaphore and waits up to DUMP_SM_TIMEOUT for its
						// release.
						string waitSemName = "DumpSMWaitSem." + MyProcessId;
						using (System.Threading.Semaphore WaitSem = new Semaphore(0, 1, waitSemName))
						{
							Queue.Send(new BuildResponse(BuildResponseOption.SetGeneratorId, GenId, ModelId, waitSemName));
							// Waiting until the semaphore is released or we timeout
							WaitSem.WaitOne(DUMP_SM_TIMEOUT);
							WaitSem.Close();
						}
						return;
					}
			}
		}
		/// <summary>
		/// The action returns null, so the fact set's slot is removed.
		/// </summary>
		public static void GlobalAbolishGround()
		{
			GenGlobalsAction("GlobalDatabase", GlobalAbolishDatabase, null);
		}

		/// <summary>
		/// Adds the fact to the shared set and returns true whatever the outcome.
		/// </summary>
		public static bool GlobalAssertGround(string fact)
		{
			GenGlobalsAction("GlobalDatabase", GlobalAssertGround, fact);
			return true;
		}

		/// <summary>
		/// Exact string membership in the shared set; false when the set is absent.
		/// </summary>
		public static bool GlobalCallGround(string fact)
		{
			HashSet<string> factsSet = GenGlobalsAction("GlobalDatabase", GlobalGetDatabase, null) as HashSet<string>;
			if (factsSet != null && factsSet.Contains(fact))
				return true;
			else
				return false;
		}

		/// <summary>
		/// GenAction for the protection slot: an empty slot reads as false.
		/// </summary>
		public static object CheckProtection(object input, object parms)
		{ 
			if (input == null)
				input = false; //!Protection violated
			return input;
		}

		/// <summary>
		/// Starts a new set when the slot is empty; the set is stored back by GenGlobalsAction.
		/// </summary>
		public static object GlobalAssertGround(object objDatabase, object fact)
		{
			HashSet<string> factsSet = objDatabase as HashSet<string>;
			if (factsSet == null)
			{
				factsSet = new HashSet<string>();
			}
			factsSet.Add(fact as string);
			return factsSet;
		}

		/// <summary>
		/// Identity action, so the slot is put back unchanged.
		/// </summary>
		public static object GlobalGetDatabase(object database, object factAndResult)
		{
			return database;
		}

		/// <summary>
		/// Returning null leaves the slot out of the dictionary.
		/// </summary>
		public static object GlobalAbolishDatabase(object database, object nothing)
		{
			return null; //New database
		}


		/// <summary>
		/// Each access builds a new mutex object on the same name.
		/// </summary>
		static IdentitylessMutex m_ConcurrentMutex
		{ 
			get 
			{ 
				return new IdentitylessMutex(false, "GenConcurrentMutex." + GXProcessId); 
			} 
		}

		/// <summary>
		/// Returns the mutex already acquired; the caller must release it.
		/// </summary>
		public static IdentitylessMutex ConcurrentMutex 
		{ 
			get 
			{
				IdentitylessMutex mtx = m_ConcurrentMutex;
				mtx.WaitOne();
				return mtx;
			} 
		}

		public delegate object GenAction(object input, object Parms);

		static Segment GenGlobalsSegment = null;

		/// <summary>
		/// Under a mutex per GX process, opens or creates the 32K segment, seeding an empty
		/// dictionary when newly created. The slot's value is removed, passed through DoAction, and
		/// added back only if non-null, then the whole dictionary is written back. Returns the
		/// action's result; on an exception it logs and returns whatever objDB held.
		/// </summary>
		public static object GenGlobalsAction(string Slot, GenAction DoAction, object Parms)
		{
			object objDB = null;
			using (IdentitylessMutex GenGlobalsMutex = new IdentitylessMutex(false, "GenGlobalsMutex." + GXProcessId))
			{
				try
				{
					GenGlobalsMutex.WaitOne();
					if (GenGlobalsSegment == null)
					{
						GenGlobalsSegment = new Segment("GenGlobalsSegment." + GXProcessId, SharedMemoryCreationFlag.CreateIfNew, 32768); //32K Max
						if (GenGlobalsSegment.ActualCreationFlag == SharedMemoryCreationFlag.CreateNew)
						{
							GenGlobalsSegment.SetData(new Dictionary<string, object>());
						}
					}
					IDictionary<string, object> DB = (IDictionary<string, object>)GenGlobalsSegment.GetData();
					if (DB.TryGetValue(Slot, out objDB))
						DB.Remove(Slot); //Remove so we can replace it with LastVersion.

					objDB = DoAction(objDB, Parms);

					if (objDB != null) //if GenAction retuns null, we take it as an exception...we do not add back the db...that is acceptable.
						DB.Add(Slot, objDB);
					GenGlobalsSegment.SetData(DB);

					GenGlobalsMutex.ReleaseMutex();
				}
				catch (Exception e)
				{
					Trace.WriteLine("[GenDaemon] Exception: " + e.Message + " \n" + e.StackTrace);
				}
			}
			return objDB;
		}

		/// <summary>
		/// Opened lazily by CanGenerate or WaitUntilCanDoneGen and disposed at FinishTask.
		/// </summary>
		static Segment CanGenerateSegment = null;
		/// <summary>
		/// Retry 30 (one minute at 2 s) triggers the first user message, then every 300th retry.
		/// </summary>
		const int CheckForBuildRemainingMessagesInterval = 30;

		static void DisposeCanGenerateSegment()
		{
			if (CanGenerateSegment != null)
			{
				CanGenerateSegment.Dispose();
				CanGenerateSegment = null;
			}
		}

		/// <summary>
		/// With add, claims SpecFile for this process unless another running process owns it; an
		/// owner that has exited, or whose lookup throws, is replaced. Returns false only in that
		/// live-owner case; a claim already held by this process or any remove returns true.
		/// </summary>
		public static bool CanGenerate(short GenId, string SpecFile, bool add)
		{
			bool ret = true; //accept remove
			using (IdentitylessMutex CanGenerateMutex = new IdentitylessMutex(false, "CanGenerateMutex." + GXProcessId))
			{
				CanGenerateMutex.WaitOne();

				try
				{
					if (CanGenerateSegment == null)
					{
						CanGenerateSegment = new Segment("CanGenerateSegment." + GXProcessId, SharedMemoryCreationFlag.CreateIfNew, GENERATE_SEGMENT_SIZE); //1MB Max
						if (CanGenerateSegment.ActualCreationFlag == SharedMemoryCreationFlag.CreateNew)
						{
							CanGenerateSegment.SetData(new TwoWayMapping<string, int>());
						}
					}

					TwoWayMapping<string, Int32> FilesBeingGenerated = (TwoWayMapping<string, Int32>)CanGenerateSegment.GetData();
					if (add)
					{
						Int32 ownerProcessId;
						if (FilesBeingGenerated.GetKey2FromKey1(SpecFile, out ownerProcessId))
						{
							if (ownerProcessId == MyProcessId)
							{
								Trace.WriteLine("[GenDaemon] CanGenerate.add(): file already added: " + SpecFile);
							}
							else
							{
								try
								{
									Process P = Process.GetProcessById(ownerProcessId);
									if (P.HasExited)
									{
										Trace.WriteLine("[GenDaemon] CanGenerate.add(): Process (" + ownerProcessId + ") with spec file: " + SpecFile + " has exited.");
										FilesBeingGenerated.Replace(SpecFile, MyProcessId);
									}
									else
									{
										Trace.WriteLine("[GenDaemon] CanGenerate.add(): Spec file " + SpecFile + " already owned by Process (" + ownerProcessId + ")");
										ret = false;
									}
								}
								catch { 
									Trace.WriteLine("[GenDaemon] CanGenerate.add(): Process (" + ownerProcessId + ") with spec file: " + SpecFile + " has exited.");
									FilesBeingGenerated.Replace(SpecFile, MyProcessId);
								}
							}
						}
						else
						{
							FilesBeingGenerated.Replace(SpecFile, MyProcessId);
						}
					}
					else
					{
						if (FilesBeingGenerated.ContainsKey1(SpecFile))
						{
							FilesBeingGenerated.RemoveKey1(SpecFile);
						}
						else
							Trace.WriteLine("[GenDaemon] CanGenerate.remove():  Unknown Spec file: " + SpecFile);
					}

					CanGenerateSegment.SetData(FilesBeingGenerated);
				}
				catch (Exception e)
				{
					Trace.WriteLine("[GenDaemon] Exception: " + e.Message + " \n" + e.StackTrace);
				}
				finally
				{
					CanGenerateMutex.ReleaseMutex();
				}
			}
			return ret;
		}


		/// <summary>
		/// Each pass drops entries whose process has exited or is this process and counts the rest.
		/// It stops when none remain, after WAIT_UNTIL_CAN_DONE_GEN_MAX_RETRIES passes, or when a
		/// pass throws, which counts as zero.
		/// </summary>
		static void WaitUntilCanDoneGen()
		{
			int RetryCount = 0;
			while (true)
			{
				int GeneratorsInProcess = 0;
				using (IdentitylessMutex CanGenerateMutex = new IdentitylessMutex(false, "CanGenerateMutex." + GXProcessId))
				{
					CanGenerateMutex.WaitOne();

					try
					{
						if (CanGenerateSegment == null)
						{
							CanGenerateSegment = new Segment("CanGenerateSegment." + GXProcessId, SharedMemoryCreationFlag.CreateIfNew, GENERATE_SEGMENT_SIZE); //1MB Max
							if (CanGenerateSegment.ActualCreationFlag == SharedMemoryCreationFlag.CreateNew)
							{
								CanGenerateSegment.SetData(new TwoWayMapping<string, int>());
							}
						}

						TwoWayMapping<string, Int32> FilesBeingGenerated = (TwoWayMapping<string, Int32>)CanGenerateSegment.GetData();
						List<string> deleteList = new List<string>();
						foreach (KeyValuePair<string, Int32> pair in FilesBeingGenerated)
						{
							bool processExited = false;
							try
							{
								// This process's own entries count as finished so it never waits
								// on itself.
								processExited = (Process.GetProcessById(pair.Value).HasExited || pair.Value == MyProcessId);
							}
							catch
							{
								processExited = true;
							}

							if (processExited)
							{
								Trace.WriteLine("[GenDaemon] CanGenerate.WaitUntilCanDoneGen(): Spec file " + pair.Key + " owned by dead Process (" + pair.Value + ")");
								deleteList.Add(pair.Key);
							}
							else
							{
								Trace.WriteLine("[GenDaemon] CanGenerate.WaitUntilCanDoneGen(): Spec file " + pair.Key + " is still being generated by Process (" + pair.Value + ")");
								GeneratorsInProcess++;
							}
						}

						foreach (string fileToDelete in deleteList)
						{
							FilesBeingGenerated.RemoveKey1(fileToDelete);
						}

						CanGenerateSegment.SetData(FilesBeingGenerated);
					}
					catch (Exception e)
					{
						Trace.WriteLine("[GenDaemon] Exception: " + e.Message + " \n" + e.StackTrace);
						// We set GeneratorsInProcess to zero to avoid looping forever, the CanGenerateSegment cache will be corrected later
						GeneratorsInProcess = 0;
					}
					finally
					{
						CanGenerateMutex.ReleaseMutex();
					}
				}

				if (GeneratorsInProcess == 0)
					break;

				RetryCount++;
				Trace.WriteLine(String.Format("[GenDaemon] CanGenerate.WaitUntilCanDoneGen(): Waiting for {0} generators to finish their work", GeneratorsInProcess));

				// With an interval of 30, messages go out at retries 30, 300, 600 and so on.
				if ((RetryCount == CheckForBuildRemainingMessagesInterval) || (RetryCount % (CheckForBuildRemainingMessagesInterval * 10) == 0))
					IProgListener.NotifyMessage(String.Format("Waiting for {0} generators to finish their work...", GeneratorsInProcess));

				if (RetryCount == WAIT_UNTIL_CAN_DONE_GEN_MAX_RETRIES)
					break;

				System.Threading.Thread.Sleep(WAIT_UNTIL_CAN_DONE_GEN_SLEEP);
			}
		}

		/// <summary>
		/// Keeps one mutex object per name, so a later unlock uses the object that was locked.
		/// </summary>
		static IDictionary<string, IdentitylessMutex> Mutexes = new Dictionary<string, IdentitylessMutex>();

		/// <summary>
		/// The name is MutexId1 plus "." plus the GX process id. Lock failures are only logged, and
		/// the method returns true in every case.
		/// </summary>
		public static bool AccessMutex(short GenId, string MutexId1, bool lock_mutex)
		{
			string NamedMutex = MutexId1 + "." + GXProcessId;

			IdentitylessMutex objMutex;
			if (Mutexes.ContainsKey(NamedMutex))
				objMutex = Mutexes[NamedMutex];
			else
			{
				objMutex = new IdentitylessMutex(false, NamedMutex);
				Mutexes.Add(NamedMutex, objMutex);
			}

			if (lock_mutex)
			{
				try
				{
					objMutex.WaitOne();
				}
				catch (Exception e)
				{
					Trace.WriteLine("[GenDaemon] AccessMutex.Acquire(): " + e.Message);
				}
			}
			else
				objMutex.ReleaseMutex();
			return true;
		}
	}
}
