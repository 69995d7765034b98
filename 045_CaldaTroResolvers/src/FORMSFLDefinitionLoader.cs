/*
 * Registers the property schema for one grid control type with a PropDefinitionCollection. Accept
 * first sets the collection's context resolver from the shared static factory. It then builds
 * fifty PropDefinition objects in a fixed order and adds each one to the collection. Every
 * definition follows the same steps: a type name, display text, a converter type name, a
 * backslash-separated category path, an optional default, optional string flags, resolvers keyed
 * by "FORMSFL" plus the property key, and an attribute array. Both static fields are shared by
 * every instance and every call, so all definitions use one factory object and one parent resolver
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed and stateless apart from its two static fields, so every instance does the same work
	/// and produces the same definitions on each call to Accept.
	/// </summary>
	public sealed class FORMSFLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is first initialised, and shared by all instances. The same
		/// object supplies both the collection's context resolver and every per-property resolver,
		/// so replacing it changes resolution for the whole schema at once.
		/// </summary>
		static IResolverFactory m_factory = new FORMSFLPropertyResolverFactory();

		/// <summary>
		/// Nothing in this class assigns this field after its initializer, so each SetResolvers
		/// call below passes null as the parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;	

		#region IDefinitionLoader Members

		/// <summary>
		/// Fills the given collection in a single pass with no branching. A null collection throws
		/// a NullReferenceException at the first statement, before anything is added. Each call
		/// builds new PropDefinition objects and adds them again. What happens when a key is
		/// already present depends on PropDefinitionCollection.Add.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
				// Runs before any definition is added, so the context resolver is already in place
				// when the first Add call runs.
				properties.ContextResolver = m_factory.GetContextResolver();

			// Both locals are reused for every property. Each block rebinds them to new objects,
			// so a definition already passed to Add keeps its own instance and attribute array.
			PropDefinition prop;
			List<Attribute> attributes;

			// Each block follows the same order: construct with key and type name, set the display
			// and description texts, converter, category, optional default and flags, call
			// SetResolvers, take the attribute array, then Add. The attribute array is taken just
			// before Add, so any attribute must be added to the list before the ToArray call.
			prop = new PropDefinition("GxObjClass", "System.Int32");
			attributes = new List<Attribute>();
			prop.DisplayName = "GxObjClass";
			prop.Description = "GxObjClass";
			// Converters are named by assembly-qualified strings rather than typeof, so a
			// misspelled name compiles without error.
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// In a C# literal each doubled backslash is one backslash, so the stored category is
			// \Grid. Deeper groups below use longer paths, such as \Grid\Loading\Refresh Timeout.
			prop.Category = "\\Grid";
			// The default is a boxed int, matching the System.Int32 type declared for this
			// property.
			prop.DefaultValue = -1;
			// Resolvers are keyed by the fixed control tag "FORMSFL" and the same key given to the
			// constructor. Copying a block without changing both strings would bind the new
			// property to the old one's resolvers.
			prop.Resolvers.SetResolvers("FORMSFL", "GxObjClass", m_parentResolver, m_factory, false);
			// The list is still empty here, so the definition receives a zero-length array. Only
			// the "visible" block adds an attribute before this step.
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// No DefaultValue is set, unlike the preceding block, so this definition keeps
			// whatever default PropDefinition starts with.
			prop = new PropDefinition("HelpKeyword", "System.Int32");
			attributes = new List<Attribute>();
			prop.DisplayName = "HelpKeyword";
			prop.Description = "HelpKeyword";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid";
			prop.Resolvers.SetResolvers("FORMSFL", "HelpKeyword", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("FormType", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "FormType";
			prop.Description = "FormType";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType is given the string "false", not a bool literal. It is the only
			// block in this method that sets this member.
			prop.ShouldSerializeType = "false";
			prop.Category = "\\Grid";
			prop.Resolvers.SetResolvers("FORMSFL", "FormType", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("Name", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "Name";
			prop.Description = "Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid";
			// The format value contains one {0} placeholder. For example, String.Format with this
			// value and "Grid1" would give "ctlname(Grid1)". The other
			// SpecificationLit_iNameFormat flags below follow the same pattern.
			prop.AddFlag("SpecificationLit_iNameFormat", "ctlname({0})");
			prop.AddFlag("SpecificationFormat", "normalizeControlName");
			// Flags are name/value pairs. Several, like NoSpecify here, carry an empty value, so
			// for those only the flag name carries information.
			prop.AddFlag("NoSpecify", "");
			// Only Name, Width and Height in this method set OnlyDefault, and all three use the
			// value "IfReadonly".
			prop.AddFlag("OnlyDefault", "IfReadonly");
			prop.Resolvers.SetResolvers("FORMSFL", "Name", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("Tag", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "Tag";
			prop.Description = "Tag";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid";
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "Tag", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Custom CaldaTro types are declared by assembly-qualified name, and these blocks
			// leave ConverterTypeName empty instead of naming a converter.
			prop = new PropDefinition("Columns", "CaldaTro.Common.CustomTypes.ColumnsReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			prop.DisplayName = "Columns";
			prop.Description = "Columns";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid";
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "Columns", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("LineSelector", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "LineSelector";
			prop.Description = "LineSelector";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid";
			prop.Resolvers.SetResolvers("FORMSFL", "LineSelector", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("Redraw", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "Redraw";
			prop.Description = "Redraw";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid";
			prop.Resolvers.SetResolvers("FORMSFL", "Redraw", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ControlBaseTable", "CaldaTro.Common.CustomTypes.BaseTableType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			// The display text "BaseTrn" differs from the key "ControlBaseTable", while
			// SetResolvers still uses the key. Lookups must therefore use "ControlBaseTable".
			prop.DisplayName = "BaseTrn";
			prop.Description = "BaseTrn";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid";
			prop.AddFlag("WebLayoutProperty", "");
			prop.Resolvers.SetResolvers("FORMSFL", "ControlBaseTable", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Another case where the key and the display text differ: the key is
			// "PROP_SFL_GRID_ORDER" and the name shown is "Order".
			prop = new PropDefinition("PROP_SFL_GRID_ORDER", "CaldaTro.Common.CustomTypes.OrderType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			prop.DisplayName = "Order";
			prop.Description = "Grid order";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid";
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("WebLayoutProperty", "");
			prop.Resolvers.SetResolvers("FORMSFL", "PROP_SFL_GRID_ORDER", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ControlWhere", "CaldaTro.Common.CustomTypes.ConditionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			prop.DisplayName = "Conditions";
			prop.Description = "Filter conditions";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid";
			// Indexable is the only flag in this method whose value is the string "true". The only
			// other flags with non-empty values are the format, name and mode strings elsewhere.
			prop.AddFlag("Indexable", "true");
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "ControlWhere", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The key "SdtColMember" differs from its display text "Collection". As in the other
			// renamed blocks, resolvers are bound to the key.
			prop = new PropDefinition("SdtColMember", "CaldaTro.Common.CustomTypes.SDTLevelType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			prop.DisplayName = "Collection";
			prop.Description = "Collection";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid";
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "SdtColMember", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block and the next are alike apart from their key and display text. Both
			// declare a Boolean with a boxed false default.
			prop = new PropDefinition("FromDefault", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "FromDefault";
			prop.Description = "FromDefault";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid";
			prop.DefaultValue = false;
			prop.Resolvers.SetResolvers("FORMSFL", "FromDefault", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("FromStyle", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "FromStyle";
			prop.Description = "FromStyle";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid";
			prop.DefaultValue = false;
			prop.Resolvers.SetResolvers("FORMSFL", "FromStyle", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block begins the \Grid\Loading group. Its properties declare System.String but
			// mostly use StandardValuesConverter, and their defaults are plain string codes.
			prop = new PropDefinition("LOADALL", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "Load Records";
			prop.Description = "Load Records";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Grid\\Loading";
			prop.DefaultValue = "NO";
			prop.Resolvers.SetResolvers("FORMSFL", "LOADALL", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("LOAD", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "Load at Startup";
			prop.Description = "Load at Startup";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Grid\\Loading";
			prop.DefaultValue = "YES";
			prop.Resolvers.SetResolvers("FORMSFL", "LOAD", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("REFRESH", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "Automatic Refresh";
			prop.Description = "Automatic Refresh";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Grid\\Loading";
			prop.DefaultValue = "COND";
			prop.Resolvers.SetResolvers("FORMSFL", "REFRESH", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("WHENREFRESH", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "When to Refresh";
			prop.Description = "When to Refresh";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Grid\\Loading";
			prop.DefaultValue = "FOCUS";
			prop.Resolvers.SetResolvers("FORMSFL", "WHENREFRESH", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("SUBFILE_ORDER", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "Click to sort in grid";
			prop.Description = "Click to sort in grid";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Grid\\Loading";
			// The default is kept exactly as written. Like the other codes in this group it is a
			// plain string, so it must match, character for character, whatever values the
			// converter offers.
			prop.DefaultValue = "UMPV";
			prop.Resolvers.SetResolvers("FORMSFL", "SUBFILE_ORDER", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// REFRESH_TOUT uses StringConverter, unlike its neighbours, so its value is free text.
			// It has no default.
			prop = new PropDefinition("REFRESH_TOUT", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "Lapse";
			prop.Description = "Lapse";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// This block and the next form the third-level category \Grid\Loading\Refresh Timeout.
			prop.Category = "\\Grid\\Loading\\Refresh Timeout";
			prop.Resolvers.SetResolvers("FORMSFL", "REFRESH_TOUT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("REFRESH_TOUT_TRIG", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "Triggers";
			prop.Description = "Triggers";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Grid\\Loading\\Refresh Timeout";
			prop.DefaultValue = "ALL";
			prop.Resolvers.SetResolvers("FORMSFL", "REFRESH_TOUT_TRIG", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block begins the \Grid\Behavior group. Enabled has no default, while the next
			// property has a default of true.
			prop = new PropDefinition("Enabled", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "Enabled";
			prop.Description = "Enabled";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Behavior";
			prop.Resolvers.SetResolvers("FORMSFL", "Enabled", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The key is lowercase "visible". Resolvers are bound to that spelling, while the
			// flags below give "Visible" as a capitalised name.
			prop = new PropDefinition("visible", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "visible";
			prop.Description = "visible";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Behavior";
			prop.DefaultValue = true;
			// The only attribute created in this method. It must be added before the ToArray call
			// a few lines down, because ToArray copies the list at that point and later additions
			// would not reach prop.Attributes.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// WebLayoutProperty is set to "Override" here, while BackColor, ForeColor,
			// ControlBaseTable and the order property pass an empty value.
			prop.AddFlag("WebLayoutProperty", "Override");
			prop.AddFlag("DisplayName", "Visible");
			prop.AddFlag("UserControls_ari_DisplayName", "Visible");
			prop.Resolvers.SetResolvers("FORMSFL", "visible", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block begins the \Grid\Appearance group. Boolean defaults in this group are
			// boxed bools: true for AutoResize and Fill, false for HorizontalScroll.
			prop = new PropDefinition("AutoResize", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "AutoResize";
			prop.Description = "AutoResize";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.DefaultValue = true;
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "AutoResize", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("HorizontalScroll", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "HorizontalScroll";
			prop.Description = "HorizontalScroll";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.DefaultValue = false;
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "HorizontalScroll", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Colour properties are declared with the System.Drawing.Color type and
			// ColorConverter. BackColor and ForeColor set no default.
			prop = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			attributes = new List<Attribute>();
			prop.DisplayName = "BackColor";
			prop.Description = "BackColor";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = "\\Grid\\Appearance";
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("WebLayoutProperty", "");
			prop.Resolvers.SetResolvers("FORMSFL", "BackColor", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			attributes = new List<Attribute>();
			prop.DisplayName = "ForeColor";
			prop.Description = "ForeColor";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = "\\Grid\\Appearance";
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("WebLayoutProperty", "");
			prop.Resolvers.SetResolvers("FORMSFL", "ForeColor", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("Fill", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "Fill";
			prop.Description = "Fill";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.DefaultValue = true;
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "Fill", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The declared type is Int32, but the converter is StandardValuesConverter instead of
			// Int32Converter. The default 2 is a boxed int.
			prop = new PropDefinition("BorderStyle", "System.Int32");
			attributes = new List<Attribute>();
			prop.DisplayName = "BorderStyle";
			prop.Description = "BorderStyle";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Grid\\Appearance";
			prop.DefaultValue = 2;
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "BorderStyle", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("BorderWidth", "System.Int32");
			attributes = new List<Attribute>();
			prop.DisplayName = "BorderWidth";
			prop.Description = "BorderWidth";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.DefaultValue = 1;
			// A value of 3 formatted into this string gives "border(3)".
			prop.AddFlag("SpecificationLit_iNameFormat", "border({0})");
			// BorderWidth is the only property in this method with a Specificable flag, and its
			// value is "IfNotText".
			prop.AddFlag("Specificable", "IfNotText");
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "BorderWidth", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The five font members from here on have no default and no flags. They differ only in
			// key, display text, type and converter.
			prop = new PropDefinition("FontSize", "System.Int32");
			attributes = new List<Attribute>();
			prop.DisplayName = "FontSize";
			prop.Description = "FontSize";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.Resolvers.SetResolvers("FORMSFL", "FontSize", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("FontName", "System.String");
			attributes = new List<Attribute>();
			prop.DisplayName = "FontName";
			prop.Description = "FontName";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.Resolvers.SetResolvers("FORMSFL", "FontName", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("FontBold", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "FontBold";
			prop.Description = "FontBold";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.Resolvers.SetResolvers("FORMSFL", "FontBold", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("FontItalic", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "FontItalic";
			prop.Description = "FontItalic";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.Resolvers.SetResolvers("FORMSFL", "FontItalic", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("FontUnderline", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "FontUnderline";
			prop.Description = "FontUnderline";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.Resolvers.SetResolvers("FORMSFL", "FontUnderline", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("FontStrikethru", "System.Boolean");
			attributes = new List<Attribute>();
			prop.DisplayName = "FontStrikethru";
			prop.Description = "FontStrikethru";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Appearance";
			prop.Resolvers.SetResolvers("FORMSFL", "FontStrikethru", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block begins the \Grid\Appearance\Title subgroup. The type is
			// System.Drawing.Font, yet the converter is left empty.
			prop = new PropDefinition("TitleFont", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			attributes = new List<Attribute>();
			prop.DisplayName = "TitleFont";
			prop.Description = "TitleFont";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid\\Appearance\\Title";
			// The default is a string in the comma-separated font format, not a Font instance, so
			// the property's type and the runtime type of its default differ.
			prop.DefaultValue = "Microsoft Sans Serif,8,style=Bold";
			prop.AddFlag("SpecificationLit_iNameFormat", "titlefont({0})");
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "TitleFont", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("TitleBackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			attributes = new List<Attribute>();
			prop.DisplayName = "TitleBackColor";
			prop.Description = "TitleBackColor";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = "\\Grid\\Appearance\\Title";
			// ConvertFromInvariantString runs once per Accept call and turns the name "Control"
			// into a Color object. The default therefore has the declared Color type, unlike the
			// string defaults of the TextColor variants.
			prop.DefaultValue = new ColorConverter().ConvertFromInvariantString("Control");
			prop.AddFlag("SpecificationLit_iNameFormat", "tback({0})");
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "TitleBackColor", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("TitleColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			attributes = new List<Attribute>();
			prop.DisplayName = "TitleColor";
			prop.Description = "TitleColor";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = "\\Grid\\Appearance\\Title";
			// Same conversion as above, with the name "WindowText".
			prop.DefaultValue = new ColorConverter().ConvertFromInvariantString("WindowText");
			prop.AddFlag("SpecificationLit_iNameFormat", "tfore({0})");
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "TitleColor", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This TextColor variant reuses the display text "TitleBackColor" and the "tback({0})"
			// format of the Color property above. Only the key "TitleBackColorText" tells the two
			// apart, including for resolvers.
			prop = new PropDefinition("TitleBackColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			attributes = new List<Attribute>();
			prop.DisplayName = "TitleBackColor";
			prop.Description = "TitleBackColor";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid\\Appearance\\Title";
			// This default is the plain string "Black", not a Color. The same holds for "Lime" and
			// the other TextColor defaults below.
			prop.DefaultValue = "Black";
			prop.AddFlag("SpecificationLit_iNameFormat", "tback({0})");
			prop.AddFlag("NoSpecify", "");
			// NoCacheDefault appears on each of the four TextColor variants and on Width.
			prop.AddFlag("NoCacheDefault", "");
			prop.Resolvers.SetResolvers("FORMSFL", "TitleBackColorText", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block is paired with TitleColor by display text and by the "tfore({0})" format,
			// and is separated from it only by the key "TitleForeColorText".
			prop = new PropDefinition("TitleForeColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			attributes = new List<Attribute>();
			prop.DisplayName = "TitleColor";
			prop.Description = "TitleColor";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid\\Appearance\\Title";
			prop.DefaultValue = "Lime";
			prop.AddFlag("SpecificationLit_iNameFormat", "tfore({0})");
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("NoCacheDefault", "");
			prop.Resolvers.SetResolvers("FORMSFL", "TitleForeColorText", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block begins the \Grid\Appearance\Lines subgroup. It mirrors the Title
			// subgroup, using the format names font, back and fore instead of titlefont, tback and
			// tfore.
			prop = new PropDefinition("LinesFont", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			attributes = new List<Attribute>();
			prop.DisplayName = "LinesFont";
			prop.Description = "LinesFont";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid\\Appearance\\Lines";
			// As with TitleFont, the default is a font string rather than a Font object.
			prop.DefaultValue = "Courier New,9";
			prop.AddFlag("SpecificationLit_iNameFormat", "font({0})");
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "LinesFont", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The default is converted from the name "Window" in the same way as the Title
			// colours.
			prop = new PropDefinition("LinesBackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			attributes = new List<Attribute>();
			prop.DisplayName = "LinesBackColor";
			prop.Description = "LinesBackColor";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = "\\Grid\\Appearance\\Lines";
			prop.DefaultValue = new ColorConverter().ConvertFromInvariantString("Window");
			prop.AddFlag("SpecificationLit_iNameFormat", "back({0})");
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "LinesBackColor", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The default is converted from "WindowText", the same name used for TitleColor.
			prop = new PropDefinition("LinesColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			attributes = new List<Attribute>();
			prop.DisplayName = "LinesColor";
			prop.Description = "LinesColor";
			prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			prop.Category = "\\Grid\\Appearance\\Lines";
			prop.DefaultValue = new ColorConverter().ConvertFromInvariantString("WindowText");
			prop.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "LinesColor", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block shares the display text "LinesBackColor" and the "back({0})" format with
			// the Color property above. Only the key differs.
			prop = new PropDefinition("LinesBackColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			attributes = new List<Attribute>();
			prop.DisplayName = "LinesBackColor";
			prop.Description = "LinesBackColor";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid\\Appearance\\Lines";
			prop.DefaultValue = "Black";
			prop.AddFlag("SpecificationLit_iNameFormat", "back({0})");
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("NoCacheDefault", "");
			prop.Resolvers.SetResolvers("FORMSFL", "LinesBackColorText", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block shares the display text "LinesColor" and the "fore({0})" format with
			// LinesColor. Its string default is "Lime".
			prop = new PropDefinition("LinesForeColorText", "CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			attributes = new List<Attribute>();
			prop.DisplayName = "LinesColor";
			prop.Description = "LinesColor";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid\\Appearance\\Lines";
			prop.DefaultValue = "Lime";
			prop.AddFlag("SpecificationLit_iNameFormat", "fore({0})");
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("NoCacheDefault", "");
			prop.Resolvers.SetResolvers("FORMSFL", "LinesForeColorText", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This block begins the \Grid\Layout\Position group. All four of its properties
			// declare Int32 with boxed int defaults: 10, 10, 30 and 17.
			prop = new PropDefinition("Left", "System.Int32");
			attributes = new List<Attribute>();
			prop.DisplayName = "Left";
			prop.Description = "Left";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Layout\\Position";
			prop.DefaultValue = 10;
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "Left", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("Top", "System.Int32");
			attributes = new List<Attribute>();
			prop.DisplayName = "Top";
			prop.Description = "Top";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Layout\\Position";
			prop.DefaultValue = 10;
			prop.AddFlag("NoSpecify", "");
			prop.Resolvers.SetResolvers("FORMSFL", "Top", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Width is the only property in this method that sets both NoCacheDefault and
			// OnlyDefault.
			prop = new PropDefinition("Width", "System.Int32");
			attributes = new List<Attribute>();
			prop.DisplayName = "Width";
			prop.Description = "Width";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Layout\\Position";
			prop.DefaultValue = 30;
			prop.AddFlag("NoCacheDefault", "");
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("OnlyDefault", "IfReadonly");
			prop.Resolvers.SetResolvers("FORMSFL", "Width", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This is the last definition added. Because Accept adds properties in the order
			// written, new blocks placed after this one will follow Height in the collection.
			prop = new PropDefinition("Height", "System.Int32");
			attributes = new List<Attribute>();
			prop.DisplayName = "Height";
			prop.Description = "Height";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid\\Layout\\Position";
			prop.DefaultValue = 17;
			prop.AddFlag("NoSpecify", "");
			prop.AddFlag("OnlyDefault", "IfReadonly");
			prop.Resolvers.SetResolvers("FORMSFL", "Height", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
		}

		#endregion
	}
}
