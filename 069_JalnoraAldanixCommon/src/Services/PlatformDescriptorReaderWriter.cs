/*
 * Extends the base reader so that, each time it finishes building a descriptor, property, model
 * properties or description object, it raises the matching event with that object before returning
 * it. Subscribers attached before Read is called can observe each object as the input is parsed.
 * The writer only forwards a descriptor to the base write routine.
 */
using Jalnora.Common.Helpers;

namespace Jalnora.Aldanix.Common.Services
{
    internal class PlatformDescriptorReader : PlatformDescriptorSerializer.BaseReader
    {
        public event PlatformDescriptorDeserializedHandler PlatformDescriptorDeserialized;
        public event PlatformPropertyDeserializedHandler PlatformPropertyDeserialized;
        public event PlatformModelPropertiesDeserializedHandler PlatformModelPropertiesDeserialized;
        public event PlatformDescriptionDeserializedHandler PlatformDescriptionDeserialized;

        protected override PlatformDescriptor Read6_PlatformDescriptor(bool isNullable, bool checkType)
        {
            PlatformDescriptor obj = base.Read6_PlatformDescriptor(isNullable, checkType);
            // The event is copied to a local before the null check so that a handler removed on
            // another thread between the check and the call cannot cause a null invocation.
            PlatformDescriptorDeserializedHandler handler = PlatformDescriptorDeserialized;
            if (handler != null) { handler(obj); }
            return obj;
        }

        protected override PlatformProperty Read5_PlatformProperty(bool isNullable, bool checkType)
        {
            PlatformProperty obj = base.Read5_PlatformProperty(isNullable, checkType);
            PlatformPropertyDeserializedHandler handler = PlatformPropertyDeserialized;
            if (handler != null) { handler(obj); }
            return obj;
        }

        protected override PlatformModelProperties Read4_PlatformModelProperties(bool isNullable, bool checkType)
        {
            PlatformModelProperties obj = base.Read4_PlatformModelProperties(isNullable, checkType);
            PlatformModelPropertiesDeserializedHandler handler = PlatformModelPropertiesDeserialized;
            if (handler != null) { handler(obj); }
            return obj;
        }

        protected override PlatformDescription Read2_PlatformDescription(bool isNullable, bool checkType)
        {
            PlatformDescription obj = base.Read2_PlatformDescription(isNullable, checkType);
            PlatformDescriptionDeserializedHandler handler = PlatformDescriptionDeserialized;
            if (handler != null) { handler(obj); }
            return obj;
        }

        internal PlatformDescriptor Read()
        {
            // The direct cast throws InvalidCastException if the top-level object read is of
            // another type; a null result passes through as null.
            return (PlatformDescriptor)Read7_PlatformDescriptor();
        }
    }

    internal class PlatformDescriptorWriter : PlatformDescriptorSerializer.BaseWriter
    {
        internal void Write(PlatformDescriptor value)
        {
            base.Write7_PlatformDescriptor(value);
        }
    }
}
