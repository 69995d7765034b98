/*
 * Describes the DB2/400 dataview index to the property system with four properties: HelpKeyword,
 * NAME, LOC and EXTNAM. Unlike the AS400 native index, it has no RECFMT property. Each resolver
 * comes from a shared base class that lazily builds one ResourceManager. The factory registers the
 * resolvers by property name, and Accept builds a matching PropDefinition for each name, in the
 * same order, under the "\Dataview index" category.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Drawing.Design;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Category ranking for the property grid. The properties below all use "\Dataview index"
    /// (101).
    /// </summary>
    [CategoryOrder("General", 0)]
    [CategoryOrder("Package", 1)]
    [CategoryOrder("Design", 2)]
    [CategoryOrder("Lock", 90)]
    [CategoryOrder("Events", 90)]
    [CategoryOrder("WebParts", 90)]
    [CategoryOrder("Associations", 90)]
    [CategoryOrder("", 100)]
    [CategoryOrder("\\Dataview index", 101)]
    [CategoryOrder("\\Dataview index\\Common properties", 102)]
    [CategoryOrder("Deploy", 103)]
    [CategoryOrder("Misc", 200)]
    internal class DVI_DB2400ResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
    {
        /// <summary>
        /// Shared by all DB2/400 resolvers because it is static. It is null until first requested.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        /// <summary>
        /// Builds the manager once, for the "CaldaTro.Resolvers.Resources" base name in the
        /// assembly of the calling instance's runtime type. Later calls return the cached object.
        /// </summary>
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
            }
            return m_ResourceManager;
        }
	}

	#region Datavw_Property_DVI_DB2400_HelpKeyword

	/// <summary>
	/// Hidden integer property whose resolver also carries the help interceptor attribute. The
	/// interceptor is named as a type-name string.
	/// </summary>
	[ResolverClass(typeof(DVI_DB2400ResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	[Interceptor("CaldaTro.Interceptors.HelpInterceptor")]
	internal sealed class DVI_DB2400HelpKeywordResolver : DVI_DB2400ResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		/// <summary>
		/// Always reports a default, the fixed integer 42, which is distinct from the HelpKeyword
		/// defaults in the other index files.
		/// </summary>
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = 42;
			return true;
		}

		/// <summary>
		/// Returns false for every property bag, so HelpKeyword is never shown.
		/// </summary>
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_DB2400_NAME

	/// <summary>
	/// NAME and LOC only inherit the base class, so they supply no default and no value list of
	/// their own.
	/// </summary>
	[ResolverClass(typeof(DVI_DB2400ResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DB2400NAMEResolver : DVI_DB2400ResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_DB2400_LOC

	[ResolverClass(typeof(DVI_DB2400ResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DB2400LOCResolver : DVI_DB2400ResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_DB2400_EXTNAM

	/// <summary>
	/// Restricts EXTNAM to YES or NO and defaults it to YES. The loader sets the same "YES" as
	/// DefaultValue.
	/// </summary>
	[ResolverClass(typeof(DVI_DB2400ResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DB2400EXTNAMResolver : DVI_DB2400ResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// A static array shared by every instance, returned as is by GetValues.
		/// </summary>
		static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] {
			new Jalnora.Common.Properties.ValuesItem("YES", "Yes"),
			new Jalnora.Common.Properties.ValuesItem("NO", "No"),
		};
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "YES";
			return true;
		}

		public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Name-to-value conversion goes through the base helper, limited to the two items in
		/// m_values.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		/// <summary>
		/// Returns false, so only one of YES and NO can be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


    /// <summary>
    /// Registers four resolvers, keyed by the same strings the loader passes to SetResolvers. A key
    /// missing here would leave that property without its resolver.
    /// </summary>
    public sealed class DVI_DB2400PropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
    {
        public DVI_DB2400PropertyResolverFactory()
        {
			m_BasicResolvers.Add("HelpKeyword", new DVI_DB2400HelpKeywordResolver() );
			m_BasicResolvers.Add("NAME", new DVI_DB2400NAMEResolver() );
			m_BasicResolvers.Add("LOC", new DVI_DB2400LOCResolver() );
			m_BasicResolvers.Add("EXTNAM", new DVI_DB2400EXTNAMResolver() );
            m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
        }
    }

    public sealed class DVI_DB2400DefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
		/// <summary>
		/// A single static factory whose resolver instances are shared by every definition built in
		/// Accept.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new DVI_DB2400PropertyResolverFactory();
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;

		/// <summary>
		/// Installs the factory's context resolver first, then adds HelpKeyword, NAME, LOC and
		/// EXTNAM in that order.
		/// </summary>
		public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("HelpKeyword", "System.Int32");
				newProp.DisplayName = "HelpKeyword";
				newProp.Description = "HelpKeyword";
				newProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				newProp.Category = @"\Dataview index";

				List<Attribute> attributes = new List<Attribute>();
				// Ties the definition to the factory under the "DVI_DB2400" prefix and the
				// HelpKeyword key. The parent resolver passed is null.
				newProp.Resolvers.SetResolvers(@"DVI_DB2400", "HelpKeyword", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("NAME", "System.String");
				newProp.DisplayName = "Name";
				newProp.Description = "Name";
				newProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				newProp.Category = @"\Dataview index";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_DB2400", "NAME", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("LOC", "System.String");
				newProp.DisplayName = "Location";
				newProp.Description = "Location";
				newProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				newProp.Category = @"\Dataview index";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_DB2400", "LOC", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("EXTNAM", "System.String");
				newProp.DisplayName = "Use external name";
				newProp.Description = "Use external name";
				newProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				newProp.Category = @"\Dataview index";
				// Must stay equal to the default that DVI_DB2400EXTNAMResolver returns.
				newProp.DefaultValue = "YES";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_DB2400", "EXTNAM", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}


        }
    }
}
