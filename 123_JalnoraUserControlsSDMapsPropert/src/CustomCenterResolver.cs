/*
 * Resolves the grid attribute chosen for a custom map center. It applies only when "SD
 * Maps_Center" holds "Custom". It lists that property as a dependency, and it checks whether a
 * value may be empty. CustomCenterFieldResolver reuses its static dependency helper and its
 * applicability test.
 */
using System.Collections.Generic;

using CaldaTro.Common.Parts.SDPanel;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
    internal class CustomCenterResolver : GenericAttributeOfGridResolver, IApplyResolver, IReadOnlyResolver, IValidResolver
    {
        /// <summary>
        /// Set only by the one-argument constructor. The parameterless constructor leaves it false,
        /// so IsValid then rejects empty values.
        /// </summary>
        bool m_CanBeEmpty = false;

        public CustomCenterResolver(): base(true)
        {
        }

        public CustomCenterResolver(bool canBeEmpty): base(canBeEmpty)
        {
            m_CanBeEmpty = canBeEmpty;
        }

        public override string[] GetDependencies()
        {
            return AddParentDependency(base.GetDependencies());
        }

        /// <summary>
        /// Copies the given array into a list and appends "SD Maps_Center". For example, {"A"}
        /// becomes {"A", "SD Maps_Center"}. The input array is not changed.
        /// </summary>
        internal static string[] AddParentDependency(string[] dependencies)
        {
            List<string> list = new List<string>(dependencies);
            list.Add("SD Maps_Center");
            return list.ToArray();
        }

        public bool IsApplicable(IPropertyBag properties)
        {
            // The match is exact, so any other text, or null, makes the resolver not applicable.
            string locationType = properties.GetPropertyValue<string>("SD Maps_Center");
            return (locationType == "Custom");
        }

        public bool IsReadOnly(IPropertyBag properties)
        {
            return false;
        }

        public bool IsValid(IPropertyBag properties, object value)
        {
            // When empty values are not allowed, both null and AttributeVariableReference.NONE
            // count as invalid.
            return m_CanBeEmpty || (value != null && value != AttributeVariableReference.NONE);
        }
    }
}
