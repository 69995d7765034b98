/*
 * Polls a knowledge base model for changes made by other users and publishes them. In multiuser
 * mode a BackgroundWorker loops on its own thread. Each pass reads history since the last check,
 * excluding local changes, and keeps entries whose type has a known descriptor. It raises the
 * RemoteModifiedModel publication, invalidates the resolver cache, then waits before the next
 * pass. Import events pause and restart the worker, and a change of the active version rebuilds
 * the agent for the new model.
 */
using System;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

using Jalnora.Udm.Framework;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;

using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Architecture.Common.RemoteChanges
{
	public class RemoteChangesAgent
	{
		/// <summary>
		/// Seconds between checks: WaitBeforeCheckingAgain runs TIME_SPAN * 10 = 300 steps of 100
		/// ms each.
		/// </summary>
		private const int TIME_SPAN = 30;

		private KBModel m_Model;


		private BackgroundWorker m_Worker;
		// Worker owned by the polling thread, so each poller checks its own cancellation flag.
		[ThreadStatic]
		private static BackgroundWorker t_CurrentWorker;
		/// <summary>
		/// Set by GetChanges on the worker thread and cleared in its finally block;
		/// FinalizeCurrentWorker polls it to wait for the loop to end.
		/// </summary>
		private bool m_IsWorkerRunning;
		private bool m_Multiuser;
		private DateTime m_LastUpdate;

		public RemoteChangesAgent(KBModel model, bool multiuser)
		{
			if (model == null)
			{
				throw new ArgumentNullException("model");
			}

			Initialize(model, multiuser);
		}

		private void Initialize(KBModel model, bool multiuser)
		{
			// Registers this instance with the KB's events; KillAgent revokes it, and
			// OnAfterSetActiveVersion calls KillAgent before registering again on the new model's
			// KB.
			model.KB.Events.Participate(this);
			m_Multiuser = multiuser;
			m_Model = model;
			// Polling starts from now, so changes made before the agent starts are not reported.
			m_LastUpdate = DateTime.UtcNow;
			StartAgent();
		}

		private KBModel Model
		{
			get { return m_Model; }
		}

		public bool Multiuser { get { return m_Multiuser; } }

		/// <summary>
		/// In single-user mode no worker is created and nothing is polled.
		/// </summary>
		private void StartAgent()
		{
			if (Multiuser)
			{
				FinalizeCurrentWorker();
				m_Worker = new BackgroundWorker();
				m_Worker.DoWork += new DoWorkEventHandler(GetChanges);
				m_Worker.WorkerSupportsCancellation = true;
				m_Worker.RunWorkerAsync();
			}
		}

		private void PauseAgent()
		{
			if (Multiuser)
			{
				FinalizeCurrentWorker();
			}
		}

		public void KillAgent()
		{
			FinalizeCurrentWorker();
			m_Model.KB.Events.Revoke(this);
		}

		private void FinalizeCurrentWorker()
		{
			if (m_Worker != null)
			{
				m_Worker.CancelAsync();
				int tempCount = 0;
				// Waits at most 10 × 500 ms = 5 s; if the worker is still running after that, the
				// method returns anyway.
				while ((m_IsWorkerRunning) && (tempCount++ < 10))
				{
					Thread.Sleep(500);
				}
			}
		}

		[EventSubscription("event://KnowledgeBase/BeforeImport")]
		public void OnBeforeImport(object sender, EventArgs args)
		{
			PauseAgent();
		}

		[EventSubscription("event://KnowledgeBase/AfterImport")]
		public void OnAfterImport(object sender, EventArgs args)
		{
			StartAgent();
		}

		[EventSubscription("event://KnowledgeBase/AfterSetActiveVersion")]
		public void OnAfterSetActiveVersion(object sender, KBVersionEventArgs args)
		{
			KillAgent();
			// Multiuser only when the KB enables it and no singleuser.config file is found in the
			// KB's location.
			Initialize(args.ModelVersion, args.KB.EnableMultiuser && !File.Exists(Path.Combine(args.KB.Location, "singleuser.config")));
		}				

		private void GetChanges(object sender, DoWorkEventArgs e)
		{
			m_IsWorkerRunning = true;
			// The thread-static field lets CheckForChanges and WaitBeforeCheckingAgain read this
			// worker's CancellationPending flag without taking a parameter.
			t_CurrentWorker = (BackgroundWorker)sender;
			Thread.CurrentThread.Priority = ThreadPriority.Lowest;
			try
			{
				do
				{
					// A failed check (a lost connection, a failing publish) is logged and the
					// polling goes on with the next check.
					try
					{
						CheckForChanges();
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(ex);
					}

					WaitBeforeCheckingAgain();
				}
				while (!t_CurrentWorker.CancellationPending);
			}
			catch { /* silent */ }
			finally
			{
				m_IsWorkerRunning = false;
			}
		}

		private void CheckForChanges()
		{
			// A cancellation during the scan returns without moving m_LastUpdate and without
			// publishing, so the next run reads from the same starting point.
			if (t_CurrentWorker.CancellationPending)
			{
				return;
			}

			List<EntityHistory> changes = new List<EntityHistory>();
			foreach (EntityHistory change in Model.GetChangesStartingAt(m_LastUpdate, EntityHistoryOptions.ExcludeLocalChanges))
			{
				if (t_CurrentWorker.CancellationPending)
				{
					return;
				}

				// Entries whose type has no descriptor in the package manager are dropped.
				if (PackageManager.Manager.GetKBObjectDescriptor(change.Type) != null)
				{
					changes.Add(change);
				}

			}
			m_LastUpdate = DateTime.UtcNow;

			if (changes.Count > 0)
			{
				OnRemoteModifiedModel(changes);
			}
		}

		private void WaitBeforeCheckingAgain()
		{
			// 30 secs check new changes
			// Waiting will allow the thread to be stopped wile waiting on it.
			for (int i = 0; i < TIME_SPAN * 10; i++) //Each iteration is 100 milisecs // 30 secs
			{
				Thread.Sleep(100);
				if (t_CurrentWorker.CancellationPending)
				{
					return;
				}
			}
		}

		[KBEventPublication("event://KnowledgeBase/RemoteModifiedModel", Exceptions = ExceptionHandling.Ignore)]
		public event EventHandler<EntityHistoryCollectionEventArgs> AfterRemoteModifiedModel;

		private void OnRemoteModifiedModel(List<EntityHistory> entities)
		{
			// Raised from the worker thread. The resolver cache is invalidated whether or not
			// anyone subscribed.
			if (AfterRemoteModifiedModel != null)
			{
				AfterRemoteModifiedModel(this, new EntityHistoryCollectionEventArgs(Model, entities));
			}
			ResolversCache.Instance.InvalidateCache();
		}
	}
}
