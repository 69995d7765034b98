namespace PelnoDor.API
{
    /// <summary>
    /// Typed collection of OrganizationalUnit items with only a parameterless constructor.
    /// </summary>
    public class OrganizationalUnitCollection : Collection<OrganizationalUnit>
    {
        public OrganizationalUnitCollection() : base() { }
    }
}
