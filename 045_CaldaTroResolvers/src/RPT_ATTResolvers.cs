/*
 * Registers the property resolvers for a report attribute control, together with three resolvers
 * that lock editing options. The factory constructor fills its inherited tables keyed by property
 * name. Each property gets a basic resolver, and some also get default, validity, read-only,
 * visibility or after-set handlers. The three option resolvers ignore the property bag and always
 * report read-only and hidden. A nested context resolver supplies a fixed list of property names
 * as its dependencies.
 */
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.WWP;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Types;
using CaldaTro.Common.Parts;
using System.Drawing.Design;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Types;
using static CaldaTro.Common.Properties;
using Jalnora.Common.Helpers.Structure.GxVariableTypes;
using Jalnora.Common.Properties.Spec;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Expressions;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Helpers.IntelliBase;
using CaldaTro.Common.Resolvers.Handlers;



namespace CaldaTro.Resolvers
{
	#region RPT_ATT should be disabled when in RPT Class section



	#region RPT_ATT_AttEditDisableArrays
    /// <summary>
	/// RPT_ATT_AttEditDisableArrays should be disabled when in RPT Class section
	/// </summary>
	internal sealed class RPT_ATTAttEditDisableArraysResolver : RPT_ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region IReadOnlyResolver Members

		/// <summary>
		/// Returns true without reading propertyBag, so the answer never varies with the bag's
		/// contents.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// Always false. The option stays hidden however the other properties are set, so the
		/// read-only answer above only matters to callers that ask for it directly.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Returns null, not an empty array. No dependency names are reported for this resolver, so
		/// code reading the result has to cope with null.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	#endregion
	#region RPT_ATT_AttEditNewVariable
    /// <summary>
	/// RPT_ATT_AttEditNewVariable should be disabled when in RPT Class section
	/// </summary>
	internal sealed class RPT_ATTAttEditNewVariableResolver : RPT_ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region IReadOnlyResolver Members

		/// <summary>
		/// Same fixed answer as the disable-arrays resolver: locked regardless of the bag.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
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
	#endregion
	#region RPT_ATT_AttEditDontAssign
    /// <summary>
	/// RPT_ATT_AttEditDontAssign should be disabled when in RPT Class section
	/// </summary>
	internal sealed class RPT_ATTAttEditDontAssignResolver : RPT_ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region IReadOnlyResolver Members

		/// <summary>
		/// Like the two resolvers above, this one ignores propertyBag entirely.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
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
	#endregion
	#endregion


	#region Resolver Factory
	
        /// <summary>
        /// Maps report attribute property names to the resolvers that compute or constrain them.
        /// All registration happens in the constructor.
        /// </summary>
        public sealed class RPT_ATTPropertyResolverFactory : ResolverFactoryBase
	{
		
		/// <summary>
		/// Keys are plain property-name strings, and one name may appear in several tables. For
		/// example, ControlName gets four entries: basic, validity, default and visibility. Each
		/// call adds to a distinct table, so the order of adds for the same name across tables does
		/// not change what is stored.
		/// </summary>
		public RPT_ATTPropertyResolverFactory()
		{
            m_BasicResolvers.Add("RPT_TEXT_MODE", new RPT_ATTRPT_TEXT_MODEResolver());
            m_BasicResolvers.Add("RPT_INTERNAL_NAME", new RPT_ATTRPT_INTERNAL_NAMEResolver());
            // This read-only resolver instance is fetched again for AttID further down, so this
            // registration must stay ahead of that lookup.
            m_CustomReadOnlyResolver.Add("RPT_INTERNAL_NAME" , new RptNameReadonlyResolver());
            m_BasicResolvers.Add("RPT_ID", new RPT_ATTRPT_IDResolver());
            m_BasicResolvers.Add("RPT_VISIBLE", new RPT_ATTRPT_VISIBLEResolver());
            m_BasicResolvers.Add("ControlName", new RPT_ATTControlNameResolver());
            // ControlName's validity, default and visibility handlers are separate objects from
            // its basic resolver. Changing one rule means finding the right table, not only the
            // basic resolver class.
            m_CustomValidResolver.Add("ControlName" , new ControlNameValidResolver());
            m_CustomDefaultResolver.Add("ControlName" , new OBJ_CTRL_NAME_DefaultResolver());
            m_CustomVisibleResolver.Add("ControlName" , new ControlName_RPT_ATT_VisibleResolver());
            m_BasicResolvers.Add("AttID", new RPT_ATTAttIDResolver());
			// Reads back the instance registered for RPT_INTERNAL_NAME, so AttID and
			// RPT_INTERNAL_NAME share one read-only resolver object. If this line were moved above
			// that registration, the key lookup would find no entry.
			m_CustomReadOnlyResolver.Add("AttID", m_CustomReadOnlyResolver["RPT_INTERNAL_NAME"]);
            // The default is added before the basic resolver here, unlike most properties. Because
            // they go into different tables, the order has no effect.
            m_CustomDefaultResolver.Add("AttType" , new EXT_ATT_TYPE_DefaultResolver());
            m_BasicResolvers.Add("AttType", new RPT_ATTAttTypeResolver());
            m_CustomDefaultResolver.Add("BaseAttType" , new BaseAttTypeDefaultResolver());
            m_BasicResolvers.Add("BaseAttType", new RPT_ATTBaseAttTypeResolver());
            m_CustomDefaultResolver.Add("PROP_EXT_BASE_ATT_COLLECTION" , new BaseAttCollectionDefaultResolver());
            m_BasicResolvers.Add("PROP_EXT_BASE_ATT_COLLECTION", new RPT_ATTPROP_EXT_BASE_ATT_COLLECTIONResolver());
            m_BasicResolvers.Add("AttName", new RPT_ATTAttNameResolver());
            m_BasicResolvers.Add("FieldSpecName", new RPT_ATTFieldSpecNameResolver());
            m_BasicResolvers.Add("AttDateFormat", new RPT_ATTAttDateFormatResolver());
            m_CustomDefaultResolver.Add("GxObjClass" , new ObjClsDefaultResolver());
            m_BasicResolvers.Add("GxObjClass", new RPT_ATTGxObjClassResolver());
            m_CustomDefaultResolver.Add("isVariable" , new IsVariableDefaultResolver());
            m_BasicResolvers.Add("isVariable", new RPT_ATTisVariableResolver());
            m_CustomDefaultResolver.Add("isAttribute" , new IsAttributeDefaultResolver());
            m_BasicResolvers.Add("isAttribute", new RPT_ATTisAttributeResolver());
            m_CustomDefaultResolver.Add("ColCount" , new RptCOL_COUNTDefaultResolver());
            m_BasicResolvers.Add("ColCount", new RPT_ATTColCountResolver());
            m_BasicResolvers.Add("ControlType", new RPT_ATTControlTypeResolver());
            // ControlType carries three entries: basic, default and validity. Both AttType and
            // ControlType also appear in the context resolver's dependency list below.
            m_CustomDefaultResolver.Add("ControlType" , new ControlTypeDefaultResolver());
            m_CustomValidResolver.Add("ControlType" , new ControlTypeValidResolver());
            m_CustomDefaultResolver.Add("IsEnumerated" , new IsEnumeratedDefaultResolver());
            m_BasicResolvers.Add("IsEnumerated", new RPT_ATTIsEnumeratedResolver());
            m_BasicResolvers.Add("IDEnumDefinedValues", new RPT_ATTIDEnumDefinedValuesResolver());
            m_CustomValidResolver.Add("IDEnumDefinedValues" , new EnumValuesValidResolver());
            m_CustomDefaultResolver.Add("IDEnumDefinedValues" , new EnumValuesDefaultResolver());
            // IDEnumDefinedValues is the only property in this factory given an after-set handler,
            // alongside its basic, validity and default entries.
            m_AfterSetHandlersResolver.Add("IDEnumDefinedValues" , new EnumValuesAfterSetHandler());
            m_BasicResolvers.Add("RowIndex", new RPT_ATTRowIndexResolver());
            m_BasicResolvers.Add("ColIndex", new RPT_ATTColIndexResolver());
            m_BasicResolvers.Add("FieldSpecifier", new RPT_ATTFieldSpecifierResolver());
            m_BasicResolvers.Add("AttNumDim", new RPT_ATTAttNumDimResolver());
            m_CustomDefaultResolver.Add("AttNumDim" , new DimensionsDefaultResolver());
            m_BasicResolvers.Add("AttCollection", new RPT_ATTAttCollectionResolver());
            m_CustomDefaultResolver.Add("AttCollection" , new AttCollectionDefaultResolver());
            m_CustomValidResolver.Add("AttCollection" , new AttCollectionValidResolver());
            // AttCollection has four entries, including its own read-only resolver rather than the
            // shared RPT_INTERNAL_NAME one.
            m_CustomReadOnlyResolver.Add("AttCollection" , new AttCollectionReadonlyResolver());
            m_BasicResolvers.Add("RPT_TEXT", new RPT_ATTRPT_TEXTResolver());
            m_BasicResolvers.Add("RPT_X", new RPT_ATTRPT_XResolver());
            m_BasicResolvers.Add("RPT_Y", new RPT_ATTRPT_YResolver());
            m_BasicResolvers.Add("RPT_WIDTH", new RPT_ATTRPT_WIDTHResolver());
            m_CustomDefaultResolver.Add("RPT_WIDTH" , new RptAttWidthDefaultResolver());
            m_CustomDefaultResolver.Add("RPT_HEIGHT" , new RptAttHeightDefaultResolver());
            m_BasicResolvers.Add("RPT_HEIGHT", new RPT_ATTRPT_HEIGHTResolver());
            m_BasicResolvers.Add("RPT_FORECOLOR", new RPT_ATTRPT_FORECOLORResolver());
            m_BasicResolvers.Add("RPT_BACKCOLOR", new RPT_ATTRPT_BACKCOLORResolver());
            m_BasicResolvers.Add("RPT_BORDERS", new RPT_ATTRPT_BORDERSResolver());
            m_BasicResolvers.Add("RPT_BORDERWIDTH", new RPT_ATTRPT_BORDERWIDTHResolver());
            m_CustomValidResolver.Add("RPT_BORDERWIDTH" , new RptBorderWidthValidResolver());
            m_BasicResolvers.Add("RPT_BORDERCOLOR", new RPT_ATTRPT_BORDERCOLORResolver());
            m_BasicResolvers.Add("RPT_ALIGNMENT", new RPT_ATTRPT_ALIGNMENTResolver());
            m_CustomDefaultResolver.Add("RPT_ALIGNMENT" , new RptAttAlignmentDefaultResolver());
            m_BasicResolvers.Add("RPT_FONT", new RPT_ATTRPT_FONTResolver());
            m_CustomDefaultResolver.Add("RPT_FONT" , new RptAttFontDefaultResolver());
            m_BasicResolvers.Add("GxFormat", new RPT_ATTGxFormatResolver());
            m_BasicResolvers.Add("RPT_WORDWRAP", new RPT_ATTRPT_WORDWRAPResolver());
            m_BasicResolvers.Add("AttEditNameProtected", new RPT_ATTAttEditNameProtectedResolver());
            m_BasicResolvers.Add("IsStandardVariable", new RPT_ATTIsStandardVariableResolver());
            m_BasicResolvers.Add("idIsAutoDefinedVariable", new RPT_ATTidIsAutoDefinedVariableResolver());
            // The three fixed locked-and-hidden resolvers defined above are registered under keys
            // matching their class-name suffixes.
            m_BasicResolvers.Add("AttEditDisableArrays", new RPT_ATTAttEditDisableArraysResolver());
            m_BasicResolvers.Add("AttEditNewVariable", new RPT_ATTAttEditNewVariableResolver());
            m_BasicResolvers.Add("AttEditDontAssign", new RPT_ATTAttEditDontAssignResolver());

			// Replaces the inherited context resolver with the nested one, whose only override is
			// the dependency list.
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		#region TXT_CONTROLContextResolver
        /// <summary>
        /// Its only member override returns the fixed dependency names; everything else comes from
        /// ContextResolverBase.
        /// </summary>
        private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Twenty property names, built once per context resolver instance when the factory is
			/// constructed.
			/// </summary>
			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", "idIsSDControl", "ControlType", "AutoResize", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl", "BackColorStyle", "ReadOnly"};

			/// <summary>
			/// Returns the field's array itself, not a copy. A caller that writes into it would
			/// change the list seen by every later call.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
        #endregion
	}
	#endregion
}
