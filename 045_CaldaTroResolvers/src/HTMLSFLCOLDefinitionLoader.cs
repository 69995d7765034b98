/*
 * Fills a property-definition collection with the designer properties for the control kind keyed
 * "HTMLSFLCOL": column titles, fonts, colours, widths, value lists, suggestion settings and edit
 * flags. Accept is the only entry point. It first installs a context resolver from a shared
 * factory, then builds more than a hundred PropDefinition objects one after another and adds each
 * to the caller's collection. Every definition is wired through SetResolvers to the same two
 * static collaborators, the factory and the parent resolver, so all properties share their lookup
 * behaviour. The loader keeps no per-call state, and each call rebuilds every definition from
 * scratch.
 */
namespace CaldaTro.Resolvers
{
	using System;
	using System.Collections.Generic;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	/// <summary>
	/// Sealed, so the property set can only be changed by editing Accept itself. Apart from its two
	/// static collaborators it has no fields. One instance or many therefore behave the same, and
	/// Accept's only effect is on the collection it is handed.
	/// </summary>
	public sealed class HTMLSFLCOLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One factory instance shared by every loader instance and by every definition. It
		/// supplies the collection's context resolver and is passed to each SetResolvers call.
		/// Because it is static and created in the field initializer, it exists before the first
		/// Accept runs. Any state it keeps is seen by all properties of every collection this class
		/// has filled.
		/// </summary>
		private static IResolverFactory m_factory = new HTMLSFLCOLPropertyResolverFactory();
		/// <summary>
		/// Shared parent resolver handed to every SetResolvers call alongside the factory. Like the
		/// factory, it is created once for the type rather than per call, so replacing it changes
		/// the parent lookup for all properties at once. The field is not readonly, but nothing
		/// here assigns it after initialization.
		/// </summary>
		private static IParentResolver m_parentResolver = new ControlParentResolver();

		/// <summary>
		/// Populates the given collection in a fixed order: the context resolver first, then the
		/// definitions in the sequence written below. A null argument throws NullReferenceException
		/// at the first assignment, before anything is added. Nothing is cleared beforehand, so
		/// calling Accept twice on one collection offers every definition to Add a second time;
		/// what happens to a repeated name is up to the collection. Definitions are new objects on
		/// each call, so two collections filled by separate calls do not share PropDefinition
		/// instances.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, so the collection already carries the factory's
			// context resolver when it receives its first property. The factory is asked again on
			// every call. Whether it returns the same resolver object each time depends on the
			// factory, not on this loader.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Two working variables reused by every block below. Each block reassigns both before
			// touching them, so no value, flag or attribute leaks from one property into the next.
			// When adding a property, follow the same pattern: a new PropDefinition and a new
			// List, never reuse of the previous ones.
			PropDefinition definition;
			List<Attribute> attributes;

			// Every block follows one recipe. It constructs the definition from an internal key
			// and an assembly-qualified type name, and sets the display name, description,
			// converter type name and category. It optionally sets a default value, starts an
			// empty attribute list and adds flags. It then registers resolvers under HTMLSFLCOL
			// with the same key, copies the list into Attributes and calls Add. Type and converter
			// names are plain strings, so the compiler does not check them; a misspelt name only
			// shows up when something later resolves it. HelpKeyword is an Int32 with no default
			// value.
			definition = new PropDefinition("HelpKeyword", "System.Int32");
			definition.DisplayName = "HelpKeyword";
			definition.Description = "HelpKeyword";
			// Framework converter names carry a full assembly identity: name, version, culture and
			// public key token. Property types and converters are paired consistently in this
			// file: Int32 with Int32Converter, Boolean with BooleanConverter, String with
			// StringConverter and Color with ColorConverter. Keep that pairing when changing a
			// property's declared type, because the two strings are independent and nothing ties
			// them together at compile time.
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Category strings are backslash-separated paths; the doubled backslash in the C#
			// literal yields a single leading backslash in the text. Blocks are grouped by
			// category in a contiguous run: plain General first, then General\Control Info,
			// General\Behavior, General\Appearance with its Date/DateTime specific child, and
			// General\EditFlags last. Insert a new property inside the run for its category to
			// keep that grouping.
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			// The first two arguments are the control key and this definition's own key. The key
			// is repeated by hand in every block, so renaming a property means changing the
			// constructor argument and this argument together. The parent resolver and factory are
			// the shared statics, and the trailing argument is false in every registration in this
			// file.
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "HelpKeyword", m_parentResolver, m_factory, false);
			// Runs after the flags and resolvers are set. For HelpKeyword the list is still empty,
			// so Attributes becomes a zero-length array rather than null. Only DataProvider,
			// ColTitle and enabled put anything into their lists; every other block stores an
			// empty array here.
			definition.Attributes = attributes.ToArray();
			// Add is the final step of each block, so the collection receives a definition whose
			// metadata is already complete. The sequence of Add calls is also the insertion order
			// of properties into the collection.
			properties.Add(definition);
			// idIsSDControl and IsAbstractLayoutControl are Booleans with an explicit false
			// default, while HelpKeyword above and IsEnumerated below set none and leave
			// DefaultValue untouched.
			definition = new PropDefinition("idIsSDControl", "System.Boolean");
			definition.DisplayName = "IsSmartDeviceControl";
			definition.Description = "IsSmartDeviceControl";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			// Boolean defaults are assigned as bool literals, so DefaultValue holds a boxed
			// System.Boolean matching the declared type. Not every Boolean gets one: isAttribute,
			// IsUserControl and IsPassword, among others, never set DefaultValue.
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "idIsSDControl", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
			definition.DisplayName = "IsAbstractLayoutControl";
			definition.Description = "IsAbstractLayoutControl";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("IsEnumerated", "System.Boolean");
			definition.DisplayName = "BasedOnEnumerated";
			definition.Description = "BasedOnEnumerated";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			// Besides the DisplayName property, BasedOnEnumerated, this adds a DisplayName flag
			// carrying the spaced label Based on Enumerated. EmptyAsNull and enabled have the same
			// pairing of a property value and a flag with different spelling. Keep property and
			// flag in step when relabelling.
			definition.AddFlag("DisplayName", "Based on Enumerated");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "IsEnumerated", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// AttType and BaseAttType are parallel Int32 properties with identical setup apart
			// from their keys, and neither sets a default.
			definition = new PropDefinition("AttType", "System.Int32");
			definition.DisplayName = "AttType";
			definition.Description = "AttType";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AttType", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("BaseAttType", "System.Int32");
			definition.DisplayName = "BaseAttType";
			definition.Description = "BaseAttType";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "BaseAttType", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// This key is written in upper case with underscores, unlike most neighbours. It is
			// used verbatim as the constructor key, the SetResolvers key, the display name and the
			// description.
			definition = new PropDefinition("PROP_EXT_BASE_ATT_COLLECTION", "System.Boolean");
			definition.DisplayName = "PROP_EXT_BASE_ATT_COLLECTION";
			definition.Description = "PROP_EXT_BASE_ATT_COLLECTION";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "PROP_EXT_BASE_ATT_COLLECTION", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// AttName, ColEXTSdtCtrlName and AttDateFormat are plain strings with StringConverter,
			// no flags and no default; their display names repeat their keys unchanged.
			definition = new PropDefinition("AttName", "System.String");
			definition.DisplayName = "AttName";
			definition.Description = "AttName";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AttName", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColEXTSdtCtrlName", "System.String");
			definition.DisplayName = "ColEXTSdtCtrlName";
			definition.Description = "ColEXTSdtCtrlName";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColEXTSdtCtrlName", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("AttDateFormat", "System.String");
			definition.DisplayName = "AttDateFormat";
			definition.Description = "AttDateFormat";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AttDateFormat", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("GxObjClass", "System.Int32");
			definition.DisplayName = "GxObjClass";
			definition.Description = "GxObjClass";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			// GxObjClass defaults to -1, stored as a boxed Int32 to match its System.Int32 type.
			// It is the first definition here to carry the WebLayoutProperty flag, which later
			// recurs on most title, font, colour and appearance properties. That flag has an empty
			// value everywhere except on enabled, where it is Override.
			definition.DefaultValue = -1;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "GxObjClass", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// isVariable has a false default while isAttribute, next, sets none; both keys begin
			// with a lower-case is.
			definition = new PropDefinition("isVariable", "System.Boolean");
			definition.DisplayName = "isVariable";
			definition.Description = "isVariable";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "isVariable", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("isAttribute", "System.Boolean");
			definition.DisplayName = "isAttribute";
			definition.Description = "isAttribute";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "isAttribute", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColCount", "System.Int32");
			definition.DisplayName = "ColCount";
			definition.Description = "ColCount";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			// ColCount is marked Specificable with an empty value. The same flag with an empty
			// value appears on ControlName, Autocomplete, ColWidth and Height, while ColTitle uses
			// the value IfApply. Flag values are plain strings, so their spelling must match
			// whatever reads them.
			definition.AddFlag("Specificable", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColCount", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// RowCount is set up like ColCount except that it does not carry the Specificable
			// flag.
			definition = new PropDefinition("RowCount", "System.Int32");
			definition.DisplayName = "RowCount";
			definition.Description = "RowCount";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "RowCount", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// ColAttId holds a value of the AttributeVariableReference type and is shown as
			// Attribute. For this and the other common custom types (FieldSpecifier, BaseClass,
			// Class, ColumnClass, RowIndex, eventGX and more), the converter type name is an empty
			// string. The two Font-typed properties have an empty converter name as well.
			definition = new PropDefinition("ColAttId", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Attribute";
			definition.Description = "Attribute";
			definition.ConverterTypeName = "";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColAttId", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// FieldSpecifier uses the SDTItemType custom type; its description differs from its
			// display name only by a space.
			definition = new PropDefinition("FieldSpecifier", "CaldaTro.Common.CustomTypes.SDTItemType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "FieldSpecifier";
			definition.Description = "Field Specifier";
			definition.ConverterTypeName = "";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "FieldSpecifier", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("PROP_SDT_ITEM_OBJECT", "Jalnora.Common.Properties.IPropertyBag, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "SdtItemObject";
			definition.Description = "SdtItemObject";
			definition.ConverterTypeName = "";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			// PROP_SDT_ITEM_OBJECT carries OnlyDefault with an empty value, whereas ControlName,
			// ControlValues, ColWidth and Height carry OnlyDefault with the value IfReadonly.
			definition.AddFlag("OnlyDefault", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "PROP_SDT_ITEM_OBJECT", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlName", "System.String");
			definition.DisplayName = "ControlName";
			// The description text spells out a naming rule for the value. Within this definition,
			// the only related setting is the SpecificationFormat flag with the value
			// normalizeControlName.
			definition.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			// ControlName carries three flags: SpecificationFormat, Specificable and OnlyDefault.
			// ColWidth and Height carry the same three plus WebLayoutProperty, but use measure as
			// their SpecificationFormat value.
			definition.AddFlag("SpecificationFormat", "normalizeControlName");
			definition.AddFlag("Specificable", "");
			definition.AddFlag("OnlyDefault", "IfReadonly");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlName", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// BaseClass and Class share the ThemeClassReferenceList type. Only Class gets the
			// NoSpecifyValue flag with the text (none), which ColumnClass also uses.
			definition = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "BaseClass";
			definition.Description = "BaseClass";
			definition.ConverterTypeName = "";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "BaseClass", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("Class", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Class";
			definition.Description = "Class";
			definition.ConverterTypeName = "";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("NoSpecifyValue", "(none)");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "Class", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// ColumnClass pairs NoSpecifyValue (none) with WebLayoutProperty. Its type,
			// GridColumnClassThemeStyle, differs from the ThemeClassReferenceList used by
			// BaseClass and Class.
			definition = new PropDefinition("ColumnClass", "CaldaTro.Common.CustomTypes.GridColumnClassThemeStyle, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "ColumnClass";
			definition.Description = "Column class applied to this column";
			definition.ConverterTypeName = "";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("NoSpecifyValue", "(none)");
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColumnClass", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// ColCtrlName is shown as ColumnName, while ControlName, Internalname and
			// ColEXTSdtCtrlName are separate string properties. Each is registered under its own
			// key, so the similar labels do not merge them.
			definition = new PropDefinition("ColCtrlName", "System.String");
			definition.DisplayName = "ColumnName";
			definition.Description = "ColumnName";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColCtrlName", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("RowIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "RowIndex";
			definition.Description = "RowIndex";
			definition.ConverterTypeName = "";
			definition.Category = "\\General";
			// The default is the text 1, so DefaultValue holds a System.String here even though
			// the declared type is IndexExpression. ColIndex below does the same.
			definition.DefaultValue = "1";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "RowIndex", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "ColIndex";
			definition.Description = "ColIndex";
			definition.ConverterTypeName = "";
			definition.Category = "\\General";
			definition.DefaultValue = "1";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColIndex", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ReturnOnClick", "System.Boolean");
			definition.DisplayName = "ReturnOnClick";
			definition.Description = "ReturnOnClick";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			// ReturnOnClick, eventGX and LinkTarget all carry WebLayoutProperty; only
			// ReturnOnClick sets a default, false.
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ReturnOnClick", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("eventGX", "CaldaTro.Common.CustomTypes.GxEventReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// The key eventGX is shown as OnClickEvent. The description is literal help text
			// listing choices in braces, and the value type is GxEventReference.
			definition.DisplayName = "OnClickEvent";
			definition.Description = "{ Cancel | Help | Refresh | 'User Event' | ... }";
			definition.ConverterTypeName = "";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "eventGX", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("LinkTarget", "System.String");
			definition.DisplayName = "LinkTarget";
			definition.Description = "LinkTarget";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "LinkTarget", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("Fill", "System.Boolean");
			definition.DisplayName = "Fill";
			definition.Description = "Fill";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			// Fill is a Boolean defaulting to true and carries no flags, unlike TitleFormat and
			// the title-styling properties that follow.
			definition.DefaultValue = true;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "Fill", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("TitleFormat", "System.Int32");
			definition.DisplayName = "TitleFormat";
			definition.Description = "TitleFormat";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "TitleFormat", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("AttNumDim", "System.String");
			definition.DisplayName = "Dimensions";
			definition.Description = "Dimensions";
			// StandardValuesConverter is named with its own assembly identity, separate from the
			// framework converters. It serves string-typed properties (AttNumDim,
			// AutoCapitalization, HorizontalAlignment, EmptyAsNull) and Int32-typed ones
			// (InputType, EditAutocomplete, FilterOperator, ControlDirection, PROP_BLOB_DISPLAY,
			// GxFormat, BorderStyle), so the same converter name appears with both types.
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			// The Vallevan flag is set only here and on EmptyAsNull, both string properties that
			// use StandardValuesConverter.
			definition.AddFlag("Vallevan", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AttNumDim", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("AttCollection", "System.Boolean");
			definition.DisplayName = "Collection";
			definition.Description = "Collection";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			// AttCollection, shown as Collection, defaults to false. PROP_EXT_BASE_ATT_COLLECTION
			// earlier is a separate Boolean key without a default.
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AttCollection", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("TitleBackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			definition.DisplayName = "TitleBackColor";
			definition.Description = "TitleBackColor";
			definition.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			definition.Category = "\\General";
			// TitleBackColor's default is produced by parsing the invariant string Window with a
			// ColorConverter created afresh on each Accept. Because parsing is invariant, culture
			// does not affect the result, and the value is the named system colour Window rather
			// than a fixed RGB triple. It is the only Color property here with a default:
			// BackColor, ForeColor, ColLinesColor and ColTitleColor set none.
			System.Drawing.ColorConverter colorConverter = new System.Drawing.ColorConverter();
			definition.DefaultValue = colorConverter.ConvertFromInvariantString("Window");
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "TitleBackColor", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("TitleBackStyle", "System.Boolean");
			definition.DisplayName = "TitleBackStyle";
			definition.Description = "TitleBackStyle";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			// TitleBackStyle and BackStyle are Booleans defaulting to true, whereas the matching
			// back colours are separate Color properties.
			definition.DefaultValue = true;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "TitleBackStyle", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("TitleFontName", "System.String");
			definition.DisplayName = "TitleFontName";
			definition.Description = "TitleFontName";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "TitleFontName", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("TitleFontSize", "System.Int32");
			definition.DisplayName = "TitleFontSize";
			definition.Description = "TitleFontSize";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "TitleFontSize", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// The title font style switches TitleFontBold, TitleFontItalic, TitleFontUnderline and
			// TitleFontStrikethru are Int32 with Int32Converter rather than Boolean, and none has
			// a default. ColTitleFont later holds a System.Drawing.Font value next to them.
			definition = new PropDefinition("TitleFontBold", "System.Int32");
			definition.DisplayName = "TitleFontBold";
			definition.Description = "TitleFontBold";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "TitleFontBold", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("TitleFontItalic", "System.Int32");
			definition.DisplayName = "TitleFontItalic";
			definition.Description = "TitleFontItalic";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "TitleFontItalic", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("TitleFontUnderline", "System.Int32");
			definition.DisplayName = "TitleFontUnderline";
			definition.Description = "TitleFontUnderline";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "TitleFontUnderline", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("TitleFontStrikethru", "System.Int32");
			definition.DisplayName = "TitleFontStrikethru";
			definition.Description = "TitleFontStrikethru";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "TitleFontStrikethru", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// The line font group mirrors the title font group above, name for name: Bold, Italic,
			// Name, Size, Strikethru and Underline, each with WebLayoutProperty. Keep the two
			// groups in step when adding a font attribute.
			definition = new PropDefinition("FontBold", "System.Int32");
			definition.DisplayName = "FontBold";
			definition.Description = "FontBold";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "FontBold", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("FontItalic", "System.Int32");
			definition.DisplayName = "FontItalic";
			definition.Description = "FontItalic";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "FontItalic", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("FontName", "System.String");
			definition.DisplayName = "FontName";
			definition.Description = "FontName";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "FontName", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("FontSize", "System.Int32");
			definition.DisplayName = "FontSize";
			definition.Description = "FontSize";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "FontSize", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("FontStrikethru", "System.Int32");
			definition.DisplayName = "FontStrikethru";
			definition.Description = "FontStrikethru";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "FontStrikethru", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("FontUnderline", "System.Int32");
			definition.DisplayName = "FontUnderline";
			definition.Description = "FontUnderline";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "FontUnderline", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// Link and LinkTarget are separate string properties, both with WebLayoutProperty and
			// no default.
			definition = new PropDefinition("Link", "System.String");
			definition.DisplayName = "Link";
			definition.Description = "Link";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "Link", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			definition.DisplayName = "BackColor";
			definition.Description = "BackColor";
			definition.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "BackColor", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			// BackColor and ForeColor set no default, unlike TitleBackColor. ForeColor's display
			// name is reused later by ColLinesColor, so two properties show the same label and are
			// told apart only by their keys.
			definition.DisplayName = "ForeColor";
			definition.Description = "ForeColor";
			definition.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ForeColor", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("BackStyle", "System.Boolean");
			definition.DisplayName = "BackStyle";
			definition.Description = "BackStyle";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			definition.DefaultValue = true;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "BackStyle", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("Text", "System.String");
			definition.DisplayName = "InternalCaption";
			definition.Description = "InternalCaption";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			// The key Text is shown as InternalCaption and defaults to the literal Text.
			// Internalname, next, is a different key; it keeps a lower-case n while its display
			// name InternalName capitalises it.
			definition.DefaultValue = "Text";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "Text", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("Internalname", "System.String");
			definition.DisplayName = "InternalName";
			definition.Description = "Control name in Form";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "Internalname", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlType", "System.Int32");
			definition.DisplayName = "ControlType";
			definition.Description = "ControlType";
			definition.ConverterTypeName = "CaldaTro.Common.Converters.ControlTypeTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Control Info";
			// ControlType opens the Control Info category and is the first property whose
			// converter comes from the common converters namespace. Its default is the Int32 2.
			definition.DefaultValue = 2;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlType", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// IsUserControl has neither a default nor flags, unlike the three IsUserControlWith
			// properties that follow it.
			definition = new PropDefinition("IsUserControl", "System.Boolean");
			definition.DisplayName = "IsUserControl";
			definition.Description = "IsUserControl";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "IsUserControl", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("IsUserControlWithFixedValues", "System.Boolean");
			definition.DisplayName = "IsUserControlWithFixedValue";
			definition.Description = "IsUserControlWithFixedValue";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			// The three IsUserControlWith properties carry SerializeToMetadata with the string
			// value false, not a bool; IsUserControl itself does not carry the flag. Their display
			// names drop the trailing s for FixedValues and DynamicValues but keep it for
			// CustomValues.
			definition.AddFlag("SerializeToMetadata", "false");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "IsUserControlWithFixedValues", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("IsUserControlWithDynamicValues", "System.Boolean");
			definition.DisplayName = "IsUserControlWithDynamicValue";
			definition.Description = "IsUserControlWithDynamicValue";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.AddFlag("SerializeToMetadata", "false");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "IsUserControlWithDynamicValues", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("IsUserControlWithCustomValues", "System.Boolean");
			definition.DisplayName = "IsUserControlWithCustomValues";
			definition.Description = "IsUserControlWithCustomValues";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.AddFlag("SerializeToMetadata", "false");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "IsUserControlWithCustomValues", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("DataSourceFrom", "System.String");
			definition.DisplayName = "Data Source From";
			definition.Description = "Data Source From";
			definition.ConverterTypeName = "CaldaTro.Common.Converters.DataSourceFromTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Control Info";
			// DataSourceFrom is a string with its own converter, defaulting to the text Values,
			// which matches the display name given to ControlValues further down.
			definition.DefaultValue = "Values";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "DataSourceFrom", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// DataProvider's value type comes from a separate assembly, named with a public key
			// token but no version, and it is the one property in Control Info with an attribute.
			definition = new PropDefinition("DataProvider", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Data Provider";
			definition.Description = "Data Provider";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			// One of three places that add an attribute to the list. CustomAttributeFactory.Create
			// receives a whole attribute specification as text: type name, a named argument in
			// parentheses, and the assembly identity. The text is not checked at compile time, so
			// it has to be edited as carefully as the type name strings.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=2a9e9aba-d2de-4801-ae7f-5e3819222daf),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "DataProvider", m_parentResolver, m_factory, false);
			// The list holds one element here, so Attributes gets a one-element array, assigned
			// after SetResolvers as in every other block.
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// The data provider's parameters are a separate property with their own custom type;
			// within this definition nothing refers back to DataProvider.
			definition = new PropDefinition("DataProviderParameters", "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Parameters";
			definition.Description = "Parameters";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "DataProviderParameters", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlValues", "CaldaTro.Common.CustomTypes.CT_GXTXVAL_type, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Values";
			definition.Description = "Values";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			// ControlValues, shown as Values, carries OnlyDefault with IfReadonly, the same flag
			// and value as ControlName, ColWidth and Height.
			definition.AddFlag("OnlyDefault", "IfReadonly");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlValues", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("InputType", "System.Int32");
			definition.DisplayName = "InputType";
			definition.Description = "Enter and show data as values or as descriptions";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Control Info";
			// InputType, EditAutocomplete and FilterOperator are Int32 properties using
			// StandardValuesConverter with a default of 0, boxed as Int32.
			definition.DefaultValue = 0;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "InputType", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("EditAutocomplete", "System.Int32");
			definition.DisplayName = "Suggest";
			definition.Description = "Offer suggestions while editing";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Control Info";
			definition.DefaultValue = 0;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "EditAutocomplete", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlItemValues", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "ItemValues";
			definition.Description = "Load Values from this attribute";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			// ControlItemValues and ControlItemDescription reuse the AttributeVariableReference
			// type of ColAttId and add HideVariables with the string true. Only the description
			// side also adds CanBeNone.
			definition.AddFlag("HideVariables", "true");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlItemValues", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// Two pairs share display names. ControlItemValues and DPItemValuesFieldSpecifier both
			// show ItemValues, and DPItemDescriptionFieldSpecifier and ControlItemDescription both
			// show ItemDescriptions. Their descriptions set them apart, one loading from an
			// attribute and the other from a data provider field specifier, and their keys stay
			// distinct.
			definition = new PropDefinition("DPItemValuesFieldSpecifier", "System.String");
			definition.DisplayName = "ItemValues";
			definition.Description = "Load Values from dataprovider using this field specifier";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "DPItemValuesFieldSpecifier", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("DPItemDescriptionFieldSpecifier", "System.String");
			definition.DisplayName = "ItemDescriptions";
			definition.Description = "Load Descriptions from dataprovider using this field specifier";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "DPItemDescriptionFieldSpecifier", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlItemDescription", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "ItemDescriptions";
			definition.Description = "Load Descriptions from this attribute";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.AddFlag("HideVariables", "true");
			definition.AddFlag("CanBeNone", "true");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlItemDescription", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("FilterOperator", "System.Int32");
			definition.DisplayName = "FilterOperator";
			definition.Description = "How the suggestions relate to the edit contents";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Control Info";
			definition.DefaultValue = 0;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "FilterOperator", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("MaxItems", "System.Int32");
			definition.DisplayName = "SuggestMaxItems";
			definition.Description = "Maximum number of items in the suggestion list";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			// MaxItems is shown as SuggestMaxItems and defaults to 5 as a boxed Int32.
			// Int32Converter accepts any Int32, and nothing in this definition sets a bound.
			definition.DefaultValue = 5;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "MaxItems", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlSortDescription", "System.Boolean");
			definition.DisplayName = "SortDescriptions";
			definition.Description = "SortDescriptions";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			// ControlSortDescription, shown as SortDescriptions, defaults to true, and
			// CaseSensitive next defaults to false; both are plain Booleans without flags.
			definition.DefaultValue = true;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlSortDescription", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("CaseSensitive", "System.Boolean");
			definition.DisplayName = "CaseSensitive";
			definition.Description = "Whether to consider case when filtering suggestions";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "CaseSensitive", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlDirection", "System.Int32");
			definition.DisplayName = "RadioDirection";
			definition.Description = "RadioDirection";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Control Info";
			// ControlDirection, shown as RadioDirection, defaults to 1, whereas the other
			// StandardValuesConverter integers in this category default to 0.
			definition.DefaultValue = 1;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlDirection", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// ControlTitle is a string in Control Info, separate from the Appearance title
			// properties ColTitle and title.
			definition = new PropDefinition("ControlTitle", "System.String");
			definition.DisplayName = "ControlTitle";
			definition.Description = "ControlTitle";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlTitle", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlCheckValue", "System.String");
			// CheckedValue and UncheckedValue are free strings with StringConverter and no
			// default.
			definition.DisplayName = "CheckedValue";
			definition.Description = "CheckedValue";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlCheckValue", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlUnCheckValue", "System.String");
			definition.DisplayName = "UncheckedValue";
			definition.Description = "UncheckedValue";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlUnCheckValue", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ControlWhere", "CaldaTro.Common.CustomTypes.ConditionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Conditions";
			definition.Description = "Filter conditions";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			// ControlWhere carries Indexable with the string true; title and invitemsg carry the
			// same flag later.
			definition.AddFlag("Indexable", "true");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlWhere", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// ControlRestrictedBy, shown as InstantiatedAttributes, uses the ParseAttributesList
			// type and has no flags.
			definition = new PropDefinition("ControlRestrictedBy", "CaldaTro.Common.CustomTypes.ParseAttributesList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "InstantiatedAttributes";
			definition.Description = "Additional restrictions by instantiated attributes list";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ControlRestrictedBy", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// The key count is lower case and shown as Count; ColCount and RowCount earlier are
			// separate Int32 properties.
			definition = new PropDefinition("count", "System.Int32");
			definition.DisplayName = "Count";
			definition.Description = "Count";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "count", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("AddEmptyItem", "System.Boolean");
			definition.DisplayName = "EmptyItem";
			definition.Description = "Adds an item for 'none/all' selection";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			// AddEmptyItem defaults to false; EmptyItemText next holds the text its description
			// associates with that item.
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AddEmptyItem", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("EmptyItemText", "System.String");
			definition.DisplayName = "EmptyItemText";
			definition.Description = "Text associated with the empty item";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			// EmptyItemText defaults to a fixed token string and carries TranslatableString, as do
			// ColTitle, title and invitemsg.
			definition.DefaultValue = "GX_EmptyItemText";
			attributes = new List<Attribute>();
			definition.AddFlag("TranslatableString", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "EmptyItemText", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("AutoCorrection", "System.Boolean");
			definition.DisplayName = "Auto correction";
			definition.Description = "Auto correction";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			definition.DefaultValue = true;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AutoCorrection", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("AutoCapitalization", "System.String");
			definition.DisplayName = "Auto capitalization";
			definition.Description = "Auto capitalization";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Control Info";
			// AutoCapitalization is a string with StandardValuesConverter, defaulting to
			// FirstWord; AutoCorrection above defaults to true.
			definition.DefaultValue = "FirstWord";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AutoCapitalization", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// NotifyContextChange closes Control Info with no default and no flags.
			definition = new PropDefinition("NotifyContextChange", "System.Boolean");
			definition.DisplayName = "NotifyContextChange";
			definition.Description = "NotifyContextChange";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Control Info";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "NotifyContextChange", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// ColReadOnly opens the Behavior category, shown as ReadOnly with a false default.
			// Autocomplete, shown as InputHistory, is a different key from EditAutocomplete (shown
			// as Suggest) in Control Info.
			definition = new PropDefinition("ColReadOnly", "System.Boolean");
			definition.DisplayName = "ReadOnly";
			definition.Description = "ReadOnly";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Behavior";
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColReadOnly", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("Autocomplete", "System.Boolean");
			definition.DisplayName = "InputHistory";
			definition.Description = "InputHistory";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Behavior";
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.AddFlag("Specificable", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "Autocomplete", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("EmptyAsNull", "System.String");
			definition.DisplayName = "EmptyAsNull";
			definition.Description = "EmptyAsNull";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Behavior";
			attributes = new List<Attribute>();
			definition.AddFlag("Vallevan", "");
			// EmptyAsNull carries three flags: Vallevan, a spaced DisplayName, and
			// WebLayoutProperty.
			definition.AddFlag("DisplayName", "Empty as null");
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "EmptyAsNull", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("IsPassword", "System.Boolean");
			definition.DisplayName = "IsPassword";
			definition.Description = "IsPassword";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Behavior";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "IsPassword", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// PROP_BLOB_DISPLAY opens Appearance as an Int32 with default 0. PROP_BLOB_CONTENTTYPE
			// next is a plain string with no default.
			definition = new PropDefinition("PROP_BLOB_DISPLAY", "System.Int32");
			definition.DisplayName = "Display";
			definition.Description = "Defines how control is displayed on screen";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Appearance";
			definition.DefaultValue = 0;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "PROP_BLOB_DISPLAY", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("PROP_BLOB_CONTENTTYPE", "System.String");
			definition.DisplayName = "ContentType";
			definition.Description = "Content type";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "PROP_BLOB_CONTENTTYPE", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// ColAutoResize is a Boolean with WebLayoutProperty but no default.
			definition = new PropDefinition("ColAutoResize", "System.Boolean");
			definition.DisplayName = "AutoResize";
			definition.Description = "AutoResize";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColAutoResize", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColWidth", "System.String");
			definition.DisplayName = "Width";
			definition.Description = "Width";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			// ColWidth and Height are strings, not numbers, with the defaults 30 and 17 as text
			// and the SpecificationFormat value measure.
			definition.DefaultValue = "30";
			attributes = new List<Attribute>();
			definition.AddFlag("SpecificationFormat", "measure");
			definition.AddFlag("Specificable", "");
			definition.AddFlag("OnlyDefault", "IfReadonly");
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColWidth", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("Height", "System.String");
			definition.DisplayName = "Height";
			definition.Description = "Height";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			definition.DefaultValue = "17";
			attributes = new List<Attribute>();
			definition.AddFlag("SpecificationFormat", "measure");
			definition.AddFlag("Specificable", "");
			definition.AddFlag("OnlyDefault", "IfReadonly");
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "Height", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColPosition", "System.Int32");
			definition.DisplayName = "Position";
			definition.Description = "Position";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColPosition", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// ColLinesFont and ColTitleFont hold System.Drawing.Font values shown as Font and
			// TitleFont. ColLinesColor and ColTitleColor hold the matching Color values, and among
			// these four only ColTitleColor carries WebLayoutProperty.
			definition = new PropDefinition("ColLinesFont", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			definition.DisplayName = "Font";
			definition.Description = "Font";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColLinesFont", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColLinesColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			definition.DisplayName = "ForeColor";
			definition.Description = "ForeColor";
			definition.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColLinesColor", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColTitle", "System.String");
			definition.DisplayName = "InternalTitle";
			definition.Description = "InternalTitle";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			// ColTitle is bound to ColTitleExpression twice: once by a PropertyBindingAttribute
			// given as text and once by the PropertyBind flag. Both name the next definition, so
			// renaming ColTitleExpression means changing the attribute string, the flag value and
			// that definition's own key together.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=ColTitleExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			definition.AddFlag("PropertyBind", "ColTitleExpression");
			definition.AddFlag("Specificable", "IfApply");
			definition.AddFlag("WebLayoutProperty", "");
			definition.AddFlag("TranslatableString", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColTitle", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColTitleExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Title";
			definition.Description = "Title";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			// ColTitleExpression, shown as Title, is typed TextExpressionType and carries
			// NoSpecify, a different flag name from the NoSpecifyValue used on Class and
			// ColumnClass.
			definition.AddFlag("NoSpecify", "");
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColTitleExpression", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColTitleFont", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			definition.DisplayName = "TitleFont";
			definition.Description = "TitleFont";
			definition.ConverterTypeName = "";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColTitleFont", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColTitleColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			definition.DisplayName = "TitleForeColor";
			definition.Description = "TitleForeColor";
			definition.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColTitleColor", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("HorizontalAlignment", "System.String");
			definition.DisplayName = "HorizontalAlignment";
			definition.Description = "HorizontalAlignment";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Appearance";
			definition.DefaultValue = "left";
			attributes = new List<Attribute>();
			// HorizontalAlignment defaults to the lower-case string left and carries OldId with
			// the value Alignment, the only OldId flag in this loader.
			definition.AddFlag("OldId", "Alignment");
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "HorizontalAlignment", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// GxFormat, shown as Format, is an Int32 with StandardValuesConverter and no default,
			// unlike BorderStyle, which uses the same converter with a default of 2.
			definition = new PropDefinition("GxFormat", "System.Int32");
			definition.DisplayName = "Format";
			definition.Description = "Format";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "GxFormat", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("ColVisible", "System.Boolean");
			definition.DisplayName = "Visible";
			definition.Description = "Visible";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			definition.DefaultValue = true;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "ColVisible", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("BorderStyle", "System.Int32");
			definition.DisplayName = "BorderStyle";
			definition.Description = "BorderStyle";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\General\\Appearance";
			definition.DefaultValue = 2;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "BorderStyle", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("Border", "System.String");
			definition.DisplayName = "BorderWidth";
			definition.Description = "Width of the border to be drawn around the control";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			// BorderStyle and Border, shown as BorderWidth, both default to two. BorderStyle
			// stores the Int32 2 and Border the string 2, each following its declared type.
			definition.DefaultValue = "2";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "Border", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// alt, title, invitemsg, hspace, vspace and enabled use lower-case keys, passed
			// verbatim to both the constructor and SetResolvers.
			definition = new PropDefinition("alt", "System.String");
			definition.DisplayName = "AlternateText";
			definition.Description = "Optional text as an alternative to the graphic for rendering in nongraphical environments";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "alt", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("title", "System.String");
			definition.DisplayName = "Tooltiptext";
			definition.Description = "Advisory information (a ToolTip) for the object";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			// title and invitemsg share an identical flag set: Indexable true, WebLayoutProperty
			// and TranslatableString.
			definition.AddFlag("Indexable", "true");
			definition.AddFlag("WebLayoutProperty", "");
			definition.AddFlag("TranslatableString", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "title", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("invitemsg", "System.String");
			definition.DisplayName = "InviteMessage";
			definition.Description = "Text to invite the user to interact with the object";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.AddFlag("Indexable", "true");
			definition.AddFlag("WebLayoutProperty", "");
			definition.AddFlag("TranslatableString", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "invitemsg", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// hspace and vspace are Int32 margins per their descriptions, with no default.
			definition = new PropDefinition("hspace", "System.Int32");
			definition.DisplayName = "HSpace";
			definition.Description = "Horizontal margins for the element in pixels";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "hspace", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("vspace", "System.Int32");
			definition.DisplayName = "VSpace";
			definition.Description = "Vertical margins for the element in pixels";
			definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "vspace", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("enabled", "System.Boolean");
			definition.DisplayName = "enabled";
			definition.Description = "enabled";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance";
			definition.DefaultValue = true;
			attributes = new List<Attribute>();
			// enabled differs from its neighbours in four ways. It adds a
			// RuntimePropertiesAttribute from text. Its WebLayoutProperty flag has the value
			// Override instead of being empty. It carries both a DisplayName flag and a
			// UserControls_ari_DisplayName flag, each set to Enabled, while the DisplayName
			// property stays lower-case enabled. Its default is true.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			definition.AddFlag("WebLayoutProperty", "Override");
			definition.AddFlag("DisplayName", "Enabled");
			definition.AddFlag("UserControls_ari_DisplayName", "Enabled");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "enabled", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("USE_DATEPICKER", "System.Boolean");
			definition.DisplayName = "DatePicker";
			definition.Description = "Use date picker for selection";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance\\Date/DateTime specific";
			// USE_DATEPICKER defaults to true and FLAT_DATEPICKER to false; both sit in a
			// sub-category of Appearance named Date/DateTime specific.
			definition.DefaultValue = true;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "USE_DATEPICKER", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("FLAT_DATEPICKER", "System.Boolean");
			definition.DisplayName = "DisplayFlat";
			definition.Description = "Show calendar always open";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\Appearance\\Date/DateTime specific";
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "FLAT_DATEPICKER", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("AttEditNameProtected", "System.Boolean");
			definition.DisplayName = "AttEditNameProtected";
			definition.Description = "AttEditNameProtected";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The EditFlags category closes the list with six Boolean properties, and only
			// idIsAutoDefinedVariable sets a default (false).
			definition.Category = "\\General\\EditFlags";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AttEditNameProtected", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("IsStandardVariable", "System.Boolean");
			definition.DisplayName = "IsStandardVariable";
			definition.Description = "Is standard variable";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\EditFlags";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "IsStandardVariable", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("idIsAutoDefinedVariable", "System.Boolean");
			definition.DisplayName = "IsAutoDefinedVariable";
			definition.Description = "Is autodefined variable";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\EditFlags";
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "idIsAutoDefinedVariable", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("AttEditDisableArrays", "System.Boolean");
			definition.DisplayName = "AttEditDisableArrays";
			definition.Description = "AttEditDisableArrays";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\EditFlags";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AttEditDisableArrays", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("AttEditNewVariable", "System.Boolean");
			definition.DisplayName = "AttEditNewVariable";
			definition.Description = "AttEditNewVariable";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\EditFlags";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AttEditNewVariable", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// This is the last definition added, and the method ends right after it. A property
			// appended after it follows AttEditDontAssign in insertion order, so place it inside
			// its category's run instead.
			definition = new PropDefinition("AttEditDontAssign", "System.Boolean");
			definition.DisplayName = "AttEditDontAssign";
			definition.Description = "AttEditDontAssign";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\General\\EditFlags";
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("HTMLSFLCOL", "AttEditDontAssign", m_parentResolver, m_factory, false);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
		}
	}
}
