namespace Jalnora.Common.Properties
{
    /// <summary>
    /// A property that a definition collection reaches under another name.
    /// </summary>
    public interface IPropertyWrapper
    {
        string Name { get; }
    }
}
