/*
 * Resolver whose default and visibility depend on other properties in the same bag; all three of
 * them are listed in m_dependencies.
 */
using Jalnora.Common.Properties;
using System;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSMaxRowsResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver,
        IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "MaxCols", "RenderingMode", "GxObjClass" };
        /// <summary>
        /// Only WebMainPanel gets a default: value 5 and a return of true. Any other class sets
        /// value to 0 and returns false, meaning no default.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (this.TypedCompare(propertyBag, "GxObjClass", (int)Enum.GXObjectClass.WebMainPanel) == 0)
            {
                value = 5;
                return true;
            }
            else
            {
                value = 0;
                return false;
            }
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden only when MaxCols is 0 and RenderingMode is "Tabular". For example, MaxCols 0
            // with "Responsive" stays visible.
            if (this.TypedCompare(propertyBag, "MaxCols", 0)== 0 &&
                this.TypedCompare(propertyBag, "RenderingMode", "Tabular") == 0)
                return false;
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
