/*
 * Offers an exclusive choice among "N", "O", "A" and "C" with default "A". It is visible only when
 * PWFTaskLopType is "M" and PWFTaskMIOrd is "P". The static table feeds GetValues and the base
 * GetValue and GetName lookups. SubProcessPWFTaskMICpxExprTypeResolver shows its property only
 * when this entry is "C".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskMIFlowCondResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("N", "None"),
				new ValuesItem("O", "One"),
				new ValuesItem("A", "All"),
				new ValuesItem("C", "Complex")
            };

        private static string[] m_dependencies = new string[] { "PWFTaskLopType", "PWFTaskMIOrd" };
        #region IDefaultResolver
     
        /// <summary>
        /// The default "A" is not "C", so a new bag leaves the property handled by
        /// SubProcessPWFTaskMICpxExprTypeResolver hidden.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "A";
			return true;
        }

		#endregion

		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Stops at the first mismatch. With PWFTaskMIOrd at its default "S", the second test
            // fails and false is returned.
            if ( this.TypedCompare(propertyBag, "PWFTaskLopType", "M" ) != 0 )
                return false;

            if ( this.TypedCompare(propertyBag, "PWFTaskMIOrd", "P" ) != 0 )
                return false;

			return true;
        }

		#endregion

        #region IValuesResolver

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
			return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        /// <summary>
        /// Returns false: only one code is reported as selectable at a time.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
