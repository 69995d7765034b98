using NormeTra.Common;

namespace EldeRen.Server.Services.Managers
{
	/// <summary>
	/// The locking errors KBLockingManager raises through MessageManager, each one of ErrorCode's.
	/// </summary>
	public enum ServiceMessages
	{
		KBExclusiveAction = ErrorCode.LockingMessage,
		ActionExclusion = ErrorCode.ServerLockingMessage,
		ServerLock = ErrorCode.ServerExclusiveLock
	}
}
