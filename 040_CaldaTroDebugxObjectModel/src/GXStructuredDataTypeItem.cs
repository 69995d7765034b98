/*
 * Holds one member of a structured data type: its name, number, a separate real name, a collection
 * flag and its GXDataType, all plain settable values with no checks.
 */
namespace CaldaTro.Debugx.ObjectModel
{
    public class GXStructuredDataTypeItem
    {
        private string m_name;
        private int m_number;
        private string m_realName;
        private bool m_collection;
        private GXDataType m_datatype;

        /// <summary>
        /// Virtual, so a derived class can change how the name is read or stored; no other property
        /// here can be overridden.
        /// </summary>
        public virtual string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public int Number
        {
            get { return m_number; }
            set { m_number = value; }
        }

        public string RealName
        {
            get { return m_realName; }
            set { m_realName = value; }
        }

        public bool Collection
        {
            get { return m_collection; }
            set { m_collection = value; }
        }

        public GXDataType Datatype
        {
            get { return m_datatype; }
            set { m_datatype = value; }
        }
    }
}
