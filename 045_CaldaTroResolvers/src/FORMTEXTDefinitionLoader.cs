/*
 * Fills a property definition collection with the fixed set of properties for the "FORMTEXT"
 * element. Accept first attaches the factory's context resolver to the collection. It then builds
 * each property as a PropDefinition with a name, a CLR type name, display text, a type converter
 * name, a backslash-separated category path, an optional default value, string flags and
 * attributes, and appends it. Every definition gets its resolvers through SetResolvers with the
 * same "FORMTEXT" key, its own name, and the two static fields at the bottom. Because those fields
 * are static, every instance and every call shares one factory and one parent resolver.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;           

namespace CaldaTro.Resolvers
{
	   /// <summary>
	   /// Has no instance fields, so any instance behaves like any other. Apart from its argument,
	   /// Accept reads only the two static fields declared at the end of the class.
	   /// </summary>
	   public sealed class FORMTEXTDefinitionLoader : IDefinitionLoader
	   {
		   /// <summary>
		   /// Adds the definitions in the order written, from HelpKeyword to Height. Nothing here
		   /// checks for names already in the collection, so calling Accept twice on the same
		   /// collection runs every Add a second time. A null collection fails with
		   /// NullReferenceException on the first statement, before any definition is built.
		   /// </summary>
		   public void Accept(PropDefinitionCollection properties)
		   {
			   // This runs before any property is added. The context resolver belongs to the
			   // collection as a whole, not to a single definition.
			   properties.ContextResolver = m_factory.GetContextResolver();

			   // Each block follows one pattern: construct with name and type name, set display
			   // name, description, converter and category, optionally set a default, create an
			   // attribute list, add flags, wire resolvers, copy the list to an array, then Add.
			   // The copy is made by ToArray, so anything added to the list after that call does
			   // not reach the definition.
			   PropDefinition HelpKeywordProp = new PropDefinition("HelpKeyword", "System.Int32");
			   HelpKeywordProp.DisplayName = "HelpKeyword";
			   HelpKeywordProp.Description = "HelpKeyword";
			   // The converter is given as an assembly-qualified type name string, not a Type
			   // object, so this file needs no compile-time reference to the converter type.
			   HelpKeywordProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   // In C# source "\\" is one backslash, so the stored category is \Text. Deeper
			   // groups in this method append more segments, such as \Text\Behavior,
			   // \Text\Appearance and \Text\Layout\Position.
			   HelpKeywordProp.Category = "\\Text";
			   // This list stays empty, but it is still converted, so Attributes becomes an empty
			   // array rather than null. Only Text and visible put anything into their lists.
			   List<Attribute> HelpKeywordAttrs = new List<Attribute>();
			   // Across this method only the second argument changes, and it always repeats the
			   // name passed to the constructor. Renaming a property therefore means changing both
			   // strings.
			   HelpKeywordProp.Resolvers.SetResolvers("FORMTEXT", "HelpKeyword", m_parentResolver, m_factory, false);
			   HelpKeywordProp.Attributes = HelpKeywordAttrs.ToArray();
			   properties.Add(HelpKeywordProp);
			   // FormType is a string property with no default or flags. Its one extra setting is
			   // ShouldSerializeType.
			   PropDefinition FormTypeProp = new PropDefinition("FormType", "System.String");
			   FormTypeProp.DisplayName = "FormType";
			   FormTypeProp.Description = "FormType";
			   FormTypeProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   // The value is the string "false", not a bool. FormType is the only property here
			   // that sets ShouldSerializeType.
			   FormTypeProp.ShouldSerializeType = "false";
			   FormTypeProp.Category = "\\Text";
			   List<Attribute> FormTypeAttrs = new List<Attribute>();
			   FormTypeProp.Resolvers.SetResolvers("FORMTEXT", "FormType", m_parentResolver, m_factory, false);
			   FormTypeProp.Attributes = FormTypeAttrs.ToArray();
			   properties.Add(FormTypeProp);
			   // Name has four flags and the same converter as the other string properties.
			   PropDefinition NameProp = new PropDefinition("Name", "System.String");
			   NameProp.DisplayName = "Name";
			   NameProp.Description = "Name";
			   NameProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   NameProp.Category = "\\Text";
			   List<Attribute> NameAttrs = new List<Attribute>();
			   // Flags are string key/value pairs. The "{0}" in a format value is a placeholder,
			   // so the value ctlname({0}) takes the form ctlname(x) once x is inserted.
			   NameProp.AddFlag("SpecificationLit_iNameFormat", "ctlname({0})");
			   NameProp.AddFlag("SpecificationFormat", "normalizeControlName");
			   // Every property here that carries NoSpecify gives it an empty value.
			   NameProp.AddFlag("NoSpecify", "");
			   // Only Width and Height carry OnlyDefault as well, with the same "IfReadonly"
			   // value.
			   NameProp.AddFlag("OnlyDefault", "IfReadonly");
			   NameProp.Resolvers.SetResolvers("FORMTEXT", "Name", m_parentResolver, m_factory, false);
			   NameProp.Attributes = NameAttrs.ToArray();
			   properties.Add(NameProp);
			   PropDefinition TagProp = new PropDefinition("Tag", "System.String");
			   TagProp.DisplayName = "Tag";
			   TagProp.Description = "Tag";
			   TagProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   TagProp.Category = "\\Text";
			   List<Attribute> TagAttrs = new List<Attribute>();
			   TagProp.AddFlag("NoSpecify", "");
			   TagProp.Resolvers.SetResolvers("FORMTEXT", "Tag", m_parentResolver, m_factory, false);
			   TagProp.Attributes = TagAttrs.ToArray();
			   properties.Add(TagProp);
			   // The key is "Text", but the display name and description are "InternalCaption".
			   // Lookups by name have to use "Text".
			   PropDefinition TextProp = new PropDefinition("Text", "System.String");
			   TextProp.DisplayName = "InternalCaption";
			   TextProp.Description = "InternalCaption";
			   TextProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   TextProp.Category = "\\Text";
			   List<Attribute> TextAttrs = new List<Attribute>();
			   // The attribute is built from a text description that names CaptionExpression as
			   // the bound property. The next line repeats that link as a PropertyBind flag, so
			   // renaming the CaptionExpression definition below means updating both strings. The
			   // cast throws InvalidCastException if Create returns an object that is not an
			   // Attribute.
			   TextAttrs.Add((Attribute) CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=CaptionExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			   TextProp.AddFlag("PropertyBind", "CaptionExpression");
			   TextProp.Resolvers.SetResolvers("FORMTEXT", "Text", m_parentResolver, m_factory, false);
			   TextProp.Attributes = TextAttrs.ToArray();
			   properties.Add(TextProp);
			   // The type is a custom type named by assembly-qualified string, and its display
			   // name is "Caption", not the key.
			   PropDefinition CaptionExpressionProp = new PropDefinition("CaptionExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			   CaptionExpressionProp.DisplayName = "Caption";
			   CaptionExpressionProp.Description = "Caption";
			   // The converter name is empty here, as it also is for BackColorText, ForeColorText
			   // and Font.
			   CaptionExpressionProp.ConverterTypeName = "";
			   CaptionExpressionProp.Category = "\\Text";
			   List<Attribute> CaptionExpressionAttrs = new List<Attribute>();
			   CaptionExpressionProp.AddFlag("NoSpecify", "");
			   CaptionExpressionProp.Resolvers.SetResolvers("FORMTEXT", "CaptionExpression", m_parentResolver, m_factory, false);
			   CaptionExpressionProp.Attributes = CaptionExpressionAttrs.ToArray();
			   properties.Add(CaptionExpressionProp);
			   // FromDefault and FromStyle are identical apart from their names: bool type,
			   // default false, category \Text, and no flags.
			   PropDefinition FromDefaultProp = new PropDefinition("FromDefault", "System.Boolean");
			   FromDefaultProp.DisplayName = "FromDefault";
			   FromDefaultProp.Description = "FromDefault";
			   FromDefaultProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   FromDefaultProp.Category = "\\Text";
			   // DefaultValue takes plain values: bools here, ints for BorderStyle, BorderWidth
			   // and the positions, and strings for HorizontalAlignment, the two text colour
			   // properties and Font, even where the declared type is not string.
			   FromDefaultProp.DefaultValue = false;
			   List<Attribute> FromDefaultAttrs = new List<Attribute>();
			   FromDefaultProp.Resolvers.SetResolvers("FORMTEXT", "FromDefault", m_parentResolver, m_factory, false);
			   FromDefaultProp.Attributes = FromDefaultAttrs.ToArray();
			   properties.Add(FromDefaultProp);
			   PropDefinition FromStyleProp = new PropDefinition("FromStyle", "System.Boolean");
			   FromStyleProp.DisplayName = "FromStyle";
			   FromStyleProp.Description = "FromStyle";
			   FromStyleProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   FromStyleProp.Category = "\\Text";
			   FromStyleProp.DefaultValue = false;
			   List<Attribute> FromStyleAttrs = new List<Attribute>();
			   FromStyleProp.Resolvers.SetResolvers("FORMTEXT", "FromStyle", m_parentResolver, m_factory, false);
			   FromStyleProp.Attributes = FromStyleAttrs.ToArray();
			   properties.Add(FromStyleProp);
			   // Enabled is the first entry under \Text\Behavior. It sets no default.
			   PropDefinition EnabledProp = new PropDefinition("Enabled", "System.Boolean");
			   EnabledProp.DisplayName = "Enabled";
			   EnabledProp.Description = "Enabled";
			   EnabledProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   EnabledProp.Category = "\\Text\\Behavior";
			   List<Attribute> EnabledAttrs = new List<Attribute>();
			   EnabledProp.Resolvers.SetResolvers("FORMTEXT", "Enabled", m_parentResolver, m_factory, false);
			   EnabledProp.Attributes = EnabledAttrs.ToArray();
			   properties.Add(EnabledProp);
			   // The key is lowercase "visible", and the display name matches it. The DisplayName
			   // flags below carry a capitalised "Visible" separately.
			   PropDefinition visibleProp = new PropDefinition("visible", "System.Boolean");
			   visibleProp.DisplayName = "visible";
			   visibleProp.Description = "visible";
			   visibleProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   visibleProp.Category = "\\Text\\Behavior";
			   visibleProp.DefaultValue = true;
			   List<Attribute> visibleAttrs = new List<Attribute>();
			   // Besides Text's binding attribute, this is the only attribute added in the method.
			   visibleAttrs.Add((Attribute) CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			   // WebLayoutProperty is "Override" only here. BackColor and ForeColor carry the same
			   // key with an empty value.
			   visibleProp.AddFlag("WebLayoutProperty", "Override");
			   visibleProp.AddFlag("DisplayName", "Visible");
			   visibleProp.AddFlag("UserControls_ari_DisplayName", "Visible");
			   visibleProp.Resolvers.SetResolvers("FORMTEXT", "visible", m_parentResolver, m_factory, false);
			   visibleProp.Attributes = visibleAttrs.ToArray();
			   properties.Add(visibleProp);
			   // Wrap is the first property under \Text\Appearance, with a default of false.
			   PropDefinition WrapProp = new PropDefinition("Wrap", "System.Boolean");
			   WrapProp.DisplayName = "Wrap";
			   WrapProp.Description = "Wrap";
			   WrapProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   WrapProp.Category = "\\Text\\Appearance";
			   WrapProp.DefaultValue = false;
			   List<Attribute> WrapAttrs = new List<Attribute>();
			   WrapProp.Resolvers.SetResolvers("FORMTEXT", "Wrap", m_parentResolver, m_factory, false);
			   WrapProp.Attributes = WrapAttrs.ToArray();
			   properties.Add(WrapProp);
			   // Backstyle is an Int32 with the plain Int32Converter and no default. The key is
			   // spelled with a lowercase s.
			   PropDefinition BackstyleProp = new PropDefinition("Backstyle", "System.Int32");
			   BackstyleProp.DisplayName = "Backstyle";
			   BackstyleProp.Description = "Backstyle";
			   BackstyleProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   BackstyleProp.Category = "\\Text\\Appearance";
			   List<Attribute> BackstyleAttrs = new List<Attribute>();
			   BackstyleProp.Resolvers.SetResolvers("FORMTEXT", "Backstyle", m_parentResolver, m_factory, false);
			   BackstyleProp.Attributes = BackstyleAttrs.ToArray();
			   properties.Add(BackstyleProp);
			   // HorizontalAlignment is a string that uses StandardValuesConverter rather than
			   // StringConverter. Its default is lowercase "left".
			   PropDefinition HorizontalAlignmentProp = new PropDefinition("HorizontalAlignment", "System.String");
			   HorizontalAlignmentProp.DisplayName = "HorizontalAlignment";
			   HorizontalAlignmentProp.Description = "HorizontalAlignment";
			   HorizontalAlignmentProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			   HorizontalAlignmentProp.Category = "\\Text\\Appearance";
			   HorizontalAlignmentProp.DefaultValue = "left";
			   List<Attribute> HorizontalAlignmentAttrs = new List<Attribute>();
			   // This is the only OldId flag in the method. It pairs HorizontalAlignment with the
			   // name Alignment.
			   HorizontalAlignmentProp.AddFlag("OldId", "Alignment");
			   HorizontalAlignmentProp.Resolvers.SetResolvers("FORMTEXT", "HorizontalAlignment", m_parentResolver, m_factory, false);
			   HorizontalAlignmentProp.Attributes = HorizontalAlignmentAttrs.ToArray();
			   properties.Add(HorizontalAlignmentProp);
			   // BackColor and BackColorText are two separate definitions with the same display
			   // name "BackColor" and the same "back({0})" format. This one uses the drawing Color
			   // type with ColorConverter. Only this one carries Specificable, NoSpecify and
			   // WebLayoutProperty.
			   PropDefinition BackColorProp = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			   BackColorProp.DisplayName = "BackColor";
			   BackColorProp.Description = "BackColor";
			   BackColorProp.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			   BackColorProp.Category = "\\Text\\Appearance";
			   List<Attribute> BackColorAttrs = new List<Attribute>();
			   BackColorProp.AddFlag("SpecificationLit_iNameFormat", "back({0})");
			   // "IfNotText" for Specificable also appears on ForeColor and BorderWidth, and on no
			   // other property.
			   BackColorProp.AddFlag("Specificable", "IfNotText");
			   BackColorProp.AddFlag("NoSpecify", "");
			   BackColorProp.AddFlag("WebLayoutProperty", "");
			   BackColorProp.Resolvers.SetResolvers("FORMTEXT", "BackColor", m_parentResolver, m_factory, false);
			   BackColorProp.Attributes = BackColorAttrs.ToArray();
			   properties.Add(BackColorProp);
			   // This is the custom-typed partner of BackColor. It has an empty converter and the
			   // string default "Black".
			   PropDefinition BackColorTextProp = new PropDefinition("BackColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			   BackColorTextProp.DisplayName = "BackColor";
			   BackColorTextProp.Description = "BackColor";
			   BackColorTextProp.ConverterTypeName = "";
			   BackColorTextProp.Category = "\\Text\\Appearance";
			   BackColorTextProp.DefaultValue = "Black";
			   List<Attribute> BackColorTextAttrs = new List<Attribute>();
			   BackColorTextProp.AddFlag("SpecificationLit_iNameFormat", "back({0})");
			   BackColorTextProp.Resolvers.SetResolvers("FORMTEXT", "BackColorText", m_parentResolver, m_factory, false);
			   BackColorTextProp.Attributes = BackColorTextAttrs.ToArray();
			   properties.Add(BackColorTextProp);
			   // ForeColor mirrors BackColor flag for flag, with the format "fore({0})".
			   PropDefinition ForeColorProp = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			   ForeColorProp.DisplayName = "ForeColor";
			   ForeColorProp.Description = "ForeColor";
			   ForeColorProp.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			   ForeColorProp.Category = "\\Text\\Appearance";
			   List<Attribute> ForeColorAttrs = new List<Attribute>();
			   ForeColorProp.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			   ForeColorProp.AddFlag("Specificable", "IfNotText");
			   ForeColorProp.AddFlag("NoSpecify", "");
			   ForeColorProp.AddFlag("WebLayoutProperty", "");
			   ForeColorProp.Resolvers.SetResolvers("FORMTEXT", "ForeColor", m_parentResolver, m_factory, false);
			   ForeColorProp.Attributes = ForeColorAttrs.ToArray();
			   properties.Add(ForeColorProp);
			   // This is the custom-typed partner of ForeColor, with the string default "Lime".
			   PropDefinition ForeColorTextProp = new PropDefinition("ForeColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			   ForeColorTextProp.DisplayName = "ForeColor";
			   ForeColorTextProp.Description = "ForeColor";
			   ForeColorTextProp.ConverterTypeName = "";
			   ForeColorTextProp.Category = "\\Text\\Appearance";
			   ForeColorTextProp.DefaultValue = "Lime";
			   List<Attribute> ForeColorTextAttrs = new List<Attribute>();
			   ForeColorTextProp.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			   ForeColorTextProp.Resolvers.SetResolvers("FORMTEXT", "ForeColorText", m_parentResolver, m_factory, false);
			   ForeColorTextProp.Attributes = ForeColorTextAttrs.ToArray();
			   properties.Add(ForeColorTextProp);
			   // BorderStyle is an Int32 but uses StandardValuesConverter instead of
			   // Int32Converter. Its default is the int 2.
			   PropDefinition BorderStyleProp = new PropDefinition("BorderStyle", "System.Int32");
			   BorderStyleProp.DisplayName = "BorderStyle";
			   BorderStyleProp.Description = "BorderStyle";
			   BorderStyleProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			   BorderStyleProp.Category = "\\Text\\Appearance";
			   BorderStyleProp.DefaultValue = 2;
			   List<Attribute> BorderStyleAttrs = new List<Attribute>();
			   BorderStyleProp.AddFlag("NoSpecify", "");
			   BorderStyleProp.Resolvers.SetResolvers("FORMTEXT", "BorderStyle", m_parentResolver, m_factory, false);
			   BorderStyleProp.Attributes = BorderStyleAttrs.ToArray();
			   properties.Add(BorderStyleProp);
			   // BorderWidth defaults to 1 and uses the "border({0})" format with the same
			   // Specificable and NoSpecify pair as the colour properties.
			   PropDefinition BorderWidthProp = new PropDefinition("BorderWidth", "System.Int32");
			   BorderWidthProp.DisplayName = "BorderWidth";
			   BorderWidthProp.Description = "BorderWidth";
			   BorderWidthProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   BorderWidthProp.Category = "\\Text\\Appearance";
			   BorderWidthProp.DefaultValue = 1;
			   List<Attribute> BorderWidthAttrs = new List<Attribute>();
			   BorderWidthProp.AddFlag("SpecificationLit_iNameFormat", "border({0})");
			   BorderWidthProp.AddFlag("Specificable", "IfNotText");
			   BorderWidthProp.AddFlag("NoSpecify", "");
			   BorderWidthProp.Resolvers.SetResolvers("FORMTEXT", "BorderWidth", m_parentResolver, m_factory, false);
			   BorderWidthProp.Attributes = BorderWidthAttrs.ToArray();
			   properties.Add(BorderWidthProp);
			   // Font is declared with the drawing Font type and no converter. Its default is a
			   // single comma-separated string giving name, size 8 and style=Bold, not a Font
			   // object.
			   PropDefinition FontProp = new PropDefinition("Font", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			   FontProp.DisplayName = "Font";
			   FontProp.Description = "Font";
			   FontProp.ConverterTypeName = "";
			   FontProp.Category = "\\Text\\Appearance";
			   FontProp.DefaultValue = "Microsoft Sans Serif,8,style=Bold";
			   List<Attribute> FontAttrs = new List<Attribute>();
			   // "{0}" formats to the value itself; a value v becomes just v.
			   FontProp.AddFlag("SpecificationLit_iNameFormat", "{0}");
			   FontProp.Resolvers.SetResolvers("FORMTEXT", "Font", m_parentResolver, m_factory, false);
			   FontProp.Attributes = FontAttrs.ToArray();
			   properties.Add(FontProp);
			   // FontSize, FontName, FontBold, FontItalic, FontUnderline and FontStrikethru are
			   // separate definitions with no defaults or flags. Nothing in this method links them
			   // to Font.
			   PropDefinition FontSizeProp = new PropDefinition("FontSize", "System.Int32");
			   FontSizeProp.DisplayName = "FontSize";
			   FontSizeProp.Description = "FontSize";
			   FontSizeProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   FontSizeProp.Category = "\\Text\\Appearance";
			   List<Attribute> FontSizeAttrs = new List<Attribute>();
			   FontSizeProp.Resolvers.SetResolvers("FORMTEXT", "FontSize", m_parentResolver, m_factory, false);
			   FontSizeProp.Attributes = FontSizeAttrs.ToArray();
			   properties.Add(FontSizeProp);
			   PropDefinition FontNameProp = new PropDefinition("FontName", "System.String");
			   FontNameProp.DisplayName = "FontName";
			   FontNameProp.Description = "FontName";
			   FontNameProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   FontNameProp.Category = "\\Text\\Appearance";
			   List<Attribute> FontNameAttrs = new List<Attribute>();
			   FontNameProp.Resolvers.SetResolvers("FORMTEXT", "FontName", m_parentResolver, m_factory, false);
			   FontNameProp.Attributes = FontNameAttrs.ToArray();
			   properties.Add(FontNameProp);
			   PropDefinition FontBoldProp = new PropDefinition("FontBold", "System.Boolean");
			   FontBoldProp.DisplayName = "FontBold";
			   FontBoldProp.Description = "FontBold";
			   FontBoldProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   FontBoldProp.Category = "\\Text\\Appearance";
			   List<Attribute> FontBoldAttrs = new List<Attribute>();
			   FontBoldProp.Resolvers.SetResolvers("FORMTEXT", "FontBold", m_parentResolver, m_factory, false);
			   FontBoldProp.Attributes = FontBoldAttrs.ToArray();
			   properties.Add(FontBoldProp);
			   PropDefinition FontItalicProp = new PropDefinition("FontItalic", "System.Boolean");
			   FontItalicProp.DisplayName = "FontItalic";
			   FontItalicProp.Description = "FontItalic";
			   FontItalicProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   FontItalicProp.Category = "\\Text\\Appearance";
			   List<Attribute> FontItalicAttrs = new List<Attribute>();
			   FontItalicProp.Resolvers.SetResolvers("FORMTEXT", "FontItalic", m_parentResolver, m_factory, false);
			   FontItalicProp.Attributes = FontItalicAttrs.ToArray();
			   properties.Add(FontItalicProp);
			   PropDefinition FontUnderlineProp = new PropDefinition("FontUnderline", "System.Boolean");
			   FontUnderlineProp.DisplayName = "FontUnderline";
			   FontUnderlineProp.Description = "FontUnderline";
			   FontUnderlineProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   FontUnderlineProp.Category = "\\Text\\Appearance";
			   List<Attribute> FontUnderlineAttrs = new List<Attribute>();
			   FontUnderlineProp.Resolvers.SetResolvers("FORMTEXT", "FontUnderline", m_parentResolver, m_factory, false);
			   FontUnderlineProp.Attributes = FontUnderlineAttrs.ToArray();
			   properties.Add(FontUnderlineProp);
			   PropDefinition FontStrikethruProp = new PropDefinition("FontStrikethru", "System.Boolean");
			   FontStrikethruProp.DisplayName = "FontStrikethru";
			   FontStrikethruProp.Description = "FontStrikethru";
			   FontStrikethruProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   FontStrikethruProp.Category = "\\Text\\Appearance";
			   List<Attribute> FontStrikethruAttrs = new List<Attribute>();
			   FontStrikethruProp.Resolvers.SetResolvers("FORMTEXT", "FontStrikethru", m_parentResolver, m_factory, false);
			   FontStrikethruProp.Attributes = FontStrikethruAttrs.ToArray();
			   properties.Add(FontStrikethruProp);
			   // AutoResize defaults to true and carries NoSpecify. The next definition, Autosize,
			   // is a different key that differs only in letter case, with no default and no
			   // flags.
			   PropDefinition AutoResizeProp = new PropDefinition("AutoResize", "System.Boolean");
			   AutoResizeProp.DisplayName = "AutoResize";
			   AutoResizeProp.Description = "AutoResize";
			   AutoResizeProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   AutoResizeProp.Category = "\\Text\\Layout";
			   AutoResizeProp.DefaultValue = true;
			   List<Attribute> AutoResizeAttrs = new List<Attribute>();
			   AutoResizeProp.AddFlag("NoSpecify", "");
			   AutoResizeProp.Resolvers.SetResolvers("FORMTEXT", "AutoResize", m_parentResolver, m_factory, false);
			   AutoResizeProp.Attributes = AutoResizeAttrs.ToArray();
			   properties.Add(AutoResizeProp);
			   PropDefinition AutosizeProp = new PropDefinition("Autosize", "System.Boolean");
			   AutosizeProp.DisplayName = "Autosize";
			   AutosizeProp.Description = "Autosize";
			   AutosizeProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   AutosizeProp.Category = "\\Text\\Layout";
			   List<Attribute> AutosizeAttrs = new List<Attribute>();
			   AutosizeProp.Resolvers.SetResolvers("FORMTEXT", "Autosize", m_parentResolver, m_factory, false);
			   AutosizeProp.Attributes = AutosizeAttrs.ToArray();
			   properties.Add(AutosizeProp);
			   // Left, Top, Width and Height all sit under \Text\Layout\Position and carry
			   // NoSpecify. Their defaults are 10, 10, 30 and 17.
			   PropDefinition LeftProp = new PropDefinition("Left", "System.Int32");
			   LeftProp.DisplayName = "Left";
			   LeftProp.Description = "Left";
			   LeftProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   LeftProp.Category = "\\Text\\Layout\\Position";
			   LeftProp.DefaultValue = 10;
			   List<Attribute> LeftAttrs = new List<Attribute>();
			   LeftProp.AddFlag("NoSpecify", "");
			   LeftProp.Resolvers.SetResolvers("FORMTEXT", "Left", m_parentResolver, m_factory, false);
			   LeftProp.Attributes = LeftAttrs.ToArray();
			   properties.Add(LeftProp);
			   PropDefinition TopProp = new PropDefinition("Top", "System.Int32");
			   TopProp.DisplayName = "Top";
			   TopProp.Description = "Top";
			   TopProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   TopProp.Category = "\\Text\\Layout\\Position";
			   TopProp.DefaultValue = 10;
			   List<Attribute> TopAttrs = new List<Attribute>();
			   TopProp.AddFlag("NoSpecify", "");
			   TopProp.Resolvers.SetResolvers("FORMTEXT", "Top", m_parentResolver, m_factory, false);
			   TopProp.Attributes = TopAttrs.ToArray();
			   properties.Add(TopProp);
			   PropDefinition WidthProp = new PropDefinition("Width", "System.Int32");
			   WidthProp.DisplayName = "Width";
			   WidthProp.Description = "Width";
			   WidthProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   WidthProp.Category = "\\Text\\Layout\\Position";
			   WidthProp.DefaultValue = 30;
			   List<Attribute> WidthAttrs = new List<Attribute>();
			   // Width and Height add OnlyDefault "IfReadonly", matching the Name property.
			   WidthProp.AddFlag("NoSpecify", "");
			   WidthProp.AddFlag("OnlyDefault", "IfReadonly");
			   WidthProp.Resolvers.SetResolvers("FORMTEXT", "Width", m_parentResolver, m_factory, false);
			   WidthProp.Attributes = WidthAttrs.ToArray();
			   properties.Add(WidthProp);
			   PropDefinition HeightProp = new PropDefinition("Height", "System.Int32");
			   HeightProp.DisplayName = "Height";
			   HeightProp.Description = "Height";
			   HeightProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			   HeightProp.Category = "\\Text\\Layout\\Position";
			   HeightProp.DefaultValue = 17;
			   List<Attribute> HeightAttrs = new List<Attribute>();
			   HeightProp.AddFlag("NoSpecify", "");
			   HeightProp.AddFlag("OnlyDefault", "IfReadonly");
			   HeightProp.Resolvers.SetResolvers("FORMTEXT", "Height", m_parentResolver, m_factory, false);
			   HeightProp.Attributes = HeightAttrs.ToArray();
			   // Height is the last definition added.
			   properties.Add(HeightProp);
		   }
		   // Resolvers
		   private static IResolverFactory m_factory = new FORMTEXTPropertyResolverFactory();
		   /// <summary>
		   /// Accept passes this field to every SetResolvers call. It is private, and no code in
		   /// the class assigns it, so it stays null.
		   /// </summary>
		   private static IParentResolver m_parentResolver = null;
	   }
}
