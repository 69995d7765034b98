/*
 * Registers the property definitions of the HTMLBODY element into a PropDefinitionCollection.
 * Accept first gives the collection the context resolver of a shared
 * HTMLBODYPropertyResolverFactory. It then builds nineteen PropDefinition objects one after
 * another, each with a name and assembly-qualified value type, display name, description,
 * converter, category, optional default, flags and attributes, and adds each to the collection.
 * Every definition gets its resolvers through SetResolvers with the element name "HTMLBODY", its
 * own property name and the same static factory. The behavior of each property (default,
 * visibility, read-only state, applicability) therefore comes from the resolver classes that
 * factory registers under that name.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This class adds the next property definitions for the element HTMLBODY:
	///    - HelpKeyword
	///    - IsAbstractLayoutControl
	///    - BaseClass
	///    - classref
	///    - bgColor
	///    - text
	///    - backgroundGX
	///    - bgProperties
	///    - title
	///    - noWrap
	///    - Caption
	///    - CaptionExpression
	///    - aLink
	///    - link
	///    - vLink
	///    - topMargin
	///    - bottomMargin
	///    - leftMargin
	///    - rightMargin
	/// </summary>
	public sealed class HTMLBODYDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the class is first used and shared by every loader instance, so the
		/// context resolver and all property resolvers are wired through this one factory.
		/// </summary>
		static IResolverFactory m_factory = new HTMLBODYPropertyResolverFactory();
		/// <summary>
		/// Never assigned, so every SetResolvers call below passes a null parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Each block below reuses pd and attributes: it creates a new definition and a fresh list,
		/// sets the fields, wires the resolvers, copies the list to an array and adds the
		/// definition.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, so the collection carries the factory's context
			// resolver, whose dependency list includes the UserMode value that the applicability
			// checks read.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition pd;
			// Only the Caption block puts anything in this list; every other definition gets an
			// empty array from ToArray, not null.
			List<System.Attribute> attributes;
			// HelpKeyword
			pd = new PropDefinition("HelpKeyword", "System.Int32");
			pd.DisplayName = "HelpKeyword";
			pd.Description = "HelpKeyword";
			// Converter and value types are named by assembly-qualified strings rather than Type
			// objects, so a typo here is not caught by the compiler.
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			// HelpKeyword has no DefaultValue on the definition; its default of 63 comes only from
			// HTMLBODYHelpKeywordResolver, which the factory registers under this same name. The
			// final false is passed unchanged for every property in this loader.
			pd.Resolvers.SetResolvers("HTMLBODY", "HelpKeyword", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// IsAbstractLayoutControl
			pd = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
			pd.DisplayName = "IsAbstractLayoutControl";
			pd.Description = "IsAbstractLayoutControl";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General";
			// Matches the false that HTMLBODYIsAbstractLayoutControlResolver returns as its
			// default; that resolver also makes the property read-only and hidden.
			pd.DefaultValue = false;
			attributes = new List<System.Attribute>();
			pd.Resolvers.SetResolvers("HTMLBODY", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// BaseClass
			pd = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "BaseClass";
			pd.Description = "BaseClass";
			pd.ConverterTypeName = "";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			// Besides its basic resolver, BaseClass has a ControlBaseClassDefaultResolver in the
			// factory's custom default table.
			pd.Resolvers.SetResolvers("HTMLBODY", "BaseClass", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// classref
			pd = new PropDefinition("classref", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// The stored name stays classref while users see Class; SetResolvers below receives
			// the stored name.
			pd.DisplayName = "Class";
			pd.Description = "Class";
			pd.ConverterTypeName = "";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			// classref alone carries NoSpecifyValue, with the text "(none)", and SpecificationName
			// "Class".
			pd.AddFlag("NoSpecifyValue", "(none)");
			pd.AddFlag("SpecificationName", "Class");
			pd.AddFlag("WebLayoutProperty", "");
			// Its default comes from a ControlClassDefaultResolver that the factory adds under
			// classref.
			pd.Resolvers.SetResolvers("HTMLBODY", "classref", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// bgColor
			pd = new PropDefinition("bgColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			pd.DisplayName = "Backcolor";
            pd.Description = "Background color behind the element";
			pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			// bgColor and backgroundGX apply in design mode or when IsAbstractLayoutControl is
			// false; the other colors, bgProperties, title, noWrap and the margins apply only in
			// UserModes.Web.
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			// WebLayoutProperty is set on classref, bgColor, backgroundGX and title only, each
			// with an empty value.
			pd.AddFlag("WebLayoutProperty", "");
			pd.Resolvers.SetResolvers("HTMLBODY", "bgColor", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// text
			pd = new PropDefinition("text", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			// Although named text, this property holds a Color and uses ColorConverter.
			pd.DisplayName = "TextColor";
            pd.Description = "Current text (foreground) color for the document body";
			pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			pd.Resolvers.SetResolvers("HTMLBODY", "text", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// backgroundGX
			pd = new PropDefinition("backgroundGX", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// backgroundGX holds a LocalizableImageReference from CaldaTro.Common and is shown as
			// Background.
			pd.DisplayName = "Background";
            pd.Description = "The picture is tiled behind the text and graphics";
			pd.ConverterTypeName = "";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			pd.AddFlag("WebLayoutProperty", "");
			// Its resolver reads IsAbstractLayoutControl, which is defined earlier in this method.
			pd.Resolvers.SetResolvers("HTMLBODY", "backgroundGX", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// bgProperties
			pd = new PropDefinition("bgProperties", "System.String");
			pd.DisplayName = "BackgroundProperties";
            pd.Description = "Properties for the background picture";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			// bgProperties is a plain string with a StringConverter and, like the link colors,
			// applies only in UserModes.Web.
			pd.Resolvers.SetResolvers("HTMLBODY", "bgProperties", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// title
			pd = new PropDefinition("title", "System.String");
			pd.DisplayName = "Tooltiptext";
            pd.Description = "Advisory information (a ToolTip) for the object";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			// title is the only Indexable property, with the value given as the string "true"; it
			// and Caption are the two TranslatableString properties.
			pd.AddFlag("Indexable", "true");
			pd.AddFlag("WebLayoutProperty", "");
			pd.AddFlag("TranslatableString", "");
			// title also has a TooltipDefaultResolver in the factory.
			pd.Resolvers.SetResolvers("HTMLBODY", "title", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// noWrap
			pd = new PropDefinition("noWrap", "System.Boolean");
			// noWrap is a Boolean shown under the display name WordWrap; its resolver makes it
			// applicable only in UserModes.Web.
			pd.DisplayName = "WordWrap";
            pd.Description = "Enables or disables automatic wordwrapping for the element";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			pd.Resolvers.SetResolvers("HTMLBODY", "noWrap", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// Caption
			pd = new PropDefinition("Caption", "System.String");
			// The stored Caption is shown as InternalCaption, while CaptionExpression further down
			// is shown as Caption.
			pd.DisplayName = "InternalCaption";
			pd.Description = "InternalCaption";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			// Caption is tied to CaptionExpression twice: by a PropertyBindingAttribute built from
			// its type string and by the PropertyBind flag; the factory also registers an
			// after-set handler on CaptionExpression.
			attributes.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create(@"Jalnora.Common.Properties.PropertyBindingAttribute(Property=CaptionExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.AddFlag("PropertyBind", "CaptionExpression");
			pd.AddFlag("Specificable", "");
			pd.AddFlag("TranslatableString", "");
			pd.Resolvers.SetResolvers("HTMLBODY", "Caption", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// CaptionExpression
			pd = new PropDefinition("CaptionExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// The expression value uses TextExpressionType, and its custom default comes from
			// CaptionExpressionDefaultResolver in the factory.
			pd.DisplayName = "Caption";
			pd.Description = "Caption";
			pd.ConverterTypeName = "";
			pd.Category = @"\General";
			attributes = new List<System.Attribute>();
			// CaptionExpression is flagged NoSpecify, whereas Caption above is Specificable.
			pd.AddFlag("NoSpecify", "");
			pd.Resolvers.SetResolvers("HTMLBODY", "CaptionExpression", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// aLink
			pd = new PropDefinition("aLink", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			pd.DisplayName = "ActiveLinkColor";
            pd.Description = "Color for the active link";
			pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			// The three link colors share the Links Color subcategory under General.
			pd.Category = @"\General\Links Color";
			attributes = new List<System.Attribute>();
			pd.Resolvers.SetResolvers("HTMLBODY", "aLink", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// link
			pd = new PropDefinition("link", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			pd.DisplayName = "NotVisitedLinkColor";
            pd.Description = "Color of links that have not yet been visited";
			pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			pd.Category = @"\General\Links Color";
			attributes = new List<System.Attribute>();
			pd.Resolvers.SetResolvers("HTMLBODY", "link", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// vLink
			pd = new PropDefinition("vLink", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			pd.DisplayName = "VisitedLinkColor";
            pd.Description = "Color of links that have been visited";
			pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			pd.Category = @"\General\Links Color";
			attributes = new List<System.Attribute>();
			pd.Resolvers.SetResolvers("HTMLBODY", "vLink", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// topMargin
			pd = new PropDefinition("topMargin", "System.String");
			// The four margin definitions differ only in name, display text and description.
			pd.DisplayName = "TopMargin";
            pd.Description = "Margin, in pixels, for the top of the page and overrides the default margin";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General\Margins";
			// The default is the string "0", not a number, because the property type is
			// System.String; the margin resolvers return the same string from GetDefaultValue.
			pd.DefaultValue = "0";
			attributes = new List<System.Attribute>();
			// All four margins carry DontUseHtmlDefault.
			pd.AddFlag("DontUseHtmlDefault", "");
			pd.Resolvers.SetResolvers("HTMLBODY", "topMargin", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// bottomMargin
			pd = new PropDefinition("bottomMargin", "System.String");
			pd.DisplayName = "BottomMargin";
            pd.Description = "Margin, in pixels, for the bottom of the page and overrides the default margin";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General\Margins";
			pd.DefaultValue = "0";
			attributes = new List<System.Attribute>();
			pd.AddFlag("DontUseHtmlDefault", "");
			pd.Resolvers.SetResolvers("HTMLBODY", "bottomMargin", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// leftMargin
			pd = new PropDefinition("leftMargin", "System.String");
			pd.DisplayName = "LeftMargin";
            pd.Description = "Left margin, in pixels, for the entire body of the page and overrides the default margin";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General\Margins";
			pd.DefaultValue = "0";
			attributes = new List<System.Attribute>();
			pd.AddFlag("DontUseHtmlDefault", "");
			pd.Resolvers.SetResolvers("HTMLBODY", "leftMargin", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
			// rightMargin
			pd = new PropDefinition("rightMargin", "System.String");
			pd.DisplayName = "RightMargin";
            pd.Description = "Right margin, in pixels, for the entire body of the page and overrides the default margin";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\General\Margins";
			pd.DefaultValue = "0";
			attributes = new List<System.Attribute>();
			pd.AddFlag("DontUseHtmlDefault", "");
			pd.Resolvers.SetResolvers("HTMLBODY", "rightMargin", m_parentResolver, m_factory, false);
			pd.Attributes = attributes.ToArray();
			// Adds definition to collection.
			properties.Add(pd);
		}
	}
}
