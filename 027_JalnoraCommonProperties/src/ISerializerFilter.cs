using System.ComponentModel;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Chooses which properties of a bag are written.
    /// </summary>
    public interface ISerializerFilter
    {
        bool ShouldSerialize(PropertyDescriptor pd, IPropertyBag bag);
    }
}
