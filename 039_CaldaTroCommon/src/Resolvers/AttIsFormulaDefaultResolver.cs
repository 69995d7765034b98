/*
 * Computes a boolean default that is true when the bag's Formula property holds a Formula instance
 * and false otherwise; it declares an empty dependency list.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class AttIsFormulaDefaultResolver : IDefaultResolver
	{
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            Formula form = properties.GetPropertyValue("Formula") as Formula;
            // A null value, or a value of another type, yields false through the as-cast.
            value = form != null;
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependecies;
        }

        private string[] m_dependecies = new string[0];
	}
}
