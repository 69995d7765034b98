/*
 * Supplies property definitions and resolvers for an object type registered under "AldanixInfo":
 * one version string and three DateTime timestamps, all filed under the category "\AldanixInfo".
 * AldanixInfoDefinitionLoader.Accept first installs the factory's context resolver on the
 * collection, then builds each PropDefinition and binds it through SetResolvers to the single
 * static AldanixInfoPropertyResolverFactory. That factory's constructor registers one resolver per
 * property name, and those names are the keys the loader passes. The four resolvers add nothing
 * beyond the resource-manager base and report no dependencies of their own.
 */
namespace CaldaTro.Resolvers
{
	using System;
	using System.Collections.Generic;
	using System.Resources;
	using CaldaTro.Common.Resolvers;
	using Jalnora.Common.Properties;
	using Jalnora.Architecture.Common.Properties;

	/// <summary>
	/// Base for the AldanixInfo resolvers. It hands out the ResourceManager for the
	/// "CaldaTro.Resolvers.Resources" resource set.
	/// </summary>
	internal class AldanixInfoResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so the one instance is shared by this base and every resolver class derived from
		/// it, not held per resolver.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			// Created on the first call and reused on every later call, so the resource set is
			// opened once per process.
			if (m_ResourceManager == null)
			{
				// GetType() returns the runtime subclass, so the resources are looked up in the
				// assembly that defines the concrete resolver.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	#region PWFAldanixVersion
	/// <summary>
	/// Carries no default, visibility or value list, so the property behaves as a plain field;
	/// returning null from GetDependencies lists no other property it must follow.
	/// </summary>
	internal sealed class AldanixInfoPWFAldanixVersionResolver : AldanixInfoResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFThemesXpzTimestamp
	internal sealed class AldanixInfoPWFThemesXpzTimestampResolver : AldanixInfoResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFLangsXpzTimestamp
	internal sealed class AldanixInfoPWFLangsXpzTimestampResolver : AldanixInfoResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFApiXpzTimestamp
	internal sealed class AldanixInfoPWFApiXpzTimestampResolver : AldanixInfoResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	/// <summary>
	/// Maps each AldanixInfo property name to its resolver and provides the context resolver that
	/// the loader attaches to the whole collection.
	/// </summary>
	public sealed class AldanixInfoPropertyResolverFactory : ResolverFactoryBase
	{
		public AldanixInfoPropertyResolverFactory()
		{
			// These keys match the property names the loader passes to SetResolvers, which is how
			// each definition is paired with its resolver.
			m_BasicResolvers.Add("PWFAldanixVersion", new AldanixInfoPWFAldanixVersionResolver());
			m_BasicResolvers.Add("PWFThemesXpzTimestamp", new AldanixInfoPWFThemesXpzTimestampResolver());
			m_BasicResolvers.Add("PWFLangsXpzTimestamp", new AldanixInfoPWFLangsXpzTimestampResolver());
			m_BasicResolvers.Add("PWFApiXpzTimestamp", new AldanixInfoPWFApiXpzTimestampResolver());
			// Set once in the constructor; GetContextResolver on the factory hands this instance
			// to the loader.
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}
		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			/// <summary>
			/// The context for every property of this object type depends on "PWFTaskType", which
			/// the Gateway visibility resolver also reads through the context.
			/// </summary>
			private string[] m_Dependencies = new string[] { "PWFTaskType" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
	/// <summary>
	/// Fills a PropDefinitionCollection with the four AldanixInfo properties, in the order they are
	/// added.
	/// </summary>
	public sealed class AldanixInfoDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One factory per process, shared by all Accept calls and by every definition they create,
		/// so the resolver instances are shared as well.
		/// </summary>
		private static IResolverFactory m_factory = new AldanixInfoPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;
		public void Accept(PropDefinitionCollection properties)
		{
			// Installed before any property is added, so every definition below is evaluated with
			// the same context resolver.
			properties.ContextResolver = m_factory.GetContextResolver();
			#region PWFAldanixVersion
			PropDefinition propDefinition = new PropDefinition("PWFAldanixVersion", "System.String");
			propDefinition.DisplayName = "ALDANIX Version";
			propDefinition.Description = "ALDANIX Version";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\AldanixInfo";

			//Attributes
			List<System.Attribute> attributes = new List<System.Attribute>();

			// Binds this definition to the factory resolver under object type "AldanixInfo" and
			// key "PWFAldanixVersion"; the parent resolver passed here is the static null field.
			propDefinition.Resolvers.SetResolvers("AldanixInfo", "PWFAldanixVersion", m_parentResolver, m_factory, false);

			// The list is left empty, so each definition in this file gets a zero-length attribute
			// array.
			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFThemesXpzTimestamp
			// Unlike the version property, the three timestamp properties use a fully qualified
			// DateTime type name.
			propDefinition = new PropDefinition("PWFThemesXpzTimestamp", "System.DateTime, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
			propDefinition.DisplayName = "Themes Xpz Timestamp";
			propDefinition.Description = "Themes Xpz Timestamp";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\AldanixInfo";

			//Attributes
			attributes = new List<System.Attribute>();

			propDefinition.Resolvers.SetResolvers("AldanixInfo", "PWFThemesXpzTimestamp", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFLangsXpzTimestamp
			propDefinition = new PropDefinition("PWFLangsXpzTimestamp", "System.DateTime, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
			propDefinition.DisplayName = "Langs Xpz Timestamp";
			propDefinition.Description = "Langs Xpz Timestamp";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\AldanixInfo";

			//Attributes
			attributes = new List<System.Attribute>();

			propDefinition.Resolvers.SetResolvers("AldanixInfo", "PWFLangsXpzTimestamp", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFApiXpzTimestamp
			propDefinition = new PropDefinition("PWFApiXpzTimestamp", "System.DateTime, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
			propDefinition.DisplayName = "Api Xpz Timestamp";
			propDefinition.Description = "Api Xpz Timestamp";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\AldanixInfo";

			//Attributes
			attributes = new List<System.Attribute>();

			propDefinition.Resolvers.SetResolvers("AldanixInfo", "PWFApiXpzTimestamp", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

		}
	}
}
