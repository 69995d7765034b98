/*
 * Builds the design-time property model for a tab control and supplies the per-property rules for
 * its tab pages. FORMTABCTRLDefinitionLoader.Accept first attaches a context resolver to the
 * collection. It then appends one PropDefinition per property, each with its type, converter,
 * category, optional default and flags, and its resolvers bound through a shared static factory.
 * For tab pages, FORMTABPAGEPropertyResolverFactory maps property names to small resolver classes.
 * These decide whether a property is visible, whether it applies, and what its default is, mostly
 * by comparing context values such as UserMode, AttType or ControlType. Every page resolver shares
 * one lazily created ResourceManager through FORMTABPAGEResourceResolverBase.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Types;
using CaldaTro.Common.Exceptions;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using CaldaTro.Common.Objects.Properties;
using Jalnora.Architecture.Common.Descriptors;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Stateless apart from two static fields, so every instance feeds the same factory and parent
	/// resolver into each definition it builds.
	/// </summary>
	public sealed class FORMTABCTRLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Appends definitions in a fixed order, so callers that list them in insertion order see
		/// HelpKeyword first and Height last. Calling it twice on one collection adds every name a
		/// second time.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is set before any property is added, so the collection has its
			// context source before the first definition arrives.
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition property;
			List<Attribute> attributes = new List<Attribute>();


			// The first argument is the internal name that resolvers are keyed by; the second is
			// the CLR type name given as a string.
			property = new PropDefinition("HelpKeyword", "System.Int32");
			property.DisplayName = "HelpKeyword";
			property.Description = "HelpKeyword";
			// The converter is given as an assembly-qualified type name, so only the string is
			// stored here; the standard Int32Converter is named, not instantiated.
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Category values are backslash-separated paths, escaped in C#; this property sits
			// directly under Tab.
			property.Category = "\\Tab";
			
			attributes = new List<Attribute>();
			// Resolvers are bound by control type and property name through the static factory,
			// with the null parent resolver and false as the last argument. The property name
			// passed here must match the definition name exactly.
			property.Resolvers.SetResolvers("FORMTABCTRL", "HelpKeyword", m_parentResolver, m_factory, false);
			// Each definition gets its own fresh list, so attributes added for one property never
			// leak into the next.
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FormType", "System.String");
			property.DisplayName = "FormType";
			property.Description = "FormType";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType is assigned the string "false", not a Boolean, because the
			// property is string-typed.
			property.ShouldSerializeType = "false";
			property.Category = "\\Tab";
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "FormType", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("Name", "System.String");
			property.DisplayName = "Name";
			property.Description = "Name";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab";
			
			attributes = new List<Attribute>();
			// Name is the only property that carries formatting flags. The "ctlname({0})" value
			// holds a {0} placeholder, so a consumer that formats it with a control name yields
			// text such as ctlname(Tab1).
			property.AddFlag("SpecificationLit_iNameFormat", "ctlname({0})");
			property.AddFlag("SpecificationFormat", "normalizeControlName");
			property.AddFlag("NoSpecify", "");
			// Name, Width and Height each carry OnlyDefault with the value IfReadonly; the other
			// properties do not.
			property.AddFlag("OnlyDefault", "IfReadonly");
			property.Resolvers.SetResolvers("FORMTABCTRL", "Name", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("HideTabs", "System.Boolean");
			property.DisplayName = "HideTabs";
			property.Description = "HideTabs";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab";
			// HideTabs, FromDefault and FromStyle default to false, and visible defaults to true.
			// Properties without a DefaultValue line, such as Name or FontSize, get no default
			// here.
			property.DefaultValue = false;
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "HideTabs", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("Tag", "System.String");
			property.DisplayName = "Tag";
			property.Description = "Tag";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab";
			
			attributes = new List<Attribute>();
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMTABCTRL", "Tag", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The internal name differs from the display name: resolvers and SetResolvers use
			// IdTabActivePage, while the user sees ActivePage. IdPageCount and PageCount below
			// follow the same split.
			property = new PropDefinition("IdTabActivePage", "System.Int32");
			property.DisplayName = "ActivePage";
			property.Description = "ActivePage";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab";
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "IdTabActivePage", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("IdPageCount", "System.Int32");
			property.DisplayName = "PageCount";
			property.Description = "PageCount";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab";
			
			attributes = new List<Attribute>();
			// WebLayoutProperty has an empty value here, but visible below sets it to Override, so
			// consumers can tell the two cases apart.
			property.AddFlag("WebLayoutProperty", "");
			property.Resolvers.SetResolvers("FORMTABCTRL", "IdPageCount", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FromDefault", "System.Boolean");
			property.DisplayName = "FromDefault";
			property.Description = "FromDefault";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab";
			property.DefaultValue = false;
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "FromDefault", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FromStyle", "System.Boolean");
			property.DisplayName = "FromStyle";
			property.Description = "FromStyle";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab";
			property.DefaultValue = false;
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "FromStyle", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("Enabled", "System.Boolean");
			property.DisplayName = "Enabled";
			property.Description = "Enabled";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Enabled and visible sit one level deeper, under Tab then Behavior; the font
			// properties use Tab then Appearance, and position and size use Tab, Layout, Position.
			property.Category = "\\Tab\\Behavior";
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "Enabled", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// The definition name is lowercase "visible". The flags below supply "Visible" as an
			// alternative display name, while lookups by name must still use the lowercase key.
			property = new PropDefinition("visible", "System.Boolean");
			property.DisplayName = "visible";
			property.Description = "visible";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Behavior";
			property.DefaultValue = true;
			
			attributes = new List<Attribute>();
			// Alone among these properties, visible gets a real attribute. It is built from an
			// assembly-qualified type name by CustomAttributeFactory, not constructed directly.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			property.AddFlag("WebLayoutProperty", "Override");
			property.AddFlag("DisplayName", "Visible");
			property.AddFlag("UserControls_ari_DisplayName", "Visible");
			property.Resolvers.SetResolvers("FORMTABCTRL", "visible", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FontSize", "System.Int32");
			property.DisplayName = "FontSize";
			property.Description = "FontSize";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Appearance";
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "FontSize", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FontName", "System.String");
			property.DisplayName = "FontName";
			property.Description = "FontName";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Appearance";
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "FontName", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FontBold", "System.Boolean");
			property.DisplayName = "FontBold";
			property.Description = "FontBold";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Appearance";
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "FontBold", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FontItalic", "System.Boolean");
			property.DisplayName = "FontItalic";
			property.Description = "FontItalic";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Appearance";
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "FontItalic", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FontUnderline", "System.Boolean");
			property.DisplayName = "FontUnderline";
			property.Description = "FontUnderline";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Appearance";
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "FontUnderline", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("FontStrikethru", "System.Boolean");
			property.DisplayName = "FontStrikethru";
			property.Description = "FontStrikethru";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Appearance";
			
			attributes = new List<Attribute>();
			property.Resolvers.SetResolvers("FORMTABCTRL", "FontStrikethru", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			// Left, Top, Width and Height all carry NoSpecify. Their defaults of 10, 10, 30 and 17
			// give a new control a starting box at (10,10) that is 30 wide and 17 high.
			property = new PropDefinition("Left", "System.Int32");
			property.DisplayName = "Left";
			property.Description = "Left";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Layout\\Position";
			property.DefaultValue = 10;
			
			attributes = new List<Attribute>();
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMTABCTRL", "Left", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("Top", "System.Int32");
			property.DisplayName = "Top";
			property.Description = "Top";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Layout\\Position";
			property.DefaultValue = 10;
			
			attributes = new List<Attribute>();
			property.AddFlag("NoSpecify", "");
			property.Resolvers.SetResolvers("FORMTABCTRL", "Top", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("Width", "System.Int32");
			property.DisplayName = "Width";
			property.Description = "Width";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Layout\\Position";
			property.DefaultValue = 30;
			
			attributes = new List<Attribute>();
			property.AddFlag("NoSpecify", "");
			property.AddFlag("OnlyDefault", "IfReadonly");
			property.Resolvers.SetResolvers("FORMTABCTRL", "Width", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
			
			property = new PropDefinition("Height", "System.Int32");
			property.DisplayName = "Height";
			property.Description = "Height";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = "\\Tab\\Layout\\Position";
			property.DefaultValue = 17;
			
			attributes = new List<Attribute>();
			property.AddFlag("NoSpecify", "");
			property.AddFlag("OnlyDefault", "IfReadonly");
			property.Resolvers.SetResolvers("FORMTABCTRL", "Height", m_parentResolver, m_factory, false);
			property.Attributes = attributes.ToArray();
			properties.Add(property);
		}
		
		/// <summary>
		/// A single static factory instance serves every loader and every definition, so any state
		/// it holds is shared across all of them.
		/// </summary>
		private static IResolverFactory m_factory = new FORMTABCTRLPropertyResolverFactory();
		/// <summary>
		/// Stays null and is passed unchanged into every SetResolvers call.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	}

	/// <summary>
	/// Base for the tab-page resolvers. It adds resource access on top of ResolverBase, which
	/// supplies the TypedCompare helpers the subclasses call.
	/// </summary>
	internal class FORMTABPAGEResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one ResourceManager is shared by every subclass, created by whichever
		/// subclass calls GetResourceManager first.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager = null;
		public System.Resources.ResourceManager GetResourceManager()
		{
			// Created only on the first call; later calls return the cached instance. The resource
			// base name is fixed, and the assembly comes from the runtime type, which is the
			// assembly declaring these sealed subclasses.
			if (m_ResourceManager == null) m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}
	}

	/// <summary>
	/// Hides HelpKeyword in every context, since IsVisible ignores the property bag and always
	/// returns false.
	/// </summary>
	internal sealed class FORMTABPAGEHelpKeywordResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members
		/// <summary>
		/// Returns null rather than an empty array, so no dependency names are reported for this
		/// property.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Like the HelpKeyword resolver, it hides FormType regardless of the bag's contents.
	/// </summary>
	internal sealed class FORMTABPAGEFormTypeResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Only applicability is decided here. Name validation is registered separately in the factory
	/// through ControlNameValidResolver.
	/// </summary>
	internal sealed class FORMTABPAGENameResolver : FORMTABPAGEResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A zero result from TypedCompareFromContext is taken as equality, so Name applies
			// only when the context's UserMode equals Design.
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Design) == 0)
				return true;

			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Caption is always hidden. Its default is supplied separately by the
	/// BtnCaptionDefaultResolver registered in the factory.
	/// </summary>
	internal sealed class FORMTABPAGECaptionResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members
		/// <summary>
		/// Names the two properties whose values this resolver's result depends on. The array is
		/// static and returned as is, so the same instance is handed to every caller.
		/// </summary>
		private static string[] m_dependencies = new string[] { "CaptionExpression", "Event" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class FORMTABPAGECaptionExpressionResolver : FORMTABPAGEResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Returning true signals that a default was produced; the default caption expression is
		/// the literal text Tab.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Tab";
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Tag applies only when UserMode is Dynamic. Enabled, visible and the font resolvers also
	/// accept that mode.
	/// </summary>
	internal sealed class FORMTABPAGETagResolver : FORMTABPAGEResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Dynamic) == 0)
				return true;

			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Both hides FromDefault and defaults it to false, matching the DefaultValue the control
	/// loader sets for its own FromDefault.
	/// </summary>
	internal sealed class FORMTABPAGEFromDefaultResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Same pattern as FromDefault: hidden, with a default of false.
	/// </summary>
	internal sealed class FORMTABPAGEFromStyleResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class FORMTABPAGEEnabledResolver : FORMTABPAGEResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Dynamic) == 0)
				return true;

			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	
	/// <summary>
	/// The only page resolver that combines a default of true with an applicability rule built from
	/// two alternative conditions.
	/// </summary>
	internal sealed class FORMTABPAGEvisibleResolver : FORMTABPAGEResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// Applies in either of two cases. Example: UserMode Dynamic gives true on the first test.
		/// UserMode Design gives true only if idIsSDControl is also true. Design with idIsSDControl
		/// false gives false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Dynamic) == 0 ||
				(TypedCompareFromContext(propertyBag, "idIsSDControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Design) == 0))
			return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// The only page resolver that implements all three resolver roles. Its visibility depends on
	/// the attribute type, and its applicability depends on the form type.
	/// </summary>
	internal sealed class FORMTABPAGEBackColorResolver : FORMTABPAGEResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Parses the invariant name "Control" through ColorConverter, so the default is the
			// system Control color rather than a fixed RGB value.
			value = (Color)new ColorConverter().ConvertFromInvariantString("Control");
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Checks run in order and any match returns false at once. Date-time and Boolean
			// attributes hide the back color first, then an abstract layout control in Design
			// mode, then either long-text type. Anything else leaves it visible.
			if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.DATE_TIME) == 0 ||
				TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.BOOLEAN) == 0)
				return false;

			// Both conditions must hold: an abstract layout control in Dynamic mode keeps
			// BackColor visible.
			if (TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Design) == 0)
				return false;

			if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.LONGVARCHAR) == 0)
				return false;

			if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.LONGVARCHAR_FILE) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Reads FormType from the bag itself, not from context. Any value that does not
			// compare equal to "Text" makes BackColor applicable, and "Text" alone excludes it.
			if (TypedCompare(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}

		#endregion

		#region IResolver Members
		/// <summary>
		/// Lists AttID and FormType as the properties this resolver's results depend on.
		/// </summary>
		private static string[] m_dependencies = new string[] { "AttID", "FormType" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	/// <summary>
	/// The six font resolvers share identical logic. Each hides its property for the generic
	/// blob-image control type and applies only when UserMode is Dynamic.
	/// </summary>
	internal sealed class FORMTABPAGEFontSizeResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Only this one control type hides the font settings; every other ControlType value
			// leaves them visible.
			if (TypedCompareFromContext(propertyBag, "ControlType", (int)GxUIControlType.GxUIBlobImageGeneric) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Dynamic) == 0)
				return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Same rules as FontSize: hidden for the generic blob-image control, applicable only in
	/// Dynamic mode.
	/// </summary>
	internal sealed class FORMTABPAGEFontNameResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "ControlType", (int)GxUIControlType.GxUIBlobImageGeneric) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Dynamic) == 0)
				return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Same visibility and applicability rules as the other font resolvers.
	/// </summary>
	internal sealed class FORMTABPAGEFontBoldResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "ControlType", (int)GxUIControlType.GxUIBlobImageGeneric) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Dynamic) == 0)
				return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Same visibility and applicability rules as the other font resolvers.
	/// </summary>
	internal sealed class FORMTABPAGEFontItalicResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "ControlType", (int)GxUIControlType.GxUIBlobImageGeneric) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Dynamic) == 0)
				return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Same visibility and applicability rules as the other font resolvers.
	/// </summary>
	internal sealed class FORMTABPAGEFontUnderlineResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "ControlType", (int)GxUIControlType.GxUIBlobImageGeneric) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Dynamic) == 0)
				return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Same visibility and applicability rules as the other font resolvers.
	/// </summary>
	internal sealed class FORMTABPAGEFontStrikethruResolver : FORMTABPAGEResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "ControlType", (int)GxUIControlType.GxUIBlobImageGeneric) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeType.Dynamic) == 0)
				return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	
	/// <summary>
	/// Fills the inherited lookup tables by property name when constructed; each key must match a
	/// property name exactly, including the lowercase "visible".
	/// </summary>
	public sealed class FORMTABPAGEPropertyResolverFactory : ResolverFactoryBase
	{
		public FORMTABPAGEPropertyResolverFactory()
		{

			// Basic resolvers carry the visibility, applicability and default rules defined above.
			// Validation, custom defaults and after-set handlers go into separate tables keyed by
			// the same names.
			m_BasicResolvers.Add("HelpKeyword", new FORMTABPAGEHelpKeywordResolver());
			m_BasicResolvers.Add("FormType", new FORMTABPAGEFormTypeResolver());
			m_BasicResolvers.Add("Name", new FORMTABPAGENameResolver());
			// Name thus has two entries: a basic resolver for applicability and a separate
			// validity resolver.
			m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
			// Caption gets both a custom default resolver and a basic resolver that hides it, so
			// the two roles stay separate.
			m_CustomDefaultResolver.Add("Caption", new BtnCaptionDefaultResolver());
			m_BasicResolvers.Add("Caption", new FORMTABPAGECaptionResolver());
			m_BasicResolvers.Add("CaptionExpression", new FORMTABPAGECaptionExpressionResolver());
			// Work that must run after CaptionExpression is assigned is attached here, separately
			// from the resolver that supplies its "Tab" default.
			m_AfterSetHandlersResolver.Add("CaptionExpression", new CaptionExpressionAfterSetValueHandler());
			m_BasicResolvers.Add("Tag", new FORMTABPAGETagResolver());
			m_BasicResolvers.Add("FromDefault", new FORMTABPAGEFromDefaultResolver());
			m_BasicResolvers.Add("FromStyle", new FORMTABPAGEFromStyleResolver());
			m_BasicResolvers.Add("Enabled", new FORMTABPAGEEnabledResolver());
			m_BasicResolvers.Add("visible", new FORMTABPAGEvisibleResolver());
			m_BasicResolvers.Add("BackColor", new FORMTABPAGEBackColorResolver());
			m_BasicResolvers.Add("FontSize", new FORMTABPAGEFontSizeResolver());
			m_BasicResolvers.Add("FontName", new FORMTABPAGEFontNameResolver());
			m_BasicResolvers.Add("FontBold", new FORMTABPAGEFontBoldResolver());
			m_BasicResolvers.Add("FontItalic", new FORMTABPAGEFontItalicResolver());
			m_BasicResolvers.Add("FontUnderline", new FORMTABPAGEFontUnderlineResolver());
			m_BasicResolvers.Add("FontStrikethru", new FORMTABPAGEFontStrikethruResolver());
			// The nested context resolver is stored last and exposes the list of context keys
			// below.
			m_ContextResolver = new FORMWNDContextResolver();
		}

		/// <summary>
		/// Declares which context values the page resolvers may read. Keys checked through
		/// TypedCompareFromContext above, such as UserMode, AttType, ControlType,
		/// IsAbstractLayoutControl and idIsSDControl, all appear in its list.
		/// </summary>
		class FORMWNDContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Each instance gets its own array, but GetDependencies returns that same array on
			/// every call rather than a copy.
			/// </summary>
			private string[] m_Dependencies = new string[] {"UserMode", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection", "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA",
				"GxObjClass", "IsAbstractLayoutControl", "idIsSDControl", "AttType", "BorderStyle", "ControlType", "AutoResize", "IsUserControlWithDynamicValues",
				"DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
