/*
 * Makes a property applicable only when ResponsiveRuleId is null or empty, so any non-empty rule
 * id makes it inapplicable.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class LabelClassApplyResolver : IApplyResolver
    {
        public bool IsApplicable(IPropertyBag properties)
        {
            string rule = properties.GetPropertyValue<string>("ResponsiveRuleId");
            return string.IsNullOrEmpty(rule);
        }

        public string[] GetDependencies()
        {
            return null; 
        }
    }
}
