/*
 * Keeps the BaseClass property of an HTMLFIELDSET control hidden in every case, with no
 * dependencies. Its default comes from the ControlBaseClassDefaultResolver the factory registers
 * under the same name.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using System.Xml.Serialization;
using System.Resources;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using CaldaTro.Common.Resources;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLFIELDSETBaseClassResolver : HTMLFIELDSETResourceResolverBase, IVisibleResolver
	{
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Returns false whatever the bag holds.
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
