/*
 * Makes a property visible in every form type except Text and applicable only when the context
 * UserMode is 0. It supplies no default or value list.
 */
using Jalnora.Common.Extensibility;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Forms;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Localization;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts.Folders;
using CaldaTro.Common.Parts.StructuredStorage;
using CaldaTro.Common.Objects.Forms;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTEnabledResolver : FORMATTResourceResolverBase, IVisibleResolver, IApplyResolver
    {

        /// <summary>
        /// Only FormType comes from the bag; UserMode is read from the context and is not listed.
        /// </summary>
        static private string[] m_dependencies = new string []{"FormType"};
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			if (TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;					
		}

		#endregion
        #region HasApplicability
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Unlike visibility, this ignores FormType. For example, UserMode 1 gives false
			// whatever the form type.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			{
				return true;
			}
			return false;
		}

		#endregion
		#region HasDependencies
		public string[] GetDependencies()
		{
            return m_dependencies;
		}

		#endregion
    }
}
