/*
 * Keeps the Caption property of an HTMLFIELDSET control hidden, while listing Event and
 * CaptionExpression as its dependencies. Its default comes from the BtnCaptionDefaultResolver the
 * factory registers.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Resources;
using System.Resources;
using CaldaTro.Common.Resources;
using Jalnora.Common.Utils;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLFIELDSETCaptionResolver : HTMLFIELDSETResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// Returned as is by GetDependencies. IsVisible reads neither entry.
        /// </summary>
        private static string[] m_dependencies = new string[] { "Event", "CaptionExpression" };

		#region IVisibleResolver Members
		
		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		#endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
