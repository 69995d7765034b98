/*
 * Builds the property schema for an external object parameter. Accept appends thirty
 * PropDefinition entries to the collection it is given. Each entry gets a name, an
 * assembly-qualified value type, labels, a category path, an optional default, optional flags and
 * a set of resolvers. The resolvers come from the shared static factory under the "EXOPARAM"
 * family and the entry's own name, and the same factory also supplies the collection's context
 * resolver. Thirteen general entries come first, then five XML entries, then a Name and an ExtType
 * entry for each of six platform groups.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Patterns;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Its only state is the two static fields at the bottom, so every instance fills a collection
	/// the same way and one instance can serve any number of collections.
	/// </summary>
	public sealed class EXOPARAMDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Appends the definitions in the order written here and removes nothing already in
		/// properties; each call builds fresh PropDefinition objects, so no definition is shared
		/// between two collections filled by separate calls.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver comes from the same factory that later supplies each
			// definition's resolvers, so replacing m_factory changes both together.
			properties.ContextResolver = m_factory.GetContextResolver();
	
			// One local is reused for every definition; the null start value is replaced by the
			// first constructor call before any member is touched.
			PropDefinition p = null;
			
			// Access type is a string-valued property, so its default "inout" is a plain string
			// that matches the System.String type named in the constructor.
			p = new PropDefinition("ExoParamAccessType", "System.String");
			p.DisplayName = "Access Type";
			p.Description = "Access Type";
			// StandardValuesConverter is used only here and on ExoItemWRAPPEDCOLLECTION, the two
			// string entries that also carry a default.
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// In a regular literal "\\" is a single backslash, so this path has the same text as
			// the verbatim @"\ExternalObjectParameter" prefix used by the sub-groups further down.
			p.Category = "\\ExternalObjectParameter";
			p.DefaultValue= "inout";
			List<Attribute> attributesExoParamAccessType = new List<Attribute>();
			
			// The first argument picks the resolver family and the second repeats the definition's
			// own name; every block keeps the two names identical and passes false last, so a
			// copied block needs both names changed.
			p.Resolvers.SetResolvers("EXOPARAM", "ExoParamAccessType", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoParamAccessType.ToArray();
			// Once the next constructor call reassigns p, this definition can be reached only
			// through the collection.
			properties.Add(p);
			
			// IntName has no default and no flags; it shows the plain string pattern that most
			// later entries repeat: StringConverter, a category path, resolvers, then Add.
			p = new PropDefinition("IntName", "System.String");
			p.DisplayName = "Internal Name";
			p.Description = "Internal Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesIntName = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "IntName", m_parentResolver, m_factory, false);
			p.Attributes = attributesIntName.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemDesc", "System.String");
			p.DisplayName = "Description";
			p.Description = "Description";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesExoItemDesc = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemDesc", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemDesc.ToArray();
			properties.Add(p);
			
			// The value type is a CaldaTro custom type written as an assembly-qualified name
			// string, so the compiler does not check it and a typo here goes unnoticed at build
			// time.
			p = new PropDefinition("ExoItemType", "CaldaTro.Common.CustomTypes.ElderenType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Type";
			p.Description = "Type";
			p.ConverterTypeName = "";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesExoItemType = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemType", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemType.ToArray();
			properties.Add(p);
			
			// Length, Decimals and ExoTypeRef are the three System.Int32 entries, each paired with
			// Int32Converter; the type name and the converter are separate strings and have to be
			// changed together.
			p = new PropDefinition("ExoItemLength", "System.Int32");
			p.DisplayName = "Length";
			p.Description = "Length";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			// The literal 8 is boxed as an int, which matches System.Int32; writing 8L or "8"
			// would produce a default of a different runtime type.
			p.DefaultValue= 8;
			List<Attribute> attributesExoItemLength = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemLength", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemLength.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemDecimals", "System.Int32");
			p.DisplayName = "Decimals";
			p.Description = "Decimals";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesExoItemDecimals = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemDecimals", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemDecimals.ToArray();
			properties.Add(p);
			
			// Signed and IsCollection are the two Boolean entries; both use BooleanConverter and
			// neither sets a default.
			p = new PropDefinition("ExoItemSigned", "System.Boolean");
			p.DisplayName = "Signed";
			p.Description = "Signed";
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesExoItemSigned = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemSigned", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemSigned.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemIsCollection", "System.Boolean");
			p.DisplayName = "Collection";
			p.Description = "Collection";
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesExoItemIsCollection = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemIsCollection", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemIsCollection.ToArray();
			properties.Add(p);
			
			// BasedOn uses a custom CaldaTro type, as ExoItemType does, and it is the first entry
			// to receive a flag.
			p = new PropDefinition("ExoItemBasedOn", "CaldaTro.Common.CustomTypes.BasedOnReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Based on";
			p.Description = "Based on";
			p.ConverterTypeName = "";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesExoItemBasedOn = new List<Attribute>();
			// Flags are name/value pairs; SpecificationName is set here and on four XML entries
			// below, each with its own value, here "basedon".
			p.AddFlag("SpecificationName", "basedon");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemBasedOn", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemBasedOn.ToArray();
			properties.Add(p);
			
			// ExoTypeRef holds the object type as an integer; resolvers elsewhere in this document
			// test a bag value named ExoTypeRef against (int)ExternalObjectTypes members.
			p = new PropDefinition("ExoTypeRef", "System.Int32");
			p.DisplayName = "ExternalObjectType";
			p.Description = "ExternalObjectType";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesExoTypeRef = new List<Attribute>();
			// NoCacheDefault is added by name only, with no value text; Vallevan on DataTypeString
			// follows the same form.
			p.AddFlag("NoCacheDefault", "");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoTypeRef", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoTypeRef.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("DataTypeString", "System.String");
			p.DisplayName = "DataTypeString";
			p.Description = "DataTypeString";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesDataTypeString = new List<Attribute>();
			p.AddFlag("Vallevan", "");
			
			p.Resolvers.SetResolvers("EXOPARAM", "DataTypeString", m_parentResolver, m_factory, false);
			p.Attributes = attributesDataTypeString.ToArray();
			properties.Add(p);
			
			// ExoParamExternalName and ExoItemExtTypeBeanJAVA are the last two entries in the root
			// category; every later entry goes into a sub-group.
			p = new PropDefinition("ExoParamExternalName", "System.String");
			p.DisplayName = "External Name";
			p.Description = "External Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesExoParamExternalName = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoParamExternalName", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoParamExternalName.ToArray();
			properties.Add(p);
			
			// This Java-related string sits in the root group, while the Java Information
			// sub-group holds only ExoNameJAVA and ExoItemExtTypeJAVA.
			p = new PropDefinition("ExoItemExtTypeBeanJAVA", "System.String");
			p.DisplayName = "External Type";
			p.Description = "External Type";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\ExternalObjectParameter";
			List<Attribute> attributesExoItemExtTypeBeanJAVA = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemExtTypeBeanJAVA", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemExtTypeBeanJAVA.ToArray();
			properties.Add(p);

			p = new PropDefinition("ExoName", "System.String");
			p.DisplayName = "XML Name";
			p.Description = "XML Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The five entries from ExoName through ExoItemCollectionItemName use this exact XML
			// Information path string.
			p.Category = @"\ExternalObjectParameter\XML Information";
			List<Attribute> attributesExoName = new List<Attribute>();
			// The flag value "XmlName" differs from the property name ExoName, so code that reads
			// the flag gets a different key from code that reads the definition name.
			p.AddFlag("SpecificationName", "XmlName");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoName", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoName.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoNamespace", "System.String");
			p.DisplayName = "XML Namespace";
			p.Description = "XML Namespace";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\XML Information";
			List<Attribute> attributesExoNamespace = new List<Attribute>();
			p.AddFlag("SpecificationName", "XmlNamespace");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoNamespace", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoNamespace.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemExtType", "System.String");
			p.DisplayName = "Soap Type";
			p.Description = "Soap Type";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\XML Information";
			List<Attribute> attributesExoItemExtType = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemExtType", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemExtType.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemWRAPPEDCOLLECTION", "System.String");
			p.DisplayName = "Collection Serialization";
			p.Description = "Collection Serialization";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = @"\ExternalObjectParameter\XML Information";
			// The default is the string "idXmlCollectionWrapped" because the value type is
			// System.String, just as "inout" is for the access type.
			p.DefaultValue= "idXmlCollectionWrapped";
			List<Attribute> attributesExoItemWRAPPEDCOLLECTION = new List<Attribute>();
			// The flag value repeats this entry's display name without spaces, while the property
			// name stays ExoItemWRAPPEDCOLLECTION.
			p.AddFlag("SpecificationName", "CollectionSerialization");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemWRAPPEDCOLLECTION", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemWRAPPEDCOLLECTION.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemCollectionItemName", "System.String");
			p.DisplayName = "Collection Item Name";
			p.Description = "Collection Item Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\XML Information";
			List<Attribute> attributesExoItemCollectionItemName = new List<Attribute>();
			p.AddFlag("SpecificationName", "CollectionItemName");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemCollectionItemName", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemCollectionItemName.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoNameCSHARP", "System.String");
			p.DisplayName = ".Net External Name";
			p.Description = ".Net External Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\.Net Information";
			List<Attribute> attributesExoNameCSHARP = new List<Attribute>();
			// In the .Net pair the DisplayName flag repeats the DisplayName property text exactly,
			// so changing the label means editing both strings.
			p.AddFlag("DisplayName", ".Net External Name");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoNameCSHARP", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoNameCSHARP.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemExtTypeCSHARP", "System.String");
			p.DisplayName = ".Net External Type";
			p.Description = ".Net External Type";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\.Net Information";
			List<Attribute> attributesExoItemExtTypeCSHARP = new List<Attribute>();
			p.AddFlag("DisplayName", ".Net External Type");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemExtTypeCSHARP", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemExtTypeCSHARP.ToArray();
			properties.Add(p);
			
			// The Java, Ruby, Android and BlackBerry pairs carry no DisplayName flag; apart from
			// that, every platform pair has the same Name/ExtType shape under its own
			// "Information" sub-group.
			p = new PropDefinition("ExoNameJAVA", "System.String");
			p.DisplayName = "Java External Name";
			p.Description = "Java External Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\Java Information";
			List<Attribute> attributesExoNameJAVA = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoNameJAVA", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoNameJAVA.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemExtTypeJAVA", "System.String");
			p.DisplayName = "Java External Type";
			p.Description = "Java External Type";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\Java Information";
			List<Attribute> attributesExoItemExtTypeJAVA = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemExtTypeJAVA", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemExtTypeJAVA.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoNameRuby", "System.String");
			p.DisplayName = "Ruby External Name";
			p.Description = "Ruby External Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\Ruby Information";
			List<Attribute> attributesExoNameRuby = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoNameRuby", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoNameRuby.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemExtTypeRuby", "System.String");
			p.DisplayName = "Ruby External Type";
			p.Description = "Ruby External Type";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\Ruby Information";
			List<Attribute> attributesExoItemExtTypeRuby = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemExtTypeRuby", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemExtTypeRuby.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoNameIOS", "System.String");
			p.DisplayName = "iOS External Name";
			p.Description = "iOS External Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\iOS Information";
			List<Attribute> attributesExoNameIOS = new List<Attribute>();
			// iOS follows the .Net pattern of a DisplayName flag whose value equals the label.
			p.AddFlag("DisplayName", "iOS External Name");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoNameIOS", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoNameIOS.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemExtTypeIOS", "System.String");
			p.DisplayName = "iOS External Type";
			p.Description = "iOS External Type";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\iOS Information";
			List<Attribute> attributesExoItemExtTypeIOS = new List<Attribute>();
			p.AddFlag("DisplayName", "iOS External Type");
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemExtTypeIOS", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemExtTypeIOS.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoNameANDROID", "System.String");
			p.DisplayName = "Android External Name";
			p.Description = "Android External Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\Android Information";
			List<Attribute> attributesExoNameANDROID = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoNameANDROID", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoNameANDROID.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemExtTypeANDROID", "System.String");
			p.DisplayName = "Android External Type";
			p.Description = "Android External Type";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\Android Information";
			List<Attribute> attributesExoItemExtTypeANDROID = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemExtTypeANDROID", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemExtTypeANDROID.ToArray();
			properties.Add(p);
			
			// The BlackBerry pair ends the list; a new platform would need another Name/ExtType
			// block pair with a matching category and resolver name.
			p = new PropDefinition("ExoNameBLACKBERRY", "System.String");
			p.DisplayName = "BlackBerry External Name";
			p.Description = "BlackBerry External Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\BlackBerry Information";
			List<Attribute> attributesExoNameBLACKBERRY = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoNameBLACKBERRY", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoNameBLACKBERRY.ToArray();
			properties.Add(p);
			
			p = new PropDefinition("ExoItemExtTypeBLACKBERRY", "System.String");
			p.DisplayName = "BlackBerry External Type";
			p.Description = "BlackBerry External Type";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\ExternalObjectParameter\BlackBerry Information";
			List<Attribute> attributesExoItemExtTypeBLACKBERRY = new List<Attribute>();
			
			p.Resolvers.SetResolvers("EXOPARAM", "ExoItemExtTypeBLACKBERRY", m_parentResolver, m_factory, false);
			p.Attributes = attributesExoItemExtTypeBLACKBERRY.ToArray();
			properties.Add(p);
			
		}
		
		/// <summary>
		/// Created once by the static initializer and shared by every loader instance; it provides
		/// both the collection's context resolver and the resolvers of all thirty definitions.
		/// </summary>
		private static IResolverFactory m_factory = new EXOPARAMPropertyResolverFactory();
		/// <summary>
		/// Passed unchanged into every SetResolvers call; no code in this class assigns it, so each
		/// call receives null.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	}
}
