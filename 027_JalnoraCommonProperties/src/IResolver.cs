namespace Jalnora.Common.Properties
{
    /// <summary>
    /// A rule about one property. Dependencies name the properties whose change makes the rule
    /// worth asking again.
    /// </summary>
    public interface IResolver
    {
        string[] GetDependencies();
    }
}
