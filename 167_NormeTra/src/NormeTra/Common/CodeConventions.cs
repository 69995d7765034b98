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
    /// Error numbers the catalogue raises through MessageManager, each one of ErrorCode's.
    /// </summary>
    public class MessageId
    {
        public const int LOGIN_003 = ErrorCode.NoHostedKB;
    }
}
