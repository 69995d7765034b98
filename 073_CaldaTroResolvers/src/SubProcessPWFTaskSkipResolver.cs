using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Holds a boolean skip flag. It is always hidden, so it keeps its default of false.
    /// </summary>
    internal sealed class SubProcessPWFTaskSkipResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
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
