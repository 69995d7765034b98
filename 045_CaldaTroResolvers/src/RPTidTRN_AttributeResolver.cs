/*
 * Resolver for idTRN_Attribute offering six fixed attribute values, with
 * "idTRN_Attribute_REQUIRED" as the default. It is shown only when idISBCEJB is not false, the
 * context "Generator" is "-1", "11" or "12", and idTRN_Type equals "idTRN_Type_CONTAINER".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Visible;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Resolvers.Doc;
using CaldaTro.Common.Resolvers.EnabledResolvers;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects.PartitionedType;
using Jalnora.Architecture.Common.Events;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Services;


namespace CaldaTro.Resolvers
{
    internal sealed class RPTidTRN_AttributeResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// Each entry holds the stored value first and the display text second; GetDefaultValue
        /// picks the first entry.
        /// </summary>
        static ValuesItem[] m_values =			new ValuesItem[] {	new ValuesItem("idTRN_Attribute_REQUIRED","Required"),
																		new ValuesItem("idTRN_Attribute_REQUIRESNEW","Requires New"),
																		new ValuesItem("idTRN_Attribute_SUPPORTS","Supports"),
																		new ValuesItem("idTRN_Attribute_MANDATORY","Mandatory"),
																		new ValuesItem("idTRN_Attribute_NOTSUPPORTED","Not Supported"),
																		new ValuesItem("idTRN_Attribute_NEVER","Never")
																	};
        /// <summary>
        /// Names both bag properties that IsVisible reads; "Generator" is absent because it comes
        /// from the context, not the property bag.
        /// </summary>
        static string[] m_dependencies = new string[] { "idISBCEJB", "idTRN_Type" };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "idTRN_Attribute_REQUIRED";			
            return true;
        }

        /// <summary>
        /// The checks run in order and stop at the first failure. For example, idISBCEJB true,
        /// Generator "11" and idTRN_Type "idTRN_Type_CONTAINER" pass all three and return true. Any
        /// other idTRN_Type hides the property even though the first two checks pass.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
			
            //if EjbAttribute defined and not true hide!
            if(TypedCompare(propertyBag, "idISBCEJB", false) == 0)
                return false;
            //if not RPT, hide!
            if(CompareFromContext(propertyBag, "Generator", "-1" ) != 0 && CompareFromContext(propertyBag, "Generator", "11" ) != 0 && CompareFromContext(propertyBag, "Generator", "12" ) != 0)
                return false;
            //if not "container" hide!
            if(TypedCompare(propertyBag, "idTRN_Type", "idTRN_Type_CONTAINER") != 0)
                return false;            
			
            return true;
        }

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

        public string[] GetDependencies()
        {
            return m_dependencies; 
        }
    }
}
