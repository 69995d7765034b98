namespace Jalnora.Common.Location
{
    /// <summary>
    /// A place in a source text: its line and the character in that line.
    /// </summary>
    public interface ISourcePosition : IPosition
    {
        int Line { get; }
        int Char { get; }
    }
}
