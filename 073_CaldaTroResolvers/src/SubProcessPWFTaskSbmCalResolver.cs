using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Supplies a default of false for a property and reports it as hidden for every bag, while
    /// naming PWFTaskDead as its single dependency.
    /// </summary>
    internal sealed class SubProcessPWFTaskSbmCalResolver : SubProcessResourceResolverBase , IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskDead" };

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
            // The PWFTaskDead test against false is evaluated, but && false makes the expression
            // false in every case.
            return ( this.TypedCompare(propertyBag, "PWFTaskDead", false) == 0 ) && false;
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
