namespace Jalnora.Common.Properties
{
    /// <summary>
    /// An object that tells, property by property, whether its properties are read only.
    /// </summary>
    public interface IDescriptive2
    {
        bool IsPropertyReadOnly(string propertyName);
    }
}
