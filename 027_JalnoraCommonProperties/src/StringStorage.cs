namespace Jalnora.Common.Properties
{
    /// <summary>
    /// A property value as it is stored, in text. Converters that accept it read values from their
    /// stored form rather than from text typed by the user.
    /// </summary>
    public class StringStorage
    {
        private readonly string m_Value;

        public StringStorage(string value)
        {
            m_Value = value;
        }

        public string Value
        {
            get { return m_Value; }
        }

        public override string ToString()
        {
            return m_Value;
        }
    }
}
