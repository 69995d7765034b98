namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Chooses how much of a referenced object is written: its name, a reference, or the full
    /// object.
    /// </summary>
    public enum KmwReferenceType
    {
        Name,
        Reference,
        Full,
        Qualified,
        // The export writes a knowledge base object whose reference type is below ByKey as a reference.
        ByKey
    }
}
