/*
 * Makes the ChmCustomMainPage property applicable only when HelpGeneratorType matches
 * HelpGeneratorTypeCHM, with HelpGeneratorType listed as its only dependency.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class HELPGENSETTINGSChmCustomMainPageResolver : HELPGENSETTINGSResourceResolverBase, Jalnora.Common.Properties.IApplyResolver
    {
        static private string[] m_dependencies = new string[] {"HelpGeneratorType"};

        #region IApplyResolver Members

        public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
        {
            // Only a TypedCompare result of 0 counts as a match; HelpGeneratorTypeHtml or any
            // other value gives false.
            if (this.TypedCompare(propertyBag, "HelpGeneratorType", "HelpGeneratorTypeCHM") !=0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IResolver Members

        /// <summary>
        /// Hands out the shared static array, so callers must not write to it.
        /// </summary>
        public string[] GetDependencies() 
        {
            return m_dependencies;
        }

        #endregion
    }
}
