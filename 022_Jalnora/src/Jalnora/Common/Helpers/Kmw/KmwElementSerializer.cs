using System;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Writes one value in its own way. Returns false when it wrote nothing and the default
    /// writing should be used.
    /// </summary>
    public abstract class KmwElementSerializer
    {
        public abstract bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context);

        /// <summary>
        /// Writes one value under the property's name, in the markup form given.
        /// </summary>
        protected void WriteSingleValue(IKmwWriter writer, KmwElementType type, string property, string value)
        {
            writer.WriteValue(type, property, value);
        }
    }
}
