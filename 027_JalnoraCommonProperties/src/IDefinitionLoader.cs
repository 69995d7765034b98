namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Fills a collection with the property definitions of one class of objects.
    /// </summary>
    public interface IDefinitionLoader
    {
        void Accept(PropDefinitionCollection properties);
    }
}
