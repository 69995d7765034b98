namespace PelnoDor.API
{
    /// <summary>
    /// Typed collection of Role items with only a parameterless constructor.
    /// </summary>
    public class RoleCollection : Collection<Role>
    {
        public RoleCollection() : base() { }
    }
}
