/*
 * Builds the per-property lookup tables that resolve each property of a query element's properties
 * object, keyed by property name. The constructor fills collections inherited from
 * ResolverFactoryBase. Basic resolvers are built directly from classes in this assembly. Optional
 * custom valid, default and visible resolvers and after-set handlers are created by reflection
 * from type names in another assembly. Several properties share one resolver or handler instance,
 * read back from a collection after its first registration, so the order of registrations matters.
 * The context resolver is assigned last.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Interfaces;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed, so its behaviour is only the tables this constructor fills plus whatever
	/// ResolverFactoryBase does with them; a property's handling is changed by editing its entries
	/// here.
	/// </summary>
	public sealed class QueryElementPropertiesObjectPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// All registration happens at construction, so each factory instance builds its own full
		/// set of resolver objects, repeating the reflection lookup and instantiation for every
		/// custom resolver type.
		/// </summary>
		public QueryElementPropertiesObjectPropertyResolverFactory()
		{
			// Keys are property names. A property gets a basic resolver and may also get entries
			// under the same key in the custom valid, default and visible collections and the
			// after-set collection. Each key is added once per collection in this constructor.
			m_BasicResolvers.Add("QueryElementIsOrderNode", new QueryElementPropertiesObjectQueryElementIsOrderNodeResolver());
			m_BasicResolvers.Add("Name", new QueryElementPropertiesObjectNameResolver());
			// The handler comes from an assembly-qualified type name: TypeLoader.GetType finds the
			// type and Activator.CreateInstance builds it with its public parameterless
			// constructor. The cast throws InvalidCastException if the loaded type does not
			// implement the interface, and that aborts the whole constructor rather than only this
			// property.
			m_AfterSetHandlersResolver.Add("Name", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.Handlers.QueryElementNameHandler, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("Description", new QueryElementPropertiesObjectDescriptionResolver());
			m_AfterSetHandlersResolver.Add("Description", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.Handlers.QueryElementDescriptionHandler, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Description is the only property here with all three: an after-set handler, a custom
			// valid resolver and a custom default resolver.
			m_CustomValidResolver.Add("Description", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementDescriptionValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomDefaultResolver.Add("Description", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementDescriptionDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("CompleteDescription", new QueryElementPropertiesObjectCompleteDescriptionResolver());
			m_BasicResolvers.Add("QueryElementFunctionType", new QueryElementPropertiesObjectQueryElementFunctionTypeResolver());
			m_BasicResolvers.Add("QueryElementAggregationTypeEnum", new QueryElementPropertiesObjectQueryElementAggregationTypeEnumResolver());
			m_CustomDefaultResolver.Add("QueryElementAggregationTypeEnum", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementAggregationTypeDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomValidResolver.Add("QueryElementAggregationTypeEnum", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementAggregationTypeValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryElementFilterType", new QueryElementPropertiesObjectQueryElementFilterTypeResolver());
			m_BasicResolvers.Add("QueryElementGroupByMe", new QueryElementPropertiesObjectQueryElementGroupByMeResolver());
			m_BasicResolvers.Add("QueryElementFirstTreeLevel", new QueryElementPropertiesObjectQueryElementFirstTreeLevelResolver());
			m_BasicResolvers.Add("QueryElementNameIsValueDefault", new QueryElementPropertiesObjectQueryElementNameIsValueDefaultResolver());
			m_BasicResolvers.Add("QueryElementDscIsValueDefault", new QueryElementPropertiesObjectQueryElementDscIsValueDefaultResolver());
			// The custom default and valid resolvers for this key are registered before its basic
			// resolver. They go into separate collections, so only the order of entries that are
			// later read back by key matters, not the order between collections.
			m_CustomDefaultResolver.Add("QueryElementNameDefault", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementDefaultDescriptionDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomValidResolver.Add("QueryElementNameDefault", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementDefaultDescriptionValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryElementNameDefault", new QueryElementPropertiesObjectQueryElementNameDefaultResolver());
			m_BasicResolvers.Add("QueryElementDscDefault", new QueryElementPropertiesObjectQueryElementDscDefaultResolver());
			m_BasicResolvers.Add("QueryElementNameSetNameWasExecuted", new QueryElementPropertiesObjectQueryElementNameSetNameWasExecutedResolver());
			m_BasicResolvers.Add("QueryElementDscSetDscWasExecuted", new QueryElementPropertiesObjectQueryElementDscSetDscWasExecutedResolver());
			m_BasicResolvers.Add("QueryElementIsNodeChildOfFiltersNode", new QueryElementPropertiesObjectQueryElementIsNodeChildOfFiltersNodeResolver());
			m_BasicResolvers.Add("QueryElementAggregatedByIsDefinedBy", new QueryElementPropertiesObjectQueryElementAggregatedByIsDefinedByResolver());
			// This visible resolver instance is reused for QueryElementCalculationGroup just
			// below, so both properties are decided by the same object.
			m_CustomVisibleResolver.Add("QueryElementPercentage", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementAggregationPropertiesVisibleResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryElementPercentage", new QueryElementPropertiesObjectQueryElementPercentageResolver());
			// Indexing reads the entry added for QueryElementPercentage, so that registration has
			// to stay above this line or the lookup finds no such key.
			m_CustomVisibleResolver.Add("QueryElementCalculationGroup", m_CustomVisibleResolver["QueryElementPercentage"]);
			m_BasicResolvers.Add("QueryElementCalculationGroup", new QueryElementPropertiesObjectQueryElementCalculationGroupResolver());
			m_BasicResolvers.Add("QueryElementIsFilter", new QueryElementPropertiesObjectQueryElementIsFilterResolver());
			m_BasicResolvers.Add("QueryElementOrder", new QueryElementPropertiesObjectQueryElementOrderResolver());
			m_BasicResolvers.Add("QueryElementIsOnlyAppearanceNode", new QueryElementPropertiesObjectQueryElementIsOnlyAppearanceNodeResolver());
			m_CustomDefaultResolver.Add("QueryElementDataType", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementDataTypeDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryElementDataType", new QueryElementPropertiesObjectQueryElementDataTypeResolver());
			// QueryElementValues gets a different visible resolver type from the aggregation
			// properties above, loaded as its own instance.
			m_CustomVisibleResolver.Add("QueryElementValues", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementNoAggregationPropertiesVisibleResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryElementValues", new QueryElementPropertiesObjectQueryElementValuesResolver());
			m_BasicResolvers.Add("QueryElementShowDomainDescriptions", new QueryElementPropertiesObjectQueryElementShowDomainDescriptionsResolver());
			// Here the basic resolver is added before the visible resolver; either order works
			// because nothing reads this key back.
			m_CustomVisibleResolver.Add("QueryElementShowDomainDescriptions", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementShowDomainDescriptionsVisibleResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryElementAxisType", new QueryElementPropertiesObjectQueryElementAxisTypeResolver());
			m_BasicResolvers.Add("QueryElementFormatCanDragToPages", new QueryElementPropertiesObjectQueryElementFormatCanDragToPagesResolver());
			m_BasicResolvers.Add("QueryElementOrderType", new QueryElementPropertiesObjectQueryElementOrderTypeResolver());
			m_BasicResolvers.Add("QueryElementOrderTypeValues", new QueryElementPropertiesObjectQueryElementOrderTypeValuesResolver());
			// This JSON-collection valid and default pair is shared with
			// QueryElementFormatShowedValues and QueryElementExpandedValues, which read these two
			// entries back by key.
			m_CustomValidResolver.Add("QueryElementOrderTypeValues", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.GenericJSONCollectionValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomDefaultResolver.Add("QueryElementOrderTypeValues", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.GenericJSONCollectionDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryElementFormatFilterType", new QueryElementPropertiesObjectQueryElementFormatFilterTypeResolver());
			m_BasicResolvers.Add("QueryElementFormatShowedValues", new QueryElementPropertiesObjectQueryElementFormatShowedValuesResolver());
			// Reuses the valid and default instances registered for QueryElementOrderTypeValues,
			// so that key must already be present in both collections.
			m_CustomValidResolver.Add("QueryElementFormatShowedValues", m_CustomValidResolver["QueryElementOrderTypeValues"]);
			m_CustomDefaultResolver.Add("QueryElementFormatShowedValues", m_CustomDefaultResolver["QueryElementOrderTypeValues"]);
			m_BasicResolvers.Add("QueryElementFormatSubtotals", new QueryElementPropertiesObjectQueryElementFormatSubtotalsResolver());
			m_BasicResolvers.Add("QueryElementFormatStyle", new QueryElementPropertiesObjectQueryElementFormatStyleResolver());
			m_BasicResolvers.Add("QueryElementFormatValuesStyles", new QueryElementPropertiesObjectQueryElementFormatValuesStylesResolver());
			// The styles-collection valid and default pair is shared the same way with
			// QueryElementFormatConditionalStyles below.
			m_CustomValidResolver.Add("QueryElementFormatValuesStyles", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.StylesCollectionValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomDefaultResolver.Add("QueryElementFormatValuesStyles", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.StylesCollectionDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryElementFormatConditionalStyles", new QueryElementPropertiesObjectQueryElementFormatConditionalStylesResolver());
			// Reads back the styles pair registered for QueryElementFormatValuesStyles; moving
			// this above that registration would make the lookup fail.
			m_CustomValidResolver.Add("QueryElementFormatConditionalStyles", m_CustomValidResolver["QueryElementFormatValuesStyles"]);
			m_CustomDefaultResolver.Add("QueryElementFormatConditionalStyles", m_CustomDefaultResolver["QueryElementFormatValuesStyles"]);
			m_BasicResolvers.Add("QueryElementPicture", new QueryElementPropertiesObjectQueryElementPictureResolver());
			m_BasicResolvers.Add("QueryElementExpandCollapse", new QueryElementPropertiesObjectQueryElementExpandCollapseResolver());
			m_BasicResolvers.Add("QueryElementExpandedValues", new QueryElementPropertiesObjectQueryElementExpandedValuesResolver());
			// Expanded values reuse the same JSON-collection pair as the order type and showed
			// values properties, making three keys on one instance of each.
			m_CustomValidResolver.Add("QueryElementExpandedValues", m_CustomValidResolver["QueryElementOrderTypeValues"]);
			m_CustomDefaultResolver.Add("QueryElementExpandedValues", m_CustomDefaultResolver["QueryElementOrderTypeValues"]);
			m_BasicResolvers.Add("QueryElementFont", new QueryElementPropertiesObjectQueryElementFontResolver());
			// One appearance handler instance serves QueryElementFont and the five colour and
			// border properties below, each of which reads it back from this key.
			m_AfterSetHandlersResolver.Add("QueryElementFont", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.Handlers.QueryElementAppPropHandler, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Unlike the other custom resolvers, the font default is constructed directly instead
			// of being loaded by type name.
			m_CustomDefaultResolver.Add("QueryElementFont", new FontDefaultResolver());
			m_BasicResolvers.Add("QueryElementForeColor", new QueryElementPropertiesObjectQueryElementForeColorResolver());
			// Looks up the QueryElementFont handler, so this and the following border and colour
			// registrations depend on the font entry being added first.
			m_AfterSetHandlersResolver.Add("QueryElementForeColor", m_AfterSetHandlersResolver["QueryElementFont"]);
			m_BasicResolvers.Add("QueryElementBackColor", new QueryElementPropertiesObjectQueryElementBackColorResolver());
			m_AfterSetHandlersResolver.Add("QueryElementBackColor", m_AfterSetHandlersResolver["QueryElementFont"]);
			m_BasicResolvers.Add("QueryElementBorderWidth", new QueryElementPropertiesObjectQueryElementBorderWidthResolver());
			m_AfterSetHandlersResolver.Add("QueryElementBorderWidth", m_AfterSetHandlersResolver["QueryElementFont"]);
			m_BasicResolvers.Add("QueryElementBorderColor", new QueryElementPropertiesObjectQueryElementBorderColorResolver());
			m_AfterSetHandlersResolver.Add("QueryElementBorderColor", m_AfterSetHandlersResolver["QueryElementFont"]);
			m_BasicResolvers.Add("QueryElementBorderStyle", new QueryElementPropertiesObjectQueryElementBorderStyleResolver());
			m_AfterSetHandlersResolver.Add("QueryElementBorderStyle", m_AfterSetHandlersResolver["QueryElementFont"]);
			// RankingCount gets a custom valid resolver but no custom default or visible entry, so
			// those aspects are left to whatever the base class does when a key is absent.
			m_BasicResolvers.Add("RankingCount", new QueryElementPropertiesObjectRankingCountResolver());
			// The type is cast to IValidResolver, so the loaded class must implement that
			// interface whatever its name suggests.
			m_CustomValidResolver.Add("RankingCount", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QueryElementRankingCountResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryElementRankingOrder", new QueryElementPropertiesObjectQueryElementRankingOrderResolver());
			// The date grouping properties, from year down to day of week, each come as a property
			// paired with a Title property, and all have only basic resolvers.
			m_BasicResolvers.Add("QueryElementGroupByYear", new QueryElementPropertiesObjectQueryElementGroupByYearResolver());
			m_BasicResolvers.Add("QueryElementGroupByYearTitle", new QueryElementPropertiesObjectQueryElementGroupByYearTitleResolver());
			m_BasicResolvers.Add("QueryElementGroupBySemester", new QueryElementPropertiesObjectQueryElementGroupBySemesterResolver());
			m_BasicResolvers.Add("QueryElementGroupBySemesterTitle", new QueryElementPropertiesObjectQueryElementGroupBySemesterTitleResolver());
			m_BasicResolvers.Add("QueryElementGroupByQuarter", new QueryElementPropertiesObjectQueryElementGroupByQuarterResolver());
			m_BasicResolvers.Add("QueryElementGroupByQuarterTitle", new QueryElementPropertiesObjectQueryElementGroupByQuarterTitleResolver());
			m_BasicResolvers.Add("QueryElementGroupByMonth", new QueryElementPropertiesObjectQueryElementGroupByMonthResolver());
			m_BasicResolvers.Add("QueryElementGroupByMonthTitle", new QueryElementPropertiesObjectQueryElementGroupByMonthTitleResolver());
			m_BasicResolvers.Add("QueryElementGroupByDayOfWeek", new QueryElementPropertiesObjectQueryElementGroupByDayOfWeekResolver());
			m_BasicResolvers.Add("QueryElementGroupByDayOfWeekTitle", new QueryElementPropertiesObjectQueryElementGroupByDayOfWeekTitleResolver());
			// QueryElementHideValue is the last basic resolver and has no custom entries.
			m_BasicResolvers.Add("QueryElementHideValue", new QueryElementPropertiesObjectQueryElementHideValueResolver());
			// Set after all the property tables; the context resolver is a plain
			// ContextResolverBase, not a type specific to query elements.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
