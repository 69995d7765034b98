/*
 * Builds the two property definitions of a workflow role, the parent role reference and the role's
 * document list, and appends them to the given collection. Before that, it installs the context
 * resolver of a shared static RolePropertyResolverFactory. Both definitions are typed by
 * assembly-qualified name strings, have an empty converter name and share the role category. Both
 * are bound to their resolvers through SetResolvers, and each of those resolvers reports its
 * property as invisible.
 */
using System;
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
	public sealed class RoleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Built once per type; its constructor registers the resolvers for both role properties.
		/// </summary>
		static IResolverFactory m_factory = new RolePropertyResolverFactory();
		/// <summary>
		/// Always null here; it is passed as the parent resolver for both definitions.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		#region IDefinitionLoader Members

		public void Accept(PropDefinitionCollection properties)
		{
			// Indica que tipo de resolver de contexto se ha de utlizar
			properties.ContextResolver = m_factory.GetContextResolver();

			////////////////////////////////////////////////////////////
			// Workflow Role
			///////////////////////////////////////////////////////////
			PropDefinition def = new PropDefinition(PropertiesRole.PWFRoleParent_PROPERTY, "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = Resources.PWFRoleParent_DISPLAYNAME;
			def.Description = Resources.PWFRoleParent_DESCRIPTION;
			def.ConverterTypeName = "";
			def.Category = Resources.RoleCategory;

			// Atributtes
			List<Attribute> attributes = new List<Attribute>();
			// CustomAttributeFactory builds this attribute from text; only the parent reference
			// receives one, and the document list gets an empty array.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));

			def.Resolvers.SetResolvers(PropertiesRole.PROVIDERREFERENCE, PropertiesRole.PWFRoleParent_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
            
            //Role documents list.
			def	= new PropDefinition(PropertiesRole.PWFRoleDocumentsList_PROPERTY, "Jalnora.Aldanix.Common.Objects.Role.RoleBusinessProcessDocumentList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName		= Resources.PWFRoleDocumentList_DISPLAYNAME;
			def.Description		= Resources.PWFRoleDocumentList_DESCRIPTION;
			def.ConverterTypeName	= "";
			def.Category			= Resources.RoleCategory;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRole.PROVIDERREFERENCE, PropertiesRole.PWFRoleDocumentsList_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);
            
		}
		#endregion
	}
}
