/*
 * Typed collection of ApplicationDataDefinition items, with nothing added to the generic base.
 */
namespace PelnoDor.API
{
    public class ApplicationDataDefinitionCollection : Collection<ApplicationDataDefinition>
    {
        public ApplicationDataDefinitionCollection() : base()
        {
        }
    }
}
