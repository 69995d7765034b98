/*
 * Typed collection of DynamicForm items, with nothing added to the generic base.
 */
namespace PelnoDor.API
{
    public class DynamicFormCollection : Collection<DynamicForm>
    {
        public DynamicFormCollection()
            : base()
        { 
        }
    }
}
