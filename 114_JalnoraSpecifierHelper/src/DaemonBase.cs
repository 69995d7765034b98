using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Build;
using Jalnora.Common.Helpers.SharedMemory;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Helpers;
using Jalnora.Specifier.Helper.Requests;
using Jalnora.Udm.Framework;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// State shared by the specifier and generator daemons of one worker: the knowledge base, the
	/// shared-memory queue to the main tool (named by SegmentName, tied to the GXProcessId
	/// process), the model object cache kept between tasks, and the task facts handed to the
	/// logic engine. Whoever starts the worker sets KB, SegmentName, GXProcessId and GeneratorId
	/// (and Data, for generators) before the first GetNextTask.
	/// </summary>
	public abstract class DaemonBase
	{
		/// <summary>
		/// Commands the generator daemons pass to BaseGetNextTask, and tasks they assert for the
		/// logic engine (gen_task_i).
		/// </summary>
		public enum COMMAND
		{
			gen_task_no_cmd = 1,
			gen_task_gen_all = 2,
			gen_task_gen_remaining = 3,
			gen_task_gen_group = 4,
			gen_task_gen_before_generate = 5,
			gen_task_eof = (int)BuildResponseServer.FinishTask,
			gen_task_group_done = 20,
			gen_task_remaining_done = 20
		}

		/// <summary>
		/// Above this many private bytes the worker counts as under memory pressure (a 32-bit
		/// process runs out of address space near 2 GB).
		/// </summary>
		const long MEMORY_PRESSURE_32BIT = 1200L * 1024 * 1024;
		const long MEMORY_PRESSURE_64BIT = 4096L * 1024 * 1024;
		const string RESTART_ARGS = "RestartArgs=";

		public static KnowledgeBase KB { get; set; }
		public static string SegmentName { get; set; }
		public static int GXProcessId { get; set; }
		public static int GeneratorId { get; set; }

		/// <summary>
		/// Hooks the starter hands to the daemon, e.g. "BeforeGenerateDelegate".
		/// </summary>
		public static IDictionary<string, object> Data = new Dictionary<string, object>();

		public static IProgressListener IProgListener { get; private set; }

		/// <summary>
		/// "model.class.id" of the object being worked on when the worker was recycled, taken from
		/// a RestartArgs= argument of the restarted process; null on a first start.
		/// </summary>
		public static string RestartArgs { get; private set; }

		public static bool IsRestart
		{
			get { return RestartArgs != null; }
		}

		public static int MyProcessId
		{
			get { return Process.GetCurrentProcess().Id; }
		}

		/// <summary>
		/// A daemon started by the main tool on one of its own threads.
		/// </summary>
		public static bool InProcessDaemon
		{
			get { return GXProcessId == MyProcessId; }
		}

		public static SHMBidirQueue m_Queue;

		/// <summary>
		/// The client side of the queue the main tool serves under SegmentName. Receiving gives up
		/// once the main tool's process is gone (not watched for in-process daemons). Clearing
		/// m_Queue makes the next use open it again.
		/// </summary>
		public static SHMBidirQueue Queue
		{
			get
			{
				if (m_Queue == null)
					m_Queue = new SHMBidirClient(SegmentName, InProcessDaemon ? null : GetGXProcess(), null);
				return m_Queue;
			}
		}

		static Process GetGXProcess()
		{
			try
			{
				return Process.GetProcessById(GXProcessId);
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		protected static void InitializeDaemon()
		{
			Interop.KB = KB;
			RestartArgs = null;
			foreach (string arg in Environment.GetCommandLineArgs())
			{
				int pos = arg.IndexOf(RESTART_ARGS, StringComparison.OrdinalIgnoreCase);
				if (pos >= 0)
					RestartArgs = arg.Substring(pos + RESTART_ARGS.Length).Trim('"');
			}

			ProgressListener listener = new ProgressListener();
			listener.NotifyMessageHandler += delegate(string message) { CommonServices.Output.AddLine(message); };
			IProgListener = listener;

			Trace.WriteLine(string.Format("[DaemonBase] Initialized - ProcessId: {0} - GXProcessId: {1} - Segment: {2} - Restart: {3}", MyProcessId, GXProcessId, SegmentName, RestartArgs ?? "no"));
		}

		public static int GetGeneratorId()
		{
			return GeneratorId;
		}

		public static KBModel GetModel(KnowledgeBase kb, int model)
		{
			return kb.GetModel(EntityKey.CreateKey<KBModel>(model));
		}

		/// <summary>
		/// An unknown model id is returned unchanged.
		/// </summary>
		public static int GetDesignModelId(int model)
		{
			KBModel kbModel = GetModel(KB, model);
			return (kbModel == null) ? model : kbModel.GetDesignModel().Id;
		}

		/// <summary>
		/// Check specification when the options ask only to check, full specification otherwise.
		/// </summary>
		public static int GetSpecType(BuildOptions options)
		{
			return (int)((options & BuildOptions.CheckSpecification) == BuildOptions.CheckSpecification ? SpecificationType.Check : SpecificationType.Full);
		}

		public static bool HasMemoryPressure()
		{
			long limit = (IntPtr.Size == 4) ? MEMORY_PRESSURE_32BIT : MEMORY_PRESSURE_64BIT;
			return Process.GetCurrentProcess().PrivateMemorySize64 > limit;
		}

		#region Model object cache
		/// <summary>
		/// The object cache kept open while the daemon works on one model.
		/// </summary>
		public static IKBObjectCache m_cache;
		static int m_CacheModel = -1;
		static DateTime m_CacheTimestamp = DateTime.MinValue;
		static IDictionary<int, SpecificationListHelper> s_SpecificationListHelpers = new Dictionary<int, SpecificationListHelper>();

		public static void RestartModelObjectCache(int model)
		{
			RestartModelObjectCache(model, false);
		}

		/// <summary>
		/// Opens a new cache for the model, unless one is open for it already and force is false.
		/// </summary>
		public static void RestartModelObjectCache(int model, bool force)
		{
			if (!force && m_cache != null && m_CacheModel == model)
				return;

			EndModelObjectCache();
			m_cache = new ScopedModelObjectCache();
			m_CacheModel = model;
			m_CacheTimestamp = DateTime.Now;
		}

		public static void EndModelObjectCache()
		{
			if (m_cache != null)
			{
				((IDisposable)m_cache).Dispose();
				m_cache = null;
			}
			m_CacheModel = -1;
			s_SpecificationListHelpers.Clear();
		}

		/// <summary>
		/// A task for another model than the last one, or the first task after a finished run
		/// (ResetCacheTimestamp), starts from a fresh cache; returns whether it did.
		/// </summary>
		protected static bool CheckRestartModelObjectCache(BuildParameters buildParams, int lastModel)
		{
			if (buildParams.Model == lastModel && m_CacheTimestamp != DateTime.MinValue)
				return false;

			RestartModelObjectCache(buildParams.Model, true);
			return true;
		}

		protected static void ResetCacheTimestamp()
		{
			m_CacheTimestamp = DateTime.MinValue;
		}

		public static SpecificationListHelper GetSpecificationListHelper(int modelId)
		{
			SpecificationListHelper helper;
			if (!s_SpecificationListHelpers.TryGetValue(modelId, out helper))
			{
				helper = new SpecificationListHelper(GetModel(KB, modelId));
				s_SpecificationListHelpers[modelId] = helper;
			}
			return helper;
		}
		#endregion

		#region Responses
		public static void sendGXResponse(string segmentName, bool success)
		{
			sendGXResponse(segmentName, success, null);
		}

		/// <summary>
		/// Ends the main tool's wait for the current task: DoneTask carries { success, result }.
		/// </summary>
		public static void sendGXResponse(string segmentName, bool success, object result)
		{
			if (segmentName == SegmentName)
			{
				Queue.Send(new BuildResponse(BuildResponseOption.DoneTask, success, result));
				return;
			}
			using (SHMBidirQueue queue = new SHMBidirClient(segmentName, InProcessDaemon ? null : GetGXProcess(), null))
				queue.Send(new BuildResponse(BuildResponseOption.DoneTask, success, result));
		}
		#endregion

		#region Task facts
		public static string spc_task_i(int task, int model, int fromModel, int modelInfo, int specType, string outputFile)
		{
			return string.Format(CultureInfo.InvariantCulture, "spc_task_i({0}, {1}, {2}, {3}, {4}, {5})", task, model, fromModel, modelInfo, specType, PrologFormat.ToString(outputFile));
		}

		public static string spc_task_info_i(int objClass, int objId, string generators)
		{
			return string.Format(CultureInfo.InvariantCulture, "spc_task_info_i({0}, {1}, {2})", objClass, objId, PrologFormat.ToString(generators));
		}

		public static string spc_obj_id_i(int objClass, int objId)
		{
			return string.Format(CultureInfo.InvariantCulture, "spc_obj_id_i({0}, {1})", objClass, objId);
		}

		protected static string gen_task_i(int task, int workingModel, int designModel)
		{
			return string.Format(CultureInfo.InvariantCulture, "gen_task_i({0}, {1}, {2})", task, workingModel, designModel);
		}

		protected static string dynq_task_i(int task, int model, int designModel, int modelInfo, int flags, string data)
		{
			return string.Format(CultureInfo.InvariantCulture, "dynq_task_i({0}, {1}, {2}, {3}, {4}, {5})", task, model, designModel, modelInfo, flags, PrologFormat.ToString(data));
		}

		protected static string dynq_query_i(string query)
		{
			return string.Format(CultureInfo.InvariantCulture, "dynq_query_i({0})", PrologFormat.ToString(query));
		}

		/// <summary>
		/// One gen_obj_name_i fact per name of a ';'-separated list.
		/// </summary>
		public static void AssertObjectsToGenerate(string objectNames)
		{
			if (string.IsNullOrEmpty(objectNames))
				return;
			foreach (string name in objectNames.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				Global.Prolog.Assert(string.Format(CultureInfo.InvariantCulture, "gen_obj_name_i({0})", PrologFormat.ToString(name)));
		}
		#endregion
	}
}
