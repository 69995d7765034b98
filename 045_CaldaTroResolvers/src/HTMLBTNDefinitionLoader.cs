/*
 * Registers the property definitions for HTMLBTN controls into a PropDefinitionCollection. Accept
 * first installs the context resolver taken from the shared factory. It then builds each
 * definition in turn: name and assembly-qualified value type, display name, description,
 * converter, category path, an optional default, optional flags and attributes, and resolvers
 * keyed by the pair "HTMLBTN" and the property name. Each finished definition is added in the
 * order written, so the \General properties are added before the \General\Appearance ones. The
 * factory and the parent resolver are static fields, so every loader instance passes the same
 * objects.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; everything Accept uses comes from the two static fields or is built
	/// inside the call.
	/// </summary>
	public sealed class HTMLBTNDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once for the type and shared by all calls; it supplies the collection's context
		/// resolver and is passed to every SetResolvers call, so each property's resolvers come
		/// from this one factory.
		/// </summary>
		static IResolverFactory m_factory = new HTMLBTNPropertyResolverFactory();
		/// <summary>
		/// Stays null and is passed as the parent resolver to every SetResolvers call below;
		/// nothing in this class assigns it.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Appends 26 definitions to properties with no checks of its own; a null collection fails
		/// with a NullReferenceException on the first line.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, so the collection carries the factory's context
			// resolver from the start.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One variable serves every definition; each block assigns a new PropDefinition before
			// touching it, so no setting carries over from the previous property.
			PropDefinition propDef;

			// Unlike the Boolean properties below, this Int32 definition gets no DefaultValue
			// here.
			propDef = new PropDefinition("HelpKeyword", "System.Int32") ;
			propDef.DisplayName = "HelpKeyword";
			propDef.Description = "HelpKeyword";
			// Converter types are named by assembly-qualified strings, so a misspelt name is not
			// caught by the compiler.
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The escaped literal is the category path \General; the properties from Font onward
			// use \General\Appearance.
			propDef.Category = "\\General";
			// actions collects the Attribute objects for the current definition and is replaced by
			// a new list in every later block, so attributes added for one property never end up
			// in the next one's array.
			List<Attribute> actions = new List<Attribute>();
			// The second argument repeats the name given to PropDefinition, as every block in this
			// file does.
			propDef.Resolvers.SetResolvers("HTMLBTN","HelpKeyword", m_parentResolver, m_factory, false);
			// ToArray takes a snapshot of the list, so this definition gets an empty array because
			// nothing was added to actions.
			propDef.Attributes = actions.ToArray();
			// Added only after every setting is in place.
			properties.Add(propDef);

			// The internal name idIsSDControl differs from its display name IsSmartDeviceControl;
			// the resolver key uses the internal name.
			propDef = new PropDefinition("idIsSDControl", "System.Boolean") ;
			propDef.DisplayName = "IsSmartDeviceControl";
			propDef.Description = "IsSmartDeviceControl";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			// A boxed false, matching the declared System.Boolean type.
			propDef.DefaultValue = false;
			actions = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLBTN","idIsSDControl", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("IsAbstractLayoutControl", "System.Boolean") ;
			propDef.DisplayName = "IsAbstractLayoutControl";
			propDef.Description = "IsAbstractLayoutControl";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			propDef.DefaultValue = false;
			actions = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLBTN","IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("ControlName", "System.String") ;
			propDef.DisplayName = "ControlName";
			propDef.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			// Flags are stored as name and value strings; ControlName carries three of them, and
			// Specificable is given an empty value.
			propDef.AddFlag("SpecificationFormat", "normalizeControlName");
			propDef.AddFlag("Specificable", "");
			propDef.AddFlag("OnlyDefault", "IfReadonly");
			propDef.Resolvers.SetResolvers("HTMLBTN","ControlName", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// BaseClass and Class share the ThemeClassReferenceList type from CaldaTro.Common, and
			// with ConverterTypeName left empty no converter is named for them.
			propDef = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa") ;
			propDef.DisplayName = "BaseClass";
			propDef.Description = "BaseClass";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLBTN","BaseClass", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("Class", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa") ;
			propDef.DisplayName = "Class";
			propDef.Description = "Class";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			// Only Class, not BaseClass, gets the NoSpecifyValue flag, with the literal text
			// (none) as its value.
			propDef.AddFlag("NoSpecifyValue", "(none)");
			propDef.Resolvers.SetResolvers("HTMLBTN","Class", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// Stored under the name Event but shown as OnClickEvent; the description text lists
			// the kinds of reference offered, such as Cancel, Help, Refresh or a user event.
			propDef = new PropDefinition("Event", "CaldaTro.Common.CustomTypes.GxEventReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa") ;
			propDef.DisplayName = "OnClickEvent";
			propDef.Description = "{ Cancel | Help | Refresh | 'User Event' | ... }";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLBTN","Event", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// Caption and CaptionExpression form a pair. Caption is a plain string shown as
			// InternalCaption and is bound by name to CaptionExpression through both an attribute
			// and a flag, while CaptionExpression is the one displayed as Caption. Renaming
			// CaptionExpression means changing both strings in this block.
			propDef = new PropDefinition("Caption", "System.String") ;
			propDef.DisplayName = "InternalCaption";
			propDef.Description = "InternalCaption";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			// CustomAttributeFactory builds the attribute from a text description that names the
			// bound property, so the binding target appears in this string and again in the
			// PropertyBind flag below.
			actions.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=CaptionExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDef.AddFlag("PropertyBind", "CaptionExpression");
			propDef.AddFlag("Specificable", "");
			propDef.AddFlag("TranslatableString", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","Caption", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// CaptionExpression has no converter and no attributes; its only flag is NoSpecify
			// with an empty value.
			propDef = new PropDefinition("CaptionExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa") ;
			propDef.DisplayName = "Caption";
			propDef.Description = "Caption";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("NoSpecify", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","CaptionExpression", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// The lower-case name title is shown as Tooltiptext; Indexable is the only flag in
			// this file given the value true.
			propDef = new PropDefinition("title", "System.String") ;
			propDef.DisplayName = "Tooltiptext";
			propDef.Description = "Advisory information (a ToolTip) for the object";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("Indexable", "true");
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.AddFlag("TranslatableString", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","title", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// Like HelpKeyword, accesskey gets neither flags nor attributes.
			propDef = new PropDefinition("accesskey", "System.String") ;
			propDef.DisplayName = "AccessKey";
			propDef.Description = "Access Key";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLBTN","accesskey", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("Internalname", "System.String") ;
			propDef.DisplayName = "InternalName";
			propDef.Description = "Control name in Form";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","Internalname", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// Of the six Font* properties, FontName is a string and the other five are Int32. Each
			// is flagged WebLayoutProperty, and the composite Font property follows separately.
			propDef = new PropDefinition("FontBold", "System.Int32") ;
			propDef.DisplayName = "FontBold";
			propDef.Description = "FontBold";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","FontBold", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("FontItalic", "System.Int32") ;
			propDef.DisplayName = "FontItalic";
			propDef.Description = "FontItalic";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","FontItalic", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("FontName", "System.String") ;
			propDef.DisplayName = "FontName";
			propDef.Description = "FontName";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","FontName", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("FontSize", "System.Int32") ;
			propDef.DisplayName = "FontSize";
			propDef.Description = "FontSize";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","FontSize", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("FontStrikethru", "System.Int32") ;
			propDef.DisplayName = "FontStrikethru";
			propDef.Description = "FontStrikethru";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","FontStrikethru", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("FontUnderline", "System.Int32") ;
			propDef.DisplayName = "FontUnderline";
			propDef.Description = "FontUnderline";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","FontUnderline", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// Font uses the System.Drawing.Font type with no converter named and no
			// WebLayoutProperty flag, unlike the Font* properties above; it is the first
			// definition in \General\Appearance.
			propDef = new PropDefinition("Font", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a") ;
			propDef.DisplayName = "Font";
			propDef.Description = "Font";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\General\\Appearance";
			actions = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLBTN","Font", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// Colour properties use ColorConverter from System.Drawing, qualified with that
			// assembly's own public key token, which differs from the token on the System
			// converters.
			propDef = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a") ;
			propDef.DisplayName = "ForeColor";
			propDef.Description = "ForeColor";
			propDef.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			propDef.Category = "\\General\\Appearance";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","ForeColor", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a") ;
			propDef.DisplayName = "BackColor";
			propDef.Description = "BackColor";
			propDef.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			propDef.Category = "\\General\\Appearance";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","BackColor", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// Border is a String shown as BorderWidth, so its default is the text "2", not the
			// number 2, keeping the default in step with the declared type.
			propDef = new PropDefinition("Border", "System.String") ;
			propDef.DisplayName = "BorderWidth";
			propDef.Description = "Width of the border to be drawn around the control";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General\\Appearance";
			propDef.DefaultValue = "2";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","Border", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("BorderColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a") ;
			propDef.DisplayName = "BorderColor";
			propDef.Description = "BorderColor";
			propDef.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			propDef.Category = "\\General\\Appearance";
			// Computed each time Accept runs: ColorConverter turns the system colour name
			// ButtonHighlight into a Color, so the definition holds a Color value rather than the
			// name.
			propDef.DefaultValue = new System.Drawing.ColorConverter().ConvertFromInvariantString("ButtonHighlight");
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","BorderColor", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("ButtonBorderStyle", "System.String") ;
			propDef.DisplayName = "BorderStyle";
			propDef.Description = "BorderStyle";
			// This converter comes from Jalnora.Common.Properties rather than
			// System.ComponentModel, and the default standard is a string to match the declared
			// type.
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\General\\Appearance";
			propDef.DefaultValue = "standard";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLBTN","ButtonBorderStyle", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// visible and enabled are built the same way: Boolean, default true, a
			// RuntimePropertiesAttribute, WebLayoutProperty set to Override, and DisplayName flags
			// with capitalised names while the definitions' own DisplayName stays lower case.
			propDef = new PropDefinition("visible", "System.Boolean") ;
			propDef.DisplayName = "visible";
			propDef.Description = "visible";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General\\Appearance";
			propDef.DefaultValue = true;
			actions = new List<Attribute>();
			// Each Create call builds a fresh Attribute from its description string, so visible
			// and enabled do not share an attribute instance.
			actions.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDef.AddFlag("WebLayoutProperty", "Override");
			propDef.AddFlag("DisplayName", "Visible");
			propDef.AddFlag("UserControls_ari_DisplayName", "Visible");
			propDef.Resolvers.SetResolvers("HTMLBTN","visible", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// Same shape as visible; only the names differ.
			propDef = new PropDefinition("enabled", "System.Boolean") ;
			propDef.DisplayName = "enabled";
			propDef.Description = "enabled";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General\\Appearance";
			propDef.DefaultValue = true;
			actions = new List<Attribute>();
			actions.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDef.AddFlag("WebLayoutProperty", "Override");
			propDef.AddFlag("DisplayName", "Enabled");
			propDef.AddFlag("UserControls_ari_DisplayName", "Enabled");
			propDef.Resolvers.SetResolvers("HTMLBTN","enabled", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

		}
	}
}
