/*
 * Typed collection of ApplicationData items with only a parameterless constructor.
 */
namespace PelnoDor.API
{
    public class ApplicationDataCollection : Collection<ApplicationData>
    {
        public ApplicationDataCollection() : base() { }
    }
}
