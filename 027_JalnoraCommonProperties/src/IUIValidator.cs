namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Checks, with the user where needed, a value about to be set on a property from the
    /// interface; false keeps the old value.
    /// </summary>
    public interface IUIValidator
    {
        bool Validate(object instance, string propName, object value);
    }
}
