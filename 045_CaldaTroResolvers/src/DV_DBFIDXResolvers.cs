/*
 * Builds the property definitions for the DV_DBFIDX data view: HelpKeyword, NAME, LOC and EXTNAM.
 * The factory registers one resolver per property key, and the loader holds a single static
 * instance of it. Accept creates each PropDefinition, fills in its type, converter, display text
 * and category, then links it to the factory's resolver under the same key before adding it. The
 * resolvers inherit a base class that creates one ResourceManager on first use. Only the
 * HelpKeyword and EXTNAM resolvers give defaults; HelpKeyword is also hidden, and EXTNAM offers a
 * fixed YES/NO choice.
 */
using System;
using System.Collections.Generic;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using Jalnora.Architecture.Common.Objects;


namespace CaldaTro.Resolvers
{
	/////////////////////////////////////////////////////////////
	/// Resolvedor que instancia las resoluciones especificas 
	/// para la solucion de resolvedor de propiedades
	//////////////////////////////////////////////////////////////

	public sealed class DV_DBFIDXPropertyResolverFactory: ResolverFactoryBase
	{
		public DV_DBFIDXPropertyResolverFactory() : base()
		{
			// Accept uses these exact key strings in SetResolvers, so a key must be changed in
			// both places together.
			m_BasicResolvers.Add("HelpKeyword", new DV_DBFIDXHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DV_DBFIDXNAMEResolver());
			m_BasicResolvers.Add("LOC", new DV_DBFIDXLOCResolver());
			m_BasicResolvers.Add("EXTNAM", new DV_DBFIDXEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	} 
		public sealed class DV_DBFIDXDefinitionLoader : IDefinitionLoader
		{
			/// <summary>
			/// Built once as a static field, so the resolver objects it holds serve every
			/// collection that Accept fills.
			/// </summary>
			private static IResolverFactory m_factory = new DV_DBFIDXPropertyResolverFactory(); 
			/// <summary>
			/// Always null, meaning no property of this data view is given a parent resolver.
			/// </summary>
			private static IParentResolver m_parentResolver = null; 
			public void Accept(PropDefinitionCollection properties)
			{
				// The collection receives its context resolver before any definitions are added.
				properties.ContextResolver = m_factory.GetContextResolver();

		
					// The Int32 type fits the Int32Converter and the int default of 37 from
					// DV_DBFIDXHelpKeywordResolver.
					PropDefinition propDefinition = new PropDefinition("HelpKeyword", "System.Int32");
					propDefinition.DisplayName="HelpKeyword";
					propDefinition.Description="HelpKeyword";
					propDefinition.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// "\\Dataviews" in source becomes \Dataviews, with one backslash, at run time.
					propDefinition.Category="\\Dataviews";
					#region Attributes

					// The list stays empty, so ToArray yields a zero-length Attributes array.
					List<Attribute> attributes = new List<Attribute>();
					// Data view prefix first, then the key under which
					// DV_DBFIDXPropertyResolverFactory registered this property's resolver.
					propDefinition.Resolvers.SetResolvers("DV_DBFIDX", "HelpKeyword", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					propDefinition = new PropDefinition("NAME", "System.String");
					propDefinition.DisplayName="Name";
					propDefinition.Description="Name";
					propDefinition.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					propDefinition.Category="\\Dataviews";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_DBFIDX", "NAME", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					propDefinition = new PropDefinition("LOC", "System.String");
					propDefinition.DisplayName="Location";
					propDefinition.Description="Location";
					propDefinition.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					propDefinition.Category="\\Dataviews";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_DBFIDX", "LOC", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					propDefinition = new PropDefinition("EXTNAM", "System.String");
					propDefinition.DisplayName="Use external name";
					propDefinition.Description="Use external name";
					// The assembly version and public key token in this name must match the
					// deployed Jalnora.Common.Properties assembly for the type to load.
					propDefinition.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					propDefinition.Category="\\Dataviews";
					// Must agree with the "YES" returned by the EXTNAM resolver and be one of the
					// stored values in its m_values.
					propDefinition.DefaultValue="YES";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_DBFIDX", "EXTNAM", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
			}
		}
	/// <summary>
/// Resolver de la propiedad referida a cadenas en Resources
/// </summary>
	internal class DV_DBFIDXResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static in this base class, so all resolvers of this data view share a single manager.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
	public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// Created only when the field is still null; every later call returns the same
				// instance.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);  
			}
		return m_ResourceManager; 
		}
	}
	/// <summary>
/// Resolver de la propiedad "HelpKeyword"
/// </summary>
	internal sealed class DV_DBFIDXHelpKeywordResolver : DV_DBFIDXResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver 
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Gives 37 as a boxed int and returns true, ignoring the property bag.
			value = 37;
			return true; 
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// False for every property bag.
			return false;
		}
		public String[] GetDependencies()
		{
			// Null is returned rather than an array, so callers must check for null.
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "NAME"
/// </summary>
	internal sealed class DV_DBFIDXNAMEResolver : DV_DBFIDXResourceResolverBase
	{
		public String[] GetDependencies()
		{
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "LOC"
/// </summary>
	internal sealed class DV_DBFIDXLOCResolver : DV_DBFIDXResourceResolverBase
	{
		public String[] GetDependencies()
		{
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "EXTNAM"
/// </summary>
	internal sealed class DV_DBFIDXEXTNAMResolver : DV_DBFIDXResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver 
	{
		/// <summary>
		/// Stored value first, display text second; the array is static and shared by all
		/// instances.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
		{
		new ValuesItem("YES", "Yes"),
		new ValuesItem("NO", "No")

		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = "YES"; return true;}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name)
		{
			// Delegates to ResolverBase with the array that GetValues also returns, so both see
			// the same two items.
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values,value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			// Only one of YES or NO can be selected.
			return false;
		}
		public String[] GetDependencies()
		{
			return null;
		}
	}
 }
