/*
 * Delegate type for handlers taking one LocalizedDescription and returning nothing.
 */
namespace Jalnora.LibraryDeployer {
    public delegate void LocalizedDescriptionDeserializedHandler(LocalizedDescription localizedDescription);
}
