/*
 * Gives the Fill property a default of true and hides it for AttType 7, 14, 93 and 92. It is
 * applicable only when the context's UserMode compares equal to 1. The dependency list names AttID
 * alone.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties.ObjectValidation;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Services;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLERRVWFillResolver : HTMLERRVWResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Shared across instances, and GetDependencies hands out this same array.
        /// </summary>
        private static string[] m_dependencies = new string[] { "AttID" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // True matches the DefaultValue on the Fill definition, so BackColor stays visible
            // under UserMode 1 until Fill is cleared.
            value = true;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // All four checks read AttType from the context, and a zero compare means equal. For
            // example, AttType 14 hides Fill, while AttType 15 reaches the final return true.
            if (TypedCompareFromContext(propertyBag, "AttType", 7) == 0 ||
                TypedCompareFromContext(propertyBag, "AttType", 14) == 0)
            {
                return false;
            }
            if (TypedCompareFromContext(propertyBag, "AttType", 93) == 0)
            {
                return false;
            }
            if (TypedCompareFromContext(propertyBag, "AttType", 92) == 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Any UserMode other than 1 makes Fill not applicable; for example, 0 returns false.
            if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
            {
                return true;
            }
        
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
