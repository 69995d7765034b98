using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Visits the properties of a bag one by one; storageType is the stored form their values are
    /// written in (StringStorage, KMString ...).
    /// </summary>
    public interface IPropertiesVisitor
    {
        void Visit(TypeDescriptorContext context, PropertyDescriptor pd, IPropertyBag bag, Type storageType);

        /// <summary>
        /// The properties gathered by the visits, for visitors that gather them.
        /// </summary>
        IEnumerable<StringProperty> Properties { get; }
    }
}
