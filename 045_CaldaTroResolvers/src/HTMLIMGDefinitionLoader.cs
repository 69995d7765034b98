/*
 * Builds the property catalogue for the HTMLIMG control. Accept first installs the factory's
 * context resolver on the collection, then appends one PropDefinition per property in the order
 * written. Each entry sets a key and type name, display text, a converter type name, a category
 * path, an optional default, flags and attributes, then links its resolvers through SetResolvers
 * using the shared static factory. The key passed to SetResolvers is the same key under which
 * HTMLIMGPropertyResolverFactory registers that property's resolvers, so adding or renaming a
 * property here needs the matching registration there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;

using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using CaldaTro.Common.Objects.Layout;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts.SDForm;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Clase que genera el catálogo de propiedades del control HTMLIMG.
	/// </summary>
	public sealed class HTMLIMGDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Static, so one factory is built for the type and shared by every loader instance and
		/// every property. Both the context resolver and every SetResolvers call draw on it.
		/// </summary>
		private static IResolverFactory m_factory = new HTMLIMGPropertyResolverFactory();
		/// <summary>
		/// Assigned only here and never changed in this class, so every SetResolvers call below
		/// passes null as the parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Fills the given collection in place. It sets the context resolver, then adds 27
		/// definitions, from HelpKeyword to useMap, each of which has a basic resolver registered
		/// under the same key in the factory.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{					
			// Taken from the same factory that supplies the per-property resolvers, and set before
			// any property is added.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Reused for every entry. Each block assigns a new PropDefinition before touching it,
			// so no settings carry over from the previous property.
			PropDefinition prop;


			// Unlike the Boolean entries that follow, no DefaultValue is set on this integer
			// entry.
			prop = new PropDefinition( "HelpKeyword", "System.Int32");
			prop.DisplayName = "HelpKeyword";
			prop.Description = "HelpKeyword";
			// Converters are given as assembly-qualified type-name strings rather than types, so
			// the compiler does not check them. A misspelt name here compiles without error.
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Categories are backslash-separated paths. The first group sits under General, and
			// later entries go under General\Appearance or General\Behavior.
			prop.Category= "\\General";
			// A fresh list for each property. It stays empty for every entry except visible and
			// enabled, which end up with one attribute each.
			List<Attribute> attrs = new List<Attribute>();
			// These string arguments pair this definition with the HelpKeyword resolver the
			// factory registers. Changing the key on only one side breaks that pairing.
			prop.Resolvers.SetResolvers( "HTMLIMG", "HelpKeyword", m_parentResolver, m_factory, false);
			// ToArray copies the list as it stands at this point, after SetResolvers has run.
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// The key is idIsSDControl while the label is IsSmartDeviceControl. SetResolvers, the
			// factory table and the factory's context dependency list all use the key, not the
			// label.
			prop = new PropDefinition( "idIsSDControl", "System.Boolean");
			prop.DisplayName = "IsSmartDeviceControl";
			prop.Description = "IsSmartDeviceControl";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			prop.DefaultValue = false  ;
			attrs = new List<Attribute>();
			prop.Resolvers.SetResolvers( "HTMLIMG", "idIsSDControl", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			prop = new PropDefinition( "IsAbstractLayoutControl", "System.Boolean");
			prop.DisplayName = "IsAbstractLayoutControl";
			prop.Description = "IsAbstractLayoutControl";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			prop.DefaultValue = false  ;
			attrs = new List<Attribute>();
			prop.Resolvers.SetResolvers( "HTMLIMG", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// Keyed id but labelled ControlName. The naming rule in the description is not checked
			// here. The entry carries a normalizeControlName format flag, and the factory attaches
			// ControlNameValidResolver to id.
			prop = new PropDefinition( "id", "System.String");
			prop.DisplayName = "ControlName";
            prop.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "SpecificationFormat", "normalizeControlName");
			prop.Resolvers.SetResolvers( "HTMLIMG", "id", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// Typed by an assembly-qualified custom list type, with the converter name left empty,
			// unlike the System types above. The factory gives it ControlBaseClassDefaultResolver
			// as a custom default.
			prop = new PropDefinition( "BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "BaseClass";
			prop.Description = "BaseClass";
			prop.ConverterTypeName = "";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.Resolvers.SetResolvers( "HTMLIMG", "BaseClass", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// Same custom list type as BaseClass but labelled Class. SpecificationName is set to
			// Class, matching the label rather than the key classref, and NoSpecifyValue carries
			// the text (none). The factory gives it ControlClassDefaultResolver as a custom
			// default.
			prop = new PropDefinition( "classref", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Class";
			prop.Description = "Class";
			prop.ConverterTypeName = "";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "NoSpecifyValue", "(none)");
			prop.AddFlag( "SpecificationName", "Class");
			prop.Resolvers.SetResolvers( "HTMLIMG", "classref", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// src and imagereference form a pair. This plain string entry is flagged NoSpecify,
			// while the image-reference entry below carries SpecificationName src.
			prop = new PropDefinition( "src", "System.String");
			prop.DisplayName = "Source";
			prop.Description = "Image to be shown";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "NoSpecify", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "src", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// Besides its basic resolver, the factory registers RptNameReadonlyResolver as this
			// property's read-only resolver.
			prop = new PropDefinition( "imagereference", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Image";
			prop.Description = "Image";
			prop.ConverterTypeName = "";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "SpecificationName", "src");
			prop.Resolvers.SetResolvers( "HTMLIMG", "imagereference", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// lowsrc and lowimagereference both carry SpecificationName lowsrc, mirroring the src
			// pair. This entry also adds a DisplayName flag, written with a space, separate from
			// the DisplayName property set next.
			prop = new PropDefinition( "lowsrc", "System.String");
			prop.DisplayName = "LowResSource";
			prop.Description = "Lower-resolution image to display";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "SpecificationName", "lowsrc");
			prop.AddFlag( "DisplayName", "LowRes Source");
			prop.Resolvers.SetResolvers( "HTMLIMG", "lowsrc", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// Unlike imagereference, this low-resolution image reference is also flagged
			// WebLayoutProperty.
			prop = new PropDefinition( "lowimagereference", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "LowResolutionImage";
			prop.Description = "LowResolutionImage";
			prop.ConverterTypeName = "";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "SpecificationName", "lowsrc");
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "lowimagereference", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// Every entry from here through enabled carries the WebLayoutProperty flag. The value
			// is empty except for visible and enabled, which use Override.
			prop = new PropDefinition( "ReturnOnClick", "System.Boolean");
			prop.DisplayName = "ReturnOnClick";
			prop.Description = "ReturnOnClick";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			prop.DefaultValue = false  ;
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "ReturnOnClick", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// The description lists the choices as text only. The value type is a custom
			// event-reference type, with no converter name set.
			prop = new PropDefinition( "eventGX", "CaldaTro.Common.CustomTypes.GxEventReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "OnClickEvent";
			prop.Description = "{ Cancel | Help | Refresh | 'User Event' | ... }";
			prop.ConverterTypeName = "";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "eventGX", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);

 
             prop = new PropDefinition( "Bitmap", "System.String");
			prop.DisplayName = "Bitmap";
			prop.Description = "Bitmap";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "Bitmap", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			prop = new PropDefinition( "Link", "System.String");
			prop.DisplayName = "Link";
			prop.Description = "Link";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "Link", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			prop = new PropDefinition( "LinkTarget", "System.String");
			prop.DisplayName = "LinkTarget";
			prop.Description = "LinkTarget";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "LinkTarget", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			prop = new PropDefinition( "Internalname", "System.String");
			prop.DisplayName = "InternalName";
			prop.Description = "Control name in Form";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General";
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "Internalname", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// height and width are strings, not numbers, default to the empty string and carry the
			// measure format flag. The factory validates both with one shared MeasureValidResolver
			// instance.
			prop = new PropDefinition( "height", "System.String");
			prop.DisplayName = "Height";
			prop.Description = "Calculated height of the element";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Appearance";
			prop.DefaultValue = ""  ;
			attrs = new List<Attribute>();
			prop.AddFlag( "SpecificationFormat", "measure");
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "height", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// Keep this in step with height: the factory registers width's validator by reading
			// height's entry.
			prop = new PropDefinition( "width", "System.String");
			prop.DisplayName = "Width";
			prop.Description = "Calculated width of the element";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Appearance";
			prop.DefaultValue = ""  ;
			attrs = new List<Attribute>();
			prop.AddFlag( "SpecificationFormat", "measure");
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "width", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// The default here is the string 0, and the factory also registers
			// ControlBorderWidthDefaultResolver for border.
			prop = new PropDefinition( "border", "System.String");
			prop.DisplayName = "BorderWidth";
            prop.Description = "Width of the border to be drawn around the TABLE";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Appearance";
			prop.DefaultValue = "0"  ;
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "border", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			prop = new PropDefinition( "alt", "System.String");
			prop.DisplayName = "AlternateText";
			prop.Description = "Optional text as an alternative to the graphic for rendering in nongraphical environments";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Appearance";
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "alt", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);
			 
			// Flagged Indexable true and TranslatableString. The factory gives it
			// TooltipDefaultResolver as a custom default, whereas alt above gets no custom
			// default.
			prop = new PropDefinition( "title", "System.String");
			prop.DisplayName = "Tooltiptext";
			prop.Description = "Advisory information (a ToolTip) for the object";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Appearance";
			attrs = new List<Attribute>();
			prop.AddFlag( "Indexable", "true");
			prop.AddFlag( "WebLayoutProperty", "");
			prop.AddFlag( "TranslatableString", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "title", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// hspace and vspace are the only Int32 entries besides HelpKeyword, and they use
			// Int32Converter. Their descriptions give the unit as pixels.
			prop = new PropDefinition( "hspace", "System.Int32");
			prop.DisplayName = "HSpace";
			prop.Description = "Horizontal margins for the element in pixels";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Appearance";
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "hspace", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			prop = new PropDefinition( "vspace", "System.Int32");
			prop.DisplayName = "VSpace";
			prop.Description = "Vertical margins for the element in pixels";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Appearance";
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "vspace", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// The only entry that uses StandardValuesConverter instead of a System.ComponentModel
			// converter. It defaults to left and is flagged Specificable.
			prop = new PropDefinition( "align", "System.String");
			prop.DisplayName = "Align";
			prop.Description = "Displays the element left-aligned, right-aligned, or centered relative to the display or table";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category= "\\General\\Appearance";
			prop.DefaultValue = "left"  ;
			attrs = new List<Attribute>();
			prop.AddFlag( "WebLayoutProperty", "");
			prop.AddFlag( "Specificable", "");
			prop.Resolvers.SetResolvers( "HTMLIMG", "align", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// visible and enabled default to true and are the only entries given an attribute: a
			// RuntimePropertiesAttribute that CustomAttributeFactory creates from its type-name
			// string. The lowercase DisplayName property sits beside capitalised DisplayName and
			// UserControls_ari_DisplayName flags.
			prop = new PropDefinition( "visible", "System.Boolean");
			prop.DisplayName = "visible";
			prop.Description = "visible";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Appearance";
			prop.DefaultValue = true  ;
			attrs = new List<Attribute>();
			attrs.Add( CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.AddFlag( "WebLayoutProperty", "Override");
			prop.AddFlag( "DisplayName", "Visible");
			prop.AddFlag( "UserControls_ari_DisplayName", "Visible");
			prop.Resolvers.SetResolvers( "HTMLIMG", "visible", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// Mirrors visible in every setting except the key and labels.
			prop = new PropDefinition( "enabled", "System.Boolean");
			prop.DisplayName = "enabled";
			prop.Description = "enabled";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Appearance";
			prop.DefaultValue = true  ;
			attrs = new List<Attribute>();
			attrs.Add( CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.AddFlag( "WebLayoutProperty", "Override");
			prop.AddFlag( "DisplayName", "Enabled");
			prop.AddFlag( "UserControls_ari_DisplayName", "Enabled");
			prop.Resolvers.SetResolvers( "HTMLIMG", "enabled", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);



			// Filed under General\Behavior and, unlike the entries above it from ReturnOnClick on,
			// it carries no flags at all.
			prop = new PropDefinition( "useMap", "System.String");
			prop.DisplayName = "UseMap";
			prop.Description = "Sets a URL, often with a bookmark extension (#name), to use as a client-side image map";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category= "\\General\\Behavior";
			attrs = new List<Attribute>();
			prop.Resolvers.SetResolvers( "HTMLIMG", "useMap", m_parentResolver, m_factory, false);
			prop.Attributes = attrs.ToArray();

			properties.Add( prop);


		}

	}
}
