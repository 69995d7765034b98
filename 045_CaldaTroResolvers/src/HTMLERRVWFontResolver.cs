/*
 * Gives the Font property a fixed default string and hides it only for AttType 93 and 92. It is
 * applicable only when UserMode compares equal to 1. Unlike the Fill and color resolvers, it does
 * not hide on AttType 7 or 14.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resources;
using Jalnora.Common.TypeConverter;
using CaldaTro.Common;
using Jalnora.Common.Properties.ObjectValidation;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Services;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLERRVWFontResolver : HTMLERRVWResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Shared across instances, and GetDependencies returns this same array.
        /// </summary>
        private static string[] m_dependencies = new string[] { "AttID" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is a string holding a family name and size 10, not a Font object, even
            // though the property type is System.Drawing.Font.
            value = "Microsoft Sans Serif,10";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Only these two AttType values hide Font. AttType 7 or 14 reaches return true and the
            // property stays visible.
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
            // Uses the same UserMode 1 test as the Fill resolver.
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
