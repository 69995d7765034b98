/*
 * Describes the six properties of a theme responsive rule and their resolvers. The loader's Accept
 * builds definitions whose names match keys that GXThemeResponsiveRulePropertyResolverFactory
 * registers. Besides basic resolvers, the factory fills separate tables for visibility, defaults,
 * validity and after-set handlers. RuleId and RuleContent are always read-only, RuleName and
 * RuleContent reject null and empty values, and the two width properties share one length
 * validator instance and one after-set handler instance. Each resolver gets a lazily created
 * ResourceManager from its base.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.ComponentModel;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Exceptions;

namespace CaldaTro.Resolvers
{
	internal class GXThemeResponsiveRuleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static on this base, so all responsive rule resolvers share one manager, separate from
		/// the one held by the font resolver base.
		/// </summary>
		private static ResourceManager m_ResourceManager = null;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	/// <summary>
	/// Reports read-only whatever the property bag holds; the factory separately pairs RuleId with
	/// IsDebugVisibleResolver for visibility.
	/// </summary>
	sealed internal class GXThemeResponsiveRuleRuleIdResolver : GXThemeResponsiveRuleResourceResolverBase, IReadOnlyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	sealed internal class GXThemeResponsiveRuleRuleNameResolver : GXThemeResponsiveRuleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// The null check through Compare runs first, then the empty-string check through
		/// TypedCompare. For example, "" gives false and "Tablet" gives true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (this.Compare(propertyBag, value, null) == 0) return false;
			if (this.TypedCompare(propertyBag, value, "") == 0) return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Combines both rules above: it is read-only in every case and invalid when null or empty. The
	/// factory also registers a custom default resolver for it, and its definition carries the
	/// OnlyDefault flag.
	/// </summary>
	sealed internal class GXThemeResponsiveRuleRuleContentResolver : GXThemeResponsiveRuleResourceResolverBase, IReadOnlyResolver, IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (this.Compare(propertyBag, value, null) == 0) return false;
			if (this.TypedCompare(propertyBag, value, "") == 0) return false;
			return true;
		}


		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Only the dependency method lives here; length validation and the after-set handler are
	/// attached through the factory's custom tables under the same property name.
	/// </summary>
	sealed internal class GXThemeResponsiveRuleRuleMaxWidthResolver : GXThemeResponsiveRuleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Gets its validator and after-set handler from the RuleMaxWidth entries in the factory.
	/// </summary>
	sealed internal class GXThemeResponsiveRuleRuleMinWidthResolver : GXThemeResponsiveRuleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Has no custom resolver in any table, only this basic one.
	/// </summary>
	sealed internal class GXThemeResponsiveRuleRuleCustomConditionResolver : GXThemeResponsiveRuleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Specific resolvers provider for the 'Theme Responsive Rule' keyword
	/// </summary>
	public sealed class GXThemeResponsiveRulePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Order matters: the indexer reads for RuleContent's visibility and for RuleMinWidth's
		/// validator and handler need the RuleId and RuleMaxWidth entries added first. Those reads
		/// store the same instances, so each pair of properties shares one object.
		/// </summary>
		public GXThemeResponsiveRulePropertyResolverFactory()
		{
			// Custom Visible resolver
			this.m_CustomVisibleResolver.Add("RuleId", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			
			// Basic resolver
			this.m_BasicResolvers.Add("RuleId", new GXThemeResponsiveRuleRuleIdResolver());
			this.m_BasicResolvers.Add("RuleName", new GXThemeResponsiveRuleRuleNameResolver());
			this.m_BasicResolvers.Add("RuleContent", new GXThemeResponsiveRuleRuleContentResolver());
			// Custom Visible resolver
			this.m_CustomVisibleResolver.Add("RuleContent", this.m_CustomVisibleResolver["RuleId"]);
			
			// Custom Default resolver
			this.m_CustomDefaultResolver.Add("RuleContent", new CaldaTro.Common.Resolvers.ResponsiveRuleContentDefaultResolver());
			// Custom Valid resolver
			this.m_CustomValidResolver.Add("RuleMaxWidth", new CaldaTro.Common.Resolvers.LengthPropertyValidResolver());
						
			// Custom AfterSetValue handlers
			this.m_AfterSetHandlersResolver.Add("RuleMaxWidth", new CaldaTro.Common.Resolvers.Handlers.LengthPropertyAfterSetValueHandler());
			
			// Basic resolver
			this.m_BasicResolvers.Add("RuleMaxWidth", new GXThemeResponsiveRuleRuleMaxWidthResolver());
			// Custom Valid resolver
			this.m_CustomValidResolver.Add("RuleMinWidth", this.m_CustomValidResolver["RuleMaxWidth"]);
						
			// Custom AfterSetValue handlers
			this.m_AfterSetHandlersResolver.Add("RuleMinWidth", this.m_AfterSetHandlersResolver["RuleMaxWidth"]);
			
			// Basic resolver
			this.m_BasicResolvers.Add("RuleMinWidth", new GXThemeResponsiveRuleRuleMinWidthResolver());
			this.m_BasicResolvers.Add("RuleCustomCondition", new GXThemeResponsiveRuleRuleCustomConditionResolver());
			// As in the font factory, the context resolver is a plain ContextResolverBase.
			this.m_ContextResolver = new ContextResolverBase();
		}
	}

	/// <summary>
	/// Definition loader for the 'Theme Responsive Rule' keyword
	/// </summary>
	public sealed class GXThemeResponsiveRuleDefinitionLoader : IDefinitionLoader
	{
		private static IResolverFactory m_factory = new GXThemeResponsiveRulePropertyResolverFactory();
		/// <summary>
		/// Never assigned, so SetResolvers always receives null as the parent.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
				 		 
		/// <summary>
		/// Appends the definitions in the order RuleId, RuleName, RuleContent, RuleMaxWidth,
		/// RuleMinWidth, RuleCustomCondition. The first two go in \ThemeResponsiveRule and the rest
		/// in its Conditions subcategory.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			
			PropDefinition property_RuleId = new PropDefinition("RuleId", "System.String"); 
			property_RuleId.DisplayName = "RuleId";
			property_RuleId.Description = "RuleId";
			property_RuleId.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property_RuleId.ShouldSerializeType = "true";
			property_RuleId.Category = "\\ThemeResponsiveRule";
			List<Attribute> attributes_RuleId = new List<Attribute>();
			// RuleId gets no flags; only the two width properties below carry SendToCss and
			// Export.
			property_RuleId.Resolvers.SetResolvers("GXThemeResponsiveRule", "RuleId", m_parentResolver, m_factory, false);
			property_RuleId.Attributes = attributes_RuleId.ToArray();
			properties.Add(property_RuleId);
			 		 
			PropDefinition property_RuleName = new PropDefinition("RuleName", "System.String"); 
			property_RuleName.DisplayName = "Name";
			property_RuleName.Description = "Name";
			property_RuleName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property_RuleName.ShouldSerializeType = "true";
			property_RuleName.Category = "\\ThemeResponsiveRule";
			List<Attribute> attributes_RuleName = new List<Attribute>();
			property_RuleName.Resolvers.SetResolvers("GXThemeResponsiveRule", "RuleName", m_parentResolver, m_factory, false);
			property_RuleName.Attributes = attributes_RuleName.ToArray();
			properties.Add(property_RuleName);
			 		 
			PropDefinition property_RuleContent = new PropDefinition("RuleContent", "System.String"); 
			property_RuleContent.DisplayName = "Rules";
			property_RuleContent.Description = "Rules";
			property_RuleContent.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The only definition here with ShouldSerializeType set to "false".
			property_RuleContent.ShouldSerializeType = "false";
			property_RuleContent.Category = "\\ThemeResponsiveRule\\Conditions";
			List<Attribute> attributes_RuleContent = new List<Attribute>();
			property_RuleContent.AddFlag("OnlyDefault", "");
			property_RuleContent.Resolvers.SetResolvers("GXThemeResponsiveRule", "RuleContent", m_parentResolver, m_factory, false);
			property_RuleContent.Attributes = attributes_RuleContent.ToArray();
			properties.Add(property_RuleContent);
			 		 
			PropDefinition property_RuleMaxWidth = new PropDefinition("RuleMaxWidth", "System.String"); 
			property_RuleMaxWidth.DisplayName = "MaxWidth";
			property_RuleMaxWidth.Description = "MaxWidth";
			property_RuleMaxWidth.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property_RuleMaxWidth.ShouldSerializeType = "true";
			property_RuleMaxWidth.Category = "\\ThemeResponsiveRule\\Conditions";
			List<Attribute> attributes_RuleMaxWidth = new List<Attribute>();
			// Sets the DefaultLengthUnit flag to px; RuleMinWidth below receives the same three
			// flags.
			property_RuleMaxWidth.AddFlag("DefaultLengthUnit", "px");
			property_RuleMaxWidth.AddFlag("SendToCss", "");
			property_RuleMaxWidth.AddFlag("Export", "true");
			property_RuleMaxWidth.Resolvers.SetResolvers("GXThemeResponsiveRule", "RuleMaxWidth", m_parentResolver, m_factory, false);
			property_RuleMaxWidth.Attributes = attributes_RuleMaxWidth.ToArray();
			properties.Add(property_RuleMaxWidth);
			 		 
			PropDefinition property_RuleMinWidth = new PropDefinition("RuleMinWidth", "System.String"); 
			property_RuleMinWidth.DisplayName = "MinWidth";
			property_RuleMinWidth.Description = "MinWidth";
			property_RuleMinWidth.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property_RuleMinWidth.ShouldSerializeType = "true";
			property_RuleMinWidth.Category = "\\ThemeResponsiveRule\\Conditions";
			List<Attribute> attributes_RuleMinWidth = new List<Attribute>();
			property_RuleMinWidth.AddFlag("DefaultLengthUnit", "px");
			property_RuleMinWidth.AddFlag("SendToCss", "");
			property_RuleMinWidth.AddFlag("Export", "true");
			property_RuleMinWidth.Resolvers.SetResolvers("GXThemeResponsiveRule", "RuleMinWidth", m_parentResolver, m_factory, false);
			property_RuleMinWidth.Attributes = attributes_RuleMinWidth.ToArray();
			properties.Add(property_RuleMinWidth);
			 		 
			PropDefinition property_RuleCustomCondition = new PropDefinition("RuleCustomCondition", "System.String"); 
			property_RuleCustomCondition.DisplayName = "Custom";
			property_RuleCustomCondition.Description = "Custom";
			property_RuleCustomCondition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property_RuleCustomCondition.ShouldSerializeType = "true";
			property_RuleCustomCondition.Category = "\\ThemeResponsiveRule\\Conditions";
			List<Attribute> attributes_RuleCustomCondition = new List<Attribute>();
			// Has no flags and no attributes, matching its basic-only resolver in the factory.
			property_RuleCustomCondition.Resolvers.SetResolvers("GXThemeResponsiveRule", "RuleCustomCondition", m_parentResolver, m_factory, false);
			property_RuleCustomCondition.Attributes = attributes_RuleCustomCondition.ToArray();
			properties.Add(property_RuleCustomCondition);
			
		}

	}

}
