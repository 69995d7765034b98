/*
 * Base for daemon clients that own a BuildDaemonManager and answer its callbacks through
 * IBuildDaemon; the specifier and generator clients are exposed as static instances created on
 * first use. Static switches decide whether generation runs concurrently, whether IPC is
 * redirected and whether the daemon runs in-process. Each switch is read once from the process
 * bag, a user setting or a marker file, then cached.
 */
namespace CaldaTro.Common.Build
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Jalnora.Architecture.Common.Events;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.Build;
	using Jalnora.Common.Helpers.IO;
	using Jalnora.Common.Helpers.SharedMemory;
	using SharedMemory = Jalnora.Common.Helpers.SharedMemory;
	using CaldaTro.Common.Entities;
	using CaldaTro.Common.Resources;

	public abstract class BuildDaemonClient : IBuildDaemon
	{
		public delegate bool DoBeforeSpecify(string sectionName, KBModel model);
		public delegate bool DoAfterSpecify(KBModel model);

		private static BuildDaemonClientSpecifier m_SpecDaemonClient;
		public static BuildDaemonClientSpecifier SpecDaemonClient
		{
			get
			{
				// Created on first access and reused afterwards.
				return m_SpecDaemonClient ?? (m_SpecDaemonClient = new BuildDaemonClientSpecifier());
			}
		}

		private static BuildDaemonClientGenerator m_GenDaemonClient;
		public static BuildDaemonClientGenerator GenDaemonClient
		{
			get
			{
				return m_GenDaemonClient ?? (m_GenDaemonClient = new BuildDaemonClientGenerator());
			}
		}
		#region Protected fields
		protected string ProductTriggerMsBuildName;
		protected BuildDaemonManager m_DaemonManager;
		#endregion
		#region IDaemonManager Members

		[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://KnowledgeBase/AfterCloseKB")]
		public virtual void OnAfterCloseKB(object sender, EventArgs e)
		{
			// Closing the knowledge base shuts down the manager's daemons.
			m_DaemonManager.SoftExit();
		}
		#endregion
		protected string ProductMSBuildPath()
		{
			return System.IO.Path.Combine(PathHelper.StartupPath, "Elderen.msbuild");
		}
		/// <summary>
		/// The trigger name serves as both the manager's name and its MSBuild trigger name. The
		/// client then joins events so OnAfterCloseKB receives the close notification.
		/// </summary>
		protected BuildDaemonClient(string productTriggerMsBuildName)
		{
			ProductTriggerMsBuildName = productTriggerMsBuildName;
			m_DaemonManager = new BuildDaemonManager(productTriggerMsBuildName, ProductMSBuildPath(), productTriggerMsBuildName, this);
			EventsService.Events.Participate(this);
		}

		protected static bool? m_ConcurrentGeneration = null;

		public static bool ConcurrentGeneration
		{
			get
			{
				if (!m_ConcurrentGeneration.HasValue)
				{
					// A value in the process bag takes precedence over the user setting, whose
					// default is true. Either way the result is cached, so later changes to the
					// source are not seen unless the setter overrides the value.
					if ( !SharedMemory.InProcessBag.GetBag("DAEMON").ContainsKey("ConcurrentGeneration") )
					{
						m_ConcurrentGeneration = ConfigurationHelper.GetUserSetting<bool>("ConcurrentGeneration", true);
					}
					else
					{
						m_ConcurrentGeneration = (bool)SharedMemory.InProcessBag.GetBag("DAEMON")["ConcurrentGeneration"]; 
					}
				}
				return m_ConcurrentGeneration.Value;
			}
			set
			{
				m_ConcurrentGeneration = value;
			}
		}

		protected static bool? m_RedirectIPC = null;
		public static bool RedirectIPC
		{
			get
			{
				if (!m_RedirectIPC.HasValue)
				{
					// Defaults to false when the bag has no entry.
					if ( !SharedMemory.InProcessBag.GetBag("TaskInprocBag").ContainsKey("RedirectIPC") )
					{
						m_RedirectIPC = false;
					}
					else
					{
						m_RedirectIPC = (bool)SharedMemory.InProcessBag.GetBag("TaskInprocBag")["RedirectIPC"]; 
					}
				}
				return m_RedirectIPC.Value;
			}
			set
			{
				m_RedirectIPC = value;
			}
		}

		/// <summary>
		/// Evaluated once at type initialization, relative to the current working directory.
		/// </summary>
		protected static bool m_UseInProcessDaemon = File.Exists("InProcessDaemon.ini");
		public static bool UseInProcessDaemon
		{
			get
			{
				return m_UseInProcessDaemon;
			}
			set
			{
				m_UseInProcessDaemon = value;
			}
		}

		static private bool UseInProcess(int genId)
		{
			return genId == 26;
		}

		public bool InitializeInProcessDaemon(KBModel model, BuildDaemonInProcess.StartDaemonDelegate startDaemon, int genId)
		{
			// Short-circuits, so the manager is asked to start an in-process daemon only when the
			// flag or the generator id allows it; otherwise the result is false.
			return ((UseInProcessDaemon || UseInProcess(genId)) && m_DaemonManager.InitializeInProcessDaemon(model.KB, genId, startDaemon));
		}

		public static string GetSectionName(KBModel model, string sectionName, int nGenId)
		{
			// Ids 0 and 99 keep the raw name; any other id wraps it with that generator's
			// environment through the format resource.
			switch (nGenId)
			{
				case 0:
				case 99:
					break;
				default:
					GxModel m = model.GetAs<GxModel>();
					GxEnvironment env = m.GetEnvironment(nGenId);
					sectionName = string.Format(Messages.GenNameGeneration, env, sectionName);
					break;
			}
			return sectionName;
		}

		#region IBuildDaemon Members
		public abstract void DaemonPreExecute(BuildDaemon daemon, BuildParameters daemonParams);
		public abstract bool DaemonHandleResponse(BuildDaemon daemon, BuildResponse response, BuildParameters daemonParams, out bool retValue);
		public abstract void SavePerfProps(BuildDaemon daemon);
		public abstract IEnumerable<string> GetOtherSectionNames();
		#endregion
	}
}
