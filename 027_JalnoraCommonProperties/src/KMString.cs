namespace Jalnora.Common.Properties
{
    /// <summary>
    /// A property value as it is written in an export file, in text. Converters that accept it
    /// read and write values in their export form.
    /// </summary>
    public class KMString : IStringInitialize
    {
        /// <summary>
        /// The stored form of no value: its text is null.
        /// </summary>
        public static readonly KMString Null = new KMString(null);

        private string m_Data;

        public KMString()
        {
        }

        public KMString(string data)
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
