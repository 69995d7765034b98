/*
 * Builds the full set of property definitions for the FORMSFC element and adds them to a
 * collection supplied by the caller. The single entry point, Accept, first sets the collection's
 * context resolver from a shared factory. It then builds each definition in turn: a key and a
 * value type name, display text, a converter type name, a backslash-separated category, an
 * optional default, optional string flags and attributes, and resolvers keyed by "FORMSFC" plus
 * the key. Two static fields, a resolver factory and a parent resolver, are created once when the
 * type initializes. Every definition and every call shares them, and nothing else is kept between
 * calls.
 */
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implements the loader interface and holds no instance state. Both collaborators are static,
	/// so any number of instances behave the same way and can fill different collections.
	/// </summary>
	public sealed class FORMSFCDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader 
	{
		/// <summary>
		/// Fills properties in place and returns nothing. Definitions enter the collection in the
		/// order of the Add calls below, grouped by category: plain Column entries, then EditFlags,
		/// Control Info, Behavior, Appearance and Layout\Position. Each call builds new
		/// PropDefinition objects, so calling it twice on one collection adds a second full set;
		/// what happens to duplicates is up to the collection's Add. A null argument fails on the
		/// first line with a NullReferenceException.
		/// </summary>
		public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
		{
				// The context resolver is set before any definition is added. It comes from the
				// same static factory that every SetResolvers call receives later, so the
				// collection and its definitions draw on one factory instance.
				properties.ContextResolver = m_factory.GetContextResolver();
				// One variable is reused for every definition. Each block assigns a new
				// PropDefinition before touching it, so no setting carries over from one
				// definition into the next.
				Jalnora.Common.Properties.PropDefinition prop;
				// The constructor takes the key and the value type as a type-name string rather
				// than a Type object. Core types use short names such as System.Int32, while
				// custom types further down use assembly-qualified names.
				prop = new Jalnora.Common.Properties.PropDefinition("HelpKeyword", "System.Int32");
				prop.DisplayName = "HelpKeyword";
				prop.Description = "HelpKeyword";
				// Converters are named by assembly-qualified string, so this file holds no
				// compile-time reference to the converter type and a misspelt name is not caught
				// by the compiler. System value types get the matching ComponentModel converter:
				// Int32Converter for System.Int32, StringConverter for System.String,
				// BooleanConverter for System.Boolean, and ColorConverter for colors.
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// The escaped literal is the text \Column at run time, with one leading backslash.
				// Deeper groups add levels the same way; for example, "\\Column\\EditFlags" reads
				// \Column\EditFlags, one level below this one.
				prop.Category = "\\Column";
				System.Collections.Generic.List<System.Attribute> atts;
				// Every definition gets its own attribute list, even though most add nothing to
				// it; the list becomes an array at the end of the block.
				atts = new System.Collections.Generic.List<System.Attribute>();
				// Resolvers are keyed by the fixed element key "FORMSFC" and a name that equals
				// the key passed to the constructor above. Every block in this method keeps that
				// pairing, so renaming a property means changing both strings. All calls pass the
				// shared static parent resolver and factory, with false as the last argument.
				prop.Resolvers.SetResolvers("FORMSFC", "HelpKeyword", m_parentResolver, m_factory, false);
				// ToArray copies the list into a new array, so assigning a new list to atts in the
				// next block cannot change this definition's attributes. An empty list yields an
				// empty array, not null.
				prop.Attributes = atts.ToArray();
				// The definition is added only after all its settings are applied, so each entry
				// is complete when it enters the collection.
				properties.Add(prop);

				// FormType is a plain string with StringConverter and no default; its only extra
				// setting is ShouldSerializeType.
				prop = new Jalnora.Common.Properties.PropDefinition("FormType", "System.String");
				prop.DisplayName = "FormType";
				prop.Description = "FormType";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// ShouldSerializeType takes the string "false", not a bool. Only FormType and
				// KBObjectKey set it, so every other definition keeps whatever the PropDefinition
				// constructor leaves there.
				prop.ShouldSerializeType = "false";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "FormType", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// KBObjectKey repeats FormType's setup exactly, differing only in its key and
				// display text.
				prop = new Jalnora.Common.Properties.PropDefinition("KBObjectKey", "System.String");
				prop.DisplayName = "KBObjectKey";
				prop.Description = "KBObjectKey";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "false";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "KBObjectKey", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("Name", "System.String");
				prop.DisplayName = "Name";
				prop.Description = "Name";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				// Flags are pairs of name and value strings, and Name carries three of them:
				// SpecificationFormat with normalizeControlName, NoSpecify with an empty value,
				// and OnlyDefault with IfReadonly. The same flag name has different values on
				// other definitions; OnlyDefault is empty on PROP_SDT_ITEM_OBJECT but IfReadonly
				// here. Code that reads flags must therefore check the value, not only the name.
				prop.AddFlag("SpecificationFormat", "normalizeControlName");
				prop.AddFlag("NoSpecify", "");
				prop.AddFlag("OnlyDefault", "IfReadonly");
				prop.Resolvers.SetResolvers("FORMSFC", "Name", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// Tag carries only NoSpecify, and with an empty value; the flag is present by name
				// even though it has no value.
				prop = new Jalnora.Common.Properties.PropDefinition("Tag", "System.String");
				prop.DisplayName = "Tag";
				prop.Description = "Tag";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("NoSpecify", "");
				prop.Resolvers.SetResolvers("FORMSFC", "Tag", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("isVariable", "System.Boolean");
				prop.DisplayName = "isVariable";
				prop.Description = "isVariable";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				// isVariable gets an explicit boxed false as its default, while isAttribute, built
				// next, sets none.
				prop.DefaultValue = false;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "isVariable", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("isAttribute", "System.Boolean");
				prop.DisplayName = "isAttribute";
				prop.Description = "isAttribute";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "isAttribute", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The key idIsSDControl differs from its display text IsSmartDeviceControl. The
				// constructor and the SetResolvers call both use the key, not the display text.
				prop = new Jalnora.Common.Properties.PropDefinition("idIsSDControl", "System.Boolean");
				prop.DisplayName = "IsSmartDeviceControl";
				prop.Description = "IsSmartDeviceControl";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				prop.DefaultValue = false;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "idIsSDControl", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// Custom value types are named with their assembly and public key token but
				// without a version, while most converter names carry one. Every definition whose
				// value type is not a System type gets an empty ConverterTypeName, as this one
				// does.
				prop = new Jalnora.Common.Properties.PropDefinition("AttID", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Attribute";
				prop.Description = "Attribute";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "AttID", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The value type here is an interface name rather than a concrete class.
				// OnlyDefault is added with an empty value, unlike the IfReadonly value on Name.
				prop = new Jalnora.Common.Properties.PropDefinition("PROP_SDT_ITEM_OBJECT", "Jalnora.Common.Properties.IPropertyBag, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "SdtItemObject";
				prop.Description = "SdtItemObject";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("OnlyDefault", "");
				prop.Resolvers.SetResolvers("FORMSFC", "PROP_SDT_ITEM_OBJECT", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The key AttNumDim appears under the display text Dimensions.
				prop = new Jalnora.Common.Properties.PropDefinition("AttNumDim", "System.String");
				prop.DisplayName = "Dimensions";
				prop.Description = "Dimensions";
				// AttNumDim keeps System.String as its value type but uses StandardValuesConverter
				// instead of StringConverter, and it carries a Vallevan flag. EmptyAsNull further
				// down has the same pairing of converter and flag.
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("Vallevan", "");
				prop.Resolvers.SetResolvers("FORMSFC", "AttNumDim", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// RowIndex and ColIndex share the IndexExpression value type and have no converter
				// name.
				prop = new Jalnora.Common.Properties.PropDefinition("RowIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "RowIndex";
				prop.Description = "RowIndex";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column";
				// The default for an IndexExpression-typed property is the string "1", not an
				// IndexExpression instance, and ColIndex does the same. DefaultValue accepts
				// bools, ints, strings and colors in this method, so the compiler does not check
				// that a default matches the value type.
				prop.DefaultValue = "1";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "RowIndex", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ColIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "ColIndex";
				prop.Description = "ColIndex";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column";
				prop.DefaultValue = "1";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "ColIndex", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// RowCount is a plain Int32 with no default and no flags.
				prop = new Jalnora.Common.Properties.PropDefinition("RowCount", "System.Int32");
				prop.DisplayName = "RowCount";
				prop.Description = "RowCount";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "RowCount", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ColCount", "System.Int32");
				prop.DisplayName = "ColCount";
				prop.Description = "ColCount";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				// ColCount is flagged Specificable with an empty value, while RowCount above has
				// no flags at all.
				prop.AddFlag("Specificable", "");
				prop.Resolvers.SetResolvers("FORMSFC", "ColCount", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// Tooltip is one of the few definitions whose Description differs from its display
				// text; most here repeat the same string in both.
				prop = new Jalnora.Common.Properties.PropDefinition("Tooltip", "System.String");
				prop.DisplayName = "Tooltiptext";
				prop.Description = "Text used as Tooltip";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "Tooltip", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("AttText", "System.String");
				prop.DisplayName = "Text";
				prop.Description = "Text";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "AttText", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ColTitle", "System.String");
				prop.DisplayName = "InternalTitle";
				prop.Description = "InternalTitle";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				// Attributes are built from strings by CustomAttributeFactory.Create rather than
				// with attribute syntax. This one names its binding target in the Property
				// argument, and the PropertyBind flag below repeats that target. Both must match
				// the key of the ColTitleExpression definition added right after, so renaming that
				// key means editing three places.
				atts.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=ColTitleExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
				prop.AddFlag("PropertyBind", "ColTitleExpression");
				// SpecificationLit_iNameFormat holds a pattern with a {0} slot, here title([{0}]).
				// The color definitions further down use the same flag with tfore, tback, back and
				// fore.
				prop.AddFlag("SpecificationLit_iNameFormat", "title([{0}])");
				prop.AddFlag("Specificable", "");
				prop.Resolvers.SetResolvers("FORMSFC", "ColTitle", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The display text Title belongs to this expression-typed property, while the
				// plain string ColTitle above shows as InternalTitle. This one is marked
				// NoSpecify, whereas ColTitle is marked Specificable.
				prop = new Jalnora.Common.Properties.PropDefinition("ColTitleExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Title";
				prop.Description = "Title";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("NoSpecify", "");
				prop.Resolvers.SetResolvers("FORMSFC", "ColTitleExpression", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("BaseAttType", "System.Int32");
				prop.DisplayName = "BaseAttType";
				prop.Description = "BaseAttType";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "BaseAttType", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// This key is used unchanged as both its display text and its description.
				prop = new Jalnora.Common.Properties.PropDefinition("PROP_EXT_BASE_ATT_COLLECTION", "System.Boolean");
				prop.DisplayName = "PROP_EXT_BASE_ATT_COLLECTION";
				prop.Description = "PROP_EXT_BASE_ATT_COLLECTION";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "PROP_EXT_BASE_ATT_COLLECTION", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// FieldSpecifier takes SDTItemType as its value type and is the last definition in
				// the plain Column category.
				prop = new Jalnora.Common.Properties.PropDefinition("FieldSpecifier", "CaldaTro.Common.CustomTypes.SDTItemType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "FieldSpecifier";
				prop.Description = "Field Specifier";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "FieldSpecifier", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The category moves one level down to \Column\EditFlags here. All six definitions
				// in this group are booleans, and only idIsAutoDefinedVariable sets a default.
				prop = new Jalnora.Common.Properties.PropDefinition("AttEditNameProtected", "System.Boolean");
				prop.DisplayName = "AttEditNameProtected";
				prop.Description = "AttEditNameProtected";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\EditFlags";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "AttEditNameProtected", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("IsStandardVariable", "System.Boolean");
				prop.DisplayName = "IsStandardVariable";
				prop.Description = "Is standard variable";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\EditFlags";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "IsStandardVariable", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("idIsAutoDefinedVariable", "System.Boolean");
				prop.DisplayName = "IsAutoDefinedVariable";
				prop.Description = "Is autodefined variable";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\EditFlags";
				prop.DefaultValue = false;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "idIsAutoDefinedVariable", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("AttEditDisableArrays", "System.Boolean");
				prop.DisplayName = "AttEditDisableArrays";
				prop.Description = "AttEditDisableArrays";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\EditFlags";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "AttEditDisableArrays", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("AttEditNewVariable", "System.Boolean");
				prop.DisplayName = "AttEditNewVariable";
				prop.Description = "AttEditNewVariable";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\EditFlags";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "AttEditNewVariable", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("AttEditDontAssign", "System.Boolean");
				prop.DisplayName = "AttEditDontAssign";
				prop.Description = "AttEditDontAssign";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\EditFlags";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "AttEditDontAssign", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The Control Info group starts here. ControlType is stored as an Int32 with a
				// default of 2 but is shown through a custom converter named by string. Its
				// attribute string sets SupportUserControl=false.
				prop = new Jalnora.Common.Properties.PropDefinition("ControlType", "System.Int32");
				prop.DisplayName = "ControlType";
				prop.Description = "ControlType";
				prop.ConverterTypeName = "CaldaTro.Common.Converters.ControlTypeTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Column\\Control Info";
				prop.DefaultValue = 2;
				atts = new System.Collections.Generic.List<System.Attribute>();
				atts.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("CaldaTro.Common.Resolvers.Attributes.ControlTypeSettingsAttribute(SupportUserControl=false), CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				prop.Resolvers.SetResolvers("FORMSFC", "ControlType", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("IsUserControl", "System.Boolean");
				prop.DisplayName = "IsUserControl";
				prop.Description = "IsUserControl";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "IsUserControl", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The key and the display text differ by one letter: the key ends in Values, the
				// display text in Value. The three IsUserControlWith definitions all carry
				// SerializeToMetadata set to the string false, while IsUserControl itself does
				// not.
				prop = new Jalnora.Common.Properties.PropDefinition("IsUserControlWithFixedValues", "System.Boolean");
				prop.DisplayName = "IsUserControlWithFixedValue";
				prop.Description = "IsUserControlWithFixedValue";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SerializeToMetadata", "false");
				prop.Resolvers.SetResolvers("FORMSFC", "IsUserControlWithFixedValues", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("IsUserControlWithDynamicValues", "System.Boolean");
				prop.DisplayName = "IsUserControlWithDynamicValue";
				prop.Description = "IsUserControlWithDynamicValue";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SerializeToMetadata", "false");
				prop.Resolvers.SetResolvers("FORMSFC", "IsUserControlWithDynamicValues", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("IsUserControlWithCustomValues", "System.Boolean");
				prop.DisplayName = "IsUserControlWithCustomValues";
				prop.Description = "IsUserControlWithCustomValues";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SerializeToMetadata", "false");
				prop.Resolvers.SetResolvers("FORMSFC", "IsUserControlWithCustomValues", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// DataSourceFrom is a string shown through a custom converter, with the text
				// Values as its default.
				prop = new Jalnora.Common.Properties.PropDefinition("DataSourceFrom", "System.String");
				prop.DisplayName = "Data Source From";
				prop.Description = "Data Source From";
				prop.ConverterTypeName = "CaldaTro.Common.Converters.DataSourceFromTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Column\\Control Info";
				prop.DefaultValue = "Values";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "DataSourceFrom", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// DataProvider holds a reference whose type comes from an Architecture assembly
				// rather than CaldaTro.Common, and it has no converter name.
				prop = new Jalnora.Common.Properties.PropDefinition("DataProvider", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Data Provider";
				prop.Description = "Data Provider";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				// The settings attribute limits the reference through an AllowedType argument
				// written inside the attribute string, which goes to CustomAttributeFactory.Create
				// as a single literal.
				atts.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=2a9e9aba-d2de-4801-ae7f-5e3819222daf),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				prop.Resolvers.SetResolvers("FORMSFC", "DataProvider", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// Parameters is the display text for this ObjectParametersType value, which
				// follows DataProvider in the same group.
				prop = new Jalnora.Common.Properties.PropDefinition("DataProviderParameters", "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Parameters";
				prop.Description = "Parameters";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "DataProviderParameters", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ControlValues", "CaldaTro.Common.CustomTypes.CT_GXTXVAL_type, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Values";
				prop.Description = "Values";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				// ControlValues shares the OnlyDefault=IfReadonly flag with Name, Width and
				// Height.
				prop.AddFlag("OnlyDefault", "IfReadonly");
				prop.Resolvers.SetResolvers("FORMSFC", "ControlValues", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("InputType", "System.Int32");
				prop.DisplayName = "InputType";
				prop.Description = "Enter and show data as values or as descriptions";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Column\\Control Info";
				// InputType, EditAutocomplete and FilterOperator are Int32 values shown through
				// StandardValuesConverter, and each defaults to 0.
				prop.DefaultValue = 0;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "InputType", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("EditAutocomplete", "System.Int32");
				prop.DisplayName = "Suggest";
				prop.Description = "Offer suggestions while editing";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Column\\Control Info";
				prop.DefaultValue = 0;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "EditAutocomplete", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ControlItemValues", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "ItemValues";
				prop.Description = "Load Values from this attribute";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				// HideVariables is set to the string "true" on both attribute-reference
				// definitions for item values and descriptions. The descriptions one also carries
				// CanBeNone=true.
				prop.AddFlag("HideVariables", "true");
				prop.Resolvers.SetResolvers("FORMSFC", "ControlItemValues", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("DPItemValuesFieldSpecifier", "System.String");
				// Display texts are not unique. ItemValues is used both here and by
				// ControlItemValues, ItemDescriptions by the next two definitions, and
				// TitleBackColor by two color definitions further on. Only the key passed to the
				// constructor tells them apart.
				prop.DisplayName = "ItemValues";
				prop.Description = "Load Values from dataprovider using this field specifier";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "DPItemValuesFieldSpecifier", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("DPItemDescriptionFieldSpecifier", "System.String");
				prop.DisplayName = "ItemDescriptions";
				prop.Description = "Load Descriptions from dataprovider using this field specifier";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "DPItemDescriptionFieldSpecifier", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ControlItemDescription", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "ItemDescriptions";
				prop.Description = "Load Descriptions from this attribute";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("HideVariables", "true");
				prop.AddFlag("CanBeNone", "true");
				prop.Resolvers.SetResolvers("FORMSFC", "ControlItemDescription", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("FilterOperator", "System.Int32");
				prop.DisplayName = "FilterOperator";
				prop.Description = "How the suggestions relate to the edit contents";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Column\\Control Info";
				prop.DefaultValue = 0;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "FilterOperator", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("MaxItems", "System.Int32");
				prop.DisplayName = "SuggestMaxItems";
				prop.Description = "Maximum number of items in the suggestion list";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				// MaxItems defaults to 5 as a boxed int, which matches its Int32 value type.
				prop.DefaultValue = 5;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "MaxItems", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ControlSortDescription", "System.Boolean");
				prop.DisplayName = "SortDescriptions";
				prop.Description = "SortDescriptions";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				// ControlSortDescription is one of four booleans here whose default is true;
				// AutoCorrection, visible and AutoResize are the others.
				prop.DefaultValue = true;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "ControlSortDescription", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("CaseSensitive", "System.Boolean");
				prop.DisplayName = "CaseSensitive";
				prop.Description = "Whether to consider case when filtering suggestions";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				prop.DefaultValue = false;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "CaseSensitive", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ControlDirection", "System.Int32");
				prop.DisplayName = "RadioDirection";
				prop.Description = "RadioDirection";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Column\\Control Info";
				// ControlDirection defaults to 1, whereas the other Int32 values in this group
				// backed by StandardValuesConverter default to 0.
				prop.DefaultValue = 1;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "ControlDirection", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ControlTitle", "System.String");
				prop.DisplayName = "ControlTitle";
				prop.Description = "ControlTitle";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "ControlTitle", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The checked and unchecked values are free strings with StringConverter and no
				// defaults.
				prop = new Jalnora.Common.Properties.PropDefinition("ControlCheckValue", "System.String");
				prop.DisplayName = "CheckedValue";
				prop.Description = "CheckedValue";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "ControlCheckValue", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ControlUnCheckValue", "System.String");
				prop.DisplayName = "UncheckedValue";
				prop.Description = "UncheckedValue";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "ControlUnCheckValue", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ControlWhere", "CaldaTro.Common.CustomTypes.ConditionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Conditions";
				prop.Description = "Filter conditions";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				// Indexable carries "true" as a string, and ControlWhere is the only definition
				// that has it.
				prop.AddFlag("Indexable", "true");
				prop.Resolvers.SetResolvers("FORMSFC", "ControlWhere", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ControlRestrictedBy", "CaldaTro.Common.CustomTypes.ParseAttributesList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "InstantiatedAttributes";
				prop.Description = "Additional restrictions by instantiated attributes list";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "ControlRestrictedBy", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The key is the lower-case count while its display text is Count; visible further
				// down follows the same pattern.
				prop = new Jalnora.Common.Properties.PropDefinition("count", "System.Int32");
				prop.DisplayName = "Count";
				prop.Description = "Count";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "count", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// AddEmptyItem defaults to false, and its text partner EmptyItemText follows it.
				prop = new Jalnora.Common.Properties.PropDefinition("AddEmptyItem", "System.Boolean");
				prop.DisplayName = "EmptyItem";
				prop.Description = "Adds an item for 'none/all' selection";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				prop.DefaultValue = false;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "AddEmptyItem", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("EmptyItemText", "System.String");
				prop.DisplayName = "EmptyItemText";
				prop.Description = "Text associated with the empty item";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				// EmptyItemText defaults to the literal GX_EmptyItemText and is the only
				// definition flagged TranslatableString.
				prop.DefaultValue = "GX_EmptyItemText";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("TranslatableString", "");
				prop.Resolvers.SetResolvers("FORMSFC", "EmptyItemText", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("AutoCorrection", "System.Boolean");
				prop.DisplayName = "Auto correction";
				prop.Description = "Auto correction";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Control Info";
				prop.DefaultValue = true;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "AutoCorrection", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("AutoCapitalization", "System.String");
				prop.DisplayName = "Auto capitalization";
				prop.Description = "Auto capitalization";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Column\\Control Info";
				// AutoCapitalization is string-valued with StandardValuesConverter and the default
				// FirstWord, while AutoCorrection above is a plain boolean that defaults to true.
				prop.DefaultValue = "FirstWord";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "AutoCapitalization", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("IsPassword", "System.Boolean");
				prop.DisplayName = "IsPassword";
				prop.Description = "IsPassword";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// The Behavior group begins here and holds IsPassword, EmptyAsNull, Enabled and
				// visible.
				prop.Category = "\\Column\\Behavior";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "IsPassword", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("EmptyAsNull", "System.String");
				prop.DisplayName = "EmptyAsNull";
				prop.Description = "EmptyAsNull";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Column\\Behavior";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("Vallevan", "");
				// Besides its own DisplayName property, EmptyAsNull carries a DisplayName flag
				// with different text, Empty as null, and a WebLayoutProperty flag with an empty
				// value. The visible definition below sets WebLayoutProperty to Override instead.
				prop.AddFlag("DisplayName", "Empty as null");
				prop.AddFlag("WebLayoutProperty", "");
				prop.Resolvers.SetResolvers("FORMSFC", "EmptyAsNull", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// Enabled has no default, unlike visible right after it, which defaults to true.
				prop = new Jalnora.Common.Properties.PropDefinition("Enabled", "System.Boolean");
				prop.DisplayName = "Enabled";
				prop.Description = "Enabled";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Behavior";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "Enabled", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("visible", "System.Boolean");
				prop.DisplayName = "visible";
				prop.Description = "visible";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Behavior";
				prop.DefaultValue = true;
				atts = new System.Collections.Generic.List<System.Attribute>();
				// visible is the only definition given RuntimePropertiesAttribute. Its flags carry
				// the capitalised text Visible twice, once as DisplayName and once under
				// UserControls_ari_DisplayName, while the definition's own DisplayName stays lower
				// case.
				atts.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
				prop.AddFlag("WebLayoutProperty", "Override");
				prop.AddFlag("DisplayName", "Visible");
				prop.AddFlag("UserControls_ari_DisplayName", "Visible");
				prop.Resolvers.SetResolvers("FORMSFC", "visible", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("AutoResize", "System.Boolean");
				prop.DisplayName = "AutoResize";
				prop.Description = "AutoResize";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// The Appearance group starts with AutoResize, which defaults to true and has
				// NoCacheDefault set to Never. Width later carries the same flag value, while the
				// text-color definitions use an empty value.
				prop.Category = "\\Column\\Appearance";
				prop.DefaultValue = true;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("NoCacheDefault", "Never");
				prop.AddFlag("NoSpecify", "");
				prop.Resolvers.SetResolvers("FORMSFC", "AutoResize", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ColTitleColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				prop.DisplayName = "TitleForeColor";
				prop.Description = "TitleForeColor";
				prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				prop.Category = "\\Column\\Appearance";
				// The default is computed on every call by converting the invariant name
				// WindowText through ColorConverter, which gives a System.Drawing.Color for that
				// system color. ConvertFromInvariantString ignores the current culture, so the
				// result does not vary by locale. ColTitleBackColor does the same with Control.
				prop.DefaultValue = new System.Drawing.ColorConverter().ConvertFromInvariantString("WindowText");
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SpecificationLit_iNameFormat", "tfore({0})");
				// All four System.Drawing.Color definitions set Specificable to IfNotText, and
				// each pairs it with a SpecificationLit_iNameFormat pattern: tfore here, then
				// tback, back and fore for the next three.
				prop.AddFlag("Specificable", "IfNotText");
				prop.Resolvers.SetResolvers("FORMSFC", "ColTitleColor", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ColTitleBackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				prop.DisplayName = "TitleBackColor";
				prop.Description = "TitleBackColor";
				prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				prop.Category = "\\Column\\Appearance";
				prop.DefaultValue = new System.Drawing.ColorConverter().ConvertFromInvariantString("Control");
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SpecificationLit_iNameFormat", "tback({0})");
				prop.AddFlag("Specificable", "IfNotText");
				prop.Resolvers.SetResolvers("FORMSFC", "ColTitleBackColor", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// BackColor and ForeColor have no default, and they add NoSpecify and
				// WebLayoutProperty, which the title colors above do not.
				prop = new Jalnora.Common.Properties.PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				prop.DisplayName = "BackColor";
				prop.Description = "BackColor";
				prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				prop.Category = "\\Column\\Appearance";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SpecificationLit_iNameFormat", "back({0})");
				prop.AddFlag("Specificable", "IfNotText");
				prop.AddFlag("NoSpecify", "");
				prop.AddFlag("WebLayoutProperty", "");
				prop.Resolvers.SetResolvers("FORMSFC", "BackColor", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				prop.DisplayName = "ForeColor";
				prop.Description = "ForeColor";
				prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				prop.Category = "\\Column\\Appearance";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
				prop.AddFlag("Specificable", "IfNotText");
				prop.AddFlag("NoSpecify", "");
				prop.AddFlag("WebLayoutProperty", "");
				prop.Resolvers.SetResolvers("FORMSFC", "ForeColor", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// Each TextColor definition names its type without a public key token, unlike the
				// other CaldaTro.Common types in this method. Each defaults to a color name as a
				// string: Black for back colors and Lime for fore colors. Each also reuses the
				// format pattern of its System.Drawing.Color counterpart, for example tback here
				// as on ColTitleBackColor.
				prop = new Jalnora.Common.Properties.PropDefinition("TitleBackColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
				prop.DisplayName = "TitleBackColor";
				prop.Description = "TitleBackColor";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Appearance";
				prop.DefaultValue = "Black";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SpecificationLit_iNameFormat", "tback({0})");
				prop.AddFlag("NoSpecify", "");
				prop.AddFlag("NoCacheDefault", "");
				prop.Resolvers.SetResolvers("FORMSFC", "TitleBackColorText", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("TitleForeColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
				prop.DisplayName = "TitleColor";
				prop.Description = "TitleColor";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Appearance";
				prop.DefaultValue = "Lime";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SpecificationLit_iNameFormat", "tfore({0})");
				prop.AddFlag("NoSpecify", "");
				prop.AddFlag("NoCacheDefault", "");
				prop.Resolvers.SetResolvers("FORMSFC", "TitleForeColorText", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("LinesBackColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
				prop.DisplayName = "LinesBackColor";
				prop.Description = "LinesBackColor";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Appearance";
				prop.DefaultValue = "Black";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SpecificationLit_iNameFormat", "back({0})");
				prop.AddFlag("NoSpecify", "");
				prop.AddFlag("NoCacheDefault", "");
				prop.Resolvers.SetResolvers("FORMSFC", "LinesBackColorText", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("LinesForeColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
				prop.DisplayName = "LinesColor";
				prop.Description = "LinesColor";
				prop.ConverterTypeName = "";
				prop.Category = "\\Column\\Appearance";
				prop.DefaultValue = "Lime";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
				prop.AddFlag("NoSpecify", "");
				prop.AddFlag("NoCacheDefault", "");
				prop.Resolvers.SetResolvers("FORMSFC", "LinesForeColorText", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The font definitions set no defaults and no flags; FontSize is an Int32,
				// FontName a string, and the four style settings are booleans.
				prop = new Jalnora.Common.Properties.PropDefinition("FontSize", "System.Int32");
				prop.DisplayName = "FontSize";
				prop.Description = "FontSize";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Appearance";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "FontSize", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("FontName", "System.String");
				prop.DisplayName = "FontName";
				prop.Description = "FontName";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Appearance";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "FontName", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("FontBold", "System.Boolean");
				prop.DisplayName = "FontBold";
				prop.Description = "FontBold";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Appearance";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "FontBold", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("FontItalic", "System.Boolean");
				prop.DisplayName = "FontItalic";
				prop.Description = "FontItalic";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Appearance";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "FontItalic", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("FontUnderline", "System.Boolean");
				prop.DisplayName = "FontUnderline";
				prop.Description = "FontUnderline";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Appearance";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "FontUnderline", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("FontStrikethru", "System.Boolean");
				prop.DisplayName = "FontStrikethru";
				prop.Description = "FontStrikethru";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Appearance";
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.Resolvers.SetResolvers("FORMSFC", "FontStrikethru", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				// The Layout\Position group gives Left and Top a default of 10, Width 30 and
				// Height 17, all boxed ints that match Int32, and marks all four NoSpecify.
				prop = new Jalnora.Common.Properties.PropDefinition("Left", "System.Int32");
				prop.DisplayName = "Left";
				prop.Description = "Left";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Layout\\Position";
				prop.DefaultValue = 10;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("NoSpecify", "");
				prop.Resolvers.SetResolvers("FORMSFC", "Left", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("Top", "System.Int32");
				prop.DisplayName = "Top";
				prop.Description = "Top";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Layout\\Position";
				prop.DefaultValue = 10;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("NoSpecify", "");
				prop.Resolvers.SetResolvers("FORMSFC", "Top", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("Width", "System.Int32");
				prop.DisplayName = "Width";
				prop.Description = "Width";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Layout\\Position";
				prop.DefaultValue = 30;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("NoCacheDefault", "Never");
				prop.AddFlag("NoSpecify", "");
				// Width and Height both carry OnlyDefault=IfReadonly, and only Width also has
				// NoCacheDefault=Never.
				prop.AddFlag("OnlyDefault", "IfReadonly");
				prop.Resolvers.SetResolvers("FORMSFC", "Width", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				properties.Add(prop);

				prop = new Jalnora.Common.Properties.PropDefinition("Height", "System.Int32");
				prop.DisplayName = "Height";
				prop.Description = "Height";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Column\\Layout\\Position";
				prop.DefaultValue = 17;
				atts = new System.Collections.Generic.List<System.Attribute>();
				prop.AddFlag("NoSpecify", "");
				prop.AddFlag("OnlyDefault", "IfReadonly");
				prop.Resolvers.SetResolvers("FORMSFC", "Height", m_parentResolver, m_factory, false);
				prop.Attributes = atts.ToArray();
				// Height is the last definition added, so it is the last entry this method puts
				// into the collection.
				properties.Add(prop);
		}
		/// <summary>
		/// The static initializer creates this once, before the type is first used, and every
		/// Accept call shares it. The same instance sets the collection's context resolver and goes
		/// into every SetResolvers call.
		/// </summary>
		static Jalnora.Common.Properties.IResolverFactory m_factory = new FORMSFCPropertyResolverFactory();
		/// <summary>
		/// One parent resolver instance, also created when the type initializes, is passed to every
		/// SetResolvers call, so all FORMSFC definitions share it; Accept never passes a different
		/// one.
		/// </summary>
		static Jalnora.Common.Properties.IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ControlParentResolver();
	}
}
