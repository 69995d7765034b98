namespace Jalnora.Common.Properties
{
    /// <summary>
    /// One value a property may take and the name shown for it.
    /// </summary>
    public class ValuesItem
    {
        private readonly object m_Value;
        private readonly string m_Name;

        public ValuesItem(object value, string name)
        {
            m_Value = value;
            m_Name = name;
        }

        public object Value
        {
            get { return m_Value; }
        }

        public string Name
        {
            get { return m_Name; }
        }

        public override string ToString()
        {
            return m_Name;
        }
    }
}
