namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Named property values of an object. A property never set reads as its default.
    /// </summary>
    public interface IPropertyBag
    {
        object GetPropertyValue(string propName);
        T GetPropertyValue<T>(string propName);
        void SetPropertyValue(string propName, object value);
        bool IsPropertyDefault(string propName);
        void ResetProperty(string propName);
        void Reset();
    }
}
