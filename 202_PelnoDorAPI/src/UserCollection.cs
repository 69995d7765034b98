namespace PelnoDor.API
{
    /// <summary>
    /// Typed collection of User items with only a parameterless constructor.
    /// </summary>
    public class UserCollection : Collection<User>
    {
        public UserCollection() : base() { }
    }
}
