using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Diagnostics;
using NormeTra.Common;
using Jalnora.Common.Tracing;
using EldeRen.Server.Services.Resources;
using Jalnora.Common.Threading;

namespace EldeRen.Server.Services.Managers
{
	/// <summary>
	/// This class contains the singleton of locking definitions.
	/// </summary>
	public class KBLockingManager
	{
		/// <summary>
		/// Container of the locks.
		/// </summary>
		static readonly private Dictionary<Guid, KBLock> m_Locks = new Dictionary<Guid, KBLock>();

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public KBLockingManager()
		{ }

		#endregion

		#region Public methods

		/// <summary>
		/// Locks the specified Knowledge Base.
		/// </summary>
		/// <param name="kbAlias">The Knowledge Base alias.</param>
		/// <param name="version">The version name.</param>
		/// <param name="user">The name of the user performing the action.</param>
		/// <param name="action">The requested action.</param>
		/// <returns>A <see cref="IDisposable"/> that when disposed releases the lock.</returns>
		static public IDisposable LockKnowledgeBase(String kbAlias, String version, String user, Guid clientInstance, KBLock.LockingAction action)
		{
			// The lock on m_Locks is held across both the check and the add, so two callers cannot
			// both pass the check and then both insert.
			lock (m_Locks)
			{
				KBLock myLock = new KBLock
				{
					Action = action,
					KBAlias = kbAlias,
					VersionName = version,
					UserName = user,
					ClientInstance = clientInstance
				};

				String message;
				// With throwException set to true, a conflict throws here, so the add below runs
				// only when the check passes.
				IsOkToLock(myLock, true, out message);

				// Ok to lock
				DisposableLock disposable = new DisposableLock();
				m_Locks.Add(disposable.Lock, myLock);
				TraceManager.Debug(String.Format("KB {0} locked by {1} for {2} (key:'{3}')", kbAlias, user, action.Name, disposable.Lock));

				return disposable;
			}
		}

		/// <summary>
		/// Determines whether this lock can be taken.
		/// </summary>
		/// <param name="kbAlias">The Knowledge Base alias.</param>
		/// <param name="version">The version name.</param>
		/// <param name="user">The name of the user performing the action.</param>
		/// <param name="action">The requested action.</param>
		/// <param name="throwException">If set to true, it will throw an exception if the operation can't be executed.</param>
		/// <param name="message">A message if operation can't be completed.</param>
		/// <returns>True if the lock can be acquired, false otherwise.</returns>
		static public Boolean IsOkToLock(String kbAlias, String version, String user, Guid clientInstance, KBLock.LockingAction action, bool throwException, out String message)
		{
			KBLock myLock = new KBLock
			{
				Action = action,
				KBAlias = kbAlias,
				VersionName = version,
				UserName = user,
				ClientInstance = clientInstance
			};
			return IsOkToLock(myLock, throwException, out message);
		}

		/// <summary>
		/// Determines whether the specified Knowledge Base can be locked.
		/// </summary>
		/// <param name="kbAlias">The Knowledge Base alias.</param>
		/// <param name="version">The version name.</param>
		/// <param name="user">The name of the user performing the action.</param>
		/// <param name="action">The requested action.</param>
		/// <returns>True if there are no locks, false otherwise.</returns>
		public Boolean IsLockFree(String kbAlias, String version, String user, KBLock.LockingAction action)
		{
			KBLock myLock = new KBLock
			{
				Action = action,
				KBAlias = kbAlias,
				VersionName = version,
				UserName = user,
				ClientInstance = Guid.Empty
			};

			// Holds the m_Locks lock only for the check, so the answer can be stale by the time the caller
			// acts on it.
			lock (m_Locks)
			{
				bool kbConflict;
				KBLock aLock = AvoidsMyLock(myLock, out kbConflict);
				return aLock == null;
			}
		}

		/// <summary>
		/// Unlocks the specified Knowledge Base.
		/// </summary>
		/// <param name="key">The key of the lock.</param>
		static private void UnlockKnowledgeBase(Guid key)
		{
			lock (m_Locks)
			{
				m_Locks.Remove(key);
				TraceManager.Debug(String.Format("Lock '{0}' removed.", key));
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Determines whether this lock can be taken.
		/// </summary>
		/// <param name="requested">The lock to validate</param>
		/// <param name="throwException">If set to true, it will throw an exception if the operation can't be executed.</param>
		/// <param name="message">A message if operation can't be completed.</param>
		/// <returns>True if the lock can be acquired, false otherwise.</returns>
		static private Boolean IsOkToLock(KBLock myLock, bool throwException, out String message)
		{
			lock (m_Locks)
			{
				// The caller must hold the m_Locks lock; AvoidsMyLock reads m_Locks without
				// locking it.
				bool kbConflict;
				KBLock aLock = AvoidsMyLock(myLock, out kbConflict);

				message = String.Empty;

				if (aLock == null)
					return true;

				TraceManager.Debug(String.Format("Cannot {0} because {1} requested by {2}.", myLock.Action.Name, aLock.Action.Name, aLock.UserName));

				GxException exc;
				if (aLock.Action.IsKBExclusive || kbConflict)
				{
					exc = MessageManager.GXserverException((int)ServiceMessages.KBExclusiveAction, myLock.Action.Description, aLock.KBAlias, aLock.Action.Description, aLock.UserName);
				}
				else
				{
					exc = MessageManager.GXserverException((int)ServiceMessages.ActionExclusion, myLock.Action.Description, aLock.Action.Description, aLock.UserName);
				}

				message = exc.Message;
				if (throwException)
					throw exc;

				return false;
			}
		}

		/// <summary>
		/// Avoids my lock.
		/// </summary>
		/// <param name="kbLock">The kb lock.</param>
		/// <param name="kbConflict">True when the conflict comes from the request's own KB- or version-exclusive check.</param>
		/// <returns></returns>
		static private KBLock AvoidsMyLock(KBLock kbLock, out bool kbConflict)
		{
			kbConflict = false;
			// The checks run from widest to narrowest scope: server-exclusive holders first, then
			// KB and version holders, then named exclusions.
			KBLock conflicting = GetServerExclusiveLock();
			if (conflicting != null)
				return conflicting;

			conflicting = GetKBExclusiveLock(kbLock.KBAlias);
			if (conflicting != null)
				return conflicting;

			conflicting = GetVersionExclusiveLock(kbLock.KBAlias, kbLock.VersionName);
			if (conflicting != null)
				return conflicting;

			conflicting = GetExclusionLock(kbLock.Action);
			if (conflicting != null)
				return conflicting;

			if (kbLock.Action.IsKBExclusive)
			{
				IEnumerable<KBLock> colLocks = m_Locks.Values.Where(item => item.KBAlias == kbLock.KBAlias);
				conflicting = colLocks.FirstOrDefault();
				if (conflicting != null)
				{
					kbConflict = true;
					return conflicting;
				}
			}

			if (kbLock.Action.IsVersionExclusive)
			{
				// An existing lock with an empty version name covers the whole KB, so it blocks a
				// version-exclusive request on any version.
				IEnumerable<KBLock> colLocks = m_Locks.Values.Where(item => item.KBAlias == kbLock.KBAlias).Where(item => item.VersionName == kbLock.VersionName || item.VersionName == String.Empty);
				conflicting = colLocks.FirstOrDefault();
				if (conflicting != null)
				{
					kbConflict = true;
					return conflicting;
				}
			}

			// A server-exclusive request succeeds only when no other lock is held anywhere.
			if (kbLock.Action.IsServerExclusive && m_Locks.Count > 0)
			{
				throw MessageManager.GXserverException((int)ServiceMessages.ServerLock, kbLock.Action.Description);
			}

			return conflicting;
		}

		static private KBLock GetServerExclusiveLock()
		{
			return m_Locks.Values.Where(item => item.Action.IsServerExclusive).FirstOrDefault();
		}

		static private KBLock GetKBExclusiveLock(String kbAlias)
		{
			return m_Locks.Values.Where(item => item.Action.IsKBExclusive).Where(item => item.KBAlias == kbAlias).FirstOrDefault();
		}

		static private KBLock GetVersionExclusiveLock(String kbAlias, String versionName)
		{
			return m_Locks.Values.Where(item => item.Action.IsVersionExclusive).Where(item => item.KBAlias == kbAlias).Where(item => item.VersionName == versionName).FirstOrDefault();
		}

		static private KBLock GetExclusionLock(KBLock.LockingAction action)
		{
			return m_Locks.Values.Where(item => item.Action.Exclusions.Contains(action.Name)).FirstOrDefault();
		}

		#endregion

		#region Private class DisposableKBLock

		/// <summary>
		/// Removes its entry from m_Locks when disposed; the finalizer also removes it if the
		/// holder is collected without disposing.
		/// </summary>
		private class DisposableLock : IDisposable
		{
			private readonly Guid m_LockId;

			public DisposableLock()
			{
				this.m_LockId = Guid.NewGuid();
			}

			public Guid Lock
			{
				get { return this.m_LockId; }
			}

			#region IDisposable Members

			/// <summary>
			/// Disposing twice is harmless, because removing a key that is not present does
			/// nothing.
			/// </summary>
			public void Dispose()
			{
				RemoveLock();
				GC.SuppressFinalize(this);
			}

			~DisposableLock()
			{
				RemoveLock();
				TraceManager.Debug(String.Format("Lock '{0}' removed by GC.", m_LockId));
			}

			private void RemoveLock()
			{
				KBLockingManager.UnlockKnowledgeBase(m_LockId);
			}

			#endregion
		}
		#endregion
	}
}
