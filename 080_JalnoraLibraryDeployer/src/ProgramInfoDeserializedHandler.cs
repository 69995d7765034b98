/*
 * Delegate type for handlers taking one ProgramInfo and returning nothing.
 */
namespace Jalnora.LibraryDeployer {
    public delegate void ProgramInfoDeserializedHandler(ProgramInfo programInfo);
}
