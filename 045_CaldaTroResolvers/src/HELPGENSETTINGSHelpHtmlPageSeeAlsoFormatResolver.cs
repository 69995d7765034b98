/*
 * Resolves the See Also format property: a fixed default, a choice between two named values, and a
 * read-only rule driven by the three Include...Ref flags. IsReadOnly reads exactly the three
 * properties listed in m_dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
    internal sealed class HELPGENSETTINGSHelpHtmlPageSeeAlsoFormatResolver : HELPGENSETTINGSResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IValuesResolver
    {
        /// <summary>
        /// Each item pairs a stored string value with display text; these values are also used by
        /// GetDefaultValue and by the table-columns resolver's visibility test.
        /// </summary>
        static ValuesItem[]  m_values = new ValuesItem[2] { new ValuesItem("idHLPSeeAlsoFormatTable", "Links in a table"), new ValuesItem("idHLPSeeAlsoFormatList", "Comma separated list") };
        static private string[] m_dependencies = new string[] {"HelpHtmlPageIncludeVarRef", "HelpHtmlPageIncludeAttRef", "HelpHtmlPageIncludeObjRef"};

        #region IDefaultResolver Members

        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = "idHLPSeeAlsoFormatTable";
            return true;
        }

        #endregion

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Read-only only when every flag compares equal to false; for example VarRef false,
            // AttRef false, ObjRef true makes the third compare nonzero, so the format stays
            // editable.
            if (this.TypedCompare(propertyBag, "HelpHtmlPageIncludeVarRef", false) == 0 && this.TypedCompare(propertyBag, "HelpHtmlPageIncludeAttRef", false) == 0 && this.TypedCompare( propertyBag, "HelpHtmlPageIncludeObjRef", false) == 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Both name conversions delegate to base helpers over the same two-item array, so a new
        /// format needs only one more ValuesItem here.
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
