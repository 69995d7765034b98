/*
 * Fixes IsAbstractLayoutControl for an HTMLFIELDSET control to a default of false. The property is
 * read-only and hidden for every bag, with no dependencies, so it is neither shown nor editable.
 */
using System.Xml.Serialization;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.ObjectValidation;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using System.Resources;
using CaldaTro.Common.Resources;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLFIELDSETIsAbstractLayoutControlResolver : HTMLFIELDSETResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Returned for every bag without reading it.
			value = false;
            return true;
        }

		#endregion

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Read-only in all cases, independent of UserMode or any other context value.
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden in all cases as well, so the read-only flag is never seen in a listing.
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
