/*
 * Fixes idIsSDControl for an HTMLFIELDSET control to a default of false. It is read-only and
 * hidden in every case, with no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;
using Jalnora.Common.Resources;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLFIELDSETidIsSDControlResolver : HTMLFIELDSETResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // The bag is not read, so every call yields false.
            value = false;
			return true;
        }

		#endregion

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Read-only in all cases, so the default is not edited through this property.
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

		#region IResolver Members

        public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
