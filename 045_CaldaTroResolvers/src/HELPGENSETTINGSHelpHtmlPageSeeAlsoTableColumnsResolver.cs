/*
 * Resolves the See Also table column count: default 1, choices 1 through 6, read-only when no See
 * Also references are included, and hidden when the format is the comma-separated list. It depends
 * on the three Include...Ref flags and on HelpHtmlPageSeeAlsoFormat, the four properties its
 * checks read.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
    internal sealed class HELPGENSETTINGSHelpHtmlPageSeeAlsoTableColumnsResolver : HELPGENSETTINGSResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
    {
        /// <summary>
        /// Values are ints, not strings, to match the property's System.Int32 type; each display
        /// name is the number's text.
        /// </summary>
        static ValuesItem[]  m_values = new ValuesItem[6] { new ValuesItem(1, "1"), new ValuesItem(2, "2"), new ValuesItem(3, "3"), new ValuesItem(4, "4"), new ValuesItem(5, "5"), new ValuesItem(6, "6") };
        static private string[] m_dependencies = new string[] {"HelpHtmlPageIncludeVarRef", "HelpHtmlPageIncludeAttRef", "HelpHtmlPageIncludeObjRef", "HelpHtmlPageSeeAlsoFormat"};

        #region IDefaultResolver Members

        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = 1;
            return true;
        }

        #endregion

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Same rule as the format resolver: read-only only if all three flags compare equal to
            // false.
            if (this.TypedCompare(propertyBag, "HelpHtmlPageIncludeVarRef", false) == 0 && this.TypedCompare(propertyBag, "HelpHtmlPageIncludeAttRef", false) == 0 && this.TypedCompare(propertyBag, "HelpHtmlPageIncludeObjRef", false) == 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
        {
            // Hidden only for idHLPSeeAlsoFormatList; with idHLPSeeAlsoFormatTable or any other
            // value the compare is nonzero and the property stays visible.
            if (this.TypedCompare(propertyBag, "HelpHtmlPageSeeAlsoFormat", "idHLPSeeAlsoFormatList") == 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Name lookups go through the base GetValue and GetName over the six-item array.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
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
