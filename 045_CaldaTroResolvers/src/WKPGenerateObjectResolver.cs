/*
 * Supplies a boolean default of true for the property and reports no dependencies. It offers no
 * choice list, so there is no mapping between names and values.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Resource;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolves dependencies for the Generate Object KB property.
	/// </summary>
	internal sealed class WKPGenerateObjectResolver : WKPResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}		

		#endregion

        #region IValuesResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

}
