/*
 * Delegate type for handlers taking one ReorganizationCancelEventArgs and returning nothing.
 */
namespace Jalnora.LibraryDeployer {
    public delegate void BeforeReorganizationEvent(ReorganizationCancelEventArgs args);
}
