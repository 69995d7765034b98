using System.Resources;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Gives the resources that hold the texts of a property.
    /// </summary>
    public interface IResourceManagerResolver
    {
        ResourceManager GetResourceManager();
    }
}
