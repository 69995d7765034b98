/*
 * Builds the property definitions for the FORMLINE element. Accept fills the supplied collection
 * with one PropDefinition per property, each with its type name, converter, category path,
 * optional default and string flags. Each definition is tied to resolvers through SetResolvers,
 * using the "FORMLINE" prefix, its own property name and the shared static factory.
 * FORMLINEPropertyResolverFactory registers its resolvers under the same sixteen names, so the two
 * name lists must be kept in step. The collection receives the factory's context resolver before
 * any definition is added.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; every instance works through the two static fields below.
	/// </summary>
	public sealed class FORMLINEDefinitionLoader :  IDefinitionLoader
	{	
       /// <summary>
       /// Created once for the type and shared by every Accept call and every definition. It
       /// supplies the context resolver and is handed to each SetResolvers call.
       /// </summary>
       private static Jalnora.Common.Properties.IResolverFactory  m_factory =  new FORMLINEPropertyResolverFactory();
       /// <summary>
       /// Never assigned after its initializer, so every SetResolvers call below receives null as
       /// the parent resolver.
       /// </summary>
       private static Jalnora.Common.Properties.IParentResolver      m_parentResolver = null;
		#region IDefinitionLoader Members
		/// <summary>
		/// Adds sixteen definitions in a fixed order to whatever the collection already holds;
		/// nothing is removed or checked first.
		/// </summary>
		public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
		{//<ClassGenerator- Auto process. Do not remove or modify comment.>     
			// The context resolver is placed on the collection first, before any definition is
			// added.
			properties.ContextResolver = m_factory.GetContextResolver();   
			PropDefinition propDef;
			// Each block gives attribs a fresh empty list, so one property's attributes never
			// carry into the next. Only visible adds an attribute, so every other definition ends
			// with an empty Attributes array.
			List<Attribute> attribs;
			
			//HelpKeyword
			propDef = new PropDefinition("HelpKeyword", "System.Int32"); 
			propDef.DisplayName = "HelpKeyword";
			propDef.Description = "HelpKeyword";
			// Converter types are given as assembly-qualified name strings, with version, culture
			// and public key token as part of each name.
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Categories are backslash-separated paths. The escaped literal yields \Line, and
			// deeper groups such as \Line\Behavior and \Line\Layout\Position nest under it.
			propDef.Category = "\\Line";
			attribs = new List<Attribute>();
            // The second argument is the same string the factory uses as its registration key for
            // this property, including its case.
            propDef.Resolvers.SetResolvers("FORMLINE", "HelpKeyword", m_parentResolver, m_factory);
			// ToArray copies the list's contents into a new array, so later changes to attribs do
			// not reach this definition.
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//FormType
			propDef = new PropDefinition("FormType", "System.String"); 
			propDef.DisplayName = "FormType";
			propDef.Description = "FormType";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// FormType is the only definition that sets ShouldSerializeType, and it sets it as the
			// string "false".
			propDef.ShouldSerializeType = "false";
			propDef.Category = "\\Line";
			attribs = new List<Attribute>();
            propDef.Resolvers.SetResolvers("FORMLINE", "FormType", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//Name
			propDef = new PropDefinition("Name", "System.String"); 
			propDef.DisplayName = "Name";
			propDef.Description = "Name";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line";
			attribs = new List<Attribute>();
			// Name carries four flags: a format pattern with a {0} placeholder, a format keyword,
			// an empty-valued NoSpecify marker and OnlyDefault set to "IfReadonly".
			propDef.AddFlag("SpecificationLit_iNameFormat", "ctlname({0})"); 
			propDef.AddFlag("SpecificationFormat", "normalizeControlName");
			propDef.AddFlag("NoSpecify", "");
			propDef.AddFlag("OnlyDefault", "IfReadonly");
            propDef.Resolvers.SetResolvers("FORMLINE", "Name", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//Tag
			propDef = new PropDefinition("Tag", "System.String"); 
			propDef.DisplayName = "Tag";
			propDef.Description = "Tag";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line";
			attribs = new List<Attribute>();
			propDef.AddFlag("NoSpecify", "");
            propDef.Resolvers.SetResolvers("FORMLINE", "Tag", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//FromDefault
			propDef = new PropDefinition("FromDefault", "System.Boolean"); 
			propDef.DisplayName = "FromDefault";
			propDef.Description = "FromDefault";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line";
			// Defaults are stored as boxed values. FromDefault and FromStyle default to false and
			// visible defaults to true, while Enabled sets no DefaultValue at all.
			propDef.DefaultValue = false; 
			attribs = new List<Attribute>();
            propDef.Resolvers.SetResolvers("FORMLINE", "FromDefault", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//FromStyle
			propDef = new PropDefinition("FromStyle", "System.Boolean"); 
			propDef.DisplayName = "FromStyle";
			propDef.Description = "FromStyle";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line";
			propDef.DefaultValue = false; 
			attribs = new List<Attribute>();
            propDef.Resolvers.SetResolvers("FORMLINE", "FromStyle", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//Enabled
			propDef = new PropDefinition("Enabled", "System.Boolean"); 
			propDef.DisplayName = "Enabled";
			propDef.Description = "Enabled";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line\\Behavior";
			attribs = new List<Attribute>();
            propDef.Resolvers.SetResolvers("FORMLINE", "Enabled", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//visible
			propDef = new PropDefinition("visible", "System.Boolean"); 
			// The property key and display name are lowercase "visible"; the DisplayName flags
			// below carry the capitalised "Visible".
			propDef.DisplayName = "visible";
			propDef.Description = "visible";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line\\Behavior";
			propDef.DefaultValue = true; 
			attribs = new List<Attribute>();
			// The attribute is built from an assembly-qualified type name through
			// CustomAttributeFactory; it is the only attribute added anywhere in this loader.
			attribs.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// Here WebLayoutProperty is set to "Override", whereas ForeColor sets the same flag
			// with an empty value.
			propDef.AddFlag("WebLayoutProperty", "Override"); 
			propDef.AddFlag("DisplayName", "Visible"); 
			propDef.AddFlag("UserControls_ari_DisplayName", "Visible"); 
            propDef.Resolvers.SetResolvers("FORMLINE", "visible", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//Orientation
			propDef = new PropDefinition("Orientation", "System.Int32"); 
			propDef.DisplayName = "Orientation";
			propDef.Description = "Orientation";
			// Orientation is an Int32 with default 0, but it uses StandardValuesConverter from
			// Jalnora.Common.Properties instead of Int32Converter.
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\Line\\Appearance";
			propDef.DefaultValue = 0; 
			attribs = new List<Attribute>();
            propDef.Resolvers.SetResolvers("FORMLINE", "Orientation", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//LineWidth
			propDef = new PropDefinition("LineWidth", "System.Int32"); 
			propDef.DisplayName = "LineWidth";
			propDef.Description = "LineWidth";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line\\Appearance";
			// The default width is 1. The border({0}) pattern and NoSpecify are this property's
			// only flags.
			propDef.DefaultValue = 1; 
			attribs = new List<Attribute>();
			propDef.AddFlag("SpecificationLit_iNameFormat", "border({0})"); 
			propDef.AddFlag("NoSpecify", "");
            propDef.Resolvers.SetResolvers("FORMLINE", "LineWidth", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//ForeColor
			propDef = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"); 
			propDef.DisplayName = "ForeColor";
			propDef.Description = "ForeColor";
			propDef.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			propDef.Category = "\\Line\\Appearance";
			attribs = new List<Attribute>();
			propDef.AddFlag("SpecificationLit_iNameFormat", "fore({0})"); 
			// The Specificable flag, with value "IfNotText", appears only on ForeColor and not on
			// ForeColorText.
			propDef.AddFlag("Specificable","IfNotText");
			propDef.AddFlag("NoSpecify", "");
			propDef.AddFlag("WebLayoutProperty","");
            propDef.Resolvers.SetResolvers("FORMLINE", "ForeColor", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//ForeColorText
			propDef = new PropDefinition("ForeColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common"); 
			// ForeColorText uses "ForeColor" as both display name and description, so it is
			// labelled the same as the Color-typed property.
			propDef.DisplayName = "ForeColor";
			propDef.Description = "ForeColor";
			// The converter name is an empty string, the only definition here without a converter
			// type name.
			propDef.ConverterTypeName = ""; 
			propDef.Category = "\\Line\\Appearance";
			// The default is the string "Lime", while the declared type is
			// CaldaTro.Common.CustomTypes.TextColor.
			propDef.DefaultValue = "Lime"; 
			attribs = new List<Attribute>();
			propDef.AddFlag("SpecificationLit_iNameFormat", "fore({0})"); 
            propDef.Resolvers.SetResolvers("FORMLINE", "ForeColorText", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//Left
			propDef = new PropDefinition("Left", "System.Int32"); 
			propDef.DisplayName = "Left";
			propDef.Description = "Left";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line\\Layout\\Position";
			// Left, Top, Width and Height are all Int32 values under \Line\Layout\Position, marked
			// NoSpecify, with defaults 10, 10, 30 and 17.
			propDef.DefaultValue = 10; 
			attribs = new List<Attribute>();
			propDef.AddFlag("NoSpecify", "");
            propDef.Resolvers.SetResolvers("FORMLINE", "Left", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//Top
			propDef = new PropDefinition("Top", "System.Int32"); 
			propDef.DisplayName = "Top";
			propDef.Description = "Top";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line\\Layout\\Position";
			propDef.DefaultValue = 10; 
			attribs = new List<Attribute>();
			propDef.AddFlag("NoSpecify", "");
            propDef.Resolvers.SetResolvers("FORMLINE", "Top", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//Width
			propDef = new PropDefinition("Width", "System.Int32"); 
			propDef.DisplayName = "Width";
			propDef.Description = "Width";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line\\Layout\\Position";
			propDef.DefaultValue = 30; 
			attribs = new List<Attribute>();
			propDef.AddFlag("NoSpecify", "");
            propDef.Resolvers.SetResolvers("FORMLINE", "Width", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			
			//Height
			propDef = new PropDefinition("Height", "System.Int32"); 
			propDef.DisplayName = "Height";
			propDef.Description = "Height";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Line\\Layout\\Position";
			propDef.DefaultValue = 17; 
			attribs = new List<Attribute>();
			propDef.AddFlag("NoSpecify", "");
            propDef.Resolvers.SetResolvers("FORMLINE", "Height", m_parentResolver, m_factory);
			propDef.Attributes = attribs.ToArray();
			properties.Add(propDef);		
			//</ClassGenerator- Auto process. Do not remove or modify comment.>
		}

		#endregion
	}
}
