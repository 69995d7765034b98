/*
 * A resolver that also answers, for a given property bag, whether it is read-only.
 */
namespace Jalnora.Common.Properties
{
    public interface IReadOnlyResolver : IResolver
    {
        bool IsReadOnly(IPropertyBag properties);
    }
}
