/*
 * Decides whether a theme class property applies. It returns false only when the owner is a
 * variable whose variables part belongs to a Procedure or a DataProvider. It returns true for
 * other bags, non-variable owners and variables with no part.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Resolvers.Apply
{
    public class AttThemeClassApplyResolver : IApplyResolver
    {
        /// <summary>
        /// This is a single empty array shared by every call, because the result depends on no
        /// other property.
        /// </summary>
        private static readonly string[] s_Dependencies = new string[] { };

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag properties)
        {
            if (properties is PropertyManager pm)
            {
                if (pm.Owner is Variable variable)
                {
                    VariablesPart variablesPart = variable.Part;
                    if (variablesPart != null)
                    {
                        return !(variablesPart.KBObject is Procedure) && !(variablesPart.KBObject is DataProvider);                        
                    }
                }
            }
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return s_Dependencies;
        }

        #endregion
    }
}
