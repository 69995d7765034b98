/*
 * Builds the property definitions for the rectangle element. Accept first gives the collection its
 * context resolver from one shared RPT_RECTPropertyResolverFactory. It then creates a
 * PropDefinition for each property key, sets its display name, description, converter type name,
 * category and, for most keys, a default, and adds it to the collection. SetResolvers binds each
 * definition to the "RPT_RECT" element, its own key and that same static factory, whose
 * constructor registers a basic resolver under each of the same 24 keys. The composite border
 * style and corner radius definitions are each followed by four integer parts, one per side or
 * corner, and definitions go in in the order written here.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Resources;
using Jalnora.Common.Services;
using Jalnora.Common.Properties;

using CaldaTro.Common;

using CaldaTro.Resolvers.Handlers.RPT_CIRC;
using CaldaTro.Resolvers.Handlers.RPT_INCL;
using CaldaTro.Resolvers.Handlers.RPT_LINE;
using CaldaTro.Resolvers.Handlers.RPT_NOTE;
using CaldaTro.Resolvers.Handlers.RPT_REPR;
using CaldaTro.Resolvers.Handlers.RPT_PICT;
using CaldaTro.Resolvers.Handlers.RPT_TXT;
using CaldaTro.Resolvers.Handlers.RPT_RECT;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The class keeps no instance state: both fields are static, so every loader instance and
	/// every Accept call hands the same factory object to each definition's SetResolvers.
	/// </summary>
	public sealed class RPT_RECTDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is initialized, and reused by every Accept call; its
		/// constructor registers resolvers under exactly the keys passed to SetResolvers below, so
		/// a key renamed in one place must be renamed in the other.
		/// </summary>
		private static IResolverFactory m_factory = new RPT_RECTPropertyResolverFactory();

		/// <summary>
		/// Nothing in this class assigns this field, so each SetResolvers call below receives null
		/// as its parent resolver argument.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// The collection must be non-null, because its ContextResolver is set before any
		/// definition is built. After that come the 24 definitions, each fully configured before it
		/// is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added. The factory builds this context resolver in its
			// constructor, and its dependency list includes AttType and RPT_TEXT_MODE, which the
			// alignment resolver reads.
			properties.ContextResolver = m_factory.GetContextResolver();

			/*! RPT_TEXT_MODE */
			PropDefinition pd = new PropDefinition("RPT_TEXT_MODE", "System.Boolean");
			// RPT_TEXT_MODE is a Boolean defaulting to false; RPT_RECTRPT_ALIGNMENTResolver
			// compares it with true to decide whether alignment is read-only.
			pd.DisplayName = "TextMode";
			pd.Description = "Text Mode";
			// The converter is given as an assembly-qualified type name string, not as a Type;
			// this same BooleanConverter string appears again for RPT_VISIBLE.
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The C# escape doubles the backslash, so the stored category is \Rectangle; the
			// appearance properties further down use the longer path \Rectangle\Appearance.
			pd.Category = "\\Rectangle";
			pd.DefaultValue = false;
			// A fresh list for each definition; nothing is added to it before it becomes the
			// Attributes array just ahead of Add.
			List<Attribute> attributes = new List<Attribute>();
			// The key passed here picks the factory's registrations, for example RPT_TEXT_MODE
			// maps to RPT_RECTRPT_TEXT_MODEResolver in the factory's basic table.
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_TEXT_MODE", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			// Added only after the fields, flags, resolvers and attributes are all set; the same
			// order is kept for every definition below.
			properties.Add(pd);

			/*! RPT_INTERNAL_NAME */
			pd = new PropDefinition("RPT_INTERNAL_NAME", "System.String");
			// RPT_INTERNAL_NAME is a string with no default set here; besides its basic resolver,
			// the factory gives this key RptNameReadonlyResolver as a custom read-only resolver.
			pd.DisplayName = "Name";
			pd.Description = "Name";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle";
			attributes = new List<Attribute>();
			// The only definition in this loader that carries the CantReset flag.
			pd.AddFlag("CantReset", "");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_INTERNAL_NAME", m_parentResolver, m_factory, false);
			
			// The pd and attributes variables are reused for every definition, so each one must be
			// added before the next assignment replaces them.
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_ID */
			pd = new PropDefinition("RPT_ID", "System.Int32");
			pd.DisplayName = "Id";
			pd.Description = "Control Id";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle";
			// The int literal 1 matches the System.Int32 type name given above; X and Y below
			// default to 0 in the same way.
			pd.DefaultValue = 1;
			attributes = new List<Attribute>();
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_ID", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_VISIBLE */
			pd = new PropDefinition("RPT_VISIBLE", "System.Boolean");
			pd.DisplayName = "Visible";
			pd.Description = "Visible";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle";
			// Visible defaults to true, the one Boolean here whose default is not false.
			pd.DefaultValue = true;
			attributes = new List<Attribute>();
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_VISIBLE", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_X */
			pd = new PropDefinition("RPT_X", "System.Int32");
			pd.DisplayName = "X";
			pd.Description = "Horizontal position";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle";
			// Position properties carry no flags, unlike the size, color, border and alignment
			// properties that follow.
			pd.DefaultValue = 0;
			attributes = new List<Attribute>();
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_X", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_Y */
			pd = new PropDefinition("RPT_Y", "System.Int32");
			pd.DisplayName = "Y";
			pd.Description = "Vertical position";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle";
			pd.DefaultValue = 0;
			attributes = new List<Attribute>();
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_Y", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_WIDTH */
			pd = new PropDefinition("RPT_WIDTH", "System.Int32");
			pd.DisplayName = "Width";
			pd.Description = "Width";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle";
			// Width defaults to 100.
			pd.DefaultValue = 100;
			attributes = new List<Attribute>();
			// The OnlyDefault flag with value IfReadonly is added to width, height, fore and back
			// color, borders, border width, border color and alignment, eight definitions in all.
			pd.AddFlag("OnlyDefault", "IfReadonly");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_WIDTH", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_HEIGHT */
			pd = new PropDefinition("RPT_HEIGHT", "System.Int32");
			pd.DisplayName = "Height";
			pd.Description = "Height";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle";
			// This definition sets no DefaultValue; only its flag and resolvers follow.
			attributes = new List<Attribute>();
			pd.AddFlag("OnlyDefault", "IfReadonly");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_HEIGHT", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_FORECOLOR */
			pd = new PropDefinition("RPT_FORECOLOR", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			pd.DisplayName = "ForeColor";
			pd.Description = "Fore Color";
			pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			pd.Category = "\\Rectangle\\Appearance";
			// ColorConverter parses the invariant color name "Black" into a System.Drawing.Color.
			// The call returns object, so the cast unboxes it, and a new converter is created on
			// each Accept call.
			pd.DefaultValue = (System.Drawing.Color)(new System.Drawing.ColorConverter()).ConvertFromInvariantString("Black");
			attributes = new List<Attribute>();
			pd.AddFlag("OnlyDefault", "IfReadonly");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_FORECOLOR", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_BACKCOLOR */
			pd = new PropDefinition("RPT_BACKCOLOR", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			pd.DisplayName = "BackColor";
			pd.Description = "Back Color";
			pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			pd.Category = "\\Rectangle\\Appearance";
			// The same parsing gives Transparent as the background default.
			pd.DefaultValue = (System.Drawing.Color)(new System.Drawing.ColorConverter()).ConvertFromInvariantString("Transparent");
			attributes = new List<Attribute>();
			pd.AddFlag("OnlyDefault", "IfReadonly");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_BACKCOLOR", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_BORDERS */
			pd = new PropDefinition("RPT_BORDERS", "CaldaTro.Common.Parts.Layout.ApplyBorders, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Borders";
			pd.Description = "Borders";
			pd.ConverterTypeName = "";
			pd.Category = "\\Rectangle\\Appearance";
			// The default is the string "None", not a value of the ApplyBorders type named above;
			// RPT_ALIGNMENT does the same with "TopLeft".
			pd.DefaultValue = "None";
			attributes = new List<Attribute>();
			pd.AddFlag("OnlyDefault", "IfReadonly");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_BORDERS", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_BORDERWIDTH */
			pd = new PropDefinition("RPT_BORDERWIDTH", "System.Int32");
			pd.DisplayName = "BorderWidth";
			pd.Description = "Border Width";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle\\Appearance";
			// Border width defaults to 1, and it is the one key for which the factory registers a
			// custom valid resolver, RptBorderWidthValidResolver.
			pd.DefaultValue = 1;
			attributes = new List<Attribute>();
			pd.AddFlag("OnlyDefault", "IfReadonly");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_BORDERWIDTH", m_parentResolver, m_factory, false);

			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_BORDERCOLOR */
			pd = new PropDefinition("RPT_BORDERCOLOR", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			pd.DisplayName = "BorderColor";
			pd.Description = "Border Color";
			pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			pd.Category = "\\Rectangle\\Appearance";
			pd.DefaultValue = (System.Drawing.Color)(new System.Drawing.ColorConverter()).ConvertFromInvariantString("Black");
			attributes = new List<Attribute>();
			pd.AddFlag("OnlyDefault", "IfReadonly");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_BORDERCOLOR", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_STYLE */
			pd = new PropDefinition("RPT_STYLE", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBorderStyleType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Composite border style of type MultipleBorderStyleType, followed by its four Int32
			// side parts. No DefaultValue is set here; the factory registers
			// RectangleBorderStyleDefaultResolver and CompositeTypeAfterSetValueHandler for this
			// key.
			pd.DisplayName = "BorderStyle";
			pd.Description = "Line style for the borders";
			pd.ConverterTypeName = "";
			pd.Category = "\\Rectangle\\Appearance";
			attributes = new List<Attribute>();
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_STYLE", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			// RPT_STYLE_TOP
			pd = new PropDefinition("RPT_STYLE_TOP", "System.Int32");
			// Side parts default to 0. In the left side's value table that number pairs with
			// "Solid", and the factory hides all four side parts behind one shared
			// IsDebugVisibleResolver.
			pd.DisplayName = "BorderStyleTop";
			pd.Description = "Line style for the top border";
			// Side parts use StandardValuesConverter rather than the Int32Converter of the other
			// integer properties.
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\Rectangle\\Appearance";
			pd.DefaultValue = 0;
			attributes = new List<Attribute>();
			// Each side passes its own short name, Top, Right, Bottom or Left, as the value of its
			// DisplayName flag.
			pd.AddFlag("DisplayName", "Top");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_STYLE_TOP", m_parentResolver, m_factory, false);

			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			// RPT_STYLE_RIGHT
			pd = new PropDefinition("RPT_STYLE_RIGHT", "System.Int32");
			pd.DisplayName = "BorderStyleRight";
			pd.Description = "Line style for the right border";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\Rectangle\\Appearance";
			pd.DefaultValue = 0;
			attributes = new List<Attribute>();
			pd.AddFlag("DisplayName", "Right");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_STYLE_RIGHT", m_parentResolver, m_factory, false);

			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			// RPT_STYLE_BOTTOM
			pd = new PropDefinition("RPT_STYLE_BOTTOM", "System.Int32");
			pd.DisplayName = "BorderStyleBottom";
			pd.Description = "Line style for the bottom border";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\Rectangle\\Appearance";
			pd.DefaultValue = 0;
			attributes = new List<Attribute>();
			pd.AddFlag("DisplayName", "Bottom");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_STYLE_BOTTOM", m_parentResolver, m_factory, false);

			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			// RPT_STYLE_LEFT
			pd = new PropDefinition("RPT_STYLE_LEFT", "System.Int32");
			pd.DisplayName = "BorderStyleLeft";
			pd.Description = "Line style for the left border";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\Rectangle\\Appearance";
			pd.DefaultValue = 0;
			attributes = new List<Attribute>();
			// Left is the last of the four side parts, registered in the order top, right, bottom,
			// left.
			pd.AddFlag("DisplayName", "Left");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_STYLE_LEFT", m_parentResolver, m_factory, false);

			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_ALIGNMENT */
			pd = new PropDefinition("RPT_ALIGNMENT", "CaldaTro.Common.Parts.Layout.Alignment, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Alignment";
			pd.Description = "Alignment";
			pd.ConverterTypeName = "";
			pd.Category = "\\Rectangle\\Appearance";
			// "TopLeft" is also the value RPT_RECTRPT_ALIGNMENTResolver.GetDefaultValue returns,
			// so both places give the same default.
			pd.DefaultValue = "TopLeft";
			attributes = new List<Attribute>();
			pd.AddFlag("OnlyDefault", "IfReadonly");
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_ALIGNMENT", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			/*! RPT_CORNER_RADIUS */
			pd = new PropDefinition("RPT_CORNER_RADIUS", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleCornerRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Composite corner radius, followed by its four Int32 corner parts. No DefaultValue is
			// set here; the factory registers CornerRadiusDefaultResolver for it and reuses
			// RPT_STYLE's after-set handler.
			pd.DisplayName = "CornerRadius";
			pd.Description = "Radius for the rectangle corners (in pixels)";
			pd.ConverterTypeName = "";
			pd.Category = "\\Rectangle\\Appearance";
			attributes = new List<Attribute>();		
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_CORNER_RADIUS", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			// RPT_CORNER_RADIUS_TOPLEFT
			pd = new PropDefinition("RPT_CORNER_RADIUS_TOPLEFT", "System.Int32");
			// Corner parts use Int32Converter and set no DefaultValue. The composite's resolver
			// lists these four keys as its dependencies.
			pd.DisplayName = "CornerRadiusTopLeft";
			pd.Description = "Radius for the top left corner (in pixels)";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle\\Appearance";
			attributes = new List<Attribute>();		
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_CORNER_RADIUS_TOPLEFT", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			// RPT_CORNER_RADIUS_TOPRIGHT
			pd = new PropDefinition("RPT_CORNER_RADIUS_TOPRIGHT", "System.Int32");
			pd.DisplayName = "CornerRadiusTopRight";
			pd.Description = "Radius for the top right corner (in pixels)";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle\\Appearance";
			attributes = new List<Attribute>();		
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_CORNER_RADIUS_TOPRIGHT", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			// RPT_CORNER_RADIUS_BOTTOMLEFT
			pd = new PropDefinition("RPT_CORNER_RADIUS_BOTTOMLEFT", "System.Int32");
			pd.DisplayName = "CornerRadiusBottomLeft";
			pd.Description = "Radius for the bottom left corner (in pixels)";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle\\Appearance";
			attributes = new List<Attribute>();		
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_CORNER_RADIUS_BOTTOMLEFT", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);

			// RPT_CORNER_RADIUS_BOTTOMRIGHT
			pd = new PropDefinition("RPT_CORNER_RADIUS_BOTTOMRIGHT", "System.Int32");
			// Bottom right is the last definition added; its key is also the last entry in the
			// composite resolver's dependency list.
			pd.DisplayName = "CornerRadiusBottomRight";
			pd.Description = "Radius for the bottom right corner (in pixels)";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\Rectangle\\Appearance";
			attributes = new List<Attribute>();		
			pd.Resolvers.SetResolvers("RPT_RECT", "RPT_CORNER_RADIUS_BOTTOMRIGHT", m_parentResolver, m_factory, false);
			
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
		}
	}
}
