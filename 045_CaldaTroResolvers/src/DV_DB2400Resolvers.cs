/*
 * Builds the property definitions for the DV_DB2400 data view: HelpKeyword, NAME, LOC and EXTNAM.
 * The loader keeps one static factory whose constructor maps each property key to a resolver
 * instance, and Accept creates one PropDefinition per key and binds it to that factory through
 * SetResolvers. Every resolver derives from a base class that creates one ResourceManager on first
 * request and shares it across this data view. Of the four resolvers, only the HelpKeyword and
 * EXTNAM ones supply defaults; HelpKeyword is also reported as not visible, and EXTNAM offers a
 * fixed YES/NO list.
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

	public sealed class DV_DB2400PropertyResolverFactory: ResolverFactoryBase
	{
		public DV_DB2400PropertyResolverFactory() : base()
		{
			// These keys are the same strings Accept passes to SetResolvers, so renaming a key
			// here means renaming it in the loader as well.
			m_BasicResolvers.Add("HelpKeyword", new DV_DB2400HelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DV_DB2400NAMEResolver());
			m_BasicResolvers.Add("LOC", new DV_DB2400LOCResolver());
			m_BasicResolvers.Add("EXTNAM", new DV_DB2400EXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	} 
		public sealed class DV_DB2400DefinitionLoader : IDefinitionLoader
		{
			/// <summary>
			/// Static, so it is built once when the loader type is first used, and its resolver
			/// instances serve every collection passed to Accept.
			/// </summary>
			private static IResolverFactory m_factory = new DV_DB2400PropertyResolverFactory(); 
			/// <summary>
			/// Left null, so SetResolvers receives no parent resolver for any of these properties.
			/// </summary>
			private static IParentResolver m_parentResolver = null; 
			public void Accept(PropDefinitionCollection properties)
			{
				// The context resolver is set on the collection before any definition is added.
				properties.ContextResolver = m_factory.GetContextResolver();

		
					// Declared Int32, which agrees with the Int32Converter below and with the
					// boxed int that the HelpKeyword resolver returns as its default.
					PropDefinition propDefinition = new PropDefinition("HelpKeyword", "System.Int32");
					propDefinition.DisplayName="HelpKeyword";
					propDefinition.Description="HelpKeyword";
					propDefinition.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// The doubled backslash is a C# escape, so the stored category text is
					// \Dataviews with a single backslash.
					propDefinition.Category="\\Dataviews";
					#region Attributes

					// Nothing is ever added to this list, so ToArray below gives a zero-length
					// array.
					List<Attribute> attributes = new List<Attribute>();
					// The first argument is the data view prefix; the second is the property key
					// and matches the key registered in DV_DB2400PropertyResolverFactory.
					propDefinition.Resolvers.SetResolvers("DV_DB2400", "HelpKeyword", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					// propDefinition and attributes are reassigned to new objects in each block,
					// so definitions already added to the collection are left unchanged.
					propDefinition = new PropDefinition("NAME", "System.String");
					propDefinition.DisplayName="Name";
					propDefinition.Description="Name";
					propDefinition.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					propDefinition.Category="\\Dataviews";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_DB2400", "NAME", m_parentResolver, m_factory, false); 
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
					propDefinition.Resolvers.SetResolvers("DV_DB2400", "LOC", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					propDefinition = new PropDefinition("EXTNAM", "System.String");
					propDefinition.DisplayName="Use external name";
					propDefinition.Description="Use external name";
					// The version and token in this type name must match the deployed
					// Jalnora.Common.Properties assembly, or the converter will not load.
					propDefinition.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					propDefinition.Category="\\Dataviews";
					// Must stay equal to the "YES" returned by the EXTNAM resolver's
					// GetDefaultValue and be one of the stored values in its m_values.
					propDefinition.DefaultValue="YES";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_DB2400", "EXTNAM", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
			}
		}
	/// <summary>
/// Resolver de la propiedad referida a cadenas en Resources
/// </summary>
	internal class DV_DB2400ResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static on this base class, so all four resolvers of this data view share one manager,
		/// while each other data view's base class holds its own.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
	public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// GetType returns the derived resolver type, which is declared in this assembly,
				// so the resources are looked up here under the base name
				// CaldaTro.Resolvers.Resources.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);  
			}
		return m_ResourceManager; 
		}
	}
	/// <summary>
/// Resolver de la propiedad "HelpKeyword"
/// </summary>
	internal sealed class DV_DB2400HelpKeywordResolver : DV_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver 
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The value is 32, boxed as an int; the property bag is not consulted, and the method
			// always reports success.
			value = 32;
			return true; 
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// False for every property bag, whatever its contents.
			return false;
		}
		public String[] GetDependencies()
		{
			// Returns null rather than an array, so any caller of GetDependencies has to handle a
			// null result.
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "NAME"
/// </summary>
	internal sealed class DV_DB2400NAMEResolver : DV_DB2400ResourceResolverBase
	{
		/// <summary>
		/// The NAME and LOC resolvers add only this method; everything else comes from the base
		/// classes.
		/// </summary>
		public String[] GetDependencies()
		{
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "LOC"
/// </summary>
	internal sealed class DV_DB2400LOCResolver : DV_DB2400ResourceResolverBase
	{
		public String[] GetDependencies()
		{
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "EXTNAM"
/// </summary>
	internal sealed class DV_DB2400EXTNAMResolver : DV_DB2400ResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver 
	{
		/// <summary>
		/// In each item, the first string is the stored value and the second is the display text;
		/// the array is static, so every instance shares it.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
		{
		new ValuesItem("YES", "Yes"),
		new ValuesItem("NO", "No")

		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = "YES"; return true;}
		/// <summary>
		/// Hands back the static array itself, not a copy.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name)
		{
			// Uses the ResolverBase helper with the same array that GetValues returns, so lookups
			// by name and by value agree on the YES/NO pair.
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values,value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			// False means exactly one value is chosen, never a combination of YES and NO.
			return false;
		}
		public String[] GetDependencies()
		{
			return null;
		}
	}
 }
