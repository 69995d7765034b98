namespace PelnoDor.API
{
    /// <summary>
    /// Typed collection of Workitem items with only a parameterless constructor.
    /// </summary>
    public class WorkitemCollection : Collection<Workitem>
    {
        public WorkitemCollection() : base() { }
    }
}
