/*
 * Waits until a named mutex held elsewhere is released, then reads build parameters from a named
 * shared memory segment and runs the matching build task under this task's build engine. The
 * knowledge base is closed afterwards whether or not that task ran or succeeded.
 */
namespace Elderen.MsBuild.Tasks
{
	using System;
	using Microsoft.Build.Utilities;
	using Microsoft.Build.Framework;

	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Helpers.Build;
	using Jalnora.Common.Helpers.SharedMemory;
	using System.Threading;
	using Jalnora.Common.Helpers;
	using CaldaTro.Common.Services;
	using Jalnora.MsBuild.Common;

	/// <summary>
	/// Waits for a mutex to be free and then do the task
	/// </summary>
	public class BuildWait : Jalnora.MsBuild.Common.JalnoraTask
	{
		#region build related

		string m_MutexName;
		string m_SegmentName;

		/// <summary>
		/// Build wait
		/// </summary>
		public BuildWait() : base()
		{
		}

		/// <summary>
		/// Server mutex name
		/// </summary>
		public string MutexName { get { return m_MutexName; } set { m_MutexName = value; } }
		/// <summary>
		/// Shared memory name
		/// </summary>
		public string SegmentName { get { return m_SegmentName; } set { m_SegmentName = value; } }

		/// <summary>
		/// Executes the task.
		/// </summary>
		/// <returns>true if success, false otherwise.</returns>
		public override bool Execute()
		{
			// Both names must be non-empty before anything else happens; otherwise the task
			// returns false at once.
			if (string.IsNullOrEmpty(this.MutexName) || string.IsNullOrEmpty(this.SegmentName))
				return false;

			bool success = false;

			try
			{
				CalroRaServices.Specifier.Initialize(KB);
				// OpenExisting throws if no mutex has that name, and the catch below turns that
				// into a false result. Waiting and then releasing only blocks until the current
				// owner lets go; this task does not hold the mutex while it works.
				using (Mutex mutex = Mutex.OpenExisting(this.MutexName))
				{
					mutex.WaitOne();
					mutex.ReleaseMutex();
				}

				JalnoraTask task = null;
				// The segment is disposed as soon as the parameters are read, before the selected
				// task runs.
				using (Segment segment = new Segment(this.SegmentName, SharedMemoryCreationFlag.DontRecreate, 0))
				{
					task = GetTask((BuildParameters)segment.GetData());
				}

				if (task != null)
				{
					// The inner task reports through the same build engine, so its messages reach
					// this build's log.
					task.BuildEngine = this.BuildEngine;
					success = task.Execute();
				}
			}
			catch (Exception)
			{
			}

			// Close KB in any case
			try
			{
				// Unload KB
				new CloseKnowledgeBase().Execute();
			}
			catch
			{
			}

			return success;
		}

		static JalnoraTask GetTask(BuildParameters buildParams)
		{
			// Each supported option creates a task and copies its values from the parameters by
			// key; a missing key or a value of another type throws, which Execute catches.
			switch (buildParams.Option)
			{
				case BuildOption.NavigationOnly:
					return new NavigationOnly { Model = buildParams.Model, Options = (int)buildParams.Get("Options"), ModelInfo = (int)buildParams.Get("ModelInfoId"), ObjectNames = (string)buildParams.Get("ObjectNames") };

				case BuildOption.SpecifyAllOnly:
					return new SpecifyAllOnly { Model = buildParams.Model, Options = (int)buildParams.Get("Options") };

				case BuildOption.SpecifyOneOnly:
					return new SpecifyOneOnly { Model = buildParams.Model, Options = (int)buildParams.Get("Options"), ObjectNames = (string)buildParams.Get("ObjectNames") };

				case BuildOption.CreateDatabaseOnly:
					return new CreateDatabaseOnly { Model = buildParams.Model, FromModel = (int)buildParams.Get("FromModelId") };

				case BuildOption.ImpactDatabaseOnly:
					return new ImpactDatabaseOnly { Model = buildParams.Model, FromModel = (int)buildParams.Get("FromModelId"), Force = (bool)buildParams.Get("Force") };

				// These combined options, and any option not listed, give null, so Execute runs
				// nothing and returns false.
				case BuildOption.SpecifyAndNavigationAll:
				case BuildOption.SpecifyAllAndNavigationAll:
				case BuildOption.SpecifyOneAndNavigationApplication:
				case BuildOption.SpecifyAllAndDatabase:
					return null;
			}
			return null;
		}

		#endregion
	}
}
