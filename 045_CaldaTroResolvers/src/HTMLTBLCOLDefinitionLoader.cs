/*
 * Fills a PropDefinitionCollection with the design-time properties of the HTMLTBLCOL element. It
 * first sets the collection's context resolver and then appends nine definitions in a fixed order.
 * Every definition is built the same way: a property name and a type given as a string, display
 * text, a converter type name and the \General category. Some also get a default or flags. Each
 * ends with a resolver binding made through the shared static factory before Add hands it to the
 * collection.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    public sealed class HTMLTBLCOLDefinitionLoader : IDefinitionLoader
    {
		/// <summary>
		/// Created when the type is initialised, so every Accept call shares this one factory
		/// object, for the context resolver and for every SetResolvers binding.
		/// </summary>
		private static IResolverFactory m_factory = new HTMLTBLCOLPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

        #region IDefinitionLoader Members

        public void Accept(PropDefinitionCollection properties)
        {
			// Set before any definition is added; the context resolver comes from the same factory
			// whose per-property resolvers are bound below.
			properties.ContextResolver = m_factory.GetContextResolver();
			{
				// Each definition sits in its own brace block so that the locals def and attrs can
				// be declared again for the next property. HelpKeyword is typed System.Int32 and
				// gets no DefaultValue here.
				PropDefinition def = new PropDefinition("HelpKeyword", "System.Int32");
				def.DisplayName = "HelpKeyword";
				def.Description = "HelpKeyword";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = "\\General";
				
				// Nothing is added to attrs in any block of this loader, so Attributes always ends
				// up as an empty array.
				List<System.Attribute> attrs = new List<System.Attribute>();
				// Binds the definition to resolvers by element name HTMLTBLCOL and property name;
				// in every block the name passed here equals the PropDefinition name above.
				def.Resolvers.SetResolvers("HTMLTBLCOL", "HelpKeyword", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
            {
				PropDefinition def = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
				def.DisplayName = "IsAbstractLayoutControl";
				def.Description = "IsAbstractLayoutControl";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = "\\General";
				// A boxed bool, matching the declared System.Boolean type.
				def.DefaultValue = false;
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				def.Resolvers.SetResolvers("HTMLTBLCOL", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
            {
				// Stored under the name Id but shown as Identifier; the naming rule in the
				// description is only text, and this loader checks nothing against it.
				PropDefinition def = new PropDefinition("Id", "System.String");
				def.DisplayName = "Identifier";
				def.Description = "Name of the element to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = "\\General";
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				def.Resolvers.SetResolvers("HTMLTBLCOL", "Id", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}

			{
				// Named title but displayed as Tooltiptext. Flags are name/value string pairs:
				// Indexable carries the text true, the other two an empty value.
				PropDefinition def = new PropDefinition("title", "System.String");
				def.DisplayName = "Tooltiptext";
				def.Description = "Advisory information (a ToolTip) for the object";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = "\\General";
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				def.AddFlag("Indexable", "true");
				def.AddFlag("WebLayoutProperty", "");
				def.AddFlag("TranslatableString", "");
				def.Resolvers.SetResolvers("HTMLTBLCOL", "title", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
			{
				PropDefinition def = new PropDefinition("align", "System.String");
				def.DisplayName = "Align";
				def.Description = "Displays the element left-aligned, right-aligned, or centered relative to the display or table";
				// align and vAlign use StandardValuesConverter from the Jalnora properties
				// assembly rather than a System.ComponentModel converter, and each sets a string
				// default: left here, middle for vAlign.
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = "\\General";
				def.DefaultValue = "left";
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				def.AddFlag("WebLayoutProperty", "");
				def.AddFlag("Specificable", "");
				def.Resolvers.SetResolvers("HTMLTBLCOL", "align", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
			{
				PropDefinition def = new PropDefinition("vAlign", "System.String");
				def.DisplayName = "VerticalAlign";
				def.Description = "How the text and other content of an element is vertically aligned within the element";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = "\\General";
				def.DefaultValue = "middle";
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				def.AddFlag("Specificable", "");
				def.Resolvers.SetResolvers("HTMLTBLCOL", "vAlign", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
			{
				// An assembly-qualified CaldaTro custom type given without a Version part, unlike
				// the System types in this loader.
				PropDefinition def = new PropDefinition("backgroundGX", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Background";
				def.Description = "The picture is tiled behind the text and graphics";
				def.ConverterTypeName = "";
				def.Category = "\\General";
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				def.AddFlag("WebLayoutProperty", "");
				def.Resolvers.SetResolvers("HTMLTBLCOL", "backgroundGX", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
			{
				// Typed as System.Drawing.Color and paired with ColorConverter from the same
				// assembly.
				PropDefinition def = new PropDefinition("bgColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				def.DisplayName = "Backcolor";
				def.Description = "Background color behind the element";
				def.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				def.Category = "\\General";
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				def.AddFlag("WebLayoutProperty", "");
				def.Resolvers.SetResolvers("HTMLTBLCOL", "bgColor", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
			{
				PropDefinition def = new PropDefinition("width", "System.String");
				def.DisplayName = "Width";
				def.Description = "Calculated width of the element";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = "\\General";
				def.DefaultValue = "";
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				// width is a plain string; the SpecificationFormat flag with value measure is the
				// only format hint here.
				def.AddFlag("SpecificationFormat", "measure");
				def.Resolvers.SetResolvers("HTMLTBLCOL", "width", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
            
        }

        #endregion
    }
}
