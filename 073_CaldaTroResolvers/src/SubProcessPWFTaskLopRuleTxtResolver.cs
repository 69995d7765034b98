/*
 * Defaults a property to the empty string and shows it only when PWFTaskLopType is "S" and
 * PWFTaskLopCndType is "R". It lists three bag entries as dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskLopRuleTxtResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "PWFTaskLopRule", "PWFTaskLopType", "PWFTaskLopCndType" };

        #region IDefaultResolver
     
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "";
			return true;
        }

		#endregion

		#region IVisibleResolver
        /// <summary>
        /// Same two-step test as SubProcessPWFTaskLopAppResolver, but with "R" instead of "P". With
        /// PWFTaskLopType "S", a PWFTaskLopCndType of "R" shows this property, while "P" shows that
        /// resolver's property instead.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if ( this.TypedCompare(propertyBag, "PWFTaskLopType", "S" ) != 0 )
                return false;

            if ( this.TypedCompare(propertyBag, "PWFTaskLopCndType", "R" ) != 0 )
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
