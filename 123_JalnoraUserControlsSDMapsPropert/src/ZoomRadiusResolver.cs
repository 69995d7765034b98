/*
 * Resolves the grid attribute that gives the initial zoom radius. It applies only when "SD
 * Maps_InitialZoomBehavior" equals "Radius". It declares that property as a dependency and checks
 * whether a value may be empty. ZoomRadiusFieldResolver reuses the static dependency helper and
 * the applicability test.
 */
using System.Collections.Generic;

using CaldaTro.Common.Parts.SDPanel;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
    internal class ZoomRadiusResolver : GenericAttributeOfGridResolver, IApplyResolver, IReadOnlyResolver, IValidResolver
    {
        /// <summary>
        /// Only the one-argument constructor sets this field. With the default constructor it stays
        /// false, so empty values fail IsValid.
        /// </summary>
        bool m_CanBeEmpty = false;

        public ZoomRadiusResolver(): base(true)
        {
        }

        public ZoomRadiusResolver(bool canBeEmpty): base(canBeEmpty)
        {
            m_CanBeEmpty = canBeEmpty;
        }

        public override string[] GetDependencies()
        {
            return AddParentDependency(base.GetDependencies());
        }

        /// <summary>
        /// Copies the array and appends "SD Maps_InitialZoomBehavior". For example, an empty input
        /// gives a one-element array, and the caller's array is unchanged.
        /// </summary>
        internal static string[] AddParentDependency(string[] dependencies)
        {
            List<string> list = new List<string>(dependencies);
            list.Add("SD Maps_InitialZoomBehavior");
            return list.ToArray();
        }

        public bool IsApplicable(IPropertyBag properties)
        {
            string zoomBehavior = properties.GetPropertyValue<string>("SD Maps_InitialZoomBehavior");
            // An ordinal equality test, so null or any other behavior name returns false.
            return (zoomBehavior == "Radius");
        }

        public bool IsReadOnly(IPropertyBag properties)
        {
            return false;
        }

        public bool IsValid(IPropertyBag properties, object value)
        {
            // If emptiness is not allowed, only a non-null value other than
            // AttributeVariableReference.NONE passes.
            return m_CanBeEmpty || (value != null && value != AttributeVariableReference.NONE);
        }
    }
}
