/*
 * Maps short property keys to their resolvers. Each attribute resolver is paired with a field
 * resolver, which takes the full "SD Maps_"-prefixed name of that attribute property.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
    public class SDMapsResolverFactory : GenericResolverFactory
    {
        public SDMapsResolverFactory()
        {
            // The bool is the flag that CustomCenterResolver passes to this base as canBeEmpty.
            // Location gets false, and pin image gets true.
            AddResolver("LocationAtt", new GenericAttributeOfGridResolver(false));
            AddResolver("LocationField", new GenericFieldResolver("SD Maps_LocationAtt", false));
            AddResolver("PinImageAtt", new GenericAttributeOfGridResolver(true));
            AddResolver("PinImageField", new GenericFieldResolver("SD Maps_PinImageAtt", true));
            // Center and zoom radius use custom resolvers that apply only under a chosen mode.
            AddResolver("CenterAtt", new CustomCenterResolver());
            AddResolver("CenterField", new CustomCenterFieldResolver());
            AddResolver("ZoomRadiusAtt", new ZoomRadiusResolver());
            AddResolver("ZoomRadiusField", new ZoomRadiusFieldResolver());
        }
    }
}
