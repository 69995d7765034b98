/*
 * Runs a specification daemon that is driven by numeric commands through GetNextTask. It reads
 * build requests from a shared queue, turns them into Prolog task facts, and sends BuildResponse
 * messages back. ObjectSpec receives per-object notification codes while work runs; it forwards
 * them, records results, or puts follow-up tasks on the receive queue. Several daemon processes
 * coordinate through named mutexes, one named semaphore and a shared memory segment. The segment
 * holds slots that are read and rewritten only through WinteGlobalsAction. Static fields such as
 * lastBuildOption, lastModel and lastBuildOptions carry state from a request command (1) to the
 * end commands (10, 11, 14) that follow it.
 */
namespace Jalnora.Specifier.Helper
{
    using Jalnora.Architecture.BL.Framework.Services;
    using Jalnora.Architecture.Common.Events;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Common.Helpers;
    using Jalnora.Common.Helpers.Build;
    using Jalnora.Common.Helpers.Kmw;
    using Jalnora.Common.Helpers.SharedMemory;
    using Jalnora.Common.Helpers.Threading;
    using Jalnora.Common.Properties;
    using CaldaTro.Common;
    using CaldaTro.Common.Commands;
    using CaldaTro.Common.CustomTypes;
    using CaldaTro.Common.Objects;
    using CaldaTro.Common.Services;
    using Jalnora.Specifier.Helper.Processing;
    using Jalnora.Specifier.Helper.Requests;
    using Jalnora.Specifier.Helper.Resources;
    using Jalnora.Udm.Framework;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// Every member is static, so all of this state is per process. Cross-process state lives only
    /// in the named kernel objects and in the segment slots.
    /// </summary>
    public class WinteDaemon : DaemonBase
    {
        #region Declarations

        /// <summary>
        /// Value-equality key for s_ResultMap: two keys are equal when all three ints match. The
        /// hash XORs them, so (1,2,3) and (3,2,1) both hash to 0 and are told apart only by Equals.
        /// </summary>
        private class ResultObjectKey
        {
            public int ModelId;
            public int ObjClass;
            public int ObjId;

            public ResultObjectKey(int ModelId, int ObjClass, int ObjId)
            {
                this.ModelId = ModelId;
                this.ObjClass = ObjClass;
                this.ObjId = ObjId;
            }

            /// <summary>
            /// Returns false for null or for any object that is not a ResultObjectKey.
            /// </summary>
            public override bool Equals(object obj)
            {
                ResultObjectKey data = obj as ResultObjectKey;
                if (data == null)
                {
                    return false;
                }

                return ((data.ModelId == this.ModelId) && (data.ObjClass == this.ObjClass) && (data.ObjId == this.ObjId));
            }

            public override int GetHashCode()
            {
                return (this.ModelId ^ this.ObjClass ^ this.ObjId);
            }
        }

        /// <summary>
        /// Set from every received request and reset to Package after the end commands. Command
        /// 10/14 reads it to decide whether the UpdateInferredSDT finishing steps run.
        /// </summary>
        static BuildOption lastBuildOption = BuildOption.Package;
        /// <summary>
        /// Remains -1 when no model-bearing request has been read (Package and Cancel leave
        /// modelIdStart at -1), and the end commands then skip all model work.
        /// </summary>
        static int lastModel = -1;
        /// <summary>
        /// Written by each request that carries "Options". IsConcurrentWinte, the ObjectSpec emit
        /// paths and SpecifySynchronizers read it later.
        /// </summary>
        static BuildOptions lastBuildOptions = BuildOptions.FullSpecification;
        /// <summary>
        /// Reset to true by each SpecifyProc request and overwritten by every
        /// OBJ_SPEC_CODE_UPDATE_INFERRED_SDT notification. Command 10/14 ANDs it into success for
        /// SpecifyProc.
        /// </summary>
        static bool inferSDTResult = true;

        /// <summary>
        /// Counts OBJ_SPEC_CODE_CALLTREESAVED notifications between "*.ref" reference runs. It is
        /// reset to 0 when command 10 processes references.
        /// </summary>
        static int CallTreeCount= 0;

        #region Results Maps
        /// <summary>
        /// For each object, maps generator id to the last result code reported. It is cleared each
        /// time command 1 reads a request, so it only reflects the current request.
        /// </summary>
        static IDictionary<ResultObjectKey, IDictionary<short, short>> s_ResultMap = new Dictionary<ResultObjectKey, IDictionary<short, short>>();
        #endregion

        #region Concurrent Declarations
        /// <summary>
        /// Named mutexes created on the first lock request for a given name, kept for the life of
        /// the process.
        /// </summary>
        static IDictionary<string, IdentitylessMutex> ObjSpecLocks = new Dictionary<string, IdentitylessMutex>();

        /// <summary>
        /// Counts OBJ_SPEC_CODE_EMIT_TASK_SPECIFY notifications since the last
        /// OBJ_SPEC_CODE_EMIT_TASK_FINISH. The finish code adds it to the shared counter and then
        /// zeroes it.
        /// </summary>
        static int EmittedObjectsCount = 0;
        #endregion

        /// <summary>
        /// Slot transform used by WinteGlobalsAction: input is the slot's current value (null when
        /// absent), and the return value becomes the new value, where null deletes the slot.
        /// </summary>
        public delegate object WinteAction(object input, object Parms);

        /// <summary>
        /// Null until the first GetNextTask call, so the null test doubles as the one-time
        /// initialization flag.
        /// </summary>
        private static WinteDaemonEvents DaemonEvents;

        /// <summary>
        /// Both paths are recomputed at the start of every GetNextTask call.
        /// </summary>
        private static string NavigationOutputFile;
        private static string ImpactOutputFile;

        // Comandos
        const int REPORT_DATABASE_CREATION_ANALYSIS = 0;
        const int REPORT_DATABASE_IMPACT_ANALYSIS = 1;
        const int REPORT_CANCEL_REORGANIZATION = 2;
        const int REPORT_SUBTYPE_GROUP_ANALYSIS = 3;
        const int REPORT_DATABASE_FORCE_IMPACT_ANALYSIS = 4;
        const int REPORT_DATABASE_SD = 32;
        // Codigos resposta
        const int OBJ_SPEC_CODE_SPECOK = 0;
        const int OBJ_SPEC_CODE_SPEC_NOGEN = 1;
        const int OBJ_SPEC_CODE_WARNINGS = 2;
        const int OBJ_SPEC_CODE_WARN_NOGEN = 3;
        const int OBJ_SPEC_CODE_ERRORS = 4;
        const int OBJ_SPEC_CODE_ADD = 5;
        const int OBJ_SPEC_CODE_STARTSPEC = 6;
        const int OBJ_SPEC_CODE_CALLTREESAVED = 7;
        const int OBJ_SPEC_CODE_NOTIFY_SPECGENS_START = 8;
        const int OBJ_SPEC_CODE_NOTIFY_SPECGENS_END = 9;
        const int OBJ_SPEC_CODE_NOTIFY_NGENS = 10;
        const int OBJ_SPEC_CODE_UPDATE_INFERRED_SDT = 11;
        const int OBJ_SPEC_CODE_DONE_IMPACT_TABLE = 12;
        const int OBJ_SPEC_CODE_NEW_OBJ = 13;
        const int OBJ_SPEC_CODE_EMIT_TASK_SPECIFY = 14;
        const int OBJ_SPEC_CODE_EMIT_TASK_FINISH = 15;
        const int OBJ_SPEC_CODE_LOCK = 16;
        const int OBJ_SPEC_ADD_SYNCHRONIZER = 17;
        const int OBJ_SPEC_UPDATE_MM = 18;

        // Codigos de interesse para ends
        const int DAEMON_END_OBJ_FLAG_LOCK = 1;
        /// <summary>
        /// ObjectSpec tests only the LOCK bit of ResultFlags; any flags value without that bit
        /// releases the lock.
        /// </summary>
        const int DAEMON_END_OBJ_FLAG_UNLOCK = 2;

        // Geradores
        public const int GEN_WINTE_DAEMON = 0;
        /// <summary>
        /// IsVallevanSpecifier compares the running generator id with
        /// GEN_VALLEVAN_SPECIFIER_DAEMON.
        /// </summary>
        public const int GEN_DYNQ_DAEMON = 99;
        public const int GEN_VALLEVAN_SPECIFIER_DAEMON = 98;

        /// <summary>
        /// Used with a post-increment compare, so "*.ref" processing is queued on the 11th
        /// call-tree notification: old values 0 to 9 do not match, and 10 matches and resets.
        /// </summary>
        const int PROCESS_XREFS_COUNT = 10;

        /// <summary>
        /// UpdateMMFacts dumps and clears its slot once it holds this many distinct object keys.
        /// </summary>
        public const int DUMP_UPDATED_FACTS_BATCH_SIZE = 10;

        #region Concurrent Globals
        /// <summary>
        /// Opened lazily by WinteGlobalsAction. Its name includes GXProcessId, so every daemon
        /// seeing the same GXProcessId shares one segment.
        /// </summary>
        static Segment WinteGlobalsSegment = null;
        #endregion

        #region Resilient Winte Globals
        /// <summary>
        /// Name of the user setting read once by GetRecycleCount.
        /// </summary>
        const string WINTE_RECYCLE_COUNT = "SpecifierRecycleCount";
        /// <summary>
        /// A setting value of 0 switches on resilient mode, which uses
        /// WINTE_RESILIENT_RECYCLE_CHECK_COUNT as the threshold.
        /// </summary>
        const int WINTE_RESILIENT = 0;
        const int WINTE_RESILIENT_RECYCLE_CHECK_COUNT = 40;
        /// <summary>
        /// Also the default passed to the setting lookup. Any value of 0 or less after resolution
        /// means HasRecycling is false.
        /// </summary>
        const int WINTE_RECYCLE_COUNT_DISABLED = -1;
        /// <summary>
        /// Sentinel meaning the setting has not been read yet; GetRecycleCount replaces it on first
        /// use.
        /// </summary>
        const int WINTE_RECYCLE_COUNT_NOT_SET = -2;

        static int m_WinteRecycleCount = WINTE_RECYCLE_COUNT_NOT_SET;
        /// <summary>
        /// Set to true only by GetRecycleCount when the setting equals WINTE_RESILIENT.
        /// </summary>
        public static bool IsResilientWinte { get; set; }

        /// <summary>
        /// Incremented once per command 14 by IncObjectCountRecycle when recycling is active.
        /// </summary>
        static int currentWinteRecycleCount = 0;
        #endregion

        #endregion

        #region Get Next Task
        /// <summary>
        /// Handles one daemon command and returns a status code. Command 1 returns 0 when Prolog
        /// tasks were queued, 1 for an unknown option, 2 on an exception or when the host process
        /// exited, 3 after acknowledging Package/Cancel, 4 when the before-specify event refused,
        /// and 5 for UpdateInferredSDT. Command 1 must precede 10, 11 or 14 because those read
        /// lastBuildOption and lastModel.
        /// </summary>
        public static int GetNextTask(int cmd, int cmdParms)
        {
            int result;
            // Recomputed on every call so later file deletions and spc_task_i facts use the
            // current KB's paths.
            NavigationOutputFile = SpecResultInterpreter.GetSpecPath(KB);
            ImpactOutputFile = IarInterpreter.GetIarPath(KB);
            int[] OCDP = null;

            // One-time setup on the first call: initialize the base daemon, then register the
            // events object with the event service.
            if (DaemonEvents == null)
            {
                InitializeDaemon();
                DaemonEvents = new WinteDaemonEvents();
                EventsService.Events.Participate(DaemonEvents);

                // On an automatic restart, RestartArgs in the form "model.class.id" becomes a
                // four-int request. For example "3.5.17" gives {3, 5, 17,
                // FullSpecification|RecompileModelItself}.
                if (IsRestart)
                {
                    if ((RestartArgs ?? "").Length > 0)
                    {
                        try
                        {
                            // Any parse failure is swallowed by the empty catch, which leaves OCDP
                            // null so the queue is read normally.
                            string[] oc = RestartArgs.Split('.');
                            if (oc.Length == 3)
                            {
                                OCDP = new int[4] {int.Parse(oc[0]), int.Parse(oc[1]), int.Parse(oc[2]), 
                                    (int)(BuildOptions.FullSpecification | BuildOptions.RecompileModelItself)
                                };
                            }
                            Trace.WriteLine(string.Format("WinteDaemon.AutoRestart specify: ModelId: {0} - ObjClass: {1} - ObjId: {2}", OCDP[0], OCDP[1], OCDP[2]));
                        }
                        catch { }
                    }
                }
            }

            // OCDP is local, so a restart request is injected only when the initializing call
            // itself carries command 1.
            switch (cmd)
            {
                #region Daemon cancelará operaçao de impacto de DB
                case (int)REPORT_CANCEL_REORGANIZATION:
                    // Devolve shmemqueue a implicit e nao espera resposta (nao da sendGXResponse)
                    Queue.Send(new BuildResponse(BuildResponseOption.EndDatabaseAnalysis));
                    // The cancel path leaves lastBuildOption and lastModel untouched.
                    result = 0;
                    break;
                #endregion

                #region Daemon recebe tarefa da shmemQueue
                // Reads one request and translates it into Prolog facts. Then, for result 0 only,
                // it prepares caches, output files and output sections.
                case 1:
                    BuildParameters info = new BuildParameters();
                    int modelIdStart = -1;
                    try
                    {
                        // Target of the Cancel branch: a cancel meant for another process is
                        // requeued and this daemon reads again.
                        nextRequest:
                        try
                        {
                            object rcv;
                            // A pending restart request replaces the queue read for this call.
                            if (OCDP != null)
                                rcv = OCDP;
                            else
                                rcv = Queue.Receive();

                            info = rcv as BuildParameters;

                            // An int[] request comes from OCDP or from
                            // OBJ_SPEC_CODE_EMIT_TASK_SPECIFY and has the shape {model, class, id,
                            // options}. It becomes a ListProc request for that single object.
                            if (info == null && rcv is int[])
                            {
                                int[] cd = rcv as int[];
                                info = new BuildParameters(BuildOption.ListProc, cd[0]);
                                lastBuildOptions = (BuildOptions)cd[3];
                                // & binds tighter than |, so this computes (options without
                                // BeginsConcurrentTasks) |
                                // RecompileAllModelObjectsByCleanRegeneration. The added flag
                                // later sends the request down the counter-registration branch.
                                info.Add("Options", lastBuildOptions & ~BuildOptions.BeginsConcurrentTasks | BuildOptions.RecompileAllModelObjectsByCleanRegeneration);

                                List<EntityKey> OL = new List<EntityKey>();
                                OL.Add(Interop.GetObjectKey(cd[1], cd[2]));
                                info.Add("ObjectList", OL);
                            }
                        }
                        catch (ProcessExitedException)
                        {
                            Trace.WriteLine("GX exited.- Terminating Winte Daemon");
                            return 2;
                        }

                        // If the received object is neither BuildParameters nor int[], info is
                        // null here and the outer catch turns the exception into result 2.
                        lastBuildOption = info.Option;

                        // Per-object results are wiped so GetResultCount reports only what this
                        // request produces.
                        ClearResults();

                        switch ((BuildOption)info.Option)
                        {
                            // Acknowledges immediately and queues no Prolog task.
                            case BuildOption.Package:
                                DaemonBase.sendGXResponse(DaemonBase.SegmentName, true, null);
                                result = 3;
                                break;

                            case BuildOption.Cancel:
                                // A cancel addressed to another daemon is put back on the receive
                                // queue after a 500 ms pause so its owner can take it. This daemon
                                // then reads again.
                                if ((int)info.Get("ProcessId") != DaemonBase.MyProcessId)
                                {
                                    // Retornar o objecto para a receiveQueue em GX
                                    DaemonBase.Queue.RecvQueue.Enqueue(info);
                                    Thread.Sleep(500);
                                    goto nextRequest;
                                }

                                // A cancel addressed to this process is acknowledged the same way
                                // as Package.
                                DaemonBase.sendGXResponse(DaemonBase.SegmentName, true, null);
                                result = 3;
                                break;

                            // Each task-producing option asserts one spc_task_i fact. Its first
                            // argument differs per option (6 here), and the file passed is where
                            // that task's output path is taken from.
                            case BuildOption.SpecifyProc:
                                modelIdStart = info.Model;
                                lastBuildOptions = (BuildOptions)info.Get("Options");
                                int gl = DaemonBase.GetSpecType(lastBuildOptions);

                                int modelInfo = (int)info.Get("ModelInfoId");
                                List<EntityKey> objectList = (List<EntityKey>)info.Get("ObjectList");

                                // The filtered list contains only DataProvider keys, because
                                // ProcessAnalyzeDPObjectList adds nothing else. Any
                                // OfflineDatabase keys are therefore dropped before
                                // AssertObjectsToSpecify stores the synchronizer list.
                                objectList = ProcessAnalyzeDPObjectList(DaemonBase.GetModel(DaemonBase.KB, modelIdStart), objectList);

                                AssertObjectsToSpecify(objectList, false);
                                Global.Prolog.Assert(DaemonBase.spc_task_i(6, modelIdStart, DaemonBase.GetDesignModelId(modelIdStart), modelInfo, gl, NavigationOutputFile));
                                // Cleared for this request so an earlier failed SDT inference does
                                // not fail this specification.
                                inferSDTResult = true;
                                result = 0;
                                break;

                            case BuildOption.Impact:
                                modelIdStart = info.Model;

                                lastBuildOptions = (BuildOptions)info.Get("Options");
                                int gl2 = DaemonBase.GetSpecType(lastBuildOptions);

                                int modelInfo2 = (int)info.Get("ModelInfoId");
                                List<EntityKey> objectList2 = (List<EntityKey>)info.Get("ObjectList");

                                AssertObjectsToSpecify(objectList2, false);
                                Global.Prolog.Assert(DaemonBase.spc_task_i(1, modelIdStart, DaemonBase.GetDesignModelId(modelIdStart), modelInfo2, gl2, NavigationOutputFile));

                                result = 0;
                                break;

                            case BuildOption.Validate:
                                modelIdStart = info.Model;

                                lastBuildOptions = (BuildOptions)info.Get("Options");
                                int gl3 = DaemonBase.GetSpecType(lastBuildOptions);

                                Global.Prolog.Assert(DaemonBase.spc_task_i(3, modelIdStart, DaemonBase.GetDesignModelId(modelIdStart), modelIdStart, gl3, NavigationOutputFile));

                                result = 0;
                                break;

                            case BuildOption.ListProc:
                                modelIdStart = info.Model;

                                lastBuildOptions = (BuildOptions)info.Get("Options");
                                int sptype = DaemonBase.GetSpecType(lastBuildOptions);

                                List<EntityKey> objectList3 = (List<EntityKey>)info.Get("ObjectList");
                                // When bit 32 of the spec type is set, OfflineDatabase keys are
                                // not written to the SynchroList slot.
                                AssertObjectsToSpecify(objectList3, (sptype & 32) == 32);
                                Global.Prolog.Assert(DaemonBase.spc_task_i(2, modelIdStart, DaemonBase.GetDesignModelId(modelIdStart), modelIdStart, sptype, NavigationOutputFile));

                                result = 0;
                                break;

                            case BuildOption.DatabaseImpactOptions:
                                modelIdStart = info.Model;

                                int fromModel2 = (int)info.Get("FromModelId");

                                Global.Prolog.Assert(DaemonBase.spc_task_i(5, modelIdStart, fromModel2, modelIdStart, 0, ImpactOutputFile));
                                result = 0;
                                break;
                            case BuildOption.ForcedDatabaseImpact:
                                modelIdStart = info.Model;

                                int fromModel3 = (int)info.Get("FromModelId");

                                bool forceDeletion = (bool)info.Get("Force");

                                // The Force flag selects between two spec-type values passed to
                                // the task fact.
                                Global.Prolog.Assert(DaemonBase.spc_task_i(4, modelIdStart, fromModel3, modelIdStart, forceDeletion ? 4 : 1, ImpactOutputFile));
                                result = 0;
                                break;
                            case BuildOption.SubescriptorGroups:
                                modelIdStart = info.Model;
                                int fromModelId = (int)info.Get("FromModelId");
                                string gens = (string)info.Get("SDGens");

                                // Stays (0, 0) when the request's SDMainKey has Id 0; that pair is
                                // then asserted as the master key.
                                KeyValuePair<int, int> sdMasterKey = new KeyValuePair<int, int>(0, 0);

                                EntityKey sdmainKey = (EntityKey)info.Get("SDMainKey");

                                if (sdmainKey.Id != 0)
                                {
                                    sdMasterKey = Interop.GetPrologObjectKey(sdmainKey);
                                }

                                // The per-key output file is removed before the task fact is
                                // asserted, so no stale file from an earlier run is left at that
                                // path.
                                string sdpath = IarInterpreter.GetIarPathSD(KB, sdmainKey);
                                if (File.Exists(sdpath))
                                {
                                    File.Delete(sdpath);
                                }

                                Global.Prolog.Assert(DaemonBase.spc_task_i(7, modelIdStart, fromModelId, modelIdStart, 32, sdpath));
                                Global.Prolog.Assert(DaemonBase.spc_task_info_i(sdMasterKey.Key, sdMasterKey.Value, gens));

                                result = 0;
                                break;
                            case BuildOption.UpdateInferredSDT:
                                modelIdStart = info.Model;
                                lastBuildOptions = (BuildOptions)info.Get("Options");

                                // Asserts nothing and skips the post-processing block below. The
                                // end command reads lastBuildOption to run the UpdateInferredSDT
                                // steps.
                                result = 5;
                                break;
                            default:
                                result = 1;
                                break;
                        }

                        // Package and Cancel leave modelIdStart at -1, which makes the following
                        // end commands skip model work.
                        lastModel = modelIdStart;
                    }
                    catch (Exception)
                    {
                        result = 2;
                    }

                    if (result == 0)
                    {
                        // Runs only for result 0. The cache restart flag is true only for the two
                        // database-impact options.
                        DaemonBase.RestartModelObjectCache(modelIdStart, info.Option == BuildOption.DatabaseImpactOptions || info.Option == BuildOption.ForcedDatabaseImpact);
                        TableInfo.OnBeforeSpecify();

                        switch (info.Option)
                        {
                            case BuildOption.Impact:
                            case BuildOption.Validate:
                            case BuildOption.ListProc:
                            case BuildOption.SpecifyProc:
                                // Requests created from int[] tasks carry the clean-regeneration
                                // flag. They register this process id in the shared counter and
                                // skip the before-specify event, the file deletion and the output
                                // section.
                                if ((lastBuildOptions & BuildOptions.RecompileAllModelObjectsByCleanRegeneration) == BuildOptions.RecompileAllModelObjectsByCleanRegeneration)
                                {
                                    WinteGlobalsAction("ConcurrentCounter", new WinteAction(IncSpecCounter), DaemonBase.MyProcessId);
                                    // A restart request was never counted by an emitter, so it
                                    // adds its own unit to the count to match the pid it just
                                    // registered.
                                    if (OCDP != null)
                                    {
                                        WinteGlobalsAction("ConcurrentCounter", new WinteAction(AddSpecCounter), 1);
                                    }
                                }
                                else if (!DaemonEvents.fireBeforeSpecify(DaemonBase.KB, modelIdStart))
                                {
                                    // The event refused the specification: GetNextTask returns 4
                                    // and no output section is opened.
                                    result = 4;
                                }
                                else
                                {
                                    // The previous navigation result file is deleted so the
                                    // specification starts without it.
                                    if (File.Exists(NavigationOutputFile))
                                    {
                                        File.Delete(NavigationOutputFile);
                                    }

                                    // Output sections are opened only when the daemon runs out of
                                    // process; command 10 closes the matching section.
                                    if (!DaemonBase.InProcessDaemon)
                                        CommonServices.Output.StartSection("Specification", Messages.Specification);
                                }
                                break;

                            // Forced impact analysis also removes the previous impact output
                            // before starting.
                            case BuildOption.ForcedDatabaseImpact:
                                if (File.Exists(ImpactOutputFile))
                                {
                                    File.Delete(ImpactOutputFile);
                                }

                                if (!DaemonBase.InProcessDaemon)
                                    CommonServices.Output.StartSection("Database Impact Analysis", Messages.ImpactDatabase);
                                break;

                            case BuildOption.DatabaseImpactOptions:
                            case BuildOption.SubescriptorGroups:
                                // SubescriptorGroups keeps ImpactOutputFile, since it wrote to its
                                // own per-key file deleted earlier.
                                if (info.Option != BuildOption.SubescriptorGroups && File.Exists(ImpactOutputFile))
                                {
                                    File.Delete(ImpactOutputFile);
                                }

                                if (!DaemonBase.InProcessDaemon)
                                    CommonServices.Output.StartSection("Database Creation Analysis", Messages.CreateDatabase);
                                break;
                        }
                    }

                    break;
                #endregion

                #region Fim de especificaçao
                // End of a specification run. Command 10 does the full finish and sends the
                // response. Command 14 only unregisters this process from the shared counter,
                // merges its status and counts toward recycling.
                case 10:
                case 14:
                    #region Initialize Vars
                    // Tracks whether finishing work ran; it is passed to the final cache restart.
                    bool started = false;
                    if (cmd == 14)
                        WinteGlobalsAction("ConcurrentCounter", new WinteAction(DecSpecCounter), DaemonBase.MyProcessId);
                    #endregion

                    // For the UpdateInferredSDT follow-up, this waits until every concurrent task
                    // has finished. It then dumps the accumulated main-model facts and clears the
                    // shared ground-fact slot.
                    if (lastBuildOption == BuildOption.UpdateInferredSDT)
                    {
                        started = true;
                        WaitSpecCounter();

                        if (lastModel != -1)
                        {
                            PrologFact.Call(string.Format("daemon_dump_updated_mm_facts_init_ex({0}, {1}, {2})", lastModel, lastModel, DaemonBase.GetDesignModelId(lastModel)));

                            // DumpUpdatedMMFacts returns null, so this both writes the pending
                            // facts and deletes the UpdateMM slot.
                            WinteGlobalsAction("UpdateMM", new WinteAction(DumpUpdatedMMFacts), lastModel);

                            PrologFact.Call("winte_daemon_loop_restore_db");
                        }

                        // Empties the GlobalDatabase slot so facts asserted through
                        // GlobalAssertGround do not outlive this run.
                        GlobalAbolishGround();
                    }

                    if (cmd == 10)
                    {
                        started = true;
                        // Waits for pending synchronizer creations and then specifies the
                        // collected synchronizers.
                        SpecifySynchronizers(lastModel);
                    }

                    // Holds the same process-wide mutex that ObjectSpec takes for the "main" lock,
                    // so finishing cannot interleave with a Prolog-held main lock.
                    using (IdentitylessMutex m = GetConcurrentMutex())
                    {
                        if (cmd != 14)
                        {
                            TableInfo.OnAfterSpecify();
                        }

                        // cmdParms 0 means the Prolog side reported success; any other value fails
                        // the run.
                        bool success = cmdParms == 0;

                        if (lastBuildOption == BuildOption.SpecifyProc)
                        {
                            success &= inferSDTResult;
                        }

                        if (lastModel != -1)
                        {
                            // Only command 10 processes references and reports. The background
                            // queue is cancelled first, then "*.cll" and "*.ref" are processed
                            // once more for the model.
                            if (cmd != 14)
                            {
                                KBModel Model = DaemonBase.GetModel(DaemonBase.KB, lastModel);

                                BackgroundProcessor.Cancel();
                                new ReferenceProcessor(Model, DaemonBase.IProgListener, "*.cll", true).Run();
                                new ReferenceProcessor(Model, DaemonBase.IProgListener, "*.ref", false).Run();

                                // The call-tree batch counter restarts since all pending
                                // references were just processed.
                                CallTreeCount = 0;

                                DaemonBase.RestartModelObjectCache(lastModel, true);

                                SpecificationEventArgs e = SpecResultInterpreter.CreateEventArgs(DaemonBase.GetModel(DaemonBase.KB, lastModel));
                                // A single item with status "specfailed" makes the whole run
                                // report failure.
                                foreach (SpecificationResult item in e.Items)
                                {
                                    if (item.Status.Equals("specfailed"))
                                    {
                                        success = false;
                                        break;
                                    }
                                }

                                DaemonEvents.fireAfterSpecify(e);

                                if (!DaemonBase.InProcessDaemon)
                                    CommonServices.Output.EndSection("Specification", Messages.Specification, success);

                                // This is the response the host waits for after a specification
                                // request.
                                DaemonBase.sendGXResponse(DaemonBase.SegmentName, success, null);

                                started = true;
                            }
                            else
                            {
                                // ANDs this task's outcome into the shared ConcurrentWinteStatus
                                // slot, so the slot stays true only while every reporting task
                                // succeeded.
                                bool result_ = (bool)WinteGlobalsAction("ConcurrentWinteStatus", new WinteAction(UpdateStatus), success);
                                if (lastBuildOption == BuildOption.UpdateInferredSDT)
                                {
                                    success = result_;
                                }
                            }
                            DaemonBase.RestartModelObjectCache(lastModel, started);
                        }
                    }
                    result = 0;
                    // Reset so a later end command does not repeat the UpdateInferredSDT steps.
                    lastBuildOption = BuildOption.Package;
                    // Only command 14 counts toward recycling; it may end by asking for
                    // termination and sleeping forever.
                    if (cmd == 14)
                        IncObjectCountRecycle();
                    break;
                #endregion

                #region Resultados da analise de bd
                // Closes a database analysis and reports its result to the host.
                case 11:
                    #region CloseImpactTable
                    TableInfo.OnAfterSpecify();

                    DaemonBase.RestartModelObjectCache(lastModel, true);

                    // cmdParms 0 or negative is reported as Error; positive values are cast
                    // directly to AnalysisResult.
                    AnalysisResult result_3 = (cmdParms <= 0) ? AnalysisResult.Error : (AnalysisResult)cmdParms;
                    // Error and Cancel close the output section as failed, but the response below
                    // is still sent with true plus the result.
                    bool success_3 = result_3 != AnalysisResult.Error && result_3 != AnalysisResult.Cancel;

                    if (!DaemonBase.InProcessDaemon)
                        CommonServices.Output.EndSection(lastBuildOption == BuildOption.DatabaseImpactOptions ? "Database Creation Analysis" : "Database Impact Analysis", lastBuildOption == BuildOption.DatabaseImpactOptions ? Messages.CreateDatabase : Messages.ImpactDatabase, success_3);

                    DaemonBase.sendGXResponse(DaemonBase.SegmentName, true, result_3);
                    lastBuildOption = BuildOption.Package;

                    result = 0;
                    #endregion
                    break;
                #endregion

                // Command 12 is accepted with no action.
                case 12:
                    result = 0;
                    break;

                // Unknown commands are logged, answered with failure and reset the last build
                // option.
                default:
                    Trace.WriteLine("[WinteDaemon] unknown command:" + cmd);
                    DaemonBase.sendGXResponse(DaemonBase.SegmentName, false, null);
                    lastBuildOption = BuildOption.Package;

                    result = 1;
                    break;
            }

            return result;
        }
        #endregion

        #region Assertions
        /// <summary>
        /// Asserts an spc_obj_id_i fact for every key except OfflineDatabase keys. Unless this is a
        /// winte task, it replaces the SynchroList slot with those OfflineDatabase keys, storing an
        /// empty list when there are none.
        /// </summary>
        protected static void AssertObjectsToSpecify(List<EntityKey> objectList, bool isWinteTask)
        {
            foreach (EntityKey key in objectList.FindAll(obj => obj.Type != ObjClass.OfflineDatabase))
            {
                KeyValuePair<int, int> prologKey = Interop.GetPrologObjectKey(key);
                Global.Prolog.Assert(DaemonBase.spc_obj_id_i(prologKey.Key, prologKey.Value));
            }

            if (!isWinteTask)
            {
                List<EntityKey> synchroSelectionList = objectList.FindAll(obj => obj.Type == ObjClass.OfflineDatabase);
                WinteGlobalsAction("SynchroList", new WinteAction(SetSynchroList), synchroSelectionList);
            }
        }

        protected static void SpecifySynchronizers(int model)
        {
            int tries;
            // Polls up to 20 times at 250 ms, about 5 s, while the waiting count slot exists.
            // UpdateSynchroWaitingCount deletes that slot when pending creations reach zero.
            for (tries = 0; WinteGlobalsAction("SynchroManagement", new WinteAction(GetSynchroWaitingCount), null) != null && tries < 20; tries++)
            {
                Thread.Sleep(250);
            }

            // Reading through GetSynchroList leaves the slot unchanged. Nothing is asserted or
            // called when the list is absent or empty.
            List<EntityKey> synchroList = WinteGlobalsAction("SynchroList", new WinteAction(GetSynchroList), null) as List<EntityKey>;
            if (synchroList != null && synchroList.Count > 0)
            {
                foreach (EntityKey key in synchroList)
                {
                    KeyValuePair<int, int> prologKey = Interop.GetPrologObjectKey(key);
                    Global.Prolog.Assert(DaemonBase.spc_obj_id_i(prologKey.Key, prologKey.Value));
                }

                // Synchronizers are asserted and specified for the same model whose specification
                // just ended.
                string specifyResult = PrologFact.Call(string.Format(CultureInfo.InvariantCulture, "specify_synchronizers({0}, {1}, {2}, {3}, Result)",
                    model, DaemonBase.GetDesignModelId(model), model, DaemonBase.GetSpecType(lastBuildOptions))).Parameters[0];
            }
        }
        #endregion

        #region Results
        /// <summary>
        /// Creates the object's generator map on first use. A repeated generator id overwrites, so
        /// only its latest code is kept.
        /// </summary>
        private static void AddResult(short GenId, int ModelId, int ObjClass, int ObjId, short ResultCod)
        {
            ResultObjectKey key = new ResultObjectKey(ModelId, ObjClass, ObjId);

            IDictionary<short, short> gMap;

            if (!s_ResultMap.TryGetValue(key, out gMap))
            {
                gMap = new Dictionary<short, short>();
                s_ResultMap[key] = gMap;
            }

            gMap[GenId] = ResultCod;
        }

        private static void ClearResults()
        {
            s_ResultMap.Clear();
        }

        /// <summary>
        /// Zeroes all counts first, so an unknown object yields 0, 0, 0. For example, generators
        /// reporting 0, 2 and 4 give success 1, warning 1 and error 1.
        /// </summary>
        public static void GetResultCount(int ModelId, int ObjClass, int ObjId, out int success, out int warning, out int error)
        {
            success = warning = error = 0;

            ResultObjectKey key = new ResultObjectKey(ModelId, ObjClass, ObjId);

            IDictionary<short, short> gMap;

            if (s_ResultMap.TryGetValue(key, out gMap))
            {
                foreach (short rCod in gMap.Values)
                {
                    if (rCod == OBJ_SPEC_CODE_SPECOK || rCod == OBJ_SPEC_CODE_SPEC_NOGEN)
                    {
                        success++;
                    }
                    else if (rCod == OBJ_SPEC_CODE_WARNINGS || rCod == OBJ_SPEC_CODE_WARN_NOGEN)
                    {
                        warning++;
                    }
                    else if (rCod == OBJ_SPEC_CODE_ERRORS)
                    {
                        error++;
                    }
                }
            }
        }
        #endregion

        #region Syncronizer
        /// <summary>
        /// Sends an AddSynchronizer response carrying either the serialized object or just the
        /// qualified name. It raises the shared waiting count and starts a worker that adds the new
        /// object's key once it exists; it returns true in all cases.
        /// </summary>
        public static bool CreateSynchronizer(int ModelId, EntityKey mainKey, OfflineDatabase syncObj, QualifiedName qualifiedSynchronizerName)
        {
            if (syncObj != null)
            {
                using (StringWriter buffer = new StringWriter())
                {
                    BLServices.KnowledgeManager.Serialize(syncObj, buffer, SerializationContext.Default);
                    buffer.Close();

                    DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.AddSynchronizer, ModelId, mainKey, syncObj.Name, buffer.ToString()));
                }
            }
            else
            {
                DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.AddSynchronizer,
                            ModelId, mainKey, qualifiedSynchronizerName.ToString(), null));
            }

            // Incremented before the worker starts so SpecifySynchronizers sees the creation as
            // pending.
            WinteGlobalsAction("SynchroManagement", new WinteAction(UpdateSynchroWaitingCount), 1);

            BackgroundWorker createWorker = new BackgroundWorker();
            createWorker.DoWork += new DoWorkEventHandler(AddJustCreatedSynchronizer);
            createWorker.WorkerSupportsCancellation = true;
            createWorker.RunWorkerAsync(new object[] { ModelId, qualifiedSynchronizerName });

            return true;
        }

        /// <summary>
        /// Worker body: waits for the synchronizer to appear and appends its key to SynchroList,
        /// then lowers the waiting count. The lowering happens even when the wait timed out.
        /// </summary>
        static void AddJustCreatedSynchronizer(object sender, DoWorkEventArgs e)
        {
            // The wait loop runs inside WinteGlobalsAction, so the globals mutex is held for the
            // whole wait of up to about 10 s.
            WinteGlobalsAction("SynchroList", new WinteAction(AddJustCreatedSynchronizer),
                        e.Argument);

            WinteGlobalsAction("SynchroManagement", new WinteAction(UpdateSynchroWaitingCount), -1);
        }

        /// <summary>
        /// Forwards the updated synchronizer key to the host; no local state changes.
        /// </summary>
        public static void SynchronizerUpdated(int ModelId, EntityKey syncObj)
        {
            DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.UpdateSynchronizer,
                        ModelId, syncObj));
        }

        /// <summary>
        /// Collects the object's updated facts from Prolog (third parameter of each
        /// daemon_update_mm_fact) and merges them into the UpdateMM slot.
        /// </summary>
        private static void UpdateMM(int modelId, int objClass, int objId)
        {
            List<string> updatedFacts = new List<string>();
            foreach (PrologFact fact in PrologFact.Findall(string.Format("daemon_update_mm_fact({0}, {1}, Fact)", objClass, objId)))
            {
                updatedFacts.Add(fact.Parameters[2]);
            }

            WinteGlobalsAction("UpdateMM", new WinteAction(UpdateMMFacts), new object[] { modelId, objClass, objId, updatedFacts });
        }
        #endregion

        #region Specify Object Request
        /// <summary>
        /// Handles one notification code for one object. Codes not matched below do nothing. Result
        /// codes 0 to 4 are both recorded and forwarded.
        /// </summary>
        public static void ObjectSpec(short GenId,
                                int ModelId,
                                int ObjClass,
                                int ObjId,
                                short ResultCod,
                                short ResultFlags,
                                String sFiles
        )
        {
            switch (ResultCod)
            {
                case OBJ_SPEC_CODE_SPECOK:
                case OBJ_SPEC_CODE_SPEC_NOGEN:
                case OBJ_SPEC_CODE_WARNINGS:
                case OBJ_SPEC_CODE_WARN_NOGEN:
                case OBJ_SPEC_CODE_ERRORS:
                    AddResult(GenId, ModelId, ObjClass, ObjId, ResultCod);
                    EntityKey objKey = Interop.GetObjectKey(ObjClass, ObjId);
                    DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.ObjectSpecificationEnd,
                        GenId,
                        ModelId,
                        ObjClass,
                        ObjId,
                        ResultCod,
                        ResultFlags,
                        sFiles,
                        objKey)
                    );
                    break;

                // Forwards the object key with no result code and records nothing.
                case OBJ_SPEC_CODE_ADD:
                    EntityKey objKey1 = Interop.GetObjectKey(ObjClass, ObjId);
                    
                    DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.AddObjectSpecificationEnd,
                                GenId,
                                (int)ModelId,
                                (int)ObjClass,
                                (int)ObjId,
                                objKey1)
                    );
                    break;

                case OBJ_SPEC_CODE_STARTSPEC:
                    DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.ObjectSpecificationStart,
                                GenId,
                                ModelId,
                                ObjClass,
                                ObjId,
                                ResultFlags)
                    );
                    break;

                // Each saved call tree queues background "*.cll" processing; every 11th also
                // queues "*.ref" processing.
                case OBJ_SPEC_CODE_CALLTREESAVED:
                    Jalnora.Specifier.Helper.Processing.BackgroundProcessor.Enqueue(
                        new ReferenceProcessor(DaemonBase.GetModel(DaemonBase.KB, ModelId), DaemonBase.IProgListener, "*.cll", 
                            false));

                    if (CallTreeCount++ == PROCESS_XREFS_COUNT)
                    {
                        CallTreeCount = 0;

                        Jalnora.Specifier.Helper.Processing.BackgroundProcessor.Enqueue(
                            new ReferenceProcessor(DaemonBase.GetModel(DaemonBase.KB, ModelId), DaemonBase.IProgListener, "*.ref",
                                false));
                    }
                    break;

                // Queues an int[] task on this daemon's receive queue; command 1 turns it into a
                // single-object ListProc request.
                case OBJ_SPEC_CODE_EMIT_TASK_SPECIFY:
                    EmittedObjectsCount++;

                    DaemonBase.Queue.RecvQueue.Enqueue(new int[] { ModelId, ObjClass, ObjId, (int)lastBuildOptions });

                    break;

                case OBJ_SPEC_CODE_EMIT_TASK_FINISH:
                    // Adds the emitted task count to the shared counter that WaitSpecCounter waits
                    // on.
                    WinteGlobalsAction("ConcurrentCounter", new WinteAction(AddSpecCounter), EmittedObjectsCount);

                    // se nao foi emitida a tarefa de especificacao de nenhum objecto (EmittedObjectsCount == 0) desbloquear a especificacao.
                    if (EmittedObjectsCount == 0)
                    {
                        // With no emitted tasks no completion would ever release the semaphore, so
                        // it is released here to unblock WaitSpecCounter.
                        GlobalCounterSincro.Release();
                    }

                    EmittedObjectsCount = 0;

                    // The follow-up request keeps only these three flags from the last options and
                    // always adds BeginsConcurrentTasks. For example,
                    // RecompileModelItself|FullSpecification yields
                    // BeginsConcurrentTasks|RecompileModelItself.
                    const BuildOptions forceSpecAndManualTop = BuildOptions.RecompileModelItself
                                                             | BuildOptions.ManualTopMostGeneration
                                                             | BuildOptions.ManualBatchTopMostGeneration;

                    BuildOptions optForStartSpec = BuildOptions.BeginsConcurrentTasks
                                                 | (lastBuildOptions & forceSpecAndManualTop);

                    BuildParameters start = new BuildParameters(BuildOption.UpdateInferredSDT, ModelId);
                    start.Add("Options", optForStartSpec);

                    // This UpdateInferredSDT request makes the later end command wait for the
                    // concurrent tasks and dump main-model facts.
                    DaemonBase.Queue.RecvQueue.Enqueue(start);
                    break;

                case OBJ_SPEC_CODE_DONE_IMPACT_TABLE:
                    DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.DoneImpactTable,
                                GenId,
                                ModelId,
                                ObjClass,
                                ObjId,
                                ResultCod,
                                ResultFlags,
                                sFiles)
                    );
                    break;

                // sFiles carries the lock name. "main" maps to the shared concurrent mutex, and
                // any other name maps to a per-name mutex scoped by GXProcessId.
                case OBJ_SPEC_CODE_LOCK:
                    string lockName = sFiles;
                    if (lockName.Equals("main"))
                    {
                        if ((ResultFlags & DAEMON_END_OBJ_FLAG_LOCK) == DAEMON_END_OBJ_FLAG_LOCK)
                        {
                            GetConcurrentMutexUnsafe().WaitOne();
                        }
                        else
                        {
                            GetConcurrentMutexUnsafe().ReleaseMutex();
                        }
                    }
                    else
                    {
                        IdentitylessMutex imutex = null;
                        if (!ObjSpecLocks.TryGetValue(lockName, out imutex))
                        {
                            // Created on first use of a name and then reused from ObjSpecLocks.
                            imutex = new IdentitylessMutex(false, "WinteLock." + GXProcessId + "." + lockName);
                            ObjSpecLocks.Add(lockName, imutex);
                        }

                        if ((ResultFlags & DAEMON_END_OBJ_FLAG_LOCK) == DAEMON_END_OBJ_FLAG_LOCK)
                        {
                            imutex.WaitOne();
                        }
                        else
                        {
                            imutex.ReleaseMutex();
                        }
                    }
                    break;

                case OBJ_SPEC_CODE_NOTIFY_SPECGENS_START:
                    DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.NotifiyObjectSpecificationGeneratorStart,
                        GenId,
                        (int)ModelId,
                        (int)ObjClass,
                        (int)ObjId,
                        ResultFlags,
                        (string)sFiles,
                        DaemonBase.MyProcessId)
                    );
                    break;

                case OBJ_SPEC_CODE_NOTIFY_SPECGENS_END:
                    DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.NotifiyObjectSpecificationGeneratorEnd,
                        GenId,
                        (int)ModelId,
                        (int)ObjClass,
                        (int)ObjId,
                        DaemonBase.MyProcessId)
                    );
                    break;

                case OBJ_SPEC_CODE_NOTIFY_NGENS:
                    DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.NotifiyObjectSpecificationNGen,
                        (int)ModelId,
                        (string)sFiles)
                    );
                    break;

                // Infers the output structure of the given DataProvider. The result sets
                // inferSDTResult, and only a successful inference is serialized and sent.
                case OBJ_SPEC_CODE_UPDATE_INFERRED_SDT:
                    KBModel model = DaemonBase.GetModel(DaemonBase.KB, ModelId);
                    KBObject dp = model.Objects.Get(new EntityKey(CaldaTro.Common.ObjClass.DataProvider, (int)ObjId));

                    SDT sdt;
                    inferSDTResult = DataproviderStructGenerator.GenerateStruct(model, dp, out sdt);
                    if (inferSDTResult)
                    {
                        using (StringWriter buffer = new StringWriter())
                        {
                            BLServices.KnowledgeManager.Serialize(sdt, buffer, SerializationContext.Default);
                            buffer.Close();

                            DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.UpdateInferredSDT, ModelId, ObjId, sdt.Name, buffer.ToString()));
                        }
                    }
                    break;

                // Announces a synthesized object to the host with its resolved key.
                case OBJ_SPEC_CODE_NEW_OBJ:
                    EntityKey objKey2 = Interop.GetObjectKey(ObjClass, ObjId);
                    
                    DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.NewSynthesizedObject,
                                GenId,
                                ModelId,
                                ObjClass,
                                ObjId,
                                objKey2)
                    );
                    break;

                // Appends the synchronizer key to the shared SynchroList slot for
                // SpecifySynchronizers.
                case OBJ_SPEC_ADD_SYNCHRONIZER:
                    WinteGlobalsAction("SynchroList", new WinteAction(AddSynchroObject),
                                Interop.GetObjectKey(ObjClass, ObjId)
                    );
                    break;

                case OBJ_SPEC_UPDATE_MM:
                    UpdateMM(ModelId, ObjClass, ObjId);
                    break;
            }
        }
        #endregion

        public static bool IsVallevanSpecifier()
        {
            return DaemonBase.GetGeneratorId() == WinteDaemon.GEN_VALLEVAN_SPECIFIER_DAEMON;
        }

        /// <summary>
        /// Returns only DataProvider keys; all other types are dropped. A DataProvider is skipped
        /// when its timestamp is not newer than its output SDT's: DP at T1 with SDT at T2 ≥ T1 is
        /// skipped. Keys whose object is missing, or whose SDT lookup throws, are kept.
        /// </summary>
        public static List<EntityKey> ProcessAnalyzeDPObjectList(KBModel Model, List<EntityKey> objectList)
        {
            List<EntityKey> result = new List<EntityKey>();
            foreach (EntityKey key in objectList)
            {
                if (key.Type == ObjClass.DataProvider)
                {
                    KBObject dp = Model.Objects.Get(key);
                    try
                    {
                        if (dp != null)
                        {
                            // Workarround
                            // Caso tempo de upd do SDT nao tenha sido alterado nao adicionar o objecto para o winte.
                            try
                            {
                                // Any failure reading the output SDT is swallowed and the key is
                                // kept.
                                DateTime nextUpdateTime = dp.GetPropertyValue<DataProviderOutputReference>("OutputSDT").GetKBObject(Model).Timestamp;
                                if (dp.Timestamp <= nextUpdateTime)
                                    continue;

                            }
                            catch { }
                        }
                    }
                    catch { }

                    result.Add(key);
                }
            }
            return result;
        }

        #region Concurrent Routines

        #region Mutex
        /// <summary>
        /// Created lazily by GetConcurrentMutexUnsafe and reused for the life of the process.
        /// </summary>
        static IdentitylessMutex m_ConcurrentMutex;
        #endregion

        #region Synchronize stuff
        /// <summary>
        /// Each access opens a new handle on one named cross-process semaphore with maximum count
        /// 1. The initial count 0 applies only when the semaphore is first created.
        /// </summary>
        static Semaphore GlobalCounterSincro
        {
            get
            {
                return new Semaphore(0, 1, "WinteGlobalsSincro." + GXProcessId);
            }
        }

        /// <summary>
        /// Deletes the GlobalDatabase slot, because GlobalAbolishDatabase returns null.
        /// </summary>
        public static void GlobalAbolishGround()
        {
            WinteGlobalsAction("GlobalDatabase", new WinteAction(GlobalAbolishDatabase), null);
        }

        /// <summary>
        /// Adds a fact string to the shared set and always returns true.
        /// </summary>
        public static bool GlobalAssertGround(string fact)
        {
            WinteGlobalsAction("GlobalDatabase", new WinteAction(GlobalAssertGround), fact);
            return true;
        }

        /// <summary>
        /// Membership test by exact string equality; returns false when the slot does not exist.
        /// </summary>
        public static bool GlobalCallGround(string fact)
        {
            HashSet<string> gFacts = WinteGlobalsAction("GlobalDatabase", new WinteAction(GlobalGetDatabase), null) as HashSet<string>;
            return (gFacts != null && gFacts.Contains(fact));
        }

        /// <summary>
        /// Slot action: creates the set when the slot is absent. Duplicate facts are ignored by the
        /// HashSet.
        /// </summary>
        public static object GlobalAssertGround(object objDatabase, object fact)
        {
            HashSet<string> gFacts = objDatabase as HashSet<string>;
            if (gFacts == null)
            {
                gFacts = new HashSet<string>();
            }
            gFacts.Add(fact as string);

            return gFacts;
        }

        /// <summary>
        /// Returns the slot value unchanged, so reading keeps the slot.
        /// </summary>
        public static object GlobalGetDatabase(object database, object factAndResult)
        {
            return database;
        }

        public static object GlobalAbolishDatabase(object database, object nothing)
        {
            return null;
        }

        /// <summary>
        /// True when the last options carry BeginsConcurrentTasks, as the UpdateInferredSDT
        /// follow-up request always does.
        /// </summary>
        public static bool IsConcurrentWinte
        {
            get
            {
                return (lastBuildOptions & BuildOptions.BeginsConcurrentTasks) != 0;
            }
        }
        #endregion
        #region Synchro Management
        /// <summary>
        /// Replaces the slot with parms; a null parms deletes it.
        /// </summary>
        public static object SetSynchroList(object input, object parms)
        {
            return parms;
        }

        public static object GetSynchroList(object input, object parms)
        {
            return input;
        }

        /// <summary>
        /// Creates the list if the slot is absent and appends without checking for duplicates.
        /// </summary>
        public static object AddSynchroObject(object input, object parms)
        {
            if (input == null)
            {
                input = new List<EntityKey>();
            }
            (input as List<EntityKey>).Add(parms as EntityKey);

            return input;
        }

        /// <summary>
        /// Keeps a running count of pending synchronizer creations. For example null+1 gives 1, and
        /// 1+(-1) gives 0, which is stored as null and so deletes the slot.
        /// </summary>
        public static object UpdateSynchroWaitingCount(object input, object parms)
        {
            int? waitingCount = input as int?;

            if (waitingCount == null)
            {
                waitingCount = (int)parms;
            }
            else
            {
                waitingCount = waitingCount + (int)parms;
            }

            if (waitingCount == 0)
            {
                waitingCount = null;
            }

            return waitingCount;
        }

        /// <summary>
        /// Read-only action: returns the current waiting count so the slot is kept.
        /// </summary>
        public static object GetSynchroWaitingCount(object input, object parms)
        {
            return input;
        }

        /// <summary>
        /// parms is {modelId, qualifiedName}. Waits until the object exists in the model and in its
        /// design model with the same id, checking every 250 ms for up to 40 tries. On timeout the
        /// list is returned unchanged.
        /// </summary>
        public static object AddJustCreatedSynchronizer(object input, object parms)
        {
            QualifiedName qname = ((object[])parms)[1] as QualifiedName;
            int modelId = (int)((object[])parms)[0];

            KBModel model = DaemonBase.GetModel(DaemonBase.KB, modelId);
            KBModel designModel = DaemonBase.GetModel(DaemonBase.KB, modelId).Environment.DesignModel;

            int tries = 0;
            KBObject synchro = null;
            KBObject synchroInDesign = null;

            // Short-circuit order: the design model is queried only after the model lookup
            // succeeds.
            while ((synchro = model.Objects.Get("Objects", qname)) == null
                || (synchroInDesign = designModel.Objects.Get("Objects", qname)) == null
                || synchro.Key.Id != synchroInDesign.Key.Id)
            {
                tries++;
                if (tries == WINTE_RESILIENT_RECYCLE_CHECK_COUNT)
                {
                    return input;
                }
                Thread.Sleep(250);
            }

            return AddSynchroObject(input, synchro.Key);
        }
        #endregion

        #region Update Main Model
        /// <summary>
        /// parms is {modelId, objClass, objId, facts}. Merges the facts into the entry for
        /// (objClass, objId), skipping duplicates already present.
        /// </summary>
        public static object UpdateMMFacts(object input, object parms)
        {
            object[] Parms = (object[])parms;

            IDictionary<KeyValuePair<int, int>, List<string>> updatedFacts;

            if (input == null)
            {
                updatedFacts = new Dictionary<KeyValuePair<int, int>, List<string>>();
            }
            else
            {
                updatedFacts = input as IDictionary<KeyValuePair<int, int>, List<string>>;
            }

            KeyValuePair<int, int> key = new KeyValuePair<int, int>((int)Parms[1], (int)Parms[2]);

            if (!updatedFacts.ContainsKey(key))
            {
                updatedFacts.Add(key, (List<string>)Parms[3]);
            }
            else
            {
                List<string> facts = updatedFacts[key];
                foreach (string fact in (List<string>)Parms[3])
                {
                    if (!facts.Contains(fact))
                    {
                        facts.Add(fact);
                    }
                }
            }

            // At 10 distinct objects the batch is written to Prolog and the slot is deleted. For
            // example, a 10th new key triggers the dump with Parms[0] as the model.
            if (updatedFacts.Count >= DUMP_UPDATED_FACTS_BATCH_SIZE)
            {
                DumpUpdatedMMFacts(updatedFacts, Parms[0]);
                updatedFacts = null;
            }

            return updatedFacts;
        }

        /// <summary>
        /// Asserts a props_to_remove_i fact for each object first, then asserts every collected
        /// fact between the init and end calls. It returns null, so the slot is cleared; null input
        /// does nothing.
        /// </summary>
        public static object DumpUpdatedMMFacts(object input, object parms)
        {
            int modelId = (int)parms;

            IDictionary<KeyValuePair<int, int>, List<string>> updatedFacts = input as IDictionary<KeyValuePair<int, int>, List<string>>;
            if (updatedFacts == null)
            {
                return null;
            }

            foreach (KeyValuePair<int, int> key in updatedFacts.Keys)
            {
                Global.Prolog.Assert(string.Format("props_to_remove_i({0}, {1})", key.Key, key.Value));
            }

            PrologFact.Call(string.Format("daemon_dump_updated_mm_facts_init({0})", modelId));
            foreach (List<string> facts in updatedFacts.Values)
            {
                foreach (string fact in facts)
                {
                    Global.Prolog.Assert(fact);
                }
            }
            PrologFact.Call("daemon_dump_updated_mm_facts_end");
            return null;
        }
        #endregion

        #region Winte abort/exit management
        /// <summary>
        /// The counter slot is object[] {count, List of pids}. This adds count and creates the slot
        /// with an empty pid list when absent.
        /// </summary>
        public static object AddSpecCounter(object input, object Parms)
        {
            int count = (int)Parms;

            if (input == null)
            {
                return new object[] { count, new List<int>() };
            }
            else
            {
                (input as object[])[0] = (int)(input as object[])[0] + count;
                return input;
            }
        }

        /// <summary>
        /// Registers a pid without changing the count; an absent slot starts as {0, [pid]}.
        /// </summary>
        public static object IncSpecCounter(object input, object Parms)
        {
            if (input == null)
            {
                return new object[] { 0, new List<int>(new int[] { (int)Parms }) };
            }
            List<int> pids = (input as object[])[1] as List<int>;
            pids.Add((int)Parms);
            return input;
        }

        /// <summary>
        /// Throws when the slot is absent or the pid is not registered; WinteGlobalsAction logs
        /// that exception. Otherwise it removes the pid and lowers the count by one.
        /// </summary>
        public static object DecSpecCounter(object input, object Parms)
        {
            if (input == null)
            {
                throw new ArgumentException("DecSpecCounter failed!");
            }

            List<int> pids = (input as object[])[1] as List<int>;
            if (!pids.Remove((int)Parms))
            {
                throw new ArgumentException("DecSpecCounter failed.2! - " + Parms);
            }

            (input as object[])[0] = (int)(input as object[])[0] - 1;
            // Passing true makes TestSpecCounter release the semaphore if the count has just
            // reached zero.
            return TestSpecCounter(input, true);
        }

        /// <summary>
        /// Removes pids of processes that have exited or can no longer be found, lowering the count
        /// for each. For example, count 2 with pids [A, B] where B exited becomes count 1 and the
        /// semaphore is not released.
        /// </summary>
        public static object TestSpecCounter(object input, object Parms)
        {
            if (input == null)
            {
                throw new ArgumentException("TestSpecCounter failed!");
            }

            List<int> pids = (input as object[])[1] as List<int>;
            bool releaseSincro = (bool)Parms;

            foreach (int pid in pids.ToArray())
            {
                try
                {
                    if (Process.GetProcessById(pid).HasExited)
                    {
                        pids.Remove(pid);
                        (input as object[])[0] = (int)(input as object[])[0] - 1;
                        releaseSincro = true;
                    }
                }
                catch
                {
                    // GetProcessById throws when no such process exists, and that pid is then
                    // treated as finished.
                    pids.Remove(pid);
                    (input as object[])[0] = (int)(input as object[])[0] - 1;
                    releaseSincro = true;
                }
            }

            // The semaphore is released only when the count is 0 and either the caller asked for
            // it or a dead pid was removed.
            if (releaseSincro && (int)(input as object[])[0] == 0)
            {
                GlobalCounterSincro.Release();
            }

            return input;
        }

        /// <summary>
        /// Combines outcomes with AND: the first call stores its value, and later calls keep true
        /// only if both are true.
        /// </summary>
        public static object UpdateStatus(object input, object Parms)
        {
            bool? status = input as bool?;

            bool success = (bool)Parms;

            if (status == null)
            {
                status = success;
            }
            else
            {
                status = status == true && success == true;
            }

            return status;
        }

        /// <summary>
        /// Does nothing unless the last options are concurrent. Otherwise it waits in 2 s slices,
        /// pruning dead pids between slices.
        /// </summary>
        public static void WaitSpecCounter()
        {
            if (IsConcurrentWinte)
            {
                while (!GlobalCounterSincro.WaitOne(2000))
                {
                    // If the counter slot is absent, TestSpecCounter throws on null input,
                    // WinteGlobalsAction returns null, and the wait ends.
                    if (WinteGlobalsAction("ConcurrentCounter", new WinteAction(TestSpecCounter), false) == null)
                    {
                        break;
                    }
                }
            }
        }
        #endregion

        #region Winte concurrent mutex methods
        /// <summary>
        /// Returns the process's shared mutex without acquiring it; the "main" lock code waits and
        /// releases it directly.
        /// </summary>
        private static IdentitylessMutex GetConcurrentMutexUnsafe()
        {
            m_ConcurrentMutex = m_ConcurrentMutex ?? new IdentitylessMutex(false, "WinteConcurrentMutex." + GXProcessId, false);
            return m_ConcurrentMutex;
        }
        /// <summary>
        /// Acquires the mutex before returning; the caller releases it through its using block.
        /// </summary>
        private static IdentitylessMutex GetConcurrentMutex()
        {
            IdentitylessMutex mutex = GetConcurrentMutexUnsafe();
            mutex.WaitOne();
            return mutex;
        }
        #endregion

        // critical section mutex
        public static IdentitylessMutex GetWinteCriticalSectionMutex()
        {
            // Each call opens and acquires a new instance, and the caller owns the returned mutex.
            IdentitylessMutex m = new IdentitylessMutex(false, "WinteCSMutex." + DaemonBase.GXProcessId);
            m.WaitOne();

            return m;
        }

        public static IdentitylessMutex GetWinteCriticalSectionReferenceProcessorMutex(string fileMask)
        {
            // Substring(2) drops the first two characters of the mask, so "*.cll" gives "cll". A
            // mask shorter than two characters throws.
            IdentitylessMutex m = new IdentitylessMutex(false, string.Format("WinteCSRPMutex.{0}.{1}", fileMask.Substring(2), DaemonBase.GXProcessId));
            m.WaitOne();

            return m;
        }

        /// <summary>
        /// Runs DoAction on one named slot of the shared segment under a named mutex. It takes the
        /// slot value out, runs the action, stores a non-null result back and writes the whole
        /// dictionary. On any exception it logs and returns whatever getResult held; SetData is not
        /// reached in that case.
        /// </summary>
        public static object WinteGlobalsAction(string Slot, WinteAction DoAction, Object Parms)
        {
            object getResult = null;

            using (IdentitylessMutex m = new IdentitylessMutex(false, "WinteGlobalsMutex." + GXProcessId))
            {
                try
                {
                    m.WaitOne();

                    if (WinteGlobalsSegment == null)
                    {
                        // Opened once per process. Only the process that actually creates the
                        // segment seeds it with an empty dictionary.
                        WinteGlobalsSegment = new Segment("WinteGlobalsSegment." + GXProcessId, SharedMemoryCreationFlag.OpenOrCreate, 327680);
                        if (WinteGlobalsSegment.ActualCreationFlag == SharedMemoryCreationFlag.Create)
                        {
                            WinteGlobalsSegment.SetData(new Dictionary<string, object>());
                        }
                    }

                    // Create a Dict to get segment's slots
                    IDictionary<string, object> dict = (IDictionary<string, object>)WinteGlobalsSegment.GetData();

                    // Get Result
                    if (dict.TryGetValue(Slot, out getResult))
                    {
                        // Remove Slot, since we will need to write it afterwards
                        dict.Remove(Slot);
                    }

                    // Run action
                    getResult = DoAction(getResult, Parms);

                    // Write action results in segment
                    if (getResult != null)
                    {
                        // A null result leaves the slot removed, which is how actions delete
                        // slots.
                        dict.Add(Slot, getResult);
                    }

                    // Write full segment
                    WinteGlobalsSegment.SetData(dict);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("[WinteDaemon] Exception: " + e.Message + " \n" + e.StackTrace);
                }
                finally
                {
                    // Release runs even when the action throws, so later callers are not left
                    // waiting on this mutex.
                    m.ReleaseMutex();
                }
            }

            return getResult;
        }

        #region Winte recycle implementation
        /// <summary>
        /// Counts finished concurrent tasks. At the threshold, resilient mode resets the count when
        /// there is no memory pressure. Otherwise the daemon asks the host to terminate it and
        /// blocks forever.
        /// </summary>
        private static void IncObjectCountRecycle()
        {
            if (!HasRecycling())
            {
                return;
            }

            ++currentWinteRecycleCount;
            // With setting 0 the threshold is 40: after 40 tasks without memory pressure the count
            // returns to 0 and the daemon keeps running.
            if (IsResilientWinte && currentWinteRecycleCount >= GetRecycleCount())
            {
                if (!DaemonBase.HasMemoryPressure())
                {
                    // resets count to avoid crashes after recycle check
                    currentWinteRecycleCount = 0;
                }
            }

            // Outside resilient mode, a setting of 25 requests termination on the 25th task;
            // Thread.Sleep(-1) then waits indefinitely.
            if (currentWinteRecycleCount >= GetRecycleCount())
            {
                Trace.WriteLine(String.Format("[WinteDaemon] QueryRestartDaemon - ProcessId: {0}", DaemonBase.MyProcessId));
                BackgroundProcessor.Cancel();

                // request daemon recycling before waiting to kill by timeout
                DaemonBase.Queue.Send(
                    new BuildResponse(BuildResponseOption.QueryTerminateDaemon, DaemonBase.MyProcessId, false)
                );
                while (true) Thread.Sleep(-1);
            }
        }

        /// <summary>
        /// True only for a positive resolved threshold, which excludes the disabled value -1.
        /// </summary>
        private static bool HasRecycling()
        {
            int daemonCount = GetRecycleCount();
            return daemonCount > 0;
        }

        /// <summary>
        /// Reads the user setting once, with -1 as its default, and caches it. A value of 0
        /// switches on resilient mode and is replaced by 40.
        /// </summary>
        private static int GetRecycleCount()
        {
            if (m_WinteRecycleCount == WINTE_RECYCLE_COUNT_NOT_SET)
            {
                m_WinteRecycleCount = ConfigurationHelper.GetUserSetting(WINTE_RECYCLE_COUNT, -1);
                if (m_WinteRecycleCount == WINTE_RESILIENT)
                {
                    IsResilientWinte = true;
                    Trace.WriteLine(String.Format("[WinteDaemon] InWinteResilient ON - ProcessId: {0}", DaemonBase.MyProcessId));
                    m_WinteRecycleCount = WINTE_RESILIENT_RECYCLE_CHECK_COUNT;
                }
            }
            return m_WinteRecycleCount;
        }

        /// <summary>
        /// Sets the task counter that IncObjectCountRecycle compares with the threshold back to
        /// zero.
        /// </summary>
        internal static void RestartObjectCountRecycle()
        {
            currentWinteRecycleCount = 0;
        }
        #endregion
        #endregion
    }
}
