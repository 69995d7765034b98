/*
 * Builds the property definitions for TBL and adds them, twenty in all, to the collection handed
 * to Accept, after first setting that collection's context resolver. Each definition follows the
 * same steps: construct it with a property name and type name, set display name and description to
 * the same text, name a type converter, set a category and sometimes a default value and flags,
 * attach resolvers keyed by "TBL" and the property name, then assign an attribute array and add
 * it. All resolver wiring goes through one static factory, and the parent resolver passed along is
 * always null.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; both fields are static, so every instance produces identical
	/// definitions.
	/// </summary>
	public sealed class TBLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Single factory shared by all instances; it yields the collection's context resolver and
		/// is passed to every definition's SetResolvers call.
		/// </summary>
		private static IResolverFactory m_factory = new TBLPropertyResolverFactory();
		/// <summary>
		/// Never assigned in this class, so every SetResolvers call below receives null as the
		/// parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Runs straight through with no branches; properties must be non-null, as its
		/// ContextResolver is set before anything else, and definitions are added in the order
		/// written.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Comes from the same factory that each SetResolvers call later receives.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Name
			PropDefinition propName = new PropDefinition("Name", "System.String");
			// Name: display text and description are both "Name", with a string converter given by
			// its assembly-qualified type name rather than a Type object.
			propName.DisplayName = "Name";
			propName.Description = "Name";
			propName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// A string, not a bool, and set only on Name and Description.
			propName.ShouldSerializeType = "true";
			// The C# escape leaves a single leading backslash, so the category reads \Base
			// properties; Description shares it and every other definition uses \TBL.
			propName.Category = "\\Base properties";
			// No attribute is ever added to this list, so the array assigned to Attributes below
			// is empty rather than null; the same holds for every definition here.
			List<Attribute> attributesName = new List<Attribute>();
			// Flags are name and value string pairs; Name carries four, and only SpecificationName
			// has a non-empty value, ObjName.
			propName.AddFlag("Specificable", "");
			propName.AddFlag("SpecificationName", "ObjName");
			propName.AddFlag("AssertSDTProperty", "");
			propName.AddFlag("Vallevan", "");
			// Resolvers are looked up under the key TBL and this property's own name, with the
			// null parent, the shared factory and false.
			propName.Resolvers.SetResolvers("TBL", "Name", m_parentResolver, m_factory, false);
			// Assigned after SetResolvers but before Add, so the definition is complete when it
			// enters the collection.
			propName.Attributes = attributesName.ToArray();
			// Add is called once per definition; nothing here checks whether a name is already in
			// the collection.
			properties.Add(propName);

			// Description
			PropDefinition propDescription = new PropDefinition("Description", "System.String");
			// Description mirrors Name step for step, differing only in its texts and in
			// SpecificationName being ObjDesc.
			propDescription.DisplayName = "Description";
			propDescription.Description = "Description";
			propDescription.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDescription.ShouldSerializeType = "true";
			propDescription.Category = "\\Base properties";
			List<Attribute> attributesDescription = new List<Attribute>();
			propDescription.AddFlag("Specificable", "");
			propDescription.AddFlag("SpecificationName", "ObjDesc");
			propDescription.AddFlag("AssertSDTProperty", "");
			propDescription.AddFlag("Vallevan", "");
			propDescription.Resolvers.SetResolvers("TBL", "Description", m_parentResolver, m_factory, false);
			propDescription.Attributes = attributesDescription.ToArray();
			properties.Add(propDescription);

			// Key
			PropDefinition propKey = new PropDefinition("Key", "System.Int32");
			// Key is an Int32 shown as ObjId, in the \TBL category, with no flags and no default
			// value.
			propKey.DisplayName = "ObjId";
			propKey.Description = "ObjId";
			propKey.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propKey.Category = "\\TBL";
			List<Attribute> attributesKey = new List<Attribute>();
			propKey.Resolvers.SetResolvers("TBL", "Key", m_parentResolver, m_factory, false);
			propKey.Attributes = attributesKey.ToArray();
			properties.Add(propKey);

			// DKL_EXTERNAL
			PropDefinition propDKL_EXTERNAL = new PropDefinition("DKL_EXTERNAL", "System.Boolean");
			// A boolean definition; its default below is a boxed false, matching the
			// System.Boolean type name.
			propDKL_EXTERNAL.DisplayName = "Extrenal";
			propDKL_EXTERNAL.Description = "Extrenal";
			propDKL_EXTERNAL.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDKL_EXTERNAL.Category = "\\TBL";
			propDKL_EXTERNAL.DefaultValue = false;
			List<Attribute> attributesDKL_EXTERNAL = new List<Attribute>();
			propDKL_EXTERNAL.Resolvers.SetResolvers("TBL", "DKL_EXTERNAL", m_parentResolver, m_factory, false);
			propDKL_EXTERNAL.Attributes = attributesDKL_EXTERNAL.ToArray();
			properties.Add(propDKL_EXTERNAL);

			// DKL_CHECK_INTEGRITY
			PropDefinition propDKL_CHECK_INTEGRITY = new PropDefinition("DKL_CHECK_INTEGRITY", "System.String");
			// Typed as a string but converted by StandardValuesConverter from
			// Jalnora.Common.Properties; CACHE_LEVEL is the only other definition using it.
			propDKL_CHECK_INTEGRITY.DisplayName = "Check referential integrity";
			propDKL_CHECK_INTEGRITY.Description = "Check referential integrity";
			propDKL_CHECK_INTEGRITY.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDKL_CHECK_INTEGRITY.Category = "\\TBL";
			// The default is the string "0", not the integer 0, consistent with the System.String
			// type.
			propDKL_CHECK_INTEGRITY.DefaultValue = "0";
			List<Attribute> attributesDKL_CHECK_INTEGRITY = new List<Attribute>();
			// NoSearchable has an empty value; DKL_REF_BY_CANDIDATE is the only other definition
			// that carries it.
			propDKL_CHECK_INTEGRITY.AddFlag("NoSearchable", "");
			propDKL_CHECK_INTEGRITY.Resolvers.SetResolvers("TBL", "DKL_CHECK_INTEGRITY", m_parentResolver, m_factory, false);
			propDKL_CHECK_INTEGRITY.Attributes = attributesDKL_CHECK_INTEGRITY.ToArray();
			properties.Add(propDKL_CHECK_INTEGRITY);

			// DKL_EXTERNAL_NAME
			PropDefinition propDKL_EXTERNAL_NAME = new PropDefinition("DKL_EXTERNAL_NAME", "System.String");
			// Plain string with a string converter, no flags and no default value.
			propDKL_EXTERNAL_NAME.DisplayName = "Extrenal Name";
			propDKL_EXTERNAL_NAME.Description = "Extrenal Name";
			propDKL_EXTERNAL_NAME.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDKL_EXTERNAL_NAME.Category = "\\TBL";
			List<Attribute> attributesDKL_EXTERNAL_NAME = new List<Attribute>();
			propDKL_EXTERNAL_NAME.Resolvers.SetResolvers("TBL", "DKL_EXTERNAL_NAME", m_parentResolver, m_factory, false);
			propDKL_EXTERNAL_NAME.Attributes = attributesDKL_EXTERNAL_NAME.ToArray();
			properties.Add(propDKL_EXTERNAL_NAME);

			// DKL_REF_BY_CANDIDATE
			PropDefinition propDKL_REF_BY_CANDIDATE = new PropDefinition("DKL_REF_BY_CANDIDATE", "System.Boolean");
			// Boolean like DKL_EXTERNAL with default false, and additionally flagged NoSearchable.
			propDKL_REF_BY_CANDIDATE.DisplayName = "Reference By Candidate Key";
			propDKL_REF_BY_CANDIDATE.Description = "Reference By Candidate Key";
			propDKL_REF_BY_CANDIDATE.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDKL_REF_BY_CANDIDATE.Category = "\\TBL";
			propDKL_REF_BY_CANDIDATE.DefaultValue = false;
			List<Attribute> attributesDKL_REF_BY_CANDIDATE = new List<Attribute>();
			propDKL_REF_BY_CANDIDATE.AddFlag("NoSearchable", "");
			propDKL_REF_BY_CANDIDATE.Resolvers.SetResolvers("TBL", "DKL_REF_BY_CANDIDATE", m_parentResolver, m_factory, false);
			propDKL_REF_BY_CANDIDATE.Attributes = attributesDKL_REF_BY_CANDIDATE.ToArray();
			properties.Add(propDKL_REF_BY_CANDIDATE);

			// HelpKeyword
			PropDefinition propHelpKeyword = new PropDefinition("HelpKeyword", "System.Int32");
			// An Int32 definition whose display text equals its name, with no default and no
			// flags.
			propHelpKeyword.DisplayName = "HelpKeyword";
			propHelpKeyword.Description = "HelpKeyword";
			propHelpKeyword.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propHelpKeyword.Category = "\\TBL";
			List<Attribute> attributesHelpKeyword = new List<Attribute>();
			propHelpKeyword.Resolvers.SetResolvers("TBL", "HelpKeyword", m_parentResolver, m_factory, false);
			propHelpKeyword.Attributes = attributesHelpKeyword.ToArray();
			properties.Add(propHelpKeyword);

			// CLUSTERIDX
			PropDefinition propCLUSTERIDX = new PropDefinition("CLUSTERIDX", "CaldaTro.Common.CustomTypes.TableIndexReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propCLUSTERIDX.DisplayName = "Cluster index";
			propCLUSTERIDX.Description = "Cluster index";
			// Unlike every other definition, the converter name is set to an empty string.
			propCLUSTERIDX.ConverterTypeName = "";
			propCLUSTERIDX.Category = "\\TBL";
			List<Attribute> attributesCLUSTERIDX = new List<Attribute>();
			propCLUSTERIDX.Resolvers.SetResolvers("TBL", "CLUSTERIDX", m_parentResolver, m_factory, false);
			propCLUSTERIDX.Attributes = attributesCLUSTERIDX.ToArray();
			properties.Add(propCLUSTERIDX);

			// TBLSTOAREA
			PropDefinition propTBLSTOAREA = new PropDefinition("TBLSTOAREA", "System.String");
			// This storage-area definition and the next two share one shape: string type, string
			// converter, \TBL category, no flags and no default.
			propTBLSTOAREA.DisplayName = "Storage area";
			propTBLSTOAREA.Description = "Storage area";
			propTBLSTOAREA.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propTBLSTOAREA.Category = "\\TBL";
			List<Attribute> attributesTBLSTOAREA = new List<Attribute>();
			propTBLSTOAREA.Resolvers.SetResolvers("TBL", "TBLSTOAREA", m_parentResolver, m_factory, false);
			propTBLSTOAREA.Attributes = attributesTBLSTOAREA.ToArray();
			properties.Add(propTBLSTOAREA);

			// TBLIDXSTOAREA
			PropDefinition propTBLIDXSTOAREA = new PropDefinition("TBLIDXSTOAREA", "System.String");
			// Same shape as TBLSTOAREA; only the name and display text differ.
			propTBLIDXSTOAREA.DisplayName = "Indices storage area";
			propTBLIDXSTOAREA.Description = "Indices storage area";
			propTBLIDXSTOAREA.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propTBLIDXSTOAREA.Category = "\\TBL";
			List<Attribute> attributesTBLIDXSTOAREA = new List<Attribute>();
			propTBLIDXSTOAREA.Resolvers.SetResolvers("TBL", "TBLIDXSTOAREA", m_parentResolver, m_factory, false);
			propTBLIDXSTOAREA.Attributes = attributesTBLIDXSTOAREA.ToArray();
			properties.Add(propTBLIDXSTOAREA);

			// TBLTXTSTOAREA
			PropDefinition propTBLTXTSTOAREA = new PropDefinition("TBLTXTSTOAREA", "System.String");
			// Same again, completing the three storage-area definitions.
			propTBLTXTSTOAREA.DisplayName = "Text storage area";
			propTBLTXTSTOAREA.Description = "Text storage area";
			propTBLTXTSTOAREA.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propTBLTXTSTOAREA.Category = "\\TBL";
			List<Attribute> attributesTBLTXTSTOAREA = new List<Attribute>();
			propTBLTXTSTOAREA.Resolvers.SetResolvers("TBL", "TBLTXTSTOAREA", m_parentResolver, m_factory, false);
			propTBLTXTSTOAREA.Attributes = attributesTBLTXTSTOAREA.ToArray();
			properties.Add(propTBLTXTSTOAREA);

			// TBLINISIZE
			PropDefinition propTBLINISIZE = new PropDefinition("TBLINISIZE", "System.Int32");
			// This and the next three definitions are Int32 values with an Int32 converter, the
			// \TBL category and no default value.
			propTBLINISIZE.DisplayName = "Initial size";
			propTBLINISIZE.Description = "Initial size";
			propTBLINISIZE.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propTBLINISIZE.Category = "\\TBL";
			List<Attribute> attributesTBLINISIZE = new List<Attribute>();
			propTBLINISIZE.Resolvers.SetResolvers("TBL", "TBLINISIZE", m_parentResolver, m_factory, false);
			propTBLINISIZE.Attributes = attributesTBLINISIZE.ToArray();
			properties.Add(propTBLINISIZE);

			// TBLFEXTENT
			PropDefinition propTBLFEXTENT = new PropDefinition("TBLFEXTENT", "System.Int32");
			// Same shape as TBLINISIZE, differing only in name and display text.
			propTBLFEXTENT.DisplayName = "First extent size";
			propTBLFEXTENT.Description = "First extent size";
			propTBLFEXTENT.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propTBLFEXTENT.Category = "\\TBL";
			List<Attribute> attributesTBLFEXTENT = new List<Attribute>();
			propTBLFEXTENT.Resolvers.SetResolvers("TBL", "TBLFEXTENT", m_parentResolver, m_factory, false);
			propTBLFEXTENT.Attributes = attributesTBLFEXTENT.ToArray();
			properties.Add(propTBLFEXTENT);

			// TBLNEXTENT
			PropDefinition propTBLNEXTENT = new PropDefinition("TBLNEXTENT", "System.Int32");
			// The display text speaks of a percentage, but the type stays Int32 and nothing here
			// limits its range.
			propTBLNEXTENT.DisplayName = "Next extents percentage increase";
			propTBLNEXTENT.Description = "Next extents percentage increase";
			propTBLNEXTENT.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propTBLNEXTENT.Category = "\\TBL";
			List<Attribute> attributesTBLNEXTENT = new List<Attribute>();
			propTBLNEXTENT.Resolvers.SetResolvers("TBL", "TBLNEXTENT", m_parentResolver, m_factory, false);
			propTBLNEXTENT.Attributes = attributesTBLNEXTENT.ToArray();
			properties.Add(propTBLNEXTENT);

			// TBLMINEXTENT
			PropDefinition propTBLMINEXTENT = new PropDefinition("TBLMINEXTENT", "System.Int32");
			// Last of the four Int32 sizing definitions, again with no default.
			propTBLMINEXTENT.DisplayName = "Minimum number of extents";
			propTBLMINEXTENT.Description = "Minimum number of extents";
			propTBLMINEXTENT.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propTBLMINEXTENT.Category = "\\TBL";
			List<Attribute> attributesTBLMINEXTENT = new List<Attribute>();
			propTBLMINEXTENT.Resolvers.SetResolvers("TBL", "TBLMINEXTENT", m_parentResolver, m_factory, false);
			propTBLMINEXTENT.Attributes = attributesTBLMINEXTENT.ToArray();
			properties.Add(propTBLMINEXTENT);

			// CACHE_LEVEL
			PropDefinition propCACHE_LEVEL = new PropDefinition("CACHE_LEVEL", "System.String");
			// Like DKL_CHECK_INTEGRITY: a string-typed value with StandardValuesConverter and
			// default "0", but without the NoSearchable flag.
			propCACHE_LEVEL.DisplayName = "Change frequency";
			propCACHE_LEVEL.Description = "Change frequency";
			propCACHE_LEVEL.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propCACHE_LEVEL.Category = "\\TBL";
			propCACHE_LEVEL.DefaultValue = "0";
			List<Attribute> attributesCACHE_LEVEL = new List<Attribute>();
			propCACHE_LEVEL.Resolvers.SetResolvers("TBL", "CACHE_LEVEL", m_parentResolver, m_factory, false);
			propCACHE_LEVEL.Attributes = attributesCACHE_LEVEL.ToArray();
			properties.Add(propCACHE_LEVEL);

			// id_OBJ_TIMESTAMP
			PropDefinition propid_OBJ_TIMESTAMP = new PropDefinition("id_OBJ_TIMESTAMP", "System.String");
			// String definition with no default; its display text is OBJ_TIMESTAMP, without the
			// id_ prefix of the property name.
			propid_OBJ_TIMESTAMP.DisplayName = "OBJ_TIMESTAMP";
			propid_OBJ_TIMESTAMP.Description = "OBJ_TIMESTAMP";
			propid_OBJ_TIMESTAMP.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propid_OBJ_TIMESTAMP.Category = "\\TBL";
			List<Attribute> attributesid_OBJ_TIMESTAMP = new List<Attribute>();
			propid_OBJ_TIMESTAMP.Resolvers.SetResolvers("TBL", "id_OBJ_TIMESTAMP", m_parentResolver, m_factory, false);
			propid_OBJ_TIMESTAMP.Attributes = attributesid_OBJ_TIMESTAMP.ToArray();
			properties.Add(propid_OBJ_TIMESTAMP);

			// VALLEVAN_METADATA
			PropDefinition propVALLEVAN_METADATA = new PropDefinition("VALLEVAN_METADATA", "System.String");
			// The default is set explicitly to the empty string, one of only two definitions to do
			// so.
			propVALLEVAN_METADATA.DisplayName = "VallevanMetadata";
			propVALLEVAN_METADATA.Description = "VallevanMetadata";
			propVALLEVAN_METADATA.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propVALLEVAN_METADATA.Category = "\\TBL";
			propVALLEVAN_METADATA.DefaultValue = "";
			List<Attribute> attributesVALLEVAN_METADATA = new List<Attribute>();
			propVALLEVAN_METADATA.Resolvers.SetResolvers("TBL", "VALLEVAN_METADATA", m_parentResolver, m_factory, false);
			propVALLEVAN_METADATA.Attributes = attributesVALLEVAN_METADATA.ToArray();
			properties.Add(propVALLEVAN_METADATA);

			// OBJECT_METADATA
			PropDefinition propOBJECT_METADATA = new PropDefinition("OBJECT_METADATA", "System.String");
			// Same as VALLEVAN_METADATA, plus a Specificable flag with empty value, the only flag
			// on it.
			propOBJECT_METADATA.DisplayName = "ObjectMetadata";
			propOBJECT_METADATA.Description = "ObjectMetadata";
			propOBJECT_METADATA.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propOBJECT_METADATA.Category = "\\TBL";
			propOBJECT_METADATA.DefaultValue = "";
			List<Attribute> attributesOBJECT_METADATA = new List<Attribute>();
			propOBJECT_METADATA.AddFlag("Specificable", "");
			propOBJECT_METADATA.Resolvers.SetResolvers("TBL", "OBJECT_METADATA", m_parentResolver, m_factory, false);
			propOBJECT_METADATA.Attributes = attributesOBJECT_METADATA.ToArray();
			// Last Add; after it the collection holds the context resolver and all twenty
			// definitions appended by this call.
			properties.Add(propOBJECT_METADATA);

		}
	}
}
