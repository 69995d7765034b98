namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Gives the design-time and run-time contexts that the resolvers of a definition read.
    /// </summary>
    public interface IContextResolver : IResolver
    {
        IContext Context { get; }
        IContext RuntimeContext { get; }
    }

    /// <summary>
    /// A context: a property bag of settings shared by the objects being edited.
    /// </summary>
    public interface IContext : IPropertyBag
    {
        /// <summary>
        /// Compares the context's value of the property with the value (0 when equal); the bag gives
        /// the object whose model the context reads its values from.
        /// </summary>
        int Compare(IPropertyBag properties, string propName, object value);
    }
}
