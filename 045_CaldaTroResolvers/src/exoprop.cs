/*
 * Decides which resolver objects handle each property of one object kind, and when certain Android
 * and BlackBerry properties apply. The factory constructor fills several tables keyed by property
 * name: basic resolvers, plus optional default, read-only, validity, applicability and after-set
 * handlers. It then installs a context resolver. The five small classes before the factory are
 * basic resolvers for platform name, type and accessor properties. Each decides applicability from
 * the bag's ExoTypeRef, falling back to the ExoType value read through the context, and their
 * dependency lists name the bag properties that this decision reads.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Basic resolver registered for ExoItemExtTypeANDROID; it adds only an applicability rule and
	/// a dependency list to the inherited base behaviour.
	/// </summary>
	internal sealed class EXOPROPExoItemExtTypeANDROIDResolver : EXOPROPResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Returns false only when neither value compares equal to 0: the bag's ExoTypeRef and
			// the context's ExoType. Because && short-circuits, the context is consulted only when
			// ExoTypeRef differs; for example, ExoTypeRef comparing equal to 0 makes the property
			// applicable whatever ExoType holds.
			if ((TypedCompare(propertyBag,"ExoTypeRef",0) != 0) && (TypedCompareFromContext(propertyBag,"ExoType",0) != 0))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Static, so every instance of this class returns the same array object. It lists
		/// ExoTypeRef because IsApplicable reads it from the bag; ExoType comes from the context
		/// and is listed by the factory's context resolver instead.
		/// </summary>
		private static string[] m_dependencies = new string[]{"ExoTypeRef"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
	/// <summary>
	/// Basic resolver for ExternalSetMethodANDROID: it applies only when the type check passes and
	/// the access type includes setting.
	/// </summary>
	internal sealed class EXOPROPExternalSetMethodANDROIDResolver : EXOPROPResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag,"ExoTypeRef",0) != 0) && (TypedCompareFromContext(propertyBag,"ExoType",0) != 0))
			{
				return false;
			}
			// Second gate: the access type must be idGetSet or idSet. Example: with idGet the type
			// check can pass, but both comparisons here fail, so the result is false, while the
			// get resolver below returns true for the same bag.
			if ((TypedCompare(propertyBag,"ExoPropAccessType","idGetSet") == 0) || (TypedCompare(propertyBag,"ExoPropAccessType","idSet") == 0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Also lists ExoPropAccessType, since the second gate reads it; a change to either value
		/// can change the answer.
		/// </summary>
		private static string[] m_dependencies = new string[]{"ExoTypeRef","ExoPropAccessType"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
	/// <summary>
	/// Mirror of the set resolver for ExternalGetMethodANDROID, accepting idGetSet or idGet in
	/// place of idSet.
	/// </summary>
	internal sealed class EXOPROPExternalGetMethodANDROIDResolver : EXOPROPResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag,"ExoTypeRef",0) != 0) && (TypedCompareFromContext(propertyBag,"ExoType",0) != 0))
			{
				return false;
			}
			// idGetSet passes here and in the set resolver, so both accessor properties apply to a
			// property that is both read and written.
			if ((TypedCompare(propertyBag,"ExoPropAccessType","idGetSet") == 0) || (TypedCompare(propertyBag,"ExoPropAccessType","idGet") == 0))
			{
				return true;
			}
			return false;
		}

		private static string[] m_dependencies = new string[]{"ExoTypeRef","ExoPropAccessType"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
	/// <summary>
	/// Same applicability rule and dependency as the Android ext-type resolver, used here for
	/// ExoNameBLACKBERRY.
	/// </summary>
	internal sealed class EXOPROPExoNameBLACKBERRYResolver : EXOPROPResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag,"ExoTypeRef",0) != 0) && (TypedCompareFromContext(propertyBag,"ExoType",0) != 0))
			{
				return false;
			}
			return true;
		}

		private static string[] m_dependencies = new string[]{"ExoTypeRef"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
	/// <summary>
	/// Same rule again, used for ExoItemExtTypeBLACKBERRY.
	/// </summary>
	internal sealed class EXOPROPExoItemExtTypeBLACKBERRYResolver : EXOPROPResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag,"ExoTypeRef",0) != 0) && (TypedCompareFromContext(propertyBag,"ExoType",0) != 0))
			{
				return false;
			}
			return true;
		}

		private static string[] m_dependencies = new string[]{"ExoTypeRef"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
	/// <summary>
	/// Builds all per-property resolver tables once, in its constructor; the tables themselves are
	/// declared in ResolverFactoryBase.
	/// </summary>
	public sealed class EXOPROPPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Registration runs in a fixed order because some later entries read earlier ones back by
		/// key. The DataProvider default and the ControlCheckValue validity resolver must be added
		/// before the lines that reuse them, or those lookups would find no entry.
		/// </summary>
		public EXOPROPPropertyResolverFactory()
		{
			// ExoPropAccessType's value drives the applicability of the Android set and get method
			// properties registered near the end.
			m_BasicResolvers.Add("ExoPropAccessType",new EXOPROPExoPropAccessTypeResolver());
			// A property can have entries in several tables at once; here ExoTypeRef gets a custom
			// default alongside its basic resolver on the next line.
			m_CustomDefaultResolver.Add("ExoTypeRef",new CaldaTro.Common.Resolvers.Default.ExternalObjectTypeDefaultResolver());
			m_BasicResolvers.Add("ExoTypeRef",new EXOPROPExoTypeRefResolver());
			m_BasicResolvers.Add("IntName",new EXOPROPIntNameResolver());
			m_BasicResolvers.Add("ExoItemDesc",new EXOPROPExoItemDescResolver());
			// ExoItemType is the only property given a read-only resolver in this factory.
			m_CustomReadOnlyResolver.Add("ExoItemType",new CaldaTro.Common.Resolvers.Readonly.ExoItemTypeReadonlyResolver());
			m_CustomDefaultResolver.Add("ExoItemType",new CaldaTro.Common.Resolvers.Default.ExoItemTypeDefaultResolver());
			m_BasicResolvers.Add("ExoItemType",new EXOPROPExoItemTypeResolver());
			m_CustomDefaultResolver.Add("ExoItemLength",new CaldaTro.Common.Resolvers.Default.ExoItemLengthDefaultResolver());
			m_BasicResolvers.Add("ExoItemLength",new EXOPROPExoItemLengthResolver());
			m_CustomDefaultResolver.Add("ExoItemDecimals",new CaldaTro.Common.Resolvers.Default.ExoItemDecimalsDefaultResolver());
			m_BasicResolvers.Add("ExoItemDecimals",new EXOPROPExoItemDecimalsResolver());
			m_CustomDefaultResolver.Add("ExoItemSigned",new CaldaTro.Common.Resolvers.Default.ExoItemSignedDefaultResolver());
			m_BasicResolvers.Add("ExoItemSigned",new EXOPROPExoItemSignedResolver());
			m_CustomDefaultResolver.Add("ExoItemIsCollection",new CaldaTro.Common.Resolvers.Default.ExoItemCollectionDefaultResolver());
			m_BasicResolvers.Add("ExoItemIsCollection",new EXOPROPExoItemIsCollectionResolver());
			m_BasicResolvers.Add("ExoItemCollectionItemName",new EXOPROPExoItemCollectionItemNameResolver());
			m_CustomValidResolver.Add("ExoItemBasedOn",new CaldaTro.Common.Resolvers.BasedOnValidResolver());
			// After-set handlers are registered for just two properties here: ExoItemBasedOn and
			// IDEnumDefinedValues.
			m_AfterSetHandlersResolver.Add("ExoItemBasedOn",new CaldaTro.Common.Resolvers.Handlers.BasedOnExoItemAfterSetValueHandler());
			m_BasicResolvers.Add("ExoItemBasedOn",new EXOPROPExoItemBasedOnResolver());
			m_BasicResolvers.Add("ExoMethodIsStatic",new EXOPROPExoMethodIsStaticResolver());
			m_BasicResolvers.Add("ExoExternalMember",new EXOPROPExoExternalMemberResolver());
			m_CustomDefaultResolver.Add("DataTypeString",new CaldaTro.Common.Resolvers.DataTypeStringDefaultResolver());
			m_BasicResolvers.Add("DataTypeString",new EXOPROPDataTypeStringResolver());
			m_BasicResolvers.Add("UserMode",new EXOPROPUserModeResolver());
			m_CustomDefaultResolver.Add("IsEnumerated",new CaldaTro.Common.Resolvers.IsEnumeratedDefaultResolver());
			m_BasicResolvers.Add("IsEnumerated",new EXOPROPIsEnumeratedResolver());
			m_BasicResolvers.Add("IDEnumDefinedValues",new EXOPROPIDEnumDefinedValuesResolver());
			m_CustomValidResolver.Add("IDEnumDefinedValues",new CaldaTro.Common.Resolvers.EnumValuesValidResolver());
			m_CustomDefaultResolver.Add("IDEnumDefinedValues",new CaldaTro.Common.Resolvers.EnumValuesDefaultResolver());
			m_AfterSetHandlersResolver.Add("IDEnumDefinedValues",new CaldaTro.Common.Resolvers.Handlers.EnumValuesAfterSetHandler());
			m_BasicResolvers.Add("ControlType",new EXOPROPControlTypeResolver());
			m_CustomDefaultResolver.Add("ControlType",new CaldaTro.Common.Resolvers.ControlTypeDefaultResolver());
			m_CustomValidResolver.Add("ControlType",new CaldaTro.Common.Resolvers.ControlTypeValidResolver());
			m_BasicResolvers.Add("IsUserControl",new EXOPROPIsUserControlResolver());
			m_CustomDefaultResolver.Add("IsUserControl",new CaldaTro.Common.Resolvers.IsUserControlDefaultResolver());
			m_BasicResolvers.Add("IsUserControlWithFixedValues",new EXOPROPIsUserControlWithFixedValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithFixedValues",new CaldaTro.Common.Resolvers.IsUserControlWithFixedValuesDefaultResolver());
			m_BasicResolvers.Add("IsUserControlWithDynamicValues",new EXOPROPIsUserControlWithDynamicValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithDynamicValues",new CaldaTro.Common.Resolvers.IsUserControlWithDynamicValuesDefaultResolver());
			m_BasicResolvers.Add("IsUserControlWithCustomValues",new EXOPROPIsUserControlWithCustomValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithCustomValues",new CaldaTro.Common.Resolvers.IsUserControlWithCustomValuesDefaultResolver());
			m_BasicResolvers.Add("DataSourceFrom",new EXOPROPDataSourceFromResolver());
			m_CustomValidResolver.Add("DataSourceFrom",new CaldaTro.Common.Resolvers.DataSourceFromValidResolver());
			m_CustomDefaultResolver.Add("DataSourceFrom",new CaldaTro.Common.Resolvers.DataSourceFromDefaultResolver());
			m_BasicResolvers.Add("DataProvider",new EXOPROPDataProviderResolver());
			m_CustomDefaultResolver.Add("DataProvider",new CaldaTro.Common.Resolvers.AttControlInheritDefaultResolver());
			m_BasicResolvers.Add("DataProviderParameters",new EXOPROPDataProviderParametersResolver());
			// Reuses the instance registered for DataProvider instead of creating a new one. The
			// same object also serves as the default for ControlItemDescription, MaxItems,
			// ControlSortDescription, CaseSensitive, ControlDirection, ControlTitle, AddEmptyItem
			// and EmptyItemText, so any state it holds is shared by all ten properties.
			m_CustomDefaultResolver.Add("DataProviderParameters",(m_CustomDefaultResolver["DataProvider"]));
			m_BasicResolvers.Add("ControlValues",new EXOPROPControlValuesResolver());
			m_CustomDefaultResolver.Add("ControlValues",new CaldaTro.Common.Resolvers.ControlValuesDefaultResolver());
			m_CustomValidResolver.Add("ControlValues",new CaldaTro.Common.Resolvers.ControlValuesValidResolver());
			m_BasicResolvers.Add("InputType",new EXOPROPInputTypeResolver());
			m_CustomDefaultResolver.Add("InputType",new CaldaTro.Common.Resolvers.InputTypeDefaultResolver());
			m_BasicResolvers.Add("EditAutocomplete",new EXOPROPEditAutocompleteResolver());
			m_CustomDefaultResolver.Add("EditAutocomplete",new CaldaTro.Common.Resolvers.SuggestDefaultResolver());
			m_CustomValidResolver.Add("EditAutocomplete",new CaldaTro.Common.Resolvers.SuggestValidResolver());
			// Custom applicability resolvers are registered for just EditAutocomplete and
			// AutoCapitalization; the platform resolvers near the end carry their own IsApplicable
			// instead.
			m_CustomApplicableResolver.Add("EditAutocomplete",new CaldaTro.Common.Resolvers.SuggestApplyResolver());
			m_BasicResolvers.Add("ControlItemValues",new EXOPROPControlItemValuesResolver());
			m_CustomDefaultResolver.Add("ControlItemValues",new CaldaTro.Common.Resolvers.ItemValuesDefaultResolver());
			m_BasicResolvers.Add("DPItemValuesFieldSpecifier",new EXOPROPDPItemValuesFieldSpecifierResolver());
			m_CustomDefaultResolver.Add("DPItemValuesFieldSpecifier",new CaldaTro.Common.Resolvers.DataProviderItemValuesDefaultResolver());
			m_CustomValidResolver.Add("DPItemValuesFieldSpecifier",new CaldaTro.Common.Resolvers.DataProviderItemValuesValidResolver());
			m_BasicResolvers.Add("DPItemDescriptionFieldSpecifier",new EXOPROPDPItemDescriptionFieldSpecifierResolver());
			m_CustomDefaultResolver.Add("DPItemDescriptionFieldSpecifier",new CaldaTro.Common.Resolvers.DataProviderItemDescriptionsDefaultResolver());
			m_CustomValidResolver.Add("DPItemDescriptionFieldSpecifier",new CaldaTro.Common.Resolvers.DataProviderItemDescriptionsValidResolver());
			m_BasicResolvers.Add("ControlItemDescription",new EXOPROPControlItemDescriptionResolver());
			m_CustomDefaultResolver.Add("ControlItemDescription",(m_CustomDefaultResolver["DataProvider"]));
			m_BasicResolvers.Add("MaxItems",new EXOPROPMaxItemsResolver());
			m_CustomDefaultResolver.Add("MaxItems",(m_CustomDefaultResolver["DataProvider"]));
			m_BasicResolvers.Add("ControlSortDescription",new EXOPROPControlSortDescriptionResolver());
			m_CustomDefaultResolver.Add("ControlSortDescription",(m_CustomDefaultResolver["DataProvider"]));
			m_BasicResolvers.Add("CaseSensitive",new EXOPROPCaseSensitiveResolver());
			m_CustomDefaultResolver.Add("CaseSensitive",(m_CustomDefaultResolver["DataProvider"]));
			m_BasicResolvers.Add("ControlDirection",new EXOPROPControlDirectionResolver());
			m_CustomDefaultResolver.Add("ControlDirection",(m_CustomDefaultResolver["DataProvider"]));
			m_BasicResolvers.Add("ControlTitle",new EXOPROPControlTitleResolver());
			m_CustomDefaultResolver.Add("ControlTitle",(m_CustomDefaultResolver["DataProvider"]));
			m_BasicResolvers.Add("ControlCheckValue",new EXOPROPControlCheckValueResolver());
			m_CustomDefaultResolver.Add("ControlCheckValue",new CaldaTro.Common.Resolvers.CheckedValueDefaultResolver());
			m_CustomValidResolver.Add("ControlCheckValue",new CaldaTro.Common.Resolvers.CheckedUncheckedValueValidResolver());
			m_BasicResolvers.Add("ControlUnCheckValue",new EXOPROPControlUnCheckValueResolver());
			m_CustomDefaultResolver.Add("ControlUnCheckValue",new CaldaTro.Common.Resolvers.UncheckedValueDefaultResolver());
			// The check and uncheck values share one validity resolver instance, fetched by key
			// from the entry added three lines above.
			m_CustomValidResolver.Add("ControlUnCheckValue",(m_CustomValidResolver["ControlCheckValue"]));
			m_BasicResolvers.Add("ControlWhere",new EXOPROPControlWhereResolver());
			m_CustomDefaultResolver.Add("ControlWhere",new CaldaTro.Common.Resolvers.ControlWhereDefaultResolver());
			m_BasicResolvers.Add("ControlRestrictedBy",new EXOPROPControlRestrictedByResolver());
			m_CustomDefaultResolver.Add("ControlRestrictedBy",new CaldaTro.Common.Resolvers.ControlRestrictedByDefaultResolver());
			m_BasicResolvers.Add("count",new EXOPROPcountResolver());
			m_BasicResolvers.Add("AddEmptyItem",new EXOPROPAddEmptyItemResolver());
			m_CustomDefaultResolver.Add("AddEmptyItem",(m_CustomDefaultResolver["DataProvider"]));
			m_BasicResolvers.Add("EmptyItemText",new EXOPROPEmptyItemTextResolver());
			m_CustomDefaultResolver.Add("EmptyItemText",(m_CustomDefaultResolver["DataProvider"]));
			m_BasicResolvers.Add("AutoCorrection",new EXOPROPAutoCorrectionResolver());
			m_CustomDefaultResolver.Add("AutoCorrection",new CaldaTro.Common.Resolvers.Default.AutoCorrectionDefaultResolver());
			m_BasicResolvers.Add("AutoCapitalization",new EXOPROPAutoCapitalizationResolver());
			m_CustomApplicableResolver.Add("AutoCapitalization",new CaldaTro.Common.Resolvers.Apply.AutoCapitalizationApplyResolver());
			m_CustomDefaultResolver.Add("AutoCapitalization",new CaldaTro.Common.Resolvers.Default.AutoCapitalizationDefaultResolver());
			m_BasicResolvers.Add("ExoName",new EXOPROPExoNameResolver());
			m_BasicResolvers.Add("ExoNamespace",new EXOPROPExoNamespaceResolver());
			m_BasicResolvers.Add("ExoItemExtType",new EXOPROPExoItemExtTypeResolver());
			m_BasicResolvers.Add("ExoItemWRAPPEDCOLLECTION",new EXOPROPExoItemWRAPPEDCOLLECTIONResolver());
			m_BasicResolvers.Add("ExoNameCSHARP",new EXOPROPExoNameCSHARPResolver());
			m_BasicResolvers.Add("ExoItemExtTypeCSHARP",new EXOPROPExoItemExtTypeCSHARPResolver());
			m_BasicResolvers.Add("ExoNameJAVA",new EXOPROPExoNameJAVAResolver());
			m_BasicResolvers.Add("ExoItemExtTypeJAVA",new EXOPROPExoItemExtTypeJAVAResolver());
			m_BasicResolvers.Add("ExternalSetMethodJAVA",new EXOPROPExternalSetMethodJAVAResolver());
			m_BasicResolvers.Add("ExternalGetMethodJAVA",new EXOPROPExternalGetMethodJAVAResolver());
			m_BasicResolvers.Add("ExoNameRuby",new EXOPROPExoNameRubyResolver());
			m_BasicResolvers.Add("ExoItemExtTypeRuby",new EXOPROPExoItemExtTypeRubyResolver());
			m_BasicResolvers.Add("ExoNameIOS",new EXOPROPExoNameIOSResolver());
			m_BasicResolvers.Add("ExoItemExtTypeIOS",new EXOPROPExoItemExtTypeIOSResolver());
			m_BasicResolvers.Add("ExoNameANDROID",new EXOPROPExoNameANDROIDResolver());
			// This line and the four after it register the five resolvers defined at the top of
			// this file, keyed by the property names they decide for.
			m_BasicResolvers.Add("ExoItemExtTypeANDROID",new EXOPROPExoItemExtTypeANDROIDResolver());
			m_BasicResolvers.Add("ExternalSetMethodANDROID",new EXOPROPExternalSetMethodANDROIDResolver());
			m_BasicResolvers.Add("ExternalGetMethodANDROID",new EXOPROPExternalGetMethodANDROIDResolver());
			m_BasicResolvers.Add("ExoNameBLACKBERRY",new EXOPROPExoNameBLACKBERRYResolver());
			m_BasicResolvers.Add("ExoItemExtTypeBLACKBERRY",new EXOPROPExoItemExtTypeBLACKBERRYResolver());
			// Set after all property tables are filled; the context resolver declares which
			// context values the property resolvers may read.
			m_ContextResolver = new EXOPROPContextResolver();
		}

		/// <summary>
		/// Context resolver whose only customisation is its dependency list.
		/// </summary>
		private class EXOPROPContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Includes ExoType, the context value that the platform resolvers read through
			/// TypedCompareFromContext. This array is per instance, and each factory creates one
			/// instance.
			/// </summary>
			private string[] m_Dependencies = new string[]{"OBJ_TYPE","HAS_DOMAIN","FormType","isVariable","AttType","idATTISFORMULA","GxObjClass","IsStandardVariable","ExoType"};

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}

		}

	}
}
