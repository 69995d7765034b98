/*
 * Delegate type for handlers that take one ProgramType value and return nothing.
 */
namespace Jalnora.LibraryDeployer {
    public delegate void ProgramTypeDeserializedHandler(ProgramType programType);
}
