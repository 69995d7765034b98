/*
 * Builds the property definitions for a label element. Accept first installs the shared factory's
 * context resolver on the collection, then creates seventeen PropDefinition objects in a fixed
 * sequence and adds each one to the collection. Every definition follows the same recipe: internal
 * name and CLR type name, display name and description, converter type name, the Label category,
 * an optional default, optional flags, and a resolver binding through SetResolvers with the object
 * type RPT_LABEL. The static RPT_LABELPropertyResolverFactory instance links this file to the
 * resolver tables, because each property name passed to SetResolvers is also a key in that
 * factory's basic resolver table.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Resolvers
{ 
	/// <summary>
	/// Implements IDefinitionLoader and does all its work in Accept; it holds no instance state, so
	/// every instance produces the same definitions.
	/// </summary>
	public sealed class RPT_LABELDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Expects a non-null collection. The context resolver is assigned before any definition is
		/// added, and each call builds seventeen fresh definition objects, so calling it twice on
		/// one collection calls Add again for every name.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver comes from the same static factory that every SetResolvers call
			// below receives, so the collection and its definitions draw on one resolver source.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Boolean with a default of false; RPT_TEXT_MODE is also the last entry in the
			// factory's context dependency list.
			PropDefinition fRPT_TEXT_MODE = new PropDefinition("RPT_TEXT_MODE", "System.Boolean");
			fRPT_TEXT_MODE.DisplayName = "TextMode";
			fRPT_TEXT_MODE.Description = "Text Mode";
			fRPT_TEXT_MODE.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The escaped literal yields the category string \Label with a single backslash, and
			// every definition in this method uses that same value.
			fRPT_TEXT_MODE.Category = "\\Label";
			fRPT_TEXT_MODE.DefaultValue = false;
			// Each property gets its own attribute list, but nothing is added to any of them, so
			// Attributes ends up as a zero-length array for all seventeen definitions.
			System.Collections.Generic.List<System.Attribute> atrRPT_TEXT_MODE = new System.Collections.Generic.List<System.Attribute>();
			// The arguments are the object type, the property name, the static m_parentResolver
			// (null here), the shared factory and false; the same pattern repeats for every
			// definition below.
			fRPT_TEXT_MODE.Resolvers.SetResolvers("RPT_LABEL", "RPT_TEXT_MODE", m_parentResolver, m_factory, false);
			fRPT_TEXT_MODE.Attributes = atrRPT_TEXT_MODE.ToArray();
			properties.Add(fRPT_TEXT_MODE);

			// The name has no DefaultValue and carries the CantReset flag with an empty second
			// argument. The factory pairs RPT_INTERNAL_NAME with a custom read-only resolver as
			// well as its basic one.
			PropDefinition fRPT_INTERNAL_NAME = new PropDefinition("RPT_INTERNAL_NAME", "System.String");
			fRPT_INTERNAL_NAME.DisplayName = "Name";
			fRPT_INTERNAL_NAME.Description = "Name";
			fRPT_INTERNAL_NAME.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_INTERNAL_NAME.Category = "\\Label";
			System.Collections.Generic.List<System.Attribute> atrRPT_INTERNAL_NAME = new System.Collections.Generic.List<System.Attribute>();
fRPT_INTERNAL_NAME.AddFlag("CantReset", "");
			fRPT_INTERNAL_NAME.Resolvers.SetResolvers("RPT_LABEL", "RPT_INTERNAL_NAME", m_parentResolver, m_factory, false);
			fRPT_INTERNAL_NAME.Attributes = atrRPT_INTERNAL_NAME.ToArray();
			properties.Add(fRPT_INTERNAL_NAME);

			// Integer id with a default of 1; the boxed default is an int, which matches the
			// System.Int32 type name.
			PropDefinition fRPT_ID = new PropDefinition("RPT_ID", "System.Int32");
			fRPT_ID.DisplayName = "Id";
			fRPT_ID.Description = "Control Id";
			fRPT_ID.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_ID.Category = "\\Label";
			fRPT_ID.DefaultValue = 1;
			System.Collections.Generic.List<System.Attribute> atrRPT_ID = new System.Collections.Generic.List<System.Attribute>();
			fRPT_ID.Resolvers.SetResolvers("RPT_LABEL", "RPT_ID", m_parentResolver, m_factory, false);
			fRPT_ID.Attributes = atrRPT_ID.ToArray();
			properties.Add(fRPT_ID);

			// Visible defaults to true, the only Boolean definition here whose default is true.
			PropDefinition fRPT_VISIBLE = new PropDefinition("RPT_VISIBLE", "System.Boolean");
			fRPT_VISIBLE.DisplayName = "Visible";
			fRPT_VISIBLE.Description = "Visible";
			fRPT_VISIBLE.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_VISIBLE.Category = "\\Label";
			fRPT_VISIBLE.DefaultValue = true;
			System.Collections.Generic.List<System.Attribute> atrRPT_VISIBLE = new System.Collections.Generic.List<System.Attribute>();
			fRPT_VISIBLE.Resolvers.SetResolvers("RPT_LABEL", "RPT_VISIBLE", m_parentResolver, m_factory, false);
			fRPT_VISIBLE.Attributes = atrRPT_VISIBLE.ToArray();
			properties.Add(fRPT_VISIBLE);

			// The static default is the literal string Text.
			PropDefinition fRPT_TEXT = new PropDefinition("RPT_TEXT", "System.String");
			fRPT_TEXT.DisplayName = "Text";
			fRPT_TEXT.Description = "Control text";
			fRPT_TEXT.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_TEXT.Category = "\\Label";
			fRPT_TEXT.DefaultValue = "Text";
			System.Collections.Generic.List<System.Attribute> atrRPT_TEXT = new System.Collections.Generic.List<System.Attribute>();
			fRPT_TEXT.Resolvers.SetResolvers("RPT_LABEL", "RPT_TEXT", m_parentResolver, m_factory, false);
			fRPT_TEXT.Attributes = atrRPT_TEXT.ToArray();
			properties.Add(fRPT_TEXT);

			// X and Y both default to 0 and carry no flags, unlike the size, colour and layout
			// definitions that follow.
			PropDefinition fRPT_X = new PropDefinition("RPT_X", "System.Int32");
			fRPT_X.DisplayName = "X";
			fRPT_X.Description = "Horizontal position";
			fRPT_X.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_X.Category = "\\Label";
			fRPT_X.DefaultValue = 0;
			System.Collections.Generic.List<System.Attribute> atrRPT_X = new System.Collections.Generic.List<System.Attribute>();
			fRPT_X.Resolvers.SetResolvers("RPT_LABEL", "RPT_X", m_parentResolver, m_factory, false);
			fRPT_X.Attributes = atrRPT_X.ToArray();
			properties.Add(fRPT_X);

			PropDefinition fRPT_Y = new PropDefinition("RPT_Y", "System.Int32");
			fRPT_Y.DisplayName = "Y";
			fRPT_Y.Description = "Vertical position";
			fRPT_Y.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_Y.Category = "\\Label";
			fRPT_Y.DefaultValue = 0;
			System.Collections.Generic.List<System.Attribute> atrRPT_Y = new System.Collections.Generic.List<System.Attribute>();
			fRPT_Y.Resolvers.SetResolvers("RPT_LABEL", "RPT_Y", m_parentResolver, m_factory, false);
			fRPT_Y.Attributes = atrRPT_Y.ToArray();
			properties.Add(fRPT_Y);

			// From Width to the end of the method, every definition receives the OnlyDefault flag
			// with value IfReadonly; the six before it do not. Width also has a static default of
			// 100, and the factory registers a custom default resolver for RPT_WIDTH.
			PropDefinition fRPT_WIDTH = new PropDefinition("RPT_WIDTH", "System.Int32");
			fRPT_WIDTH.DisplayName = "Width";
			fRPT_WIDTH.Description = "Width";
			fRPT_WIDTH.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_WIDTH.Category = "\\Label";
			fRPT_WIDTH.DefaultValue = 100;
			System.Collections.Generic.List<System.Attribute> atrRPT_WIDTH = new System.Collections.Generic.List<System.Attribute>();
fRPT_WIDTH.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_WIDTH.Resolvers.SetResolvers("RPT_LABEL", "RPT_WIDTH", m_parentResolver, m_factory, false);
			fRPT_WIDTH.Attributes = atrRPT_WIDTH.ToArray();
			properties.Add(fRPT_WIDTH);

			// Height sets no DefaultValue here; the factory registers
			// RptLabelHeightDefaultResolver as the custom default resolver for RPT_HEIGHT.
			PropDefinition fRPT_HEIGHT = new PropDefinition("RPT_HEIGHT", "System.Int32");
			fRPT_HEIGHT.DisplayName = "Height";
			fRPT_HEIGHT.Description = "Height";
			fRPT_HEIGHT.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_HEIGHT.Category = "\\Label";
			System.Collections.Generic.List<System.Attribute> atrRPT_HEIGHT = new System.Collections.Generic.List<System.Attribute>();
fRPT_HEIGHT.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_HEIGHT.Resolvers.SetResolvers("RPT_LABEL", "RPT_HEIGHT", m_parentResolver, m_factory, false);
			fRPT_HEIGHT.Attributes = atrRPT_HEIGHT.ToArray();
			properties.Add(fRPT_HEIGHT);

			// The type name is assembly-qualified because Color lives in System.Drawing, and the
			// converter name is qualified the same way.
			PropDefinition fRPT_FORECOLOR = new PropDefinition("RPT_FORECOLOR", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			fRPT_FORECOLOR.DisplayName = "ForeColor";
			fRPT_FORECOLOR.Description = "Fore Color";
			fRPT_FORECOLOR.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			fRPT_FORECOLOR.Category = "\\Label";
			// ConvertFromInvariantString turns the colour name into a boxed System.Drawing.Color,
			// so this default is a Color object, not a string. BACKCOLOR uses Transparent and
			// BORDERCOLOR uses Black in the same way.
			fRPT_FORECOLOR.DefaultValue = new System.Drawing.ColorConverter().ConvertFromInvariantString("Black");
			System.Collections.Generic.List<System.Attribute> atrRPT_FORECOLOR = new System.Collections.Generic.List<System.Attribute>();
fRPT_FORECOLOR.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_FORECOLOR.Resolvers.SetResolvers("RPT_LABEL", "RPT_FORECOLOR", m_parentResolver, m_factory, false);
			fRPT_FORECOLOR.Attributes = atrRPT_FORECOLOR.ToArray();
			properties.Add(fRPT_FORECOLOR);

			PropDefinition fRPT_BACKCOLOR = new PropDefinition("RPT_BACKCOLOR", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			fRPT_BACKCOLOR.DisplayName = "BackColor";
			fRPT_BACKCOLOR.Description = "Back Color";
			fRPT_BACKCOLOR.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			fRPT_BACKCOLOR.Category = "\\Label";
			fRPT_BACKCOLOR.DefaultValue = new System.Drawing.ColorConverter().ConvertFromInvariantString("Transparent");
			System.Collections.Generic.List<System.Attribute> atrRPT_BACKCOLOR = new System.Collections.Generic.List<System.Attribute>();
fRPT_BACKCOLOR.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_BACKCOLOR.Resolvers.SetResolvers("RPT_LABEL", "RPT_BACKCOLOR", m_parentResolver, m_factory, false);
			fRPT_BACKCOLOR.Attributes = atrRPT_BACKCOLOR.ToArray();
			properties.Add(fRPT_BACKCOLOR);

			// Borders uses the ApplyBorders type from CaldaTro.Common.Parts.Layout, an empty
			// converter type name, and a default given as the string None rather than a typed
			// value. ALIGNMENT below follows the same pattern with TopLeft.
			PropDefinition fRPT_BORDERS = new PropDefinition("RPT_BORDERS", "CaldaTro.Common.Parts.Layout.ApplyBorders, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			fRPT_BORDERS.DisplayName = "Borders";
			fRPT_BORDERS.Description = "Borders";
			fRPT_BORDERS.ConverterTypeName = "";
			fRPT_BORDERS.Category = "\\Label";
			fRPT_BORDERS.DefaultValue = "None";
			System.Collections.Generic.List<System.Attribute> atrRPT_BORDERS = new System.Collections.Generic.List<System.Attribute>();
fRPT_BORDERS.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_BORDERS.Resolvers.SetResolvers("RPT_LABEL", "RPT_BORDERS", m_parentResolver, m_factory, false);
			fRPT_BORDERS.Attributes = atrRPT_BORDERS.ToArray();
			properties.Add(fRPT_BORDERS);

			// Border width defaults to 1. In the factory it is the only label property with a
			// custom validity resolver, RptBorderWidthValidResolver.
			PropDefinition fRPT_BORDERWIDTH = new PropDefinition("RPT_BORDERWIDTH", "System.Int32");
			fRPT_BORDERWIDTH.DisplayName = "BorderWidth";
			fRPT_BORDERWIDTH.Description = "Border Width";
			fRPT_BORDERWIDTH.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_BORDERWIDTH.Category = "\\Label";
			fRPT_BORDERWIDTH.DefaultValue = 1;
			System.Collections.Generic.List<System.Attribute> atrRPT_BORDERWIDTH = new System.Collections.Generic.List<System.Attribute>();
fRPT_BORDERWIDTH.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_BORDERWIDTH.Resolvers.SetResolvers("RPT_LABEL", "RPT_BORDERWIDTH", m_parentResolver, m_factory, false);
			fRPT_BORDERWIDTH.Attributes = atrRPT_BORDERWIDTH.ToArray();
			properties.Add(fRPT_BORDERWIDTH);

			PropDefinition fRPT_BORDERCOLOR = new PropDefinition("RPT_BORDERCOLOR", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			fRPT_BORDERCOLOR.DisplayName = "BorderColor";
			fRPT_BORDERCOLOR.Description = "Border Color";
			fRPT_BORDERCOLOR.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			fRPT_BORDERCOLOR.Category = "\\Label";
			fRPT_BORDERCOLOR.DefaultValue = new System.Drawing.ColorConverter().ConvertFromInvariantString("Black");
			System.Collections.Generic.List<System.Attribute> atrRPT_BORDERCOLOR = new System.Collections.Generic.List<System.Attribute>();
fRPT_BORDERCOLOR.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_BORDERCOLOR.Resolvers.SetResolvers("RPT_LABEL", "RPT_BORDERCOLOR", m_parentResolver, m_factory, false);
			fRPT_BORDERCOLOR.Attributes = atrRPT_BORDERCOLOR.ToArray();
			properties.Add(fRPT_BORDERCOLOR);

			PropDefinition fRPT_ALIGNMENT = new PropDefinition("RPT_ALIGNMENT", "CaldaTro.Common.Parts.Layout.Alignment, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			fRPT_ALIGNMENT.DisplayName = "Alignment";
			fRPT_ALIGNMENT.Description = "Alignment";
			fRPT_ALIGNMENT.ConverterTypeName = "";
			fRPT_ALIGNMENT.Category = "\\Label";
			fRPT_ALIGNMENT.DefaultValue = "TopLeft";
			System.Collections.Generic.List<System.Attribute> atrRPT_ALIGNMENT = new System.Collections.Generic.List<System.Attribute>();
fRPT_ALIGNMENT.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_ALIGNMENT.Resolvers.SetResolvers("RPT_LABEL", "RPT_ALIGNMENT", m_parentResolver, m_factory, false);
			fRPT_ALIGNMENT.Attributes = atrRPT_ALIGNMENT.ToArray();
			properties.Add(fRPT_ALIGNMENT);

			// Font is declared as System.Drawing.Font, but its default is a comma-separated font
			// string and its converter type name is empty. The factory also registers
			// RptTxtFontDefaultResolver as a custom default for RPT_FONT.
			PropDefinition fRPT_FONT = new PropDefinition("RPT_FONT", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			fRPT_FONT.DisplayName = "Font";
			fRPT_FONT.Description = "Font";
			fRPT_FONT.ConverterTypeName = "";
			fRPT_FONT.Category = "\\Label";
			fRPT_FONT.DefaultValue = "Microsoft Sans Serif,8";
			System.Collections.Generic.List<System.Attribute> atrRPT_FONT = new System.Collections.Generic.List<System.Attribute>();
fRPT_FONT.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_FONT.Resolvers.SetResolvers("RPT_LABEL", "RPT_FONT", m_parentResolver, m_factory, false);
			fRPT_FONT.Attributes = atrRPT_FONT.ToArray();
			properties.Add(fRPT_FONT);

			// Word wrap is the last definition added and defaults to false.
			PropDefinition fRPT_WORDWRAP = new PropDefinition("RPT_WORDWRAP", "System.Boolean");
			fRPT_WORDWRAP.DisplayName = "WordWrap";
			fRPT_WORDWRAP.Description = "Word wrap";
			fRPT_WORDWRAP.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			fRPT_WORDWRAP.Category = "\\Label";
			fRPT_WORDWRAP.DefaultValue = false;
			System.Collections.Generic.List<System.Attribute> atrRPT_WORDWRAP = new System.Collections.Generic.List<System.Attribute>();
fRPT_WORDWRAP.AddFlag("OnlyDefault", "IfReadonly");
			fRPT_WORDWRAP.Resolvers.SetResolvers("RPT_LABEL", "RPT_WORDWRAP", m_parentResolver, m_factory, false);
			fRPT_WORDWRAP.Attributes = atrRPT_WORDWRAP.ToArray();
			properties.Add(fRPT_WORDWRAP);
		}

		/// <summary>
		/// Static, so one factory instance is created when the class is first used and is shared by
		/// all loaders and every Accept call.
		/// </summary>
		private static IResolverFactory m_factory = new RPT_LABELPropertyResolverFactory();
		/// <summary>
		/// Nothing in this class assigns this field, so every SetResolvers call above receives null
		/// as the parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	}
}
