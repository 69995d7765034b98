/*
 * Describes the DB2 common-servers dataview index to the property system through four properties:
 * HelpKeyword, NAME, SCHEMA and EXTNAM. Where the other index files have a location, this one has
 * a schema name. The resolvers share a base class with a lazily created static ResourceManager.
 * The factory keys each resolver by property name, and Accept builds one PropDefinition per name
 * under the "\Dataview index" category, each tied to that factory.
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
    /// Orders the property-grid categories. These definitions use only "\Dataview index" (101).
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
    internal class DVI_DB2COMMONSERVERSResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
    {
        /// <summary>
        /// One static instance for this base class and all its subclasses. It is created on demand.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        /// <summary>
        /// On the first call it constructs the manager for "CaldaTro.Resolvers.Resources" from the
        /// runtime type's assembly, and it returns that cached manager from then on.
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

	#region Datavw_Property_DVI_DB2COMMONSERVERS_HelpKeyword

	/// <summary>
	/// HelpKeyword is an Int32 property that is never visible. The help interceptor is attached by
	/// type-name string.
	/// </summary>
	[ResolverClass(typeof(DVI_DB2COMMONSERVERSResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	[Interceptor("CaldaTro.Interceptors.HelpInterceptor")]
	internal sealed class DVI_DB2COMMONSERVERSHelpKeywordResolver : DVI_DB2COMMONSERVERSResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		/// <summary>
		/// Returns true and the fixed integer 43. Each index type in this document gets its own
		/// HelpKeyword number.
		/// </summary>
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = 43;
			return true;
		}

		/// <summary>
		/// Makes HelpKeyword invisible regardless of the property bag.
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


	#region Datavw_Property_DVI_DB2COMMONSERVERS_NAME

	[ResolverClass(typeof(DVI_DB2COMMONSERVERSResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DB2COMMONSERVERSNAMEResolver : DVI_DB2COMMONSERVERSResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_DB2COMMONSERVERS_SCHEMA

	/// <summary>
	/// SCHEMA only inherits the base class, so any default or value list would have to come from
	/// elsewhere.
	/// </summary>
	[ResolverClass(typeof(DVI_DB2COMMONSERVERSResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DB2COMMONSERVERSSCHEMAResolver : DVI_DB2COMMONSERVERSResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_DB2COMMONSERVERS_EXTNAM

	/// <summary>
	/// Offers YES or NO for EXTNAM, with YES as the default. The definition's DefaultValue repeats
	/// "YES", so both must change together.
	/// </summary>
	[ResolverClass(typeof(DVI_DB2COMMONSERVERSResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DB2COMMONSERVERSEXTNAMResolver : DVI_DB2COMMONSERVERSResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// Both items live in one static array that GetValues returns directly.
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
		/// Looks the name up in m_values through the base helper. Names outside YES and NO are not
		/// matched here.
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
		/// Returns false, so EXTNAM holds one value at a time.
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
    /// Registers the four resolvers under the exact names that Accept uses. Both lists have to stay
    /// in step.
    /// </summary>
    public sealed class DVI_DB2COMMONSERVERSPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
    {
        public DVI_DB2COMMONSERVERSPropertyResolverFactory()
        {
			m_BasicResolvers.Add("HelpKeyword", new DVI_DB2COMMONSERVERSHelpKeywordResolver() );
			m_BasicResolvers.Add("NAME", new DVI_DB2COMMONSERVERSNAMEResolver() );
			m_BasicResolvers.Add("SCHEMA", new DVI_DB2COMMONSERVERSSCHEMAResolver() );
			m_BasicResolvers.Add("EXTNAM", new DVI_DB2COMMONSERVERSEXTNAMResolver() );
            m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
        }
    }

    public sealed class DVI_DB2COMMONSERVERSDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
		/// <summary>
		/// Created once when the class is initialized. Every definition refers to this same
		/// factory.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new DVI_DB2COMMONSERVERSPropertyResolverFactory();
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;

		/// <summary>
		/// Assigns the context resolver before adding any definition. After that, four
		/// self-contained blocks each build, configure and add one property.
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
				// Binds HelpKeyword to the factory under the "DVI_DB2COMMONSERVERS" prefix, with
				// no parent resolver. The attribute list stays empty.
				newProp.Resolvers.SetResolvers(@"DVI_DB2COMMONSERVERS", "HelpKeyword", m_parentResolver, m_factory, false);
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
				newProp.Resolvers.SetResolvers(@"DVI_DB2COMMONSERVERS", "NAME", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("SCHEMA", "System.String");
				newProp.DisplayName = "Schema name";
				newProp.Description = "Schema name";
				newProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				newProp.Category = @"\Dataview index";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_DB2COMMONSERVERS", "SCHEMA", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("EXTNAM", "System.String");
				newProp.DisplayName = "Use external name";
				newProp.Description = "Use external name";
				newProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				newProp.Category = @"\Dataview index";
				// Mirrors the "YES" returned by
				// DVI_DB2COMMONSERVERSEXTNAMResolver.GetDefaultValue.
				newProp.DefaultValue = "YES";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_DB2COMMONSERVERS", "EXTNAM", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}


        }
    }
}
