/*
 * Defines the GRP object type's three properties, Name, Description and Key, and the resolvers
 * behind them. GRPDefinitionLoader.Accept builds the definitions and calls SetResolvers with the
 * key "GRP", each property name and a static GRPPropertyResolverFactory. That factory's
 * constructor registers resolvers under the same property names, so the strings in both places
 * must match. All three resolver classes share one lazily created ResourceManager through their
 * common base class.
 */
using System;
using System.Collections.Generic;


using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

using Jalnora.Architecture.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The static field belongs to this base class, so every GRP resolver shares one
	/// ResourceManager.
	/// </summary>
	internal class GRPResourceResolverBase: ResolverBase, IResourceManagerResolver
	{
		private static System.Resources.ResourceManager m_ResourceManager = null;

		public System.Resources.ResourceManager GetResourceManager()
		{
			// The ResourceManager is created on the first request and cached, so later calls
			// return the same instance. The assembly searched is that of the concrete resolver's
			// runtime type.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}


	internal sealed class GRPNameResolver: GRPResourceResolverBase, IValidResolver
	{

#region IValidResolver Members

		/// <summary>
		/// Rejects a value that Compare finds equal to null, then one that TypedCompare finds equal
		/// to the empty string; any other value passes. For example, null and "" are invalid, while
		/// "Main" is valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}

#endregion

#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	internal sealed class GRPDescriptionResolver: GRPResourceResolverBase
	{
		/// <summary>
		/// The description resolver declares Name as its single dependency.
		/// </summary>
		private static string[] m_dependencies = new string[] { "Name" };

#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}


#endregion
	}


	/// <summary>
	/// Key is read-only and hidden whatever the property bag holds.
	/// </summary>
	internal sealed class GRPKeyResolver: GRPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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

	public sealed class GRPPropertyResolverFactory: ResolverFactoryBase
	{
		/// <summary>
		/// Name gets a basic resolver and an after-set handler, Description gets a custom default
		/// resolver and a basic one, and Key gets only a basic one.
		/// </summary>
		public GRPPropertyResolverFactory()
		{
			m_BasicResolvers.Add("Name", new GRPNameResolver());
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new GRPDescriptionResolver());
			m_BasicResolvers.Add("Key", new GRPKeyResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}

	public sealed class GRPDefinitionLoader: IDefinitionLoader
	{
		private static IResolverFactory m_factory = new GRPPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		#region IDefinitionLoader Members

		public void Accept(PropDefinitionCollection properties)
		{
			

			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition prop;
			prop = new PropDefinition("Name", "System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Name and Description both set ShouldSerializeType to the text "true" and share the
			// same four flags, differing only in SpecificationName.
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base properties";
			List<Attribute> attributes = new List<Attribute>();
			prop.AddFlag("Specificable", "");
			prop.AddFlag("SpecificationName", "ObjName");
			prop.AddFlag("AssertSDTProperty", "");
			prop.AddFlag("Vallevan", "");
			
			prop.Resolvers.SetResolvers("GRP", "Name", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Description", "System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base properties";
			attributes = new List<Attribute>();
			prop.AddFlag("Specificable", "");
			prop.AddFlag("SpecificationName", "ObjDesc");
			prop.AddFlag("AssertSDTProperty", "");
			prop.AddFlag("Vallevan", "");
			
			prop.Resolvers.SetResolvers("GRP", "Description", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
			prop = new PropDefinition("Key", "System.Int32");
			// Key is shown as ObjId and is the only GRP property in the \GRP category.
			prop.DisplayName = "ObjId";
			prop.Description = "ObjId";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\GRP";
			attributes = new List<Attribute>();
			
			
			prop.Resolvers.SetResolvers("GRP", "Key", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			
			properties.Add(prop);
		}

		#endregion
	}
}
