using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Security.Permissions;
using System.Threading;
using Jalnora.Common.Tracing;
using Jalnora.Udm.Framework.Multiuser;

namespace Jalnora.Udm.Framework.Multiuser
{
	/// <summary>
	/// Model state string enumeration.
	/// </summary>
	/// <remarks>
	/// Each value is translated internally where the class StateManager delivery a string for each 
	/// index in a singleton instance, for every model. This string can be consulted in the following sense:
	///		ModelState.Saving + @"ModelLocation" 
	///	This string let the program to enter the instance only when the first model saving will be coming.
	/// </remarks>
	public class ModelState
	{
		public const string K_IDLE = "Idle";
		public const string K_SAVING = "Saving";
		public const string K_DELETING = "Deleting";
		public const string K_IMPORTING = "Importing";
		public const string K_NORMALIZING = "Normalizing";
		public const string K_SETVERSIONACTIVE = "SetVersionActive";
		public const string K_EXPORTING = "Exporting";
		public const string K_COPYINGMODEL = "CopyModel";
		public const string K_CREATEDATABASE = "CreatingDataBase";
		public const string K_OBJECTLOCK = "ObjectLock";
		public const string K_CURRENTENVIRONMENT = "CurrentEnvironment";
		public const string K_CURRENTVERSION = "CurrentVersion";
		public const string K_DELENVIRONMENT = "DeletingEnv";
		public const string K_DELVERSION = "DeletingVersion";
		public const string K_GXSERVER = "GXServer";
	}

	/// <summary>
	/// Locks manager.
	/// </summary>
	public class KBStateManager
	{
		/// <summary>
		/// Created lazily without synchronisation. It is cleared when the lock file is deleted, so
		/// the next access creates a fresh StateManager.
		/// </summary>
		private static IStateManager m_manager = null;
		private static IStateManager StateManager
		{
			get
			{
				if (m_manager == null)
				{
					m_manager = new StateManager();
				}

				return m_manager;
			}
		}

		/// <summary>
		/// Called to enable locking.
		/// </summary>
		public static void Enable()
		{
			StateManager.Enabled = true;
		}

		/// <summary>
		/// Called to disable locking.
		/// </summary>
		public static void Disable()
		{
			StateManager.Enabled = false;
		}

		public static event LockMessageEventHandler Message;

		private static FileStream m_lockFile = null;
		private static string m_locksFolder = null;

		public static string LocksFolder
		{
			get { return m_locksFolder; }
		}

		/// <summary>
		/// Creates the lock file.
		/// </summary>
		/// <param name="kbLocation">The kb location.</param>
        public static void CreateLockFile(string kbLocation)
        {
            // Lock files exist only in multiuser mode, and only one lock file is kept per process.
            if (!StateManager.Multiuser)
                return;
            
            if (m_lockFile != null)
                return;

			// All lock files share a single "Locks" folder under the KB location, each named after
			// this process's state GUID.
			m_locksFolder = Path.Combine(kbLocation, "Locks");
            if (!Directory.Exists(LocksFolder))
            {
                Directory.CreateDirectory(LocksFolder);
            }
            string lockPath = Path.Combine(LocksFolder, StateGuid.ToString() + ".lock");
            // If a file for this state GUID already exists it is left alone and m_lockFile stays
            // null, so DeleteLockFile will not remove it.
            if (File.Exists(lockPath))
				return;

            // Keeps the handle open for the session, so the file cannot be deleted while it is
            // held.
            m_lockFile = File.Open(lockPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Inheritable);
        }

        /// <summary>
		/// Deletes the lock file.
		/// </summary>
        [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		public static void DeleteLockFile()
		{
			if (!StateManager.Multiuser)
				return;
			
            if (m_lockFile == null)
				return;

            const string errorFormat = "Could not delete lock file: '{0}'";
            try
            {
                m_lockFile.Close();
                File.Delete(m_lockFile.Name);
            }
            catch (Exception ex)
            {
                // Child processes may still hold the file open, so they are killed before retrying
                // the delete up to 10 times, 250 ms apart (about 2.5 seconds in all).
                TryToDeleteChildProcesses();
                int waitMillisecondsSecondsToTry = 250;
                int times = 10;
                for (int i = 1; i <= times; i++)
                {
                    Thread.Sleep(waitMillisecondsSecondsToTry);
                    try
                    {
                        File.Delete(m_lockFile.Name);
                        return;
                    }
                    catch
                    {
                    }
                }
                // A warning is written only if the file still exists; if another party removed it,
                // no warning is logged.
                if (File.Exists(m_lockFile.Name)) // otherwise it was deleted
                    TraceManager.Warn(string.Format(errorFormat, m_lockFile.Name), ex);
            }
            finally
            {
                // Always runs, even when the delete fails, so the state manager is recreated on
                // next use.
                m_lockFile = null;
                m_manager = null;
            }
        }

        private static void TryToDeleteChildProcesses()
		{
			try
			{
				Process currentProcess = Process.GetCurrentProcess();
				foreach (Process process in Process.GetProcesses())
				{
					try
					{
						// Processes that exit or deny access during the scan throw; these are
						// ignored so the scan continues.
						if (GetParentProcessId(process.Id) == currentProcess.Id && !process.HasExited)
						{
							TraceManager.Debug(String.Format("Killing process '{0}'", process.ProcessName));
							process.Kill();
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reads the parent process id through WMI Win32_Process. It throws if the process no
		/// longer exists.
		/// </summary>
		private static int GetParentProcessId(int Id)
		{
			int parentPid = 0;
            using (var query = new ManagementObject("win32_process.handle='" + Id.ToString() + "'"))
			{
                query.Get();
                parentPid = Convert.ToInt32(query["ParentProcessId"]);
			}

			return parentPid;
		}

		/// <summary>
		/// Releases all locks.
		/// </summary>
		public static void ReleaseAllLocks(string connection)
		{
			if (!StateManager.Multiuser)
				return;

			StateManager.ReleaseAllLocks(connection);
		}

		/// <summary>
		/// Sends the message.
		/// </summary>
		/// <param name="message">The message.</param>
		public static void SendMessage(string message)
		{
			// The handler may be null when nobody has subscribed, so sending is a no-op in that
			// case.
			if (Message != null)
			{
				Message(null, message);
			}
		}

		public static Guid StateGuid
		{
			get
			{
				return StateManager.StateGuid;
			}

			set
			{
				StateManager.StateGuid = value;
			}
		}

		/// <summary>
		/// Makes a lock for the given State and entitiy
		/// </summary>
		/// <param name="mState">The M state.</param>
		/// <param name="entity">The entity.</param>
		/// <param name="guid"> </param>
		/// <returns></returns>
		public static bool AcquireState(string mState, Entity entity, Guid guid)
		{
			return StateManager.AcquireState(mState, entity, guid);
		}

		/// <summary>
		/// Release a modelstate instance
		/// </summary>
		/// <param name="mState">The m state.</param>
		/// <param name="entity">The entity.</param>
		/// <param name="guid"> </param>
		public static void ReleaseState(string mState, Entity entity, Guid guid)
		{
			StateManager.ReleaseState(mState, entity, guid);
		}

		/// <summary>
		/// Gets the state when the KB was opened for the current user.
		/// </summary>
		/// <param name="kb">The kb.</param>
		/// <param name="modelId">The model id.</param>
		/// <returns></returns>
		public static string GetCurrentState(string kb, int modelId)
		{
			return StateManager.GetCurrentLock(kb, modelId);
		}

		/// <summary>
		/// Makes an objectlock instance.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public static void LockObject(Entity entity)
		{
			StateManager.LockObject(entity);
		}

		public static bool IsLockedByMyself(string kb)
		{
			return StateManager.IsLockedByMyself(kb);
		}

		/// <summary>
		/// Releases an objectlock instance.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public static void UnlockObject(Entity entity)
		{
			StateManager.UnlockObject(entity);
		}

		/// <summary>
		/// Checks if indexed entity is lockeded or not.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns></returns>
		public static bool IsObjectLocked(Entity entity)
		{
			return StateManager.IsObjectLocked(entity);
		}

		public static void MultiuserSupport(bool multiuser)
		{
			StateManager.Multiuser = multiuser;
		}

		public static IEnumerable AllLockedObjects(string kb, int modelId)
		{
			return StateManager.AllLockedObjects(kb, modelId);
		}

		public static void SetActive(string modelState, Entity entity)
		{
			StateManager.SetActive(modelState, entity);
		}

        public static bool IsLockActive(string connection, Guid stateGuid)
        {
            return StateManager.IsLockActive(connection, stateGuid);
        }
    }
}
