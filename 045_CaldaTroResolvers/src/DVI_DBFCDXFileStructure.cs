/*
 * Describes the DBF/CDX dataview index to the property system through four properties:
 * HelpKeyword, NAME, EXTNAM and DBFCDXLOC. Here the location is not free text. DBFCDXLOC is a pick
 * list whose only entry is NA, labelled "in .CDX". The resolvers share a base class that caches
 * one static ResourceManager. The factory registers them by property name, and Accept builds a
 * matching PropDefinition for each in the same order.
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
    /// Category ranks for the property grid. Every property in this file uses "\Dataview index"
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
    internal class DVI_DBFCDXResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
    {
        /// <summary>
        /// Static, so every DBF/CDX resolver shares one manager, created on first use.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        /// <summary>
        /// The first call creates a manager for "CaldaTro.Resolvers.Resources" from the assembly of
        /// the instance's runtime type. Every later call returns that instance.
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

	#region Datavw_Property_DVI_DBFCDX_HelpKeyword

	/// <summary>
	/// Resolver for the hidden Int32 HelpKeyword. The help interceptor is attached by its type name
	/// as a string.
	/// </summary>
	[ResolverClass(typeof(DVI_DBFCDXResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	[Interceptor("CaldaTro.Interceptors.HelpInterceptor")]
	internal sealed class DVI_DBFCDXHelpKeywordResolver : DVI_DBFCDXResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		/// <summary>
		/// Supplies the fixed default 46. Each index file in this document uses a different number.
		/// </summary>
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = 46;
			return true;
		}

		/// <summary>
		/// Returns false whatever the property bag holds, so HelpKeyword never appears in the grid.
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


	#region Datavw_Property_DVI_DBFCDX_NAME

	/// <summary>
	/// NAME only inherits the shared base and supplies no default or value list.
	/// </summary>
	[ResolverClass(typeof(DVI_DBFCDXResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DBFCDXNAMEResolver : DVI_DBFCDXResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_DBFCDX_EXTNAM

	/// <summary>
	/// YES/NO choice for EXTNAM with YES as the default. The loader also sets DefaultValue to
	/// "YES".
	/// </summary>
	[ResolverClass(typeof(DVI_DBFCDXResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DBFCDXEXTNAMResolver : DVI_DBFCDXResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// A static list that is shared, not copied, by GetValues.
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

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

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


	#region Datavw_Property_DVI_DBFCDX_DBFCDXLOC

	/// <summary>
	/// A pick list with exactly one entry, so the default NA is also the only value the resolver
	/// offers.
	/// </summary>
	[ResolverClass(typeof(DVI_DBFCDXResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DBFCDXDBFCDXLOCResolver : DVI_DBFCDXResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// The single item pairs the stored value "NA" with the text "in .CDX".
		/// </summary>
		static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] {
			new Jalnora.Common.Properties.ValuesItem("NA", "in .CDX"),
		};
		/// <summary>
		/// Must stay equal to the DefaultValue "NA" that the loader sets for DBFCDXLOC.
		/// </summary>
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "NA";
			return true;
		}

		public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Conversion goes through the base helper against the one-item list, so "NA" is the only
		/// name it can match.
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
		/// Returns false, so DBFCDXLOC takes a single value.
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
    /// Registers resolvers under HelpKeyword, NAME, EXTNAM and DBFCDXLOC, the same names Accept
    /// passes to SetResolvers.
    /// </summary>
    public sealed class DVI_DBFCDXPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
    {
        public DVI_DBFCDXPropertyResolverFactory()
        {
			m_BasicResolvers.Add("HelpKeyword", new DVI_DBFCDXHelpKeywordResolver() );
			m_BasicResolvers.Add("NAME", new DVI_DBFCDXNAMEResolver() );
			m_BasicResolvers.Add("EXTNAM", new DVI_DBFCDXEXTNAMResolver() );
			m_BasicResolvers.Add("DBFCDXLOC", new DVI_DBFCDXDBFCDXLOCResolver() );
            m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
        }
    }

    public sealed class DVI_DBFCDXDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
		/// <summary>
		/// A single static factory, so all definitions share the resolver instances created in its
		/// constructor.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new DVI_DBFCDXPropertyResolverFactory();
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;

		/// <summary>
		/// Sets the context resolver first, then adds the four definitions in the same order as the
		/// factory registers them.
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
				// Binds HelpKeyword to the factory under the "DVI_DBFCDX" prefix with a null
				// parent resolver. The attribute array is empty.
				newProp.Resolvers.SetResolvers(@"DVI_DBFCDX", "HelpKeyword", m_parentResolver, m_factory, false);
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
				newProp.Resolvers.SetResolvers(@"DVI_DBFCDX", "NAME", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("EXTNAM", "System.String");
				newProp.DisplayName = "Use external name";
				newProp.Description = "Use external name";
				newProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				newProp.Category = @"\Dataview index";
				newProp.DefaultValue = "YES";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_DBFCDX", "EXTNAM", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				// This location property has its own name, DBFCDXLOC, and a
				// StandardValuesConverter, so it resolves against the single-item list rather than
				// taking free text.
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("DBFCDXLOC", "System.String");
				newProp.DisplayName = "Location";
				newProp.Description = "Location";
				newProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				newProp.Category = @"\Dataview index";
				newProp.DefaultValue = "NA";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_DBFCDX", "DBFCDXLOC", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}


        }
    }
}
