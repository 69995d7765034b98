/*
 * Defines a true/false property that defaults to true and is hidden only in the Text form type. It
 * applies in UserMode 0 to every item, and in UserMode 1 only to items whose idIsSDControl is
 * true.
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
    internal sealed class FORMATTvisibleResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "idIsSDControl" };
        #region HasDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {

			// The default ignores the bag; every call reports true.
			value = true;
			return true;			
        }

		#endregion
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
			// The parentheses make UserMode 0 alone enough. For example, UserMode 1 with
			// idIsSDControl false gives false, and UserMode 2 gives false whatever the flag holds.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || (TypedCompare(propertyBag, "idIsSDControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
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
