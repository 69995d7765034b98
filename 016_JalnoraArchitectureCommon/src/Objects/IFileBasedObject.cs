namespace Jalnora.Architecture.Common.Objects
{
/// <summary>
/// Identifies an object as having an associated file.
/// </summary>
public interface IFileBasedObject
{
    /// <summary>
    /// The object associated file full path.
    /// </summary>
    string FilePath { get; }
}
}
