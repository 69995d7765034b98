/*
 * Offers an exclusive choice between "R" and "P" with default "R". It is visible only when
 * PWFTaskLopType is "M", PWFTaskMIOrd is "P" and PWFTaskMIFlowCond is "C". The static table serves
 * GetValues and the base GetValue and GetName lookups.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskMICpxExprTypeResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("R", "Rule"),
                new ValuesItem("P", "Procedure")
            };

        /// <summary>
        /// Lists every entry that IsVisible reads, so a change to any of the three can cause
        /// visibility to be evaluated again.
        /// </summary>
        private static string[] m_dependencies = new string[] { "PWFTaskLopType", "PWFTaskMIOrd", "PWFTaskMIFlowCond" };

        #region IDefaultResolver
     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "R";
			return true;
        }

		#endregion

		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The three tests run in order and stop at the first mismatch. Example: with LopType
            // "M", MIOrd "P" and MIFlowCond at its default "A", the third test fails and the
            // property is hidden. It shows only after MIFlowCond becomes "C".
            if ( this.TypedCompare(propertyBag, "PWFTaskLopType", "M" ) != 0 )
                return false;

            if ( this.TypedCompare(propertyBag, "PWFTaskMIOrd", "P" ) != 0 )
                return false;

            if ( this.TypedCompare(propertyBag, "PWFTaskMIFlowCond", "C" ) != 0 )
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
        /// Returns false: only single selection is reported as supported.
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
