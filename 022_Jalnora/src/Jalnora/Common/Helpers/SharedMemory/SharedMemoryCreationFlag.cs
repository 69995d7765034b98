namespace Jalnora.Common.Helpers.SharedMemory
{
    /// <summary>
    /// Selects whether a shared memory space must be new, must already exist, or either.
    /// </summary>
    public enum SharedMemoryCreationFlag
    {
        /// <summary>
        /// Create a memory space uniquely.
        /// </summary>
        Create,

        /// <summary>
        /// Attach an existed memory space.
        /// </summary>
        Attach,

        /// <summary>
        /// Create a memory space uniquely or when already created attach.
        /// </summary>
        AttachOrCreate
    }
}
