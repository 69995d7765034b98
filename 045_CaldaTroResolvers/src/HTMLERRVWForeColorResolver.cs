/*
 * Gives ForeColor a default of the WindowText system color. It hides the property for AttType 7,
 * 14, 93 and 92, and for abstract layout controls under UserMode 1. ForeColor is applicable
 * whenever FormType is not "Text". It matches the BackColor resolver, except that it supplies a
 * default and has no Fill check.
 */
using Jalnora.Common.Properties;
using System.Drawing;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resources;
using Jalnora.Common.Utils;
using CaldaTro.Common;
using Jalnora.Common.Properties.ObjectValidation;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Services;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLERRVWForeColorResolver : HTMLERRVWResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Lists IsAbstractLayoutControl, which IsVisible reads, but not Fill, which this resolver
        /// never tests.
        /// </summary>
        private static string[] m_dependencies = new string[] { "AttID", "IsAbstractLayoutControl" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Parsed from the invariant name with ColorConverter, giving a System.Drawing.Color. A
            // new converter and result are created on each call.
            value = new ColorConverter().ConvertFromInvariantString("WindowText");
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, "AttType", 7) == 0 ||
                TypedCompareFromContext(propertyBag, "AttType", 14) == 0)
            {
                return false;
            }

            // IsAbstractLayoutControl is read from the bag and UserMode from the context. Both
            // must match, so an abstract layout control under UserMode 0 stays visible.
            if (TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0 &&
                TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
            // A FormType of "Text" makes ForeColor not applicable. Any other value, e.g. "Grid",
            // makes it applicable.
            if (CompareFromContext(propertyBag, "FormType", "Text") != 0)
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
