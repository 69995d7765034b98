/*
 * Visibility-only resolver that shows its property only when TypedCompare of PWFSubProcessType
 * against R returns 0, the same rule the nested-mode resolver uses.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskSubprocessTxtResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        #region Variables
        /// <summary>
        /// Returned by GetDependencies as this resolver's declared inputs, PWFTaskSubprocess and
        /// PWFSubProcessType.
        /// </summary>
        static private string[] m_dependencies = 
        { 
            "PWFTaskSubprocess",
            "PWFSubProcessType",
        };
        #endregion
        #region Values
        #endregion

        #region IResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // A nonzero comparison result hides the property; only 0 reaches the true return.
            if (TypedCompare (propertyBag, "PWFSubProcessType", "R") != 0) 
            {
                return false;
            }

            result = true;
            return result;
        }
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion
    }
}
