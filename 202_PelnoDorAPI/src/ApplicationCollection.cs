namespace PelnoDor.API
{
    /// <summary>
    /// This class represents a collection of Application objects
    /// </summary>
    public class ApplicationCollection: Collection<Application>
    {
        /// <summary>
        /// Creates an empty collection.
        /// </summary>
        public ApplicationCollection() : base()
        {
        }
    }
}
