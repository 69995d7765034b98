using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    //Defines methods to customize visual elements based upon a name.
    public interface IControlCustomization
    {
        /// <summary>
        /// Title, Image and ConfigurationName can only be read by callers.
        /// </summary>
        string Title { get; }
        Icon Image { get; }
        string ConfigurationName { get; }
    }
}
