/*
 * Describes a three-choice property, No, Yes or Compatibility, with no default resolver. Most
 * resolvers in this set hide their property whenever the context UserMode is not 1; this one hides
 * it only when UserMode is 0, and also in the Text form type. Applicability rests only on context
 * values. The object type must be neither id_OTYPE_VAR nor id_OTYPE_SDT, and idATTISFORMULA must
 * not be true.
 */
using System.Collections;
using System.Collections.Generic;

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
    internal sealed class FORMATTEmptyAsNullResolver : FORMATTResourceResolverBase, IVisibleResolver, IApplyResolver, IValuesResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "Type", "HAS_DOMAIN" };
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			if (TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			// Any UserMode other than 0 keeps the property visible, including values other than 0
			// and 1.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			{
				return false;
			}
			return true;					
		}

		#endregion
        #region HasApplicability
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// All three tests read the context, not the bag. For example, OBJ_TYPE id_OTYPE_SDT
			// makes the result false whatever the formula flag holds.
			if (TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 && TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0 && TypedCompareFromContext(propertyBag, "idATTISFORMULA", true) != 0)
			{
				return true;
			}
			return false;
		}

		#endregion
        #region PropertyResolverHasEnumerationValues
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
            return GetName(m_values, value);
		}

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// The first argument is the value and the second its caption, so Compatibility is the
        /// value and Compatible only its caption.
        /// </summary>
        static private Jalnora.Common.Properties.ValuesItem[] m_values = 
        {
            new ValuesItem("No","No"),
            new ValuesItem("Yes","Yes"),
            new ValuesItem("Compatibility","Compatible")
        };

		#endregion
		#region HasDependencies
		public string[] GetDependencies()
		{
            return m_dependencies;
		}

		#endregion
    }
}
