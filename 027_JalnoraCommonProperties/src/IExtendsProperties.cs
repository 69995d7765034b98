using System.ComponentModel;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// An object that shows its properties through another type descriptor.
    /// </summary>
    public interface IExtendsProperties
    {
        ICustomTypeDescriptor GetPropertiesExtender();
    }
}
