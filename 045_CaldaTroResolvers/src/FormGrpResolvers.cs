/*
 * Declares the properties of a form group element and the rules that resolve each one. Accept
 * builds one PropDefinition per property, giving each its type, converter, category, flags and
 * attributes, and adds them in a fixed order. Each definition is bound through SetResolvers to a
 * single shared FORMGRPPropertyResolverFactory. That factory maps the same property-name strings
 * to resolver objects. The resolvers read context values through TypedCompareFromContext to decide
 * whether a property applies, is visible or is read-only, and what its default is. The nested
 * context resolver lists every context key those checks read.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Keeps FormType hidden in every case: IsVisible ignores the property bag and returns false,
	/// and GetDependencies returns null instead of a list of property names.
	/// </summary>
	sealed internal class FORMGRPFormTypeResolver : FORMGRPResourceResolverBase, IVisibleResolver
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
	/// <summary>
	/// Name applies only in the opposite UserMode from Tag, Enabled and the font properties: it
	/// needs 1 where they need 0.
	/// </summary>
	sealed internal class FORMGRPNameResolver : FORMGRPResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Only a comparison result of 0 counts as a match, so any UserMode other than 1 leaves
			// Name not applicable.
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
	/// <summary>
	/// Tag applies only when UserMode compares equal to 0.
	/// </summary>
	sealed internal class FORMGRPTagResolver : FORMGRPResourceResolverBase, IApplyResolver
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
	/// <summary>
	/// Uses the same UserMode 0 rule as Tag, so Enabled and Tag always switch together.
	/// </summary>
	sealed internal class FORMGRPEnabledResolver : FORMGRPResourceResolverBase, IApplyResolver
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
	/// <summary>
	/// Supplies a default for visible and widens the UserMode rule to cover one extra case.
	/// </summary>
	sealed internal class FORMGRPvisibleResolver : FORMGRPResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The boxed bool true agrees with the DefaultValue = true that Accept sets on the same
			// property.
			value = true;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies when UserMode is 0, or when idIsSDControl is true and UserMode is 1. For
			// example, UserMode 1 with idIsSDControl true applies, but UserMode 1 with
			// idIsSDControl false does not.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || (TypedCompareFromContext(propertyBag, "idIsSDControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Each of the six font resolvers carries the same two checks: it is hidden when ControlType is
	/// 11 and applies only when UserMode is 0. A change to one should be repeated in the other
	/// five.
	/// </summary>
	sealed internal class FORMGRPFontSizeResolver : FORMGRPResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any ControlType other than 11, and any failed comparison, leaves the property
			// visible.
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
	sealed internal class FORMGRPFontNameResolver : FORMGRPResourceResolverBase, IVisibleResolver, IApplyResolver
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
	sealed internal class FORMGRPFontBoldResolver : FORMGRPResourceResolverBase, IVisibleResolver, IApplyResolver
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
	sealed internal class FORMGRPFontItalicResolver : FORMGRPResourceResolverBase, IVisibleResolver, IApplyResolver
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
	sealed internal class FORMGRPFontUnderlineResolver : FORMGRPResourceResolverBase, IVisibleResolver, IApplyResolver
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
	sealed internal class FORMGRPFontStrikethruResolver : FORMGRPResourceResolverBase, IVisibleResolver, IApplyResolver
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
	/// Left and Top both default to 10, the same value Accept puts in their DefaultValue.
	/// </summary>
	sealed internal class FORMGRPLeftResolver : FORMGRPResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The int is boxed into the object out parameter, so the caller receives a
			// System.Int32, matching the type named in the Left definition.
			value = 10;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
	sealed internal class FORMGRPTopResolver : FORMGRPResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
	/// <summary>
	/// Width defaults to 200 and becomes read-only whenever AutoResize is true.
	/// </summary>
	sealed internal class FORMGRPWidthResolver : FORMGRPResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
		/// <summary>
		/// Static and returned by reference from GetDependencies, so every instance and every
		/// caller shares this one array. Writing into it would change the dependencies reported for
		/// all Width resolvers.
		/// </summary>
		private static string[] m_dependencies = new string[] { "Font", "BorderStyle", "BorderWidth", "AutoResize", "AttID" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 200;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Only AutoResize equal to true locks Width; false or a non-matching value keeps it
			// editable.
			if (TypedCompareFromContext(propertyBag, "AutoResize", true) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Height follows the same rules as Width, with a default of 100 in place of 200.
	/// </summary>
	sealed internal class FORMGRPHeightResolver : FORMGRPResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
		private static string[] m_dependencies = new string[] { "Font", "BorderStyle", "BorderWidth", "AutoResize", "AttID" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 100;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AutoResize", true) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	

	/// <summary>
	/// Maps property names to their resolvers. The keys are the exact strings Accept passes to
	/// SetResolvers, so renaming a property means changing both places.
	/// </summary>
	public sealed class FORMGRPPropertyResolverFactory : ResolverFactoryBase
	{
		public FORMGRPPropertyResolverFactory()
		{
			// HelpKeyword is registered here but has no resolver class in this file.
			m_BasicResolvers.Add("HelpKeyword", new FORMGRPHelpKeywordResolver());
			m_BasicResolvers.Add("FormType", new FORMGRPFormTypeResolver());
			m_BasicResolvers.Add("Name", new FORMGRPNameResolver());
			// Name gets a second resolver, ControlNameValidResolver, kept in the separate
			// m_CustomValidResolver collection alongside its basic resolver.
			m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
			m_BasicResolvers.Add("Tag", new FORMGRPTagResolver());
			m_BasicResolvers.Add("Enabled", new FORMGRPEnabledResolver());
			// The key is lowercase "visible", matching the PropDefinition name in Accept, not
			// "Visible".
			m_BasicResolvers.Add("visible", new FORMGRPvisibleResolver());
			m_BasicResolvers.Add("FontSize", new FORMGRPFontSizeResolver());
			m_BasicResolvers.Add("FontName", new FORMGRPFontNameResolver());
			m_BasicResolvers.Add("FontBold", new FORMGRPFontBoldResolver());
			m_BasicResolvers.Add("FontItalic", new FORMGRPFontItalicResolver());
			m_BasicResolvers.Add("FontUnderline", new FORMGRPFontUnderlineResolver());
			m_BasicResolvers.Add("FontStrikethru", new FORMGRPFontStrikethruResolver());
			m_BasicResolvers.Add("Left", new FORMGRPLeftResolver());
			m_BasicResolvers.Add("Top", new FORMGRPTopResolver());
			m_BasicResolvers.Add("Width", new FORMGRPWidthResolver());
			m_BasicResolvers.Add("Height", new FORMGRPHeightResolver());
			// One context resolver serves every property the factory covers; Accept installs it on
			// the whole collection.
			m_ContextResolver = new FORMWNDContextResolver();
		}

		
		/// <summary>
		/// Reports which context keys the resolvers depend on.
		/// </summary>
		private class FORMWNDContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Includes every key the resolvers in this file read through TypedCompareFromContext:
			/// UserMode, idIsSDControl, ControlType and AutoResize. A new context check should add
			/// its key here.
			/// </summary>
			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection", "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA", "GxObjClass", "IsAbstractLayoutControl", "idIsSDControl", "AttType", "BorderStyle", "ControlType", "AutoResize" };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}

		}
	}
	 
	/// <summary>
	/// Fills a PropDefinitionCollection with the form group's properties.
	/// </summary>
	public sealed class FORMGRPDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once per process in the static initializer and shared by every loader instance
		/// and every definition it builds.
		/// </summary>
		private static IResolverFactory m_factory = new FORMGRPPropertyResolverFactory();
		/// <summary>
		/// Stays null, so every SetResolvers call receives a null parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			// Sets the collection's context resolver before any property is added, so the first
			// definition already has it.
			properties.ContextResolver = m_factory.GetContextResolver();
														// Each block below follows one pattern: construct
														// with a name and a CLR type name, set display name,
														// description, converter and category, add flags,
														// bind resolvers, copy attributes, then add to the
														// collection. Properties appear in the order they
														// are added.
														PropDefinition propHelpKeyword = new PropDefinition("HelpKeyword", "System.Int32");
							propHelpKeyword.DisplayName = "HelpKeyword";
							propHelpKeyword.Description = "HelpKeyword";
							propHelpKeyword.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propHelpKeyword.Category = @"\Group";
							List<Attribute> atrsHelpKeyword = new List<Attribute>();
							// The "FORMGRP" and "HelpKeyword" strings, together with m_factory,
							// connect this definition to the resolvers the factory registered
							// under the same name.
							propHelpKeyword.Resolvers.SetResolvers("FORMGRP", "HelpKeyword", m_parentResolver, m_factory, false);
							propHelpKeyword.Attributes = atrsHelpKeyword.ToArray();
				// The Add call for one property and the construction of the next share a line.
				// Keep that boundary in mind when moving or removing a block.
				properties.Add(propHelpKeyword);			PropDefinition propFormType = new PropDefinition("FormType", "System.String");
							propFormType.DisplayName = "FormType";
							propFormType.Description = "FormType";
							propFormType.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							// FormType is the only property here given ShouldSerializeType, set to
							// the string "false" and not to a bool.
							propFormType.ShouldSerializeType = "false";
							propFormType.Category = @"\Group";
							List<Attribute> atrsFormType = new List<Attribute>();
							propFormType.Resolvers.SetResolvers("FORMGRP", "FormType", m_parentResolver, m_factory, false);
							propFormType.Attributes = atrsFormType.ToArray();
				properties.Add(propFormType);			PropDefinition propName = new PropDefinition("Name", "System.String");
							propName.DisplayName = "Name";
							propName.Description = "Name";
							propName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propName.Category = @"\Group";
							List<Attribute> atrsName = new List<Attribute>();
							// The format string holds a {0} placeholder. Together with the three
							// flags below it, Name carries more flags than any other property in
							// this loader.
							propName.AddFlag("SpecificationLit_iNameFormat", "ctlname({0})");
							propName.AddFlag("SpecificationFormat", "normalizeControlName");
							propName.AddFlag("NoSpecify", "");
							propName.AddFlag("OnlyDefault", "IfReadonly");
							propName.Resolvers.SetResolvers("FORMGRP", "Name", m_parentResolver, m_factory, false);
							propName.Attributes = atrsName.ToArray();
				properties.Add(propName);			PropDefinition propTag = new PropDefinition("Tag", "System.String");
							propTag.DisplayName = "Tag";
							propTag.Description = "Tag";
							propTag.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propTag.Category = @"\Group";
							List<Attribute> atrsTag = new List<Attribute>();
							propTag.AddFlag("NoSpecify", "");
							propTag.Resolvers.SetResolvers("FORMGRP", "Tag", m_parentResolver, m_factory, false);
							propTag.Attributes = atrsTag.ToArray();
				properties.Add(propTag);			PropDefinition propEnabled = new PropDefinition("Enabled", "System.Boolean");
							propEnabled.DisplayName = "Enabled";
							propEnabled.Description = "Enabled";
							propEnabled.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propEnabled.Category = @"\Group\Behavior";
							List<Attribute> atrsEnabled = new List<Attribute>();
							propEnabled.Resolvers.SetResolvers("FORMGRP", "Enabled", m_parentResolver, m_factory, false);
							propEnabled.Attributes = atrsEnabled.ToArray();
				properties.Add(propEnabled);			PropDefinition propvisible = new PropDefinition("visible", "System.Boolean");
							propvisible.DisplayName = "visible";
							propvisible.Description = "visible";
							propvisible.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propvisible.Category = @"\Group\Behavior";
							// This default repeats the one FORMGRPvisibleResolver.GetDefaultValue
							// supplies, so the two should be changed together.
							propvisible.DefaultValue = true;
							List<Attribute> atrsvisible = new List<Attribute>();
							// visible is the only property whose attribute list is not empty. The
							// attribute is built from an assembly-qualified type name string by
							// CustomAttributeFactory.
							atrsvisible.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
							// These three flags appear only on visible. The "Visible" display-name
							// flags sit alongside the lowercase DisplayName set above.
							propvisible.AddFlag("WebLayoutProperty", "Override");
							propvisible.AddFlag("DisplayName", "Visible");
							propvisible.AddFlag("UserControls_ari_DisplayName", "Visible");
							propvisible.Resolvers.SetResolvers("FORMGRP", "visible", m_parentResolver, m_factory, false);
							// ToArray copies the list, so any attribute added to atrsvisible after
							// this line would not reach the definition.
							propvisible.Attributes = atrsvisible.ToArray();
				properties.Add(propvisible);			PropDefinition propFontSize = new PropDefinition("FontSize", "System.Int32");
							propFontSize.DisplayName = "FontSize";
							propFontSize.Description = "FontSize";
							propFontSize.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propFontSize.Category = @"\Group\Appearance";
							List<Attribute> atrsFontSize = new List<Attribute>();
							propFontSize.Resolvers.SetResolvers("FORMGRP", "FontSize", m_parentResolver, m_factory, false);
							propFontSize.Attributes = atrsFontSize.ToArray();
				properties.Add(propFontSize);			PropDefinition propFontName = new PropDefinition("FontName", "System.String");
							propFontName.DisplayName = "FontName";
							propFontName.Description = "FontName";
							propFontName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propFontName.Category = @"\Group\Appearance";
							List<Attribute> atrsFontName = new List<Attribute>();
							propFontName.Resolvers.SetResolvers("FORMGRP", "FontName", m_parentResolver, m_factory, false);
							propFontName.Attributes = atrsFontName.ToArray();
				properties.Add(propFontName);			PropDefinition propFontBold = new PropDefinition("FontBold", "System.Boolean");
							propFontBold.DisplayName = "FontBold";
							propFontBold.Description = "FontBold";
							propFontBold.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propFontBold.Category = @"\Group\Appearance";
							List<Attribute> atrsFontBold = new List<Attribute>();
							propFontBold.Resolvers.SetResolvers("FORMGRP", "FontBold", m_parentResolver, m_factory, false);
							propFontBold.Attributes = atrsFontBold.ToArray();
				properties.Add(propFontBold);			PropDefinition propFontItalic = new PropDefinition("FontItalic", "System.Boolean");
							propFontItalic.DisplayName = "FontItalic";
							propFontItalic.Description = "FontItalic";
							propFontItalic.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propFontItalic.Category = @"\Group\Appearance";
							List<Attribute> atrsFontItalic = new List<Attribute>();
							propFontItalic.Resolvers.SetResolvers("FORMGRP", "FontItalic", m_parentResolver, m_factory, false);
							propFontItalic.Attributes = atrsFontItalic.ToArray();
				properties.Add(propFontItalic);			PropDefinition propFontUnderline = new PropDefinition("FontUnderline", "System.Boolean");
							propFontUnderline.DisplayName = "FontUnderline";
							propFontUnderline.Description = "FontUnderline";
							propFontUnderline.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propFontUnderline.Category = @"\Group\Appearance";
							List<Attribute> atrsFontUnderline = new List<Attribute>();
							propFontUnderline.Resolvers.SetResolvers("FORMGRP", "FontUnderline", m_parentResolver, m_factory, false);
							propFontUnderline.Attributes = atrsFontUnderline.ToArray();
				properties.Add(propFontUnderline);			PropDefinition propFontStrikethru = new PropDefinition("FontStrikethru", "System.Boolean");
							propFontStrikethru.DisplayName = "FontStrikethru";
							propFontStrikethru.Description = "FontStrikethru";
							propFontStrikethru.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propFontStrikethru.Category = @"\Group\Appearance";
							List<Attribute> atrsFontStrikethru = new List<Attribute>();
							propFontStrikethru.Resolvers.SetResolvers("FORMGRP", "FontStrikethru", m_parentResolver, m_factory, false);
							propFontStrikethru.Attributes = atrsFontStrikethru.ToArray();
				properties.Add(propFontStrikethru);			PropDefinition propLeft = new PropDefinition("Left", "System.Int32");
							propLeft.DisplayName = "Left";
							propLeft.Description = "Left";
							propLeft.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propLeft.Category = @"\Group\Layout\Position";
							// Left and Top carry DefaultValue 10, the same value their resolvers
							// return.
							propLeft.DefaultValue = 10;
							List<Attribute> atrsLeft = new List<Attribute>();
							propLeft.AddFlag("NoSpecify", "");
							propLeft.Resolvers.SetResolvers("FORMGRP", "Left", m_parentResolver, m_factory, false);
							propLeft.Attributes = atrsLeft.ToArray();
				properties.Add(propLeft);			PropDefinition propTop = new PropDefinition("Top", "System.Int32");
							propTop.DisplayName = "Top";
							propTop.Description = "Top";
							propTop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propTop.Category = @"\Group\Layout\Position";
							propTop.DefaultValue = 10;
							List<Attribute> atrsTop = new List<Attribute>();
							propTop.AddFlag("NoSpecify", "");
							propTop.Resolvers.SetResolvers("FORMGRP", "Top", m_parentResolver, m_factory, false);
							propTop.Attributes = atrsTop.ToArray();
				properties.Add(propTop);			PropDefinition propWidth = new PropDefinition("Width", "System.Int32");
							propWidth.DisplayName = "Width";
							propWidth.Description = "Width";
							propWidth.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propWidth.Category = @"\Group\Layout\Position";
							propWidth.DefaultValue = 30;
							List<Attribute> atrsWidth = new List<Attribute>();
							propWidth.AddFlag("NoSpecify", "");
							// Width and Height are the properties that combine NoSpecify with
							// OnlyDefault "IfReadonly", and their resolvers make them read-only
							// when AutoResize is true.
							propWidth.AddFlag("OnlyDefault", "IfReadonly");
							propWidth.Resolvers.SetResolvers("FORMGRP", "Width", m_parentResolver, m_factory, false);
							propWidth.Attributes = atrsWidth.ToArray();
				properties.Add(propWidth);			PropDefinition propHeight = new PropDefinition("Height", "System.Int32");
							propHeight.DisplayName = "Height";
							propHeight.Description = "Height";
							propHeight.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
							propHeight.Category = @"\Group\Layout\Position";
							propHeight.DefaultValue = 17;
							List<Attribute> atrsHeight = new List<Attribute>();
							propHeight.AddFlag("NoSpecify", "");
							propHeight.AddFlag("OnlyDefault", "IfReadonly");
							propHeight.Resolvers.SetResolvers("FORMGRP", "Height", m_parentResolver, m_factory, false);
							propHeight.Attributes = atrsHeight.ToArray();
				// Height is added last; Accept adds nothing to the collection after it.
				properties.Add(propHeight);
					}
	}
}
