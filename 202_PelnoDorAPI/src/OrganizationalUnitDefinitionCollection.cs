namespace PelnoDor.API
{
    /// <summary>
    /// Typed collection of OrganizationalUnitDefinition items with only a parameterless
    /// constructor.
    /// </summary>
    public class OrganizationalUnitDefinitionCollection : Collection<OrganizationalUnitDefinition>
    {
        public OrganizationalUnitDefinitionCollection() : base() { }
    }
}
