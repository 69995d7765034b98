/*
 * Drives code generation through a build daemon process. GenerateAll runs a full generation for
 * one generator, or opens a batch when the daemon groups generation. GenerateGroup sends lists of
 * object names into the current batch, and GenerateExtraGens runs each generator queued by
 * NotifyNGen. A per-build flag lets the before-generate hook run at most once until GenerateAll
 * finishes or NotifyStartNewBuild resets it. Object lists whose XREF file still exists are held
 * back and merged into a later group call once that file is gone. DaemonHandleResponse answers
 * daemon messages and releases the named semaphores the daemon waits on.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Build;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Protection;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Services;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Jalnora.Udm.Framework;
namespace CaldaTro.Common.Build
{
	public class BuildDaemonClientGenerator : BuildDaemonClient
	{
		public delegate bool DoAfterGenerate(KBModel model);
		public delegate bool DoBeforeGenerate(KBModel model);
		/// <summary>
		/// Static, so all instances share one batch counter.
		/// </summary>
		private static short m_batchId = 0;
		private static char[] COLON = new char[] { ';' };
		/// <summary>
		/// Generator ids queued by NotifyNGen; GenerateAll removes its own id and GenerateExtraGens
		/// clears the set after running them.
		/// </summary>
		protected HashSet<int> ExtraGensToCall;
		private bool m_BeforeGenerateFired;
		public bool MergeSM
		{
			get
			{
				return m_MergeSM;
			}
			set
			{
				m_MergeSM = value;
			}
		}
		protected bool m_MergeSM = true;
		/// <summary>
		/// Each key is an XREF file path and each value is the semicolon-joined object names
		/// waiting on that file; GenerateGroup reads and changes it only under a lock on the list.
		/// </summary>
		private IList<KeyValuePair<string, string>> pendingObjects = new List<KeyValuePair<string, string>>();
		public BuildDaemonClientGenerator()
			: base("Generator")
		{
			this.ExtraGensToCall = new HashSet<int>();
		}
		/// <summary>
		/// Increments the shared counter before returning it, so the first call yields 1;
		/// CurrentBatchId reads it without incrementing, so group calls join the batch opened last.
		/// </summary>
		public static short NewBatchId
		{
			get
			{
				return BuildDaemonClientGenerator.m_batchId += 1;
			}
		}
		public static short CurrentBatchId
		{
			get
			{
				return BuildDaemonClientGenerator.m_batchId;
			}
		}
		public bool GenerateAll(KBModel model, int genId, BuildDaemonClientGenerator.DoBeforeGenerate beforeGenerate, BuildDaemonClientGenerator.DoAfterGenerate afterGenerate)
		{
			if (!this.FireBeforeGenerate(model, beforeGenerate))
			{
				return false;
			}
			BuildDaemon buildDaemon = this.m_DaemonManager.GetBuildDaemon(model.KB, genId);
			// A daemon that groups generation only gets a batch opened here; either way a fresh
			// batch id is taken.
			BuildParameters buildParameters = new BuildParameters(buildDaemon.GroupGeneration ? BuildOption.BEGIN_GENERATE_BATCH : BuildOption.GENERATE, model.Id, BuildDaemonClientGenerator.NewBatchId);
			// Only plain GENERATE gets the "Generation" section; a batch start passes null.
			string sectionName = (buildParameters.Option == BuildOption.GENERATE) ? "Generation" : null;
			object obj;
			bool flag = buildDaemon.DaemonExecute(sectionName, buildParameters, null, true, out obj);
			// The after hook runs whether or not the daemon call succeeded.
			if (afterGenerate != null)
			{
				afterGenerate(model);
			}
			this.RemoveExtraGenToCall(genId);
			string sectionName2 = BuildDaemonClient.GetSectionName(model, "Generation", genId);
			CommonServices.Output.EndSection("Generation", sectionName2, flag);
			// Cleared so the next build fires the before hook again.
			this.m_BeforeGenerateFired = false;
			this.TryDumpSM((short)genId, model.Id);
			LicenseManager.EndProtection(genId);
			return flag;
		}
		public bool GenerateGroup(int genId, KBModel model, int objClass, int objId, string objects)
		{
			// Does nothing and returns false unless concurrent generation is on and genId is the
			// model's environment generator.
			if (BuildDaemonClient.ConcurrentGeneration && genId == model.GetAs<GxModel>().Environment.Generator)
			{
				if (!this.FireBeforeGenerate(model))
				{
					return false;
				}
				BuildDaemon buildDaemon = this.m_DaemonManager.GetBuildDaemon(model.KB, genId);
				bool flag = !buildDaemon.GroupGeneration;
				object obj;
				lock (this.pendingObjects)
				{
					// A daemon that does not group generation gets any open batch ended under a
					// new id, and deferred objects are dropped.
					if (flag)
					{
						buildDaemon.DaemonExecute(null, new BuildParameters(BuildOption.END_GENERATE_BATCH, model.Id, BuildDaemonClientGenerator.NewBatchId), null, false, out obj);
						this.pendingObjects.Clear();
					}
					objects = this.CheckReferenceProcessorPending(model, objClass, objId, objects);
				}
				// Empty means every object was deferred or none were given, so no daemon call is
				// made.
				if (string.Empty.Equals(objects))
				{
					return true;
				}
				BuildParameters daemonParams = new BuildParameters(BuildOption.GENERATE_GROUP, model.Id, BuildDaemonClientGenerator.CurrentBatchId);
				daemonParams.Add("ObjectNames", objects);
				return buildDaemon.DaemonExecute("Generation", daemonParams, null, false, out obj);
			}
			return false;
		}
		/// <summary>
		/// Example: pending holds (A.cll,"x;y") with A.cll gone and (B.cll,"z") with B.cll present;
		/// if this object's file is absent and objects is "w", the result is "x;y;w" and only B
		/// stays pending. Entries are staged in a stack because removing them inside the foreach
		/// would break the enumeration.
		/// </summary>
		private string CheckReferenceProcessorPending(KBModel model, int objClass, int objId, string objects)
		{
			string userDirectory = model.KB.UserDirectory;
			string path = string.Format("{0}\\XREF_{1}_{2}.cll", userDirectory, objClass, IntegerConverter.FromRadix(objId, 36, 4));
			string text = string.Empty;
			Stack<KeyValuePair<string, string>> stack = new Stack<KeyValuePair<string, string>>();
			foreach (KeyValuePair<string, string> current in this.pendingObjects)
			{
				if (!File.Exists(current.Key))
				{
					stack.Push(current);
					text += (string.Empty.Equals(text) ? current.Value : (";" + current.Value));
				}
			}
			foreach (KeyValuePair<string, string> current2 in stack)
			{
				this.pendingObjects.Remove(current2);
			}
			// While this object's XREF file exists, its names are deferred instead of returned.
			if (File.Exists(path))
			{
				this.pendingObjects.Add(new KeyValuePair<string, string>(path, objects));
			}
			else
			{
				text += (string.Empty.Equals(text) ? objects : (";" + objects));
			}
			return text;
		}
		public bool GenerateExtraGens(KBModel model)
		{
			bool flag = true;
			// Iterates over a copy because GenerateAll removes ids from the set during the loop.
			int[] array = new int[this.ExtraGensToCall.Count];
			this.ExtraGensToCall.CopyTo(array, 0);
			int[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				int num = array2[i];
				// Smart-device generators run only when enabled for the model.
				if (!GeneratorHelper.IsSmartDeviceGenerator(num) || GeneratorHelper.IsSDGeneratorEnabled(model, num))
				{
					// Keeps going after a failure; the result is false if any run failed.
					flag &= this.GenerateAll(model, num, null, null);
				}
			}
			this.ExtraGensToCall.Clear();
			return flag;
		}
		/// <summary>
		/// Returns true only when genId was newly queued.
		/// </summary>
		protected internal bool NotifyNGen(int modelId, int genId)
		{
			if (!this.ExtraGensToCall.Contains(genId))
			{
				this.ExtraGensToCall.Add(genId);
				return true;
			}
			return false;
		}
		private void RemoveExtraGenToCall(int genId)
		{
			if (this.ExtraGensToCall.Contains(genId))
			{
				this.ExtraGensToCall.Remove(genId);
			}
		}
		/// <summary>
		/// Binds the generators service method named DoBeforeGenerate by reflection; any exception
		/// is swallowed and true is returned, so a failed bind does not stop generation.
		/// </summary>
		private bool FireBeforeGenerate(KBModel model)
		{
			if (!this.m_BeforeGenerateFired)
			{
				try
				{
					IGeneratorsService generators = CalroRaServices.Generators;
					BuildDaemonClientGenerator.DoBeforeGenerate beforeGenerate = Delegate.CreateDelegate(typeof(BuildDaemonClientGenerator.DoBeforeGenerate), generators, "DoBeforeGenerate") as BuildDaemonClientGenerator.DoBeforeGenerate;
					return this.FireBeforeGenerate(model, beforeGenerate);
				}
				catch
				{
				}
			}
			return true;
		}
		private bool FireBeforeGenerate(KBModel model, BuildDaemonClientGenerator.DoBeforeGenerate beforeGenerate)
		{
			if (beforeGenerate != null && !this.m_BeforeGenerateFired)
			{
				// Set before the hook runs, so even if the hook returns false, later calls skip it
				// and return true until the flag is reset.
				this.m_BeforeGenerateFired = true;
				return beforeGenerate(model);
			}
			return true;
		}
		internal void NotifyStartNewBuild()
		{
			this.m_BeforeGenerateFired = false;
		}
		public override void DaemonPreExecute(BuildDaemon daemon, BuildParameters daemonParams)
		{
		}
		/// <summary>
		/// Always reports false through both the return value and retValue; responses are handled
		/// only for their side effects.
		/// </summary>
		public override bool DaemonHandleResponse(BuildDaemon daemon, BuildResponse response, BuildParameters daemonParams, out bool retValue)
		{
			retValue = false;
			switch (daemonParams.Option)
			{
			case BuildOption.IDLE:
			case BuildOption.GENERATE:
			case BuildOption.GENERATE_GROUP:
			case BuildOption.BEGIN_GENERATE_BATCH:
			case BuildOption.END_GENERATE_BATCH:
			case BuildOption.KILL:
				switch (response.Option)
				{
				case BuildResponseOption.REQUEST_ELDEREN_PROTECTION:
				{
					// The payload holds a short generator id and a semaphore name; the semaphore
					// is released after the protection attempt, and failed protection turns off
					// the daemon's auto-restart.
					int genId = (short)((object[])response.Object)[0];
					string name = (string)((object[])response.Object)[1];
					Semaphore semaphore = new Semaphore(0, 1, name);
					try
					{
						if (!LicenseManager.StartProtection(genId))
						{
							daemon.AutoRestart = false;
						}
						semaphore.Release();
					}
					finally
					{
						if (semaphore != null)
						{
							((IDisposable)semaphore).Dispose();
						}
					}
					break;
				}
				case BuildResponseOption.SIGNAL_CAN_RESTART:
				{
					CommonServices.Output.AddText("Restarting Generator daemon...\n");
					// The payload holds a process id; if the manager cannot restart the daemon,
					// the process is killed, and errors such as it having already exited are
					// ignored.
					int num = (int)((object[])response.Object)[0];
					if (!this.m_DaemonManager.RestartDaemon(daemon.GenId, num))
					{
						try
						{
							Process.GetProcessById(num).Kill();
						}
						catch
						{
						}
					}
					break;
				}
				case BuildResponseOption.SIGNAL_UPDATE_SM:
					// Passes the six payload elements to the manager in order.
					this.m_DaemonManager.ProcessSM((short)((object[])response.Object)[0], (int)((object[])response.Object)[1], (int)((object[])response.Object)[2], (int)((object[])response.Object)[3], ((object[])response.Object)[4] as List<string>, ((object[])response.Object)[5] as HashSet<string>);
					break;
				case BuildResponseOption.DUMP_SM:
				{
					// Honours MergeSM, then releases the semaphore named by the third payload
					// element so the daemon can continue.
					this.m_DaemonManager.DumpSM((short)((object[])response.Object)[0], (int)((object[])response.Object)[1], this.MergeSM);
					Semaphore semaphore = new Semaphore(0, 1, (string)((object[])response.Object)[2]);
					try
					{
						semaphore.Release();
						semaphore.Close();
					}
					finally
					{
						if (semaphore != null)
						{
							((IDisposable)semaphore).Dispose();
						}
					}
					break;
				}
				}
				break;
			// Smart-device options need no handling here.
			case BuildOption.SD_CHECK_CONFIGURATION:
				break;
			case BuildOption.SD_RECONFIGURE:
				break;
			case BuildOption.SD_INSTALL:
				break;
			case BuildOption.SD_GETPROPERTIES:
				break;
			}
			return false;
		}
		public bool TryDumpSM(short genId, int modId)
		{
			// Always merges, whatever MergeSM is set to.
			return this.m_DaemonManager.DumpSM(genId, modId, true);
		}
		public override void SavePerfProps(BuildDaemon daemon)
		{
		}
		/// <summary>
		/// This client adds no output sections beyond its own.
		/// </summary>
		public override IEnumerable<string> GetOtherSectionNames()
		{
			return new string[0];
		}
	}
}
