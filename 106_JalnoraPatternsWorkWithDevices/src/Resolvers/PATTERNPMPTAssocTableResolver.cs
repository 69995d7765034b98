/*
 * Keeps a property read-only in every case and applicable only when "IsPrompt" compares equal to
 * true. "IsPrompt" is listed as its only dependency.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNPMPTAssocTableResolver : CaldaTro.Common.Resolvers.ResolverBase, IReadOnlyResolver, IApplyResolver
    {
        #region IReadOnlyResolver Componentes

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // With IsPrompt at its false default from PATTERNIsPromptResolver, this returns false.
            if (base.TypedCompare(propertyBag, "IsPrompt", true) == 0)
                return true;
            return false;
        }
        #endregion

        private static string[] m_dependencies = new string[] { "IsPrompt" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
