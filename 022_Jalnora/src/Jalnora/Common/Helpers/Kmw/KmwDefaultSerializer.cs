using System;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// The usual writing of a property: an object whose type is marked to be written in the
    /// export markup is written as an object, with the property's options; any other value is
    /// written as one value under the property's name, in the markup form the options give.
    /// Serializers of their own derive from it to change a value before it is written.
    /// </summary>
    public class KmwDefaultSerializer : KmwElementSerializer
    {
        internal static readonly KmwDefaultSerializer Default = new KmwDefaultSerializer();

        public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
        {
            if (value != null && value.GetType().IsDefined(typeof(KmwElementAttribute), true))
                writer.WriteObject(value, options, context);
            else
                writer.WriteValue(options != null ? options.Type : KmwElementType.Default, property, value);
            return true;
        }
    }
}
