/*
 * Makes the See Also text read-only whenever all three Include...Ref flags are false, and lists
 * those three flags as its dependencies.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
    internal sealed class HELPGENSETTINGSHelpHtmlPageSeeAlsoTextResolver : HELPGENSETTINGSResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver
    {
        static private string[] m_dependencies = new string[] {"HelpHtmlPageIncludeVarRef", "HelpHtmlPageIncludeAttRef", "HelpHtmlPageIncludeObjRef"};

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // If any one flag compares nonzero, for example ObjRef true, the text stays editable.
            if (this.TypedCompare(propertyBag, "HelpHtmlPageIncludeVarRef", false) == 0 && this.TypedCompare(propertyBag, "HelpHtmlPageIncludeAttRef", false) == 0 && this.TypedCompare(propertyBag, "HelpHtmlPageIncludeObjRef", false) == 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region IResolver Members

        /// <summary>
        /// Returns the shared static array, which callers must leave unchanged.
        /// </summary>
        public string[] GetDependencies() 
        {
            return m_dependencies;
        }

        #endregion
    }
}
