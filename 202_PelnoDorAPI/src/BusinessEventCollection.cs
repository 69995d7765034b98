/*
 * Typed collection of BusinessEvent items, with nothing added to the generic base.
 */
namespace PelnoDor.API
{
    public class BusinessEventCollection : Collection<BusinessEvent>
    {
        public BusinessEventCollection() : base()
        {
        }
    }
}
