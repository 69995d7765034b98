namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Gives, by property name, the resolvers of one class of objects; null means no rule of that
    /// kind. The custom ones are consulted before the others.
    /// </summary>
    public interface IResolverFactory
    {
        IContextResolver GetContextResolver();
        IDefaultResolver GetCustomDefaultResolver(string propName);
        IVisibleResolver GetCustomVisibleResolver(string propName);
        IReadOnlyResolver GetCustomReadOnlyResolver(string propName);
        IValidResolver GetCustomValidResolver(string propName);
        IApplyResolver GetCustomApplyResolver(string propName);
        IValuesResolver GetCustomValuesResolver(string propName);
        IAfterSetValueHandler GetOnAfterSetValueHandler(string propName);
        IDefaultResolver GetDefaultResolver(string propName);
        IVisibleResolver GetVisibleResolver(string propName);
        IReadOnlyResolver GetReadOnlyResolver(string propName);
        IValidResolver GetValidResolver(string propName);
        IApplyResolver GetApplyResolver(string propName);
        IValuesResolver GetValuesResolver(string propName);
        IResourceManagerResolver GetResourceManagerResolver(string propName);
    }
}
