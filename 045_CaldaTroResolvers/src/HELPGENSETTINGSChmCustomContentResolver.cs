/*
 * Makes the ChmCustomContent property applicable only while HelpGeneratorType matches
 * HelpGeneratorTypeCHM, and names HelpGeneratorType as its single dependency.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class HELPGENSETTINGSChmCustomContentResolver : HELPGENSETTINGSResourceResolverBase, Jalnora.Common.Properties.IApplyResolver
    {
        static private string[] m_dependencies = new string[] {"HelpGeneratorType"};

        #region IApplyResolver Members

        public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
        {
            // Any nonzero TypedCompare result, for example with HelpGeneratorTypeHtml selected,
            // makes IsApplicable return false.
            if (this.TypedCompare(propertyBag, "HelpGeneratorType", "HelpGeneratorTypeCHM") !=0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IResolver Members

        /// <summary>
        /// Returns the shared static array itself, so callers must leave it unchanged.
        /// </summary>
        public string[] GetDependencies() 
        {
            return m_dependencies;
        }

        #endregion
    }
}
