/*
 * Writes a ColorType2 to KMW as a single value. The value is its string form from the shared
 * converter, the same text ConvertTo produces for a string destination.
 */
using System;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
    internal class ColorType2KmwSerializer : KmwElementSerializer
    {
        public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
        {
            // The value is cast directly, so it must be a ColorType2.
            ColorType2 c = (ColorType2)value;

            string json = ColorType2Converter.Converter.ConvertToString(c);
            base.WriteSingleValue(writer, options.Type, property, json);
            
            return true;
        }
    }
}
