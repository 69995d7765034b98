/*
 * Sets the contract for locking entities within a KB and model, and for taking and dropping named
 * states on entities under a Guid. Enabled and Multiuser are settable switches, and StateGuid
 * holds the current state's id.
 */
using System;

namespace Jalnora.Udm.Framework.Multiuser
{
	public delegate void LockMessageEventHandler(object sender, string message);

	public interface IStateManager
	{
		string GetCurrentLock(string kb, int modelId);
		bool Enabled
		{
			set;
			get;
		}
		bool Multiuser
		{
			set;
			get;
		}
        Guid StateGuid
        {
            set;
            get;
        }
		/// <summary>
		/// Acquiring reports success as a bool; ReleaseState takes the same three arguments but
		/// returns nothing.
		/// </summary>
		bool AcquireState(string mState, Entity entity, Guid guid);

		void ReleaseState(string mState, Entity entity, Guid guid);

		bool IsLockedByMyself(string kb);
		void ReleaseAllLocks(string connection);
		System.Collections.IEnumerable AllLockedObjects(string kb, int modelId);
		void LockObject(Entity entity);
		void UnlockObject(Entity entity);
		bool IsObjectLocked(Entity entity);
		bool IsLockActive(string connection, Guid stateGuid);
        void SetActive(string stateName, Entity entity);
    }
}
