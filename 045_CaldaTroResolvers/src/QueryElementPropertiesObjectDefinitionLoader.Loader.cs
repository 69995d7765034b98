/*
 * Builds the full set of property definitions for the query element properties object and
 * registers them in a PropDefinitionCollection that the caller passes in. The single entry point,
 * Accept, first gives the collection a context resolver from the shared static factory. It then
 * creates each definition in turn and fills in its display text, converter type name,
 * serialization flag, category path and default. Each definition's resolvers are wired to that
 * same factory before it is added. The factory and parent resolver are static, so every loader
 * instance and every Accept call use the same pair. Each definition is fully configured before
 * Add, so the collection never receives a half-built entry.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Drawing;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// A sealed IDefinitionLoader with no instance fields: all behaviour sits in Accept and all
    /// shared objects sit in the two static fields. Creating several loaders therefore makes no
    /// difference to the definitions they produce.
    /// </summary>
    public sealed class QueryElementPropertiesObjectDefinitionLoader: IDefinitionLoader
    {
        /// <summary>
        /// Created once when the type is initialised and shared by every Accept call on every
        /// instance. It supplies the collection's context resolver and is passed to each
        /// SetResolvers call, so replacing it changes how all 57 properties registered here are
        /// resolved at once.
        /// </summary>
        private static IResolverFactory m_factory = new QueryElementPropertiesObjectPropertyResolverFactory();
        /// <summary>
        /// Passed as the parent resolver to every SetResolvers call below. It starts as null and
        /// Accept never assigns it, so each definition built here is registered with a null parent.
        /// A change to this field affects all of them together, not one property.
        /// </summary>
        private static IParentResolver m_parentResolver = null;
        #region IDefinitionLoader Members

        /// <summary>
        /// Fills the given collection in place and returns nothing. properties must not be null,
        /// because its ContextResolver is assigned before anything else and a null argument throws
        /// there. Each call builds fresh PropDefinition objects, so calling Accept twice on one
        /// collection calls Add again for every key; how repeats are handled is left to
        /// PropDefinitionCollection.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {

            // This is set before any definition is added, so the collection already holds its
            // context resolver while the definitions are registered. The same factory instance is
            // later handed to each definition's resolvers, so the collection-level resolver and
            // the per-property resolvers come from one source.
            properties.ContextResolver = m_factory.GetContextResolver();
            

// Each block below follows one pattern. The first constructor argument is the key the property is
// stored and resolved under, and the second names its type as a string rather than a Type object.
// Here the key is QueryElementIsOrderNode and the type is System.Boolean, so the DefaultValue
// given below has to be a bool and not the text false.
PropDefinition QueryElementIsOrderNodeProp = new PropDefinition("QueryElementIsOrderNode", "System.Boolean");
QueryElementIsOrderNodeProp.DisplayName = "QueryElementIsOrderNode";
QueryElementIsOrderNodeProp.Description = "QueryElementIsOrderNode";
// Converter names are assembly-qualified strings rather than typeof references, so the compiler
// cannot catch a misspelled one. Throughout this loader, Boolean properties pair with
// BooleanConverter and free-text strings pair with StringConverter.
QueryElementIsOrderNodeProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

// The verbatim @ string keeps the leading backslash literal. Category strings form a path: this
// root path holds the general settings, and later blocks extend it with \Format, \Appearance,
// \Ranking and \Grouping.
QueryElementIsOrderNodeProp.Category = @"\QueryElementPropertiesObject";
// The default is a boxed bool that matches the System.Boolean type. This block never sets
// ShouldSerializeType, so the definition keeps whatever PropDefinition starts with. Seven other
// definitions do the same: GroupByMe, both WasExecuted flags, IsNodeChildOfFiltersNode, IsFilter,
// IsOnlyAppearanceNode and DataType.
QueryElementIsOrderNodeProp.DefaultValue = false;

// Every attribute list in Accept is created empty and nothing is ever added to one, so each
// definition gets a zero-length array rather than null. An extra attribute for one property
// belongs in its list, between this line and the ToArray call.
List<Attribute> QueryElementIsOrderNodePropAtts = new List<Attribute>();
// SetResolvers receives the owning object name, the property key, the parent resolver, the shared
// factory and a flag that is false in every call in this loader. The second argument repeats the
// PropDefinition key letter for letter, so renaming a property means changing both strings
// together.
QueryElementIsOrderNodeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementIsOrderNode", m_parentResolver, m_factory, false);
// ToArray copies the list, so anything added to the list after this line would not reach the
// definition.
QueryElementIsOrderNodeProp.Attributes = QueryElementIsOrderNodePropAtts.ToArray();

// Add comes last, after the resolvers and attributes are in place. Definitions enter the
// collection in the order written here, starting with this one and ending with
// QueryElementHideValue.
properties.Add(QueryElementIsOrderNodeProp);

// The variable is called QueryElementNameProp, but the stored key is just Name, and the same holds
// for Description below. Lookups must use the constructor argument and not the variable name.
// Name, Description and CompleteDescription set no DefaultValue.
PropDefinition QueryElementNameProp = new PropDefinition("Name", "System.String");
QueryElementNameProp.DisplayName = "Name";
QueryElementNameProp.Description = "Name";
QueryElementNameProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
// ShouldSerializeType holds the string true or false, not a bool. Across this loader it is true
// for 43 properties, false only for the six Appearance properties, and left unset on eight.
QueryElementNameProp.ShouldSerializeType = "true";
QueryElementNameProp.Category = @"\QueryElementPropertiesObject";
List<Attribute> QueryElementNamePropAtts = new List<Attribute>();
QueryElementNameProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "Name", m_parentResolver, m_factory, false);
QueryElementNameProp.Attributes = QueryElementNamePropAtts.ToArray();

properties.Add(QueryElementNameProp);

// Registered under the key Description, which is also the text of its Description field. The key
// and the field share the word but are separate: one identifies the property and the other is
// display text.
PropDefinition QueryElementDescriptionProp = new PropDefinition("Description", "System.String");
QueryElementDescriptionProp.DisplayName = "Description";
QueryElementDescriptionProp.Description = "Description";
QueryElementDescriptionProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementDescriptionProp.ShouldSerializeType = "true";
QueryElementDescriptionProp.Category = @"\QueryElementPropertiesObject";
List<Attribute> QueryElementDescriptionPropAtts = new List<Attribute>();
QueryElementDescriptionProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "Description", m_parentResolver, m_factory, false);
QueryElementDescriptionProp.Attributes = QueryElementDescriptionPropAtts.ToArray();

properties.Add(QueryElementDescriptionProp);

// CompleteDescription is a separate string property from Description. This loader registers the
// two independently and sets up no link between their values.
PropDefinition QueryElementCompleteDescriptionProp = new PropDefinition("CompleteDescription", "System.String");
QueryElementCompleteDescriptionProp.DisplayName = "CompleteDescription";
QueryElementCompleteDescriptionProp.Description = "CompleteDescription";
QueryElementCompleteDescriptionProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementCompleteDescriptionProp.ShouldSerializeType = "true";
QueryElementCompleteDescriptionProp.Category = @"\QueryElementPropertiesObject";
List<Attribute> QueryElementCompleteDescriptionPropAtts = new List<Attribute>();
QueryElementCompleteDescriptionProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "CompleteDescription", m_parentResolver, m_factory, false);
QueryElementCompleteDescriptionProp.Attributes = QueryElementCompleteDescriptionPropAtts.ToArray();

properties.Add(QueryElementCompleteDescriptionProp);

// From here on, display text starts to differ from the key. This property is stored as
// QueryElementFunctionType but shown as FunctionType, with the description Function type. Code
// that finds properties by name must use the key.
PropDefinition QueryElementFunctionTypeProp = new PropDefinition("QueryElementFunctionType", "System.String");
QueryElementFunctionTypeProp.DisplayName = "FunctionType";
QueryElementFunctionTypeProp.Description = "Function type";
// The StandardValuesConverter comes from the Jalnora.Common.Properties library, not from
// System.ComponentModel. It is used for every string setting with a fixed set of choices in this
// loader.
QueryElementFunctionTypeProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementFunctionTypeProp.ShouldSerializeType = "true";
QueryElementFunctionTypeProp.Category = @"\QueryElementPropertiesObject";
// The default is the string None rather than an enum value, because the declared type is
// System.String and the choices come through the standard values converter. The spelling is the
// value itself, so changing the case would change the stored default.
QueryElementFunctionTypeProp.DefaultValue = "None";
List<Attribute> QueryElementFunctionTypePropAtts = new List<Attribute>();
QueryElementFunctionTypeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFunctionType", m_parentResolver, m_factory, false);
QueryElementFunctionTypeProp.Attributes = QueryElementFunctionTypePropAtts.ToArray();

properties.Add(QueryElementFunctionTypeProp);

// The type is a custom type named by a string that gives only the type, the assembly and a public
// key token, unlike the System types here, which also state version and culture. Its
// ConverterTypeName is set to an empty string, and it has no DefaultValue.
PropDefinition QueryElementAggregationTypeEnumProp = new PropDefinition("QueryElementAggregationTypeEnum", "Jalnora.GXplorer.Common.CustomTypes.QueryElementAggregationType, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa");
QueryElementAggregationTypeEnumProp.DisplayName = "AggregationType";
QueryElementAggregationTypeEnumProp.Description = "Aggregation function";
QueryElementAggregationTypeEnumProp.ConverterTypeName = "";
QueryElementAggregationTypeEnumProp.ShouldSerializeType = "true";
QueryElementAggregationTypeEnumProp.Category = @"\QueryElementPropertiesObject";
List<Attribute> QueryElementAggregationTypeEnumPropAtts = new List<Attribute>();
QueryElementAggregationTypeEnumProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementAggregationTypeEnum", m_parentResolver, m_factory, false);
QueryElementAggregationTypeEnumProp.Attributes = QueryElementAggregationTypeEnumPropAtts.ToArray();

properties.Add(QueryElementAggregationTypeEnumProp);

// This is a fixed-choice string like FunctionType, but its default is id_None and not None. Each
// fixed-choice property carries its own default spelling, so a default copied from one block to
// another has to be checked against the target.
PropDefinition QueryElementFilterTypeProp = new PropDefinition("QueryElementFilterType", "System.String");
QueryElementFilterTypeProp.DisplayName = "FilterType";
QueryElementFilterTypeProp.Description = "Filter type";
QueryElementFilterTypeProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementFilterTypeProp.ShouldSerializeType = "true";
QueryElementFilterTypeProp.Category = @"\QueryElementPropertiesObject";
QueryElementFilterTypeProp.DefaultValue = "id_None";
List<Attribute> QueryElementFilterTypePropAtts = new List<Attribute>();
QueryElementFilterTypeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFilterType", m_parentResolver, m_factory, false);
QueryElementFilterTypeProp.Attributes = QueryElementFilterTypePropAtts.ToArray();

properties.Add(QueryElementFilterTypeProp);

// A Boolean shown as Group by that defaults to false. Like IsOrderNode, it leaves
// ShouldSerializeType unset.
PropDefinition QueryElementGroupByMeProp = new PropDefinition("QueryElementGroupByMe", "System.Boolean");
QueryElementGroupByMeProp.DisplayName = "Group by";
QueryElementGroupByMeProp.Description = "Group by";
QueryElementGroupByMeProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

QueryElementGroupByMeProp.Category = @"\QueryElementPropertiesObject";
QueryElementGroupByMeProp.DefaultValue = false;

List<Attribute> QueryElementGroupByMePropAtts = new List<Attribute>();
QueryElementGroupByMeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupByMe", m_parentResolver, m_factory, false);
QueryElementGroupByMeProp.Attributes = QueryElementGroupByMePropAtts.ToArray();

properties.Add(QueryElementGroupByMeProp);

// FirstTreeLevel, NameIsValueDefault and DscIsValueDefault default to true, and so do
// ShowDomainDescriptions and FormatCanDragToPages further down. Every other Boolean in this loader
// defaults to false.
PropDefinition QueryElementFirstTreeLevelProp = new PropDefinition("QueryElementFirstTreeLevel", "System.Boolean");
QueryElementFirstTreeLevelProp.DisplayName = "QueryElementFirstTreeLevel";
QueryElementFirstTreeLevelProp.Description = "QueryElementFirstTreeLevel";
QueryElementFirstTreeLevelProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementFirstTreeLevelProp.ShouldSerializeType = "true";
QueryElementFirstTreeLevelProp.Category = @"\QueryElementPropertiesObject";
QueryElementFirstTreeLevelProp.DefaultValue = true;
List<Attribute> QueryElementFirstTreeLevelPropAtts = new List<Attribute>();
QueryElementFirstTreeLevelProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFirstTreeLevel", m_parentResolver, m_factory, false);
QueryElementFirstTreeLevelProp.Attributes = QueryElementFirstTreeLevelPropAtts.ToArray();

properties.Add(QueryElementFirstTreeLevelProp);

// The Name triple here (NameIsValueDefault, NameDefault, NameSetNameWasExecuted) and the matching
// Dsc triple are declared as six independent properties. This loader only registers them; it does
// not tie their values together.
PropDefinition QueryElementNameIsValueDefaultProp = new PropDefinition("QueryElementNameIsValueDefault", "System.Boolean");
QueryElementNameIsValueDefaultProp.DisplayName = "QueryElementNameIsValueDefault";
QueryElementNameIsValueDefaultProp.Description = "QueryElementNameIsValueDefault";
QueryElementNameIsValueDefaultProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementNameIsValueDefaultProp.ShouldSerializeType = "true";
QueryElementNameIsValueDefaultProp.Category = @"\QueryElementPropertiesObject";
QueryElementNameIsValueDefaultProp.DefaultValue = true;
List<Attribute> QueryElementNameIsValueDefaultPropAtts = new List<Attribute>();
QueryElementNameIsValueDefaultProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementNameIsValueDefault", m_parentResolver, m_factory, false);
QueryElementNameIsValueDefaultProp.Attributes = QueryElementNameIsValueDefaultPropAtts.ToArray();

properties.Add(QueryElementNameIsValueDefaultProp);

// This mirrors NameIsValueDefault for the Dsc triple, with the same Boolean type, converter,
// category and true default. A change to one of the pair's definitions is not carried over to the
// other.
PropDefinition QueryElementDscIsValueDefaultProp = new PropDefinition("QueryElementDscIsValueDefault", "System.Boolean");
QueryElementDscIsValueDefaultProp.DisplayName = "QueryElementDscIsValueDefault";
QueryElementDscIsValueDefaultProp.Description = "QueryElementDscIsValueDefault";
QueryElementDscIsValueDefaultProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementDscIsValueDefaultProp.ShouldSerializeType = "true";
QueryElementDscIsValueDefaultProp.Category = @"\QueryElementPropertiesObject";
QueryElementDscIsValueDefaultProp.DefaultValue = true;
List<Attribute> QueryElementDscIsValueDefaultPropAtts = new List<Attribute>();
QueryElementDscIsValueDefaultProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementDscIsValueDefault", m_parentResolver, m_factory, false);
QueryElementDscIsValueDefaultProp.Attributes = QueryElementDscIsValueDefaultPropAtts.ToArray();

properties.Add(QueryElementDscIsValueDefaultProp);

// NameDefault and DscDefault are free-text strings with StringConverter and no DefaultValue, so
// their starting value is not fixed by this loader.
PropDefinition QueryElementNameDefaultProp = new PropDefinition("QueryElementNameDefault", "System.String");
QueryElementNameDefaultProp.DisplayName = "QueryElementNameDefault";
QueryElementNameDefaultProp.Description = "QueryElementNameDefault";
QueryElementNameDefaultProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementNameDefaultProp.ShouldSerializeType = "true";
QueryElementNameDefaultProp.Category = @"\QueryElementPropertiesObject";
List<Attribute> QueryElementNameDefaultPropAtts = new List<Attribute>();
QueryElementNameDefaultProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementNameDefault", m_parentResolver, m_factory, false);
QueryElementNameDefaultProp.Attributes = QueryElementNameDefaultPropAtts.ToArray();

properties.Add(QueryElementNameDefaultProp);

PropDefinition QueryElementDscDefaultProp = new PropDefinition("QueryElementDscDefault", "System.String");
QueryElementDscDefaultProp.DisplayName = "QueryElementDscDefault";
QueryElementDscDefaultProp.Description = "QueryElementDscDefault";
QueryElementDscDefaultProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementDscDefaultProp.ShouldSerializeType = "true";
QueryElementDscDefaultProp.Category = @"\QueryElementPropertiesObject";
List<Attribute> QueryElementDscDefaultPropAtts = new List<Attribute>();
QueryElementDscDefaultProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementDscDefault", m_parentResolver, m_factory, false);
QueryElementDscDefaultProp.Attributes = QueryElementDscDefaultPropAtts.ToArray();

properties.Add(QueryElementDscDefaultProp);

// Both WasExecuted flags default to false and, like several other flags in the root group, leave
// ShouldSerializeType unset. Their keys are the only record of which flag is which, so they must
// keep their exact spelling in both places they appear.
PropDefinition QueryElementNameSetNameWasExecutedProp = new PropDefinition("QueryElementNameSetNameWasExecuted", "System.Boolean");
QueryElementNameSetNameWasExecutedProp.DisplayName = "QueryElementNameSetNameWasExecuted";
QueryElementNameSetNameWasExecutedProp.Description = "QueryElementNameSetNameWasExecuted";
QueryElementNameSetNameWasExecutedProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

QueryElementNameSetNameWasExecutedProp.Category = @"\QueryElementPropertiesObject";
QueryElementNameSetNameWasExecutedProp.DefaultValue = false;
List<Attribute> QueryElementNameSetNameWasExecutedPropAtts = new List<Attribute>();
QueryElementNameSetNameWasExecutedProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementNameSetNameWasExecuted", m_parentResolver, m_factory, false);
QueryElementNameSetNameWasExecutedProp.Attributes = QueryElementNameSetNameWasExecutedPropAtts.ToArray();

properties.Add(QueryElementNameSetNameWasExecutedProp);

PropDefinition QueryElementDscSetDscWasExecutedProp = new PropDefinition("QueryElementDscSetDscWasExecuted", "System.Boolean");
QueryElementDscSetDscWasExecutedProp.DisplayName = "QueryElementDscSetDscWasExecuted";
QueryElementDscSetDscWasExecutedProp.Description = "QueryElementDscSetDscWasExecuted";
QueryElementDscSetDscWasExecutedProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

QueryElementDscSetDscWasExecutedProp.Category = @"\QueryElementPropertiesObject";
QueryElementDscSetDscWasExecutedProp.DefaultValue = false;
List<Attribute> QueryElementDscSetDscWasExecutedPropAtts = new List<Attribute>();
QueryElementDscSetDscWasExecutedProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementDscSetDscWasExecuted", m_parentResolver, m_factory, false);
QueryElementDscSetDscWasExecutedProp.Attributes = QueryElementDscSetDscWasExecutedPropAtts.ToArray();

properties.Add(QueryElementDscSetDscWasExecutedProp);

// Another Boolean that defaults to false and leaves ShouldSerializeType unset. Its display name
// and description simply repeat the key.
PropDefinition QueryElementIsNodeChildOfFiltersNodeProp = new PropDefinition("QueryElementIsNodeChildOfFiltersNode", "System.Boolean");
QueryElementIsNodeChildOfFiltersNodeProp.DisplayName = "QueryElementIsNodeChildOfFiltersNode";
QueryElementIsNodeChildOfFiltersNodeProp.Description = "QueryElementIsNodeChildOfFiltersNode";
QueryElementIsNodeChildOfFiltersNodeProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

QueryElementIsNodeChildOfFiltersNodeProp.Category = @"\QueryElementPropertiesObject";
QueryElementIsNodeChildOfFiltersNodeProp.DefaultValue = false;

List<Attribute> QueryElementIsNodeChildOfFiltersNodePropAtts = new List<Attribute>();
QueryElementIsNodeChildOfFiltersNodeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementIsNodeChildOfFiltersNode", m_parentResolver, m_factory, false);
QueryElementIsNodeChildOfFiltersNodeProp.Attributes = QueryElementIsNodeChildOfFiltersNodePropAtts.ToArray();

properties.Add(QueryElementIsNodeChildOfFiltersNodeProp);

// Unlike the flags just above it, this Boolean sets ShouldSerializeType to true, and it defaults
// to false.
PropDefinition QueryElementAggregatedByIsDefinedByProp = new PropDefinition("QueryElementAggregatedByIsDefinedBy", "System.Boolean");
QueryElementAggregatedByIsDefinedByProp.DisplayName = "QueryElementAggregatedByIsDefinedBy";
QueryElementAggregatedByIsDefinedByProp.Description = "QueryElementAggregatedByIsDefinedBy";
QueryElementAggregatedByIsDefinedByProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementAggregatedByIsDefinedByProp.ShouldSerializeType = "true";
QueryElementAggregatedByIsDefinedByProp.Category = @"\QueryElementPropertiesObject";
QueryElementAggregatedByIsDefinedByProp.DefaultValue = false;
List<Attribute> QueryElementAggregatedByIsDefinedByPropAtts = new List<Attribute>();
QueryElementAggregatedByIsDefinedByProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementAggregatedByIsDefinedBy", m_parentResolver, m_factory, false);
QueryElementAggregatedByIsDefinedByProp.Attributes = QueryElementAggregatedByIsDefinedByPropAtts.ToArray();

properties.Add(QueryElementAggregatedByIsDefinedByProp);

// Stored as QueryElementPercentage and shown as Percentage. It is a Boolean that defaults to
// false; the name does not make it a numeric field.
PropDefinition QueryElementPercentageProp = new PropDefinition("QueryElementPercentage", "System.Boolean");
QueryElementPercentageProp.DisplayName = "Percentage";
QueryElementPercentageProp.Description = "Percentage";
QueryElementPercentageProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementPercentageProp.ShouldSerializeType = "true";
QueryElementPercentageProp.Category = @"\QueryElementPropertiesObject";
QueryElementPercentageProp.DefaultValue = false;
List<Attribute> QueryElementPercentagePropAtts = new List<Attribute>();
QueryElementPercentageProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementPercentage", m_parentResolver, m_factory, false);
QueryElementPercentageProp.Attributes = QueryElementPercentagePropAtts.ToArray();

properties.Add(QueryElementPercentageProp);

// Typed as plain text with StringConverter and no default; it is shown as Calculation group.
PropDefinition QueryElementCalculationGroupProp = new PropDefinition("QueryElementCalculationGroup", "System.String");
QueryElementCalculationGroupProp.DisplayName = "Calculation group";
QueryElementCalculationGroupProp.Description = "Calculation group";
QueryElementCalculationGroupProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementCalculationGroupProp.ShouldSerializeType = "true";
QueryElementCalculationGroupProp.Category = @"\QueryElementPropertiesObject";
List<Attribute> QueryElementCalculationGroupPropAtts = new List<Attribute>();
QueryElementCalculationGroupProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementCalculationGroup", m_parentResolver, m_factory, false);
QueryElementCalculationGroupProp.Attributes = QueryElementCalculationGroupPropAtts.ToArray();

properties.Add(QueryElementCalculationGroupProp);

// A Boolean that defaults to false, with ShouldSerializeType unset. It is separate from
// IsNodeChildOfFiltersNode and from the FilterType string, and the loader does not link the three.
PropDefinition QueryElementIsFilterProp = new PropDefinition("QueryElementIsFilter", "System.Boolean");
QueryElementIsFilterProp.DisplayName = "QueryElementIsFilter";
QueryElementIsFilterProp.Description = "QueryElementIsFilter";
QueryElementIsFilterProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

QueryElementIsFilterProp.Category = @"\QueryElementPropertiesObject";
QueryElementIsFilterProp.DefaultValue = false;

List<Attribute> QueryElementIsFilterPropAtts = new List<Attribute>();
QueryElementIsFilterProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementIsFilter", m_parentResolver, m_factory, false);
QueryElementIsFilterProp.Attributes = QueryElementIsFilterPropAtts.ToArray();

properties.Add(QueryElementIsFilterProp);

// Order offers fixed choices through the standard values converter and starts as Ascending. The
// similarly named OrderType in the Format group is a separate property with default None.
PropDefinition QueryElementOrderProp = new PropDefinition("QueryElementOrder", "System.String");
QueryElementOrderProp.DisplayName = "Order";
QueryElementOrderProp.Description = "Order";
QueryElementOrderProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementOrderProp.ShouldSerializeType = "true";
QueryElementOrderProp.Category = @"\QueryElementPropertiesObject";
QueryElementOrderProp.DefaultValue = "Ascending";
List<Attribute> QueryElementOrderPropAtts = new List<Attribute>();
QueryElementOrderProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementOrder", m_parentResolver, m_factory, false);
QueryElementOrderProp.Attributes = QueryElementOrderPropAtts.ToArray();

properties.Add(QueryElementOrderProp);

// A Boolean that defaults to false and leaves ShouldSerializeType unset, in the root category.
PropDefinition QueryElementIsOnlyAppearanceNodeProp = new PropDefinition("QueryElementIsOnlyAppearanceNode", "System.Boolean");
QueryElementIsOnlyAppearanceNodeProp.DisplayName = "QueryElementIsOnlyAppearanceNode";
QueryElementIsOnlyAppearanceNodeProp.Description = "QueryElementIsOnlyAppearanceNode";
QueryElementIsOnlyAppearanceNodeProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

QueryElementIsOnlyAppearanceNodeProp.Category = @"\QueryElementPropertiesObject";
QueryElementIsOnlyAppearanceNodeProp.DefaultValue = false;

List<Attribute> QueryElementIsOnlyAppearanceNodePropAtts = new List<Attribute>();
QueryElementIsOnlyAppearanceNodeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementIsOnlyAppearanceNode", m_parentResolver, m_factory, false);
QueryElementIsOnlyAppearanceNodeProp.Attributes = QueryElementIsOnlyAppearanceNodePropAtts.ToArray();

properties.Add(QueryElementIsOnlyAppearanceNodeProp);

// DataType uses StringConverter rather than the standard values converter, yet it carries the
// default Character. No list of choices is attached to it here, and ShouldSerializeType is left
// unset.
PropDefinition QueryElementDataTypeProp = new PropDefinition("QueryElementDataType", "System.String");
QueryElementDataTypeProp.DisplayName = "QueryElementDataType";
QueryElementDataTypeProp.Description = "QueryElementDataType";
QueryElementDataTypeProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

QueryElementDataTypeProp.Category = @"\QueryElementPropertiesObject";
QueryElementDataTypeProp.DefaultValue = "Character";

List<Attribute> QueryElementDataTypePropAtts = new List<Attribute>();
QueryElementDataTypeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementDataType", m_parentResolver, m_factory, false);
QueryElementDataTypeProp.Attributes = QueryElementDataTypePropAtts.ToArray();

properties.Add(QueryElementDataTypeProp);

// Stored as QueryElementValues but shown as ShowAllValues. This Boolean is distinct from the
// string property QueryElementFormatFilterType, whose default text is also ShowAllValues. The same
// words therefore appear as a display name on one property and as a default value on another.
PropDefinition QueryElementValuesProp = new PropDefinition("QueryElementValues", "System.Boolean");
QueryElementValuesProp.DisplayName = "ShowAllValues";
QueryElementValuesProp.Description = "ShowAllValues";
QueryElementValuesProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementValuesProp.ShouldSerializeType = "true";
QueryElementValuesProp.Category = @"\QueryElementPropertiesObject";
QueryElementValuesProp.DefaultValue = false;
List<Attribute> QueryElementValuesPropAtts = new List<Attribute>();
QueryElementValuesProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementValues", m_parentResolver, m_factory, false);
QueryElementValuesProp.Attributes = QueryElementValuesPropAtts.ToArray();

properties.Add(QueryElementValuesProp);

// The last root-category property. It is a Boolean shown as ShowDomainDescriptions that defaults
// to true.
PropDefinition QueryElementShowDomainDescriptionsProp = new PropDefinition("QueryElementShowDomainDescriptions", "System.Boolean");
QueryElementShowDomainDescriptionsProp.DisplayName = "ShowDomainDescriptions";
QueryElementShowDomainDescriptionsProp.Description = "ShowDomainDescriptions";
QueryElementShowDomainDescriptionsProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementShowDomainDescriptionsProp.ShouldSerializeType = "true";
QueryElementShowDomainDescriptionsProp.Category = @"\QueryElementPropertiesObject";
QueryElementShowDomainDescriptionsProp.DefaultValue = true;
List<Attribute> QueryElementShowDomainDescriptionsPropAtts = new List<Attribute>();
QueryElementShowDomainDescriptionsProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementShowDomainDescriptions", m_parentResolver, m_factory, false);
QueryElementShowDomainDescriptionsProp.Attributes = QueryElementShowDomainDescriptionsPropAtts.ToArray();

properties.Add(QueryElementShowDomainDescriptionsProp);

// This is the first entry of the Format subgroup: from here to ExpandedValues, thirteen properties
// use the category path ending in \Format. AxisType is a fixed-choice string that defaults to Row.
PropDefinition QueryElementAxisTypeProp = new PropDefinition("QueryElementAxisType", "System.String");
QueryElementAxisTypeProp.DisplayName = "Axis";
QueryElementAxisTypeProp.Description = "Axis";
QueryElementAxisTypeProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementAxisTypeProp.ShouldSerializeType = "true";
QueryElementAxisTypeProp.Category = @"\QueryElementPropertiesObject\Format";
QueryElementAxisTypeProp.DefaultValue = "Row";
List<Attribute> QueryElementAxisTypePropAtts = new List<Attribute>();
QueryElementAxisTypeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementAxisType", m_parentResolver, m_factory, false);
QueryElementAxisTypeProp.Attributes = QueryElementAxisTypePropAtts.ToArray();

properties.Add(QueryElementAxisTypeProp);

// Shown as Can drag to pages. It is one of the two Booleans outside the root flags that default to
// true.
PropDefinition QueryElementFormatCanDragToPagesProp = new PropDefinition("QueryElementFormatCanDragToPages", "System.Boolean");
QueryElementFormatCanDragToPagesProp.DisplayName = "Can drag to pages";
QueryElementFormatCanDragToPagesProp.Description = "Can drag to pages";
QueryElementFormatCanDragToPagesProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementFormatCanDragToPagesProp.ShouldSerializeType = "true";
QueryElementFormatCanDragToPagesProp.Category = @"\QueryElementPropertiesObject\Format";
QueryElementFormatCanDragToPagesProp.DefaultValue = true;
List<Attribute> QueryElementFormatCanDragToPagesPropAtts = new List<Attribute>();
QueryElementFormatCanDragToPagesProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFormatCanDragToPages", m_parentResolver, m_factory, false);
QueryElementFormatCanDragToPagesProp.Attributes = QueryElementFormatCanDragToPagesPropAtts.ToArray();

properties.Add(QueryElementFormatCanDragToPagesProp);

// OrderType and OrderTypeValues are paired by name and both sit in Format. This one is a
// fixed-choice string that defaults to None, while the next is a collection. Neither is linked to
// the root-level Order property.
PropDefinition QueryElementOrderTypeProp = new PropDefinition("QueryElementOrderType", "System.String");
QueryElementOrderTypeProp.DisplayName = "OrderType";
QueryElementOrderTypeProp.Description = "OrderType";
QueryElementOrderTypeProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementOrderTypeProp.ShouldSerializeType = "true";
QueryElementOrderTypeProp.Category = @"\QueryElementPropertiesObject\Format";
QueryElementOrderTypeProp.DefaultValue = "None";
List<Attribute> QueryElementOrderTypePropAtts = new List<Attribute>();
QueryElementOrderTypeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementOrderType", m_parentResolver, m_factory, false);
QueryElementOrderTypeProp.Attributes = QueryElementOrderTypePropAtts.ToArray();

properties.Add(QueryElementOrderTypeProp);

// This collection type, named by a partly qualified string, also backs FormatShowedValues and
// ExpandedValues. All three set ConverterTypeName to an empty string and set no DefaultValue.
PropDefinition QueryElementOrderTypeValuesProp = new PropDefinition("QueryElementOrderTypeValues", "Jalnora.GXplorer.Common.CustomTypes.GenericJSONCollection, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa");
QueryElementOrderTypeValuesProp.DisplayName = "Custom order";
QueryElementOrderTypeValuesProp.Description = "Custom order";
QueryElementOrderTypeValuesProp.ConverterTypeName = "";
QueryElementOrderTypeValuesProp.ShouldSerializeType = "true";
QueryElementOrderTypeValuesProp.Category = @"\QueryElementPropertiesObject\Format";
List<Attribute> QueryElementOrderTypeValuesPropAtts = new List<Attribute>();
QueryElementOrderTypeValuesProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementOrderTypeValues", m_parentResolver, m_factory, false);
QueryElementOrderTypeValuesProp.Attributes = QueryElementOrderTypeValuesPropAtts.ToArray();

properties.Add(QueryElementOrderTypeValuesProp);

// Stored as QueryElementFormatFilterType and shown as Filter. It is not the root-level
// QueryElementFilterType, which has its own choices and the default id_None. Both keys contain
// FilterType, so a search by substring would match both.
PropDefinition QueryElementFormatFilterTypeProp = new PropDefinition("QueryElementFormatFilterType", "System.String");
QueryElementFormatFilterTypeProp.DisplayName = "Filter";
QueryElementFormatFilterTypeProp.Description = "Filter";
QueryElementFormatFilterTypeProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementFormatFilterTypeProp.ShouldSerializeType = "true";
QueryElementFormatFilterTypeProp.Category = @"\QueryElementPropertiesObject\Format";
QueryElementFormatFilterTypeProp.DefaultValue = "ShowAllValues";
List<Attribute> QueryElementFormatFilterTypePropAtts = new List<Attribute>();
QueryElementFormatFilterTypeProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFormatFilterType", m_parentResolver, m_factory, false);
QueryElementFormatFilterTypeProp.Attributes = QueryElementFormatFilterTypePropAtts.ToArray();

properties.Add(QueryElementFormatFilterTypeProp);

PropDefinition QueryElementFormatShowedValuesProp = new PropDefinition("QueryElementFormatShowedValues", "Jalnora.GXplorer.Common.CustomTypes.GenericJSONCollection, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa");
QueryElementFormatShowedValuesProp.DisplayName = "Showed values";
QueryElementFormatShowedValuesProp.Description = "Showed values";
QueryElementFormatShowedValuesProp.ConverterTypeName = "";
QueryElementFormatShowedValuesProp.ShouldSerializeType = "true";
QueryElementFormatShowedValuesProp.Category = @"\QueryElementPropertiesObject\Format";
List<Attribute> QueryElementFormatShowedValuesPropAtts = new List<Attribute>();
QueryElementFormatShowedValuesProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFormatShowedValues", m_parentResolver, m_factory, false);
QueryElementFormatShowedValuesProp.Attributes = QueryElementFormatShowedValuesPropAtts.ToArray();

properties.Add(QueryElementFormatShowedValuesProp);

// Subtotals is a fixed-choice string, so its default is the text Yes and not a Boolean true.
// Comparisons against it are between strings.
PropDefinition QueryElementFormatSubtotalsProp = new PropDefinition("QueryElementFormatSubtotals", "System.String");
QueryElementFormatSubtotalsProp.DisplayName = "Subtotals";
QueryElementFormatSubtotalsProp.Description = "Subtotals";
QueryElementFormatSubtotalsProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementFormatSubtotalsProp.ShouldSerializeType = "true";
QueryElementFormatSubtotalsProp.Category = @"\QueryElementPropertiesObject\Format";
QueryElementFormatSubtotalsProp.DefaultValue = "Yes";
List<Attribute> QueryElementFormatSubtotalsPropAtts = new List<Attribute>();
QueryElementFormatSubtotalsProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFormatSubtotals", m_parentResolver, m_factory, false);
QueryElementFormatSubtotalsProp.Attributes = QueryElementFormatSubtotalsPropAtts.ToArray();

properties.Add(QueryElementFormatSubtotalsProp);

// Style is free text with StringConverter and no default. The two styles collections that follow
// are separate properties and are not derived from it.
PropDefinition QueryElementFormatStyleProp = new PropDefinition("QueryElementFormatStyle", "System.String");
QueryElementFormatStyleProp.DisplayName = "Style";
QueryElementFormatStyleProp.Description = "Style";
QueryElementFormatStyleProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementFormatStyleProp.ShouldSerializeType = "true";
QueryElementFormatStyleProp.Category = @"\QueryElementPropertiesObject\Format";
List<Attribute> QueryElementFormatStylePropAtts = new List<Attribute>();
QueryElementFormatStyleProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFormatStyle", m_parentResolver, m_factory, false);
QueryElementFormatStyleProp.Attributes = QueryElementFormatStylePropAtts.ToArray();

properties.Add(QueryElementFormatStyleProp);

// ValuesStyles and ConditionalStyles share one styles collection type but are two independent
// properties, each with its own key and resolvers.
PropDefinition QueryElementFormatValuesStylesProp = new PropDefinition("QueryElementFormatValuesStyles", "Jalnora.GXplorer.Common.CustomTypes.StylesCollection, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa");
QueryElementFormatValuesStylesProp.DisplayName = "Values styles";
QueryElementFormatValuesStylesProp.Description = "Values styles";
QueryElementFormatValuesStylesProp.ConverterTypeName = "";
QueryElementFormatValuesStylesProp.ShouldSerializeType = "true";
QueryElementFormatValuesStylesProp.Category = @"\QueryElementPropertiesObject\Format";
List<Attribute> QueryElementFormatValuesStylesPropAtts = new List<Attribute>();
QueryElementFormatValuesStylesProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFormatValuesStyles", m_parentResolver, m_factory, false);
QueryElementFormatValuesStylesProp.Attributes = QueryElementFormatValuesStylesPropAtts.ToArray();

properties.Add(QueryElementFormatValuesStylesProp);

PropDefinition QueryElementFormatConditionalStylesProp = new PropDefinition("QueryElementFormatConditionalStyles", "Jalnora.GXplorer.Common.CustomTypes.StylesCollection, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa");
QueryElementFormatConditionalStylesProp.DisplayName = "Conditional styles";
QueryElementFormatConditionalStylesProp.Description = "Conditional styles";
QueryElementFormatConditionalStylesProp.ConverterTypeName = "";
QueryElementFormatConditionalStylesProp.ShouldSerializeType = "true";
QueryElementFormatConditionalStylesProp.Category = @"\QueryElementPropertiesObject\Format";
List<Attribute> QueryElementFormatConditionalStylesPropAtts = new List<Attribute>();
QueryElementFormatConditionalStylesProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFormatConditionalStyles", m_parentResolver, m_factory, false);
QueryElementFormatConditionalStylesProp.Attributes = QueryElementFormatConditionalStylesPropAtts.ToArray();

properties.Add(QueryElementFormatConditionalStylesProp);

// Picture is a free-text string in Format whose DefaultValue is assigned explicitly, unlike Style
// just above, which gets none.
PropDefinition QueryElementPictureProp = new PropDefinition("QueryElementPicture", "System.String");
QueryElementPictureProp.DisplayName = "Picture";
QueryElementPictureProp.Description = "Picture";
QueryElementPictureProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementPictureProp.ShouldSerializeType = "true";
QueryElementPictureProp.Category = @"\QueryElementPropertiesObject\Format";
QueryElementPictureProp.DefaultValue = "";
List<Attribute> QueryElementPicturePropAtts = new List<Attribute>();
QueryElementPictureProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementPicture", m_parentResolver, m_factory, false);
QueryElementPictureProp.Attributes = QueryElementPicturePropAtts.ToArray();

properties.Add(QueryElementPictureProp);

// A fixed-choice string that defaults to ExpandAllValues. Its companion, ExpandedValues, is the
// collection registered right after it.
PropDefinition QueryElementExpandCollapseProp = new PropDefinition("QueryElementExpandCollapse", "System.String");
QueryElementExpandCollapseProp.DisplayName = "Expand/collapse";
QueryElementExpandCollapseProp.Description = "Expand/collapse";
QueryElementExpandCollapseProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementExpandCollapseProp.ShouldSerializeType = "true";
QueryElementExpandCollapseProp.Category = @"\QueryElementPropertiesObject\Format";
QueryElementExpandCollapseProp.DefaultValue = "ExpandAllValues";
List<Attribute> QueryElementExpandCollapsePropAtts = new List<Attribute>();
QueryElementExpandCollapseProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementExpandCollapse", m_parentResolver, m_factory, false);
QueryElementExpandCollapseProp.Attributes = QueryElementExpandCollapsePropAtts.ToArray();

properties.Add(QueryElementExpandCollapseProp);

// Typed as the same JSON-named collection as OrderTypeValues and FormatShowedValues. It is the
// last property in Format.
PropDefinition QueryElementExpandedValuesProp = new PropDefinition("QueryElementExpandedValues", "Jalnora.GXplorer.Common.CustomTypes.GenericJSONCollection, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa");
QueryElementExpandedValuesProp.DisplayName = "Expanded values";
QueryElementExpandedValuesProp.Description = "Expanded values";
QueryElementExpandedValuesProp.ConverterTypeName = "";
QueryElementExpandedValuesProp.ShouldSerializeType = "true";
QueryElementExpandedValuesProp.Category = @"\QueryElementPropertiesObject\Format";
List<Attribute> QueryElementExpandedValuesPropAtts = new List<Attribute>();
QueryElementExpandedValuesProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementExpandedValues", m_parentResolver, m_factory, false);
QueryElementExpandedValuesProp.Attributes = QueryElementExpandedValuesPropAtts.ToArray();

properties.Add(QueryElementExpandedValuesProp);

// This starts the Appearance subgroup. Its six properties are the only ones here with
// ShouldSerializeType set to false. The Font type string is fully qualified, but ConverterTypeName
// is left as an empty string.
PropDefinition QueryElementFontProp = new PropDefinition("QueryElementFont", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
QueryElementFontProp.DisplayName = "Font";
QueryElementFontProp.Description = "Font";
QueryElementFontProp.ConverterTypeName = "";
QueryElementFontProp.ShouldSerializeType = "false";
QueryElementFontProp.Category = @"\QueryElementPropertiesObject\Appearance";
List<Attribute> QueryElementFontPropAtts = new List<Attribute>();
QueryElementFontProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementFont", m_parentResolver, m_factory, false);
QueryElementFontProp.Attributes = QueryElementFontPropAtts.ToArray();

properties.Add(QueryElementFontProp);

// Colors use ColorConverter and set no DefaultValue. ForeColor, BackColor and BorderColor all
// follow this same pattern.
PropDefinition QueryElementForeColorProp = new PropDefinition("QueryElementForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
QueryElementForeColorProp.DisplayName = "ForeColor";
QueryElementForeColorProp.Description = "ForeColor";
QueryElementForeColorProp.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
QueryElementForeColorProp.ShouldSerializeType = "false";
QueryElementForeColorProp.Category = @"\QueryElementPropertiesObject\Appearance";
List<Attribute> QueryElementForeColorPropAtts = new List<Attribute>();
QueryElementForeColorProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementForeColor", m_parentResolver, m_factory, false);
QueryElementForeColorProp.Attributes = QueryElementForeColorPropAtts.ToArray();

properties.Add(QueryElementForeColorProp);

PropDefinition QueryElementBackColorProp = new PropDefinition("QueryElementBackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
QueryElementBackColorProp.DisplayName = "BackColor";
QueryElementBackColorProp.Description = "BackColor";
QueryElementBackColorProp.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
QueryElementBackColorProp.ShouldSerializeType = "false";
QueryElementBackColorProp.Category = @"\QueryElementPropertiesObject\Appearance";
List<Attribute> QueryElementBackColorPropAtts = new List<Attribute>();
QueryElementBackColorProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementBackColor", m_parentResolver, m_factory, false);
QueryElementBackColorProp.Attributes = QueryElementBackColorPropAtts.ToArray();

properties.Add(QueryElementBackColorProp);

// BorderWidth is declared as System.String, so its default is the text 1 and not the integer 1.
// Putting an int into DefaultValue here would not match the declared type.
PropDefinition QueryElementBorderWidthProp = new PropDefinition("QueryElementBorderWidth", "System.String");
QueryElementBorderWidthProp.DisplayName = "BorderWidth";
QueryElementBorderWidthProp.Description = "BorderWidth";
QueryElementBorderWidthProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementBorderWidthProp.ShouldSerializeType = "false";
QueryElementBorderWidthProp.Category = @"\QueryElementPropertiesObject\Appearance";
QueryElementBorderWidthProp.DefaultValue = "1";
List<Attribute> QueryElementBorderWidthPropAtts = new List<Attribute>();
QueryElementBorderWidthProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementBorderWidth", m_parentResolver, m_factory, false);
QueryElementBorderWidthProp.Attributes = QueryElementBorderWidthPropAtts.ToArray();

properties.Add(QueryElementBorderWidthProp);

PropDefinition QueryElementBorderColorProp = new PropDefinition("QueryElementBorderColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
QueryElementBorderColorProp.DisplayName = "BorderColor";
QueryElementBorderColorProp.Description = "BorderColor";
QueryElementBorderColorProp.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
QueryElementBorderColorProp.ShouldSerializeType = "false";
QueryElementBorderColorProp.Category = @"\QueryElementPropertiesObject\Appearance";
List<Attribute> QueryElementBorderColorPropAtts = new List<Attribute>();
QueryElementBorderColorProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementBorderColor", m_parentResolver, m_factory, false);
QueryElementBorderColorProp.Attributes = QueryElementBorderColorPropAtts.ToArray();

properties.Add(QueryElementBorderColorProp);

// BorderStyle is a fixed-choice string whose default has to be copied exactly as written, because
// it is stored as a plain string. It closes the Appearance subgroup.
PropDefinition QueryElementBorderStyleProp = new PropDefinition("QueryElementBorderStyle", "System.String");
QueryElementBorderStyleProp.DisplayName = "BorderStyle";
QueryElementBorderStyleProp.Description = "BorderStyle";
QueryElementBorderStyleProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementBorderStyleProp.ShouldSerializeType = "false";
QueryElementBorderStyleProp.Category = @"\QueryElementPropertiesObject\Appearance";
QueryElementBorderStyleProp.DefaultValue = "id_boderNone";
List<Attribute> QueryElementBorderStylePropAtts = new List<Attribute>();
QueryElementBorderStyleProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementBorderStyle", m_parentResolver, m_factory, false);
QueryElementBorderStyleProp.Attributes = QueryElementBorderStylePropAtts.ToArray();

properties.Add(QueryElementBorderStyleProp);

// This starts the Ranking subgroup. RankingCount is the only key without the QueryElement prefix,
// so lookups must use RankingCount exactly. It is a string with StringConverter and the
// description Quantity, so a count such as 10 is held as the text 10.
PropDefinition RankingCountProp = new PropDefinition("RankingCount", "System.String");
RankingCountProp.DisplayName = "RankingCount";
RankingCountProp.Description = "Quantity";
RankingCountProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
RankingCountProp.ShouldSerializeType = "true";
RankingCountProp.Category = @"\QueryElementPropertiesObject\Ranking";
List<Attribute> RankingCountPropAtts = new List<Attribute>();
RankingCountProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "RankingCount", m_parentResolver, m_factory, false);
RankingCountProp.Attributes = RankingCountPropAtts.ToArray();

properties.Add(RankingCountProp);

// The display name is RankingOrder but the description reads Range. It is a fixed-choice string
// that defaults to id_Top.
PropDefinition QueryElementRankingOrderProp = new PropDefinition("QueryElementRankingOrder", "System.String");
QueryElementRankingOrderProp.DisplayName = "RankingOrder";
QueryElementRankingOrderProp.Description = "Range";
QueryElementRankingOrderProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
QueryElementRankingOrderProp.ShouldSerializeType = "true";
QueryElementRankingOrderProp.Category = @"\QueryElementPropertiesObject\Ranking";
QueryElementRankingOrderProp.DefaultValue = "id_Top";
List<Attribute> QueryElementRankingOrderPropAtts = new List<Attribute>();
QueryElementRankingOrderProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementRankingOrder", m_parentResolver, m_factory, false);
QueryElementRankingOrderProp.Attributes = QueryElementRankingOrderPropAtts.ToArray();

properties.Add(QueryElementRankingOrderProp);

// This starts the Grouping subgroup: five Boolean switches, each followed by a string title, for
// year, semester, quarter, month and day of week, and then HideValue. Every switch defaults to
// false and every title defaults to its own label text. For example, GroupByMonth starts false and
// GroupByMonthTitle starts as Month.
PropDefinition QueryElementGroupByYearProp = new PropDefinition("QueryElementGroupByYear", "System.Boolean");
QueryElementGroupByYearProp.DisplayName = "Group by year";
QueryElementGroupByYearProp.Description = "Group by year";
QueryElementGroupByYearProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupByYearProp.ShouldSerializeType = "true";
QueryElementGroupByYearProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupByYearProp.DefaultValue = false;
List<Attribute> QueryElementGroupByYearPropAtts = new List<Attribute>();
QueryElementGroupByYearProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupByYear", m_parentResolver, m_factory, false);
QueryElementGroupByYearProp.Attributes = QueryElementGroupByYearPropAtts.ToArray();

properties.Add(QueryElementGroupByYearProp);

// The title default Year is plain text and is independent of the GroupByYear switch. This loader
// does not clear or change it when the switch is off.
PropDefinition QueryElementGroupByYearTitleProp = new PropDefinition("QueryElementGroupByYearTitle", "System.String");
QueryElementGroupByYearTitleProp.DisplayName = "Year title";
QueryElementGroupByYearTitleProp.Description = "Year title";
QueryElementGroupByYearTitleProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupByYearTitleProp.ShouldSerializeType = "true";
QueryElementGroupByYearTitleProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupByYearTitleProp.DefaultValue = "Year";
List<Attribute> QueryElementGroupByYearTitlePropAtts = new List<Attribute>();
QueryElementGroupByYearTitleProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupByYearTitle", m_parentResolver, m_factory, false);
QueryElementGroupByYearTitleProp.Attributes = QueryElementGroupByYearTitlePropAtts.ToArray();

properties.Add(QueryElementGroupByYearTitleProp);

// This follows the same switch pattern as GroupByYear: a Boolean defaulting to false, with
// ShouldSerializeType true.
PropDefinition QueryElementGroupBySemesterProp = new PropDefinition("QueryElementGroupBySemester", "System.Boolean");
QueryElementGroupBySemesterProp.DisplayName = "Group by semester";
QueryElementGroupBySemesterProp.Description = "Group by semester";
QueryElementGroupBySemesterProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupBySemesterProp.ShouldSerializeType = "true";
QueryElementGroupBySemesterProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupBySemesterProp.DefaultValue = false;
List<Attribute> QueryElementGroupBySemesterPropAtts = new List<Attribute>();
QueryElementGroupBySemesterProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupBySemester", m_parentResolver, m_factory, false);
QueryElementGroupBySemesterProp.Attributes = QueryElementGroupBySemesterPropAtts.ToArray();

properties.Add(QueryElementGroupBySemesterProp);

// The default text Semester is the label the title starts with. It is stored as a string, so
// editing it here changes only the initial title.
PropDefinition QueryElementGroupBySemesterTitleProp = new PropDefinition("QueryElementGroupBySemesterTitle", "System.String");
QueryElementGroupBySemesterTitleProp.DisplayName = "Semester title";
QueryElementGroupBySemesterTitleProp.Description = "Semester title";
QueryElementGroupBySemesterTitleProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupBySemesterTitleProp.ShouldSerializeType = "true";
QueryElementGroupBySemesterTitleProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupBySemesterTitleProp.DefaultValue = "Semester";
List<Attribute> QueryElementGroupBySemesterTitlePropAtts = new List<Attribute>();
QueryElementGroupBySemesterTitleProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupBySemesterTitle", m_parentResolver, m_factory, false);
QueryElementGroupBySemesterTitleProp.Attributes = QueryElementGroupBySemesterTitlePropAtts.ToArray();

properties.Add(QueryElementGroupBySemesterTitleProp);

// The quarter switch defaults to false, just like the year and semester switches before it.
PropDefinition QueryElementGroupByQuarterProp = new PropDefinition("QueryElementGroupByQuarter", "System.Boolean");
QueryElementGroupByQuarterProp.DisplayName = "Group by quarter";
QueryElementGroupByQuarterProp.Description = "Group by quarter";
QueryElementGroupByQuarterProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupByQuarterProp.ShouldSerializeType = "true";
QueryElementGroupByQuarterProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupByQuarterProp.DefaultValue = false;
List<Attribute> QueryElementGroupByQuarterPropAtts = new List<Attribute>();
QueryElementGroupByQuarterProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupByQuarter", m_parentResolver, m_factory, false);
QueryElementGroupByQuarterProp.Attributes = QueryElementGroupByQuarterPropAtts.ToArray();

properties.Add(QueryElementGroupByQuarterProp);

// The quarter title starts as Quarter; like every title in this subgroup, it has StringConverter
// and ShouldSerializeType true.
PropDefinition QueryElementGroupByQuarterTitleProp = new PropDefinition("QueryElementGroupByQuarterTitle", "System.String");
QueryElementGroupByQuarterTitleProp.DisplayName = "Quarter title";
QueryElementGroupByQuarterTitleProp.Description = "Quarter title";
QueryElementGroupByQuarterTitleProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupByQuarterTitleProp.ShouldSerializeType = "true";
QueryElementGroupByQuarterTitleProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupByQuarterTitleProp.DefaultValue = "Quarter";
List<Attribute> QueryElementGroupByQuarterTitlePropAtts = new List<Attribute>();
QueryElementGroupByQuarterTitleProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupByQuarterTitle", m_parentResolver, m_factory, false);
QueryElementGroupByQuarterTitleProp.Attributes = QueryElementGroupByQuarterTitlePropAtts.ToArray();

properties.Add(QueryElementGroupByQuarterTitleProp);

// The month switch is a Boolean defaulting to false in the Grouping category.
PropDefinition QueryElementGroupByMonthProp = new PropDefinition("QueryElementGroupByMonth", "System.Boolean");
QueryElementGroupByMonthProp.DisplayName = "Group by month";
QueryElementGroupByMonthProp.Description = "Group by month";
QueryElementGroupByMonthProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupByMonthProp.ShouldSerializeType = "true";
QueryElementGroupByMonthProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupByMonthProp.DefaultValue = false;
List<Attribute> QueryElementGroupByMonthPropAtts = new List<Attribute>();
QueryElementGroupByMonthProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupByMonth", m_parentResolver, m_factory, false);
QueryElementGroupByMonthProp.Attributes = QueryElementGroupByMonthPropAtts.ToArray();

properties.Add(QueryElementGroupByMonthProp);

// The month title defaults to Month. The key ends in Title, which separates it from the switch
// registered just before it.
PropDefinition QueryElementGroupByMonthTitleProp = new PropDefinition("QueryElementGroupByMonthTitle", "System.String");
QueryElementGroupByMonthTitleProp.DisplayName = "Month title";
QueryElementGroupByMonthTitleProp.Description = "Month title";
QueryElementGroupByMonthTitleProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupByMonthTitleProp.ShouldSerializeType = "true";
QueryElementGroupByMonthTitleProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupByMonthTitleProp.DefaultValue = "Month";
List<Attribute> QueryElementGroupByMonthTitlePropAtts = new List<Attribute>();
QueryElementGroupByMonthTitleProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupByMonthTitle", m_parentResolver, m_factory, false);
QueryElementGroupByMonthTitleProp.Attributes = QueryElementGroupByMonthTitlePropAtts.ToArray();

properties.Add(QueryElementGroupByMonthTitleProp);

// The day-of-week switch defaults to false and is the fifth and last of the date-part switches.
PropDefinition QueryElementGroupByDayOfWeekProp = new PropDefinition("QueryElementGroupByDayOfWeek", "System.Boolean");
QueryElementGroupByDayOfWeekProp.DisplayName = "Group by day of week";
QueryElementGroupByDayOfWeekProp.Description = "Group by day of week";
QueryElementGroupByDayOfWeekProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupByDayOfWeekProp.ShouldSerializeType = "true";
QueryElementGroupByDayOfWeekProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupByDayOfWeekProp.DefaultValue = false;
List<Attribute> QueryElementGroupByDayOfWeekPropAtts = new List<Attribute>();
QueryElementGroupByDayOfWeekProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupByDayOfWeek", m_parentResolver, m_factory, false);
QueryElementGroupByDayOfWeekProp.Attributes = QueryElementGroupByDayOfWeekPropAtts.ToArray();

properties.Add(QueryElementGroupByDayOfWeekProp);

// This title default contains spaces (Day of week), unlike the one-word defaults above. It is
// stored as is, since the type is a plain string.
PropDefinition QueryElementGroupByDayOfWeekTitleProp = new PropDefinition("QueryElementGroupByDayOfWeekTitle", "System.String");
QueryElementGroupByDayOfWeekTitleProp.DisplayName = "Day of week title";
QueryElementGroupByDayOfWeekTitleProp.Description = "Day of week title";
QueryElementGroupByDayOfWeekTitleProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementGroupByDayOfWeekTitleProp.ShouldSerializeType = "true";
QueryElementGroupByDayOfWeekTitleProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementGroupByDayOfWeekTitleProp.DefaultValue = "Day of week";
List<Attribute> QueryElementGroupByDayOfWeekTitlePropAtts = new List<Attribute>();
QueryElementGroupByDayOfWeekTitleProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementGroupByDayOfWeekTitle", m_parentResolver, m_factory, false);
QueryElementGroupByDayOfWeekTitleProp.Attributes = QueryElementGroupByDayOfWeekTitlePropAtts.ToArray();

properties.Add(QueryElementGroupByDayOfWeekTitleProp);

// HideValue closes the Grouping subgroup and is the last definition added. A property added after
// it joins the collection at the end unless its block is placed earlier in Accept.
PropDefinition QueryElementHideValueProp = new PropDefinition("QueryElementHideValue", "System.Boolean");
QueryElementHideValueProp.DisplayName = "Hide value";
QueryElementHideValueProp.Description = "Hide value";
QueryElementHideValueProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
QueryElementHideValueProp.ShouldSerializeType = "true";
QueryElementHideValueProp.Category = @"\QueryElementPropertiesObject\Grouping";
QueryElementHideValueProp.DefaultValue = false;
List<Attribute> QueryElementHideValuePropAtts = new List<Attribute>();
QueryElementHideValueProp.Resolvers.SetResolvers("QueryElementPropertiesObject", "QueryElementHideValue", m_parentResolver, m_factory, false);
QueryElementHideValueProp.Attributes = QueryElementHideValuePropAtts.ToArray();

properties.Add(QueryElementHideValueProp);
        }

        #endregion
    }
}
