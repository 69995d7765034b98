namespace Jalnora.Aldanix.Common.Helpers
{
    /// <summary>
    /// Kinds of named code blocks; the order sets the implicit values.
    /// </summary>
    public enum NamedCodeBlockType
    {
        Event,
        Subroutine,
        Stub,
    }
}
