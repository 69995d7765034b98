/*
 * Builds the property definitions for the DV_DB2COMMONSERVERS data view: HelpKeyword, NAME, SCHEMA
 * and EXTNAM. A static factory registers one resolver per property key. Accept then builds a
 * PropDefinition for each key, sets its type, converter, display text and category, and links it
 * to that factory under the same key. All four resolvers inherit one lazily created
 * ResourceManager from a shared base class. The HelpKeyword resolver supplies an int default and
 * reports the property as not visible; the EXTNAM resolver supplies "YES" and a two-item value
 * list.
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

	public sealed class DV_DB2COMMONSERVERSPropertyResolverFactory: ResolverFactoryBase
	{
		public DV_DB2COMMONSERVERSPropertyResolverFactory() : base()
		{
			// Each key must match the second argument of the corresponding SetResolvers call in
			// Accept; SCHEMA takes the place that LOC has in some other data views.
			m_BasicResolvers.Add("HelpKeyword", new DV_DB2COMMONSERVERSHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DV_DB2COMMONSERVERSNAMEResolver());
			m_BasicResolvers.Add("SCHEMA", new DV_DB2COMMONSERVERSSCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DV_DB2COMMONSERVERSEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	} 
		public sealed class DV_DB2COMMONSERVERSDefinitionLoader : IDefinitionLoader
		{
			/// <summary>
			/// Created once per process as a static field, so every collection filled by Accept is
			/// wired to the same resolver objects.
			/// </summary>
			private static IResolverFactory m_factory = new DV_DB2COMMONSERVERSPropertyResolverFactory(); 
			/// <summary>
			/// Never assigned anything but null, so no property here is given a parent resolver.
			/// </summary>
			private static IParentResolver m_parentResolver = null; 
			public void Accept(PropDefinitionCollection properties)
			{
				// Done first so the collection has its context resolver before the definitions are
				// added.
				properties.ContextResolver = m_factory.GetContextResolver();

		
					// The Int32 type matches the Int32Converter and the boxed int default of
					// DV_DB2COMMONSERVERSHelpKeywordResolver; change all three together.
					PropDefinition propDefinition = new PropDefinition("HelpKeyword", "System.Int32");
					propDefinition.DisplayName="HelpKeyword";
					propDefinition.Description="HelpKeyword";
					propDefinition.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// In C# source "\\Dataviews" is the text \Dataviews, with a single backslash.
					propDefinition.Category="\\Dataviews";
					#region Attributes

					// Stays empty, so each property's Attributes ends up as a zero-length array.
					List<Attribute> attributes = new List<Attribute>();
					// The data view prefix comes first, then the property key that was registered
					// in this data view's factory.
					propDefinition.Resolvers.SetResolvers("DV_DB2COMMONSERVERS", "HelpKeyword", m_parentResolver, m_factory, false); 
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
					propDefinition.Resolvers.SetResolvers("DV_DB2COMMONSERVERS", "NAME", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					// SCHEMA is a plain string property like NAME, with display text "Schema
					// name".
					propDefinition = new PropDefinition("SCHEMA", "System.String");
					propDefinition.DisplayName="Schema name";
					propDefinition.Description="Schema name";
					propDefinition.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					propDefinition.Category="\\Dataviews";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_DB2COMMONSERVERS", "SCHEMA", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
		
					propDefinition = new PropDefinition("EXTNAM", "System.String");
					propDefinition.DisplayName="Use external name";
					propDefinition.Description="Use external name";
					propDefinition.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					propDefinition.Category="\\Dataviews";
					// Kept in step with the EXTNAM resolver, whose GetDefaultValue also yields
					// "YES" and whose m_values lists "YES" as a stored value.
					propDefinition.DefaultValue="YES";
					#region Attributes

					attributes = new List<Attribute>();
					propDefinition.Resolvers.SetResolvers("DV_DB2COMMONSERVERS", "EXTNAM", m_parentResolver, m_factory, false); 
					propDefinition.Attributes = attributes.ToArray();
					#endregion
				properties.Add(propDefinition);
			}
		}
	/// <summary>
/// Resolver de la propiedad referida a cadenas en Resources
/// </summary>
	internal class DV_DB2COMMONSERVERSResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Being static in this non-generic base, the field is shared by every resolver class
		/// derived from it.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
	public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// The manager is created only on the first call; later calls return the same
				// instance.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);  
			}
		return m_ResourceManager; 
		}
	}
	/// <summary>
/// Resolver de la propiedad "HelpKeyword"
/// </summary>
	internal sealed class DV_DB2COMMONSERVERSHelpKeywordResolver : DV_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver 
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Sets the out value to 33 as a boxed int and returns true for any property bag.
			value = 33;
			return true; 
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The answer is the same, false, for every property bag.
			return false;
		}
		public String[] GetDependencies()
		{
			// Null is returned instead of an array, so callers must handle null.
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "NAME"
/// </summary>
	internal sealed class DV_DB2COMMONSERVERSNAMEResolver : DV_DB2COMMONSERVERSResourceResolverBase
	{
		/// <summary>
		/// Apart from this method, this resolver relies entirely on its base classes.
		/// </summary>
		public String[] GetDependencies()
		{
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "SCHEMA"
/// </summary>
	internal sealed class DV_DB2COMMONSERVERSSCHEMAResolver : DV_DB2COMMONSERVERSResourceResolverBase
	{
		public String[] GetDependencies()
		{
			return null; 
		}
	} 
	/// <summary>
/// Resolver de la propiedad "EXTNAM"
/// </summary>
	internal sealed class DV_DB2COMMONSERVERSEXTNAMResolver : DV_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver 
	{
		/// <summary>
		/// Stored values "YES" and "NO" pair with display texts "Yes" and "No"; the static array is
		/// shared across instances.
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
			// Name lookup is delegated to ResolverBase using this same array, so it sees exactly
			// the items that GetValues exposes.
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values,value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			// Returning false restricts the property to one value at a time.
			return false;
		}
		public String[] GetDependencies()
		{
			return null;
		}
	}
 }
