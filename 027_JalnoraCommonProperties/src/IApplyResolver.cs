namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Says whether the property applies to the object at all.
    /// </summary>
    public interface IApplyResolver : IResolver
    {
        bool IsApplicable(IPropertyBag properties);
    }
}
