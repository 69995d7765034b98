/*
 * Builds the eight property definitions of a document element into a definition collection in one
 * Accept call. It first takes the collection's context resolver from a shared
 * DocumentPropertyResolverFactory. Each definition then gets its type name, display text,
 * converter or editor, category and attributes, and is linked to that factory under the "Document"
 * key and its own name. The property names are the same strings the factory registers its
 * resolvers under, so the two lists must change together whenever a property is added or renamed.
 */
namespace CaldaTro.Resolvers
{
	using System;
	using System.Collections.Generic;
	using Jalnora.Common.Properties;

	public sealed class DocumentDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Static and created once, then shared by every Accept call. This factory's constructor
		/// registers a resolver for each of the eight names defined below.
		/// </summary>
		private static IResolverFactory m_factory = new DocumentPropertyResolverFactory();
		/// <summary>
		/// Never assigned here, so null is passed as the parent resolver in each SetResolvers call.
		/// </summary>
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
			// Name and Description are the only definitions here that set ShouldSerializeType, and
			// both set it to the string "true".
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Document";
			prop.DefaultValue = "";
			List<Attribute> propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Document", "Name", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			// No DefaultValue is set for Description. The factory instead registers an
			// ObjectDescriptionResolver for this name in its custom default table.
			prop = new PropDefinition("Description", "System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Document";
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Document", "Description", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFDocType", "System.String");
			prop.DisplayName = "Type";
			prop.Description = "Type";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\Document";
			// The string "100" is also the default returned by DocumentPWFDocTypeResolver and the
			// last entry of its values list. Changing it here alone would make the two defaults
			// disagree.
			prop.DefaultValue = "100";
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Document", "PWFDocType", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFDocBasedOnTpl", "System.Boolean");
			prop.DisplayName = "Based on template";
			prop.Description = "Based on template";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\Document";
			// The boxed bool false matches System.Boolean. DocumentPWFDocBasedOnTplResolver also
			// reports false as the default and always reports this property as not visible.
			prop.DefaultValue = false;
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Document", "PWFDocBasedOnTpl", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFDocTpl", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Template";
			prop.Description = "Template";
			prop.ConverterTypeName = "";
			prop.Category = @"\Document";
			propAttrsT = new List<Attribute>();
			// The reference settings attribute is built from a string spec carrying an
			// allowed-type identifier and UseDesignModel=true, and is attached only to the
			// template reference.
			propAttrsT.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=1132AC08-290F-4fd1-BD18-64777B7329D1, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.Resolvers.SetResolvers("Document", "PWFDocTpl", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFDocFullTextSearch", "System.Boolean");
			prop.DisplayName = "Enable full text search";
			prop.Description = "Enable full text search";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\Document";
			prop.DefaultValue = false;
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Document", "PWFDocFullTextSearch", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFDocDigSigReq", "System.Boolean");
			prop.DisplayName = "Digital signature required";
			prop.Description = "Digital signature required";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\Document";
			prop.DefaultValue = false;
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Document", "PWFDocDigSigReq", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFOnActionPerformed", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "On action performed";
			prop.Description = "On action performed";
			// Event handler references are edited through this UI type editor instead of a
			// converter.
			prop.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ConverterTypeName = "";
			// This is the only nested category in this method, so this property is filed under an
			// Event Handling subcategory of Document.
			prop.Category = @"\Document\Event Handling";
			propAttrsT = new List<Attribute>();
			// This settings spec is the same string the connector loader attaches to
			// PWFSeqConnCndPrg.
			propAttrsT.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.Resolvers.SetResolvers("Document", "PWFOnActionPerformed", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
		}
		#endregion
	}
}
