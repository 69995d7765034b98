/*
 * Resolves the field of the attribute stored under "SD Maps_ZoomRadiusAtt". It defers to
 * ZoomRadiusResolver for its extra dependency and for when it applies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
    internal class ZoomRadiusFieldResolver: GenericFieldResolver, IApplyResolver
    {
        public ZoomRadiusFieldResolver()
            : base("SD Maps_ZoomRadiusAtt", true)
        {
        }

        public override string[] GetDependencies()
        {
            // Adds "SD Maps_InitialZoomBehavior", so a change of zoom behavior makes this field be
            // resolved again.
            return ZoomRadiusResolver.AddParentDependency(base.GetDependencies());
        }

        public bool IsApplicable(IPropertyBag properties)
        {
            // Uses a default resolver, because applicability depends only on the property bag.
            return new ZoomRadiusResolver().IsApplicable(properties);
        }
    }
}
