/*
 * Supplies a default of false for a property and shows it unless PWFTaskAdHoc compares equal to
 * false. That entry is its only dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskMulChoiceResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskAdHoc" };

		#region IDefaultResolver
     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = false;
			return true;
        }

		#endregion

		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A zero result from TypedCompare is treated as equality, so a PWFTaskAdHoc of false
            // returns false and any other value returns true.
            if ( this.TypedCompare(propertyBag, "PWFTaskAdHoc", false) == 0 )
                return false;

			return true;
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
