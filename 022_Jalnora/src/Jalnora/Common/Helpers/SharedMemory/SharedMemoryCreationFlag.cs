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
        AttachOrCreate,
        /// <summary>
        /// Same as AttachOrCreate.
        /// </summary>
        CreateOrOpen = AttachOrCreate,
        /// <summary>
        /// Same as AttachOrCreate: a new space is created, an existing one is attached.
        /// </summary>
        CreateIfNew = AttachOrCreate,
        /// <summary>
        /// Same as Attach: an existing space is attached and never created again.
        /// </summary>
        DontRecreate = Attach,
        /// <summary>
        /// Same as Create: what ActualCreationFlag reports when this segment made the space.
        /// </summary>
        CreateNew = Create,
        /// <summary>
        /// Same as AttachOrCreate.
        /// </summary>
        OpenOrCreate = AttachOrCreate
    }
}
