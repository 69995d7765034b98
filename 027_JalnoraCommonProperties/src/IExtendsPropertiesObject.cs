namespace Jalnora.Common.Properties
{
    /// <summary>
    /// An object whose properties are kept by a PropertiesObject.
    /// </summary>
    public interface IExtendsPropertiesObject
    {
        PropertiesObject GetPropertiesObject();
    }
}
