/*
 * Builds the property definitions for FORMWND objects. Accept fills the given collection with one
 * PropDefinition per window property, and each definition gets a type name, display texts, a
 * converter type name, a backslash category path, an optional default value and flags. Each
 * definition also gets resolvers, looked up under the key "FORMWND" and the property's own name.
 * Every block follows the same steps in the same order and ends with properties.Add, so
 * definitions reach the collection in source order. The resolver factory and the null parent
 * resolver are static, so every loader instance and every call share them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; its only fields are the two statics below, so separate instances
	/// behave alike and Accept may be run against more than one collection.
	/// </summary>
	public sealed class FORMWNDDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is first used, and shared by every call; it supplies the
		/// collection's context resolver and is handed to every SetResolvers call below.
		/// </summary>
		private static IResolverFactory m_factory = new FORMWNDPropertyResolverFactory();
		/// <summary>
		/// Assigned only here, to null, so every SetResolvers call in this loader receives a null
		/// parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		#region IDefinitionLoader Members

		/// <summary>
		/// Adds this loader's definitions to properties without clearing or checking the collection
		/// first, so any definitions already in it stay where they are.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver belongs to the collection as a whole, so it is set once here,
			// before any definition is added.
			properties.ContextResolver = m_factory.GetContextResolver();

			// One variable is reused for every definition, and each block overwrites it with a new
			// PropDefinition. All of a block's settings must therefore come before that block's
			// properties.Add call and the next assignment.
			PropDefinition prop;
			prop = new PropDefinition("HelpKeyword", "System.Int32");
			prop.DisplayName = "HelpKeyword";
			prop.Description = "HelpKeyword";
			// Converter names are assembly-qualified strings, so the compiler does not check them.
			// Keep each one consistent with the type name passed to the constructor, here
			// Int32Converter for System.Int32.
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Category is a backslash-separated path; the doubled backslashes are C# escapes, so
			// the value is \Window. Later categories such as \Window\Layout\Position begin with
			// this same segment.
			prop.Category = "\\Window";
			// This block adds no attribute, so the array built from the list is empty. Each block
			// creates a fresh list, so attributes added for one property never carry over to the
			// next.
			List<Attribute> attributes = new List<Attribute>();
			
			
			// The second argument must match the name given to the PropDefinition constructor,
			// here "HelpKeyword". Every block passes the same other four arguments: the FORMWND
			// key, the null parent resolver, the shared factory and false.
			prop.Resolvers.SetResolvers("FORMWND", "HelpKeyword", m_parentResolver, m_factory, false);
			// ToArray copies the list into a new array, so later changes to the list would not
			// reach prop.Attributes.
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("FormType", "System.String");
			prop.DisplayName = "FormType";
			prop.Description = "FormType";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType is set as the text "false", not as a bool. FormType is the only
			// property in this loader that sets it.
			prop.ShouldSerializeType = "false";
			prop.Category = "\\Window";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "FormType", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Name", "System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window";
			attributes = new List<Attribute>();
			// The flag value holds one {0} placeholder; BackColor, ForeColor and BorderWidth use
			// the same flag name with back, fore and border in place of ctlname.
			prop.AddFlag("SpecificationLit_iNameFormat", "ctlname({0})");
			prop.AddFlag("SpecificationFormat", "normalizeControlName");
			prop.AddFlag("NoSpecify", "");
			// Name, Width and Height are the three properties here that carry OnlyDefault with the
			// value IfReadonly.
			prop.AddFlag("OnlyDefault", "IfReadonly");
			
			prop.Resolvers.SetResolvers("FORMWND", "Name", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Tag", "System.String");
			prop.DisplayName = "Tag";
			prop.Description = "Tag";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window";
			attributes = new List<Attribute>();
			
			// Tag sets only the NoSpecify flag and has no default value or attributes.
			prop.AddFlag("NoSpecify", "");
			
			prop.Resolvers.SetResolvers("FORMWND", "Tag", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Title", "System.String");
			// The internal name stays Title, and that is the name SetResolvers uses below; only
			// the shown name and description read Internal Caption.
			prop.DisplayName = "Internal Caption";
			prop.Description = "Internal Caption";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window";
			attributes = new List<Attribute>();
			// The binding attribute and the PropertyBind flag both name CaptionExpression, the
			// next definition. Renaming that property means updating both strings here as well as
			// its own constructor and SetResolvers call.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=CaptionExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.AddFlag("PropertyBind", "CaptionExpression");
			prop.AddFlag("TranslatableString", "");
			
			prop.Resolvers.SetResolvers("FORMWND", "Title", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			// The type is a custom type given by assembly-qualified name. Users see it as Caption,
			// while Title above refers to it by its internal name.
			prop = new PropDefinition("CaptionExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Caption";
			prop.Description = "Caption";
			prop.ConverterTypeName = "";
			prop.Category = "\\Window";
			attributes = new List<Attribute>();
			
			prop.AddFlag("NoSpecify", "");
			
			prop.Resolvers.SetResolvers("FORMWND", "CaptionExpression", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("WindowState", "System.Int32");
			prop.DisplayName = "WindowState";
			prop.Description = "Initial Window State";
			// WindowState holds an int but uses StandardValuesConverter rather than
			// Int32Converter, and its description differs from its display name.
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Window";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "WindowState", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("FromDefault", "System.Boolean");
			prop.DisplayName = "FromDefault";
			prop.Description = "FromDefault";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window";
			// The default is a boxed bool, matching System.Boolean. Only some blocks set
			// DefaultValue; the rest leave it unset.
			prop.DefaultValue = false;
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "FromDefault", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("FromStyle", "System.Boolean");
			prop.DisplayName = "FromStyle";
			prop.Description = "FromStyle";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window";
			prop.DefaultValue = false;
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "FromStyle", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Enabled", "System.Boolean");
			prop.DisplayName = "Enabled";
			prop.Description = "Enabled";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Enabled and visible are the only properties in the \Window\Behavior subcategory.
			prop.Category = "\\Window\\Behavior";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "Enabled", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			// The internal name is lowercase visible, and so are DisplayName and Description. The
			// DisplayName and UserControls_ari_DisplayName flags below carry Visible with a
			// capital V.
			prop = new PropDefinition("visible", "System.Boolean");
			prop.DisplayName = "visible";
			prop.Description = "visible";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\Behavior";
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			// CustomAttributeFactory builds the attribute from a type name string. This is one of
			// only two attributes in the loader; the other is Title's binding attribute.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// WebLayoutProperty is Override here, while BackColor and ForeColor carry it with an
			// empty value.
			prop.AddFlag("WebLayoutProperty", "Override");
			prop.AddFlag("DisplayName", "Visible");
			prop.AddFlag("UserControls_ari_DisplayName", "Visible");
			
			prop.Resolvers.SetResolvers("FORMWND", "visible", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			// The Color type and ColorConverter both come from System.Drawing. BackColor and
			// ForeColor differ only in name, category texts and the back or fore format.
			prop = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			prop.DisplayName = "BackColor";
			prop.Description = "BackColor";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = "\\Window\\Appearance";
			attributes = new List<Attribute>();
			prop.AddFlag("SpecificationLit_iNameFormat", "back({0})");
			// The Specificable value IfNotText appears on BackColor, ForeColor and BorderWidth
			// only.
			prop.AddFlag("Specificable", "IfNotText");
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("WebLayoutProperty", "");
			
			prop.Resolvers.SetResolvers("FORMWND", "BackColor", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			prop.DisplayName = "ForeColor";
			prop.Description = "ForeColor";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = "\\Window\\Appearance";
			attributes = new List<Attribute>();
			prop.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			prop.AddFlag("Specificable", "IfNotText");
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("WebLayoutProperty", "");
			
			prop.Resolvers.SetResolvers("FORMWND", "ForeColor", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Fill", "System.Boolean");
			prop.DisplayName = "Fill";
			prop.Description = "Fill";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\Appearance";
			// Fill defaults to true, like visible; FromDefault and FromStyle default to false.
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			
			prop.AddFlag("NoSpecify", "");
			
			prop.Resolvers.SetResolvers("FORMWND", "Fill", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("BorderWidth", "System.Int32");
			prop.DisplayName = "BorderWidth";
			prop.Description = "BorderWidth";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\Appearance";
			// The literal 1 boxes as an int, matching System.Int32. If the type name changed to
			// another numeric type, this default would still be an int and would have to change
			// with it.
			prop.DefaultValue = 1;
			attributes = new List<Attribute>();
			prop.AddFlag("SpecificationLit_iNameFormat", "border({0})");
			prop.AddFlag("Specificable", "IfNotText");
			prop.AddFlag("NoSpecify", "");
			
			prop.Resolvers.SetResolvers("FORMWND", "BorderWidth", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("IdOffsetX", "System.Int32");
			// IdOffsetX and IdOffsetY are shown as ControlsOffsetX and ControlsOffsetY, but the
			// constructor and the resolver lookups use the Id names.
			prop.DisplayName = "ControlsOffsetX";
			prop.Description = "ControlsOffsetX";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\Layout";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "IdOffsetX", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("IdOffsetY", "System.Int32");
			prop.DisplayName = "ControlsOffsetY";
			prop.Description = "ControlsOffsetY";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\Layout";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "IdOffsetY", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Left", "System.Int32");
			prop.DisplayName = "Left";
			prop.Description = "Left";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\Layout\\Position";
			// Left, Top, Width and Height make up the \Window\Layout\Position subcategory, with
			// defaults of 10, 10, 30 and 17 respectively.
			prop.DefaultValue = 10;
			attributes = new List<Attribute>();
			
			prop.AddFlag("NoSpecify", "");
			
			prop.Resolvers.SetResolvers("FORMWND", "Left", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Top", "System.Int32");
			prop.DisplayName = "Top";
			prop.Description = "Top";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\Layout\\Position";
			prop.DefaultValue = 10;
			attributes = new List<Attribute>();
			
			prop.AddFlag("NoSpecify", "");
			
			prop.Resolvers.SetResolvers("FORMWND", "Top", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Width", "System.Int32");
			prop.DisplayName = "Width";
			prop.Description = "Width";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\Layout\\Position";
			prop.DefaultValue = 30;
			attributes = new List<Attribute>();
			
			prop.AddFlag("NoSpecify", "");
			// Width and Height carry the same OnlyDefault flag as Name, in addition to NoSpecify.
			prop.AddFlag("OnlyDefault", "IfReadonly");
			
			prop.Resolvers.SetResolvers("FORMWND", "Width", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Height", "System.Int32");
			prop.DisplayName = "Height";
			prop.Description = "Height";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\Layout\\Position";
			prop.DefaultValue = 17;
			attributes = new List<Attribute>();
			
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("OnlyDefault", "IfReadonly");
			
			prop.Resolvers.SetResolvers("FORMWND", "Height", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			// DataLeft, DataRight, DataTop and DataBottom share the \Window\IdDataAreaProperties
			// category. They set no default, flag or attribute and differ only in name.
			prop = new PropDefinition("DataLeft", "System.Int32");
			prop.DisplayName = "DataLeft";
			prop.Description = "DataLeft";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\IdDataAreaProperties";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "DataLeft", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("DataRight", "System.Int32");
			prop.DisplayName = "DataRight";
			prop.Description = "DataRight";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\IdDataAreaProperties";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "DataRight", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("DataTop", "System.Int32");
			prop.DisplayName = "DataTop";
			prop.Description = "DataTop";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\IdDataAreaProperties";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "DataTop", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("DataBottom", "System.Int32");
			prop.DisplayName = "DataBottom";
			prop.Description = "DataBottom";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Window\\IdDataAreaProperties";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("FORMWND", "DataBottom", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			// This is the 25th and last definition that Accept adds.
			properties.Add(prop);
		}

		#endregion
	}
}
