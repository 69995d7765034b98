/*
 * Fills a property definition collection with the fifteen properties of a table cell, each built
 * the same way: a PropDefinition with name and type, display text, description, converter type
 * name, category, an optional default, flags, then resolvers bound by property name before it is
 * added. Every property's resolvers are bound through one static
 * HTMLTBLCELLPropertyResolverFactory, whose constructor registers a basic resolver under each of
 * the fifteen names passed to SetResolvers here. A rename must therefore change both places.
 * Accept sets the collection's context resolver first, then adds the properties in a fixed order,
 * and changes none of the loader's own fields.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	using System;
	using System.Drawing.Design;
	using System.Collections.Generic;
	using System.ComponentModel;

	public sealed class HTMLTBLCELLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// A single factory object is shared by every loader instance and every Accept call; it
		/// supplies the context resolver and is handed to each SetResolvers call.
		/// </summary>
		private static IResolverFactory m_factory = new HTMLTBLCELLPropertyResolverFactory();
		/// <summary>
		/// Never assigned, so every SetResolvers call below receives null as its parent resolver
		/// argument.
		/// </summary>
		private static IParentResolver m_parentResolver  = null;
		
		/// <summary>
		/// Adds without clearing the collection first, so a second call on the same collection
		/// passes each of the fifteen names to Add again.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Done before any property is added, and taken from the same factory that serves the
			// per-property resolvers.
			properties.ContextResolver = m_factory.GetContextResolver();
			
			// prop and atts are reused by every block, and each block assigns both anew first, so
			// no setting carries over from the previous property.
			PropDefinition prop;
			List<Attribute> atts;

			prop = new PropDefinition("HelpKeyword", "System.Int32");
			prop.DisplayName = "HelpKeyword";
			prop.Description = "HelpKeyword";
			// ConverterTypeName is an assembly-qualified name held as a string, so a typo in it
			// surfaces only when that name is loaded, not at compile time.
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\General";
			atts = new List<Attribute>();
			// The second argument must match a key registered in
			// HTMLTBLCELLPropertyResolverFactory and here always repeats the PropDefinition name;
			// the first argument and the final false are the same for all fifteen properties.
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "HelpKeyword", m_parentResolver, m_factory, false);
			// atts is never filled in any block, so every definition gets a zero-length Attributes
			// array.
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
			prop.DisplayName = "IsAbstractLayoutControl";
			prop.Description = "IsAbstractLayoutControl";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\General";
			// The backgroundGX, bgColor and borderColor resolvers compare this property against
			// false to decide whether they apply.
			prop.DefaultValue = false;
			atts = new List<Attribute>();
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			// The stored name is id while the display name is ControlName; resolver lookups use
			// id, and the factory registers ControlNameEmptyValidResolver as a custom validity
			// resolver for it next to the basic one.
			prop = new PropDefinition("id", "System.String");
			prop.DisplayName = "ControlName";
			prop.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\General";
			atts = new List<Attribute>();
			prop.AddFlag("SpecificationFormat", "normalizeControlName");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "id", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("title", "System.String");
			prop.DisplayName = "Tooltiptext";
			prop.Description = "Advisory information (a ToolTip) for the object";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\General";
			atts = new List<Attribute>();
			// In the factory, title also gets a TooltipDefaultResolver as its custom default,
			// beside HTMLTBLCELLtitleResolver.
			prop.AddFlag("Indexable", "true");
			prop.AddFlag("WebLayoutProperty", "");
			prop.AddFlag("TranslatableString", "");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "title", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("align", "System.String");
			prop.DisplayName = "Align";
			prop.Description = "Displays the element left-aligned, right-aligned, or centered relative to the display or table";
			// align and vAlign use StandardValuesConverter from Jalnora.Common.Properties, unlike
			// the other string properties, which use StringConverter.
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\General";
			// left here, and middle for vAlign below, equal the defaults returned by
			// HTMLTBLCOLalignResolver and HTMLTBLCOLvAlignResolver.
			prop.DefaultValue = "left";
			atts = new List<Attribute>();
			prop.AddFlag("WebLayoutProperty", "");
			prop.AddFlag("Specificable", "");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "align", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("vAlign", "System.String");
			prop.DisplayName = "VerticalAlign";
			prop.Description = "How the text and other content of an element is vertically aligned within the element";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\General";
			prop.DefaultValue = "middle";
			atts = new List<Attribute>();
			prop.AddFlag("Specificable", "");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "vAlign", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			// BaseClass and classref share the ThemeClassReferenceList type, set no DefaultValue,
			// and get custom default resolvers in the factory: ControlBaseClassDefaultResolver and
			// ControlClassDefaultResolver respectively.
			prop = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "BaseClass";
			prop.Description = "BaseClass";
			prop.ConverterTypeName = "";
			prop.Category = @"\General";
			atts = new List<Attribute>();
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "BaseClass", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("classref", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Class";
			prop.Description = "Class";
			prop.ConverterTypeName = "";
			prop.Category = @"\General";
			atts = new List<Attribute>();
			// NoSpecifyValue carries the literal (none) here, while colspan and rowspan carry 0.
			prop.AddFlag("NoSpecifyValue", "(none)");
			prop.AddFlag("SpecificationName", "Class");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "classref", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("backgroundGX", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background";
			prop.Description = "The picture is tiled behind the text and graphics";
			prop.ConverterTypeName = "";
			prop.Category = @"\General";
			atts = new List<Attribute>();
			prop.AddFlag("WebLayoutProperty", "");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "backgroundGX", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			// Both colors use ColorConverter; only borderColor also gets
			// BorderColorDefaultResolver as a custom default in the factory.
			prop = new PropDefinition("bgColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			prop.DisplayName = "Backcolor";
			prop.Description = "Background color behind the element";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = @"\General";
			atts = new List<Attribute>();
			prop.AddFlag("WebLayoutProperty", "");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "bgColor", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("borderColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			prop.DisplayName = "BorderColor";
			prop.Description = "Sets the border color";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = @"\General";
			atts = new List<Attribute>();
			prop.AddFlag("WebLayoutProperty", "");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "borderColor", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("height", "System.String");
			prop.DisplayName = "Height";
			prop.Description = "Calculated height of the element";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\General";
			// The empty default equals what HTMLTBLCELLheightResolver returns. The factory
			// validates height and width with one shared MeasureValidResolver instance.
			prop.DefaultValue = "";
			atts = new List<Attribute>();
			prop.AddFlag("SpecificationFormat", "measure");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "height", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("width", "System.String");
			prop.DisplayName = "Width";
			prop.Description = "Calculated width of the element";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\General";
			prop.DefaultValue = "";
			atts = new List<Attribute>();
			prop.AddFlag("SpecificationFormat", "measure");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "width", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("colspan", "System.Int32");
			prop.DisplayName = "ColSpan";
			prop.Description = "Sets how many columns in the TABLE object this cell should span";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\General";
			// 1 equals what HTMLTBLCELLcolspanResolver returns, while the NoSpecifyValue flag
			// below holds 0, a different value; rowspan repeats both choices.
			prop.DefaultValue = 1;
			atts = new List<Attribute>();
			prop.AddFlag("NoSpecifyValue", "0");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "colspan", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("rowspan", "System.Int32");
			prop.DisplayName = "RowSpan";
			prop.Description = "Sets how many rows in a TABLE this cell should span";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\General";
			prop.DefaultValue = 1;
			atts = new List<Attribute>();
			prop.AddFlag("NoSpecifyValue", "0");
			prop.Resolvers.SetResolvers("HTMLTBLCELL", "rowspan", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
		}

	}

}
