namespace Jalnora.Common.Properties
{
    /// <summary>
    /// A property value as it is written in an export file, in text: a stored text of its own
    /// kind, so converters that accept it read and write values in their export form.
    /// </summary>
    public class KMString : StringStorage
    {
        /// <summary>
        /// The stored form of no value: its text is null.
        /// </summary>
        public static readonly new KMString Null = new KMString(null);

        public KMString()
        {
        }

        public KMString(string data)
            : base(data)
        {
        }
    }
}
