/*
 * Builds the property definitions for the DV_DBFCDX data view: HelpKeyword, NAME, LOC and EXTNAM.
 * Its factory constructor registers one resolver object under each of these keys. The loader keeps
 * that factory in a static field, and Accept uses it to bind each new PropDefinition to its
 * resolver by key. The resolvers share a base class that lazily creates a single ResourceManager
 * for the data view. Only the HelpKeyword resolver, which also reports the property as not
 * visible, and the EXTNAM resolver, which lists YES and NO, supply default values.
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

	public sealed class DV_DBFCDXPropertyResolverFactory: ResolverFactoryBase
	{
		public DV_DBFCDXPropertyResolverFactory() : base()
		{
			// The string keys registered here are the lookup names that Accept passes to
			// SetResolvers for each property.
			m_BasicResolvers.Add("HelpKeyword", new DV_DBFCDXHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DV_DBFCDXNAMEResolver());
			m_BasicResolvers.Add("LOC", new DV_DBFCDXLOCResolver());
			m_BasicResolvers.Add("EXTNAM", new DV_DBFCDXEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	} 
		public sealed class DV_DBFCDXDefinitionLoader : IDefinitionLoader
		{
			/// <summary>
			/// Initialized once with the loader type, so all calls to Accept share this factory and
			/// its resolver instances.
			/// </summary>
			private static IResolverFactory m_factory = new DV_DBFCDXPropertyResolverFactory(); 
			/// <summary>
			/// Stays null, so SetResolvers is never given a parent resolver in this loader.
			/// </summary>
			private static IParentResolver m_parentResolver = null; 
			public void Accept(PropDefinitionCollection properties)
			{
				// Assigned before any definition is added to the collection.
				properties.ContextResolver = m_factory.GetContextResolver();

		
					// Int32 here, the Int32Converter and the int default of 36 from the
					// HelpKeyword resolver all agree.
					PropDefinition propDefinition = new PropDefinition("HelpKeyword", "System.Int32");
					propDefinition.DisplayName="HelpKeyword";
					propDefinition.Description="HelpKeyword";
					propDefinition.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// The escaped backslash makes the category text \Dataviews.
					propDefinition.Category="\\Dataviews";
					#region Attributes

					// No attribute is ever added, so the array assigned below is always empty.
					List<Attribute> attributes = new List<Attribute>();
					// The prefix names this data view, and the key is the one
					// DV_DBFCDXPropertyResolverFactory registered for HelpKeyword.
					propDefinition.Resolvers.SetResolvers("DV_DBFCDX", "HelpKeyword", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					// Each block assigns fresh objects to propDefinition and attributes, so
					// definitions already added are not touched.
					propDefinition = new PropDefinition("NAME", "System.String");
					propDefinition.DisplayName="Name";
					propDefinition.Description="Name";
					propDefinition.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					propDefinition.Category="\\Dataviews";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_DBFCDX", "NAME", m_parentResolver, m_factory, false); 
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
					propDefinition.Resolvers.SetResolvers("DV_DBFCDX", "LOC", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					propDefinition = new PropDefinition("EXTNAM", "System.String");
					propDefinition.DisplayName="Use external name";
					propDefinition.Description="Use external name";
					// The version and token must match the deployed Jalnora.Common.Properties
					// assembly.
					propDefinition.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					propDefinition.Category="\\Dataviews";
					// Has to match the "YES" default of DV_DBFCDXEXTNAMResolver and one of the
					// stored values in its m_values.
					propDefinition.DefaultValue="YES";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_DBFCDX", "EXTNAM", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
			}
		}
	/// <summary>
/// Resolver de la propiedad referida a cadenas en Resources
/// </summary>
	internal class DV_DBFCDXResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// One static manager is shared by every resolver that derives from this class.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
	public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// Resources are loaded from the assembly that holds the calling resolver's runtime
				// type, under the base name CaldaTro.Resolvers.Resources.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);  
			}
		return m_ResourceManager; 
		}
	}
	/// <summary>
/// Resolver de la propiedad "HelpKeyword"
/// </summary>
	internal sealed class DV_DBFCDXHelpKeywordResolver : DV_DBFCDXResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver 
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Always 36, boxed as an int, whatever the property bag holds.
			value = 36;
			return true; 
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Reports the property as not visible for every property bag.
			return false;
		}
		public String[] GetDependencies()
		{
			// Returns null instead of an empty array, so callers of GetDependencies have to allow
			// for null.
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "NAME"
/// </summary>
	internal sealed class DV_DBFCDXNAMEResolver : DV_DBFCDXResourceResolverBase
	{
		/// <summary>
		/// Only GetDependencies is added; all other behavior is inherited.
		/// </summary>
		public String[] GetDependencies()
		{
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "LOC"
/// </summary>
	internal sealed class DV_DBFCDXLOCResolver : DV_DBFCDXResourceResolverBase
	{
		public String[] GetDependencies()
		{
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "EXTNAM"
/// </summary>
	internal sealed class DV_DBFCDXEXTNAMResolver : DV_DBFCDXResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver 
	{
		/// <summary>
		/// The first string is the stored value and the second is the text shown; every instance
		/// shares this static array.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
		{
		new ValuesItem("YES", "Yes"),
		new ValuesItem("NO", "No")

		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = "YES"; return true;}
		/// <summary>
		/// The same static array instance is returned on every call.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			// Reverse lookup through ResolverBase against the same array, so a stored value maps
			// back to its item name.
			return base.GetName(m_values,value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			// False: a single choice, never YES and NO together.
			return false;
		}
		public String[] GetDependencies()
		{
			return null;
		}
	}
 }
