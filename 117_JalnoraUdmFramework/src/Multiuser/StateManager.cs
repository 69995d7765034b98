using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Tracing;
using Jalnora.Udm.Framework.Exceptions;
using Jalnora.Architecture.Common.Diagnostics;
using Managers = Jalnora.Udm.Architecture.Common.Managers;

namespace Jalnora.Udm.Framework.Multiuser
{
	//INTERNAL. No public documentation
	public class StateManager : IStateManager
	{
		private StateData m_LockData;
		private StateData m_VersionData;
		private StateData m_EnvironmentData;

		private readonly Dictionary<Guid, StateData> m_LockedObjectsData = new Dictionary<Guid, StateData>();

		private bool m_Multiuser;
		private bool m_Enabled = true;

		private readonly object objLock = new object();

		private Guid m_StateGuid;
		/// <summary>
		/// Gets or sets the State Guid.
		/// </summary>
		/// <value>The State Guid.</value>
		public Guid StateGuid
		{
			get
			{
				// The identifier is created lazily and then kept, so every lock this instance
				// writes shares one owner Guid until it is set explicitly. Lock files and
				// ReleaseAllLocks are keyed on this value.
				if (m_StateGuid == Guid.Empty)
				{
					m_StateGuid = Guid.NewGuid();
				}

				return m_StateGuid;
			}
			set { m_StateGuid = value; }
		}

		/// <summary>
		/// Acquires a state.
		/// Generally a state is a lock (executing, importing, deleting version, etc.) for
		/// a whole model or the whole KB.
		/// </summary>
		/// <param name="mState">The state.</param>
		/// <param name="entity">The entity.</param>
		/// <param name="guid"></param>
		/// <returns></returns>
		public bool AcquireState(string mState, Entity entity, Guid guid)
		{
			if (!Multiuser || !Enabled)
			{
				return true;
			}

			lock (objLock)
			{
				if (m_LockData == null)
				{
					try
					{
						// Deleting a version or environment is refused while another live session
						// has it marked as current.
						if (mState == "DeletingVersion" || mState == "DeletingEnv")
						{
							CheckForActive(mState, entity);
						}

						m_LockData = StateData.CreateStateData(entity.KB.Location, mState);
						m_LockData.Guid = StateGuid;
						m_LockData.UserName = entity.KB.User.Name;
						m_LockData.OwnerMachineName = Environment.MachineName;
						m_LockData.AdditionalInfo = guid.ToString();
						m_LockData.IsRootOperation = true;
						// The returned StateData replaces the local one; if this call throws, the
						// catch resets m_LockData so a later call can retry.
						m_LockData = Managers.Managers.StateManager.GetLockData(m_LockData, GetModelId(entity));
					}
					catch
					{
						//setting to null to release the lock if an exception has been raised
						m_LockData = null;

						//maybe the lock is already acquired.. 
						StateData other = Managers.Managers.StateManager.GetCurrentModelLock(entity.KB.Location, GetModelId(entity));
						// No lock is recorded for the model, so the failure came from elsewhere
						// and is rethrown unchanged.
						if (other == null)
						{
							throw;
						}

						CheckState(mState, entity, other, guid);
					}
				}
				else
				{
					CheckState(mState, entity, m_LockData, guid);
				}
			}

			TraceManager.Debug(string.Format("Acquiring {0} lock for {1}", mState, entity.KB.User.Name));
			return true;
		}

		private void CheckForActive(string mState, Entity entity)
		{
			bool version = (mState == "DeletingVersion");

			List<StateData> states;
			bool active = Managers.Managers.StateManager.IsCurrentActive(entity.KB.Location, GetModelId(entity), version, out states);

			if (active)
			{
				StringBuilder sb = new StringBuilder();
				foreach (StateData state in states)
				{
					if (IsLockActive(entity.KB.Location, state))
					{
						// The state name has the form "stateName:modelId:stateGuid" (see
						// SetActive), so the first field is the state name.
						sb.AppendFormat(Resources.Messages.UnavailableLock, mState, state.UserName, state.Name.Split(':')[0]);
					}
				}

				// Entries from sessions that are no longer running are skipped, so only live users
				// block the deletion.
				active = !String.IsNullOrEmpty(sb.ToString());
				if (active)
				{
					throw new ApplicationException(sb.ToString());
				}
			}
		}

		/// <summary>
		/// Releases a state.
		/// </summary>
		/// <param name="mState">The state.</param>
		/// <param name="entity">The entity.</param>
		/// <param name="guid"></param>
		public void ReleaseState(string mState, Entity entity, Guid guid)
		{
			if (!Multiuser || !Enabled)
			{
				return;
			}

			lock (objLock)
			{
				StateData lock_data = Managers.Managers.StateManager.GetCurrentModelLock(entity.KB.Location, GetModelId(entity));
				if (lock_data == null)
				{
					return;
				}

				// A release for a different state than the one currently held is ignored.
				if (!(lock_data.Name == mState))
				{
					return;
				}

				// Only the session and operation that took the lock may release it: both the
				// StateGuid and the operation guid stored in AdditionalInfo must match.
				if (lock_data.Guid == StateGuid && lock_data.AdditionalInfo == guid.ToString())
				{
					Managers.Managers.StateManager.ReleaseLockData(lock_data, GetModelId(entity), false);
					m_LockData = null;
				}
			}

			TraceManager.Debug(string.Format("Releasing {0} lock for {1}", mState, entity.KB.User.Name));
		}

		/// <summary>
		/// Creates a lock on a specified object.
		/// </summary>
		/// <param name="entity">The object.</param>
		public void LockObject(Entity entity)
		{
			if (!Multiuser || !Enabled)
			{
				return;
			}

			TraceManager.Debug(string.Format("Locking object {0} for editing", entity.Name));
			lock (objLock)
			{
				try
				{
					// The state name embeds the entity Guid ("ObjectLock:<guid>"), which is what
					// AllLockedObjects parses back out.
					StateData lock_data = StateData.CreateStateData(entity.KB.Location, "ObjectLock:" + entity.Guid);
					lock_data.Guid = StateGuid;
					lock_data.UserName = entity.KB.User.Name;
					lock_data.OwnerMachineName = Environment.MachineName;
					lock_data.AdditionalInfo = entity.Name;
					lock_data.IsRootOperation = false;
					// Dictionary.Add throws when this instance already tracks the entity; the
					// catch then finds this session's own lock and returns quietly.
					m_LockedObjectsData.Add(entity.Guid, Managers.Managers.StateManager.GetLockData(lock_data, entity.Model.Id));
				}
				catch (Exception e)
				{
					StateData other1 = Managers.Managers.StateManager.GetCurrentObjectLock(entity.KB.Location, entity.Guid.ToString(), entity.Model.Id);
					if (other1 == null)
					{
						TraceManager.Error(string.Format("Could not get object lock and state is null. KB:{0}, entity:{1}, model:{2}", entity.KB.Location, entity.Guid, entity.Model.Id), e);
						throw;
					}
					CheckObjectLock(entity, other1);
				}
			}
		}

		/// <summary>
		/// Releases a lock on a specified object.
		/// </summary>
		/// <param name="entity">The object.</param>
		public void UnlockObject(Entity entity)
		{
			if (!Multiuser || !Enabled)
			{
				return;
			}

			lock (objLock)
			{
				StateData lock_data;
				if (m_LockedObjectsData.TryGetValue(entity.Guid, out lock_data))
				{
					Managers.Managers.StateManager.ReleaseLockData(lock_data, entity.Model.Id, false);
					m_LockedObjectsData.Remove(entity.Guid);
				}
			}

			TraceManager.Debug(string.Format("Releasing object {0} from editing", entity.Name));
		}

		/// <summary>
		/// Determines whether the specified object is locked.
		/// </summary>
		/// <param name="entity">The object.</param>
		/// <returns>
		/// 	<c>true</c> if the specified object is locked; otherwise, <c>false</c>.
		/// </returns>
		public bool IsObjectLocked(Entity entity)
		{
			lock (objLock)
			{
				StateData lock_data;
				
				lock_data = Managers.Managers.StateManager.GetCurrentObjectLock(entity.KB.Location, entity.Guid.ToString(), entity.Model.Id);
				if (lock_data == null)
					return false;
				
				// A lock owned by this session does not count as locked, because it does not block
				// this user's own edits.
				if (lock_data.Guid == StateGuid)
					return false;

				return IsLockActive(entity.KB.Location, lock_data);
			}
		}

		/// <summary>
		/// Determines whether the specified lock is active.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="state">The state.</param>
		/// <returns>
		/// 	<c>true</c> if the specified lock is active; otherwise, <c>false</c>.
		/// </returns>
		public bool IsLockActive(string connection, StateData state)
		{
			return IsLockActive(connection, state.Guid);
		}

		/// <summary>
		/// Determines whether the specified lock is active.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="stateGuid">The state.</param>
		/// <returns>
		/// 	<c>true</c> if the specified lock is active; otherwise, <c>false</c>.
		/// </returns>
		public bool IsLockActive(string connection, Guid stateGuid)
		{
			if (!Multiuser || !Enabled)
			{
				return false;
			}
			lock (objLock)
			{
				// A session's lock file can only be deleted when no running process holds it open,
				// so a successful delete means the owning session is gone: its stale locks are
				// purged and the lock reported inactive. An IOException means the file is still
				// held, so the lock is live.
				string path_tmp = Path.Combine(KBStateManager.LocksFolder, stateGuid + ".lock");
				try
				{
					File.Delete(path_tmp);
					Managers.Managers.StateManager.ReleaseAllLocks(connection, stateGuid);
					return false;
				}
				catch (IOException)
				{
					return true;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is in multiuser mode.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if multiuser; otherwise, <c>false</c>.
		/// </value>
		public bool Multiuser
		{
			get
			{
				lock (objLock)
				{
					return m_Multiuser;
				}
			}
			set
			{
				lock (objLock)
				{
					m_Multiuser = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is enabled.
		/// </summary>
		/// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
		public bool Enabled
		{
			get
			{
				lock (objLock)
				{
					return m_Enabled;
				}
			}
			set
			{
				lock (objLock)
				{
					m_Enabled = value;
				}
			}
		}

		private static int GetModelId(Entity entity)
		{
			int modelId;
			if (entity.Model is ModelNone)
			{
				//This is an instance; several instances can share the same Guid,
				//so the entity id is used to identify it
				modelId = entity.Id;
			}
			else
			{
				modelId = entity.Model.Id;
			}
			
			return modelId;
		}

		private void CheckState(string mState, Entity entity, StateData state, Guid guid)
		{
			if (state == null)
			{
				throw new ArgumentNullException("state");
			}

			// A lock carrying this instance's StateGuid was taken by this same session, so it is
			// treated as already held and no error is raised.
			if (StateGuid == state.Guid)
			{
				return;
			}

			if (IsLockActive(entity.KB.Location, state))
			{
				throw new ApplicationException(
					String.Format(Resources.Messages.UnavailableLock, mState, state.UserName, state.Name, state.OwnerMachineName));
			}
			else
			{
				// The previous holder is no longer running and its locks were just cleared by
				// IsLockActive, so the state is requested again. This recursion can repeat if
				// another session takes the lock in between.
				AcquireState(mState, entity, guid); //Clear and acquire it again.
			}
		}

		private void CheckObjectLock(Entity entity, StateData state)
		{
			if (state == null)
			{
				throw new ArgumentNullException("state");
			}

			if (StateGuid == state.Guid)
			{
				return;
			}

			if (IsLockActive(entity.KB.Location, state))
			{
				throw new EntityLockedException(Resources.Messages.FormatLockedObject(entity.Name, state.UserName));
			}
			else
			{
				// The stale owner's locks were purged by IsLockActive, so the object lock is
				// attempted again from scratch.
				LockObject(entity);
			}
		}

		/// <summary>
		/// Gets the name of the current lock.
		/// </summary>
		/// <returns>Returns the name of the current lock</returns>
		public string GetCurrentLock(string connection, int modelId)
		{
			lock (objLock)
			{
				if (Multiuser)
				{
					StateData state = Managers.Managers.StateManager.GetCurrentModelLock(connection, modelId);
					if (state != null)
					{
						if (state.Guid == StateGuid || IsLockActive(connection, state))
						{
							return state.Name;
						}
						else
						{
							return string.Empty;
						}
					}
				}
				return string.Empty;
			}
		}

		public bool IsLockedByMyself(string connection)
		{
			lock (objLock)
			{
				// A multiuser check comes first, so in single-user mode this is always false.
				return Multiuser && Managers.Managers.StateManager.IsLockedByMyself(connection, this.StateGuid);
			}
		}


		public void ReleaseAllLocks(string connection)
		{
			if (!Multiuser || !Enabled)
			{
				return;
			}
			int i;
			lock (objLock)
			{
				//setting the lock and other objects to null will release all the locks.
				m_LockData = null;
				m_EnvironmentData = null;
				m_VersionData = null;

				m_LockedObjectsData.Clear();

				//this will release every existing locks in the database
				i = Managers.Managers.StateManager.ReleaseAllLocks(connection, StateGuid);
			}

			TraceManager.Debug(string.Format("Released {0} locks", i));
		}

		public System.Collections.IEnumerable AllLockedObjects(string connection, int modelId)
		{
			lock (objLock)
			{
				if (Multiuser && Enabled)
				{
					foreach (StateData state in Managers.Managers.StateManager.AllLockedObjects(connection, modelId))
					{
						// The current format is "ObjectLock:<guid>" with the object name in
						// AdditionalInfo. When fields[1] is not a Guid, the older layout is
						// assumed, with the name and Guid swapped.
						string[] fields = state.Name.Split(':');
						ObjectLock ol = new ObjectLock();
						try
						{
							ol.Name = state.AdditionalInfo;
							ol.UserName = state.UserName;
							ol.StateGuid = state.Guid;
							// A missing second field throws IndexOutOfRangeException, which the
							// catch below does not handle.
							ol.Guid = new Guid(fields[1]);
						}
						catch (FormatException fe)
						{
							TraceManager.Error(string.Format("Error loading locked object:{0}", state.Name), fe);

							//if the database was upgraded, it may be a locked object in the old format
							ol.Name = fields[1];
							ol.UserName = state.UserName;
							ol.StateGuid = state.Guid;
							ol.Guid = new Guid(state.AdditionalInfo);
						}

						// The objLock is held across each yield, so it stays held for as long as
						// the caller is enumerating the results.
						yield return ol;
					}
				}
			}
		}

		/// <summary>
		/// Sets the specified entity as active in the KB, overwriting the state explicitly.
		/// </summary>
		/// <param name="stateName">Name of the state.</param>
		/// <param name="entity">The entity to be active.</param>
		public void SetActive(string stateName, Entity entity)
		{
			if (!Multiuser || !Enabled)
			{
				return;
			}

			lock (objLock)
			{
				// The name includes the model id and the session Guid, so each session keeps its
				// own marker per model.
				StateData lock_data = StateData.CreateStateData(entity.KB.Location, stateName + ":" + GetModelId(entity) + ":" + StateGuid);
				lock_data.Guid = StateGuid;
				lock_data.UserName = entity.KB.User.Name;
				lock_data.OwnerMachineName = Environment.MachineName;
				lock_data.AdditionalInfo = entity.Guid.ToString();
				lock_data.IsRootOperation = false;

				bool succeded = false;
				try
				{
					if (stateName == "CurrentVersion")
					{
						// When a marker is already held, it is switched over to the new entity. On
						// the first call there is nothing to switch, so a fresh marker is created
						// below.
						if (m_VersionData != null)
						{
							m_VersionData = Managers.Managers.StateManager.SwitchLockData(m_VersionData, lock_data, GetModelId(entity));
							succeded = true;
						}
					}
					else if (stateName == "CurrentEnvironment")
					{
						if (m_EnvironmentData != null)
						{
							m_EnvironmentData = Managers.Managers.StateManager.SwitchLockData(m_EnvironmentData, lock_data, GetModelId(entity));
							succeded = true;
						}
					}
					else
					{
						// Only "CurrentVersion" and "CurrentEnvironment" are recognised; any other
						// name is ignored without logging or tracing.
						return;
					}

					if (!succeded)
					{
						//The lock could not be obtained because it does not exists,
						//so we create a new lock with the given state name
						StateData data = Managers.Managers.StateManager.GetLockData(lock_data, GetModelId(entity));
						if (stateName == "CurrentVersion")
						{
							m_VersionData = data;
						}
						else
						{
							m_EnvironmentData = data;
						}
					}
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(string.Format(Resources.Messages.NoLock, stateName), e);
					throw;
				}
			}

			TraceManager.Debug(string.Format("Setting '{0}' as the {1}", entity.Name, stateName));
		}
	}
}
