/*
 * Builds the XFL property schema. Accept installs the factory's context resolver on the collection
 * it is given. It then creates one PropDefinition per property, fills in its type, display text,
 * converter, category, flags, default and attributes, links resolvers to it by name, and adds it
 * to the collection. The eighteen names passed to SetResolvers match, one for one, the keys under
 * which XFLPropertyResolverFactory registers its basic resolvers. Both fields are static, so every
 * instance and every call shares them.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state, so each Accept call builds the same eighteen definitions in the
	/// same order.
	/// </summary>
	public sealed class XFLDefinitionLoader : IDefinitionLoader
	{
		#region Private Variables

		/// <summary>
		/// Created once, when the class is first used, and passed to every SetResolvers call as
		/// well as used for the context resolver, so all definitions from all calls are wired to
		/// this one factory object.
		/// </summary>
		private static IResolverFactory m_factory = new XFLPropertyResolverFactory();
		/// <summary>
		/// Nothing in this class assigns it, so each SetResolvers call below receives null as its
		/// parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		#endregion

		#region IDefinitionLoader Members

		/// <summary>
		/// Adds to the collection it is given rather than returning a new one. The order of the Add
		/// calls below is the order in which definitions enter it.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, from the same static factory that each
			// definition's resolvers are taken from.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Both locals are reused for every property; each block reassigns them before use.
			PropDefinition def;
			List<Attribute> attributes;
			#region Name

			def = new PropDefinition("Name", "System.String");
			def.DisplayName = "Name";
			def.Description = "Name";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.ShouldSerializeType = "true";
			def.Category = "\\Base properties";

			// A new list per property keeps one definition's attributes out of the next. For Name
			// nothing is added, so Attributes becomes an empty array.
			attributes = new List<Attribute>();
			// Name and Description are the only properties that carry the SpecificationName,
			// AssertSDTProperty and Vallevan flags; they differ only in the SpecificationName
			// value.
			def.AddFlag("Specificable", "");
			def.AddFlag("SpecificationName", "ObjName");
			def.AddFlag("AssertSDTProperty", "");
			def.AddFlag("Vallevan", "");

			// The second argument must equal the key "Name" used in XFLPropertyResolverFactory,
			// where Name gets both XFLNameResolver and an after-set handler.
			def.Resolvers.SetResolvers(
				"XFL",
				"Name",
				m_parentResolver,
				m_factory,
				false);
				
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // Name

			#region Description

			// Mirrors Name in type, converter, serialization flag, category and flags. It differs
			// only in SpecificationName (ObjDesc) and in its resolvers, which add a dependency on
			// Name and a custom default resolver.
			def = new PropDefinition("Description", "System.String");
			def.DisplayName = "Description";
			def.Description = "Description";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.ShouldSerializeType = "true";
			def.Category = "\\Base properties";

			attributes = new List<Attribute>();
			def.AddFlag("Specificable", "");
			def.AddFlag("SpecificationName", "ObjDesc");
			def.AddFlag("AssertSDTProperty", "");
			def.AddFlag("Vallevan", "");

			def.Resolvers.SetResolvers(
				"XFL",
				"Description",
				m_parentResolver,
				m_factory,
				false);

			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // Description

			#region Key

			// An Int32 shown as ObjId, with no flags and no ShouldSerializeType. XFLKeyResolver
			// reports it read-only and not visible for every property bag.
			def = new PropDefinition("Key", "System.Int32");
			def.DisplayName = "ObjId";
			def.Description = "ObjId";
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL";

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"Key",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // Key

			#region Folder

			// Typed by an assembly-qualified type name string rather than a CLR type, with an
			// empty converter name and no default set here.
			def = new PropDefinition("Folder", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Folder";
			def.Description = "Folder";
			def.ConverterTypeName = "";
			def.Category = "\\XFL";

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"Folder",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // Folder

			#region DVAssocTable

			// The only definition that gets a non-empty attribute list and a converter from the
			// CaldaTro.Common assembly.
			def = new PropDefinition("DVAssocTable", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Associated table";
			def.Description = "Associated table";
			def.ConverterTypeName = "CaldaTro.Common.Converters.TableCompositionConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\XFL";

			attributes = new List<Attribute>();
			// The attribute is created from its text form, which gives the attribute type, its
			// AllowedType and DeclareReferences=Weak settings, and the assembly; the settings are
			// passed through exactly as written.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=857CA50E-7905-0000-0007-C5D9FF2975EC,DeclareReferences=Weak),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.Resolvers.SetResolvers(
				"XFL",
				"DVAssocTable",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DVAssocTable

			#region DVDataStore

			// No DefaultValue here. The factory registers DataStoreDefaultResolver as this
			// property's custom default resolver instead.
			def = new PropDefinition("DVDataStore", "CaldaTro.Common.CustomTypes.DataStoreCategoryReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Data store";
			def.Description = "Data store";
			def.ConverterTypeName = "";
			def.Category = "\\XFL";

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DVDataStore",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DVDataStore

			#region VALLEVAN_METADATA

			// Hidden through XFLVALLEVAN_METADATAResolver, whose IsVisible always returns false.
			def = new PropDefinition("VALLEVAN_METADATA", "System.String");
			def.DisplayName = "VallevanMetadata";
			def.Description = "VallevanMetadata";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL";
			// This default duplicates the one from XFLVALLEVAN_METADATAResolver; keep the two in
			// step.
			def.DefaultValue = "";

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"VALLEVAN_METADATA",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // VALLEVAN_METADATA

			#region OBJECT_METADATA

			// The empty default matches what XFLOBJECT_METADATAResolver.GetDefaultValue returns,
			// and that resolver also hides the property.
			def = new PropDefinition("OBJECT_METADATA", "System.String");
			def.DisplayName = "ObjectMetadata";
			def.Description = "ObjectMetadata";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL";
			def.DefaultValue = "";

			attributes = new List<Attribute>();
			// Unlike VALLEVAN_METADATA, this metadata property is also flagged as specificable.
			def.AddFlag("Specificable", "");
			def.Resolvers.SetResolvers(
				"XFL",
				"OBJECT_METADATA",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // OBJECT_METADATA

			#region DKL_COMMAND_TIMEOUT

			// Uses the plain Int32Converter with no value table, so any integer is accepted. The
			// default of 30 matches XFLDKL_COMMAND_TIMEOUTResolver.
			def = new PropDefinition("DKL_COMMAND_TIMEOUT", "System.Int32");
			def.DisplayName = "Command Timeout";
			def.Description = "Command Timeout";
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL";
			def.DefaultValue = 30;

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_COMMAND_TIMEOUT",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_COMMAND_TIMEOUT

			#region DKL_DISTINCT

			// Stored as Int32 but edited through StandardValuesConverter over
			// XFLDKL_DISTINCTResolver's table. The default of 0 is the entry named "False"; 1 is
			// "True".
			def = new PropDefinition("DKL_DISTINCT", "System.Int32");
			def.DisplayName = "Distinct";
			def.Description = "Distinct";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\XFL";
			def.DefaultValue = 0;

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_DISTINCT",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_DISTINCT

			#region DKL_EXTERNAL_NAME

			// The only DKL property without a DefaultValue; its resolver implements no default
			// interface either, only visibility.
			def = new PropDefinition("DKL_EXTERNAL_NAME", "System.String");
			def.DisplayName = "Extrenal Name";
			def.Description = "Extrenal Name";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL";

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_EXTERNAL_NAME",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_EXTERNAL_NAME

			#region DKL_IMAGE

			// DKL_IMAGE, DKL_SMALL_IMAGE and DKL_BIG_IMAGE are set up identically apart from name
			// and display text: string, empty default, hidden by their resolvers.
			def = new PropDefinition("DKL_IMAGE", "System.String");
			def.DisplayName = "Medium Image";
			def.Description = "Medium Image";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL";
			def.DefaultValue = "";

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_IMAGE",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_IMAGE

			#region DKL_SMALL_IMAGE

			def = new PropDefinition("DKL_SMALL_IMAGE", "System.String");
			def.DisplayName = "Small Image";
			def.Description = "Small Image";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL";
			def.DefaultValue = "";

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_SMALL_IMAGE",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_SMALL_IMAGE

			#region DKL_BIG_IMAGE

			def = new PropDefinition("DKL_BIG_IMAGE", "System.String");
			def.DisplayName = "Big Image";
			def.Description = "Big Image";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL";
			def.DefaultValue = "";

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_BIG_IMAGE",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_BIG_IMAGE

			#region DKL_CACHE_PRIORITY

			// The category adds a Caching segment after \XFL. The default of 2 maps to "Normal" in
			// XFLDKL_CACHE_PRIORITYResolver's table, whose values run from 1 ("Low") to 4 ("Not
			// Removable").
			def = new PropDefinition("DKL_CACHE_PRIORITY", "System.Int32");
			def.DisplayName = "Cache Priority";
			def.Description = "Cache Priority";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\XFL\\Caching";
			def.DefaultValue = 2;

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_CACHE_PRIORITY",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_CACHE_PRIORITY

			#region DKL_CACHE_FREQUENCY

			// Shares the Caching category. The default of 1 is the "Pretty Often" entry of
			// XFLDKL_CACHE_FREQUENCYResolver's table and equals that resolver's default.
			def = new PropDefinition("DKL_CACHE_FREQUENCY", "System.Int32");
			def.DisplayName = "Data Change Frequency";
			def.Description = "Data Change Frequency";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\XFL\\Caching";
			def.DefaultValue = 1;

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_CACHE_FREQUENCY",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_CACHE_FREQUENCY

			#region DKL_PERMISSION_BASE_ID

			// A free integer with Int32Converter under an Authorization segment. The default of
			// 2001 is repeated in XFLDKL_PERMISSION_BASE_IDResolver.GetDefaultValue, so the two
			// must change together.
			def = new PropDefinition("DKL_PERMISSION_BASE_ID", "System.Int32");
			def.DisplayName = "Parmission Base Id";
			def.Description = "Parmission Base Id";
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL\\Authorization";
			def.DefaultValue = 2001;

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_PERMISSION_BASE_ID",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_PERMISSION_BASE_ID

			#region DKL_ROLES

			// The only definition whose DisplayName ("Security") differs from its Description
			// ("Security Roles").
			def = new PropDefinition("DKL_ROLES", "System.String");
			def.DisplayName = "Security";
			def.Description = "Security Roles";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\XFL\\Authorization";
			def.DefaultValue = "";

			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers(
				"XFL",
				"DKL_ROLES",
				m_parentResolver,
				m_factory,
				false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			#endregion // DKL_ROLES

		}
		#endregion
	}
}
