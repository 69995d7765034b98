/*
 * Builds the ten SDTLEVEL property definitions in a fixed order: Name, Description, OBJ_TYPE,
 * AttCollection, idCollectionItemName, four XML Information entries and idJsonName. Each block
 * creates a PropDefinition and sets its labels, converter, category and any default. It then adds
 * flags and calls SetResolvers with the shared factory, which holds the rule objects for that
 * property name. The collection's context resolver comes from the same factory and is set before
 * any property is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	#region Definition Loader

	public sealed class SDTLEVELDefinitionLoader : IDefinitionLoader
	{
		#region class static members

		/// <summary>
		/// One factory instance serves every Accept call; its constructor fills the resolver tables
		/// keyed by the same property names passed to SetResolvers below.
		/// </summary>
		private static IResolverFactory m_factory = new SDTLEVELPropertyResolverFactory();
		/// <summary>
		/// Handed to every SetResolvers call as the parent resolver and never assigned in this
		/// class, so it stays null.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		#endregion class static members

		public void Accept(PropDefinitionCollection properties)
		{
			// Set first so the collection has its context resolver before any definition arrives;
			// the factory's context resolver declares AttEditReadonly and IsStandardVariable as
			// dependencies.
			properties.ContextResolver = m_factory.GetContextResolver();


			PropDefinition prop = null;
			// Reused holder, recreated in each block before ToArray copies it into that property's
			// definition.
			List<Attribute> attributes = null;


			/* SDTLEVEL/Name MCL AND A */

			prop = new PropDefinition("Name", "System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			// Assembly-qualified name of the framework string converter; the same string repeats
			// in every text property, so a change must be made in each block.
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			// Category is a backslash-separated path; later blocks use deeper paths under
			// SDTLEVEL, such as the XML and Json information groups.
			prop.Category = "\\Base properties";

			attributes = new List<Attribute>();
			prop.AddFlag("Specificable", "");
			// SpecificationName maps this property to ObjName, and each later block names its own
			// mapping. Only Name and Description also get the Specificable and Vallevan flags.
			prop.AddFlag("SpecificationName", "ObjName");
			prop.AddFlag("AssertSDTProperty", "");
			prop.AddFlag("Vallevan", "");
			// The property name passed here is the key under which SDTLEVELPropertyResolverFactory
			// registered this property's resolvers, so renaming one without the other separates
			// them.
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"Name",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);


			/* SDTLEVEL/Description MCL AND A */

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
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"Description",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);


			/* SDTLEVEL/OBJ_TYPE MCL AND A */

			prop = new PropDefinition("OBJ_TYPE", "System.String");
			prop.DisplayName = "Object type";
			prop.Description = "Object type";
			// OBJ_TYPE, idWRAPPEDCOLLECTION and idXmlInclude use this standard-values converter,
			// and they are exactly the SDTLEVEL properties whose resolvers implement
			// IValuesResolver.
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\SDTLEVEL";
			// Same code that SDTLEVELOBJ_TYPEResolver.GetDefaultValue returns; change both
			// together.
			prop.DefaultValue = "id_OTYPE_ATT";

			attributes = new List<Attribute>();
			// Export false is the only flag on OBJ_TYPE; its resolver also keeps it hidden and
			// read-only.
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"OBJ_TYPE",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);

			
			/* SDTLEVEL/AttCollection MCL AND A */

			prop = new PropDefinition("AttCollection", "System.Boolean");
			prop.DisplayName = "Collection";
			prop.Description = "Collection";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDTLEVEL";
			// Boxed bool default, agreeing with SDTLEVELAttCollectionResolver.GetDefaultValue; the
			// factory also registers a separate custom default resolver for this key.
			prop.DefaultValue = false;

			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"AttCollection",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);


			/* SDTLEVEL/idCollectionItemName MCL AND A */

			prop = new PropDefinition("idCollectionItemName", "System.String");
			prop.DisplayName = "Collection Item Name";
			prop.Description = "Collection Item Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// No DefaultValue here; the factory registers SdtCollectionItemNameDefaultResolver for
			// this key, and its resolver shows it only when AttCollection is not false.
			prop.Category = "\\SDTLEVEL";

			attributes = new List<Attribute>();
			prop.AddFlag("SpecificationName", "CollectionItemName");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"idCollectionItemName",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);


			/* SDTLEVEL/XML Information/idXmlName MCL AND A */

			prop = new PropDefinition("idXmlName", "System.String");
			prop.DisplayName = "XML Name";
			prop.Description = "XML Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDTLEVEL\\XML Information";
			prop.DefaultValue = "";

			attributes = new List<Attribute>();
			prop.AddFlag("SpecificationName", "XmlName");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"idXmlName",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);


			/* SDTLEVEL/XML Information/idXmlNamespace MCL AND A */

			prop = new PropDefinition("idXmlNamespace", "System.String");
			prop.DisplayName = "XML Namespace";
			prop.Description = "XML Namespace";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDTLEVEL\\XML Information";
			prop.DefaultValue = "";

			attributes = new List<Attribute>();
			prop.AddFlag("SpecificationName", "XmlNamespace");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"idXmlNamespace",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);


			/* SDTLEVEL/XML Information/idWRAPPEDCOLLECTION MCL AND A */

			prop = new PropDefinition("idWRAPPEDCOLLECTION", "System.String");
			prop.DisplayName = "Collection Serialization";
			prop.Description = "Collection Serialization";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\SDTLEVEL\\XML Information";
			// idXmlName applies only while this value is idXmlCollectionWrapped, and this property
			// itself applies only when AttCollection is true.
			prop.DefaultValue = "idXmlCollectionWrapped";

			attributes = new List<Attribute>();
			prop.AddFlag("SpecificationName", "CollectionSerialization");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"idWRAPPEDCOLLECTION",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);


			/* SDTLEVEL/XML Information/idXmlInclude MCL AND A */

			prop = new PropDefinition("idXmlInclude", "System.String");
			prop.DisplayName = "XML Null Serialization";
			prop.Description = "XML Null Serialization";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// No DefaultValue set; the factory supplies XmlNullSerializationDefaultResolver for
			// this key instead.
			prop.Category = "\\SDTLEVEL\\XML Information";

			attributes = new List<Attribute>();
			prop.AddFlag("SpecificationName", "XmlInclude");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"idXmlInclude",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);
			

            #region Json

			/* SDTLEVEL/Json Information/idJsonName MCL AND A */

			prop = new PropDefinition("idJsonName", "System.String");
			prop.DisplayName = "Json Name";
			prop.Description = "Json Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDTLEVEL\\Json Information";
			prop.DefaultValue = "";

			attributes = new List<Attribute>();
			prop.AddFlag("SpecificationName", "JsonName");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers(
				"SDTLEVEL",
				"idJsonName",
				m_parentResolver,
				m_factory,
				false);

			prop.Attributes = attributes.ToArray();

			properties.Add(prop);

            #endregion Json
		}
	}
	#endregion Definition Loader
}
