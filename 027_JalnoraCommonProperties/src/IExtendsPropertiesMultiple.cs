using System.Collections.Generic;
using System.ComponentModel;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// An object whose properties come from several type descriptors together.
    /// </summary>
    public interface IExtendsPropertiesMultiple
    {
        IEnumerable<ICustomTypeDescriptor> GetPropertiesExtenders();
    }
}
