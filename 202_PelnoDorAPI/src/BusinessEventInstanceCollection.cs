/*
 * Typed collection of BusinessEventInstance items, with nothing added to the generic base.
 */
namespace PelnoDor.API
{
    public class BusinessEventInstanceCollection : Collection<BusinessEventInstance>
    {
        public BusinessEventInstanceCollection() : base()
        {
        }
    }
}
