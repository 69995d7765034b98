/*
 * Declares what an export writer offers: emitting whole objects or their properties, single named
 * values, element boundaries, raw XML text and plain string elements.
 */
namespace Jalnora.Common.Helpers.Kmw
{
    public interface IKmwWriter
    {
        void WriteObject(object obj, KmwElementAttribute options, SerializationContext context);
        void WritePropertiesObject(object obj);
        /// <summary>
        /// elementType picks one of the KmwElementType forms, such as attribute, CData or element,
        /// for the named value.
        /// </summary>
        void WriteValue(KmwElementType elementType, string name, object value);
        void WriteStartElement(string property);
        void WriteEndElement();
        void WriteRaw(string xmlContent);
        void WriteRaw(char[] buffer, int index, int count);
        void WriteElementString(string name, string value);
    }
}
