using Jalnora.Udm.Framework;

namespace CaldaTro.WebIdeProxy
{
    /// <summary>
    /// The web side of an entity key (type and id); an empty key wraps none.
    /// </summary>
    public class GxEntityKey
    {
        private EntityKey m_key;

        public GxEntityKey(EntityKey key)
        {
            m_key = key;
        }

        public EntityKey InnerEntityKey
        {
            get { return m_key; }
        }

        public bool IsEmpty
        {
            get { return m_key == null; }
        }

        /// <summary>
        /// Reads a key written by Serialize ("type-id"); an unreadable one leaves the key empty.
        /// </summary>
        public void Deserialize(string value)
        {
            EntityKey key;
            m_key = EntityKey.TryParse(value, out key) ? key : null;
        }

        public System.Guid Type
        {
            get { return m_key.Type; }
        }

        public int Id
        {
            get { return m_key.Id; }
        }

        /// <summary>
        /// The description of the key's object type (empty for a type with no descriptor).
        /// </summary>
        public string TypeDescription
        {
            get
            {
                Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor descriptor = Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor.Get(m_key.Type);
                return descriptor == null ? string.Empty : descriptor.Description;
            }
        }

        /// <summary>
        /// The key as the pages pass it: "type-id" (EntityKey.TryParse reads it back); empty for an empty key.
        /// </summary>
        public string Serialize()
        {
            return m_key == null ? string.Empty : m_key.ToString();
        }
    }
}
