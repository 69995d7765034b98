namespace Jalnora.Common.Properties
{
    public interface IVisibleResolver : IResolver
    {
        bool IsVisible(IPropertyBag properties);
    }

    /// <summary>
    /// A visibility resolver that is also told the definition of the property it answers for.
    /// </summary>
    public interface IVisibleResolver2 : IVisibleResolver
    {
        bool IsVisible(IPropertyBag properties, PropDefinition definition);
    }
}
