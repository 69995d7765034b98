/*
 * Registers the design-time definitions of a FORMRECT element's properties into a
 * PropDefinitionCollection supplied by the caller. Accept first attaches a context resolver
 * obtained from a shared static FORMRECTPropertyResolverFactory. It then builds 18 PropDefinition
 * objects in a fixed order, each with a type name, display text, converter, category path,
 * optional default and flags. Every definition is linked to its resolvers through SetResolvers
 * with the element name "FORMRECT", its own property key, a null parent resolver and that same
 * factory. The factory's constructor registers a resolver under each of these 18 keys, so the keys
 * here must match its table exactly, including the lower-case "visible".
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no per-instance state, only the two static fields below, so every instance feeds the
	/// same factory into the collections it fills.
	/// </summary>
	public sealed class FORMRECTDefinitionLoader : IDefinitionLoader
	{
		#region Construction/destruction

		/// <summary>
		/// Created once when the type is initialized and shared by every Accept call; it supplies
		/// both the collection's context resolver and, through SetResolvers, the per-property
		/// resolvers.
		/// </summary>
		static IResolverFactory m_factory = new FORMRECTPropertyResolverFactory();
		/// <summary>
		/// Holds null, and every SetResolvers call below passes it as the parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		#endregion

		#region Converter names

		/// <summary>
		/// Converters are given as assembly-qualified type names in strings and assigned to
		/// ConverterTypeName, so a misspelt name is not caught at compile time.
		/// </summary>
		const string INT32_CONVERTER = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		const string STRING_CONVERTER = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		const string BOOLEAN_CONVERTER = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		/// <summary>
		/// COLOR_TYPE names a value type rather than a converter; BackColor and ForeColor use it as
		/// their property type and pair it with COLOR_CONVERTER.
		/// </summary>
		const string COLOR_TYPE = "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
		const string COLOR_CONVERTER = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

		#endregion

		#region IDefinitionLoader member

		/// <summary>
		/// Nothing here clears the collection or checks for names already present, so a second call
		/// on the same collection passes each of the 18 definitions to Add again.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added; a null collection throws NullReferenceException
			// here, before anything is built.
			properties.ContextResolver = m_factory.GetContextResolver();

			// One definition variable and one attribute list are reused for every property; each
			// block replaces both before using them, so nothing carries over from the previous
			// property.
			PropDefinition definition;
			List<Attribute> attributeList;

			#region HelpKeyword

			definition = new PropDefinition("HelpKeyword", "System.Int32");
			definition.DisplayName = "HelpKeyword";
			definition.Description = "HelpKeyword";
			definition.ConverterTypeName = INT32_CONVERTER;
			// In the C# source "\\Rect" is the string \Rect; nested categories such as
			// \Rect\Behavior and \Rect\Layout\Position extend the same backslash-separated path.
			definition.Category = "\\Rect";
			attributeList = new List<Attribute>();
			// Same call in every block: the second argument must equal a key registered in
			// FORMRECTPropertyResolverFactory, here "HelpKeyword", and the last argument is false
			// for all 18 properties.
			definition.Resolvers.SetResolvers("FORMRECT", "HelpKeyword", m_parentResolver, m_factory, false);
			// The list stays empty, so ToArray yields a zero-length array rather than null; only
			// the visible definition adds an attribute.
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region FormType

			definition = new PropDefinition("FormType", "System.String");
			definition.DisplayName = "FormType";
			definition.Description = "FormType";
			definition.ConverterTypeName = STRING_CONVERTER;
			// FormType is the only definition that sets ShouldSerializeType, and it passes the
			// string "false", not a bool.
			definition.ShouldSerializeType = "false";
			definition.Category = "\\Rect";
			attributeList = new List<Attribute>();
			definition.Resolvers.SetResolvers("FORMRECT", "FormType", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region Name

			definition = new PropDefinition("Name", "System.String");
			definition.DisplayName = "Name";
			definition.Description = "Name";
			definition.ConverterTypeName = STRING_CONVERTER;
			definition.Category = "\\Rect";
			attributeList = new List<Attribute>();
			// Name carries four flags; its format "ctlname({0})" has a {0} placeholder, and the
			// same flag key appears below with "border({0})", "back({0})" and "fore({0})".
			definition.AddFlag("SpecificationLit_iNameFormat", "ctlname({0})");
			definition.AddFlag("SpecificationFormat", "normalizeControlName");
			// NoSpecify is always added with an empty value, here and in nine other blocks.
			definition.AddFlag("NoSpecify", "");
			// The same OnlyDefault/IfReadonly pair is also set on Width and Height.
			definition.AddFlag("OnlyDefault", "IfReadonly");
			definition.Resolvers.SetResolvers("FORMRECT", "Name", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region Tag

			definition = new PropDefinition("Tag", "System.String");
			definition.DisplayName = "Tag";
			definition.Description = "Tag";
			definition.ConverterTypeName = STRING_CONVERTER;
			definition.Category = "\\Rect";
			attributeList = new List<Attribute>();
			definition.AddFlag("NoSpecify", "");
			definition.Resolvers.SetResolvers("FORMRECT", "Tag", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region FromDefault

			definition = new PropDefinition("FromDefault", "System.Boolean");
			definition.DisplayName = "FromDefault";
			definition.Description = "FromDefault";
			definition.ConverterTypeName = BOOLEAN_CONVERTER;
			definition.Category = "\\Rect";
			// Boxed bool default; FromStyle uses the same false, while visible uses true.
			definition.DefaultValue = false;
			attributeList = new List<Attribute>();
			definition.Resolvers.SetResolvers("FORMRECT", "FromDefault", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region FromStyle

			definition = new PropDefinition("FromStyle", "System.Boolean");
			definition.DisplayName = "FromStyle";
			definition.Description = "FromStyle";
			definition.ConverterTypeName = BOOLEAN_CONVERTER;
			definition.Category = "\\Rect";
			definition.DefaultValue = false;
			attributeList = new List<Attribute>();
			definition.Resolvers.SetResolvers("FORMRECT", "FromStyle", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region PROP_RNT_CAPTION

			// The key PROP_RNT_CAPTION differs from the display name "Caption"; SetResolvers and
			// the factory use the key, not the display name.
			definition = new PropDefinition("PROP_RNT_CAPTION", "System.String");
			definition.DisplayName = "Caption";
			definition.Description = "Caption";
			definition.ConverterTypeName = STRING_CONVERTER;
			definition.Category = "\\Rect";
			attributeList = new List<Attribute>();
			definition.Resolvers.SetResolvers("FORMRECT", "PROP_RNT_CAPTION", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region Enabled

			definition = new PropDefinition("Enabled", "System.Boolean");
			definition.DisplayName = "Enabled";
			definition.Description = "Enabled";
			definition.ConverterTypeName = BOOLEAN_CONVERTER;
			// Enabled and visible are the only properties in the Behavior sub-category.
			definition.Category = "\\Rect\\Behavior";
			attributeList = new List<Attribute>();
			definition.Resolvers.SetResolvers("FORMRECT", "Enabled", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region visible

			// The key is lower-case "visible" and matches the factory entry with that spelling,
			// while the DisplayName flags below carry "Visible".
			definition = new PropDefinition("visible", "System.Boolean");
			definition.DisplayName = "visible";
			definition.Description = "visible";
			definition.ConverterTypeName = BOOLEAN_CONVERTER;
			definition.Category = "\\Rect\\Behavior";
			definition.DefaultValue = true;
			attributeList = new List<Attribute>();
			// The attribute is built from its type name through CustomAttributeFactory, which
			// makes this the only definition with a non-empty Attributes array.
			attributeList.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// WebLayoutProperty gets "Override" here, whereas BackColor and ForeColor set the same
			// flag with an empty value.
			definition.AddFlag("WebLayoutProperty", "Override");
			definition.AddFlag("DisplayName", "Visible");
			definition.AddFlag("UserControls_ari_DisplayName", "Visible");
			definition.Resolvers.SetResolvers("FORMRECT", "visible", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region BorderStyle

			definition = new PropDefinition("BorderStyle", "System.Int32");
			definition.DisplayName = "BorderStyle";
			definition.Description = "BorderStyle";
			// BorderStyle writes its converter name inline instead of using a constant, and unlike
			// the System converter names this one carries a Version part.
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = "\\Rect\\Appearance";
			// Boxed int default 2; BorderWidth below defaults to 1.
			definition.DefaultValue = 2;
			attributeList = new List<Attribute>();
			definition.AddFlag("NoSpecify", "");
			definition.Resolvers.SetResolvers("FORMRECT", "BorderStyle", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region BorderWidth

			definition = new PropDefinition("BorderWidth", "System.Int32");
			definition.DisplayName = "BorderWidth";
			definition.Description = "BorderWidth";
			definition.ConverterTypeName = INT32_CONVERTER;
			definition.Category = "\\Rect\\Appearance";
			definition.DefaultValue = 1;
			attributeList = new List<Attribute>();
			// BorderWidth, BackColor and ForeColor each set SpecificationLit_iNameFormat,
			// Specificable=IfNotText and NoSpecify together.
			definition.AddFlag("SpecificationLit_iNameFormat", "border({0})");
			definition.AddFlag("Specificable", "IfNotText");
			definition.AddFlag("NoSpecify", "");
			definition.Resolvers.SetResolvers("FORMRECT", "BorderWidth", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region BackColor

			// The value type is the System.Drawing.Color name held in COLOR_TYPE, paired with
			// ColorConverter.
			definition = new PropDefinition("BackColor", COLOR_TYPE);
			definition.DisplayName = "BackColor";
			definition.Description = "BackColor";
			definition.ConverterTypeName = COLOR_CONVERTER;
			definition.Category = "\\Rect\\Appearance";
			attributeList = new List<Attribute>();
			definition.AddFlag("SpecificationLit_iNameFormat", "back({0})");
			definition.AddFlag("Specificable", "IfNotText");
			definition.AddFlag("NoSpecify", "");
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("FORMRECT", "BackColor", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region ForeColor

			definition = new PropDefinition("ForeColor", COLOR_TYPE);
			definition.DisplayName = "ForeColor";
			definition.Description = "ForeColor";
			definition.ConverterTypeName = COLOR_CONVERTER;
			definition.Category = "\\Rect\\Appearance";
			attributeList = new List<Attribute>();
			definition.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			definition.AddFlag("Specificable", "IfNotText");
			definition.AddFlag("NoSpecify", "");
			definition.AddFlag("WebLayoutProperty", "");
			definition.Resolvers.SetResolvers("FORMRECT", "ForeColor", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region ForeColorText

			// A second color property that shares the display name and the "fore({0})" format with
			// ForeColor but has its own key and a CaldaTro.Common type.
			definition = new PropDefinition("ForeColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			definition.DisplayName = "ForeColor";
			definition.Description = "ForeColor";
			// An empty converter name, where every other definition here names a converter.
			definition.ConverterTypeName = "";
			definition.Category = "\\Rect\\Appearance";
			// The default is stored as the string "Lime", not as a Color instance.
			definition.DefaultValue = "Lime";
			attributeList = new List<Attribute>();
			definition.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			definition.Resolvers.SetResolvers("FORMRECT", "ForeColorText", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region Left

			definition = new PropDefinition("Left", "System.Int32");
			definition.DisplayName = "Left";
			definition.Description = "Left";
			definition.ConverterTypeName = INT32_CONVERTER;
			definition.Category = "\\Rect\\Layout\\Position";
			// Left and Top both default to 10 and share \Rect\Layout\Position with Width and
			// Height.
			definition.DefaultValue = 10;
			attributeList = new List<Attribute>();
			definition.AddFlag("NoSpecify", "");
			definition.Resolvers.SetResolvers("FORMRECT", "Left", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region Top

			definition = new PropDefinition("Top", "System.Int32");
			definition.DisplayName = "Top";
			definition.Description = "Top";
			definition.ConverterTypeName = INT32_CONVERTER;
			definition.Category = "\\Rect\\Layout\\Position";
			definition.DefaultValue = 10;
			attributeList = new List<Attribute>();
			definition.AddFlag("NoSpecify", "");
			definition.Resolvers.SetResolvers("FORMRECT", "Top", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region Width

			definition = new PropDefinition("Width", "System.Int32");
			definition.DisplayName = "Width";
			definition.Description = "Width";
			definition.ConverterTypeName = INT32_CONVERTER;
			definition.Category = "\\Rect\\Layout\\Position";
			// Width defaults to 30 and Height to 17 as static values in their definitions; both
			// also carry the OnlyDefault flag.
			definition.DefaultValue = 30;
			attributeList = new List<Attribute>();
			definition.AddFlag("NoSpecify", "");
			definition.AddFlag("OnlyDefault", "IfReadonly");
			definition.Resolvers.SetResolvers("FORMRECT", "Width", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion

			#region Height

			definition = new PropDefinition("Height", "System.Int32");
			definition.DisplayName = "Height";
			definition.Description = "Height";
			definition.ConverterTypeName = INT32_CONVERTER;
			definition.Category = "\\Rect\\Layout\\Position";
			// FORMRECTHeightResolver, registered under this key, computes its own default in
			// GetDefaultValue: 5 when FormType is "Text", otherwise 70.
			definition.DefaultValue = 17;
			attributeList = new List<Attribute>();
			definition.AddFlag("NoSpecify", "");
			definition.AddFlag("OnlyDefault", "IfReadonly");
			definition.Resolvers.SetResolvers("FORMRECT", "Height", m_parentResolver, m_factory, false);
			definition.Attributes = attributeList.ToArray();
			properties.Add(definition);

			#endregion
		}

		#endregion
	}
}
