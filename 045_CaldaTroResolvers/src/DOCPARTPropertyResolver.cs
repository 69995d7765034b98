/*
 * Declares the DOCPART property set, which has five property definitions. Each definition is bound
 * by name to a resolver object that one factory builds. DOCPARTDefinitionLoader.Accept first gives
 * the collection the factory's context resolver. It then creates each PropDefinition and passes
 * its name and the shared factory to SetResolvers, so those names must match the keys the factory
 * constructor registers. The four server-data resolvers list DocPartRedundant as their single
 * dependency and read it in IsVisible. All the resolvers inherit one lazily created
 * ResourceManager from a common base.
 */
using System;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Supplies one shared ResourceManager for DOCPART resolvers, reading the
	/// CaldaTro.Resolvers.Resources base name.
	/// </summary>
	internal class DOCPARTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one instance is shared by every DOCPART resolver class derived from this
		/// base. It stays null until the first GetResourceManager call.
		/// </summary>
		static System.Resources.ResourceManager m_ResourceManager;

		/// <summary>
		/// Creates the manager on the first call and returns that same object on every later call.
		/// GetType() gives the runtime subclass, so resources come from the assembly of whichever
		/// resolver calls first; the base name never changes.
		/// </summary>
		public System.Resources.ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			
			return m_ResourceManager;
		}
	}

	internal sealed class DOCPARTDocPartRedundantResolver : DOCPARTResourceResolverBase
	{
		/// <summary>
		/// Returns null, so no other property is listed as an input to this resolver.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DOCPARTConfigureExternalPageResolver : DOCPARTResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Names the one property that IsVisible reads, declaring it as an input to this resolver.
		/// </summary>
		static string[] m_dependencies = new string[]
		{
				"DocPartRedundant",
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Evaluates to false for every bag. The left operand compares DocPartRedundant with
			// false, but the right operand is the constant false, so the comparison never changes
			// the result.
			return ((this.TypedCompare(propertyBag, "DocPartRedundant", false) == 0) && (false));
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DOCPARTExternalWikiServerNameResolver : DOCPARTResourceResolverBase, IVisibleResolver
	{
		static string[] m_dependencies = new string[]
		{
				"DocPartRedundant",
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Same expression as in DOCPARTConfigureExternalPageResolver, so this property is
			// never reported visible.
			return ((this.TypedCompare(propertyBag, "DocPartRedundant", false) == 0) && (false));
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DOCPARTExternalPageIdResolver : DOCPARTResourceResolverBase, IVisibleResolver
	{
		static string[] m_dependencies = new string[]
		{
				"DocPartRedundant",
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Same constant-false expression, so this property is never reported visible.
			return ((this.TypedCompare(propertyBag, "DocPartRedundant", false) == 0) && (false));
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DOCPARTExternalLastVersionIdResolver : DOCPARTResourceResolverBase, IVisibleResolver
	{
		static string[] m_dependencies = new string[]
		{
				"DocPartRedundant",
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Same constant-false expression, so this property is never reported visible.
			return ((this.TypedCompare(propertyBag, "DocPartRedundant", false) == 0) && (false));
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Maps each DOCPART property name to its resolver. The loader passes these same names,
	/// together with a shared instance of this factory, to SetResolvers.
	/// </summary>
	public sealed class DOCPARTPropertyResolverFactory :
ResolverFactoryBase
	{
		public DOCPARTPropertyResolverFactory()
		{
			// DocPartRedundant is the only property here that also gets a custom default resolver,
			// registered beside its basic resolver.
			m_CustomDefaultResolver.Add("DocPartRedundant", new SynchronizeWithExternalDefaultResolver());
			m_BasicResolvers.Add("DocPartRedundant", new DOCPARTDocPartRedundantResolver());
			m_BasicResolvers.Add("ConfigureExternalPage", new DOCPARTConfigureExternalPageResolver());
			m_BasicResolvers.Add("ExternalWikiServerName", new DOCPARTExternalWikiServerNameResolver());
			m_BasicResolvers.Add("ExternalPageId", new DOCPARTExternalPageIdResolver());
			m_BasicResolvers.Add("ExternalLastVersionId", new DOCPARTExternalLastVersionIdResolver());

			// The loader obtains this context resolver through GetContextResolver at the start of
			// Accept.
			m_ContextResolver = new ContextResolverBase();
		}
	}

	public sealed class DOCPARTDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Static initializer, so the factory and its resolver objects are built once and shared by
		/// every loader instance and every Accept call.
		/// </summary>
		private static IResolverFactory m_factory = new DOCPARTPropertyResolverFactory();
		/// <summary>
		/// Never assigned, so every SetResolvers call below receives a null parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition p;
			p = new PropDefinition("DocPartRedundant", "System.Boolean");
			p.DisplayName = "Synchronize with External Wiki";
			p.Description = "Synchronize with External Wiki";
			// The converter is given as an assembly-qualified type-name string rather than a Type
			// object.
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General";
			// A new list is made for each property. Nothing is ever added in this loader, so every
			// Attributes array is empty.
			System.Collections.Generic.List<System.Attribute> attrs;
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			// Binds this property to the factory under the DOCPART prefix and its own name, which
			// must match a key in the factory constructor.
			p.Resolvers.SetResolvers("DOCPART", "DocPartRedundant", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("ConfigureExternalPage", "Jalnora.Packages.WikiEngine.ConfigWikiPage, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Configure External Page";
			p.Description = "Configure External Page";
			// No converter type name here, unlike the other four properties, which each name a
			// System.ComponentModel converter.
			p.ConverterTypeName = "";
			// The last three properties below use this same backslash-separated category path.
			p.Category = "\\General\\Server Data";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.Resolvers.SetResolvers("DOCPART", "ConfigureExternalPage", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("ExternalWikiServerName", "System.String");
			p.DisplayName = "Wiki";
			p.Description = "Wiki";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General\\Server Data";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.Resolvers.SetResolvers("DOCPART", "ExternalWikiServerName", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("ExternalPageId", "System.Int32");
			p.DisplayName = "Page Id";
			p.Description = "Page Id";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General\\Server Data";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.Resolvers.SetResolvers("DOCPART", "ExternalPageId", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("ExternalLastVersionId", "System.Int32");
			p.DisplayName = "Last Version";
			p.Description = "Last Version";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General\\Server Data";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.Resolvers.SetResolvers("DOCPART", "ExternalLastVersionId", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
		}
	}
}
