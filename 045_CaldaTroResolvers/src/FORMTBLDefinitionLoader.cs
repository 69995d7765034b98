/*
 * Registers sixteen property definitions under the table key "FORMTBL" and supplies a family of
 * small FORMTEXT resolver classes that answer default-value, visibility, applicability and
 * allowed-value questions for single properties. FORMTBLDefinitionLoader.Accept fills a
 * PropDefinitionCollection. It gives each definition a CLR type name, a converter name, a category
 * path, optional defaults, flags and attributes, and resolver wiring taken from one shared static
 * factory. The resolvers all derive from one base that lazily creates a single ResourceManager
 * shared by every subclass. Each resolver returns fixed values or the outcome of TypedCompare and
 * TypedCompareFromContext checks, where a zero result counts as a match. GetDependencies returns a
 * static array of property names, or null when a resolver declares none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Apart from its two static fields it holds no state, so every instance builds identical
	/// definitions. Accept adds to the collection it receives and never clears it first.
	/// </summary>
	public sealed class FORMTBLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One factory instance shared by every loader instance. Accept takes the collection's
		/// context resolver from it and passes it to every SetResolvers call, so all sixteen
		/// definitions are wired through the same object.
		/// </summary>
		static IResolverFactory m_factory = new FORMTBLPropertyResolverFactory();
		/// <summary>
		/// Passed as the parent resolver for each definition. Nothing in this class assigns it, so
		/// it stays null here.
		/// </summary>
		static IParentResolver m_parentResolver = null;
		/// <summary>
		/// Every block follows the same sequence: create the definition with its name and CLR type
		/// name, set display text, converter and category, optionally set a default and flags, then
		/// wire resolvers. Last, it copies the attribute list into an array and adds the
		/// definition. Attributes must go into the list before the ToArray call, because anything
		/// added afterwards would not reach the definition.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Assigned before any definition is added, so the collection carries the factory's
			// context resolver from the start.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One variable is reused for every definition. Each block assigns a fresh
			// PropDefinition, so setting fields in a later block never touches a definition
			// already added.
			PropDefinition Prop;
			Prop = new PropDefinition("HelpKeyword", "System.Int32");
			Prop.DisplayName = "HelpKeyword";
			Prop.Description = "HelpKeyword";
			// Converters are given as assembly-qualified type name strings that match the CLR type
			// named in the constructor: Int32Converter for System.Int32, StringConverter for
			// System.String and BooleanConverter for System.Boolean.
			Prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Verbatim string, so the backslashes are literal. The categories used in this method
			// nest as \Group, \Group\Behavior, \Group\Appearance and \Group\Layout\Position.
			Prop.Category = @"\Group";
			List<Attribute> HelpKeywordAttributes = new List<Attribute>();
			// The lookup keys are the table key "FORMTBL" and the property's own name. They are
			// passed together with the null parent resolver and the shared factory.
			Prop.Resolvers.SetResolvers("FORMTBL", "HelpKeyword", m_parentResolver, m_factory, false);
			Prop.Attributes = HelpKeywordAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("FormType", "System.String");
			Prop.DisplayName = "FormType";
			Prop.Description = "FormType";
			Prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Set as the string "false", not as a bool. FormType is the only definition here that
			// sets ShouldSerializeType.
			Prop.ShouldSerializeType = "false";
			Prop.Category = @"\Group";
			List<Attribute> FormTypeAttributes = new List<Attribute>();
			Prop.Resolvers.SetResolvers("FORMTBL", "FormType", m_parentResolver, m_factory, false);
			Prop.Attributes = FormTypeAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("Name", "System.String");
			Prop.DisplayName = "Name";
			Prop.Description = "Name";
			Prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group";
			List<Attribute> NameAttributes = new List<Attribute>();
			// Flags are name/value string pairs. This value keeps a {0} placeholder for later
			// formatting. Name carries the most flags of any definition here, four in all.
			Prop.AddFlag("SpecificationLit_iNameFormat", @"ctlname({0})");
			Prop.AddFlag("SpecificationFormat", @"normalizeControlName");
			// NoSpecify is added with an empty value. Tag, Left, Top, Width and Height add it the
			// same way.
			Prop.AddFlag("NoSpecify", @"");
			// Width and Height carry the same OnlyDefault/IfReadonly pair.
			Prop.AddFlag("OnlyDefault", @"IfReadonly");
			Prop.Resolvers.SetResolvers("FORMTBL", "Name", m_parentResolver, m_factory, false);
			Prop.Attributes = NameAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("Tag", "System.String");
			Prop.DisplayName = "Tag";
			Prop.Description = "Tag";
			Prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group";
			List<Attribute> TagAttributes = new List<Attribute>();
			Prop.AddFlag("NoSpecify", @"");
			Prop.Resolvers.SetResolvers("FORMTBL", "Tag", m_parentResolver, m_factory, false);
			Prop.Attributes = TagAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("Enabled", "System.Boolean");
			Prop.DisplayName = "Enabled";
			Prop.Description = "Enabled";
			Prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Behavior";
			List<Attribute> EnabledAttributes = new List<Attribute>();
			Prop.Resolvers.SetResolvers("FORMTBL", "Enabled", m_parentResolver, m_factory, false);
			Prop.Attributes = EnabledAttributes.ToArray();
			properties.Add(Prop);
			// The name is lowercase "visible" in the constructor, in DisplayName and in the
			// SetResolvers key. The capitalised "Visible" appears only in the two DisplayName
			// flags below.
			Prop = new PropDefinition("visible", "System.Boolean");
			Prop.DisplayName = "visible";
			Prop.Description = "visible";
			Prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Behavior";
			// A boxed bool default. Only this definition and Left, Top, Width and Height (10, 10,
			// 30 and 17) set a DefaultValue in this method.
			Prop.DefaultValue = true;
			List<Attribute> visibleAttributes = new List<Attribute>();
			// The only attribute added in this method, built by CustomAttributeFactory from an
			// assembly-qualified type name string. Every other definition gets an empty attribute
			// array.
			visibleAttributes.Add(CustomAttributeFactory.Create(@"Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			Prop.AddFlag("WebLayoutProperty", @"Override");
			Prop.AddFlag("DisplayName", @"Visible");
			Prop.AddFlag("UserControls_ari_DisplayName", @"Visible");
			Prop.Resolvers.SetResolvers("FORMTBL", "visible", m_parentResolver, m_factory, false);
			Prop.Attributes = visibleAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("FontSize", "System.Int32");
			Prop.DisplayName = "FontSize";
			Prop.Description = "FontSize";
			Prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Appearance";
			List<Attribute> FontSizeAttributes = new List<Attribute>();
			Prop.Resolvers.SetResolvers("FORMTBL", "FontSize", m_parentResolver, m_factory, false);
			Prop.Attributes = FontSizeAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("FontName", "System.String");
			Prop.DisplayName = "FontName";
			Prop.Description = "FontName";
			Prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Appearance";
			List<Attribute> FontNameAttributes = new List<Attribute>();
			Prop.Resolvers.SetResolvers("FORMTBL", "FontName", m_parentResolver, m_factory, false);
			Prop.Attributes = FontNameAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("FontBold", "System.Boolean");
			Prop.DisplayName = "FontBold";
			Prop.Description = "FontBold";
			Prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Appearance";
			List<Attribute> FontBoldAttributes = new List<Attribute>();
			Prop.Resolvers.SetResolvers("FORMTBL", "FontBold", m_parentResolver, m_factory, false);
			Prop.Attributes = FontBoldAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("FontItalic", "System.Boolean");
			Prop.DisplayName = "FontItalic";
			Prop.Description = "FontItalic";
			Prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Appearance";
			List<Attribute> FontItalicAttributes = new List<Attribute>();
			Prop.Resolvers.SetResolvers("FORMTBL", "FontItalic", m_parentResolver, m_factory, false);
			Prop.Attributes = FontItalicAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("FontUnderline", "System.Boolean");
			Prop.DisplayName = "FontUnderline";
			Prop.Description = "FontUnderline";
			Prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Appearance";
			List<Attribute> FontUnderlineAttributes = new List<Attribute>();
			Prop.Resolvers.SetResolvers("FORMTBL", "FontUnderline", m_parentResolver, m_factory, false);
			Prop.Attributes = FontUnderlineAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("FontStrikethru", "System.Boolean");
			Prop.DisplayName = "FontStrikethru";
			Prop.Description = "FontStrikethru";
			Prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Appearance";
			List<Attribute> FontStrikethruAttributes = new List<Attribute>();
			Prop.Resolvers.SetResolvers("FORMTBL", "FontStrikethru", m_parentResolver, m_factory, false);
			Prop.Attributes = FontStrikethruAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("Left", "System.Int32");
			Prop.DisplayName = "Left";
			Prop.Description = "Left";
			Prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Layout\Position";
			Prop.DefaultValue = 10;
			List<Attribute> LeftAttributes = new List<Attribute>();
			Prop.AddFlag("NoSpecify", @"");
			Prop.Resolvers.SetResolvers("FORMTBL", "Left", m_parentResolver, m_factory, false);
			Prop.Attributes = LeftAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("Top", "System.Int32");
			Prop.DisplayName = "Top";
			Prop.Description = "Top";
			Prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Layout\Position";
			Prop.DefaultValue = 10;
			List<Attribute> TopAttributes = new List<Attribute>();
			Prop.AddFlag("NoSpecify", @"");
			Prop.Resolvers.SetResolvers("FORMTBL", "Top", m_parentResolver, m_factory, false);
			Prop.Attributes = TopAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("Width", "System.Int32");
			Prop.DisplayName = "Width";
			Prop.Description = "Width";
			Prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Layout\Position";
			Prop.DefaultValue = 30;
			List<Attribute> WidthAttributes = new List<Attribute>();
			Prop.AddFlag("NoSpecify", @"");
			Prop.AddFlag("OnlyDefault", @"IfReadonly");
			Prop.Resolvers.SetResolvers("FORMTBL", "Width", m_parentResolver, m_factory, false);
			Prop.Attributes = WidthAttributes.ToArray();
			properties.Add(Prop);
			Prop = new PropDefinition("Height", "System.Int32");
			Prop.DisplayName = "Height";
			Prop.Description = "Height";
			Prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Prop.Category = @"\Group\Layout\Position";
			Prop.DefaultValue = 17;
			List<Attribute> HeightAttributes = new List<Attribute>();
			Prop.AddFlag("NoSpecify", @"");
			Prop.AddFlag("OnlyDefault", @"IfReadonly");
			Prop.Resolvers.SetResolvers("FORMTBL", "Height", m_parentResolver, m_factory, false);
			Prop.Attributes = HeightAttributes.ToArray();
			properties.Add(Prop);
		}
	}

	/// <summary>
	/// Base for every FORMTEXT resolver shown here. It adds one resource manager to ResolverBase,
	/// from which the subclasses inherit the TypedCompare, TypedCompareFromContext, GetValue and
	/// GetName helpers they call.
	/// </summary>
	class FORMTEXTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static in a non-generic base, so a single field is shared by all derived resolver
		/// classes rather than one per class.
		/// </summary>
		static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			// Created on the first call and reused after that. GetType() returns the runtime
			// subclass, so the resources named "CaldaTro.Resolvers.Resources" are looked up in the
			// assembly of whichever resolver calls this first.
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}
	}
	/// <summary>
	/// Supplies 50 as the default and is hidden in every case. Both answers ignore the property
	/// bag, and GetDependencies declares none.
	/// </summary>
	sealed class FORMTEXTHelpKeywordResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 50;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Hides FormType in every case and supplies no default. Several resolvers below read FormType
	/// through TypedCompare and list it as a dependency.
	/// </summary>
	sealed class FORMTEXTFormTypeResolver : FORMTEXTResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	sealed class FORMTEXTNameResolver : FORMTEXTResourceResolverBase, IApplyResolver
	{
		/// <summary>
		/// Applicable only when UserMode matches 1. The Tag, Enabled and font-size/name/bold
		/// resolvers test for 0 instead, so they apply in the opposite UserMode case from this one.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	sealed class FORMTEXTTagResolver : FORMTEXTResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	sealed class FORMTEXTTextResolver : FORMTEXTResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Declares CaptionExpression as its only dependency, while IsVisible returns false without
		/// reading the bag.
		/// </summary>
		static string[] m_dependencies = new string[]{"CaptionExpression"};
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed class FORMTEXTCaptionExpressionResolver : FORMTEXTResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the literal string "Text", the same string several resolvers compare
			// FormType against.
			value = "Text";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Same behaviour as FORMTEXTFromStyleResolver below: default false, hidden in every case, no
	/// dependencies.
	/// </summary>
	sealed class FORMTEXTFromDefaultResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	sealed class FORMTEXTFromStyleResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	sealed class FORMTEXTEnabledResolver : FORMTEXTResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	sealed class FORMTEXTvisibleResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// && binds tighter than ||, so this is true when UserMode matches 0, or when
			// idIsSDControl matches true and UserMode matches 1. For example, idIsSDControl true
			// with UserMode 1 gives true, and idIsSDControl false with UserMode 1 gives false.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || TypedCompareFromContext(propertyBag, "idIsSDControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	sealed class FORMTEXTWrapResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		/// <summary>
		/// Lists FormType because IsApplicable compares it. UserMode, which many resolvers read
		/// through TypedCompareFromContext, appears in no dependency array in this file.
		/// </summary>
		static string[] m_dependencies = new string[]{"FormType"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable for any FormType other than "Text". BackColor, ForeColor and BorderWidth
			// use the same test, and the BackColorText and ForeColorText resolvers use the
			// opposite one.
			if (TypedCompare(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed class FORMTEXTBackstyleResolver : FORMTEXTResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = new string[]{"FormType"};
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both conditions must hold: UserMode matches 0 and FormType is not "Text". If either
			// fails, the method returns false.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 && TypedCompare(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Offers three alignment entries. The default "left" is the stored value of the first entry,
	/// and GetValueFromName and GetNameFromValue convert between the lowercase values and the
	/// capitalised names through the inherited helpers.
	/// </summary>
	sealed class FORMTEXTHorizontalAlignmentResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("left", "Left"),
			new ValuesItem("center", "Center"),
			new ValuesItem("right", "Right")};
		/// <summary>
		/// Declares AttID as its dependency, while IsVisible reads AttType and ControlType through
		/// the context comparison.
		/// </summary>
		static string[] m_dependencies = new string[]{"AttID"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "left";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AttType", 45) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "ControlType", 3) == 0)
				return false;
			return true;
		}
		/// <summary>
		/// Returns the same static array on every call, whatever the property bag holds.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Paired with FORMTEXTBackColorTextResolver. This one is applicable when FormType is not
	/// "Text" and the other only when it is, so for a given FormType exactly one of the two
	/// applies. ForeColor and ForeColorText split the same way.
	/// </summary>
	sealed class FORMTEXTBackColorResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		static string[] m_dependencies = new string[]{"AttID", "FormType"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// ColorConverter parses the invariant name into the Color value Transparent, with a
			// new converter created on each call. The result is a Color, whereas the two ...Text
			// resolvers return plain color-name strings.
			value = new ColorConverter().ConvertFromInvariantString("Transparent");
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// All four hiding checks return false, so their order does not change the result. For
			// example, AttType 14 stops at the first test, while IsAbstractLayoutControl true with
			// UserMode 0 passes the second test and goes on to the AttType 93 and 92 tests.
			if (TypedCompareFromContext(propertyBag, "AttType", 7) == 0 || TypedCompareFromContext(propertyBag, "AttType", 14) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "AttType", 93) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "AttType", 92) == 0)
				return false;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed class FORMTEXTBackColorTextResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		static string[] m_dependencies = new string[]{"FormType"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the string "Black", not a Color object like
			// FORMTEXTBackColorResolver's default.
			value = "Black";
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "FormType", "Text") == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed class FORMTEXTForeColorResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		static string[] m_dependencies = new string[]{"AttID", "FormType"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// WindowText is a system color name, so the converter yields the matching system Color
			// rather than a fixed RGB value.
			value = new ColorConverter().ConvertFromInvariantString("WindowText");
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AttType", 7) == 0 || TypedCompareFromContext(propertyBag, "AttType", 14) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "AttType", 93) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "AttType", 92) == 0)
				return false;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed class FORMTEXTForeColorTextResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		static string[] m_dependencies = new string[]{"FormType"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A string default, applicable under the same FormType "Text" test as
			// FORMTEXTBackColorTextResolver.
			value = "Lime";
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "FormType", "Text") == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed class FORMTEXTBorderStyleResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Stored values are the ints 0 to 2, each with a display name. The default 0 is the "None"
		/// entry, and FORMTEXTBorderWidthResolver tests BorderStyle against 1, the "Single" entry.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem(0, "None"),
			new ValuesItem(1, "Single"),
			new ValuesItem(2, "3D")};
		static string[] m_dependencies = new string[]{"FormType"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden when FormType is "Text", while IsApplicable looks only at UserMode, so
			// visibility and applicability are decided from different inputs.
			if (TypedCompare(propertyBag, "FormType", "Text") == 0)
				return false;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed class FORMTEXTBorderWidthResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		static string[] m_dependencies = new string[]{"BorderStyle", "FormType"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visible only when BorderStyle matches 1, the "Single" entry. For 0 ("None") or 2
			// ("3D") it is hidden, which is why BorderStyle is listed as a dependency.
			if (TypedCompare(propertyBag, "BorderStyle", 1) != 0)
				return false;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed class FORMTEXTFontResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		static string[] m_dependencies = new string[]{"FormType"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// For FormType "Text" it returns true with "Courier New,10". Any other FormType falls
			// through, and because an out parameter must be assigned on every path, the second
			// font string is stored even though the method returns false.
			if (TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				value = "Courier New,10";
				return true;
			}
			value = "Microsoft Sans Serif,8,style=Bold";
			return false;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Requires UserMode to match 1 and FormType to differ from "Text". If either check
			// fails, the method returns false.
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 && TypedCompare(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed class FORMTEXTFontSizeResolver : FORMTEXTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Hidden only when ControlType matches 11. FORMTEXTFontNameResolver and
		/// FORMTEXTFontBoldResolver use the same test.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "ControlType", 11) == 0)
				return false;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable when UserMode matches 0, the opposite case from the UserMode 1 test in
			// FORMTEXTFontResolver.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Same logic as FORMTEXTFontSizeResolver: hidden for ControlType 11, applicable for UserMode
	/// 0, no dependencies.
	/// </summary>
	sealed class FORMTEXTFontNameResolver : FORMTEXTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "ControlType", 11) == 0)
				return false;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Same logic as FORMTEXTFontSizeResolver and FORMTEXTFontNameResolver. FontBold is also one of
	/// the property names the loader defines.
	/// </summary>
	sealed class FORMTEXTFontBoldResolver : FORMTEXTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "ControlType", 11) == 0)
				return false;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
