/*
 * Supplies the fixed default "Group" for the CaptionExpression property of an HTMLFIELDSET
 * control, with no dependencies. The factory also registers a custom default resolver and an
 * after-set handler for this name.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Resources;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resources;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLFIELDSETCaptionExpressionResolver : HTMLFIELDSETResourceResolverBase, IDefaultResolver
    {
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The bag is not read, so every call yields "Group".
			value = "Group"; 
			return true;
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
