namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Says whether a candidate value may be stored in the property.
    /// </summary>
    public interface IValidResolver : IResolver
    {
        bool IsValid(IPropertyBag properties, object value);
    }
}
