/*
 * Builds the property definitions for the table control, one block per property, and adds each one
 * to the collection passed to Accept. Each block sets the name, stored type, display text,
 * converter type and category, plus an optional default and flags. It then binds resolvers by
 * handing the control key "HTMLTBL" and the property name to the shared factory, and only after
 * that adds the definition. The factory must therefore register resolvers under these property
 * names. The context resolver is installed on the collection before any definition is added.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	public sealed class HTMLTBLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One factory instance is shared by every loader and every Accept call. It holds the
		/// resolver tables keyed by property name and the context resolver.
		/// </summary>
		private static IResolverFactory m_factory = new HTMLTBLPropertyResolverFactory();
		/// <summary>
		/// Passed as the parent resolver to every SetResolvers call below. It is never assigned, so
		/// each property is bound with a null parent.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

        public void Accept(PropDefinitionCollection properties)
        {
// Installed first, so the collection has the context resolver, which lists UserMode and the other
// context keys, before any property is added.
properties.ContextResolver = m_factory.GetContextResolver();
			{
				// Integer property with no DefaultValue set here; any default is left to the
				// resolvers the factory registers under "HelpKeyword".
				PropDefinition pd = new PropDefinition("HelpKeyword", "System.Int32");
				pd.DisplayName = "HelpKeyword";
				pd.Description = "HelpKeyword";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				List<Attribute> attributes = new List<Attribute>();
				// The second argument must match a key the factory registered;
				// HTMLTBLPropertyResolverFactory registers "HelpKeyword" among its basic
				// resolvers.
				pd.Resolvers.SetResolvers("HTMLTBL", "HelpKeyword", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Stored under the name "idIsSDControl" but shown as IsSmartDeviceControl. The
				// visible resolver and the context resolver both read it by its stored name.
				PropDefinition pd = new PropDefinition("idIsSDControl", "System.Boolean");
				pd.DisplayName = "IsSmartDeviceControl";
				pd.Description = "IsSmartDeviceControl";
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				// When idIsSDControl holds false, as it does by this default, the visible property
				// is applicable only in user mode 0.
				pd.DefaultValue = false;
				List<Attribute> attributes = new List<Attribute>();
				pd.Resolvers.SetResolvers("HTMLTBL", "idIsSDControl", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Default false. The rules resolver treats a false value as enough to make rules
				// applicable even outside user mode 0.
				PropDefinition pd = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
				pd.DisplayName = "IsAbstractLayoutControl";
				pd.Description = "IsAbstractLayoutControl";
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				pd.DefaultValue = false;
				List<Attribute> attributes = new List<Attribute>();
				pd.Resolvers.SetResolvers("HTMLTBL", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Stored as "id" but shown as ControlName. Its validity check comes from the
				// ControlNameValidResolver the factory registers for "id".
				PropDefinition pd = new PropDefinition("id", "System.String");
				pd.DisplayName = "ControlName";
				pd.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("SpecificationFormat", "normalizeControlName");
				pd.Resolvers.SetResolvers("HTMLTBL", "id", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Uses a custom list type from CaldaTro.Common, named by its assembly-qualified
				// name without a version part. Its default resolver is
				// ControlBaseClassDefaultResolver in the factory.
				PropDefinition pd = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "BaseClass";
				pd.Description = "BaseClass";
				// The converter name is empty, so no converter type is named for this custom type,
				// unlike the framework-typed properties above.
				pd.ConverterTypeName = "";
				pd.Category = "\\General";
				List<Attribute> attributes = new List<Attribute>();
				pd.Resolvers.SetResolvers("HTMLTBL", "BaseClass", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Same list type as BaseClass, but shown as Class. ControlClassDefaultResolver is
				// registered as its default resolver.
				PropDefinition pd = new PropDefinition("classref", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "Class";
				pd.Description = "Class";
				pd.ConverterTypeName = "";
				pd.Category = "\\General";
				List<Attribute> attributes = new List<Attribute>();
				// NoSpecifyValue carries the text "(none)", and SpecificationName carries "Class",
				// which differs from the stored name classref.
				pd.AddFlag("NoSpecifyValue", "(none)");
				pd.AddFlag("SpecificationName", "Class");
				pd.Resolvers.SetResolvers("HTMLTBL", "classref", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Shown as Tooltiptext. The factory registers TooltipDefaultResolver as the
				// default resolver for "title".
				PropDefinition pd = new PropDefinition("title", "System.String");
				pd.DisplayName = "Tooltiptext";
				pd.Description = "Advisory information (a ToolTip) for the object";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				List<Attribute> attributes = new List<Attribute>();
				// Of all the properties here, only title is flagged Indexable and
				// TranslatableString.
				pd.AddFlag("Indexable", "true");
				pd.AddFlag("WebLayoutProperty", "");
				pd.AddFlag("TranslatableString", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "title", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Uses the standard-values converter, as rules does. Both properties have
				// value-list resolvers registered in the factory.
				PropDefinition pd = new PropDefinition("align", "System.String");
				pd.DisplayName = "Align";
				pd.Description = "Displays the element left-aligned, right-aligned, or centered relative to the display or table";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\General";
				pd.DefaultValue = "left";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("WebLayoutProperty", "");
				// align is the only property here flagged Specificable.
				pd.AddFlag("Specificable", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "align", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Image reference type from CaldaTro.Common with no converter name, like the two
				// class-reference properties.
				PropDefinition pd = new PropDefinition("backgroundGX", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "Background";
				pd.Description = "The picture is tiled behind the text and graphics";
				pd.ConverterTypeName = "";
				pd.Category = "\\General";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "backgroundGX", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Color type with the System.Drawing color converter. No DefaultValue is set here;
				// the factory registers TableBackColorDefaultResolver as the bgColor default
				// resolver.
				PropDefinition pd = new PropDefinition("bgColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				pd.DisplayName = "Backcolor";
				pd.Description = "Background color behind the element";
				pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				pd.Category = "\\General";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "bgColor", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Border width is stored as a string with default "0", not as an integer. The
				// factory binds it to a default resolver and to a TabularTableApplyResolver
				// instance, which borderColor, cellPadding and cellSpacing share.
				PropDefinition pd = new PropDefinition("border", "System.String");
				pd.DisplayName = "BorderWidth";
				pd.Description = "Width of the border to be drawn around the TABLE";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				pd.DefaultValue = "0";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "border", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("borderColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				pd.DisplayName = "BorderColor";
				pd.Description = "Sets the border color";
				pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				pd.Category = "\\General";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "borderColor", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// cellPadding defaults to "1" and cellSpacing below defaults to "2", both as
				// strings. Their applicability follows the same resolver instance as border.
				PropDefinition pd = new PropDefinition("cellPadding", "System.String");
				pd.DisplayName = "CellPadding";
				pd.Description = "Amount of space between the border of the cell and the contents of the cell";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				pd.DefaultValue = "1";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "cellPadding", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("cellSpacing", "System.String");
				pd.DisplayName = "CellSpacing";
				pd.Description = "Amount of space between cells in a table";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				pd.DefaultValue = "2";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "cellSpacing", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Height and width both default to the empty string and carry the "measure" format
				// flag. They share one MeasureValidResolver instance in the factory.
				PropDefinition pd = new PropDefinition("height", "System.String");
				pd.DisplayName = "Height";
				pd.Description = "Calculated height of the element";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				pd.DefaultValue = "";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("SpecificationFormat", "measure");
				pd.Resolvers.SetResolvers("HTMLTBL", "height", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("width", "System.String");
				pd.DisplayName = "Width";
				pd.Description = "Calculated width of the element";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				pd.DefaultValue = "";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("SpecificationFormat", "measure");
				pd.Resolvers.SetResolvers("HTMLTBL", "width", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// The default "none" matches what HTMLTBLrulesResolver returns from
				// GetDefaultValue; it is one of that resolver's four values: all, cols, rows and
				// none.
				PropDefinition pd = new PropDefinition("rules", "System.String");
				pd.DisplayName = "Rules";
				pd.Description = "Specifies which dividing lines are displayed";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\General";
				pd.DefaultValue = "none";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "rules", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Shown as InternalName. Its resolver makes it applicable only when the context
				// UserMode equals 0.
				PropDefinition pd = new PropDefinition("Internalname", "System.String");
				pd.DisplayName = "InternalName";
				pd.Description = "Control name in Form";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General";
				List<Attribute> attributes = new List<Attribute>();
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers("HTMLTBL", "Internalname", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// The only property in a sub-category, \General\Appearance, and the only one given
				// an attribute. Its default of true matches HTMLTBLvisibleResolver.
				PropDefinition pd = new PropDefinition("visible", "System.Boolean");
				pd.DisplayName = "visible";
				pd.Description = "visible";
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\General\\Appearance";
				pd.DefaultValue = true;
				List<Attribute> attributes = new List<Attribute>();
				// The attribute is created at run time from its assembly-qualified type name. The
				// list is then turned into the array stored on the definition.
				attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
				// WebLayoutProperty is "Override" here, while every other property passes an empty
				// string. The two DisplayName flags both give "Visible" with a capital V, unlike
				// the DisplayName set above.
				pd.AddFlag("WebLayoutProperty", "Override");
				pd.AddFlag("DisplayName", "Visible");
				pd.AddFlag("UserControls_ari_DisplayName", "Visible");
				pd.Resolvers.SetResolvers("HTMLTBL", "visible", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
		}
	}
}
