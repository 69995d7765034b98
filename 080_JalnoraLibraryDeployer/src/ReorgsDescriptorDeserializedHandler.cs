/*
 * Delegate type for handlers taking one ReorgsDescriptor and returning nothing.
 */
namespace Jalnora.LibraryDeployer {
    public delegate void ReorgsDescriptorDeserializedHandler(ReorgsDescriptor reorgsDescriptor);
}
