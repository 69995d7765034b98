namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Gives the object whose value of a property is the default of the same property here.
    /// </summary>
    public interface IParentResolver
    {
        object GetParent(IPropertyBag properties, string propNameFor);
    }
}
