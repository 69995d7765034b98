/*
 * Defines the numeric server error codes 1 to 34, each a distinct integer constant. MessageManager
 * turns a code into resource text prefixed with "srv" and the code padded to three digits, for
 * example 5 becomes "srv005:".
 */
namespace NormeTra.Common
{
	/// <summary>
	/// A new constant needs a matching case in MessageManager.GetMessage, or that method throws
	/// ApplicationException for it. Values must stay distinct, because the switch there uses them
	/// as case labels and duplicate labels do not compile.
	/// </summary>
	public class ErrorCode
	{
		public const int CheckoutFailed = 1;
		public const int ConnectionOK = 2;
		public const int FeedError = 3;
		public const int FrozenVersion = 4;
		public const int InvalidKB = 5;
		public const int KBHosted = 6;
		public const int NoHostedKB = 7;
		public const int NoPermissionsOnDB = 8;
		public const int NoPrototypeFound = 9;
		public const int OutOfTime = 10;
		public const int NotAvailable = 11;
		public const int NotValidRequest = 12;
		public const int NoPermissionOnCatalog = 13;
		public const int LockingMessage = 14;
		public const int InvalidGX = 15;
		public const int NotAuthorizedOn = 16;
		public const int CouldNotReadCatalog = 17;
		public const int CouldNotGetLocation = 18;
		public const int NoVersionFound = 19;
		public const int ServerLockingMessage = 20;
		public const int ServerExclusiveLock = 21;
		public const int WrongVersion = 22;
		public const int InvalidVersionRequested = 23;
		public const int InvalidFolderName = 24;
		public const int RevisionNotFound = 25;
		public const int NoActionsFound = 26;
        public const int InvalidObjectType = 27;
        public const int InvalidPackageObjectType = 28;
		public const int CouldNotLockObject = 29;
		public const int CouldNotReleaseLock = 30;
		public const int CouldNotStealLock = 31;
		public const int CouldNotResynchronizeLocks = 32;
        public const int NotAuthorized = 33;
		public const int InvalidCommitComment = 34;
	}
}
