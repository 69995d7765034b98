namespace Jalnora.Common.Properties
{
    /// <summary>
    /// A property value as it is stored, in text. Converters that accept it read values from their
    /// stored form rather than from text typed by the user.
    /// </summary>
    public class StringStorage : IStringInitialize
    {
        /// <summary>
        /// The stored form of no value: its text is null.
        /// </summary>
        public static readonly StringStorage Null = new StringStorage(null);

        private string m_Data;

        public StringStorage()
        {
        }

        public StringStorage(string data)
        {
            m_Data = data;
        }

        public string Data
        {
            get { return m_Data; }
        }

        public void Initialize(string data)
        {
            m_Data = data;
        }

        public override string ToString()
        {
            return m_Data;
        }
    }
}
