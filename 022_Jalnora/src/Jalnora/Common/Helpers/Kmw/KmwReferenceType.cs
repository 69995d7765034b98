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
        Qualified
    }
}
