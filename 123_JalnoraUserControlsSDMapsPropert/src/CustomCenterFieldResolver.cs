/*
 * Resolves the field tied to the attribute stored under "SD Maps_CenterAtt", using
 * CustomCenterResolver's rules for when it applies and what it depends on.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
    internal class CustomCenterFieldResolver : GenericFieldResolver, IApplyResolver
    {
        public CustomCenterFieldResolver()
            : base("SD Maps_CenterAtt", true)
        {
        }

        public override string[] GetDependencies()
        {
            // Adds "SD Maps_Center" to the base dependencies, so a change of center type makes
            // this field be resolved again.
            return CustomCenterResolver.AddParentDependency(base.GetDependencies());
        }

        public bool IsApplicable(IPropertyBag properties)
        {
            // IsApplicable reads only the property bag, so a new default resolver on each call
            // gives the same answer.
            return new CustomCenterResolver().IsApplicable(properties);
        }
    }
}
