/*
 * Builds the property definitions for a connector element and adds them to a definition
 * collection. One Accept call first sets the collection's context resolver from a shared resolver
 * factory. It then creates eleven definitions in a fixed order. Each has a name, a type given as
 * an assembly-qualified name string, display text, a category path and an attribute array. Each is
 * linked to the same factory and parent resolver under the "Connector" key and its own property
 * name, then added to the collection.
 */
namespace CaldaTro.Resolvers
{
	using System;
	using System.Collections.Generic;
	using Jalnora.Common.Properties;

	public sealed class ConnectorDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Static and created once when the type is initialized, so every loader instance and every
		/// Accept call share one factory. It supplies both the collection's context resolver and
		/// the per-property resolvers.
		/// </summary>
		private static IResolverFactory m_factory = new ConnectorPropertyResolverFactory();
		/// <summary>
		/// Never assigned anywhere in this class, so every SetResolvers call below passes null as
		/// the parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
		#region IDefinitionLoader Members

		/// <summary>
		/// Properties are added in the order written here. The second argument to each SetResolvers
		/// call repeats the name given to the PropDefinition constructor just above it, so renaming
		/// a property means changing both strings.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, so the collection already carries the factory's
			// context resolver when the definitions arrive.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;
			prop = new PropDefinition("ResolversTrigger", "System.Boolean");
			prop.DisplayName = "ResolversTrigger";
			prop.Description = "ResolversTrigger";
			// Converter types are given as assembly-qualified name strings rather than type
			// references, so a misspelt name is not caught at compile time.
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// This is the only definition in this method that sets ShouldSerializeType, and it
			// uses the string "false" rather than a boolean.
			prop.ShouldSerializeType = "false";
			// Categories are backslash paths. This one alone is filed under FlowElement; every
			// other definition here goes under Connector.
			prop.Category = @"\FlowElement";
			// A new list is built for each definition so attributes never carry over from one
			// property to the next. Most of these lists stay empty; only PWFSeqConnCndPrg gets an
			// attribute.
			List<Attribute> propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Connector", "ResolversTrigger", m_parentResolver, m_factory, false);
			// List.ToArray copies the contents, so the definition holds its own array rather than
			// the list itself.
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFConnType", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConnectorType, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Connector type";
			prop.Description = "BPMN connector type";
			prop.ConverterTypeName = "";
			prop.Category = @"\Connector";
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Connector", "PWFConnType", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFSeqConnType", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.SequenceFlowConnectorType, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Type";
			prop.Description = "Type";
			prop.ConverterTypeName = "";
			prop.Category = @"\Connector";
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Connector", "PWFSeqConnType", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFSeqConnCndType", "System.String");
			prop.DisplayName = "Condition type";
			prop.Description = "Condition type";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\Connector";
			// The default is the string "R", matching the System.String type declared for this
			// property, which uses a standard-values converter.
			prop.DefaultValue = "R";
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Connector", "PWFSeqConnCndType", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFSeqConnCndRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Condition rule src";
			prop.Description = "Condition rule src";
			prop.ConverterTypeName = "";
			prop.Category = @"\Connector";
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Connector", "PWFSeqConnCndRule", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFSeqConnCndRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Condition rule";
			prop.Description = "Condition rule";
			prop.ConverterTypeName = "";
			prop.Category = @"\Connector";
			prop.DefaultValue = "";
			propAttrsT = new List<Attribute>();
			// Flags are name/value string pairs. This property gets Export and Import both set to
			// the string "false".
			prop.AddFlag("Export", "false");
			prop.AddFlag("Import", "false");
			// RefProp names PWFSeqConnCndRule, the definition added just before this one. Renaming
			// either property means updating this flag too.
			prop.AddFlag("RefProp", "PWFSeqConnCndRule");
			prop.Resolvers.SetResolvers("Connector", "PWFSeqConnCndRuleTxt", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFSeqConnCndRulePrg", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Auto-generated condition rule procedure";
			prop.Description = "Auto-generated condition rule procedure";
			prop.ConverterTypeName = "";
			prop.Category = @"\Connector";
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Connector", "PWFSeqConnCndRulePrg", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFSeqConnCndPrg", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Condition procedure";
			prop.Description = "Condition procedure";
			prop.ConverterTypeName = "";
			prop.Category = @"\Connector";
			propAttrsT = new List<Attribute>();
			// The attribute is built from a single string spec that names the reference settings
			// type, an allowed-type identifier and UseDesignModel=true. It is the only attribute
			// added anywhere in this method.
			propAttrsT.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.Resolvers.SetResolvers("Connector", "PWFSeqConnCndPrg", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFSeqConnCndCode", "System.Int32");
			prop.DisplayName = "Condition code";
			prop.Description = "Condition code";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\Connector";
			// The default is the int 0, matching the System.Int32 type and the Int32Converter
			// named above.
			prop.DefaultValue = 0;
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Connector", "PWFSeqConnCndCode", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFSeqConnText", "System.String");
			prop.DisplayName = "Text";
			prop.Description = "Text";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\Connector";
			prop.DefaultValue = "";
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Connector", "PWFSeqConnText", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("PWFSeqConnSubProcessMappings", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.DataMappingList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Subprocess parameter mappings";
			prop.Description = "Subprocess parameter mappings";
			// This is the only connector definition that names an editor type, so its value is
			// edited through that UI type editor.
			prop.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ApplicationDeclarationEditor.SubProcessParameterMappingsUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ConverterTypeName = "";
			prop.Category = @"\Connector";
			propAttrsT = new List<Attribute>();
			prop.Resolvers.SetResolvers("Connector", "PWFSeqConnSubProcessMappings", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrsT.ToArray();
			properties.Add(prop);
		}
		#endregion
	}
}
