/*
 * Defines the fourteen transform properties of a theme class in a property collection. Every
 * property is a string and gets display text, a converter, a category path, an optional default
 * and flags. Accept first installs the shared factory's context resolver on the collection. It
 * then builds each definition in turn through one reused local variable, and ends each block by
 * attaching resolvers from that same factory by property name before adding the definition. The
 * names passed to SetResolvers are the keys GXThemeTransformPropertyResolverFactory fills in its
 * constructor, so a name changed here has to change there too. The factory and parent resolver are
 * static, so every loader instance shares them.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using Jalnora.Architecture.Common.Properties;
	using CaldaTro.Common;
	using CaldaTro.Common.Resolvers;
	using CaldaTro.Common.Types;
	using System;
	using System.Collections.Generic;
	using Jalnora.Common.Helpers;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Structure.ToolWindow;
	using Jalnora.Common.Helpers.Structure;

	/// <summary>
	/// Keeps only static fields, so every instance behaves the same and Accept depends only on the
	/// collection it is given.
	/// </summary>
	public sealed class GXThemeTransformDefinitionLoader : IDefinitionLoader
	{
		#region Private Members
		/// <summary>
		/// Built once at type initialisation. Its constructor registers a basic resolver under
		/// every property name that SetResolvers receives below, so all fourteen names already have
		/// an entry when Accept runs.
		/// </summary>
		static IResolverFactory m_factory = new GXThemeTransformPropertyResolverFactory();
		/// <summary>
		/// Stays null and is passed as the parent resolver to every SetResolvers call in Accept.
		/// </summary>
		static IParentResolver m_parentResolver = null;
		#endregion
		/// <summary>
		/// Adds one definition per property in a fixed order: name, the two anchor points,
		/// translate, scale, resize, then rotate. The collection receives them in exactly that
		/// sequence.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Done before the first Add, so the collection already carries the context resolver
			// that the factory constructor creates last.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition definition;
			// The type name comes from typeof(string).ToString(), which gives "System.String", as
			// for every definition in this method.
			definition = new PropDefinition("gxtransform_name", typeof(System.String).ToString());
			definition.DisplayName = "Name";
			definition.Description = "Name";
			// The converter is stored as an assembly-qualified type name string. Free-text fields
			// use StringConverter, and fields with a fixed list of choices (anchors, relative-to,
			// translation type) use StandardValuesConverter.
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			// Backslash-separated category path. The name and both anchors sit at the root path,
			// and the value properties sit under Translate, Scale, Resize or Rotate beneath it.
			definition.Category = "\\ThemeTransform";

			// Nothing is added to any of these lists, so each definition receives an empty array
			// from ToArray.
			List<System.Attribute> attributes = new List<System.Attribute>();

			// The name is the only definition with Export set to "false", and the only one without
			// a SendToCss flag.
			definition.AddFlag("Export", "false");

			// The last argument is false here. Across this method it is true on exactly the
			// definitions that also set DefaultValue: both anchor points, the three relative-to
			// choices and the translation type.
			definition.Resolvers.SetResolvers("GXThemeTransform", "gxtransform_name", m_parentResolver, m_factory, false);

			definition.Attributes = attributes.ToArray();
			// Add comes after all setters. The next line replaces the local with a new object, so
			// the definition just added is not changed again.
			properties.Add(definition);
			definition = new PropDefinition("gxtransform_anchor_point_x", typeof(System.String).ToString());
			definition.DisplayName = "Anchor Point X";
			definition.Description = "Anchor Point X";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform";
			// The defaults differ per axis, "center" here and "middle" for y, even though the
			// factory gives both axes the same values-list and validator instances.
			definition.DefaultValue = "center";

			attributes = new List<System.Attribute>();

			// SendToCss is added with an empty value on every definition except the name.
			definition.AddFlag("SendToCss", "");

			// "dip" is the unit flag for both anchors and for the translate, scale and resize x/y
			// values. Rotate uses a degree sign instead, and the relative-to and type choices have
			// no unit flag.
			definition.AddFlag("DefaultLengthUnit", "dip");

			definition.AddFlag("Export", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxtransform_anchor_point_x", m_parentResolver, m_factory, true);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("gxtransform_anchor_point_y", typeof(System.String).ToString());
			definition.DisplayName = "Anchor Point Y";
			definition.Description = "Anchor Point Y";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform";
			definition.DefaultValue = "middle";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			definition.AddFlag("DefaultLengthUnit", "dip");

			definition.AddFlag("Export", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxtransform_anchor_point_y", m_parentResolver, m_factory, true);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// "Value X" is used for translate, scale and resize alike. Only the category path
			// tells the three apart.
			definition = new PropDefinition("gxtranslation_value_x", typeof(System.String).ToString());
			definition.DisplayName = "Value X";
			definition.Description = "Value X";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Translate";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			definition.AddFlag("DefaultLengthUnit", "dip");

			definition.AddFlag("Export", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxtranslation_value_x", m_parentResolver, m_factory, false);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("gxtranslation_value_y", typeof(System.String).ToString());
			definition.DisplayName = "Value Y";
			definition.Description = "Value Y";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Translate";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			definition.AddFlag("DefaultLengthUnit", "dip");

			definition.AddFlag("Export", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxtranslation_value_y", m_parentResolver, m_factory, false);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// Its value steers gxtransform_translation_type, whose resolver hides that property
			// and rejects translate_by while this value is "current".
			definition = new PropDefinition("gxtranslation_relative_to", typeof(System.String).ToString());
			definition.DisplayName = "Relative To";
			definition.Description = "Relative To";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Translate";
			// With this default, the translation type starts hidden and translate_to is its only
			// valid value.
			definition.DefaultValue = "current";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			// Like the other relative-to choices, it has no Export flag and no unit flag.
			definition.Resolvers.SetResolvers("GXThemeTransform", "gxtranslation_relative_to", m_parentResolver, m_factory, true);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("gxtransform_translation_type", typeof(System.String).ToString());
			definition.DisplayName = "Type";
			definition.Description = "Type";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Translate";
			// The same literal is returned by
			// GXThemeTransformgxtransform_translation_typeResolver.GetDefaultValue, so the two
			// places change together.
			definition.DefaultValue = "translate_to";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			// This is the only definition that carries SerializeDefaultToMetadata. It also has no
			// Export flag.
			definition.AddFlag("SerializeDefaultToMetadata", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxtransform_translation_type", m_parentResolver, m_factory, true);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// Scale x and y are built exactly like the translate values, differing only in name
			// and category.
			definition = new PropDefinition("gxscale_value_x", typeof(System.String).ToString());
			definition.DisplayName = "Value X";
			definition.Description = "Value X";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Scale";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			definition.AddFlag("DefaultLengthUnit", "dip");

			definition.AddFlag("Export", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxscale_value_x", m_parentResolver, m_factory, false);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("gxscale_value_y", typeof(System.String).ToString());
			definition.DisplayName = "Value Y";
			definition.Description = "Value Y";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Scale";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			definition.AddFlag("DefaultLengthUnit", "dip");

			definition.AddFlag("Export", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxscale_value_y", m_parentResolver, m_factory, false);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("gxscale_relative_to", typeof(System.String).ToString());
			definition.DisplayName = "Relative To";
			definition.Description = "Relative To";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Scale";
			// Same literal as the default returned by GXThemeTransformgxscale_relative_toResolver.
			definition.DefaultValue = "current";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxscale_relative_to", m_parentResolver, m_factory, true);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// Resize x and y repeat the translate and scale pattern under their own category.
			definition = new PropDefinition("gxresize_value_x", typeof(System.String).ToString());
			definition.DisplayName = "Value X";
			definition.Description = "Value X";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Resize";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			definition.AddFlag("DefaultLengthUnit", "dip");

			definition.AddFlag("Export", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxresize_value_x", m_parentResolver, m_factory, false);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("gxresize_value_y", typeof(System.String).ToString());
			definition.DisplayName = "Value Y";
			definition.Description = "Value Y";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Resize";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			definition.AddFlag("DefaultLengthUnit", "dip");

			definition.AddFlag("Export", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxresize_value_y", m_parentResolver, m_factory, false);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			definition = new PropDefinition("gxresize_relative_to", typeof(System.String).ToString());
			definition.DisplayName = "Relative To";
			definition.Description = "Relative To";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Resize";
			// Same literal as the default returned by
			// GXThemeTransformgxresize_relative_toResolver.
			definition.DefaultValue = "current";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxresize_relative_to", m_parentResolver, m_factory, true);

			definition.Attributes = attributes.ToArray();
			properties.Add(definition);
			// The rotation angle is a single value rather than an x/y pair. The factory gives it
			// its own angle validator and after-set handler instead of the shared ones.
			definition = new PropDefinition("gxrotate_value", typeof(System.String).ToString());
			definition.DisplayName = "Angle";
			definition.Description = "Angle";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\ThemeTransform\\Rotate";

			attributes = new List<System.Attribute>();

			definition.AddFlag("SendToCss", "");

			// The unit flag is a degree sign here rather than "dip".
			definition.AddFlag("DefaultLengthUnit", "º");

			definition.AddFlag("Export", "true");

			definition.Resolvers.SetResolvers("GXThemeTransform", "gxrotate_value", m_parentResolver, m_factory, false);

			definition.Attributes = attributes.ToArray();
			// The last of the fourteen Add calls. The method returns nothing, so callers see the
			// result only through the collection.
			properties.Add(definition);
		}
	}
}
