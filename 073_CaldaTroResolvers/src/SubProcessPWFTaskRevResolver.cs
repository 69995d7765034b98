/*
 * Derives a default from PWFTaskComTrn and always reports the property as hidden. PWFTaskComTrn is
 * listed as its dependency so the default can follow that entry.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskRevResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskComTrn" };

		#region IDefaultResolver

     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Uses base.Compare rather than TypedCompare, against the empty string. A non-zero
            // result sets value to true and returns true. A zero result sets value to false and
            // returns false, so the two outcomes differ in the return flag as well as the value.
            if (base.Compare(propertyBag, "PWFTaskComTrn", "") != 0)
            {
                value = true;
				return true;
            }
            else
            {
				value = false;
				return false;
			}
        }
		#endregion

		#region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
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
