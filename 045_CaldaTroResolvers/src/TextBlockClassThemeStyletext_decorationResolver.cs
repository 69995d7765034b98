/*
 * Lists six fixed string entries through IValuesResolver. GetValues returns the static table, and
 * GetValueFromName and GetNameFromValue pass that table to the base class's GetValue and GetName.
 * GetDependencies returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStyletext_decorationResolver : TextBlockClassThemeStyleResourceResolverBase, IValuesResolver
    { 
		#region IValuesResolver Members

		/// <summary>
		/// The argument is unused; the one static array is returned by reference, not copied.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            return m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

        /// <summary>
        /// The table is shared by all instances. Names and values are the same strings, led by an
        /// empty-string entry, in the order GetValues yields them.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("underline", "underline"),
			new ValuesItem("overline", "overline"),
			new ValuesItem("line-through", "line-through"),
			new ValuesItem("blink", "blink")
		};

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
 
    }
}
