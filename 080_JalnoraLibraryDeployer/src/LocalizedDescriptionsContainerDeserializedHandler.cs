/*
 * Delegate type for handlers that take one LocalizedDescriptionsContainer and return nothing.
 */
namespace Jalnora.LibraryDeployer {
    public delegate void LocalizedDescriptionsContainerDeserializedHandler(LocalizedDescriptionsContainer localizedDescriptionsContainer);
}
