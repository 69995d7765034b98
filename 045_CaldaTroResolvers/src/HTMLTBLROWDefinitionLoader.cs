/*
 * Builds the property definitions for the HTMLTBLROW element. Accept first installs the context
 * resolver from the shared factory on the collection, then creates ten PropDefinition objects one
 * after another: help keyword, layout flag, id, title, align, vAlign, BaseClass, classref, bgColor
 * and borderColor. Each definition is filled in with its type name, display text, converter name,
 * category, default value and flags, bound to its resolvers, and added to the collection. The
 * static factory and parent resolver are passed into every binding, so all ten properties draw
 * their behaviour from the same factory instance.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using System.Drawing;

namespace CaldaTro.Resolvers
{
    public sealed class HTMLTBLROWDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Static, so one factory instance is shared by every loader instance and every Accept
        /// call; it supplies both the context resolver and the per-property resolvers.
        /// </summary>
        static IResolverFactory m_factory = new HTMLTBLROWPropertyResolverFactory();
        /// <summary>
        /// Never assigned anything but null, so every SetResolvers call here binds its property
        /// without a parent resolver.
        /// </summary>
        static IParentResolver m_parentResolver = null;

        /// <summary>
        /// Mutates the collection passed in and returns nothing. Calling it twice on the same
        /// collection adds each of the ten definitions a second time, because nothing here checks
        /// for existing entries.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // The context resolver is set before any definition is added, so the collection
            // already has it when the first property is added.
            properties.ContextResolver = m_factory.GetContextResolver();
            PropDefinition prop;
            // The value type is given as a type name string rather than a Type object. Later
            // definitions use assembly-qualified names for types outside the core library.
            prop = new PropDefinition("HelpKeyword", "System.Int32");
            prop.DisplayName = "HelpKeyword";
            prop.Description = "HelpKeyword";
            // The converter is also named by an assembly-qualified string, including version and
            // public key token, so the converter type is never referenced directly in code.
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // The leading backslash gives the category as a path; the HTMLWEBCOMP loader uses the
            // same form with a sub-level, "\\General\\Appearance".
            prop.Category = "\\General";
            // A new attribute list is built for each definition so that attributes cannot carry
            // over from one property to the next. No attribute is ever added in this loader, so
            // every Attributes array ends up empty.
            List<Attribute> mratts = new List<Attribute>();
            // Binds the property to its resolvers by element name "HTMLTBLROW" and property name.
            // The property name must match the first argument of the PropDefinition above it. The
            // final false is passed unchanged to every property in this loader.
            prop.Resolvers.SetResolvers("HTMLTBLROW", "HelpKeyword", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
            prop.DisplayName = "IsAbstractLayoutControl";
            prop.Description = "IsAbstractLayoutControl";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            // A boxed bool default. Properties that set no DefaultValue here leave it to whatever
            // the definition or its resolvers supply.
            prop.DefaultValue = false;
            mratts = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLTBLROW", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            // The definition key is "id" but the user sees "ControlName". The key, not the display
            // name, is what SetResolvers receives below.
            prop = new PropDefinition("id", "System.String");
            prop.DisplayName = "ControlName";
            prop.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            // Flags are name/value string pairs. This one attaches "normalizeControlName" as the
            // SpecificationFormat for the id.
            prop.AddFlag("SpecificationFormat", "normalizeControlName");
            prop.Resolvers.SetResolvers("HTMLTBLROW", "id", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("title", "System.String");
            prop.DisplayName = "Tooltiptext";
            prop.Description = "Advisory information (a ToolTip) for the object";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            // title carries three flags; the last two have empty values, so only their presence is
            // recorded.
            prop.AddFlag("Indexable", "true");
            prop.AddFlag("WebLayoutProperty", "");
            prop.AddFlag("TranslatableString", "");
            prop.Resolvers.SetResolvers("HTMLTBLROW", "title", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("align", "System.String");
            prop.DisplayName = "Align";
            prop.Description = "Displays the element left-aligned, right-aligned, or centered relative to the display or table";
            // align and vAlign use StandardValuesConverter from the Jalnora properties library
            // instead of StringConverter, although their value type is still System.String.
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General";
            // The default is the string "left", not an enum value, matching the System.String type
            // declared above.
            prop.DefaultValue = "left";
            mratts = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty", "");
            prop.AddFlag("Specificable", "");
            prop.Resolvers.SetResolvers("HTMLTBLROW", "align", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("vAlign", "System.String");
            prop.DisplayName = "VerticalAlign";
            prop.Description = "How the text and other content of an element is vertically aligned within the element";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General";
            // The vertical alignment default is the string "middle".
            prop.DefaultValue = "middle";
            mratts = new List<Attribute>();
            prop.AddFlag("Specificable", "");
            prop.Resolvers.SetResolvers("HTMLTBLROW", "vAlign", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            // This custom type name gives only the assembly name and public key token, without
            // Version or Culture.
            prop = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "BaseClass";
            prop.Description = "BaseClass";
            // An empty converter name; BaseClass and classref set no converter here, unlike the
            // string, bool and colour properties.
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLTBLROW", "BaseClass", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("classref", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Class";
            prop.Description = "Class";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            // Records "(none)" as the NoSpecifyValue text, and "Class" as the specification name,
            // for the class reference.
            prop.AddFlag("NoSpecifyValue", "(none)");
            prop.AddFlag("SpecificationName", "Class");
            prop.Resolvers.SetResolvers("HTMLTBLROW", "classref", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            // Both colour properties are typed as System.Drawing.Color and use ColorConverter,
            // each named with the System.Drawing assembly's own public key token.
            prop = new PropDefinition("bgColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            prop.DisplayName = "Backcolor";
            prop.Description = "Background color behind the element";
            prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty", "");
            prop.Resolvers.SetResolvers("HTMLTBLROW", "bgColor", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("borderColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            prop.DisplayName = "BorderColor";
            prop.Description = "Sets the border color";
            prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty", "");
            prop.Resolvers.SetResolvers("HTMLTBLROW", "borderColor", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            // borderColor is the last of the ten definitions added by Accept.
            properties.Add(prop);
        }
    }
}
