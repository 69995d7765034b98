/*
 * Fills a PropDefinitionCollection with the property definitions of one control kind, under the
 * resolver key "HTMLSPAN". Accept first sets the collection's context resolver from a shared
 * factory. It then builds each PropDefinition in the same fixed pattern: internal name and type
 * name, display text, converter, category, optional default, attributes and flags, resolver
 * wiring, then Add. The only state shared between calls is the two static fields, so every
 * collection filled by any instance gets resolvers from the same factory object. Properties are
 * added in source order, General ones first and then the General\Appearance group.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.ComponentModel;
using CaldaTro.Common.CustomTypes;
using System.Drawing.Design;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	public sealed class HTMLSPANDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One factory instance is shared by all loader instances and by every property below; both
		/// the context resolver and each property's resolvers come from it.
		/// </summary>
		static IResolverFactory m_factory = new HTMLSPANPropertyResolverFactory();
		/// <summary>
		/// Passed as null to every SetResolvers call; nothing in this type ever assigns it.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Adds these definitions to the collection on each call, so calling it twice on the same
		/// collection adds each name twice unless Add itself rejects duplicates.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, so the collection has its context resolver by
			// the time the properties are attached.
			properties.ContextResolver = m_factory.GetContextResolver();
			// The first argument is the internal property name and the second is a type name
			// string, either a simple framework name such as System.Int32 or an assembly-qualified
			// name for other types.
			PropDefinition p2 = new PropDefinition("HelpKeyword", "System.Int32");
			p2.DisplayName = "HelpKeyword";
			p2.Description = "HelpKeyword";
			// Converters are named by assembly-qualified type name strings, so this type compiles
			// without a reference to the converter types.
			p2.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// In this C# string the doubled backslash is a single backslash, so the category is
			// the path \General; later properties use \General\Appearance, one level below it.
			p2.Category = "\\General";
			List<Attribute> p2_attrs = new List<Attribute>();
			// The second argument repeats the internal name passed to the PropDefinition
			// constructor, not the display name; every definition here keeps the two equal, so
			// renaming a property means changing both.
			p2.Resolvers.SetResolvers("HTMLSPAN", "HelpKeyword", m_parentResolver, m_factory, false);
			// ToArray copies the list at this point, so attributes added to the list after this
			// line would not reach the definition; the attribute list is always filled before this
			// call.
			p2.Attributes = p2_attrs.ToArray();
			properties.Add(p2);
			PropDefinition idIsSDControl = new PropDefinition("idIsSDControl", "System.Boolean");
			idIsSDControl.DisplayName = "IsSmartDeviceControl";
			idIsSDControl.Description = "IsSmartDeviceControl";
			idIsSDControl.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			idIsSDControl.Category = "\\General";
			// Of the properties here, only the six Boolean ones get an explicit DefaultValue:
			// false for this one, IsAbstractLayoutControl and ReturnOnClick, and true for Fill,
			// visible and enabled.
			idIsSDControl.DefaultValue = false;
			List<Attribute> idIsSDControl_attrs = new List<Attribute>();
			idIsSDControl.Resolvers.SetResolvers("HTMLSPAN", "idIsSDControl", m_parentResolver, m_factory, false);
			idIsSDControl.Attributes = idIsSDControl_attrs.ToArray();
			properties.Add(idIsSDControl);
			PropDefinition IsAbstractLayoutControl = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
			IsAbstractLayoutControl.DisplayName = "IsAbstractLayoutControl";
			IsAbstractLayoutControl.Description = "IsAbstractLayoutControl";
			IsAbstractLayoutControl.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			IsAbstractLayoutControl.Category = "\\General";
			IsAbstractLayoutControl.DefaultValue = false;
			List<Attribute> IsAbstractLayoutControl_attrs = new List<Attribute>();
			IsAbstractLayoutControl.Resolvers.SetResolvers("HTMLSPAN", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			IsAbstractLayoutControl.Attributes = IsAbstractLayoutControl_attrs.ToArray();
			properties.Add(IsAbstractLayoutControl);
			// The internal name is "Caption" but the grid shows it as InternalCaption, while the
			// separate CaptionExpression property defined next is the one displayed as "Caption".
			PropDefinition InternalCaption = new PropDefinition("Caption", "System.String");
			InternalCaption.DisplayName = "InternalCaption";
			InternalCaption.Description = "InternalCaption";
			InternalCaption.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			InternalCaption.Category = "\\General";
			List<Attribute> InternalCaption_attrs = new List<Attribute>();
			// A PropertyBindingAttribute built from its type-name string binds this property to
			// CaptionExpression; the PropertyBind flag below names the same target, so both must
			// change together.
			InternalCaption_attrs.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=CaptionExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// Besides the binding flag, Specificable and TranslatableString are flags with empty
			// values, so only the key itself carries meaning here.
			InternalCaption.AddFlag("PropertyBind", "CaptionExpression");
			InternalCaption.AddFlag("Specificable", "");
			InternalCaption.AddFlag("TranslatableString", "");
			InternalCaption.Resolvers.SetResolvers("HTMLSPAN", "Caption", m_parentResolver, m_factory, false);
			InternalCaption.Attributes = InternalCaption_attrs.ToArray();
			properties.Add(InternalCaption);
			// Typed as a TextExpressionType from CaldaTro.Common; the NoSpecify flag below marks
			// it, unlike the Specificable Caption it is bound from.
			PropDefinition CaptionExpression = new PropDefinition("CaptionExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			CaptionExpression.DisplayName = "Caption";
			CaptionExpression.Description = "Caption";
			// Custom types here, such as this one, BaseClass, Class, Event and Font, get an empty
			// converter name instead of a converter type.
			CaptionExpression.ConverterTypeName = "";
			CaptionExpression.Category = "\\General";
			List<Attribute> CaptionExpression_attrs = new List<Attribute>();
			CaptionExpression.AddFlag("NoSpecify", "");
			CaptionExpression.Resolvers.SetResolvers("HTMLSPAN", "CaptionExpression", m_parentResolver, m_factory, false);
			CaptionExpression.Attributes = CaptionExpression_attrs.ToArray();
			properties.Add(CaptionExpression);
			// The stored name is "id" while the grid shows ControlName; the description text is
			// what the user sees as the naming rule for this value.
			PropDefinition ControlName = new PropDefinition("id", "System.String");
			ControlName.DisplayName = "ControlName";
			ControlName.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			ControlName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			ControlName.Category = "\\General";
			List<Attribute> ControlName_attrs = new List<Attribute>();
			// The SpecificationFormat flag carries the value normalizeControlName, unlike most
			// flags here, whose value is empty.
			ControlName.AddFlag("SpecificationFormat", "normalizeControlName");
			ControlName.Resolvers.SetResolvers("HTMLSPAN", "id", m_parentResolver, m_factory, false);
			ControlName.Attributes = ControlName_attrs.ToArray();
			properties.Add(ControlName);
			// BaseClass and Class share the ThemeClassReferenceList type; they differ only in
			// names and in the NoSpecifyValue flag that Class carries.
			PropDefinition BaseClass = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			BaseClass.DisplayName = "BaseClass";
			BaseClass.Description = "BaseClass";
			BaseClass.ConverterTypeName = "";
			BaseClass.Category = "\\General";
			List<Attribute> BaseClass_attrs = new List<Attribute>();
			BaseClass.Resolvers.SetResolvers("HTMLSPAN", "BaseClass", m_parentResolver, m_factory, false);
			BaseClass.Attributes = BaseClass_attrs.ToArray();
			properties.Add(BaseClass);
			PropDefinition Class = new PropDefinition("Class", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			Class.DisplayName = "Class";
			Class.Description = "Class";
			Class.ConverterTypeName = "";
			Class.Category = "\\General";
			List<Attribute> Class_attrs = new List<Attribute>();
			// The flag value "(none)" is the literal text stored with the NoSpecifyValue key.
			Class.AddFlag("NoSpecifyValue", "(none)");
			Class.Resolvers.SetResolvers("HTMLSPAN", "Class", m_parentResolver, m_factory, false);
			Class.Attributes = Class_attrs.ToArray();
			properties.Add(Class);
			// Stored as "Event" but displayed as OnClickEvent; the description lists the event
			// choices offered to the user.
			PropDefinition OnClickEvent = new PropDefinition("Event", "CaldaTro.Common.CustomTypes.GxEventReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			OnClickEvent.DisplayName = "OnClickEvent";
			OnClickEvent.Description = "{ Cancel | Help | Refresh | 'User Event' | ... }";
			OnClickEvent.ConverterTypeName = "";
			OnClickEvent.Category = "\\General";
			List<Attribute> OnClickEvent_attrs = new List<Attribute>();
			// WebLayoutProperty with an empty value marks most properties from here on; visible
			// and enabled instead use the value "Override".
			OnClickEvent.AddFlag("WebLayoutProperty", "");
			OnClickEvent.Resolvers.SetResolvers("HTMLSPAN", "Event", m_parentResolver, m_factory, false);
			OnClickEvent.Attributes = OnClickEvent_attrs.ToArray();
			properties.Add(OnClickEvent);
			PropDefinition ReturnOnClick = new PropDefinition("ReturnOnClick", "System.Boolean");
			ReturnOnClick.DisplayName = "ReturnOnClick";
			ReturnOnClick.Description = "ReturnOnClick";
			ReturnOnClick.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			ReturnOnClick.Category = "\\General";
			ReturnOnClick.DefaultValue = false;
			List<Attribute> ReturnOnClick_attrs = new List<Attribute>();
			ReturnOnClick.AddFlag("WebLayoutProperty", "");
			ReturnOnClick.Resolvers.SetResolvers("HTMLSPAN", "ReturnOnClick", m_parentResolver, m_factory, false);
			ReturnOnClick.Attributes = ReturnOnClick_attrs.ToArray();
			properties.Add(ReturnOnClick);
			// FontBold, FontItalic, FontSize, FontStrikethru and FontUnderline are separate
			// System.Int32 properties, apart from the System.Drawing.Font property defined later.
			PropDefinition FontBold = new PropDefinition("FontBold", "System.Int32");
			FontBold.DisplayName = "FontBold";
			FontBold.Description = "FontBold";
			FontBold.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			FontBold.Category = "\\General";
			List<Attribute> FontBold_attrs = new List<Attribute>();
			FontBold.AddFlag("WebLayoutProperty", "");
			FontBold.Resolvers.SetResolvers("HTMLSPAN", "FontBold", m_parentResolver, m_factory, false);
			FontBold.Attributes = FontBold_attrs.ToArray();
			properties.Add(FontBold);
			PropDefinition FontItalic = new PropDefinition("FontItalic", "System.Int32");
			FontItalic.DisplayName = "FontItalic";
			FontItalic.Description = "FontItalic";
			FontItalic.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			FontItalic.Category = "\\General";
			List<Attribute> FontItalic_attrs = new List<Attribute>();
			FontItalic.AddFlag("WebLayoutProperty", "");
			FontItalic.Resolvers.SetResolvers("HTMLSPAN", "FontItalic", m_parentResolver, m_factory, false);
			FontItalic.Attributes = FontItalic_attrs.ToArray();
			properties.Add(FontItalic);
			PropDefinition FontName = new PropDefinition("FontName", "System.String");
			FontName.DisplayName = "FontName";
			FontName.Description = "FontName";
			FontName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			FontName.Category = "\\General";
			List<Attribute> FontName_attrs = new List<Attribute>();
			FontName.AddFlag("WebLayoutProperty", "");
			FontName.Resolvers.SetResolvers("HTMLSPAN", "FontName", m_parentResolver, m_factory, false);
			FontName.Attributes = FontName_attrs.ToArray();
			properties.Add(FontName);
			PropDefinition FontSize = new PropDefinition("FontSize", "System.Int32");
			FontSize.DisplayName = "FontSize";
			FontSize.Description = "FontSize";
			FontSize.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			FontSize.Category = "\\General";
			List<Attribute> FontSize_attrs = new List<Attribute>();
			FontSize.AddFlag("WebLayoutProperty", "");
			FontSize.Resolvers.SetResolvers("HTMLSPAN", "FontSize", m_parentResolver, m_factory, false);
			FontSize.Attributes = FontSize_attrs.ToArray();
			properties.Add(FontSize);
			PropDefinition FontStrikethru = new PropDefinition("FontStrikethru", "System.Int32");
			FontStrikethru.DisplayName = "FontStrikethru";
			FontStrikethru.Description = "FontStrikethru";
			FontStrikethru.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			FontStrikethru.Category = "\\General";
			List<Attribute> FontStrikethru_attrs = new List<Attribute>();
			FontStrikethru.AddFlag("WebLayoutProperty", "");
			FontStrikethru.Resolvers.SetResolvers("HTMLSPAN", "FontStrikethru", m_parentResolver, m_factory, false);
			FontStrikethru.Attributes = FontStrikethru_attrs.ToArray();
			properties.Add(FontStrikethru);
			PropDefinition FontUnderline = new PropDefinition("FontUnderline", "System.Int32");
			FontUnderline.DisplayName = "FontUnderline";
			FontUnderline.Description = "FontUnderline";
			FontUnderline.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			FontUnderline.Category = "\\General";
			List<Attribute> FontUnderline_attrs = new List<Attribute>();
			FontUnderline.AddFlag("WebLayoutProperty", "");
			FontUnderline.Resolvers.SetResolvers("HTMLSPAN", "FontUnderline", m_parentResolver, m_factory, false);
			FontUnderline.Attributes = FontUnderline_attrs.ToArray();
			properties.Add(FontUnderline);
			PropDefinition Link = new PropDefinition("Link", "System.String");
			Link.DisplayName = "Link";
			Link.Description = "Link";
			Link.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Link.Category = "\\General";
			List<Attribute> Link_attrs = new List<Attribute>();
			Link.AddFlag("WebLayoutProperty", "");
			Link.Resolvers.SetResolvers("HTMLSPAN", "Link", m_parentResolver, m_factory, false);
			Link.Attributes = Link_attrs.ToArray();
			properties.Add(Link);
			PropDefinition LinkTarget = new PropDefinition("LinkTarget", "System.String");
			LinkTarget.DisplayName = "LinkTarget";
			LinkTarget.Description = "LinkTarget";
			LinkTarget.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			LinkTarget.Category = "\\General";
			List<Attribute> LinkTarget_attrs = new List<Attribute>();
			LinkTarget.AddFlag("WebLayoutProperty", "");
			LinkTarget.Resolvers.SetResolvers("HTMLSPAN", "LinkTarget", m_parentResolver, m_factory, false);
			LinkTarget.Attributes = LinkTarget_attrs.ToArray();
			properties.Add(LinkTarget);
			// The stored name uses a lowercase n ("Internalname") while the display name is
			// InternalName; SetResolvers gets the stored spelling.
			PropDefinition InternalName = new PropDefinition("Internalname", "System.String");
			InternalName.DisplayName = "InternalName";
			InternalName.Description = "Control name in Form";
			InternalName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			InternalName.Category = "\\General";
			List<Attribute> InternalName_attrs = new List<Attribute>();
			InternalName.AddFlag("WebLayoutProperty", "");
			InternalName.Resolvers.SetResolvers("HTMLSPAN", "Internalname", m_parentResolver, m_factory, false);
			InternalName.Attributes = InternalName_attrs.ToArray();
			properties.Add(InternalName);
			// Format uses StandardValuesConverter from Jalnora.Common.Properties rather than
			// Int32Converter, although the value type is still System.Int32.
			PropDefinition GxFormat = new PropDefinition("GxFormat", "System.Int32");
			GxFormat.DisplayName = "Format";
			GxFormat.Description = "Format";
			GxFormat.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// From here on every property goes in the \General\Appearance category.
			GxFormat.Category = "\\General\\Appearance";
			List<Attribute> GxFormat_attrs = new List<Attribute>();
			GxFormat.AddFlag("WebLayoutProperty", "");
			GxFormat.Resolvers.SetResolvers("HTMLSPAN", "GxFormat", m_parentResolver, m_factory, false);
			GxFormat.Attributes = GxFormat_attrs.ToArray();
			properties.Add(GxFormat);
			// Stored as "title" and shown as Tooltiptext; it is the only property here with the
			// Indexable flag, whose value is "true".
			PropDefinition Tooltiptext = new PropDefinition("title", "System.String");
			Tooltiptext.DisplayName = "Tooltiptext";
			Tooltiptext.Description = "Advisory information (a ToolTip) for the object";
			Tooltiptext.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Tooltiptext.Category = "\\General\\Appearance";
			List<Attribute> Tooltiptext_attrs = new List<Attribute>();
			Tooltiptext.AddFlag("Indexable", "true");
			Tooltiptext.AddFlag("WebLayoutProperty", "");
			Tooltiptext.AddFlag("TranslatableString", "");
			Tooltiptext.Resolvers.SetResolvers("HTMLSPAN", "title", m_parentResolver, m_factory, false);
			Tooltiptext.Attributes = Tooltiptext_attrs.ToArray();
			properties.Add(Tooltiptext);
			// Fill has a default of true and, unlike the properties around it, carries no flags.
			PropDefinition Fill = new PropDefinition("Fill", "System.Boolean");
			Fill.DisplayName = "Fill";
			Fill.Description = "Fill";
			Fill.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Fill.Category = "\\General\\Appearance";
			Fill.DefaultValue = true;
			List<Attribute> Fill_attrs = new List<Attribute>();
			Fill.Resolvers.SetResolvers("HTMLSPAN", "Fill", m_parentResolver, m_factory, false);
			Fill.Attributes = Fill_attrs.ToArray();
			properties.Add(Fill);
			// Both colour properties use System.Drawing.Color with ColorConverter, named by
			// assembly-qualified strings like the other framework types.
			PropDefinition BackColor = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			BackColor.DisplayName = "BackColor";
			BackColor.Description = "BackColor";
			BackColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			BackColor.Category = "\\General\\Appearance";
			List<Attribute> BackColor_attrs = new List<Attribute>();
			BackColor.AddFlag("WebLayoutProperty", "");
			BackColor.Resolvers.SetResolvers("HTMLSPAN", "BackColor", m_parentResolver, m_factory, false);
			BackColor.Attributes = BackColor_attrs.ToArray();
			properties.Add(BackColor);
			PropDefinition ForeColor = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			ForeColor.DisplayName = "ForeColor";
			ForeColor.Description = "ForeColor";
			ForeColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			ForeColor.Category = "\\General\\Appearance";
			List<Attribute> ForeColor_attrs = new List<Attribute>();
			ForeColor.AddFlag("WebLayoutProperty", "");
			ForeColor.Resolvers.SetResolvers("HTMLSPAN", "ForeColor", m_parentResolver, m_factory, false);
			ForeColor.Attributes = ForeColor_attrs.ToArray();
			properties.Add(ForeColor);
			// The Font property has no converter name and no flags, unlike the Int32 font
			// properties above, which are all WebLayoutProperty.
			PropDefinition Font = new PropDefinition("Font", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			Font.DisplayName = "Font";
			Font.Description = "Font";
			Font.ConverterTypeName = "";
			Font.Category = "\\General\\Appearance";
			List<Attribute> Font_attrs = new List<Attribute>();
			Font.Resolvers.SetResolvers("HTMLSPAN", "Font", m_parentResolver, m_factory, false);
			Font.Attributes = Font_attrs.ToArray();
			properties.Add(Font);
			// The internal and display names are lowercase; the DisplayName and
			// UserControls_ari_DisplayName flags below carry the capitalized "Visible".
			PropDefinition visible = new PropDefinition("visible", "System.Boolean");
			visible.DisplayName = "visible";
			visible.Description = "visible";
			visible.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			visible.Category = "\\General\\Appearance";
			visible.DefaultValue = true;
			List<Attribute> visible_attrs = new List<Attribute>();
			// visible and enabled are the only properties here that carry
			// RuntimePropertiesAttribute.
			visible_attrs.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// The flag value "Override" distinguishes visible and enabled from the other
			// WebLayoutProperty entries, whose value is empty.
			visible.AddFlag("WebLayoutProperty", "Override");
			visible.AddFlag("DisplayName", "Visible");
			visible.AddFlag("UserControls_ari_DisplayName", "Visible");
			visible.Resolvers.SetResolvers("HTMLSPAN", "visible", m_parentResolver, m_factory, false);
			visible.Attributes = visible_attrs.ToArray();
			properties.Add(visible);
			// Built exactly like visible: default true, RuntimePropertiesAttribute,
			// WebLayoutProperty set to Override, and capitalized display-name flags.
			PropDefinition enabled = new PropDefinition("enabled", "System.Boolean");
			enabled.DisplayName = "enabled";
			enabled.Description = "enabled";
			enabled.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			enabled.Category = "\\General\\Appearance";
			enabled.DefaultValue = true;
			List<Attribute> enabled_attrs = new List<Attribute>();
			enabled_attrs.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			enabled.AddFlag("WebLayoutProperty", "Override");
			enabled.AddFlag("DisplayName", "Enabled");
			enabled.AddFlag("UserControls_ari_DisplayName", "Enabled");
			enabled.Resolvers.SetResolvers("HTMLSPAN", "enabled", m_parentResolver, m_factory, false);
			enabled.Attributes = enabled_attrs.ToArray();
			properties.Add(enabled);
		}
	}
}
