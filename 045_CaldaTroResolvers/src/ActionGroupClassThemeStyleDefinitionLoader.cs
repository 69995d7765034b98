/*
 * Fills a PropDefinitionCollection with the editable property definitions of an action group class
 * theme style. There are five base entries (name, description, rename switch, responsive rule id
 * and external class flag), followed by CSS-style entries grouped by category. Accept first
 * installs the context resolver obtained from the shared factory. It then builds each
 * PropDefinition in turn: it sets display text, converter, category and string flags, wires the
 * resolvers through SetResolvers and adds the entry. Every entry receives the same two static
 * objects, the factory and the parent resolver, so all definitions built by any instance share
 * them. The work only adds: nothing is read back from the collection and nothing is removed from
 * it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state, only the two static fields, so every instance behaves the same way.
	/// Definitions are produced only when Accept is called on a collection.
	/// </summary>
	public sealed class ActionGroupClassThemeStyleDefinitionLoader : IDefinitionLoader
	{

		/// <summary>
		/// Created once when the type is initialized and shared by every instance and every Accept
		/// call. It supplies the collection's context resolver and is passed to each definition's
		/// SetResolvers, so replacing it affects every entry built afterwards, not just one.
		/// </summary>
		static IResolverFactory m_factory = new ActionGroupClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// Also static and shared. It is passed as the parent resolver argument to every
		/// SetResolvers call in Accept, and no entry here is given a different parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

		#region IDefinitionLoader Members

		/// <summary>
		/// Builds the whole definition set in one straight pass with no branches. Each block
		/// creates a definition, configures it, attaches resolvers and attributes, then adds it, in
		/// the fixed order written here. A null collection fails with a NullReferenceException on
		/// the first statement, before anything is added. Each call builds new PropDefinition
		/// objects and adds them. Nothing here checks whether the collection already holds
		/// definitions of the same names, so a second call on one collection repeats every Add.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
        	// Assigned before any definition is built or added, so the collection already carries
        	// the factory's context resolver when the first Add runs. The factory is asked for it
        	// again on every Accept call.
        	properties.ContextResolver = m_factory.GetContextResolver();

			// Reused for every block. Each block assigns a fresh PropDefinition to it before
			// configuring anything, so settings never carry over from one entry to the next as
			// long as the constructor line stays first in its block.
			PropDefinition prop;
			// Reset to a new empty list in every block and never given an element anywhere in this
			// method. As a result, every definition's Attributes ends up as a zero-length array
			// rather than null.
			List<Attribute> pAttWorklist;


			// StyleAttributeName
			prop = new PropDefinition("ThemeStyleName", "System.String");
			// First of the five base entries. These share one category and carry no SendToCss
			// flag. Name and description are strings, and the converter is named by an
			// assembly-qualified type name string rather than referenced as a type.
			prop.DisplayName = "Name";
			prop.Description = "Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			// The doubled backslash in the literal is a single backslash at runtime, so this
			// category text begins with one backslash. The CSS entries below use the same
			// character between levels, for example the level Action Group Class Properties, then
			// the level Background.
			prop.Category = "\\Base CSS Theme Style Properties";

			// A new list for this entry. To give this definition attributes, add them between this
			// reset and the ToArray call below in the same block; anything added later is not
			// copied.
			pAttWorklist = new List<Attribute>();

			// In every block of this method, the first argument is the same style key and the
			// second repeats the name given to the PropDefinition constructor. The last argument
			// is false for most entries; only background_color, border_style, border_width and
			// color pass true.
			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);

			// ToArray copies the list's current contents, which are empty, into a new array, so
			// the definition gets a zero-length Attributes array that later list changes cannot
			// reach.
			prop.Attributes = pAttWorklist.ToArray();
			// Added only after resolvers and attributes are in place, so the collection receives a
			// fully configured definition.
			properties.Add(prop);
			// StyleAttributeDescription
			prop = new PropDefinition("ThemeStyleDescription", "System.String");
			// Configured exactly like the name entry: framework StringConverter, the same base
			// category, ShouldSerializeType set to "true", and neither a default value nor any
			// flag.
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base CSS Theme Style Properties";

			pAttWorklist = new List<Attribute>();

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// StyleAttributeCanRename
			prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			// Typed System.Boolean with the framework BooleanConverter, and one of only three
			// entries in this method that set a DefaultValue.
			prop.DisplayName = "CanRename";
			prop.Description = "CanRename";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base CSS Theme Style Properties";
			// The default is a bool, matching the System.Boolean type name passed to the
			// constructor. Keep the two in step if either one changes.
			prop.DefaultValue = true;

			pAttWorklist = new List<Attribute>();

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// ResponsiveRuleId
			prop = new PropDefinition("ResponsiveRuleId", "System.String");
			// Display name and description both repeat the raw identifier. Unlike the first three
			// base entries, this one gets an Export flag.
			prop.DisplayName = "ResponsiveRuleId";
			prop.Description = "ResponsiveRuleId";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base CSS Theme Style Properties";
			// Its default is set explicitly to an empty string, the only string-typed DefaultValue
			// assigned in this method.
			prop.DefaultValue = "";

			pAttWorklist = new List<Attribute>();
			// First flag added in the method. Flags are name/value string pairs, so even
			// boolean-looking values such as Export are passed as the text "true" or "false".
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// ExternalClass
			prop = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
			// The only block in this method that never assigns ShouldSerializeType; every other
			// block sets it to the string "true". It is also the last base entry.
			prop.DisplayName = "External class";
			prop.Description = "External class";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base CSS Theme Style Properties";
			// Default false, the third and last DefaultValue set in the method. None of the
			// CSS-style entries below assigns a default.
			prop.DefaultValue = false;

			pAttWorklist = new List<Attribute>();

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// background_attachment
			prop = new PropDefinition("background_attachment", "System.String");
			// First CSS-style entry. Its converter is StandardValuesConverter from the
			// Jalnora.Common.Properties assembly rather than the framework StringConverter. That
			// converter is given to keyword-valued CSS properties such as attachment, repeat,
			// display and the font keywords, while free-form lengths and offsets keep
			// StringConverter.
			prop.DisplayName = "BackgroundAttachment";
			prop.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Background";

			pAttWorklist = new List<Attribute>();
			// Within this method SendToCss takes either an empty value or an all-sides value. The
			// background group mixes both: attachment, position and repeat get the empty value,
			// while color and image get "All".
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "background_attachment", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// background_color
			prop = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Typed by an assembly-qualified custom color type name, with an empty converter name.
			// Every custom-typed entry in this method leaves ConverterTypeName empty: the
			// ColorType2 colors, the image references, the Multiple aggregates and the theme font.
			prop.DisplayName = "Background Color";
			prop.Description = "Sets the background color of an element.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Background";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			// One of four SetResolvers calls passing true as the last argument, together with
			// border_style, border_width and color. The per-side border colors below use the same
			// ColorType2 type but pass false.
			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "background_color", m_parentResolver, m_factory, true);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// background_image
			prop = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Typed as a localizable image reference with an empty converter name. Its description
			// holds a \r\n pair, so the text contains a line break before the format hint.
			prop.DisplayName = "Background Image";
			prop.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Background";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "background_image", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// background_position
			prop = new PropDefinition("background_position", "System.String");
			// Free text handled by StringConverter, yet flagged the same way as the keyword-valued
			// background entries: an empty SendToCss value and Export "true".
			prop.DisplayName = "Background Position";
			prop.Description = "Background Position";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Background";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "background_position", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// background_repeat
			prop = new PropDefinition("background_repeat", "System.String");
			// Keyword-valued, hence StandardValuesConverter, with the same flag pair as
			// background_attachment.
			prop.DisplayName = "BackgroundRepeat";
			prop.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Background";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "background_repeat", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_bottom
			prop = new PropDefinition("border_bottom", "System.String");
			// The side shorthands border_bottom, border_left, border_right and border_top are
			// plain strings with SendToCss "All" and Export "true", the most common flag pair in
			// the Box category. They are not added next to each other, because the aggregate and
			// per-side colors sit between bottom and left.
			prop.DisplayName = "Border Bottom";
			prop.Description = "Border Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);

			// border_color
			prop = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Aggregate over the four per-side colors that follow, typed MultipleColorType. It
			// carries SilentReset and NoParent and, unlike the per-side entries, neither SendToCss
			// nor Export. The same shape, an aggregate with SilentReset and NoParent ahead of its
			// parts, recurs for margin and padding.
			prop.DisplayName = "BorderColor";
			prop.Description = "Sets the color of the four borders.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			// The two flags are added in the opposite order in the margin block. Each flag is its
			// own name/value pair, and nothing in this method depends on the order in which they
			// are added.
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_color", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_bottom_color
			prop = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Per-side color of type ColorType2. It passes false to SetResolvers, unlike
			// background_color. The four per-side colors differ only in name and display text.
			prop.DisplayName = "Border Bottom Color";
			prop.Description = "Border Bottom Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_left_color
			prop = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Identical to the bottom side color apart from name and display text, including the
			// SendToCss "All" and Export "true" pair.
			prop.DisplayName = "Border Left Color";
			prop.Description = "Border Left Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_right_color
			prop = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Same configuration as the other per-side colors. A change meant for all four sides
			// must be repeated in each of their blocks, since nothing here shares settings between
			// them.
			prop.DisplayName = "Border Right Color";
			prop.Description = "Border Right Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_top_color
			prop = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Last of the four per-side colors. After it, the order of addition returns to the
			// side shorthands with border_left.
			prop.DisplayName = "Border Top Color";
			prop.Description = "Border Top Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_left
			prop = new PropDefinition("border_left", "System.String");
			// Same shape as border_bottom: StringConverter, SendToCss "All", Export "true", and
			// false passed to SetResolvers.
			prop.DisplayName = "Border Left";
			prop.Description = "Border Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_left", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_right
			prop = new PropDefinition("border_right", "System.String");
			// Matches border_left and border_bottom in every setting except name and display text.
			prop.DisplayName = "Border Right";
			prop.Description = "Border Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_right", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_style
			prop = new PropDefinition("border_style", "System.String");
			// Keyword-valued, so it uses StandardValuesConverter, and it is one of the four
			// entries passing true to SetResolvers. It is also one of the few keyword entries
			// whose SendToCss value is not empty.
			prop.DisplayName = "Border Style";
			prop.Description = "Sets the style of the four borders.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "ALL");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_style", m_parentResolver, m_factory, true);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_top
			prop = new PropDefinition("border_top", "System.String");
			// Last of the four side shorthands, configured like the other three.
			prop.DisplayName = "Border Top";
			prop.Description = "Border Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_top", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_width
			prop = new PropDefinition("border_width", "System.String");
			// Free text with StringConverter, and one of the four entries passing true to
			// SetResolvers. It shares that with border_style but not with the side shorthands or
			// the per-side colors.
			prop.DisplayName = "Border Width";
			prop.Description = "Sets the width of the four borders.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_width", m_parentResolver, m_factory, true);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_radius
			prop = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Aggregate over the four corner radii that follow, typed MultipleBRadiusType. Unlike
			// the color, margin, padding and shadow aggregates, it adds no flags at all, while
			// each corner below carries SendToCss "All" and Export "true".
			prop.DisplayName = "Border Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_top_left_radius
			prop = new PropDefinition("border_top_left_radius", "System.String");
			// All four corners share one description string, so among them only the definition
			// name and display name differ. They are added in the order top left, top right,
			// bottom right, bottom left.
			prop.DisplayName = "Top Left Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_top_right_radius
			prop = new PropDefinition("border_top_right_radius", "System.String");
			// Same converter, category and flags as the top-left corner.
			prop.DisplayName = "Top Right Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_bottom_righr_radius
			prop = new PropDefinition("border_bottom_right_radius", "System.String");
			// Configured like the other corners; the name passed to SetResolvers matches the
			// constructor name exactly.
			prop.DisplayName = "Bottom Right Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// border_bottom_left_radius
			prop = new PropDefinition("border_bottom_left_radius", "System.String");
			// Last corner of the radius group, with the same settings as the other three.
			prop.DisplayName = "Bottom Left Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// bottom
			prop = new PropDefinition("bottom", "System.String");
			// The offsets bottom, left, right and top are plain strings with StringConverter and
			// SendToCss "All". They are spread through the Box category rather than added as one
			// group.
			prop.DisplayName = "Bottom";
			prop.Description = "Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "bottom", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// box_sizing
			prop = new PropDefinition("box_sizing", "System.String");
			// Keyword-valued with StandardValuesConverter and an empty SendToCss value, unlike the
			// offsets and sizes around it, which use "All".
			prop.DisplayName = "BoxSizing";
			prop.Description = "BoxSizing";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);

			// box_shadow
			prop = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Aggregate over h_boxshadow, v_boxshadow, boxblur, boxspread, boxshadow_color and
			// boxshadow_inset. Besides SilentReset and NoParent it gets SendToCss "All",
			// SendDefaultToCss "true" and Export "false". text_shadow is the only other entry with
			// exactly this flag set, and the two are the only entries exported as "false".
			prop.DisplayName = "Box Shadow";
			prop.Description = "Attaches one or more drop-shadows to the box";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SendToCss", "All");
			// SendDefaultToCss is added only here and on text_shadow, in both cases with the value
			// "true".
			prop.AddFlag("SendDefaultToCss", "true");
			prop.AddFlag("Export", "false");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// h_boxshadow
			prop = new PropDefinition("h_boxshadow", "System.String");
			// First component of the box shadow aggregate. Its flags are ForceParent and Export
			// "true", with no SendToCss. That pair is given to every component of both the box
			// shadow and the text shadow, while the two aggregates themselves carry NoParent.
			prop.DisplayName = "Horizontal";
			prop.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			// ForceParent is added only to the ten shadow component entries in this method: six
			// for the box shadow and four for the text shadow.
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// v_boxshadow
			prop = new PropDefinition("v_boxshadow", "System.String");
			// Vertical counterpart of h_boxshadow, with the same converter, category and flag
			// pair.
			prop.DisplayName = "Vertical";
			prop.Description = "Required. The position of the vertical shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// boxblur
			prop = new PropDefinition("boxblur", "System.String");
			// Named boxblur so that it stays distinct from the text shadow's blur entry, which
			// shares its display name and description. Here the two flags are added in the order
			// Export, then ForceParent.
			prop.DisplayName = "Blur";
			prop.Description = "The blur distance";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// boxspread
			prop = new PropDefinition("boxspread", "System.String");
			// The box shadow has a spread component; the text shadow group has none, so only this
			// group has five value components plus inset.
			prop.DisplayName = "Spread";
			prop.Description = "The size of the shadow";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// boxshadow_color
			prop = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// ColorType2 with an empty converter name, like the other colors. As a shadow
			// component it takes the ForceParent and Export pair rather than SendToCss.
			prop.DisplayName = "Color";
			prop.Description = "The color of the shadow.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// boxshadow_inset
			prop = new PropDefinition("boxshadow_inset", "System.String");
			// Keyword-valued, so it uses StandardValuesConverter, making it the only shadow
			// component, box or text, with that converter.
			prop.DisplayName = "Inset";
			prop.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// clear
			prop = new PropDefinition("clear", "System.String");
			// Keyword-valued with StandardValuesConverter and an empty SendToCss value, the same
			// shape as float, ime_mode and overflow.
			prop.DisplayName = "Clear";
			prop.Description = "Specifies if an element allows floating elements on its sides.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "clear", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// float
			prop = new PropDefinition("float", "System.String");
			// Keyword-valued like clear. Its description spells out how none, left and right
			// behave, in one long string with no line breaks.
			prop.DisplayName = "Float";
			prop.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "float", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// ime_mode
			prop = new PropDefinition("ime_mode", "System.String");
			// Keyword-valued with StandardValuesConverter; display name and description both
			// repeat the identifier.
			prop.DisplayName = "ImeMode";
			prop.Description = "ImeMode";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// left
			prop = new PropDefinition("left", "System.String");
			// Offset entry configured like bottom, with StringConverter and SendToCss "All".
			prop.DisplayName = "Left";
			prop.Description = "Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "left", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// margin
			prop = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Aggregate over margin_bottom, margin_left, margin_right and margin_top, typed
			// MultipleMarginType. It has NoParent and SilentReset but no SendToCss or Export,
			// while each side below has SendToCss "All" and Export "true". Its description holds a
			// \r\n pair before the explanation of the one-to-four value shorthand.
			prop.DisplayName = "Margin";
			prop.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SilentReset", "");
			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "margin", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// margin_bottom
			prop = new PropDefinition("margin_bottom", "System.String");
			// The margin sides are added in the order bottom, left, right, top. This is not the
			// top, right, bottom, left order the aggregate's description gives for the shorthand.
			prop.DisplayName = "Margin Bottom";
			prop.Description = "Margin Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// margin_left
			prop = new PropDefinition("margin_left", "System.String");
			// Same settings as margin_bottom apart from name and display text.
			prop.DisplayName = "Margin Left";
			prop.Description = "Margin Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// margin_right
			prop = new PropDefinition("margin_right", "System.String");
			// Same settings as the other margin sides.
			prop.DisplayName = "Margin Right";
			prop.Description = "Margin Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// margin_top
			prop = new PropDefinition("margin_top", "System.String");
			// Last margin side, configured like the other three.
			prop.DisplayName = "Margin Top";
			prop.Description = "Margin Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// overflow
			prop = new PropDefinition("overflow", "System.String");
			// Keyword-valued with StandardValuesConverter and an empty SendToCss value.
			prop.DisplayName = "Overflow";
			prop.Description = "Overflow";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "overflow", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// padding
			prop = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Aggregate over the four padding sides, typed MultiplePaddingType, with SilentReset
			// and NoParent and no SendToCss or Export, mirroring margin. Its description starts
			// with a short definition, then a \r\n pair and the shorthand explanation.
			prop.DisplayName = "Padding";
			prop.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "padding", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// padding_bottom
			prop = new PropDefinition("padding_bottom", "System.String");
			// Padding display names are written without a space, for example PaddingBottom, while
			// the margin sides use spaced names such as Margin Bottom. The sides again follow the
			// order bottom, left, right, top.
			prop.DisplayName = "PaddingBottom";
			prop.Description = "PaddingBottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// padding_left
			prop = new PropDefinition("padding_left", "System.String");
			// Same settings as padding_bottom apart from name and display text.
			prop.DisplayName = "PaddingLeft";
			prop.Description = "PaddingLeft";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// padding_right
			prop = new PropDefinition("padding_right", "System.String");
			// Same settings as the other padding sides.
			prop.DisplayName = "PaddingRight";
			prop.Description = "PaddingRight";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// padding_top
			prop = new PropDefinition("padding_top", "System.String");
			// Last padding side, configured like the other three.
			prop.DisplayName = "PaddingTop";
			prop.Description = "PaddingTop";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// position
			prop = new PropDefinition("position", "System.String");
			// Keyword-valued with StandardValuesConverter, but unlike clear, float or overflow it
			// gets SendToCss "All" rather than the empty value.
			prop.DisplayName = "Position";
			prop.Description = "Position";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "position", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// right
			prop = new PropDefinition("right", "System.String");
			// Offset entry configured like left and bottom.
			prop.DisplayName = "Right";
			prop.Description = "Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "right", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// top
			prop = new PropDefinition("top", "System.String");
			// Last of the four offsets, with the same converter and flags as the others.
			prop.DisplayName = "Top";
			prop.Description = "Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "top", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// z_index
			prop = new PropDefinition("z_index", "System.String");
			// Kept as a string with StringConverter rather than a numeric type, and flagged
			// SendToCss "All" like the offsets.
			prop.DisplayName = "Z-Index";
			prop.Description = "Z-Index";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "z_index", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// visibility
			prop = new PropDefinition("visibility", "System.String");
			// Keyword-valued with an empty SendToCss value. A blank line separates its ToArray
			// from its Add, but the order of the steps is the same as in every other block.
			prop.DisplayName = "Visibility";
			prop.Description = "Visibility";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "visibility", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();

			properties.Add(prop);
			// height
			prop = new PropDefinition("height", "System.String");
			// Start of the size entries: height, max_height, min_height, width, max_width and
			// min_width. All are strings with StringConverter, SendToCss "All" and Export "true".
			prop.DisplayName = "Height";
			prop.Description = "Height";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "height", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// max_height
			prop = new PropDefinition("max_height", "System.String");
			// Its description lists the accepted value forms; the converter is still the free-text
			// StringConverter, so those forms are not enforced by the converter choice.
			prop.DisplayName = "Max-Height";
			prop.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "max_height", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// min_height
			prop = new PropDefinition("min_height", "System.String");
			// Configured like max_height. Its description omits 'none' from the accepted forms.
			prop.DisplayName = "Min-Height";
			prop.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "min_height", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// width
			prop = new PropDefinition("width", "System.String");
			// Width counterpart of height, with identical settings.
			prop.DisplayName = "Width";
			prop.Description = "Width";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "width", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// max_width
			prop = new PropDefinition("max_width", "System.String");
			// Width counterpart of max_height, with identical settings.
			prop.DisplayName = "Max-Width";
			prop.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "max_width", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// min_width
			prop = new PropDefinition("min_width", "System.String");
			// Last size entry and the last entry in the Box category.
			prop.DisplayName = "Min-Width";
			prop.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Box";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "min_width", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// display
			prop = new PropDefinition("display", "System.String");
			// First entry in the Classification category, keyword-valued with
			// StandardValuesConverter and an empty SendToCss value.
			prop.DisplayName = "Display";
			prop.Description = "This property describes how/if an element is displayed on the canvas.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Classification";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "display", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// list_style_image
			prop = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Typed as a localizable image reference like background_image, but it gets an empty
			// SendToCss value where background_image gets "All".
			prop.DisplayName = "ListStyleImage";
			prop.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Classification";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// list_style_position
			prop = new PropDefinition("list_style_position", "System.String");
			// Keyword-valued with StandardValuesConverter and the usual empty SendToCss and Export
			// "true" pair.
			prop.DisplayName = "ListStylePosition";
			prop.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Classification";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// list_style_type
			prop = new PropDefinition("list_style_type", "System.String");
			// Keyword-valued like list_style_position. Its description ties it to the
			// ListStyleImage entry added two blocks earlier.
			prop.DisplayName = "ListStyleType";
			prop.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Classification";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// white_space
			prop = new PropDefinition("white_space", "System.String");
			// Last entry in the Classification category, keyword-valued with
			// StandardValuesConverter.
			prop.DisplayName = "WhiteSpace";
			prop.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Classification";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "white_space", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// _moz_box_sizing
			prop = new PropDefinition("_moz_box_sizing", "System.String");
			// The only entry in the Extensions category; keyword-valued with
			// StandardValuesConverter.
			prop.DisplayName = "MozBoxSizing";
			prop.Description = "MozBoxSizing";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Extensions";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// cursor
			prop = new PropDefinition("cursor", "System.String");
			// The only entry in the Mouse and Keyboard category; keyword-valued with
			// StandardValuesConverter.
			prop.DisplayName = "Cursor";
			prop.Description = "Cursor";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Mouse and Keyboard";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "cursor", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// font
			prop = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Aggregate of type ThemeFontType at the head of the Text category, with an empty
			// converter name and no flags at all. The font_family, font_size, font_style,
			// font_variant and font_weight entries that follow each get SendToCss and Export
			// flags.
			prop.DisplayName = "Font";
			prop.Description = "Font";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "font", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// font_family
			prop = new PropDefinition("font_family", "System.String");
			prop.DisplayName = "FontFamily";
			prop.Description = "FontFamily";
			// The only entry in this method that names an editor type, and it keeps
			// StringConverter as well. Like the converters, the editor is given as an
			// assembly-qualified type name string.
			prop.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "font_family", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// font_size
			prop = new PropDefinition("font_size", "System.String");
			// Free-text size with StringConverter. It is the only entry that carries a
			// DefaultLengthUnit flag.
			prop.DisplayName = "FontSize";
			prop.Description = "FontSize";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			// The flag value is the unit string pt. It is added before the SendToCss and Export
			// pair, and no other entry adds this flag.
			prop.AddFlag("DefaultLengthUnit", "pt");
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "font_size", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// font_style
			prop = new PropDefinition("font_style", "System.String");
			// Keyword-valued with StandardValuesConverter, like font_variant, font_weight and
			// text_decoration after it.
			prop.DisplayName = "FontStyle";
			prop.Description = "FontStyle";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "font_style", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// font_variant
			prop = new PropDefinition("font_variant", "System.String");
			// Same configuration as font_style apart from name and display text.
			prop.DisplayName = "FontVariant";
			prop.Description = "FontVariant";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "font_variant", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// font_weight
			prop = new PropDefinition("font_weight", "System.String");
			// Same configuration as font_style and font_variant.
			prop.DisplayName = "FontWeight";
			prop.Description = "FontWeight";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "font_weight", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// text_decoration
			prop = new PropDefinition("text_decoration", "System.String");
			// Keyword-valued with StandardValuesConverter and the usual empty SendToCss and Export
			// "true" pair.
			prop.DisplayName = "TextDecoration";
			prop.Description = "TextDecoration";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "text_decoration", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// color
			prop = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// The text color, shown as Forecolor. It is ColorType2 with an empty converter name
			// and an empty SendToCss value, whereas background_color uses "All".
			prop.DisplayName = "Forecolor";
			prop.Description = "Forecolor";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			// The fourth and last SetResolvers call passing true, after background_color,
			// border_style and border_width.
			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "color", m_parentResolver, m_factory, true);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// letter_spacing
			prop = new PropDefinition("letter_spacing", "System.String");
			// Free-text spacing with StringConverter; word_spacing below is configured the same
			// way.
			prop.DisplayName = "LetterSpacing";
			prop.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// text_align
			prop = new PropDefinition("text_align", "System.String");
			// Keyword-valued with StandardValuesConverter and an empty SendToCss value.
			prop.DisplayName = "TextAlign";
			prop.Description = "Describes how text is aligned within the element.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "text_align", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// text_indent
			prop = new PropDefinition("text_indent", "System.String");
			// Free-text length with StringConverter and an empty SendToCss value.
			prop.DisplayName = "TextIndent";
			prop.Description = "Specifies the indentation that appears before the first formatted line.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// text_transform
			prop = new PropDefinition("text_transform", "System.String");
			// Keyword-valued with StandardValuesConverter; display name and description both
			// repeat the identifier.
			prop.DisplayName = "TextTransform";
			prop.Description = "TextTransform";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// vertical_align
			prop = new PropDefinition("vertical_align", "System.String");
			// Keyword-valued with StandardValuesConverter. Its description has no space after the
			// first full stop, which affects only the displayed text.
			prop.DisplayName = "VerticalAlign";
			prop.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// word_spacing
			prop = new PropDefinition("word_spacing", "System.String");
			// Configured like letter_spacing: StringConverter, empty SendToCss value and Export
			// "true".
			prop.DisplayName = "WordSpacing";
			prop.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// text_overflow
			prop = new PropDefinition("text_overflow", "System.String");
			// Keyword-valued with StandardValuesConverter; it is the last plain text entry before
			// the text shadow group.
			prop.DisplayName = "Text Overflow";
			prop.Description = "Specifies what should happen when text overflows the containing element";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// text_shadow
			prop = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Aggregate over h_shadow, v_shadow, blur and shadow_color, typed MultipleShadowType,
			// with the same five flags as box_shadow. Here Export is added before
			// SendDefaultToCss, the reverse of box_shadow, with no effect on the pairs themselves.
			prop.DisplayName = "Text Shadow";
			prop.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "false");
			prop.AddFlag("SendDefaultToCss", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);

			// h_shadow

			prop = new PropDefinition("h_shadow", "System.String");
			// First text shadow component. Like the box shadow components, it gets ForceParent and
			// Export "true" and no SendToCss.
			prop.DisplayName = "Horizontal Shadow";
			prop.Description = "The position of the horizontal shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// v_shadow
			prop = new PropDefinition("v_shadow", "System.String");
			// Vertical counterpart of h_shadow, with identical settings.
			prop.DisplayName = "Vertical Shadow";
			prop.Description = "The position of the vertical shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// blur
			prop = new PropDefinition("blur", "System.String");
			// Shares its display name and description with boxblur; the different definition name,
			// blur, is what separates the two entries.
			prop.DisplayName = "Blur";
			prop.Description = "The blur distance";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "blur", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);
			// shadow_color
			prop = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Last text shadow component, ColorType2 with an empty converter name and the
			// ForceParent and Export pair.
			prop.DisplayName = "Shadow Color";
			prop.Description = "The color of the shadow.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Text";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");

			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			properties.Add(prop);

			// customCssProperties
			prop = new PropDefinition("customCssProperties", "System.String");
			// Last entry and the only one in the Advanced category. It is a free-text string with
			// StringConverter, an empty SendToCss value and Export "true".
			prop.DisplayName = "Custom Properties";
			prop.Description = "Custom Properties";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Action Group Class Properties\\Advanced";

			pAttWorklist = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");

			// Same resolver wiring as every other entry: shared style key, own name, shared parent
			// resolver and factory, and false.
			prop.Resolvers.SetResolvers("ActionGroupClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);

			prop.Attributes = pAttWorklist.ToArray();
			// The collection now holds every definition this method builds, and nothing runs after
			// this Add. A new entry placed after this block follows the same steps: construct,
			// configure, reset the list, add flags, call SetResolvers, copy attributes, then Add.
			properties.Add(prop);
		}
		#endregion
	}
}
