/*
 * Delegate type for handlers that take one CreateDbInfo and return nothing.
 */
namespace Jalnora.LibraryDeployer {
    public delegate void CreateDbInfoDeserializedHandler(CreateDbInfo createDbInfo);
}
