using System.Xml.Serialization;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// The serializer of StringProperty.
    /// </summary>
    public class StringPropertySerializer : XmlSerializer
    {
        public StringPropertySerializer()
            : base(typeof(StringProperty))
        {
        }
    }
}
