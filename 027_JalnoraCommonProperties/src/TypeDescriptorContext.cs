using System;
using System.ComponentModel;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// The context a converter is called in: the property and the object it belongs to.
    /// </summary>
    public class TypeDescriptorContext : ITypeDescriptorContext
    {
        private readonly PropertyDescriptor m_PropertyDescriptor;
        private readonly object m_Instance;

        public TypeDescriptorContext(PropertyDescriptor propertyDescriptor, object instance)
        {
            m_PropertyDescriptor = propertyDescriptor;
            m_Instance = instance;
        }

        public IContainer Container
        {
            get { return null; }
        }

        public object Instance
        {
            get { return m_Instance; }
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get { return m_PropertyDescriptor; }
        }

        public void OnComponentChanged()
        {
        }

        public bool OnComponentChanging()
        {
            return true;
        }

        public object GetService(Type serviceType)
        {
            return null;
        }
    }
}
