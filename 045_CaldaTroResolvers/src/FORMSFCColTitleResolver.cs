/*
 * Hides a column-title property in every case: IsVisible returns false without reading the bag.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDPanel;
using CaldaTro.Common.Objects.KBModel;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMSFCColTitleResolver : FORMSFCResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible (IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }

        /// <summary>
        /// GetDependencies still reports these two names, AttID and ColTitleExpression, even though
        /// IsVisible reads neither of them.
        /// </summary>
        private static string[] m_dependencies =
			{
				PropertiesNames.AttID,
				PropertiesNames.ColTitleExpression
			};

    }
}
