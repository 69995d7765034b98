/*
 * Shows a property in every form type except Text and makes it applicable only to ControlType 2
 * items. There is no UserMode test and there are no default, read-only or value rules.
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
    internal sealed class FORMATTIsPasswordResolver : FORMATTResourceResolverBase, IVisibleResolver, IApplyResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "ControlType"};
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			// FormType is the only visibility test, so the property stays visible in any UserMode.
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
			// Only ControlType is consulted. UserMode and IsUserControl play no part, so a
			// ControlType 2 user control still qualifies.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0)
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
