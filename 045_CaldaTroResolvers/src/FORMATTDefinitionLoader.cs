/*
 * Builds the property schema for the FORMATT element by filling a PropDefinitionCollection with
 * one PropDefinition per property, in a fixed order. Accept first gives the collection the context
 * resolver that the shared factory returns. It then repeats the same block for each property: it
 * sets the type name, display text, converter, category path and any default value; it adds string
 * flags and optional custom attributes; it wires resolvers through SetResolvers and appends the
 * result. Two static objects, a resolver factory and a parent resolver, are created once and
 * shared by every definition and every call.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Drawing;
using System.ComponentModel;
using Type = System.Type;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Converters;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Attributes;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Stateless loader for the IDefinitionLoader contract. It is sealed and has only static
	/// fields, so every instance produces the same definitions when given the same collection.
	/// </summary>
	public sealed class FORMATTDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Appends the full FORMATT property set to the caller's collection. The caller owns the
		/// collection; the method only adds to it. It does not check whether a name is already
		/// present, so calling it twice on one collection asks Add to take every name a second
		/// time, and what happens then depends on Add. If properties is null, the first assignment
		/// throws before anything is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added, so the collection already has its context
			// resolver when the first Add happens. It overwrites any resolver the caller set
			// earlier. A new resolver is requested from the shared factory on each call rather
			// than cached here.
			properties.ContextResolver = m_factory.GetContextResolver();
			// The first argument is the internal property name and the second is the type name as
			// a string. The type is not resolved at this point. Later blocks use
			// assembly-qualified names for types outside the core library, and the plain
			// "System.Int32" form for built-in types.
			PropDefinition property = new PropDefinition("HelpKeyword", "System.Int32");
			property.DisplayName = "HelpKeyword";
			property.Description = "HelpKeyword";
			// Converter names are assembly-qualified strings, so the assembly is bound by name
			// rather than by a compile-time reference. A typo here only shows up wherever the
			// string is turned into a type.
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Categories are backslash-separated paths written with escaped backslashes. This
			// value is the single-segment path \Attribute, and later blocks nest below it, for
			// example \Attribute\Control Info or \Attribute\Layout\Position.
			property.Category = "\\Attribute";
			// A fresh list is built for every definition, so a custom attribute added for one
			// property never leaks into the next. Most blocks leave it empty and end up with a
			// zero-length array.
			List<System.Attribute> attributes = new List<System.Attribute>();
			// The resolver wiring passes the element key "FORMATT", the same string as the
			// definition's own name, the shared parent resolver, the shared factory and false.
			// Every block repeats this pattern. A renamed property must therefore change both the
			// PropDefinition name and this second argument together.
			property.Resolvers.SetResolvers("FORMATT", "HelpKeyword", m_parentResolver, m_factory, false);
			// ToArray copies the list at this moment, which is why any attributes.Add call has to
			// come before this line. Items added to the list afterwards would not reach the
			// definition.
			property.Attributes = attributes.ToArray();
			// Add order follows the order of the blocks in this method. Moving a block changes
			// where its property sits in the collection.
			properties.Add(property);
			
			// FormType and KBObjectKey are the only two definitions that set ShouldSerializeType,
			// and both set it to the string "false" rather than a boolean.
			property = new PropDefinition("FormType", "System.String");
			property.DisplayName = "FormType";
			property.Description = "FormType";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.ShouldSerializeType = "false";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FormType", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Same pattern as FormType: a string property with a StringConverter,
			// ShouldSerializeType set to "false", and no default value.
			property = new PropDefinition("KBObjectKey", "System.String");
			property.DisplayName = "KBObjectKey";
			property.Description = "KBObjectKey";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.ShouldSerializeType = "false";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "KBObjectKey", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Name carries the most flags of any block in the \Attribute category. Flags are
			// key/value string pairs, and a key may be paired with an empty value.
			property = new PropDefinition("Name", "System.String");
			property.DisplayName = "Name";
			property.Description = "Name";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			// The value "normalizeControlName" is passed as plain text. No other definition uses
			// the SpecificationFormat key.
			property.AddFlag("SpecificationFormat", "normalizeControlName");
			// NoSpecify is set with an empty value on Name, Tag, BackColor, ForeColor, Fill,
			// BorderStyle, BorderWidth, AutoResize, Left, Top, Width and Height.
			property.AddFlag("NoSpecify", "");
			// OnlyDefault appears with two values. "IfReadonly" is used on Name, ControlValues,
			// HorizontalAlignment, Width and Height, and an empty string is used on
			// PROP_SDT_ITEM_OBJECT.
			property.AddFlag("OnlyDefault", "IfReadonly");
			property.Resolvers.SetResolvers("FORMATT", "Name", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Integer property with no DefaultValue set. BaseAttType further down follows the same
			// shape.
			property = new PropDefinition("AttType", "System.Int32");
			property.DisplayName = "AttType";
			property.Description = "AttType";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AttType", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Tag differs from the plain string properties only by its NoSpecify flag.
			property = new PropDefinition("Tag", "System.String");
			property.DisplayName = "Tag";
			property.Description = "Tag";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMATT", "Tag", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Boolean properties that set DefaultValue assign a boxed bool such as false. Those
			// that leave it unset, like isAttribute just below, keep whatever PropDefinition
			// starts with.
			property = new PropDefinition("isVariable", "System.Boolean");
			property.DisplayName = "isVariable";
			property.Description = "isVariable";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			// The default is the bool value false, not the string "false". Compare
			// ShouldSerializeType above, which takes a string.
			property.DefaultValue = false;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "isVariable", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Unlike isVariable just above, this boolean sets no DefaultValue.
			property = new PropDefinition("isAttribute", "System.Boolean");
			property.DisplayName = "isAttribute";
			property.Description = "isAttribute";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "isAttribute", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The internal name idIsSDControl and the shown name IsSmartDeviceControl differ. Code
			// looks the property up by the first argument, while the DisplayName and Description
			// carry the second.
			property = new PropDefinition("idIsSDControl", "System.Boolean");
			property.DisplayName = "IsSmartDeviceControl";
			property.Description = "IsSmartDeviceControl";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			property.DefaultValue = false;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "idIsSDControl", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// AttID is shown as "Attribute". Its type is a custom AttributeVariableReference given
			// with assembly and key token but no version.
			property = new PropDefinition("AttID", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Attribute";
			property.Description = "Attribute";
			// Custom-typed properties set ConverterTypeName to an empty string rather than leaving
			// it unset. The same applies to AttID, PROP_SDT_ITEM_OBJECT, RowIndex, ColIndex,
			// FieldSpecifier, DataProvider and the other custom types below.
			property.ConverterTypeName = "";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AttID", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// This property holds a nested IPropertyBag rather than a scalar, and it is the only
			// definition whose OnlyDefault flag has an empty value.
			property = new PropDefinition("PROP_SDT_ITEM_OBJECT", "Jalnora.Common.Properties.IPropertyBag, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "SdtItemObject";
			property.Description = "SdtItemObject";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.AddFlag("OnlyDefault", "");
			property.Resolvers.SetResolvers("FORMATT", "PROP_SDT_ITEM_OBJECT", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// AttNumDim is declared as a string but uses StandardValuesConverter, the same
			// converter the integer choice lists below use. The type name and the converter are
			// chosen separately for each block.
			property = new PropDefinition("AttNumDim", "System.String");
			property.DisplayName = "Dimensions";
			property.Description = "Dimensions";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			// "Vallevan" is a key-only flag. Only AttNumDim and EmptyAsNull carry it.
			property.AddFlag("Vallevan", "");
			property.Resolvers.SetResolvers("FORMATT", "AttNumDim", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// RowIndex and ColIndex use the custom IndexExpression type, yet their default is the
			// string "1" rather than an IndexExpression instance. Turning that text into the
			// declared type happens elsewhere.
			property = new PropDefinition("RowIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "RowIndex";
			property.Description = "RowIndex";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute";
			property.DefaultValue = "1";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "RowIndex", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Same shape as RowIndex: IndexExpression type, empty converter name and the string
			// default "1".
			property = new PropDefinition("ColIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "ColIndex";
			property.Description = "ColIndex";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute";
			property.DefaultValue = "1";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "ColIndex", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Plain integer with Int32Converter and no default, like AttType.
			property = new PropDefinition("BaseAttType", "System.Int32");
			property.DisplayName = "BaseAttType";
			property.Description = "BaseAttType";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "BaseAttType", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The internal name is also used unchanged as the DisplayName and Description.
			property = new PropDefinition("PROP_EXT_BASE_ATT_COLLECTION", "System.Boolean");
			property.DisplayName = "PROP_EXT_BASE_ATT_COLLECTION";
			property.Description = "PROP_EXT_BASE_ATT_COLLECTION";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "PROP_EXT_BASE_ATT_COLLECTION", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The Description "Field Specifier" has a space and differs from the DisplayName
			// "FieldSpecifier". Most other blocks use the same text for both.
			property = new PropDefinition("FieldSpecifier", "CaldaTro.Common.CustomTypes.SDTItemType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "FieldSpecifier";
			property.Description = "Field Specifier";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FieldSpecifier", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// RowCount has no flags, while its pair ColCount below carries Specificable.
			property = new PropDefinition("RowCount", "System.Int32");
			property.DisplayName = "RowCount";
			property.Description = "RowCount";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "RowCount", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// ColCount is the only definition whose Specificable flag has an empty value.
			// BackColor, ForeColor and BorderWidth use "IfNotText".
			property = new PropDefinition("ColCount", "System.Int32");
			property.DisplayName = "ColCount";
			property.Description = "ColCount";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.AddFlag("Specificable", "");
			property.Resolvers.SetResolvers("FORMATT", "ColCount", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Tooltip is shown as "Tooltiptext" and has a sentence-style Description.
			property = new PropDefinition("Tooltip", "System.String");
			property.DisplayName = "Tooltiptext";
			property.Description = "Text used as Tooltip";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "Tooltip", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The internal name AttText is shown to users as "Text".
			property = new PropDefinition("AttText", "System.String");
			property.DisplayName = "Text";
			property.Description = "Text";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AttText", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// FromDefault and FromStyle are booleans that default to false, with no flags.
			property = new PropDefinition("FromDefault", "System.Boolean");
			property.DisplayName = "FromDefault";
			property.Description = "FromDefault";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			property.DefaultValue = false;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FromDefault", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Same shape as FromDefault.
			property = new PropDefinition("FromStyle", "System.Boolean");
			property.DisplayName = "FromStyle";
			property.Description = "FromStyle";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			property.DefaultValue = false;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FromStyle", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// PROP_RNT_CAPTION is shown as "Caption". It has a StringConverter and no default.
			property = new PropDefinition("PROP_RNT_CAPTION", "System.String");
			property.DisplayName = "Caption";
			property.Description = "Caption";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "PROP_RNT_CAPTION", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// First of six booleans under the \Attribute\EditFlags sub-category. Nested categories
			// come from the extra path segment after \Attribute.
			property = new PropDefinition("AttEditNameProtected", "System.Boolean");
			property.DisplayName = "AttEditNameProtected";
			property.Description = "AttEditNameProtected";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\EditFlags";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AttEditNameProtected", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// No DefaultValue is set, unlike idIsAutoDefinedVariable below.
			property = new PropDefinition("IsStandardVariable", "System.Boolean");
			property.DisplayName = "IsStandardVariable";
			property.Description = "Is standard variable";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\EditFlags";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "IsStandardVariable", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The shown name drops the "id" prefix of the internal name idIsAutoDefinedVariable.
			property = new PropDefinition("idIsAutoDefinedVariable", "System.Boolean");
			property.DisplayName = "IsAutoDefinedVariable";
			property.Description = "Is autodefined variable";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\EditFlags";
			property.DefaultValue = false;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "idIsAutoDefinedVariable", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Same shape as AttEditNameProtected: boolean, EditFlags category, no default, no
			// flags.
			property = new PropDefinition("AttEditDisableArrays", "System.Boolean");
			property.DisplayName = "AttEditDisableArrays";
			property.Description = "AttEditDisableArrays";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\EditFlags";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AttEditDisableArrays", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Same shape as AttEditNameProtected.
			property = new PropDefinition("AttEditNewVariable", "System.Boolean");
			property.DisplayName = "AttEditNewVariable";
			property.Description = "AttEditNewVariable";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\EditFlags";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AttEditNewVariable", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Last of the EditFlags booleans.
			property = new PropDefinition("AttEditDontAssign", "System.Boolean");
			property.DisplayName = "AttEditDontAssign";
			property.Description = "AttEditDontAssign";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\EditFlags";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AttEditDontAssign", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// ControlType is an integer with its own CaldaTro converter, and it opens the
			// \Attribute\Control Info group that most of the remaining properties join.
			property = new PropDefinition("ControlType", "System.Int32");
			property.DisplayName = "ControlType";
			property.Description = "ControlType";
			property.ConverterTypeName = "CaldaTro.Common.Converters.ControlTypeTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Control Info";
			// The default is the integer 2 and is stored as a boxed int.
			property.DefaultValue = 2;
			attributes = new List<System.Attribute>();
			// ControlType is one of only three definitions that add a custom attribute, alongside
			// DataProvider and visible. The attribute is described by a string that includes the
			// constructor-style setting SupportUserControl=false, and CustomAttributeFactory
			// builds it from that string. It must be added before the ToArray call below.
			attributes.Add(CustomAttributeFactory.Create("CaldaTro.Common.Resolvers.Attributes.ControlTypeSettingsAttribute(SupportUserControl=false), CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			property.Resolvers.SetResolvers("FORMATT", "ControlType", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// IsUserControl is the plain boolean in a group of four user-control flags. The three
			// that follow also carry SerializeToMetadata.
			property = new PropDefinition("IsUserControl", "System.Boolean");
			property.DisplayName = "IsUserControl";
			property.Description = "IsUserControl";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "IsUserControl", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The internal name ends in "Values", but the DisplayName and Description use the
			// singular "Value".
			property = new PropDefinition("IsUserControlWithFixedValues", "System.Boolean");
			property.DisplayName = "IsUserControlWithFixedValue";
			property.Description = "IsUserControlWithFixedValue";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			// SerializeToMetadata is set to the string "false" only on the three
			// IsUserControlWith... definitions.
			property.AddFlag("SerializeToMetadata", "false");
			property.Resolvers.SetResolvers("FORMATT", "IsUserControlWithFixedValues", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Same shape as IsUserControlWithFixedValues, including the singular display name and
			// the SerializeToMetadata flag.
			property = new PropDefinition("IsUserControlWithDynamicValues", "System.Boolean");
			property.DisplayName = "IsUserControlWithDynamicValue";
			property.Description = "IsUserControlWithDynamicValue";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.AddFlag("SerializeToMetadata", "false");
			property.Resolvers.SetResolvers("FORMATT", "IsUserControlWithDynamicValues", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Unlike the two before it, this one keeps the plural "Values" in its display text.
			property = new PropDefinition("IsUserControlWithCustomValues", "System.Boolean");
			property.DisplayName = "IsUserControlWithCustomValues";
			property.Description = "IsUserControlWithCustomValues";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.AddFlag("SerializeToMetadata", "false");
			property.Resolvers.SetResolvers("FORMATT", "IsUserControlWithCustomValues", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// DataSourceFrom uses its own CaldaTro converter and a string default.
			property = new PropDefinition("DataSourceFrom", "System.String");
			property.DisplayName = "Data Source From";
			property.Description = "Data Source From";
			property.ConverterTypeName = "CaldaTro.Common.Converters.DataSourceFromTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Control Info";
			// The default is the text "Values", which is also the DisplayName of ControlValues
			// further down. The two are separate strings with no link in this code.
			property.DefaultValue = "Values";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "DataSourceFrom", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Data provider reference, typed as a KBObjectReference.
			property = new PropDefinition("DataProvider", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Data Provider";
			property.Description = "Data Provider";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			// Second custom attribute in the method. It restricts the reference through an
			// AllowedType setting whose value is embedded in the string. Note the missing space
			// after the comma before the assembly name, which differs from the other attribute
			// strings.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=2a9e9aba-d2de-4801-ae7f-5e3819222daf),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			property.Resolvers.SetResolvers("FORMATT", "DataProvider", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The provider's parameters use the custom ObjectParametersType with an empty
			// converter name.
			property = new PropDefinition("DataProviderParameters", "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Parameters";
			property.Description = "Parameters";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "DataProviderParameters", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// ControlValues is shown simply as "Values". Its OnlyDefault flag uses "IfReadonly",
			// as on Name.
			property = new PropDefinition("ControlValues", "CaldaTro.Common.CustomTypes.CT_GXTXVAL_type, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Values";
			property.Description = "Values";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.AddFlag("OnlyDefault", "IfReadonly");
			property.Resolvers.SetResolvers("FORMATT", "ControlValues", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// InputType and EditAutocomplete are integers with StandardValuesConverter and a
			// default of 0. Only their Description text differs in substance.
			property = new PropDefinition("InputType", "System.Int32");
			property.DisplayName = "InputType";
			property.Description = "Enter and show data as values or as descriptions";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Control Info";
			property.DefaultValue = 0;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "InputType", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The shown name "Suggest" differs from the internal name EditAutocomplete.
			property = new PropDefinition("EditAutocomplete", "System.Int32");
			property.DisplayName = "Suggest";
			property.Description = "Offer suggestions while editing";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Control Info";
			property.DefaultValue = 0;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "EditAutocomplete", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// ControlItemValues and DPItemValuesFieldSpecifier below share the DisplayName
			// "ItemValues". Only the internal name and the Description tell them apart, so lookups
			// must use the internal name.
			property = new PropDefinition("ControlItemValues", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "ItemValues";
			property.Description = "Load Values from this attribute";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			// HideVariables is set to "true" only here and on ControlItemDescription.
			property.AddFlag("HideVariables", "true");
			property.Resolvers.SetResolvers("FORMATT", "ControlItemValues", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// String counterpart of ControlItemValues: it names a field specifier on the data
			// provider instead of an attribute reference.
			property = new PropDefinition("DPItemValuesFieldSpecifier", "System.String");
			property.DisplayName = "ItemValues";
			property.Description = "Load Values from dataprovider using this field specifier";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "DPItemValuesFieldSpecifier", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Shares the DisplayName "ItemDescriptions" with ControlItemDescription below, in the
			// same way the ItemValues pair does.
			property = new PropDefinition("DPItemDescriptionFieldSpecifier", "System.String");
			property.DisplayName = "ItemDescriptions";
			property.Description = "Load Descriptions from dataprovider using this field specifier";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "DPItemDescriptionFieldSpecifier", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Attribute-reference counterpart of DPItemDescriptionFieldSpecifier.
			property = new PropDefinition("ControlItemDescription", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "ItemDescriptions";
			property.Description = "Load Descriptions from this attribute";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.AddFlag("HideVariables", "true");
			// CanBeNone appears only here. The values reference above carries HideVariables but
			// not CanBeNone.
			property.AddFlag("CanBeNone", "true");
			property.Resolvers.SetResolvers("FORMATT", "ControlItemDescription", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Integer choice list with StandardValuesConverter and a default of 0, the same as
			// InputType.
			property = new PropDefinition("FilterOperator", "System.Int32");
			property.DisplayName = "FilterOperator";
			property.Description = "How the suggestions relate to the edit contents";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Control Info";
			property.DefaultValue = 0;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FilterOperator", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// MaxItems defaults to the integer 5 and uses a plain Int32Converter rather than a
			// choice list.
			property = new PropDefinition("MaxItems", "System.Int32");
			property.DisplayName = "SuggestMaxItems";
			property.Description = "Maximum number of items in the suggestion list";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			// Boxed int. A value of the wrong type here would not be caught at compile time,
			// because DefaultValue takes the value as written.
			property.DefaultValue = 5;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "MaxItems", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// One of the few booleans that default to true, along with AutoCorrection, visible,
			// Fill and AutoResize.
			property = new PropDefinition("ControlSortDescription", "System.Boolean");
			property.DisplayName = "SortDescriptions";
			property.Description = "SortDescriptions";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			property.DefaultValue = true;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "ControlSortDescription", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Defaults to false.
			property = new PropDefinition("CaseSensitive", "System.Boolean");
			property.DisplayName = "CaseSensitive";
			property.Description = "Whether to consider case when filtering suggestions";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			property.DefaultValue = false;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "CaseSensitive", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// ControlDirection is shown as "RadioDirection" and uses StandardValuesConverter with
			// the integer default 1.
			property = new PropDefinition("ControlDirection", "System.Int32");
			property.DisplayName = "RadioDirection";
			property.Description = "RadioDirection";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Control Info";
			property.DefaultValue = 1;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "ControlDirection", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Plain string with no default or flags.
			property = new PropDefinition("ControlTitle", "System.String");
			property.DisplayName = "ControlTitle";
			property.Description = "ControlTitle";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "ControlTitle", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Shown as "CheckedValue". It is paired with ControlUnCheckValue below, and both are
			// plain strings with no defaults.
			property = new PropDefinition("ControlCheckValue", "System.String");
			property.DisplayName = "CheckedValue";
			property.Description = "CheckedValue";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "ControlCheckValue", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Shown as "UncheckedValue".
			property = new PropDefinition("ControlUnCheckValue", "System.String");
			property.DisplayName = "UncheckedValue";
			property.Description = "UncheckedValue";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "ControlUnCheckValue", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Filter conditions use the custom ConditionType.
			property = new PropDefinition("ControlWhere", "CaldaTro.Common.CustomTypes.ConditionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Conditions";
			property.Description = "Filter conditions";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			// Indexable is set to "true" only on ControlWhere.
			property.AddFlag("Indexable", "true");
			property.Resolvers.SetResolvers("FORMATT", "ControlWhere", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Shown as "InstantiatedAttributes" and typed as the custom ParseAttributesList, with
			// an empty converter name.
			property = new PropDefinition("ControlRestrictedBy", "CaldaTro.Common.CustomTypes.ParseAttributesList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "InstantiatedAttributes";
			property.Description = "Additional restrictions by instantiated attributes list";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "ControlRestrictedBy", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The internal name is lowercase "count", while the shown name is "Count". Lookups
			// must match the lowercase form used in both the constructor and SetResolvers.
			property = new PropDefinition("count", "System.Int32");
			property.DisplayName = "Count";
			property.Description = "Count";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "count", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Shown as "EmptyItem" and defaults to false. EmptyItemText below supplies its text.
			property = new PropDefinition("AddEmptyItem", "System.Boolean");
			property.DisplayName = "EmptyItem";
			property.Description = "Adds an item for 'none/all' selection";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			property.DefaultValue = false;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AddEmptyItem", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// String property whose default is a fixed text value, marked with TranslatableString.
			property = new PropDefinition("EmptyItemText", "System.String");
			property.DisplayName = "EmptyItemText";
			property.Description = "Text associated with the empty item";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			// The default is stored exactly as written. This code performs no lookup or
			// translation on it.
			property.DefaultValue = "GX_EmptyItemText";
			attributes = new List<System.Attribute>();
			// TranslatableString appears only on EmptyItemText, with an empty value.
			property.AddFlag("TranslatableString", "");
			property.Resolvers.SetResolvers("FORMATT", "EmptyItemText", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Defaults to true.
			property = new PropDefinition("AutoCorrection", "System.Boolean");
			property.DisplayName = "Auto correction";
			property.Description = "Auto correction";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Control Info";
			property.DefaultValue = true;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AutoCorrection", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// String choice list with StandardValuesConverter and the string default "FirstWord".
			property = new PropDefinition("AutoCapitalization", "System.String");
			property.DisplayName = "Auto capitalization";
			property.Description = "Auto capitalization";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Control Info";
			property.DefaultValue = "FirstWord";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "AutoCapitalization", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
						
			// First of the \Attribute\Behavior properties. It uses the same
			// string-plus-StandardValuesConverter combination as AttNumDim and AutoCapitalization.
			property = new PropDefinition("EmptyAsNull", "System.String");
			property.DisplayName = "EmptyAsNull";
			property.Description = "EmptyAsNull";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Behavior";
			attributes = new List<System.Attribute>();
			property.AddFlag("Vallevan", "");
			// This flag carries a spaced label, "Empty as null", separate from the DisplayName
			// property set above. The two strings live in different places on the definition.
			property.AddFlag("DisplayName", "Empty as null");
			// WebLayoutProperty is set with an empty value here and on BackColor and ForeColor. It
			// is set to "Override" on visible.
			property.AddFlag("WebLayoutProperty", "");
			property.Resolvers.SetResolvers("FORMATT", "EmptyAsNull", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Defaults to false.
			property = new PropDefinition("ReadOnly", "System.Boolean");
			property.DisplayName = "ReadOnly";
			property.Description = "ReadOnly";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Behavior";
			property.DefaultValue = false;
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "ReadOnly", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// No default is set, unlike ReadOnly.
			property = new PropDefinition("IsPassword", "System.Boolean");
			property.DisplayName = "IsPassword";
			property.Description = "IsPassword";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Behavior";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "IsPassword", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// No default is set.
			property = new PropDefinition("Enabled", "System.Boolean");
			property.DisplayName = "Enabled";
			property.Description = "Enabled";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Behavior";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "Enabled", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The internal name is lowercase "visible". The capitalized "Visible" appears only in
			// the two flag values below.
			property = new PropDefinition("visible", "System.Boolean");
			property.DisplayName = "visible";
			property.Description = "visible";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Behavior";
			property.DefaultValue = true;
			attributes = new List<System.Attribute>();
			// Third and last custom attribute in the method. The string names the attribute type
			// with no constructor arguments.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// The "Override" value is used only here. The other WebLayoutProperty flags pass an
			// empty string.
			property.AddFlag("WebLayoutProperty", "Override");
			property.AddFlag("DisplayName", "Visible");
			// The flag key UserControls_ari_DisplayName is used as written. Its value matches the
			// DisplayName flag on the previous line.
			property.AddFlag("UserControls_ari_DisplayName", "Visible");
			property.Resolvers.SetResolvers("FORMATT", "visible", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Opens the \Attribute\Appearance group. It is a string choice list with default
			// "left".
			property = new PropDefinition("HorizontalAlignment", "System.String");
			property.DisplayName = "HorizontalAlignment";
			property.Description = "HorizontalAlignment";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Appearance";
			property.DefaultValue = "left";
			attributes = new List<System.Attribute>();
			property.AddFlag("OnlyDefault", "IfReadonly");
			// OldId records a second identifier, "Alignment", for this property alongside its
			// current name. It is set only here.
			property.AddFlag("OldId", "Alignment");
			property.Resolvers.SetResolvers("FORMATT", "HorizontalAlignment", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// BackColor is typed as System.Drawing.Color with ColorConverter. BackColorText below
			// is a separate property with a custom TextColor type that shares the same
			// DisplayName.
			property = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			property.DisplayName = "BackColor";
			property.Description = "BackColor";
			property.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			property.Category = "\\Attribute\\Appearance";
			attributes = new List<System.Attribute>();
			// The value is a composite-format pattern with one {0} placeholder. ForeColor,
			// BorderWidth and Font use the same key with patterns fore({0}), border({0}) and {0}.
			property.AddFlag("SpecificationLit_iNameFormat", "back({0})");
			property.AddFlag("Specificable", "IfNotText");
			property.AddFlag("NoSpecify", "");
			property.AddFlag("WebLayoutProperty", "");
			property.Resolvers.SetResolvers("FORMATT", "BackColor", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The TextColor type name carries an assembly name but no key token, unlike the other
			// CaldaTro type names here.
			property = new PropDefinition("BackColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			property.DisplayName = "BackColor";
			property.Description = "BackColor";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Appearance";
			// Color defaults are given as color names in text ("Black" here, "Lime" on
			// ForeColorText), not as Color values.
			property.DefaultValue = "Black";
			attributes = new List<System.Attribute>();
			property.AddFlag("SpecificationLit_iNameFormat", "back({0})");
			property.Resolvers.SetResolvers("FORMATT", "BackColorText", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Mirror of BackColor: same converter and flags, with the fore({0}) pattern.
			property = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			property.DisplayName = "ForeColor";
			property.Description = "ForeColor";
			property.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			property.Category = "\\Attribute\\Appearance";
			attributes = new List<System.Attribute>();
			property.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			property.AddFlag("Specificable", "IfNotText");
			property.AddFlag("NoSpecify", "");
			property.AddFlag("WebLayoutProperty", "");
			property.Resolvers.SetResolvers("FORMATT", "ForeColor", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Text-color partner of ForeColor. It has only the fore({0}) pattern flag and none of
			// ForeColor's other flags.
			property = new PropDefinition("ForeColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			property.DisplayName = "ForeColor";
			property.Description = "ForeColor";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Appearance";
			property.DefaultValue = "Lime";
			attributes = new List<System.Attribute>();
			property.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			property.Resolvers.SetResolvers("FORMATT", "ForeColorText", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Defaults to true and carries only NoSpecify.
			property = new PropDefinition("Fill", "System.Boolean");
			property.DisplayName = "Fill";
			property.Description = "Fill";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Appearance";
			property.DefaultValue = true;
			attributes = new List<System.Attribute>();
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMATT", "Fill", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Integer choice list defaulting to 2, with NoSpecify.
			property = new PropDefinition("BorderStyle", "System.Int32");
			property.DisplayName = "BorderStyle";
			property.Description = "BorderStyle";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Attribute\\Appearance";
			property.DefaultValue = 2;
			attributes = new List<System.Attribute>();
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMATT", "BorderStyle", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// BorderWidth defaults to 1 and has the border({0}) pattern together with Specificable
			// "IfNotText", like the color properties.
			property = new PropDefinition("BorderWidth", "System.Int32");
			property.DisplayName = "BorderWidth";
			property.Description = "BorderWidth";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Appearance";
			property.DefaultValue = 1;
			attributes = new List<System.Attribute>();
			property.AddFlag("SpecificationLit_iNameFormat", "border({0})");
			property.AddFlag("Specificable", "IfNotText");
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMATT", "BorderWidth", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Typed as System.Drawing.Font with an empty converter name. The FontSize, FontName
			// and Font style booleans that follow are separate definitions with no link to it in
			// this code.
			property = new PropDefinition("Font", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			property.DisplayName = "Font";
			property.Description = "Font";
			property.ConverterTypeName = "";
			property.Category = "\\Attribute\\Appearance";
			// The default is one comma-separated string holding a name, a size and a style, not a
			// Font object.
			property.DefaultValue = "Microsoft Sans Serif,8,style=Bold";
			attributes = new List<System.Attribute>();
			property.AddFlag("SpecificationLit_iNameFormat", "{0}");
			property.Resolvers.SetResolvers("FORMATT", "Font", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Plain integer with no default.
			property = new PropDefinition("FontSize", "System.Int32");
			property.DisplayName = "FontSize";
			property.Description = "FontSize";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Appearance";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FontSize", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Plain string with no default.
			property = new PropDefinition("FontName", "System.String");
			property.DisplayName = "FontName";
			property.Description = "FontName";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Appearance";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FontName", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Font style booleans FontBold, FontItalic, FontUnderline and FontStrikethru share one
			// shape: boolean, BooleanConverter, Appearance category, no default and no flags.
			property = new PropDefinition("FontBold", "System.Boolean");
			property.DisplayName = "FontBold";
			property.Description = "FontBold";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Appearance";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FontBold", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FontItalic", "System.Boolean");
			property.DisplayName = "FontItalic";
			property.Description = "FontItalic";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Appearance";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FontItalic", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FontUnderline", "System.Boolean");
			property.DisplayName = "FontUnderline";
			property.Description = "FontUnderline";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Appearance";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FontUnderline", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Last of the four font style booleans.
			property = new PropDefinition("FontStrikethru", "System.Boolean");
			property.DisplayName = "FontStrikethru";
			property.Description = "FontStrikethru";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Appearance";
			attributes = new List<System.Attribute>();
			property.Resolvers.SetResolvers("FORMATT", "FontStrikethru", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Only entry in the \Attribute\Layout category itself. It defaults to true and has
			// NoSpecify.
			property = new PropDefinition("AutoResize", "System.Boolean");
			property.DisplayName = "AutoResize";
			property.Description = "AutoResize";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Layout";
			property.DefaultValue = true;
			attributes = new List<System.Attribute>();
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMATT", "AutoResize", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Left, Top, Width and Height sit one level deeper, in \Attribute\Layout\Position. All
			// four are integers with NoSpecify, and their defaults are 10, 10, 30 and 17.
			property = new PropDefinition("Left", "System.Int32");
			property.DisplayName = "Left";
			property.Description = "Left";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Layout\\Position";
			property.DefaultValue = 10;
			attributes = new List<System.Attribute>();
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMATT", "Left", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("Top", "System.Int32");
			property.DisplayName = "Top";
			property.Description = "Top";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Layout\\Position";
			property.DefaultValue = 10;
			attributes = new List<System.Attribute>();
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMATT", "Top", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Width and Height add OnlyDefault "IfReadonly" on top of NoSpecify, which Left and
			// Top do not.
			property = new PropDefinition("Width", "System.Int32");
			property.DisplayName = "Width";
			property.Description = "Width";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Layout\\Position";
			property.DefaultValue = 30;
			attributes = new List<System.Attribute>();
			property.AddFlag("NoSpecify", "");
			// Same flag value as on Name, ControlValues and HorizontalAlignment.
			property.AddFlag("OnlyDefault", "IfReadonly");
			property.Resolvers.SetResolvers("FORMATT", "Width", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Last definition added, so it ends up at the end of the collection.
			property = new PropDefinition("Height", "System.Int32");
			property.DisplayName = "Height";
			property.Description = "Height";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Attribute\\Layout\\Position";
			property.DefaultValue = 17;
			attributes = new List<System.Attribute>();
			property.AddFlag("NoSpecify", "");
			property.AddFlag("OnlyDefault", "IfReadonly");
			property.Resolvers.SetResolvers("FORMATT", "Height", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			
		}
		/// <summary>
		/// Created once when the type is initialized and shared by all instances and calls. Accept
		/// asks it for the context resolver, and every SetResolvers call receives this same object.
		/// </summary>
		private static IResolverFactory m_factory = new FORMATTPropertyResolverFactory();
		/// <summary>
		/// Single shared parent resolver passed to every definition's SetResolvers call. Because it
		/// is static, any state it holds is shared by all collections this loader fills.
		/// </summary>
		private static IParentResolver m_parentResolver = new ControlParentResolver();
	}
}
