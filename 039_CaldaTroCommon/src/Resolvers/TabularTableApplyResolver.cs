/*
 * Makes the property apply when "tableType" is unset (null) or "Tabular".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class TabularTableApplyResolver : IApplyResolver
    {
        private const string TABULAR = "Tabular";
        private readonly string[] s_dep = new string[] { "tableType" };

        public bool IsApplicable(IPropertyBag properties)
        {
            string tableType = properties.GetPropertyValue<string>("tableType");
            // The comparison is exact, so an empty string or "tabular" makes the property not
            // apply.
            return tableType == null || tableType == TABULAR;
        }

        public string[] GetDependencies()
        {
            return s_dep;
        }
    }
}
