using Jalnora.Architecture.Common.Descriptors;

namespace CaldaTro.WebIdeProxy
{
    /// <summary>
    /// The web side of an object type's descriptor (the object browser's types).
    /// </summary>
    public class GxKBObjectDescriptor
    {
        private KBObjectDescriptor m_descriptor;

        public GxKBObjectDescriptor(KBObjectDescriptor descriptor)
        {
            m_descriptor = descriptor;
        }

        public string TypeId
        {
            get { return m_descriptor.Id.ToString(); }
        }

        public KBObjectDescriptor InnerDescriptor
        {
            get { return m_descriptor; }
        }
    }
}
