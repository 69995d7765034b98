/*
 * Fills a caller-supplied PropDefinitionCollection with the property schema used for "RPT_ATT"
 * controls. Accept first gives the collection a context resolver from the shared factory. It then
 * builds one PropDefinition after another, setting the key, value type, display text, converter,
 * category, optional default and flags. Each definition is bound to the same "RPT_ATT" resolver
 * pair and appended. The factory and the ControlParentResolver are static, so every definition and
 * every call shares those two instances. Every definition sits in the \Attribute category except
 * the closing group, which uses the nested \Attribute\EditFlags category.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state and reads only the two static fields at the end, so any instance
	/// fills a collection in the same way.
	/// </summary>
	public sealed class RPT_ATTDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Changes the passed collection and returns nothing. Each block reuses the local
		/// propDefinition but always gives it a new instance after Add, so a definition already in
		/// the collection is never touched again. Dropping one of those new PropDefinition lines
		/// would make the next block overwrite fields of the previous definition and add the same
		/// object twice. A null collection throws NullReferenceException at the first assignment,
		/// before anything is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added. GetContextResolver is called again on every
			// Accept, so what gets stored depends on what the shared factory returns each time.
			properties.ContextResolver = RPT_ATTDefinitionLoader.m_factory.GetContextResolver();
			// The constructor takes the property key and the value type as a string: short
			// framework names here, and assembly-qualified names for the custom and System.Drawing
			// types below. The key must match the second SetResolvers argument in the same block,
			// and every block here keeps that match.
			PropDefinition propDefinition = new PropDefinition("RPT_TEXT_MODE", "System.Boolean");
			propDefinition.DisplayName = "TextMode";
			propDefinition.Description = "Text Mode";
			// Converters are named by assembly-qualified strings rather than Type objects, so the
			// compiler cannot catch a mistyped name; it only shows up once something resolves the
			// string.
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The doubled backslash in the C# literal is one character, so the stored category is
			// \Attribute; the edit-flag group near the end adds a second segment to this same
			// root.
			propDefinition.Category = "\\Attribute";
			// A boxed bool, so the runtime type of the default matches the declared
			// System.Boolean. Several custom-typed properties below store strings as defaults
			// instead.
			propDefinition.DefaultValue = false;
			// A fresh list per definition. Nothing is ever added to it, so the array assigned
			// below has zero length in every block.
			List<Attribute> attributes = new List<Attribute>();
			// Binds the property to the "RPT_ATT" resolvers under its own key, passing both shared
			// static instances and false as the last argument, as every block does. Renaming a
			// property means changing both the constructor key and this key.
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_TEXT_MODE", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			// List.ToArray returns a new array, so each definition gets its own zero-length array
			// instead of sharing one.
			propDefinition.Attributes = attributes.ToArray();
			// All fields of the definition are set before this call, and Accept does not change
			// the definition after adding it.
			properties.Add(propDefinition);
			// A string with no default; the display name Name differs from the key
			// RPT_INTERNAL_NAME.
			propDefinition = new PropDefinition("RPT_INTERNAL_NAME", "System.String");
			propDefinition.DisplayName = "Name";
			propDefinition.Description = "Name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			// CantReset is given an empty value, so only the flag name carries anything; this
			// definition also sets no DefaultValue.
			propDefinition.AddFlag("CantReset", "");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_INTERNAL_NAME", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_ID", "System.Int32");
			propDefinition.DisplayName = "Id";
			propDefinition.Description = "Control Id";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			// RPT_ID defaults to 1, a boxed int matching System.Int32, while RPT_X and RPT_Y
			// further down default to 0.
			propDefinition.DefaultValue = 1;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_ID", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_VISIBLE", "System.Boolean");
			propDefinition.DisplayName = "Visible";
			propDefinition.Description = "Visible";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			// Among the boolean keys with the RPT_ prefix, RPT_VISIBLE is the one that defaults to
			// true; RPT_TEXT_MODE and RPT_WORDWRAP default to false.
			propDefinition.DefaultValue = true;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_VISIBLE", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("ControlName", "System.String");
			propDefinition.DisplayName = "ControlName";
			propDefinition.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			// ControlName carries three flags: SpecificationFormat with normalizeControlName,
			// Specificable with an empty value, and OnlyDefault with IfReadonly. The Description
			// states the expected form of the name, but nothing in this method checks it.
			propDefinition.AddFlag("SpecificationFormat", "normalizeControlName");
			propDefinition.AddFlag("Specificable", "");
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "ControlName", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The custom types from CaldaTro.Common are named without a Version, unlike
			// the framework types. Resolution then depends on whichever version of that assembly
			// is loaded.
			propDefinition = new PropDefinition("AttID", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Attribute";
			propDefinition.Description = "Attribute";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttID", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// AttType and BaseAttType, next, are plain Int32 properties with Int32Converter, no
			// default and no flags.
			propDefinition = new PropDefinition("AttType", "System.Int32");
			propDefinition.DisplayName = "AttType";
			propDefinition.Description = "AttType";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttType", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("BaseAttType", "System.Int32");
			propDefinition.DisplayName = "BaseAttType";
			propDefinition.Description = "BaseAttType";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "BaseAttType", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("PROP_EXT_BASE_ATT_COLLECTION", "System.Boolean");
			// The display name and description repeat the key itself, as they do for several keys
			// in this part of the method.
			propDefinition.DisplayName = "PROP_EXT_BASE_ATT_COLLECTION";
			propDefinition.Description = "PROP_EXT_BASE_ATT_COLLECTION";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "PROP_EXT_BASE_ATT_COLLECTION", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("AttName", "System.String");
			propDefinition.DisplayName = "AttName";
			propDefinition.Description = "AttName";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttName", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("FieldSpecName", "System.String");
			propDefinition.DisplayName = "FieldSpecName";
			propDefinition.Description = "FieldSpecName";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "FieldSpecName", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("AttDateFormat", "System.String");
			propDefinition.DisplayName = "AttDateFormat";
			propDefinition.Description = "AttDateFormat";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttDateFormat", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("GxObjClass", "System.Int32");
			propDefinition.DisplayName = "GxObjClass";
			propDefinition.Description = "GxObjClass";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			// GxObjClass defaults to -1, the only negative default in the method, stored as a
			// boxed int.
			propDefinition.DefaultValue = -1;
			attributes = new List<Attribute>();
			// WebLayoutProperty has an empty value here and again on GxFormat, the only other
			// definition that carries it.
			propDefinition.AddFlag("WebLayoutProperty", "");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "GxObjClass", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// isVariable defaults to false, while isAttribute right after it sets no default even
			// though both are booleans.
			propDefinition = new PropDefinition("isVariable", "System.Boolean");
			propDefinition.DisplayName = "isVariable";
			propDefinition.Description = "isVariable";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			propDefinition.DefaultValue = false;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "isVariable", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("isAttribute", "System.Boolean");
			propDefinition.DisplayName = "isAttribute";
			propDefinition.Description = "isAttribute";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "isAttribute", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("ColCount", "System.Int32");
			propDefinition.DisplayName = "ColCount";
			propDefinition.Description = "ColCount";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			// ColCount shares the Specificable flag with ControlName but carries none of its other
			// flags.
			propDefinition.AddFlag("Specificable", "");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "ColCount", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("ControlType", "System.Int32");
			propDefinition.DisplayName = "ControlType";
			propDefinition.Description = "ControlType";
			// The value type stays System.Int32, but the converter is a CaldaTro.Common type.
			// Apart from GxFormat, every other Int32 property here uses Int32Converter. The
			// default below is the plain int 2.
			propDefinition.ConverterTypeName = "CaldaTro.Common.Converters.ControlTypeTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Attribute";
			propDefinition.DefaultValue = 2;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "ControlType", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("IsEnumerated", "System.Boolean");
			propDefinition.DisplayName = "BasedOnEnumerated";
			propDefinition.Description = "BasedOnEnumerated";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			// Besides the DisplayName property set to BasedOnEnumerated, a flag named DisplayName
			// carries the spaced text Based on Enumerated. Both are stored, and this method does
			// not choose between them.
			propDefinition.AddFlag("DisplayName", "Based on Enumerated");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "IsEnumerated", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Holds a CaldaTro.Common EnumValues value and is shown as EnumValues; it is one of
			// the custom-typed definitions whose converter name is left empty.
			propDefinition = new PropDefinition("IDEnumDefinedValues", "CaldaTro.Common.CustomTypes.EnumValues, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "EnumValues";
			propDefinition.Description = "EnumValues";
			propDefinition.ConverterTypeName = "";
			// Assigned the string "true" rather than a bool; IDEnumDefinedValues is the only
			// definition in the method that sets ShouldSerializeType.
			propDefinition.ShouldSerializeType = "true";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			// The flag values here are strings. "Indexable" carries "true", while "Vallevan"
			// carries an empty value.
			propDefinition.AddFlag("Indexable", "true");
			propDefinition.AddFlag("Vallevan", "");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "IDEnumDefinedValues", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RowIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "RowIndex";
			propDefinition.Description = "RowIndex";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Attribute";
			// The IndexExpression default is the string "1", not an int or an IndexExpression, so
			// DefaultValue holds a string here and for ColIndex below.
			propDefinition.DefaultValue = "1";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RowIndex", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("ColIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "ColIndex";
			propDefinition.Description = "ColIndex";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Attribute";
			propDefinition.DefaultValue = "1";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "ColIndex", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// FieldSpecifier sets no default and no flags, and its converter name is empty, the
			// same as AttID.
			propDefinition = new PropDefinition("FieldSpecifier", "CaldaTro.Common.CustomTypes.SDTItemType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "FieldSpecifier";
			propDefinition.Description = "Field Specifier";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "FieldSpecifier", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("AttNumDim", "System.String");
			propDefinition.DisplayName = "Dimensions";
			propDefinition.Description = "Dimensions";
			// A string property whose converter is the StandardValuesConverter from
			// Jalnora.Common.Properties, the same converter GxFormat uses for an Int32.
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			// AttNumDim carries Vallevan with an empty value, as IDEnumDefinedValues does; no
			// other definition has this flag.
			propDefinition.AddFlag("Vallevan", "");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttNumDim", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// AttCollection defaults to false, while PROP_EXT_BASE_ATT_COLLECTION above is a
			// separate boolean with no default.
			propDefinition = new PropDefinition("AttCollection", "System.Boolean");
			propDefinition.DisplayName = "Collection";
			propDefinition.Description = "Collection";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			propDefinition.DefaultValue = false;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttCollection", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_TEXT", "System.String");
			propDefinition.DisplayName = "Text";
			propDefinition.Description = "Control text";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			// The default is the literal word Text, so a new definition starts with visible text
			// rather than an empty string.
			propDefinition.DefaultValue = "Text";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_TEXT", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_X", "System.Int32");
			propDefinition.DisplayName = "X";
			propDefinition.Description = "Horizontal position";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			// RPT_X and RPT_Y both default to 0, given as boxed ints that match the declared
			// System.Int32.
			propDefinition.DefaultValue = 0;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_X", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_Y", "System.Int32");
			propDefinition.DisplayName = "Y";
			propDefinition.Description = "Vertical position";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			propDefinition.DefaultValue = 0;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_Y", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_WIDTH", "System.Int32");
			propDefinition.DisplayName = "Width";
			propDefinition.Description = "Width";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			// RPT_WIDTH defaults to 100, whereas RPT_HEIGHT next sets no default at all. From here
			// to RPT_WORDWRAP, every definition except GxFormat carries OnlyDefault with
			// IfReadonly, as ControlName does.
			propDefinition.DefaultValue = 100;
			attributes = new List<Attribute>();
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_WIDTH", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_HEIGHT", "System.Int32");
			propDefinition.DisplayName = "Height";
			propDefinition.Description = "Height";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_HEIGHT", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Both the value type and the converter use assembly-qualified System.Drawing names,
			// unlike the framework types above, which use the System assembly.
			propDefinition = new PropDefinition("RPT_FORECOLOR", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			propDefinition.DisplayName = "ForeColor";
			propDefinition.Description = "Fore Color";
			propDefinition.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			propDefinition.Category = "\\Attribute";
			// Color defaults are converted immediately, unlike the string defaults of custom
			// types. ConvertFromInvariantString("Black") returns a boxed System.Drawing.Color, so
			// DefaultValue matches the declared type. A new ColorConverter is created for each
			// color default.
			propDefinition.DefaultValue = new ColorConverter().ConvertFromInvariantString("Black");
			attributes = new List<Attribute>();
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_FORECOLOR", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_BACKCOLOR", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			propDefinition.DisplayName = "BackColor";
			propDefinition.Description = "Back Color";
			propDefinition.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			propDefinition.Category = "\\Attribute";
			// Converts the named color Transparent the same way, so the back color default is also
			// a Color and not a string.
			propDefinition.DefaultValue = new ColorConverter().ConvertFromInvariantString("Transparent");
			attributes = new List<Attribute>();
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_BACKCOLOR", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_BORDERS", "CaldaTro.Common.Parts.Layout.ApplyBorders, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Borders";
			propDefinition.Description = "Borders";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Attribute";
			// The ApplyBorders default is kept as the string None; it is not converted here,
			// unlike the color defaults just above.
			propDefinition.DefaultValue = "None";
			attributes = new List<Attribute>();
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_BORDERS", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_BORDERWIDTH", "System.Int32");
			propDefinition.DisplayName = "BorderWidth";
			propDefinition.Description = "Border Width";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			// RPT_BORDERWIDTH defaults to 1 even though RPT_BORDERS defaults to None; this method
			// sets the two defaults independently and does not link them.
			propDefinition.DefaultValue = 1;
			attributes = new List<Attribute>();
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_BORDERWIDTH", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_BORDERCOLOR", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			propDefinition.DisplayName = "BorderColor";
			propDefinition.Description = "Border Color";
			propDefinition.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			propDefinition.Category = "\\Attribute";
			// Repeats the ForeColor default: a separate ColorConverter converts Black again and
			// gives an equal Color value.
			propDefinition.DefaultValue = new ColorConverter().ConvertFromInvariantString("Black");
			attributes = new List<Attribute>();
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_BORDERCOLOR", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_ALIGNMENT", "CaldaTro.Common.Parts.Layout.Alignment, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Alignment";
			propDefinition.Description = "Alignment";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Attribute";
			// The Alignment default is the string TopLeft, kept unconverted like the RPT_BORDERS
			// default.
			propDefinition.DefaultValue = "TopLeft";
			attributes = new List<Attribute>();
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_ALIGNMENT", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_FONT", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			propDefinition.DisplayName = "Font";
			propDefinition.Description = "Font";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Attribute";
			// The declared type is System.Drawing.Font, but the default is a string giving a face
			// name and a size of 8, and the converter name is empty. Unlike the Color properties,
			// no Font object is created here.
			propDefinition.DefaultValue = "Microsoft Sans Serif,8";
			attributes = new List<Attribute>();
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_FONT", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("GxFormat", "System.Int32");
			propDefinition.DisplayName = "Format";
			propDefinition.Description = "Format";
			// An Int32 whose converter is StandardValuesConverter rather than Int32Converter. It
			// sets no default and is the one layout entry between RPT_WIDTH and RPT_WORDWRAP
			// without OnlyDefault.
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Attribute";
			attributes = new List<Attribute>();
			propDefinition.AddFlag("WebLayoutProperty", "");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "GxFormat", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RPT_WORDWRAP", "System.Boolean");
			propDefinition.DisplayName = "WordWrap";
			propDefinition.Description = "Word wrap";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute";
			propDefinition.DefaultValue = false;
			attributes = new List<Attribute>();
			// RPT_WORDWRAP defaults to false and is the last definition in the plain \Attribute
			// category.
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "RPT_WORDWRAP", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("AttEditNameProtected", "System.Boolean");
			propDefinition.DisplayName = "AttEditNameProtected";
			propDefinition.Description = "AttEditNameProtected";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// From here to the end the category is \Attribute\EditFlags. All six of these booleans
			// use BooleanConverter and carry no flags.
			propDefinition.Category = "\\Attribute\\EditFlags";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttEditNameProtected", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("IsStandardVariable", "System.Boolean");
			propDefinition.DisplayName = "IsStandardVariable";
			propDefinition.Description = "Is standard variable";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute\\EditFlags";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "IsStandardVariable", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("idIsAutoDefinedVariable", "System.Boolean");
			propDefinition.DisplayName = "IsAutoDefinedVariable";
			propDefinition.Description = "Is autodefined variable";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute\\EditFlags";
			// The only EditFlags entry with an explicit false default; its key starts with id, but
			// its DisplayName does not.
			propDefinition.DefaultValue = false;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "idIsAutoDefinedVariable", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("AttEditDisableArrays", "System.Boolean");
			propDefinition.DisplayName = "AttEditDisableArrays";
			propDefinition.Description = "AttEditDisableArrays";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute\\EditFlags";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttEditDisableArrays", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("AttEditNewVariable", "System.Boolean");
			propDefinition.DisplayName = "AttEditNewVariable";
			propDefinition.Description = "AttEditNewVariable";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute\\EditFlags";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttEditNewVariable", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("AttEditDontAssign", "System.Boolean");
			propDefinition.DisplayName = "AttEditDontAssign";
			propDefinition.Description = "AttEditDontAssign";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Attribute\\EditFlags";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("RPT_ATT", "AttEditDontAssign", RPT_ATTDefinitionLoader.m_parentResolver, RPT_ATTDefinitionLoader.m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
		}

		/// <summary>
		/// Created once, when the type is initialized, and shared by every Accept call. It supplies
		/// the collection's ContextResolver and is passed to every SetResolvers call.
		/// </summary>
		private static IResolverFactory m_factory = new RPT_ATTPropertyResolverFactory();

		/// <summary>
		/// Passed with the factory to every SetResolvers call, so one parent resolver instance
		/// serves every property of every collection this loader fills.
		/// </summary>
		private static IParentResolver m_parentResolver = new ControlParentResolver();
	}
}
