/*
 * Typed collection of ActivityApplication items with only a parameterless constructor.
 */
namespace PelnoDor.API
{
    public class ActivityApplicationCollection : Collection<ActivityApplication>
    {
        public ActivityApplicationCollection() : base() { }
    }
}
