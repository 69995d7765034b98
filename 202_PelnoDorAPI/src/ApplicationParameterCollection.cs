/*
 * Typed collection of ApplicationParameter items, with nothing added to the generic base.
 */
namespace PelnoDor.API
{
    public class ApplicationParameterCollection: Collection<ApplicationParameter>
    {
        public ApplicationParameterCollection() : base()
        {
        }
    }
}
