namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Gives the default of a property; false means this resolver has none.
    /// </summary>
    public interface IDefaultResolver : IResolver
    {
        bool GetDefaultValue(IPropertyBag properties, out object value);
    }

    /// <summary>
    /// A default resolver that is also told the definition of the property it answers for.
    /// </summary>
    public interface IDefaultResolver2 : IDefaultResolver
    {
        bool GetDefaultValue(IPropertyBag properties, PropDefinition definition, out object value);
    }
}
