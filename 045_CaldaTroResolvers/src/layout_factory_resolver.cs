/*
 * Describes the editable properties of several HTML layout controls and supplies the resolvers
 * that decide each property's default, visibility, read-only state, applicability and allowed
 * values. Each definition loader installs the context resolver from its static factory, then adds
 * one PropDefinition per property. Each definition is bound through SetResolvers to the control
 * name, the property name and that same factory. The HTMLLINK factory registers its resolvers
 * under property names in its constructor, using the same strings its loader passes. Resolvers
 * inherit from per-control bases that each cache a ResourceManager, and their conditional answers
 * come from TypedCompare checks on the property bag or its context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	#region Definition Loader

	/// <summary>
	/// Definition loader for the HTMLLAYOUT control. Its factory is created once, when the type is
	/// first used, and every Accept call shares it.
	/// </summary>
	public sealed class HTMLLAYOUTDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Static, so every definition this loader adds, on every call, is bound to this one
		/// factory instance, and the context resolver is taken from it too.
		/// </summary>
		static IResolverFactory m_factory = new HTMLLAYOUTPropertyResolverFactory();
		/// <summary>
		/// Stays null, so every SetResolvers call below passes no parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// The context resolver is assigned before any definition is added. Each definition is
		/// configured completely, resolvers included, before properties.Add. The local def is
		/// reassigned only after Add, so each Add receives a distinct object.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Create and assign the context resolver
			
			properties.ContextResolver = m_factory.GetContextResolver();

			// Propiedad Indice 0
			PropDefinition def = new PropDefinition("HelpKeyword", "System.Int32");
			def.DisplayName = "HelpKeyword";
			def.Description = "HelpKeyword";
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\General";
			List<Attribute> attributes0 = new List<Attribute>();
			// The key passed here is the same string given to the PropDefinition constructor
			// above. The null parent resolver and the false argument are the same for every
			// property in both loaders.
			def.Resolvers.SetResolvers("HTMLLAYOUT", "HelpKeyword", m_parentResolver, m_factory, false);
			// No attribute is ever added to the list, so the definition receives an empty
			// Attribute array. The same holds for every property in both loaders.
			def.Attributes = attributes0.ToArray();
			properties.Add(def);
			// Propiedad Indice 1
			def = new PropDefinition("ControlName", "System.String");
			def.DisplayName = "ControlName";
			def.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\General";
			List<Attribute> attributes1 = new List<Attribute>();
			// Only ControlName carries flags among the HTMLLAYOUT properties. Specificable is
			// given an empty string as its value.
			def.AddFlag("SpecificationFormat", "normalizeControlName");
			def.AddFlag("Specificable", "");
			def.AddFlag("OnlyDefault", "IfReadonly");
			def.Resolvers.SetResolvers("HTMLLAYOUT", "ControlName", m_parentResolver, m_factory, false);
			def.Attributes = attributes1.ToArray();
			properties.Add(def);
			// Propiedad Indice 2
			def = new PropDefinition("formId", "System.Int32");
			// The property key stays lowercase formId, matching the SetResolvers call below, and
			// only the display name is capitalized.
			def.DisplayName = "FormId";
			def.Description = "FormId";
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\General";
			List<Attribute> attributes2 = new List<Attribute>();
			def.Resolvers.SetResolvers("HTMLLAYOUT", "formId", m_parentResolver, m_factory, false);
			def.Attributes = attributes2.ToArray();
			properties.Add(def);
		}
	}
	#endregion

	#region Hidden/Readonly/Visible Resolvers

	/// <summary>
	/// Base class of every HTMLLINK resolver. The static field belongs to this base class, so all
	/// its subclasses read and fill the same cache rather than one cache each.
	/// </summary>
	internal class HTMLLINKResourceResolverBase : ResolverBase, IResourceManagerResolver
	{		
		static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager()
		{
			// The ResourceManager is built on the first request and reused afterwards. GetType()
			// yields the runtime subclass, and the subclasses shown here are all declared in this
			// assembly.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
	
	/// <summary>
	/// HelpKeyword resolver for HTMLLINK. It reads nothing from the bag: it always supplies the
	/// constant 66 as the default and always reports the property as hidden.
	/// </summary>
	internal sealed class HTMLLINKHelpKeywordResolver : HTMLLINKResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Boxed as an int. The method returns true whatever the bag holds.
			value = 66;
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

		/// <summary>
		/// Null, since none of this resolver's answers depend on any other property's value.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// The default is false, and the property is always read-only and always hidden. This agrees
	/// with the DefaultValue of false that HTMLLINKDefinitionLoader also sets on idIsSDControl.
	/// </summary>
	internal sealed class HTMLLINKidIsSDControlResolver : HTMLLINKResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
	/// Gives IsAbstractLayoutControl the same fixed answers that the idIsSDControl resolver gives:
	/// default false, read-only and hidden.
	/// </summary>
	internal sealed class HTMLLINKIsAbstractLayoutControlResolver : HTMLLINKResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
	#endregion

	#region Non Hidden/Readonly/Visible Resolvers

	/// <summary>
	/// BaseClass is always hidden. Its default value comes from ControlBaseClassDefaultResolver,
	/// which the factory registers in a separate map.
	/// </summary>
	internal sealed class HTMLLINKBaseClassResolver : HTMLLINKResourceResolverBase, IVisibleResolver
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
	/// The classref, title and href resolvers implement no default, read-only or visibility
	/// interface of their own; each only returns a null dependency list.
	/// </summary>
	internal sealed class HTMLLINKclassrefResolver : HTMLLINKResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class HTMLLINKtitleResolver : HTMLLINKResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class HTMLLINKhrefResolver : HTMLLINKResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	#endregion

	#region Property Resolver Factory

	/// <summary>
	/// Maps HTMLLINK property names to resolver instances and holds the context resolver that the
	/// HTMLLINK loader installs.
	/// </summary>
	public sealed class HTMLLINKPropertyResolverFactory : ResolverFactoryBase
	{

		/// <summary>
		/// Its only override reports a fixed list of context names as dependencies.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
			/// <summary>
			/// An instance field, so each TXT_CONTROLContextResolver holds its own array of
			/// thirteen names. GetDependencies returns this array itself, so a caller that modifies
			/// it changes what later calls see.
			/// </summary>
			string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", "idIsSDControl", "ControlType", "AutoResize" };

		}

		/// <summary>
		/// Every key registered here is a property name that HTMLLINKDefinitionLoader passes to
		/// SetResolvers. BaseClass, classref and title each get two entries: one custom default
		/// resolver and one basic resolver.
		/// </summary>
		public HTMLLINKPropertyResolverFactory()
		{

			this.m_BasicResolvers.Add("HelpKeyword", new HTMLLINKHelpKeywordResolver());
			this.m_BasicResolvers.Add("idIsSDControl", new HTMLLINKidIsSDControlResolver());
			this.m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLLINKIsAbstractLayoutControlResolver());
			// Custom default resolvers for BaseClass, classref and title are kept in
			// m_CustomDefaultResolver, apart from the basic resolvers, under the same keys.
			this.m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
			this.m_BasicResolvers.Add("BaseClass", new HTMLLINKBaseClassResolver());
			this.m_CustomDefaultResolver.Add("classref", new ControlClassDefaultResolver());
			this.m_BasicResolvers.Add("classref", new HTMLLINKclassrefResolver());
			this.m_CustomDefaultResolver.Add("title", new TooltipDefaultResolver());
			this.m_BasicResolvers.Add("title", new HTMLLINKtitleResolver());
			// href has only a basic resolver and no custom default.
			this.m_BasicResolvers.Add("href", new HTMLLINKhrefResolver());

			m_ContextResolver = new TXT_CONTROLContextResolver();
		}
	}
	#endregion

	#region Definition Loader

	/// <summary>
	/// Definition loader for HTMLLINK's seven properties. Like the HTMLLAYOUT loader, it binds
	/// every definition to one static factory, here an HTMLLINKPropertyResolverFactory.
	/// </summary>
	public sealed class HTMLLINKDefinitionLoader : IDefinitionLoader
	{
		static IResolverFactory m_factory = new HTMLLINKPropertyResolverFactory();
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Adds definitions in the order HelpKeyword, idIsSDControl, IsAbstractLayoutControl,
		/// BaseClass, classref, title, href. Every key passed to SetResolvers is one that the
		/// factory constructor registers.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Create and assign the context resolver
			
			properties.ContextResolver = m_factory.GetContextResolver();

			// Propiedad Indice 0
			PropDefinition def = new PropDefinition("HelpKeyword", "System.Int32");
			def.DisplayName = "HelpKeyword";
			def.Description = "HelpKeyword";
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\General";
			List<Attribute> attributes0 = new List<Attribute>();
			def.Resolvers.SetResolvers("HTMLLINK", "HelpKeyword", m_parentResolver, m_factory, false);
			def.Attributes = attributes0.ToArray();
			properties.Add(def);
			// Propiedad Indice 1
			def = new PropDefinition("idIsSDControl", "System.Boolean");
			def.DisplayName = "IsSmartDeviceControl";
			def.Description = "IsSmartDeviceControl";
			def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\General";
			// This explicit default equals the false that
			// HTMLLINKidIsSDControlResolver.GetDefaultValue supplies.
			def.DefaultValue = false;
			List<Attribute> attributes1 = new List<Attribute>();
			def.Resolvers.SetResolvers("HTMLLINK", "idIsSDControl", m_parentResolver, m_factory, false);
			def.Attributes = attributes1.ToArray();
			properties.Add(def);
			// Propiedad Indice 2
			def = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
			def.DisplayName = "IsAbstractLayoutControl";
			def.Description = "IsAbstractLayoutControl";
			def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\General";
			def.DefaultValue = false;
			List<Attribute> attributes2 = new List<Attribute>();
			def.Resolvers.SetResolvers("HTMLLINK", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			def.Attributes = attributes2.ToArray();
			properties.Add(def);
			// Propiedad Indice 3
			def = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "BaseClass";
			def.Description = "BaseClass";
			// The ThemeClassReferenceList-typed properties, BaseClass and classref, are given an
			// empty converter type name instead of a framework converter.
			def.ConverterTypeName = "";
			def.Category = "\\General";
			List<Attribute> attributes3 = new List<Attribute>();
			def.Resolvers.SetResolvers("HTMLLINK", "BaseClass", m_parentResolver, m_factory, false);
			def.Attributes = attributes3.ToArray();
			properties.Add(def);
			// Propiedad Indice 4
			def = new PropDefinition("classref", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Class";
			def.Description = "Class";
			def.ConverterTypeName = "";
			def.Category = "\\General";
			List<Attribute> attributes4 = new List<Attribute>();
			// classref is the only HTMLLINK property with the NoSpecifyValue and SpecificationName
			// flags. Its key stays classref while its display name is Class.
			def.AddFlag("NoSpecifyValue", "(none)");
			def.AddFlag("SpecificationName", "Class");
			def.Resolvers.SetResolvers("HTMLLINK", "classref", m_parentResolver, m_factory, false);
			def.Attributes = attributes4.ToArray();
			properties.Add(def);
			// Propiedad Indice 5
			def = new PropDefinition("title", "System.String");
			def.DisplayName = "Tooltiptext";
			def.Description = "Advisory information (a ToolTip) for the object";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\General";
			List<Attribute> attributes5 = new List<Attribute>();
			// title carries three flags and shares WebLayoutProperty with href; the other HTMLLINK
			// properties carry none of these flags.
			def.AddFlag("Indexable", "true");
			def.AddFlag("WebLayoutProperty", "");
			def.AddFlag("TranslatableString", "");
			def.Resolvers.SetResolvers("HTMLLINK", "title", m_parentResolver, m_factory, false);
			def.Attributes = attributes5.ToArray();
			properties.Add(def);
			// Propiedad Indice 6
			def = new PropDefinition("href", "System.String");
			def.DisplayName = "URL";
			def.Description = "Destination URL";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\General";
			List<Attribute> attributes6 = new List<Attribute>();
			def.AddFlag("WebLayoutProperty", "");
			def.Resolvers.SetResolvers("HTMLLINK", "href", m_parentResolver, m_factory, false);
			def.Attributes = attributes6.ToArray();
			properties.Add(def);
		}
	}
	#endregion

	#region Property Resolver Factory

	/// <summary>
	/// Registers no property resolvers, only a context resolver that declares the same thirteen
	/// dependency names as the HTMLLINK one.
	/// </summary>
	public sealed class HTMLOBJPropertyResolverFactory : ResolverFactoryBase
	{

		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
			string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", "idIsSDControl", "ControlType", "AutoResize" };

		}

		public HTMLOBJPropertyResolverFactory()
		{

			m_ContextResolver = new TXT_CONTROLContextResolver();
		}
	}
	#endregion

	#region Definition Loader

	public sealed class HTMLOBJDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Adds no definitions and sets no context resolver, leaving the collection exactly as it
		/// was passed in.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
		}
	}
	#endregion

	#region Hidden/Readonly/Visible Resolvers

	/// <summary>
	/// Base class for the HTMLSFL resolvers. Its static cache is separate from the HTMLLINK base's
	/// cache, though it is built with the same resource base name and the same assembly lookup.
	/// </summary>
	internal class HTMLSFLResourceResolverBase : ResolverBase, IResourceManagerResolver
	{		
		static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
	
	/// <summary>
	/// HelpKeyword resolver for HTMLSFL: the default is the constant 56, and the property is always
	/// hidden.
	/// </summary>
	internal sealed class HTMLSFLHelpKeywordResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 56;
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
	/// Same fixed answers as the HTMLLINK idIsSDControl resolver: default false, always read-only,
	/// always hidden.
	/// </summary>
	internal sealed class HTMLSFLidIsSDControlResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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

	internal sealed class HTMLSFLIsAbstractLayoutControlResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
	/// GxObjClass is hidden and defaults to -1. Several applicability checks below require
	/// GxObjClass not to compare equal to 0, and -1 differs from 0. A bag still holding this
	/// default therefore passes that part of their tests.
	/// </summary>
	internal sealed class HTMLSFLGxObjClassResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = -1;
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
	#endregion

	#region Non Hidden/Readonly/Visible Resolvers

	/// <summary>
	/// Applicable only when the context's UserMode compares equal to 1. It lists no dependencies
	/// because it reads nothing from the bag itself.
	/// </summary>
	internal sealed class HTMLSFLControlNameResolver : HTMLSFLResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}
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
	/// Applicable when context UserMode equals 1 and the bag's GxObjClass is not 0. GxObjClass is
	/// listed as a dependency because it is read from the bag rather than the context.
	/// </summary>
	internal sealed class HTMLSFLControlBaseTableResolver : HTMLSFLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "GxObjClass" };

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) && (TypedCompare(propertyBag, "GxObjClass", 0) != 0))
			{
				return true;
			}
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Same applicability rule and the same single GxObjClass dependency as the base-table
	/// resolver.
	/// </summary>
	internal sealed class HTMLSFLControlOrderResolver : HTMLSFLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "GxObjClass" };

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) && (TypedCompare(propertyBag, "GxObjClass", 0) != 0))
			{
				return true;
			}
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	internal sealed class HTMLSFLControlWhereResolver : HTMLSFLResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttID", "GxObjClass" };

		#region IVisibleResolver Members

		/// <summary>
		/// Hidden only when IsUserControlWithDynamicValues compares equal to false and
		/// IsUserControl compares equal to true at the same time. Any other combination of the two
		/// leaves the property visible.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "IsUserControlWithDynamicValues", false) == 0) && (TypedCompareFromContext(propertyBag, "IsUserControl", true) == 0))
				return false;
			return true;
		}

		#endregion
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Requires UserMode 1 plus any one of three cases. Case one: GxObjClass is not 0. Case
			// two: ControlType is 4 or 7, or the control has dynamic values, and DataSourceFrom is
			// Attributes. Case three: ControlType is 2 and EditAutocomplete or InputType is
			// nonzero. Example: UserMode 1, GxObjClass 0, ControlType 2, EditAutocomplete 0 and
			// InputType 1 gives true. UserMode 1, GxObjClass 0, ControlType 4 and DataSourceFrom
			// not Attributes gives false.
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) &&
			    ((TypedCompare(propertyBag, "GxObjClass", 0) != 0) ||
			     (((TypedCompareFromContext(propertyBag, "ControlType", 4) == 0) ||
			       (TypedCompareFromContext(propertyBag, "ControlType", 7) == 0) ||
			       (TypedCompareFromContext(propertyBag, "IsUserControlWithDynamicValues", true) == 0)) &&
			      (TypedCompareFromContext(propertyBag, "DataSourceFrom", "Attributes") == 0)) ||
			     ((TypedCompareFromContext(propertyBag, "ControlType", 2) == 0) &&
			      ((TypedCompareFromContext(propertyBag, "EditAutocomplete", 0) != 0) ||
			       (TypedCompareFromContext(propertyBag, "InputType", 0) != 0)))))
				return true;

			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	internal sealed class HTMLSFLidDataSelectorResolver : HTMLSFLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "GxObjClass" };

		#region IApplyResolver Members

		/// <summary>
		/// Same test as the ControlBaseTable resolver, with the operands swapped. Here the bag's
		/// GxObjClass is compared first, and &amp;&amp; still requires both conditions.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "GxObjClass", 0) != 0) && (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
			{
				return true;
			}
			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	internal sealed class HTMLSFLidDataSelectorParmsResolver : HTMLSFLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "GxObjClass" };

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "GxObjClass", 0) != 0) && (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
			{
				return true;
			}
			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	internal sealed class HTMLSFLSdtColMemberResolver : HTMLSFLResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		/// <summary>
		/// Applicable whenever UserMode is anything other than 0. This is the exact complement of
		/// the Internalname resolver's condition.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) != 0)
			{
				return true;
			}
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
	/// A single-choice list of four values, whose default none is one of the four entries.
	/// </summary>
	internal sealed class HTMLSFLrulesResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		// STATIC
		static Jalnora.Common.Properties.ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("all", "All"),
			new ValuesItem("cols", "Columns"),
			new ValuesItem("rows", "Rows"),
			new ValuesItem("none", "None")
		};
		/// <summary>
		/// IsAbstractLayoutControl is the one property IsApplicable reads from the bag, so it is
		/// the only dependency listed.
		/// </summary>
		static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };
	
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "none";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// Applicable when UserMode equals 0 or IsAbstractLayoutControl is false. The only case
		/// that excludes it is a nonzero UserMode together with IsAbstractLayoutControl set to
		/// true.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0))
			{
				return true;
			}
			return false;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared static array itself, not a copy.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// The name-to-value lookup here and the value-to-name lookup below both go through base
		/// helpers over the same m_values table.
		/// </summary>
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

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Applicable only when UserMode equals 0.
	/// </summary>
	internal sealed class HTMLSFLInternalnameResolver : HTMLSFLResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			{
				return true;
			}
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
	/// The SflRender, BaseClass and Class resolvers implement no default, read-only or apply
	/// interface. Of the three, only BaseClass adds an IsVisible, and it always returns false.
	/// </summary>
	internal sealed class HTMLSFLSflRenderResolver : HTMLSFLResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class HTMLSFLBaseClassResolver : HTMLSFLResourceResolverBase, IVisibleResolver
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

	internal sealed class HTMLSFLClassResolver : HTMLSFLResourceResolverBase
	{

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// AutoResize defaults to true, is hidden when AttType is 93 or 92, and applies only when
	/// UserMode equals 1. Its single listed dependency is AttID.
	/// </summary>
	internal sealed class HTMLSFLAutoResizeResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		// STATIC
		private static string[] m_dependencies = new string[] { "AttID" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// These are the same two AttType checks that GxWidth and GxHeight make, so all three
		/// properties are hidden under the same conditions.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AttType", 93) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "AttType", 92) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}
			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Width becomes read-only whenever the bag's AutoResize compares equal to true. With
	/// AutoResize at the default of true from HTMLSFLAutoResizeResolver, the width stays read-only
	/// until AutoResize is switched off.
	/// </summary>
	internal sealed class HTMLSFLGxWidthResolver : HTMLSFLResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		// STATIC
		private static string[] m_dependencies = new string[] { "AutoResize" };

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
			{
				return true;
			}
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AttType", 93) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "AttType", 92) == 0)
				return false;

			return true;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Same read-only and visibility rules as GxWidth, with an added applicability test on
	/// ControlType.
	/// </summary>
	internal sealed class HTMLSFLGxHeightResolver : HTMLSFLResourceResolverBase, IReadOnlyResolver, IVisibleResolver,IApplyResolver
	{
		// STATIC
		private static string[] m_dependencies = new string[] { "AutoResize" };

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
			{
				return true;
			}
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AttType", 93) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, "AttType", 92) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// Applicable unless ControlType equals 0 or 4. For example, ControlType 2 passes both
		/// checks and gives true, while ControlType 4 fails the second check and gives false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "ControlType", 0) != 0) &&
			    (TypedCompareFromContext(propertyBag, "ControlType", 4) != 0))
				return true;
			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Uses the same applicability rule and the same IsAbstractLayoutControl dependency as the
	/// rules resolver.
	/// </summary>
	internal sealed class HTMLSFLbackgroundGXResolver : HTMLSFLResourceResolverBase, IApplyResolver
	{
		// STATIC
		private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };

		#region IApplyResolver Members

		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0))
			{
				return true;
			}
			return false;
		}

		#endregion
	
		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion
}
