/*
 * Builds the property definitions for a FORMTABPAGE object. Accept first sets the collection's
 * context resolver from a shared static factory. It then creates seventeen PropDefinition entries
 * in turn, giving each a name, a type name, display text, a converter type name, a category and,
 * for some, a default, flags and attributes. Each definition is wired through SetResolvers with
 * the key "FORMTABPAGE", its own property name, the static parent resolver and the factory, and is
 * then added to the collection. The two static fields are the only state kept between calls.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state, so every instance fills a collection the same way and all instances
	/// share the same factory object.
	/// </summary>
	public sealed class FORMTABPAGEDefinitionLoader : IDefinitionLoader
	{
        /// <summary>
        /// Created once when the type is initialised and shared by every call to Accept. It
        /// supplies the context resolver and is passed to each SetResolvers call along with that
        /// property's name.
        /// </summary>
        private static IResolverFactory m_factory = new FORMTABPAGEPropertyResolverFactory();
        /// <summary>
        /// Nothing in this class assigns this field, so every SetResolvers call receives null as
        /// its parent resolver argument.
        /// </summary>
        private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Adds to the given collection rather than replacing it. A second call on the same
		/// collection calls Add again for each name and overwrites ContextResolver. A null
		/// collection throws at the first line.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
            // Assigned before any definition is built, and taken from the same factory object that
            // every definition's resolvers receive below.
            properties.ContextResolver = m_factory.GetContextResolver();

  
            
            // HelpKeyword is an integer property in the \Tab category with the stock
            // Int32Converter, and it has no default, flag or attribute.
            PropDefinition propdef1 = new PropDefinition("HelpKeyword", "System.Int32");
            propdef1.DisplayName = "HelpKeyword";
            propdef1.Description = "HelpKeyword";
            // Converter and type names are assembly-qualified strings, not Type objects, so a
            // misspelt name still compiles and only shows up when something loads it by name.
            propdef1.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // The doubled backslash in the literal yields the path \Tab. Later entries nest under
            // it as \Tab\Behavior and \Tab\Appearance.
            propdef1.Category = "\\Tab";
 
            // A fresh list is made for every property so that attributes added for one definition
            // never carry into the next.
            List<System.Attribute> attributes = new List<System.Attribute>();

            // In all seventeen calls the name argument equals the name given to the PropDefinition
            // constructor, and the last argument is false.
            propdef1.Resolvers.SetResolvers("FORMTABPAGE", "HelpKeyword", m_parentResolver, m_factory, false);
            // Runs after the list is filled because ToArray copies the list at that moment, so an
            // attribute added to the list after this line would not reach the definition.
            propdef1.Attributes = attributes.ToArray();
            properties.Add(propdef1);
                            
            
            
            // FormType is a string property whose ShouldSerializeType is set to the string
            // "false", not to a bool value.
            PropDefinition propdef2 = new PropDefinition("FormType", "System.String");
            propdef2.DisplayName = "FormType";
            propdef2.Description = "FormType";
            propdef2.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef2.ShouldSerializeType = "false";
            propdef2.Category = "\\Tab";
 
            attributes = new List<System.Attribute>();

            propdef2.Resolvers.SetResolvers("FORMTABPAGE", "FormType", m_parentResolver, m_factory, false);
            propdef2.Attributes = attributes.ToArray();
            properties.Add(propdef2);
                            
            
            
            // Name is a string property carrying four flags. Two are format strings with a single
            // {0} placeholder, and the other two carry non-format values.
            PropDefinition propdef3 = new PropDefinition("Name", "System.String");
            propdef3.DisplayName = "Name";
            propdef3.Description = "Name";
            propdef3.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef3.Category = "\\Tab";
 
            attributes = new List<System.Attribute>();
// Flag keys and values are plain string literals, so their exact spelling and case are all that
// ties them to whatever reads them.
propdef3.AddFlag("SpecificationLit_iNameFormat", "ctlname({0})");
propdef3.AddFlag("SpecificationFormat", "normalizeControlName");
propdef3.AddFlag("NoSpecify", "");
propdef3.AddFlag("OnlyDefault", "IfReadonly");

            propdef3.Resolvers.SetResolvers("FORMTABPAGE", "Name", m_parentResolver, m_factory, false);
            propdef3.Attributes = attributes.ToArray();
            properties.Add(propdef3);
                            
            
            
            // Caption and CaptionExpression swap display texts: the property named Caption is
            // shown as InternalCaption, while CaptionExpression is shown as Caption.
            PropDefinition propdef4 = new PropDefinition("Caption", "System.String");
            propdef4.DisplayName = "InternalCaption";
            propdef4.Description = "InternalCaption";
            propdef4.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef4.Category = "\\Tab";
 
            attributes = new List<System.Attribute>();
// The PropertyBindingAttribute string and the PropertyBind flag below both name CaptionExpression,
// the next definition. Renaming that property means changing both strings as well as its
// constructor argument.
attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=CaptionExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
propdef4.AddFlag("PropertyBind", "CaptionExpression");
propdef4.AddFlag("SpecificationLit_iNameFormat", "title([{0}])");
propdef4.AddFlag("Specificable", "");

            propdef4.Resolvers.SetResolvers("FORMTABPAGE", "Caption", m_parentResolver, m_factory, false);
            propdef4.Attributes = attributes.ToArray();
            properties.Add(propdef4);
                             
            
            
            // Typed as TextExpressionType through an assembly-qualified string, and its only flag
            // is NoSpecify.
            PropDefinition propdef5 = new PropDefinition("CaptionExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propdef5.DisplayName = "Caption";
            propdef5.Description = "Caption";
            propdef5.ConverterTypeName = "";
            propdef5.Category = "\\Tab";
 
            attributes = new List<System.Attribute>();
propdef5.AddFlag("NoSpecify", "");

            propdef5.Resolvers.SetResolvers("FORMTABPAGE", "CaptionExpression", m_parentResolver, m_factory, false);
            propdef5.Attributes = attributes.ToArray();
            properties.Add(propdef5);
                            
            
            
            // Tag is a string property whose only flag is NoSpecify.
            PropDefinition propdef6 = new PropDefinition("Tag", "System.String");
            propdef6.DisplayName = "Tag";
            propdef6.Description = "Tag";
            propdef6.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef6.Category = "\\Tab";
 
            attributes = new List<System.Attribute>();
propdef6.AddFlag("NoSpecify", "");

            propdef6.Resolvers.SetResolvers("FORMTABPAGE", "Tag", m_parentResolver, m_factory, false);
            propdef6.Attributes = attributes.ToArray();
            properties.Add(propdef6);
                            
            
            
            // FromDefault and FromStyle are the only booleans under \Tab, and both default to
            // false.
            PropDefinition propdef7 = new PropDefinition("FromDefault", "System.Boolean");
            propdef7.DisplayName = "FromDefault";
            propdef7.Description = "FromDefault";
            propdef7.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef7.Category = "\\Tab";
propdef7.DefaultValue = false;
 
            attributes = new List<System.Attribute>();

            propdef7.Resolvers.SetResolvers("FORMTABPAGE", "FromDefault", m_parentResolver, m_factory, false);
            propdef7.Attributes = attributes.ToArray();
            properties.Add(propdef7);
                            
            
            
            PropDefinition propdef8 = new PropDefinition("FromStyle", "System.Boolean");
            propdef8.DisplayName = "FromStyle";
            propdef8.Description = "FromStyle";
            propdef8.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef8.Category = "\\Tab";
propdef8.DefaultValue = false;
 
            attributes = new List<System.Attribute>();

            propdef8.Resolvers.SetResolvers("FORMTABPAGE", "FromStyle", m_parentResolver, m_factory, false);
            propdef8.Attributes = attributes.ToArray();
            properties.Add(propdef8);
                            
            
            
            // Enabled and visible make up the \Tab\Behavior group. Enabled has no default, while
            // visible defaults to true.
            PropDefinition propdef9 = new PropDefinition("Enabled", "System.Boolean");
            propdef9.DisplayName = "Enabled";
            propdef9.Description = "Enabled";
            propdef9.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef9.Category = "\\Tab\\Behavior";
 
            attributes = new List<System.Attribute>();

            propdef9.Resolvers.SetResolvers("FORMTABPAGE", "Enabled", m_parentResolver, m_factory, false);
            propdef9.Attributes = attributes.ToArray();
            properties.Add(propdef9);
                            
            
            
            // The property name and the DisplayName are lower-case visible, while the DisplayName
            // and UserControls_ari_DisplayName flags set below carry Visible with a capital V.
            PropDefinition propdef10 = new PropDefinition("visible", "System.Boolean");
            propdef10.DisplayName = "visible";
            propdef10.Description = "visible";
            propdef10.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef10.Category = "\\Tab\\Behavior";
propdef10.DefaultValue = true;
 
            attributes = new List<System.Attribute>();
// This is the only definition given a RuntimePropertiesAttribute, and its WebLayoutProperty flag
// has the value Override.
attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
propdef10.AddFlag("WebLayoutProperty", "Override");
propdef10.AddFlag("DisplayName", "Visible");
propdef10.AddFlag("UserControls_ari_DisplayName", "Visible");

            propdef10.Resolvers.SetResolvers("FORMTABPAGE", "visible", m_parentResolver, m_factory, false);
            propdef10.Attributes = attributes.ToArray();
            properties.Add(propdef10);
                            
            
            
            // BackColor uses System.Drawing.Color with ColorConverter, both from the
            // System.Drawing assembly rather than System, and it opens the \Tab\Appearance group.
            PropDefinition propdef11 = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            propdef11.DisplayName = "BackColor";
            propdef11.Description = "BackColor";
            propdef11.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            propdef11.Category = "\\Tab\\Appearance";
 
            attributes = new List<System.Attribute>();
// back({0}) is a one-placeholder format, like ctlname({0}) on Name and title([{0}]) on Caption.
propdef11.AddFlag("SpecificationLit_iNameFormat", "back({0})");
propdef11.AddFlag("NoSpecify", "");
propdef11.AddFlag("WebLayoutProperty", "");

            propdef11.Resolvers.SetResolvers("FORMTABPAGE", "BackColor", m_parentResolver, m_factory, false);
            propdef11.Attributes = attributes.ToArray();
            properties.Add(propdef11);
                            
            
            
            // The font appears as six separate entries, not one Font object: FontSize as an
            // integer, FontName as a string and four booleans, none with a default, flag or
            // attribute.
            PropDefinition propdef12 = new PropDefinition("FontSize", "System.Int32");
            propdef12.DisplayName = "FontSize";
            propdef12.Description = "FontSize";
            propdef12.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef12.Category = "\\Tab\\Appearance";
 
            attributes = new List<System.Attribute>();

            propdef12.Resolvers.SetResolvers("FORMTABPAGE", "FontSize", m_parentResolver, m_factory, false);
            propdef12.Attributes = attributes.ToArray();
            properties.Add(propdef12);
                            
            
            
            PropDefinition propdef13 = new PropDefinition("FontName", "System.String");
            propdef13.DisplayName = "FontName";
            propdef13.Description = "FontName";
            propdef13.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef13.Category = "\\Tab\\Appearance";
 
            attributes = new List<System.Attribute>();

            propdef13.Resolvers.SetResolvers("FORMTABPAGE", "FontName", m_parentResolver, m_factory, false);
            propdef13.Attributes = attributes.ToArray();
            properties.Add(propdef13);
                            
            
            
            PropDefinition propdef14 = new PropDefinition("FontBold", "System.Boolean");
            propdef14.DisplayName = "FontBold";
            propdef14.Description = "FontBold";
            propdef14.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef14.Category = "\\Tab\\Appearance";
 
            attributes = new List<System.Attribute>();

            propdef14.Resolvers.SetResolvers("FORMTABPAGE", "FontBold", m_parentResolver, m_factory, false);
            propdef14.Attributes = attributes.ToArray();
            properties.Add(propdef14);
                            
            
            
            PropDefinition propdef15 = new PropDefinition("FontItalic", "System.Boolean");
            propdef15.DisplayName = "FontItalic";
            propdef15.Description = "FontItalic";
            propdef15.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef15.Category = "\\Tab\\Appearance";
 
            attributes = new List<System.Attribute>();

            propdef15.Resolvers.SetResolvers("FORMTABPAGE", "FontItalic", m_parentResolver, m_factory, false);
            propdef15.Attributes = attributes.ToArray();
            properties.Add(propdef15);
                            
            
            
            PropDefinition propdef16 = new PropDefinition("FontUnderline", "System.Boolean");
            propdef16.DisplayName = "FontUnderline";
            propdef16.Description = "FontUnderline";
            propdef16.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef16.Category = "\\Tab\\Appearance";
 
            attributes = new List<System.Attribute>();

            propdef16.Resolvers.SetResolvers("FORMTABPAGE", "FontUnderline", m_parentResolver, m_factory, false);
            propdef16.Attributes = attributes.ToArray();
            properties.Add(propdef16);
                            
            
            
            // This is the last definition, so each call to Accept calls Add exactly seventeen
            // times.
            PropDefinition propdef17 = new PropDefinition("FontStrikethru", "System.Boolean");
            propdef17.DisplayName = "FontStrikethru";
            propdef17.Description = "FontStrikethru";
            propdef17.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdef17.Category = "\\Tab\\Appearance";
 
            attributes = new List<System.Attribute>();

            propdef17.Resolvers.SetResolvers("FORMTABPAGE", "FontStrikethru", m_parentResolver, m_factory, false);
            propdef17.Attributes = attributes.ToArray();
            properties.Add(propdef17);
                                        
		}

    }
}
