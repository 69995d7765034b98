/*
 * Defines the six properties of the Dashboard instance when Accept is handed its property
 * collection. Each definition gets a name, a .NET type name, display text, a converter, the
 * "\PATTERN" category, an attribute array, and resolvers bound by property name to the one static
 * factory. The booleans default to false and Signatures to empty text, while PMPTAssocTable and
 * caption set no default. The parent resolver passed every time is the static null field, and both
 * static fields are shared by every loader instance.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.Dashboard.Resolvers
{
	/// <summary>
	/// The Dashboard instance's own properties (DashboardCustomProperties.GetInstanceProperties):
	/// those its resolvers stand for (IsMain, Signatures, IsPrompt, IsUserPrompt, PMPTAssocTable,
	/// caption), defined as the smart-device panels define them.
	/// </summary>
	public sealed class PATTERNDefinitionLoader : IDefinitionLoader
	{
		private static IResolverFactory m_factory = new PATTERNPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			// The collection's context resolver comes from the same shared factory instance that
			// every property below binds its resolvers to.
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition pd;
			List<Attribute> attrs;

			pd = new PropDefinition("IsMain", typeof(System.Boolean).FullName);
			pd.DisplayName = "Main program";
			pd.Description = "Main program";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			// The name passed here is the key under which the factory registered this property's
			// resolver, so renaming a property means changing both places.
			pd.Resolvers.SetResolvers("PATTERN", "IsMain", m_parentResolver, m_factory);
			// attrs stays empty for every property except the associated table, so most
			// definitions get an empty attribute array.
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("Signatures", typeof(System.String).FullName);
			pd.DisplayName = "Signatures";
			pd.Description = "Signatures";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			pd.DefaultValue = "";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "Signatures", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("IsPrompt", typeof(System.Boolean).FullName);
			pd.DisplayName = "IsPrompt";
			pd.Description = "IsPrompt";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "IsPrompt", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("IsUserPrompt", typeof(System.Boolean).FullName);
			pd.DisplayName = "Is User Prompt";
			pd.Description = "Prompt was modified by user, it will not be generated automatically if associated table changes";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "IsUserPrompt", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Unlike the others, this type name is given as text rather than taken from a typeof,
			// and the converter is named by a string for another assembly.
			pd = new PropDefinition("PMPTAssocTable", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Associated table";
			pd.Description = "Associated table";
			pd.ConverterTypeName = "CaldaTro.Common.Converters.TableCompositionConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN";
			attrs = new List<Attribute>();
			// The settings attribute is built from its text; its arguments name one allowed object
			// type by id and declare references as weak.
			attrs.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=857CA50E-7905-0000-0007-C5D9FF2975EC,DeclareReferences=Weak),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.Resolvers.SetResolvers("PATTERN", "PMPTAssocTable", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);


			pd = new PropDefinition("caption", typeof(System.String).FullName);
			pd.DisplayName = "Caption";
			pd.Description = "Literal to appear in the Form's caption.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			attrs = new List<Attribute>();
			// Caption is the only property with flags: one keeps it out of metadata serialization,
			// and the other marks it as a translatable string.
			pd.AddFlag("SerializeToMetadata", "false");
			pd.AddFlag("TranslatableString", "");
			pd.Resolvers.SetResolvers("PATTERN", "caption", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
		}
	}
}
