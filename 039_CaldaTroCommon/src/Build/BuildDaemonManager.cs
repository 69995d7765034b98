/*
 * Starts, reuses, caps and shuts down build daemons for a knowledge base, grouped by generator id,
 * and saves the facts they report to per-module files. BuildDaemonManager maps each generator id
 * to a BuildDaemonGroup and keeps two running counts against user-configured limits: one for
 * generator 0, and one shared by every other generator except 26, which is held to one daemon and
 * left out of the counts. Callers go through GetBuildDaemon or Execute, which tear every group
 * down when a different KnowledgeBase arrives; SoftExit() and HardExit() empty all groups and
 * forget the current knowledge base. Fact lines reported through ProcessSM are buffered per module
 * and per object inside each group. DumpSM writes them out, merging them with the previous file,
 * which LoadSMFile reads back using the small Prolog-literal parser PrologFact.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using System.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Build;
using Jalnora.Architecture.Common.Threading;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Build
{
  /// <summary>
  /// Implementa el Singleton que lanza daemons y los mantiene
  /// </summary>
  public class BuildDaemonManager 
  {
    /// <summary>
    /// Generator 0 has its own daemon limit and counter; the other ids below only change restart,
    /// naming or cap rules elsewhere in this class.
    /// </summary>
    public const int WINTE_GEN_ID = 0;
    public const int WINTE_VALLEVAN_GEN_ID = 98;
    public const int DYNQ_GEN_ID = 99;
    /// <summary>
    /// Generator 26 is capped at one daemon, never counts toward either total and gets a
    /// per-instance suffix on its mutex and segment names.
    /// </summary>
    private const int SMART_DEVICES_GEN_ID = 26;

    /// <summary>
    /// One group per generator id; entries are created lazily by GetBuildDaemon and removed by
    /// SoftExit, HardExit or RemoveDaemon.
    /// </summary>
    Dictionary<int, BuildDaemonGroup> Daemons = new Dictionary<int, BuildDaemonGroup>();
    private IBuildDaemon idaemon;
    /// <summary>
    /// Limits read once from user settings in the constructor: m_MaxWinteDaemons applies to
    /// generator 0, m_MaxDaemons to every other generator.
    /// </summary>
    int m_MaxDaemons, m_MaxWinteDaemons;
    /// <summary>
    /// Running totals adjusted only through UpdateCountDaemons; m_CountDaemons is shared by all
    /// non-zero generators except 26, so one generator's daemons can use up another's room.
    /// </summary>
    int m_CountDaemons, m_CountWinteDaemons;
    
    // Determina si el generador no soporta procesamiento en paralelo
    static bool IsSmartDevicesGen(int GenId)
    {
      return (SMART_DEVICES_GEN_ID == GenId);
    }
    /// <summary>
    /// Limit for a single generator: 1 for generator 26, the specification limit for generator 0,
    /// and the shared generation limit for everything else.
    /// </summary>
    int MaxDaemons(int GenId)
    {
      // < Devices hack >
      if (IsSmartDevicesGen(GenId))
      {
        return 1;
      }
      // </ Devices hack >

      if (GenId == WINTE_GEN_ID)      
        return m_MaxWinteDaemons;

      return m_MaxDaemons;
    }
    /// <summary>
    /// Unlike CountDaemons, this returns the global counter, so for a non-zero generator it
    /// includes daemons of all other non-zero generators.
    /// </summary>
    int CountDaemonsTotal(int GenId)
    {
      if (GenId == WINTE_GEN_ID)
      {
        return m_CountWinteDaemons;
      }
      return m_CountDaemons;
    }
    /// <summary>
    /// Daemons in this generator's own group only; 0 when the generator has no group yet.
    /// </summary>
    int CountDaemons(int GenId)
    {
      if (Daemons.ContainsKey(GenId))
        return Daemons[GenId].GetDaemonCount();

      return 0;
    }
    /// <summary>
    /// UpdateCount is +1 when a daemon is added and -1 when one leaves a group; generator 26
    /// changes nothing, matching its exclusion from CountDaemonsTotal.
    /// </summary>
    void UpdateCountDaemons(int GenId, int UpdateCount)
    {
      if (GenId == WINTE_GEN_ID)
      {
        m_CountWinteDaemons += UpdateCount;
        return;
      }
      // < Devices hack >
      if (IsSmartDevicesGen(GenId))
      {
        return;
      }
      // </ Devices hack >
      m_CountDaemons += UpdateCount;
    }

    /// <summary>
    /// Extra daemons to pre-launch, used only for generator 0: with a limit of 3 and one daemon in
    /// the group this gives 2. It can be zero or negative, in which case the caller's loop launches
    /// nothing.
    /// </summary>
    int ConcurrentDaemonsToLaunch(int GenId)
    {
      if (GenId != WINTE_GEN_ID)
        return 0;

      return MaxDaemons(GenId) - CountDaemons(GenId);
    }

    protected string MutexNameBase
    {
      get
      {
        // Includes the current process id so that two host processes with the same base name get
        // distinct names, e.g. "Base.BuildWait.Mutex.1234".
        return DaemonBaseName + ".BuildWait.Mutex." + Process.GetCurrentProcess().Id;
      }
    }

    protected string SegmentNameBase
    {
      get
      {
        return DaemonBaseName + ".BuildWait.Segment." + Process.GetCurrentProcess().Id;
      }
    }

    /// <summary>
    /// Prefix for the mutex and shared segment names handed to each daemon.
    /// </summary>
    string DaemonBaseName;
    string ProductMSBuildPath, ProductTriggerMsBuildName;
    /// <summary>
    /// Knowledge base of the build in progress; null after SoftExit() or HardExit(), which
    /// IsLastBuildCancelled and ProcessOneMessage read as "no build".
    /// </summary>
    private KnowledgeBase currentKB;

    public BuildDaemonManager(string DaemonBaseName, string ProductMSBuildPath, string ProductTriggerMsBuildName, IBuildDaemon idaemon)
    {
      this.DaemonBaseName = DaemonBaseName;
      this.ProductMSBuildPath = ProductMSBuildPath;       
      this.ProductTriggerMsBuildName = ProductTriggerMsBuildName;
      this.idaemon = idaemon;

      ProcessRunner.DisplaySectionMsg = false;

      // Both limits come from user settings, falling back to the BuildSetting defaults when unset.
      m_MaxDaemons = ConfigurationHelper.GetUserSetting("ConcurrentGenerationInstances", BuildSetting.OPTION_CONCURRENT_GENERATION_INSTANCES_DEFAULT_VALUE);
      m_MaxWinteDaemons = ConfigurationHelper.GetUserSetting("ConcurrentSpecificationInstances", BuildSetting.OPTION_CONCURRENT_SPECIFICATION_INSTANCES_DEFAULT_VALUE);
      m_CountDaemons = 0;
      m_CountWinteDaemons = 0;

      int num_procs = Environment.ProcessorCount;
      // Si estoy corriendo Wintego+Gen+SM corro mas de 2 procesos
      if (m_MaxDaemons + m_MaxWinteDaemons + 1 > num_procs)
      {
        // Pasamosal a 10 threads mas del minimo necesario para evitar deadlocks
        int num_threads = m_MaxDaemons + m_MaxWinteDaemons + 10;
        // When the limits plus one exceed the processor count, the pool minimum is raised to both
        // limits plus 10. Example: limits 4 and 2 on a 4-core machine give 7 > 4, so
        // SetMinThreads(16, 16).
        System.Threading.ThreadPool.SetMinThreads(num_threads, num_threads);
      }
    }

    /// <summary>
    /// For generator 26 the name also carries BuildDaemonInProcess.InProcessCounter, e.g.
    /// "Base.BuildWait.Mutex.1234.26.{3}"; other generators get "Base.BuildWait.Mutex.1234.5".
    /// </summary>
    private string GetMutexName(int GenId)
    {
      string name = MutexNameBase + "." + GenId;
      if (GenId == SMART_DEVICES_GEN_ID)
      {
        name += ".{" + BuildDaemonInProcess.InProcessCounter + "}";
      }
      return name;
    }

    /// <summary>
    /// Built the same way as GetMutexName, so a daemon's mutex and segment names differ only in the
    /// Mutex/Segment part.
    /// </summary>
    private string GetSegmentName(int GenId)
    {
      string name = SegmentNameBase + "." + GenId;
      if (GenId == SMART_DEVICES_GEN_ID)
      {
        name += ".{" + BuildDaemonInProcess.InProcessCounter + "}";
      }
      return name;
    }
    /// <summary>
    /// Makes sure a daemon exists for the generator without pre-launching the extra generator 0
    /// daemons.
    /// </summary>
    public void TriggerProcess(KnowledgeBase KB, int GenId)
    {
      GetBuildDaemon(KB, GenId, false);
    }

    /// <summary>
    /// Runs only while BuildDaemonInProcess reports no initialized daemon. It first drops dead
    /// daemons, then builds a fresh group holding one in-process daemon when the generator has no
    /// group or an empty one; the indexer assignment replaces any existing empty group. Returns
    /// true only when such a daemon was started.
    /// </summary>
    public bool InitializeInProcessDaemon(KnowledgeBase KB, int GenId, BuildDaemonInProcess.StartDaemonDelegate StartDaemon)
    {
      if (!BuildDaemonInProcess.InitializedDaemon)
      {
        if (Daemons.ContainsKey(GenId))
        {
          Daemons[GenId].RemoveDeadDaemons();
        }
        if ((!Daemons.ContainsKey(GenId)) || (Daemons[GenId].GetDaemonCount() == 0))
        {
          BuildDaemonGroup daemonGroup = new BuildDaemonGroup(this, GenId);
          daemonGroup.AddDaemon(BuildDaemonInProcess.StartInProcessDaemon(daemonGroup, StartDaemon, KB, GenId, GetMutexName(GenId), GetSegmentName(GenId), ProductMSBuildPath, ProductTriggerMsBuildName, this.idaemon));
          Daemons[GenId] = daemonGroup;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Devuelve un daemon disponible o lanza la cantidad máxima parametrizada que todavía no habían sido lanzados.
    /// </summary>
    public BuildDaemon GetBuildDaemon(KnowledgeBase KB, int GenId)
    {
      // The public path always asks the group to pre-launch generator 0's extra daemons (see
      // ConcurrentDaemonsToLaunch).
      return GetBuildDaemon(KB, GenId, true);
    }

    /// <summary>
    /// Devuelve un daemon disponible
    /// </summary>
    private BuildDaemon GetBuildDaemon(KnowledgeBase KB, int GenId, bool InitializeAllDaemons)
    {
      // Switching knowledge bases soft-exits every group first, so no daemon or buffered fact set
      // from the previous knowledge base is reused with the new one.
      if (currentKB != null && currentKB != KB)
      {
        SoftExit();
      }
      currentKB = KB;
      BuildDaemonGroup daemonGroup;
      if (!Daemons.ContainsKey(GenId))
      {
        daemonGroup = new BuildDaemonGroup(this, GenId);
        Daemons.Add(GenId, daemonGroup);
      }
      else
      {
        daemonGroup = Daemons[GenId];
      }
      // A group created here is empty, so the group call starts its first daemon.
      return daemonGroup.GetBuildDaemon(InitializeAllDaemons);
    }

    public bool IsLastBuildCancelled()
    {
      // True once SoftExit() or HardExit() has cleared currentKB and no later GetBuildDaemon call
      // has set it again.
      return (currentKB == null);
    }

    /// <summary>
    /// Frees room under the shared limit. Dead daemons in any group are purged first; only if none
    /// were dead is the oldest daemon of the first other group that has one soft-exited. Generator
    /// 26 and forbiddenGenId are skipped, so nothing may be freed at all.
    /// </summary>
    private void RemoveOneDaemonExcept(int forbiddenGenId)
    {
      bool removed = false;
      foreach (BuildDaemonGroup daemon in Daemons.Values)
      {
        removed |= daemon.RemoveDeadDaemons();
      }
      // if no daemon killed, remove one different from the forbidden GenId.
      if (!removed)
      {
        foreach (int GenId in Daemons.Keys)
        {
          // < Devices hack >
          if (!IsSmartDevicesGen(GenId) && GenId != forbiddenGenId && Daemons[GenId].RemoveOneDaemon())
          {
            break;
          }
          // </ Devices hack >
        }
      }
    }

    #region Ejecución de comandos TO DAEMONS!!!
    public bool Execute(KnowledgeBase KB, string firstSectionName,
                        BuildParameters daemonParams,
                        ProcessLine processLine,
                        bool waitResponse, int NGenId, out Object retObject)
    {
      // Same as the overload below with EndOutputSection set to true.
      return Execute(KB, firstSectionName, daemonParams, processLine, waitResponse, NGenId, true, out retObject);
    }

    public bool Execute(KnowledgeBase KB, string firstSectionName,
                        BuildParameters daemonParams,
                        ProcessLine processLine,
                        bool waitResponse, int NGenId, bool EndOutputSection, out Object retObject)
    {
      // Uses the public GetBuildDaemon, so this may start new daemons or reset everything for a
      // new knowledge base before the command is sent.
      BuildDaemon buildDaemon = GetBuildDaemon(KB, NGenId);

      bool success = buildDaemon.DaemonExecute(firstSectionName, daemonParams, processLine, waitResponse, out retObject);
      if (EndOutputSection)
      {
        // The output section is closed only when the call waited for its answer, had a section
        // name and was not a Run command; the section name is rebuilt from the target model, the
        // name and the generator id.
        if (waitResponse && (firstSectionName != null) && (daemonParams.Option != BuildOption.Run))
        {
          // Generic sectionname building for one 'OutputManager' like Check, MsBuild or Pack
          string section = BuildDaemonClient.GetSectionName(KB.DesignModel.Environment.TargetModel, firstSectionName, NGenId);
          CommonServices.Output.EndSection(section, section, success);
        }
      }
      return success;
    }
    #endregion

    #region UIExit
    /// <summary>
    /// Leaves currentKB set, unlike the parameterless overload.
    /// </summary>
    public void SoftExit(int GenId)
    {
      if (Daemons.ContainsKey(GenId))
      {
        RemoveDaemon(GenId);
      }
    }

    public void SoftExit()
    {
      // The keys are copied first because RemoveDaemon deletes from Daemons, and removing entries
      // while enumerating the dictionary throws.
      int[] keys=new int[Daemons.Count];
      Daemons.Keys.CopyTo(keys,0);
      foreach (int GenId in keys)
      {
        RemoveDaemon(GenId);
      }
      currentKB = null;
    }

    public bool RestartDaemon(int GenId, int DaemonProcessId)
    {
      if (Daemons.ContainsKey(GenId))
      {
        // Only the daemon with that process id in the group is restarted; false if no daemon in
        // the group has it.
        return Daemons[GenId].Restart(DaemonProcessId);
      }
      else
      {
        // Cuando cancelaron el trigger se corta la comunicacion y no hay daemons
        TriggerProcess(currentKB, GenId);
        // Restart is reported as failed even though a fresh daemon has just been requested.
        return false;
      }
    }

    public void HardExit()
    {
      int[] keys = new int[Daemons.Count];
      Daemons.Keys.CopyTo(keys, 0);
      foreach (int GenId in keys)
      {
        // Unlike SoftExit, the group is cancelled rather than closed gently; it still dumps its SM
        // facts first (see BuildDaemonGroup.HardExit).
        BuildDaemonGroup daemonGroup = Daemons[GenId];
        daemonGroup.HardExit();
        Daemons.Remove(GenId);
      }
      currentKB = null;
    }
    #endregion

    #region UIMessages
    public bool ProcessOneMessage(int GenId, bool waitResponse)
    {
      // With no current build there is nothing to pump, and true is returned.
      if (currentKB == null)
        return true;
      else
        return GetBuildDaemon(currentKB, GenId, false).ProcessOneMessage(waitResponse);
    }
    #endregion


    private void RemoveDaemon(int GenId)
    {
      // Soft exit of the group flushes its buffered facts to disk before the group is dropped.
      BuildDaemonGroup daemonGroup = Daemons[GenId];
      daemonGroup.SoftExit();
      Daemons.Remove(GenId);
    }

    /// <summary>
    /// False when the generator has no group; otherwise the group's DumpSM result, with the
    /// in-memory facts cleared after writing.
    /// </summary>
    internal bool DumpSM(short genId, int modId, bool merge)
    {
      if (Daemons.ContainsKey(genId))
      {
        return Daemons[genId].DumpSM(modId, merge, true);
      }
      return false;
    }

    internal void ProcessSM(short genId, int modId, int objClass, int objId, List<string> smFacts, HashSet<string> buildFacts)
    {
      // Assumes a group exists for genId; the dictionary indexer throws KeyNotFoundException
      // otherwise.
      Daemons[genId].ProcessSM(modId, objClass, objId, smFacts, buildFacts);
    }

    /// <summary>
    /// Holds the daemons of one generator id in launch order, hands out the first one and buffers
    /// that generator's SM and build facts per module until they are dumped.
    /// </summary>
    public class BuildDaemonGroup
    {
      /// <summary>
      /// Backlog per daemon: once the first daemon's send queue exceeds 5 times the group size,
      /// another daemon is started if the limit allows.
      /// </summary>
      public const int TRIGGER_DAEMON_THRESHOLD = 5;
      private const string WINTE_RECYCLE_COUNT = "SpecifierRecycleCount";
      private const int WINTE_RESILIENT = 0;
      private const int WINTE_RECYCLE_COUNT_DISABLED = -1;
      /// <summary>
      /// Object ids at or above this value, and id 0, are treated by DumpSM as inferred SDTs or
      /// dummy multi-object entries whose previously saved facts are kept.
      /// </summary>
      private const int INFERRED_SDT_ID = 1000000;
      private const int DUMMY_MULTIOBJ_ID = 0;
      /// <summary>
      /// Prefix stripped from an ODBC call object name as a second lookup attempt in LoadSMFile.
      /// </summary>
      private const string PROC_MAIN_PREFIX = "a";

      private List<BuildDaemon> Group = new List<BuildDaemon>();
      public ProcessRunnerData Info = new ProcessRunnerData(true);
      private int GenId;
      private BuildDaemonManager manager;
      private bool m_AutoRestart;
      private bool m_GroupGeneration;
      /// <summary>
      /// Module id -&gt; (class id, object id) -&gt; fact lines reported for that object since the
      /// last dump.
      /// </summary>
      private Dictionary<int, Dictionary<KeyValuePair<int, int>, List<string>>> SMFactsMod = new Dictionary<int, Dictionary<KeyValuePair<int, int>, List<string>>>();
      /// <summary>
      /// Module id -&gt; build facts reported since the last dump; a set, so duplicates collapse.
      /// </summary>
      private Dictionary<int, HashSet<string>> AllBuildFactsMod = new Dictionary<int, HashSet<string>>();

      public BuildDaemonGroup(BuildDaemonManager manager, int GenId)
      {
        this.manager = manager;
        this.GenId = GenId;
      }

      public BuildDaemon GetBuildDaemon()
      {
        return GetBuildDaemon(false);
      }

      public BuildDaemon GetBuildDaemon(bool InitializeAllDaemons)
      {
        try
        {
          // Si ya hay un daemon disponible lo devuelve
          if (Group.Count > 0)
          {
            // Reuse Group[0] when the generator is at its limit or the backlog is acceptable.
            // Example: 2 daemons with 9 queued messages gives 9 <= 10, so no new daemon is
            // started.
            if (manager.CountDaemons(GenId) >= manager.MaxDaemons(GenId) ||
              Group[0].SendQueue.Count <= TRIGGER_DAEMON_THRESHOLD * Group.Count)
            {
              return Group[0];
            }
          }

          // < Devices hack >
          if (!BuildDaemonManager.IsSmartDevicesGen(GenId))
          {
            // When the total is at the limit, one daemon elsewhere is removed before launching;
            // the new daemon is started even if nothing could be removed. Generator 26 skips this
            // because it is outside the counts.
            if (manager.CountDaemonsTotal(GenId) >= manager.MaxDaemons(GenId))
            {
              manager.RemoveOneDaemonExcept(GenId);
            }
          }
          // </ Devices hack >

          // Inicializa el daemon con los fact o con todos si no hay modulo
          BuildDaemon daemon = new BuildDaemon(this, manager.currentKB, GenId, manager.GetMutexName(GenId), manager.GetSegmentName(GenId), manager.ProductMSBuildPath, manager.ProductTriggerMsBuildName, manager.idaemon);
          // Adding before Initialize means the counters already include the daemon while it starts
          // up.
          AddDaemon(daemon);
          daemon.Initialize();

          return daemon;
        }
        finally
        {
          if (InitializeAllDaemons)
          {
            // This runs in finally, so it also runs after an early return of Group[0] or after an
            // exception. Only generator 0 gets extra daemons (see ConcurrentDaemonsToLaunch), and
            // they are not returned to the caller.
            for (int i = manager.ConcurrentDaemonsToLaunch(GenId); i > 0; --i)
            {
              BuildDaemon daemon = new BuildDaemon(this, manager.currentKB, GenId, manager.GetMutexName(GenId), manager.GetSegmentName(GenId), manager.ProductMSBuildPath, manager.ProductTriggerMsBuildName, manager.idaemon);
              AddDaemon(daemon);
              daemon.Initialize();
            }
          }
        }
      }
      
      internal bool AutoRestart
      {
        get
        {
          return m_AutoRestart;
        }
        set
        {
          m_AutoRestart = value;
        }
      }

      internal int MaxDaemons()
      {
        return manager.MaxDaemons(GenId);
      }

      /// <summary>
      /// Determines whether [is resilient].
      /// </summary>
      /// <remarks>
      /// The DYNQ generator does not support recycling, 
      /// so we must override the configuration for this generator.
      /// As of today we do not have plans to migrate
      /// all generators to recycling or alternatives.
      /// </remarks>
      internal bool IsResilient()
      {
        if (GenId == DYNQ_GEN_ID)
        {
          return false;
        }
        // DYNQ is never resilient. Otherwise the group is resilient when its generator may run
        // more than one daemon, or, for generator 0 only, when SpecifierRecycleCount is explicitly
        // 0; the default of -1 does not qualify.
        return manager.MaxDaemons(GenId) > 1 || (GenId == WINTE_GEN_ID && ConfigurationHelper.GetUserSetting(WINTE_RECYCLE_COUNT, WINTE_RECYCLE_COUNT_DISABLED) == WINTE_RESILIENT);
      }

      public int GetDaemonCount()
      {
        return Group.Count;
      }

      public void NotifyResilientArgs(int daemonProcessId, string args)
      {
        BuildDaemon daemon = GetDaemonForProcessId(daemonProcessId);  
        if (daemon != null)
        {
          daemon.NotifyResilientArgs(args);
        }
      }
      

      public void RemoveResilientArgs(int daemonProcessId)
      {
        BuildDaemon daemon = GetDaemonForProcessId(daemonProcessId);
        if (daemon != null)
        {
          daemon.RemoveResilientArgs();
        }
      }

      /// <summary>
      /// Linear scan over the group; null when no daemon has that process id.
      /// </summary>
      private BuildDaemon GetDaemonForProcessId(int DaemonProcessId)
      {
        foreach (BuildDaemon daemon in Group)
        {
          if (daemon.ProcessId == DaemonProcessId)
          {
            return daemon;
          }
        }

        return null;
      }

      public bool Restart(int DaemonProcessId)
      {
        BuildDaemon daemon = GetDaemonForProcessId(DaemonProcessId);
        return (daemon != null) && daemon.Restart();
      }

      /// <summary>
      /// Every daemon is restarted even after one fails; the result is true only if all succeeded.
      /// </summary>
      public bool Restart()
      {
        bool success = true;
        foreach (BuildDaemon daemon in Group)
        {
          success &= daemon.Restart();
        }
        return success;
      }

      #region SoftExit

      //Cierre suave
      public void SoftExit()
      {
        // Facts are flushed before the daemons go away, so buffered SM data is written out on
        // every soft exit.
        DumpAllSM();
        foreach (BuildDaemon daemon in Group)
        {
          daemon.SoftExit();
          // Each removed daemon is taken off the manager's total so the shared limit frees up.
          manager.UpdateCountDaemons(GenId, -1);
        }
        Group.Clear();
        GroupGeneration = false;
        Info.Clear();
      }
      #endregion

      #region HardExit
      /// <summary>
      /// Termina los daemons si están corriendo.
      /// </summary>
      public void HardExit()
      {
        DumpAllSM();
        // Iterates over a snapshot, so the loop is unaffected by any change to Group while daemons
        // are cancelled.
        BuildDaemon[] cancelDaemon = Group.ToArray();
        foreach (BuildDaemon daemon in cancelDaemon)
        {
          daemon.Cancel();
          manager.UpdateCountDaemons(GenId, -1);
        }
        Group.Clear();
        GroupGeneration = false;
        Info.Clear();
      }
      #endregion

      public bool RemoveDeadDaemons()
      {
        bool removed = false;
        // The snapshot is needed because daemons are removed from Group inside the loop.
        foreach (BuildDaemon daemon in Group.ToArray())
        {
          if (!daemon.IsAlive())
          {
            Group.Remove(daemon);
            manager.UpdateCountDaemons(GenId, -1);
            removed = true;
          }
        }
        return removed;
      }

      public bool RemoveOneDaemon()
      {
        if (Group.Count == 0) return false;
        // Index 0 is the oldest daemon, and also the one GetBuildDaemon hands out for reuse.
        BuildDaemon daemon = Group[0];
        Group.Remove(daemon);
        daemon.SoftExit();
        manager.UpdateCountDaemons(GenId, -1);
        return true;
      }

      internal void AddDaemon(BuildDaemon daemon)
      {
        // The counter is raised before the daemon joins the list; every removal path lowers it
        // once per daemon.
        manager.UpdateCountDaemons(GenId, 1);
        Group.Add(daemon);
      }

      // Agrupa los mensajes de generacion en el daemon
      public bool GroupGeneration
      {
        get
        {
          return m_GroupGeneration;
        }
        set
        {
          m_GroupGeneration = value;
        }
      }

      internal void ProcessSM(int modId, int objClass, int objKey, List<string> smFacts, HashSet<string> buildFacts)
      {
        // Only accumulates: build facts merge into the module's set, while SM facts are appended
        // to the object's list, so duplicates survive until DumpSM dedups them.
        List<string> allFacts = GetSMFacts(modId, new KeyValuePair<int, int>(objClass, objKey));
        HashSet<string> allBuildfacts = GetBuildFacts(modId);
        allBuildfacts.UnionWith(buildFacts);
        allFacts.AddRange(smFacts);
      }

      private void DumpAllSM()
      {
        // Only modules with an entry in SMFactsMod are visited, so build facts of a module with no
        // SM entry are not written here. The loop is safe because DumpSM only reads that key and
        // clears the inner dictionary.
        foreach (int modId in SMFactsMod.Keys)
        {
          DumpSM(modId, true, true);
        }
      }

      internal bool DumpSM(int modId, bool merge, bool clearInternalData)
      {
        // Build facts are written first and regardless of the early return below.
        DumpBuildFacts(modId, clearInternalData);
        // In merge mode with nothing new for the module, the existing SM file is left untouched
        // and false is returned.
        if (merge && (GetSMFacts(modId).Count == 0))
        {
          return false;
        }
        // varia: KeyValuePair<int, int> -> ClassId,ObjectId
        // Dado ClassId, en el diccionario debe estar la lista de todos los predicados de ese objeto
        Dictionary<KeyValuePair<int, int>, List<string>> currentFacts = new Dictionary<KeyValuePair<int, int>, List<string>>();
        HashSet<string> lstFacts = new HashSet<string>();
        if (merge)
        {
          // A missing or unreadable file leaves currentFacts empty (see LoadSMFile), so the merge
          // then behaves like a fresh write.
          LoadSMFile(modId, GenId, currentFacts);
        }

        // Elimina las referencias a los objetos para los cuáles llegó información nueva
        foreach (KeyValuePair<int, int> keyClassObj in GetSMFacts(modId).Keys)
        {
          // If object is updated or is an SDT (internally created)
          bool addImportedReference = false;
          // Removing the "info(isbctrn)" marker here also removes it from the buffered list, so
          // the marker is never written to the file.
          List<string> updatedFacts = GetSMFacts(modId, keyClassObj);
          // If sdt is imported then it must remain as it was imported so the xpz imported is the same
          if (updatedFacts.Remove("info(isbctrn)"))
          {
            addImportedReference = true;
          }

          // Without merge, currentFacts is empty, so this branch has no effect. For inferred SDT
          // or dummy ids the old facts stay in currentFacts and are written out together with the
          // new ones.
          if (!merge || (keyClassObj.Value >= INFERRED_SDT_ID) || (keyClassObj.Value == DUMMY_MULTIOBJ_ID))
          {
            // infered SDTs and dummy objects (multi object instructions) are kept
          }
          else
          {
            // An object flagged as imported keeps its previously saved sdt_map_i facts even though
            // its other old facts are replaced.
            if (addImportedReference && currentFacts.ContainsKey(keyClassObj))
            {
              foreach (string fact in currentFacts[keyClassObj])
              {
                // Conserva los sdt_map_i of the imported sdt
                if (fact.StartsWith("sdt_map_i"))
                {
                  lstFacts.Add(fact);
                }
              }
            }
            // The old facts of a regenerated object are dropped, so only the new list represents
            // it. Example: the file has (5,10) "a(1)" and (5,11) "b(2)", and the memory has (5,10)
            // "c(3)"; the output is "b(2)." and "c(3)."
            currentFacts.Remove(keyClassObj);
          }
          lstFacts.UnionWith(updatedFacts);
        }

        // Carga los objetos que no fueron regenerados
        foreach (List<string> remainingFacts in currentFacts.Values)
        {
          // Objects not reported since the last dump keep their saved facts.
          lstFacts.UnionWith(remainingFacts);
        }

        List<string> dedupedFacts = new List<string>(lstFacts);
        // Sorted with the default string comparer, so the file content is ordered and free of
        // duplicates regardless of arrival order.
        dedupedFacts.Sort();
        // Escribe el archivo con los facts
        using (FileStream fSM = new FileStream(GetSMPath(manager.currentKB, modId), FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
        {
          using (StreamWriter sw = new StreamWriter(fSM))
          {
            foreach (string fact in dedupedFacts)
            {
              // Each fact is written as a Prolog clause terminated by a period, e.g. "foo(1,2).",
              // and FileMode.Create truncates any previous file.
              sw.WriteLine(string.Format("{0}.",fact));
            }
            sw.Close();
          }
          fSM.Close();
        }
        // After clearing, a later merge dump of this module returns false until new facts arrive.
        if (clearInternalData)
        {
          // Limpia los Hash ya que el SM se dumpea al disco
          GetSMFacts(modId).Clear();
        }
        return true;
      }

      internal void DumpBuildFacts(int modId, bool clearInternalData)
      {
        HashSet<string> allBuildFacts = GetBuildFacts(modId);
        // With no build facts the existing bf file is left as it was.
        if (allBuildFacts.Count == 0)
        {
          return;
        }
        // Escribe el archivo con los facts
        using (FileStream fbf = new FileStream(GetBuildFactsPath(manager.currentKB, modId), FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
        {
          using (StreamWriter sw = new StreamWriter(fbf))
          {
            foreach (string fact in allBuildFacts)
            {
              // Written in HashSet order, so unlike the SM file this one is not sorted.
              sw.WriteLine(string.Format("{0}.", fact));
            }
            sw.Close();
          }
          fbf.Close();
        }
        if (clearInternalData)
        {
          // Limpia los Hash ya que los buildfacts se dumpea al disco
          allBuildFacts.Clear();
        }
      }

      internal string GetSMPath(KnowledgeBase kb, int modId)
      {
        // Example: generator 15, module 3 gives "sm15_3.ari" in the knowledge base folder.
        return Path.Combine(kb.Location, string.Format("sm{0}_{1}.ari", GenId, modId));
      }

      internal string GetBuildFactsPath(KnowledgeBase kb, int modId)
      {
        return Path.Combine(kb.Location, string.Format("bf{0}_{1}.ari", GenId, modId));
      }

      /// <summary>
      /// Get-or-create: the first call for a module adds an empty dictionary, so callers never see
      /// null.
      /// </summary>
      private Dictionary<KeyValuePair<int,int>, List<string>> GetSMFacts(int modId)
      {
        Dictionary<KeyValuePair<int, int>, List<string>> facts;
        if (!SMFactsMod.TryGetValue(modId, out facts))
        {
          facts = new Dictionary<KeyValuePair<int, int>, List<string>>();
          SMFactsMod.Add(modId, facts);
        }
        return facts;
      }

      private HashSet<string> GetBuildFacts(int modId)
      {
        HashSet<string> facts;
        if (!AllBuildFactsMod.TryGetValue(modId, out facts))
        {
          facts = new HashSet<string>();
          AllBuildFactsMod.Add(modId, facts);
        }
        return facts;
      }

      /// <summary>
      /// Get-or-create per object, so ProcessSM can append without checking for the key first.
      /// </summary>
      private List<string> GetSMFacts(int modId, KeyValuePair<int,int> key)
      {
        List<string> facts;
        Dictionary<KeyValuePair<int, int>, List<string>> allRecordedFacts = GetSMFacts(modId);
        if (!allRecordedFacts.TryGetValue(key, out facts))
        {
          facts = new List<string>();
          allRecordedFacts.Add(key, facts);
        }
        return facts;
      }
      
      private void LoadSMFile(int modId, int GenId, Dictionary<KeyValuePair<int, int>, List<string>> facts)
      {
        try
        {
          // A missing file raises FileNotFoundException, a kind of IOException caught below, so
          // the dictionary simply stays empty.
          using (FileStream fSM = new FileStream(GetSMPath(manager.currentKB, modId), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
          {
            using (StreamReader sr = new StreamReader(fSM))
            {
              while (!sr.EndOfStream)
              {
                // Blank lines are skipped; every other line is parsed and grouped under the (class
                // id, object id) key of the object it belongs to.
                String actFact = sr.ReadLine().Trim();
                if (actFact.Length == 0)
                {
                  continue;
                }
                // The key is derived from the fact name; names not handled below go to (-1,-1).
                PrologFact fact = PrologFact.Parse(actFact);
                int objClassId=0;
                int objId=0;
                if (fact != null)
                {
                  // Si es una SDT no se regenera en el caso de generacion por cambios
                  if (fact.Name.Equals("called_program_i"))
                  {
                    // On a failed TryParse the out value is 0, so an unparsable id falls back to 0
                    // after the trace message.
                    if (!int.TryParse(fact.Parameters[0], out objClassId))
                    {
                      Trace.WriteLine("Unable to parse called_program_i first parameter is not a number:" + fact.Parameters[0]);
                    }
                    if (!int.TryParse(fact.Parameters[1], out objId))
                    {
                      Trace.WriteLine("Unable to parse called_program_i second parameter is not a number:" + fact.Parameters[1]);
                    }
                  }
                  else if (fact.Name.Equals("sdt_map_i"))
                  {
                    // RuleObject and ObjId
                    int N;
                    // The third argument is a bracketed list whose first two items are the class
                    // id and the object id, e.g. "[5,7]" gives class 5, object 7.
                    List<string> param = PrologFact.ParseList(fact.Parameters[2], out N);
                    objClassId = int.Parse(param[0]);
                    int.TryParse(param[1], out objId);
                  }
                  else if (fact.Name.Equals("domain_i"))
                  {
                    objClassId = 11;
                    if (!int.TryParse(fact.Parameters[0], out objId))
                    {
                      Trace.WriteLine("Unable to parse domain_i" + fact.Parameters[0]);
                    }
                    objId = int.Parse(fact.Parameters[0]);
                  }
                  else if (fact.Name.Equals("external_library_i"))
                  {
                    // Facts without three arguments are skipped here, so a merged dump drops them
                    // from the rewritten file.
                    if (fact.Parameters.Count != 3)
                    {
                      // La version vieja de los facts no dan la fuente de la libreria externa
                      // Es preferible perder performance regenerando (pues no se lo podemos achicar a varios objetos)
                      continue;
                    }
                    int N;
                    List<string> param = PrologFact.ParseList(fact.Parameters[2], out N);
                    objClassId = int.Parse(param[0]);
                    int.TryParse(param[1], out objId);
                  }
                  else if (fact.Name.Equals("odbc_call_i"))
                  {
                    //CommunicationDef is the first parameter
                    string atom = PrologFact.ParseAtom(fact.Parameters[0]).Replace("\\", ".");
                    // The atom is unquoted and its backslashes become dots before being resolved
                    // as a qualified name in the module's KB model; when nothing is found, the key
                    // stays (0,0).
                    try
                    {
                      QualifiedName qualName = new QualifiedName(atom);
                      KBModel kbModel = manager.currentKB.GetModel(new EntityKey(EntityType.BuiltInType.Model, modId));
                      EntityKey objKey = kbModel.Objects.GetKey("Objects", qualName);
                      // Second attempt: strip the leading prefix character from the object name
                      // and look it up again.
                      if (objKey == null && qualName.ObjectName.StartsWith(PROC_MAIN_PREFIX))
                      {//Main object of module
                        qualName = new QualifiedName(qualName.ModuleName, qualName.ObjectName.Substring(1));
                        objKey = kbModel.Objects.GetKey("Objects", qualName);
                      }
                      if (objKey != null)
                      {
                        objClassId = ObjClass.ToShortObjClass(objKey.Type);
                        objId = objKey.Id;
                      }
                    }
                    catch
                    {
                      // Any failure while resolving the name files the fact under (-1,-1).
                      objClassId = -1;
                      objId = -1;
                    }
                  }
                  else
                  {
                    Trace.WriteLine("Unable to parse " + actFact);
                    objClassId = -1;
                    objId = -1;
                  }
                }
                // The fact is stored in its re-serialized form from PrologFact.ToString, which
                // drops anything after the closing parenthesis and the spaces around its
                // arguments.
                KeyValuePair<int, int> key = new KeyValuePair<int, int>(objClassId, objId);
                List<string> objFacts;
                if (!facts.TryGetValue(key, out objFacts))
                {
                  objFacts = new List<string>();
                  facts.Add(key, objFacts);
                }
                // Genera un nuevo fact a partir de lo que leyo para no copiar la basura que puede venir al final del archivo
                objFacts.Add(fact.ToString());
              }
              sr.Close();
            }
            fSM.Close();
          }
        }
        catch (IOException)
        {
          // No hay forma de capturar el error cuando no puede habrir el
          // archivo por el momento (esta el metodo Exists de archivo pero no hay ExceptionFileNotFound)
        }
      }
    }


  }

  /// <summary>
  /// Prolog literal
  /// </summary>
  internal class PrologFact
  {
    /// <summary>
    /// A fact name ends at the first of these characters, and the same characters are trimmed from
    /// the start of a line before parsing.
    /// </summary>
    private const string k_DelimiterChars= "()., \t\r\n";

    private readonly string m_Name;
    private readonly List<string> m_Parameters;

    private PrologFact(string name, IEnumerable<string> parameters)
    {
      m_Name = name;
      m_Parameters = new List<string>(parameters);
    }

    public string Name { get { return m_Name; } }

    public List<string> Parameters { get { return m_Parameters; } }

    /// <summary>
    /// Splits a bracketed argument text into top-level items, starting after the opening character
    /// at index 0. Commas split only outside quotes and nested brackets; a ')' or ']' at depth 0
    /// ends the current item. Example: "(1,'a,b',[x,y])." gives "1", "'a,b'", "[x,y]", and Idx ends
    /// just past the ')'.
    /// </summary>
    public static List<string> ParseList(string line, out int Idx)
    {
      List<string> parms = new List<string>();
      // Index 0 is assumed to hold the opening '(' or '[', so it is never examined.
      int start=1;
      int end=line.Length;
      int bracketLevel = 0;
      bool isQuote=false; //so far only single quotes are supported
      bool isLastCharEscape=false;
      bool skipCurrentChar=false;
      Idx = start;
      // end shrinks to the closing ')' index when it is found, which stops the scan and ignores
      // any trailing text.
      while(Idx < end)
      {
        bool currentCharIsEscape = false;
        if (skipCurrentChar)
        {
          skipCurrentChar = false;
          Idx++;
          continue;
        }
        switch (line[Idx])
        {
          // A '0' outside quotes followed by a quote follows Prolog's 0'c character-code notation:
          // the quote does not toggle quoting and the next character is skipped, so "0'(" leaves
          // the bracket depth unchanged.
          case '0':
            currentCharIsEscape = !isQuote;
            break;
          case '\'': //single Quote
            if (!isLastCharEscape)//Escaped char
            {
              isQuote = !isQuote;
            } 
            else
            {
              skipCurrentChar = true;//Skip the escaped char
            }
            break;
          case '(':
            if (!isQuote)
            {
              bracketLevel++;
            }
            break;
          // A ')' at depth 0 closes the argument list: the last item is added and the loop ends.
          case ')':
            if (!isQuote)
            {
              if (bracketLevel == 0)
              {
                parms.Add(line.Substring(start, Idx-start).Trim());
                start = Idx+1;
                end=Idx;
                break;
              }
              bracketLevel--;
            }
            break;
          case '[':
            if (!isQuote)
            {
              bracketLevel++;
            }
            break;
          // A ']' at depth 0 closes a bare list like "[5,7]" and adds its last item. The depth
          // then drops to -1, so any later commas do not split.
          case ']':
            if (!isQuote)
            {
              if (bracketLevel == 0)
              {
                parms.Add(line.Substring(start, Idx - start).Trim());
                start = Idx + 1;
              }
              bracketLevel--;
            }
            break;
          // Only top-level, unquoted commas separate items.
          case ',':
            if (bracketLevel == 0 && !isQuote)
            {
              parms.Add(line.Substring(start, Idx - start).Trim());
              start = Idx + 1;
            }
            break;
          // These characters do not affect nesting or quoting.
          case '*':
            break;
          case '+':
            break;
          case '\\':
            break;
        }
        isLastCharEscape = currentCharIsEscape;
        Idx++;
      }
      return parms;
    }

    /// <summary>
    /// Returns null for null, blank or delimiter-only input. Otherwise the name runs up to the
    /// first delimiter and the rest is handed to ParseList, e.g. "foo." gives name "foo" and no
    /// parameters.
    /// </summary>
    public static PrologFact Parse(string line)
    {
      if (line != null && line.Trim().Length > 0)
      {
        // Leading spaces, parentheses or periods are dropped so that the name starts at the first
        // real character.
        line = line.TrimStart(k_DelimiterChars.ToCharArray());
        if (line.Length == 0)
          return null;

        int splitPos = line.IndexOfAny(k_DelimiterChars.ToCharArray());
        if (splitPos == -1)
        {
          splitPos = line.Length;
        }

        string actName = line.Substring(0, splitPos);
        line = line.Substring(splitPos);
        int idx;
        // When the name is followed by "." or nothing, ParseList finds no items and the fact has
        // zero parameters.
        List<string> parms = ParseList(line, out idx);
        return new PrologFact(actName, parms);
      }
      return null;
    }

    /// <summary>
    /// Removes surrounding single quotes and collapses doubled backslashes, e.g. 'mod\\obj' gives
    /// mod\obj; unquoted atoms are returned unchanged.
    /// </summary>
    public static string ParseAtom(string atom)
    {
      if (atom.StartsWith("'") && atom.EndsWith("'"))
      {
        return atom.Substring(1, atom.Length -2).Replace("\\\\", "\\");
      }
      return atom;
    }

    /// <summary>
    /// Rebuilds the text as Name or Name(p1,p2) with no spaces; together with the trimming in
    /// ParseList this normalizes the spacing of the source line.
    /// </summary>
    public override string ToString()
    {
      if (Parameters.Count == 0)
      {
        return Name;
      }
      return string.Format("{0}({1})", Name, string.Join(",", Parameters.ToArray()));
    }
  }
}
