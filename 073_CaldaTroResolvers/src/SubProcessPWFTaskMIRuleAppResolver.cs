/*
 * Reports the property as hidden for every bag. GetDependencies returns null, so no entry is
 * listed as affecting it.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskMIRuleAppResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
		#region IVisibleResolver
        public bool IsVisible(IPropertyBag propertyBag)
        {
			return false;
        }

		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
