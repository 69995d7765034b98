/*
 * Describes the property set of a form button and writes it into a property-definition collection.
 * The single method Accept first installs the context resolver from a shared
 * FORMBTNPropertyResolverFactory. It then builds 33 PropDefinition objects one after another, each
 * with a type name, display text, converter name, category path, optional default value, flags and
 * attributes, and appends each one to the collection. Every definition is wired to resolvers
 * through the same static factory and a null parent resolver, under the object key "FORMBTN" and
 * the property's own name. That name matches the key the factory constructor registers for the
 * property, so the two files must stay in step. The static fields are only read here, so each call
 * builds fresh definitions.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using System.ComponentModel;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no state apart from its two static fields, so every instance produces the same
	/// definitions and shares one factory.
	/// </summary>
	public sealed class FORMBTNDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One factory instance serves every loader and every definition. Its constructor registers
		/// resolvers under the same property names passed to SetResolvers below, so adding or
		/// renaming a property here means doing the same there.
		/// </summary>
		static IResolverFactory m_factory = new FORMBTNPropertyResolverFactory();
		/// <summary>
		/// Never assigned anything but null, and passed as the parent resolver to every
		/// SetResolvers call.
		/// </summary>
		static IParentResolver m_parentResolver = null;
		#region IDefinitionLoader Members

		/// <summary>
		/// The argument is dereferenced by the first statement, so a null collection throws
		/// NullReferenceException before any definition is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set first, ahead of all definitions, from the same factory whose resolvers the
			// definitions are wired to.
			properties.ContextResolver = m_factory.GetContextResolver();

			// p and a are reused for every property. Each block overwrites p with a new definition
			// and a with a new list, so nothing carries over from one property to the next.
			PropDefinition p;
            #region HelpKeyword
            // The first argument is the property name and the second is the type name as text. The
            // same name string is repeated in SetResolvers.
            p = new PropDefinition("HelpKeyword", "System.Int32");
			p.DisplayName = "HelpKeyword";
			p.Description = "HelpKeyword";
            // Converters are given as assembly-qualified type-name strings, not Type objects. The
            // custom-typed properties further down leave this empty.
            p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // In C# source \\ is a single backslash, so the stored path is \Button. Later groups
            // extend it, down to \Button\Layout\Position.
            p.Category = "\\Button";
			
			// Attributes collected here become the definition's Attributes array. For this
			// property the list stays empty, which gives a zero-length array.
			List<System.Attribute> a = new List<System.Attribute>();
            // The object key "FORMBTN" plus the property name. The final false is the same in
            // every call in this method.
            p.Resolvers.SetResolvers("FORMBTN", "HelpKeyword", m_parentResolver, m_factory, false);

			// ToArray copies the list into a new array, so reassigning a for the next property
			// leaves this definition unchanged.
			p.Attributes = a.ToArray();
			// Definitions are added in the order they are built: the \Button group first, then
			// Behavior, Appearance, Layout and Position.
			properties.Add(p);
			#endregion

			#region FormType
			p = new PropDefinition("FormType", "System.String");
			p.DisplayName = "FormType";
			p.Description = "FormType";
            p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // The only ShouldSerializeType in this method, and it is assigned as the string
            // "false", not as a Boolean.
            p.ShouldSerializeType = "false";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "FormType", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Name
			// Name carries more flags than any other property here. The factory also gives it a
			// ControlNameValidResolver as its custom validity resolver.
			p = new PropDefinition("Name", "System.String");
			p.DisplayName = "Name";
			p.Description = "Name";
            p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
			// {0} is a composite-format placeholder, so formatting this pattern with btn1 yields
			// ctlname(btn1). Caption, BackColor, ForeColor, BorderWidth and Font use the same flag
			// key with their own patterns.
			p.AddFlag("SpecificationLit_iNameFormat", "ctlname({0})");
			p.AddFlag("SpecificationFormat", "normalizeControlName");
			p.AddFlag("NoSpecify", "");
			// OnlyDefault with the value IfReadonly appears only here and on Width and Height.
			p.AddFlag("OnlyDefault", "IfReadonly");
            p.Resolvers.SetResolvers("FORMBTN", "Name", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Tag
			p = new PropDefinition("Tag", "System.String");
			p.DisplayName = "Tag";
			p.Description = "Tag";
            p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
			// Tag's only flag is NoSpecify, whose value here, as in every other use in this
			// method, is an empty string.
			p.AddFlag("NoSpecify", "");
            p.Resolvers.SetResolvers("FORMBTN", "Tag", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Caption
			p = new PropDefinition("Caption", "System.String");
            // Caption and CaptionExpression swap display names: Caption shows as InternalCaption,
            // and CaptionExpression shows as Caption.
            p.DisplayName = "InternalCaption";
			p.Description = "InternalCaption";
            p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
			// The attribute is built from a type-description string that names CaptionExpression
			// as the bound property. The PropertyBind flag below names the same target, so both
			// must change together if CaptionExpression is renamed.
			a.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=CaptionExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			p.AddFlag("PropertyBind", "CaptionExpression");
			// Formatting with Save gives title([Save]), because the square brackets are part of
			// the literal pattern.
			p.AddFlag("SpecificationLit_iNameFormat", "title([{0}])");
			// Specificable is given an empty value here, unlike the IfNotText value used for the
			// two colors and BorderWidth.
			p.AddFlag("Specificable", "");
            p.Resolvers.SetResolvers("FORMBTN", "Caption", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region CaptionExpression
			// Holds a custom TextExpressionType. Besides its basic resolver, the factory registers
			// an after-set handler and a custom default resolver for this property.
			p = new PropDefinition("CaptionExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            p.DisplayName = "Caption";
			p.Description = "Caption";
			// Left empty, as it is for every non-framework type in this method: Event, Image, Font
			// and this one.
			p.ConverterTypeName = "";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
			p.AddFlag("NoSpecify", "");
            p.Resolvers.SetResolvers("FORMBTN", "CaptionExpression", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Event
			// Typed as a custom event reference. Its Description lists the choices as plain text,
			// and its DisplayName differs from the property name.
			p = new PropDefinition("Event", "CaldaTro.Common.CustomTypes.GxEventReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName="OnClickEvent";
            p.Description="{ Cancel | Help | Refresh | 'User Event' | ... }";
            p.ConverterTypeName="";
            p.Category = "\\Button";
            // The default is supplied as the string Enter, not as an instance of the declared
            // event reference type.
            p.DefaultValue="Enter";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "Event", m_parentResolver, m_factory, false);	
				
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Type
			p = new PropDefinition("Type", "System.Int32");
			p.DisplayName = "Type";
			p.Description = "Type";
			// The only integer property that uses StandardValuesConverter instead of
			// Int32Converter.
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\Button";
			// Boxed as the int 0, which matches the System.Int32 type name. The other integer
			// defaults (1, 10, 10, 30, 17) are int literals too.
			p.DefaultValue = 0;
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "Type", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Image
			// Uses a localizable image reference type, and the factory registers only a basic
			// resolver for it.
			p = new PropDefinition("Image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Bitmap";
			p.Description = "Image file location";
			p.ConverterTypeName = "";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "Image", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Default
			// Sets no DefaultValue. Of the Boolean properties, only FromDefault, FromStyle,
			// visible, Fill and AutoResize set one.
			p = new PropDefinition("Default", "System.Boolean");
			p.DisplayName = "Default";
			p.Description = "Default button in form";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "Default", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Tooltip
			p = new PropDefinition("Tooltip", "System.String");
			p.DisplayName = "Tooltiptext";
			p.Description = "Text used as Tooltip";
            p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "Tooltip", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region ImageWidth
			p = new PropDefinition("ImageWidth", "System.Int32");
			p.DisplayName = "ImageWidth";
			p.Description = "ImageWidth";
            p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "ImageWidth", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region ImageHeight
			p = new PropDefinition("ImageHeight", "System.Int32");
			p.DisplayName = "ImageHeight";
			p.Description = "ImageHeight";
            p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "ImageHeight", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region FromDefault
			// FromDefault and FromStyle both default to false and carry no flags.
			p = new PropDefinition("FromDefault", "System.Boolean");
			p.DisplayName = "FromDefault";
			p.Description = "FromDefault";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button";
			p.DefaultValue = false;
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "FromDefault", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region FromStyle
			p = new PropDefinition("FromStyle", "System.Boolean");
			p.DisplayName = "FromStyle";
			p.Description = "FromStyle";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button";
			p.DefaultValue = false;
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "FromStyle", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Enabled
			// Enabled and visible are the only members of the \Button\Behavior category.
			p = new PropDefinition("Enabled", "System.Boolean");
			p.DisplayName = "Enabled";
			p.Description = "Enabled";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Behavior";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "Enabled", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region visible
			// The property name is lowercase visible, the same lowercase key under which the
			// factory registers FORMBTNvisibleResolver. The capitalised Visible appears only in
			// the flags below.
			p = new PropDefinition("visible", "System.Boolean");
			p.DisplayName = "visible";
			p.Description = "visible";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Behavior";
			p.DefaultValue=true;
			a = new List<System.Attribute>();
			// The only attribute on this property. It comes from a type-description string through
			// the same CustomAttributeFactory used for Caption, written here fully qualified.
			a.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// WebLayoutProperty has the value Override here, while BackColor and ForeColor give it
			// an empty value.
			p.AddFlag("WebLayoutProperty", "Override");
			// Both display-name flags carry the capitalised Visible that the lowercase DisplayName
			// above lacks.
			p.AddFlag("DisplayName", "Visible");
			p.AddFlag("UserControls_ari_DisplayName", "Visible");
            p.Resolvers.SetResolvers("FORMBTN", "visible", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion


			#region BackColor
			// Both color properties use the System.Drawing Color type with ColorConverter, and
			// neither sets a DefaultValue.
			p = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			p.DisplayName = "BackColor";
			p.Description = "BackColor";
            p.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            p.Category = "\\Button\\Appearance";
			
			a = new List<System.Attribute>();
			// Formatting with Red gives back(Red). ForeColor uses fore({0}) in the same way.
			p.AddFlag("SpecificationLit_iNameFormat", "back({0})");
			// BackColor, ForeColor and BorderWidth each carry both Specificable with the value
			// IfNotText and NoSpecify.
			p.AddFlag("Specificable", "IfNotText");
			p.AddFlag("NoSpecify", "");
			p.AddFlag("WebLayoutProperty", "");
            p.Resolvers.SetResolvers("FORMBTN", "BackColor", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region ForeColor
			p = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			p.DisplayName = "ForeColor";
			p.Description = "ForeColor";
            p.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            p.Category = "\\Button\\Appearance";
			
			a = new List<System.Attribute>();
			p.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			p.AddFlag("Specificable", "IfNotText");
			p.AddFlag("NoSpecify", "");
			p.AddFlag("WebLayoutProperty", "");
            p.Resolvers.SetResolvers("FORMBTN", "ForeColor", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Fill
			// Defaults to true and carries only NoSpecify.
			p = new PropDefinition("Fill", "System.Boolean");
			p.DisplayName = "Fill";
			p.Description = "Fill";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Appearance";
			p.DefaultValue = true;
			
			a = new List<System.Attribute>();
			p.AddFlag("NoSpecify", "");
            p.Resolvers.SetResolvers("FORMBTN", "Fill", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region BorderWidth
			p = new PropDefinition("BorderWidth", "System.Int32");
			p.DisplayName = "BorderWidth";
			p.Description = "BorderWidth";
            p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Appearance";
			// Defaults to 1. The border({0}) pattern below turns a width of 3 into border(3).
			p.DefaultValue = 1;
			
			a = new List<System.Attribute>();
			p.AddFlag("SpecificationLit_iNameFormat", "border({0})");
			p.AddFlag("Specificable", "IfNotText");
			p.AddFlag("NoSpecify", "");
            p.Resolvers.SetResolvers("FORMBTN", "BorderWidth", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Font

			// Typed as System.Drawing.Font but given no converter name, and its default is text
			// rather than a Font object.
			p = new PropDefinition("Font", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			p.DisplayName = "Font";
			p.Description = "Font";
			p.ConverterTypeName = "";
            p.Category = "\\Button\\Appearance";
			// The default is a comma-separated name, size and style. The factory also registers
			// DefaultBtnFontDefaultResolver for Font.
			p.DefaultValue = "Microsoft Sans Serif,8,style=Bold";
			
			a = new List<System.Attribute>();
			// The bare {0} pattern adds no wrapper, so the formatted result is the value's own
			// text.
			p.AddFlag("SpecificationLit_iNameFormat", "{0}");
            p.Resolvers.SetResolvers("FORMBTN", "Font", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region FontSize
			// FontSize through FontStrikethru follow the plain pattern: a framework type, its
			// matching converter, the Appearance category, and no default or flags.
			p = new PropDefinition("FontSize", "System.Int32");
			p.DisplayName = "FontSize";
			p.Description = "FontSize";
            p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Appearance";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "FontSize", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region FontName
			p = new PropDefinition("FontName", "System.String");
			p.DisplayName = "FontName";
			p.Description = "FontName";
            p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Appearance";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "FontName", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region FontBold
			p = new PropDefinition("FontBold", "System.Boolean");
			p.DisplayName = "FontBold";
			p.Description = "FontBold";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Appearance";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "FontBold", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region FontItalic
			p = new PropDefinition("FontItalic", "System.Boolean");
			p.DisplayName = "FontItalic";
			p.Description = "FontItalic";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Appearance";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "FontItalic", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region FontUnderline
			p = new PropDefinition("FontUnderline", "System.Boolean");
			p.DisplayName = "FontUnderline";
			p.Description = "FontUnderline";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Appearance";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "FontUnderline", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region FontStrikethru
			p = new PropDefinition("FontStrikethru", "System.Boolean");
			p.DisplayName = "FontStrikethru";
			p.Description = "FontStrikethru";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Appearance";
			
			a = new List<System.Attribute>();
            p.Resolvers.SetResolvers("FORMBTN", "FontStrikethru", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region AutoResize
			// The only property in \Button\Layout, and it defaults to true.
			p = new PropDefinition("AutoResize", "System.Boolean");
			p.DisplayName = "AutoResize";
			p.Description = "AutoResize";
            p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Layout";
			p.DefaultValue = true;
			
			a = new List<System.Attribute>();
			p.AddFlag("NoSpecify", "");
            p.Resolvers.SetResolvers("FORMBTN", "AutoResize", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Left
			// Left and Top both default to 10 and carry only NoSpecify.
			p = new PropDefinition("Left", "System.Int32");
			p.DisplayName = "Left";
			p.Description = "Left";
            p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Layout\\Position";
			p.DefaultValue = 10;
			
			a = new List<System.Attribute>();
			p.AddFlag("NoSpecify", "");
            p.Resolvers.SetResolvers("FORMBTN", "Left", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Top
			p = new PropDefinition("Top", "System.Int32");
			p.DisplayName = "Top";
			p.Description = "Top";
            p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Layout\\Position";
			p.DefaultValue = 10;
			
			a = new List<System.Attribute>();
			p.AddFlag("NoSpecify", "");
            p.Resolvers.SetResolvers("FORMBTN", "Top", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Width
			// Width defaults to 30 and Height to 17. The factory also gives both custom default
			// resolvers, FormButtonWidthDefaultResolver and FormButtonHeightDefaultResolver.
			p = new PropDefinition("Width", "System.Int32");
			p.DisplayName = "Width";
			p.Description = "Width";
            p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Layout\\Position";
			p.DefaultValue = 30;
			
			a = new List<System.Attribute>();
			p.AddFlag("NoSpecify", "");
			// The same OnlyDefault IfReadonly pair as Name and Height, added after NoSpecify.
			p.AddFlag("OnlyDefault", "IfReadonly");
            p.Resolvers.SetResolvers("FORMBTN", "Width", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion

			#region Height
			p = new PropDefinition("Height", "System.Int32");
			p.DisplayName = "Height";
			p.Description = "Height";
            p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.Category = "\\Button\\Layout\\Position";
			p.DefaultValue = 17;
			
			a = new List<System.Attribute>();
			p.AddFlag("NoSpecify", "");
			p.AddFlag("OnlyDefault", "IfReadonly");
            p.Resolvers.SetResolvers("FORMBTN", "Height", m_parentResolver, m_factory, false);
			p.Attributes = a.ToArray();
			properties.Add(p);
			#endregion


		}
		#endregion
	}

}
