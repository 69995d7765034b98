/*
 * Lists the supported platform descriptors and picks one that is compatible with a target model,
 * ranks compatibility in three levels, and declares callbacks that take each platform part once it
 * has been deserialized.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.Common.Services
{
    public interface IAldanixPlatformsService
    {
        IEnumerable<PlatformDescriptor> SupportedPlatformsDescriptors { get; }
        PlatformDescriptor GetCompatiblePlatformDescriptor(KBModel targetModel);
    }

    /// <summary>
    /// NotCompatible is 0 and the default; Partial and Exact share the values of Compatible (1) and
    /// Ideal (2).
    /// </summary>
    public enum CompatibilityType
    {
        NotCompatible = 0,
        Compatible,
        Ideal,
        // The names 066 gives them.
        Partial = Compatible, Exact = Ideal
    }
    
    public delegate void PlatformDescriptionDeserializedHandler(PlatformDescription platformDescription);
    public delegate void PlatformDescriptorDeserializedHandler(PlatformDescriptor platformDescriptor);
    public delegate void PlatformModelPropertiesDeserializedHandler(PlatformModelProperties platformModelProperties);
    public delegate void PlatformPropertyDeserializedHandler(PlatformProperty platformProperty);
}
