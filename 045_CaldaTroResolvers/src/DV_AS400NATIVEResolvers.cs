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

	public sealed class DV_AS400NATIVEPropertyResolverFactory: ResolverFactoryBase
	{
		/// <summary>
		/// Each key added here must match the property name passed to SetResolvers in the loader
		/// below, since the factory finds a property's resolver by that key. Adding the same key
		/// twice would make the dictionary Add throw while the factory is being built.
		/// </summary>
		public DV_AS400NATIVEPropertyResolverFactory() : base()
		{
			m_BasicResolvers.Add("HelpKeyword", new DV_AS400NATIVEHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DV_AS400NATIVENAMEResolver());
			m_BasicResolvers.Add("LOC", new DV_AS400NATIVELOCResolver());
			m_BasicResolvers.Add("RECFMT", new DV_AS400NATIVERECFMTResolver());
			m_BasicResolvers.Add("EXTNAM", new DV_AS400NATIVEEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	} 
		public sealed class DV_AS400NATIVEDefinitionLoader : IDefinitionLoader
		{
			/// <summary>
			/// A single factory is shared by every call to Accept, so the resolver instances
			/// registered in its constructor are shared by all property collections too.
			/// </summary>
			private static IResolverFactory m_factory = new DV_AS400NATIVEPropertyResolverFactory(); 
			/// <summary>
			/// This stays null, so none of these properties gets a parent resolver.
			/// </summary>
			private static IParentResolver m_parentResolver = null; 
			/// <summary>
			/// Fills the collection with the five data view properties in the order the IDE will
			/// list them. Each block builds a new PropDefinition and adds it only after its
			/// resolvers and attributes are set.
			/// </summary>
			public void Accept(PropDefinitionCollection properties)
			{
				properties.ContextResolver = m_factory.GetContextResolver();

		
					// HelpKeyword is declared as System.Int32, yet its resolver's default value is
					// the string "10111". Keep the declared type, the converter and the default
					// consistent when changing any of them.
					PropDefinition propDefinition = new PropDefinition("HelpKeyword", "System.Int32");
					propDefinition.DisplayName="HelpKeyword";
					propDefinition.Description="HelpKeyword";
					propDefinition.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					propDefinition.Category="\\Dataviews";
					#region Attributes

					List<Attribute> attributes = new List<Attribute>();
					// The first argument is the data view prefix and the second is the property
					// key, which must also be a key in the factory's m_BasicResolvers.
					propDefinition.Resolvers.SetResolvers("DV_AS400NATIVE", "HelpKeyword", m_parentResolver, m_factory, false); 
					// The attribute list is always empty here, so every property ends up with a
					// zero-length Attributes array.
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
					propDefinition.Resolvers.SetResolvers("DV_AS400NATIVE", "NAME", m_parentResolver, m_factory, false); 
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
					propDefinition.Resolvers.SetResolvers("DV_AS400NATIVE", "LOC", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					propDefinition = new PropDefinition("RECFMT", "System.String");
					propDefinition.DisplayName="Record format";
					propDefinition.Description="Record format";
					propDefinition.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					propDefinition.Category="\\Dataviews";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_AS400NATIVE", "RECFMT", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					propDefinition = new PropDefinition("EXTNAM", "System.String");
					propDefinition.DisplayName="Use external name";
					propDefinition.Description="Use external name";
					// The converter's assembly version and public key token must match the
					// deployed Jalnora.Common.Properties assembly, or the type name will not
					// load.
					propDefinition.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					propDefinition.Category="\\Dataviews";
					// This default must be one of the names in the EXTNAM resolver's m_values and
					// should agree with the value that resolver's GetDefaultValue returns.
					propDefinition.DefaultValue="YES";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_AS400NATIVE", "EXTNAM", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
			}
		}
#if REPEATED_CLASS // DV_AS400NATIVEResourceResolverBase is built from the single files DV_AS400NATIVE*.cs
	/// <summary>
/// Resolver de la propiedad referida a cadenas en Resources
/// </summary>
	internal class DV_AS400NATIVEResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// This static field belongs to this base class alone. All the resolvers of this data view
		/// share one ResourceManager, which is created lazily on the first call.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
	public System.Resources.ResourceManager GetResourceManager()
		{
			// The check and the assignment are not synchronized, so two threads making the first
			// call at once may each create a manager, and the last one assigned is kept.
			if (m_ResourceManager == null)
			{
				// The base name resolves against the assembly that holds the runtime type. All
				// these resolvers live in this same assembly.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);  
			}
		return m_ResourceManager; 
		}
	}
#endif
#if REPEATED_CLASS // DV_AS400NATIVEHelpKeywordResolver is built from the single files DV_AS400NATIVE*.cs
	/// <summary>
/// Resolver de la propiedad "HelpKeyword"
/// </summary>
	internal sealed class DV_AS400NATIVEHelpKeywordResolver : DV_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver 
	{
		/// <summary>
		/// This returns the hidden help id as a string, although the property is declared as Int32.
		/// The other data view providers return a boxed int here.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "10111";
			return true; 
		}
		/// <summary>
		/// The help id is never shown in the property grid, for any property bag.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public String[] GetDependencies()
		{
			// An empty array means this property depends on no others. The other providers return
			// null here instead.
			return new string[]{}; 
		}
	} 
#endif
#if REPEATED_CLASS // DV_AS400NATIVENAMEResolver is built from the single files DV_AS400NATIVE*.cs
	/// <summary>
/// Resolver de la propiedad "NAME"
/// </summary>
	internal sealed class DV_AS400NATIVENAMEResolver : DV_AS400NATIVEResourceResolverBase
	{
		public String[] GetDependencies()
		{
			return new string[]{}; 
		}
	} 
#endif
#if REPEATED_CLASS // DV_AS400NATIVELOCResolver is built from the single files DV_AS400NATIVE*.cs
	/// <summary>
/// Resolver de la propiedad "LOC"
/// </summary>
	internal sealed class DV_AS400NATIVELOCResolver : DV_AS400NATIVEResourceResolverBase
	{
		public String[] GetDependencies()
		{
			return new string[]{}; 
		}
	} 
#endif
#if REPEATED_CLASS // DV_AS400NATIVERECFMTResolver is built from the single files DV_AS400NATIVE*.cs
	/// <summary>
/// Resolver de la propiedad "RECFMT"
/// </summary>
	internal sealed class DV_AS400NATIVERECFMTResolver : DV_AS400NATIVEResourceResolverBase
	{
		public String[] GetDependencies()
		{
			return new string[]{}; 
		}
	} 
#endif
#if REPEATED_CLASS // DV_AS400NATIVEEXTNAMResolver is built from the single files DV_AS400NATIVE*.cs
	/// <summary>
/// Resolver de la propiedad "EXTNAM"
/// </summary>
	internal sealed class DV_AS400NATIVEEXTNAMResolver : DV_AS400NATIVEResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver 
	{
		/// <summary>
		/// The first string of each item is the stored value, matching the "YES" default, and the
		/// second is its display text. Any value added must also be one that GetValueFromName can
		/// find.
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
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values,value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			// Only one of the listed values may be chosen, so the setting never combines YES and
			// NO.
			return false;
		}
		public String[] GetDependencies()
		{
			return new string[]{};
		}
	}
#endif
 }
