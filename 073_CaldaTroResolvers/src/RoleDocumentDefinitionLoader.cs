/*
 * Builds the property definitions for a role's access to a document: a reference to the document
 * plus create, read, update and delete flags, appended in that order to the caller's collection.
 * Accept first sets the collection's context resolver from a shared static
 * RoleDocumentPropertyResolverFactory. Each definition then gets resource text, the role-document
 * category, a converter name and an empty attribute array, and is bound to its resolvers through
 * SetResolvers. The four flags are Boolean with BooleanConverter, and only read has a default,
 * true, which RoleDocumentPWFDocReadEnabledResolver repeats.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Storage;
using Jalnora.Common.Resources;

using Jalnora.Architecture.Common.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Framework.Authorizations;

using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using CaldaTro.Common.TypeEditors;

namespace CaldaTro.Resolvers
{
	public sealed class RoleDocumentDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Shared by all instances; its constructor registers one resolver per role-document
		/// property.
		/// </summary>
		static IResolverFactory m_factory = new RoleDocumentPropertyResolverFactory();
		/// <summary>
		/// Null, and passed as the parent resolver for every definition.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		#region IDefinitionLoader Members

		public void Accept(PropDefinitionCollection properties)
		{
			// Indica que tipo de resolver de contexto se ha de utlizar
			properties.ContextResolver = m_factory.GetContextResolver();

			////////////////////////////////////////////////////////////
			// Workflow Document
			PropDefinition def = new PropDefinition(PropertiesRoleDocument.PWFDocRef_PROPERTY, "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// The reference uses its description resource for both display name and description,
			// whereas each flag has a separate display-name string.
			def.DisplayName	   = Resources.PWFDocRef_DESCRIPTION;
			def.Description	   = Resources.PWFDocRef_DESCRIPTION;
			def.ConverterTypeName	= "";
			def.Category			= Resources.RoleDocumentCategory;
			// The attribute arrays stay empty for all five definitions.
			List<Attribute> attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRoleDocument.PROVIDERREFERENCE, PropertiesRoleDocument.PWFDocRef_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			// Each flag definition below follows this pattern; only the resource names and the
			// property key change.
			def						= new PropDefinition(PropertiesRoleDocument.PWFDocCreateEnabled_PROPERTY, typeof(Boolean).FullName);
			def.DisplayName			= Resources.PWFDocCreateEnabled_DISPLAYNAME;
			def.Description			= Resources.PWFDocCreateEnabled_DESCRIPTION;
			def.ConverterTypeName	= typeof(BooleanConverter).AssemblyQualifiedName;
			def.Category			= Resources.RoleDocumentCategory;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRoleDocument.PROVIDERREFERENCE, PropertiesRoleDocument.PWFDocCreateEnabled_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

            def = new PropDefinition(PropertiesRoleDocument.PWFDocReadEnabled_PROPERTY, typeof(Boolean).FullName);
            def.DisplayName = Resources.PWFDocReadEnabled_DISPLAYNAME;
            def.Description = Resources.PWFDocReadEnabled_DESCRIPTION;
            def.ConverterTypeName = typeof(BooleanConverter).AssemblyQualifiedName;
            def.Category = Resources.RoleDocumentCategory;
            // Read access is on by default; create, update and delete get no DefaultValue here and
            // no default resolver.
            def.DefaultValue = true;
            attributes = new List<Attribute>();
            def.Resolvers.SetResolvers(PropertiesRoleDocument.PROVIDERREFERENCE, PropertiesRoleDocument.PWFDocReadEnabled_PROPERTY, m_parentResolver, m_factory, false);
            def.Attributes = attributes.ToArray();
            properties.Add(def);

			def						= new PropDefinition(PropertiesRoleDocument.PWFDocUpdateEnabled_PROPERTY, typeof(Boolean).FullName);
			def.DisplayName			= Resources.PWFDocUpdateEnabled_DISPLAYNAME;
			def.Description			= Resources.PWFDocUpdateEnabled_DESCRIPTION;
			def.ConverterTypeName	= typeof(BooleanConverter).AssemblyQualifiedName;
			def.Category			= Resources.RoleDocumentCategory;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRoleDocument.PROVIDERREFERENCE, PropertiesRoleDocument.PWFDocUpdateEnabled_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			def						= new PropDefinition(PropertiesRoleDocument.PWFDocDeleteEnabled_PROPERTY, typeof(Boolean).FullName);
			def.DisplayName			= Resources.PWFDocDeleteEnabled_DISPLAYNAME;
			def.Description			= Resources.PWFDocDeleteEnabled_DESCRIPTION;
			def.ConverterTypeName	= typeof(BooleanConverter).AssemblyQualifiedName;
			def.Category			= Resources.RoleDocumentCategory;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRoleDocument.PROVIDERREFERENCE, PropertiesRoleDocument.PWFDocDeleteEnabled_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);
		}
		#endregion
	}
}
