/*
 * Apply resolver making dependent properties applicable unless "Extract" holds CopyCondition.No;
 * "Extract" is its only dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Common.Wiki.Resolvers
{	
    public class CopyConditionDependentApplyResolver : IApplyResolver
    {
        /// <summary>
        /// The same array instance is returned by every GetDependencies call.
        /// </summary>
        private static readonly string[] m_dependencies = new[] { "Extract" };

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            CopyCondition copyCondition = propertyBag.GetPropertyValue<CopyCondition>("Extract");
            return copyCondition != CopyCondition.No;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
