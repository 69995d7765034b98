namespace NormeTra.Common
{
    /// <summary>
    /// The server's error numbers that GXServicesHelper raises through MessageManager, each one of ErrorCode's.
    /// </summary>
    public class CodeConventions
    {
        public enum ErrorID
        {
            GetKBs = ErrorCode.CouldNotReadCatalog,
            GetKBLocation = ErrorCode.CouldNotGetLocation,
            GetVersionModel = ErrorCode.NoVersionFound,
            SignOnFailed = ErrorCode.NotAuthorizedOn,
            SignOnFailedPublish = ErrorCode.NotAuthorizedOn
        }
    }

    /// <summary>
    /// The team package's errors (093's GXserverService), each one of ErrorCode's.
    /// </summary>
    public class GXserverMessages
    {
        public const int RevisionNotFound = ErrorCode.RevisionNotFound;
        public const int RevisionOutdated = ErrorCode.RevisionNotFound;
        public const int MissingDescriptor = ErrorCode.InvalidObjectType;
        public const int PackageMissing = ErrorCode.InvalidPackageObjectType;
        public const int _Lock = ErrorCode.CouldNotLockObject;
        public const int _UnLock = ErrorCode.CouldNotReleaseLock;
        public const int _StealLock = ErrorCode.CouldNotStealLock;
        public const int Resynchronize = ErrorCode.CouldNotResynchronizeLocks;
    }

    /// <summary>
    /// Error numbers the catalogue raises through MessageManager, each one of ErrorCode's.
    /// </summary>
    public class MessageId
    {
        public const int LOGIN_003 = ErrorCode.NoHostedKB;
    }
}
