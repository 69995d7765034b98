/*
 * Exposes the WorkItemPriority of an object that carries one.
 */
namespace Jalnora.Common.Helpers.Threading
{
    public interface IHasWorkItemPriority
    {
        WorkItemPriority WorkItemPriority { get; }
    }
}
