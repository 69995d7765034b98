/*
 * Typed collection of DynamicField items, with nothing added to the generic base.
 */
namespace PelnoDor.API
{
    public class DynamicFieldCollection : Collection<DynamicField>
    {
        public DynamicFieldCollection()
            : base()
        {
        }
    }
}
