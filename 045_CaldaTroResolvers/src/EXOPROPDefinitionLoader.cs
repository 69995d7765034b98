/*
 * Fills a caller's PropDefinitionCollection with a fixed, hard-coded set of property definitions,
 * all wired to one shared resolver factory under the "EXOPROP" key. Accept first installs the
 * factory's context resolver on the collection. It then builds each definition in turn: name and
 * type name, labels, converter type name, category path, an optional default, optional flags,
 * resolvers, attribute array, and finally Add. The only shared state is two static fields that
 * every call reads, so every instance and every call hands out the same factory and the same
 * parent resolver. Apart from the collection it is given, Accept reads no input, so its output
 * depends only on this code.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Has no instance fields and no constructor logic. Several instances therefore behave
    /// identically, and what Accept produces depends only on the two static fields and the
    /// hard-coded blocks in Accept.
    /// </summary>
    public sealed class EXOPROPDefinitionLoader : IDefinitionLoader
    {
      /// <summary>
      /// Created once when the type is initialised and shared by all instances. Accept uses it to
      /// fetch the collection's context resolver and also passes it to every SetResolvers call. The
      /// context resolver and the per-property resolvers therefore come from the same factory
      /// object.
      /// </summary>
      static IResolverFactory m_factory = new EXOPROPPropertyResolverFactory();
      /// <summary>
      /// Nothing in this class assigns it, so every SetResolvers call below passes null as the
      /// parent resolver. Each call reads this same static field, so assigning it here would change
      /// the parent for every definition at once, not just one.
      /// </summary>
      static IParentResolver m_parentResolver = null; 

      #region IDefinitionLoader
      /// <summary>
      /// Changes the given collection in place and returns nothing. It never looks at what the
      /// collection already holds, so a second call on the same collection issues every Add again,
      /// and the outcome then depends on PropDefinitionCollection. A null collection throws on the
      /// first statement, before any definition is built.
      /// </summary>
      public void Accept(PropDefinitionCollection properties)
      {
         // The as cast yields null instead of throwing when the factory's result does not
         // implement IContextResolver. A mismatched factory therefore leaves ContextResolver null
         // rather than stopping the load. This runs before the first Add, so the resolver is
         // already set when definitions start entering the collection.
         properties.ContextResolver = m_factory.GetContextResolver() as IContextResolver;
         // One variable is reused for every block, and each block starts by pointing it at a new
         // PropDefinition. A setter placed after a block's Add but before the next new still
         // changes the object already added to the collection, so every setter must stay between
         // its own new and Add.
         PropDefinition newPropertyDef;
		 // Reset to a new empty list at the start of each block and turned into that definition's
		 // Attributes array at the end of the block. Only the DataProvider block ever adds to it,
		 // so every other definition ends up with an empty attribute array.
		 List<Attribute> attrList;

            // The type is given as a string, not as a Type object, so the compiler never checks
            // it. A misspelt type name only shows up when something resolves it at run time. The
            // same holds for every ConverterTypeName string below.
            newPropertyDef = new PropDefinition("ExoPropAccessType", "System.String");
         newPropertyDef.DisplayName = "Property Type" ;
         newPropertyDef.Description = "Property Type" ;
         // The converter is named by its full assembly-qualified string, and each block repeats
         // the string instead of sharing a constant. Retargeting a converter therefore means
         // editing every copy of it, and a copy missed or mistyped is not caught when the project
         // builds.
         newPropertyDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         // The @ keeps the backslashes literal. As an ordinary string, a sequence such as \E would
         // be an invalid escape and would not compile. Every category in this method starts with
         // this segment; later blocks add a second segment to split the definitions into groups.
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 // The default is a string, which matches the System.String type declared for this
		 // definition. Blocks that never assign DefaultValue keep whatever a new PropDefinition
		 // starts with.
		 newPropertyDef.DefaultValue = "idGetSet";
		 attrList = new List<Attribute>();
		 // The arguments are: the "EXOPROP" key, which every block passes; the definition name
		 // again; the static parent resolver, which is null; the shared factory; and false, which
		 // every call in this method also passes. The name appears twice per block with nothing
		 // tying the two copies together, so a rename must change both strings.
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoPropAccessType", m_parentResolver, m_factory, false);
		 // ToArray takes a snapshot of the list at this point. Anything added to attrList after
		 // this line never reaches the definition, so any new attribute for a block has to be
		 // added before this assignment.
		 newPropertyDef.Attributes = attrList.ToArray();
         // Definitions are added in source order, so the order of the blocks in this method is the
         // order in which they enter the collection.
         properties.Add(newPropertyDef);
         // An Int32 definition with no DefaultValue. Instead it carries the NoCacheDefault flag
         // with an empty value, and it is the only definition in this method with that flag.
         newPropertyDef = new PropDefinition("ExoTypeRef", "System.Int32");
         newPropertyDef.DisplayName = "ExternalObjectType" ;
         newPropertyDef.Description = "ExternalObjectType" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("NoCacheDefault", "");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoTypeRef", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // From here on, a plain string definition follows the same template as this one:
         // StringConverter, no default, an empty attribute list and EXOPROP resolvers. Such blocks
         // differ only in name, labels and category.
         newPropertyDef = new PropDefinition("IntName", "System.String");
         newPropertyDef.DisplayName = "Internal Name" ;
         newPropertyDef.Description = "Internal Name" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "IntName", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemDesc", "System.String");
         newPropertyDef.DisplayName = "Description" ;
         newPropertyDef.Description = "Description" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemDesc", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The type name points at a custom type in another assembly. Unlike the framework type
         // strings, it gives no Version or Culture, only the assembly name and token.
         // ConverterTypeName is left empty here, as it is for every custom-typed definition in
         // this method.
         newPropertyDef = new PropDefinition("ExoItemType", "CaldaTro.Common.CustomTypes.ElderenType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "Type" ;
         newPropertyDef.Description = "Type" ;
         newPropertyDef.ConverterTypeName = "";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemType", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A numeric definition that sets a default, unlike Decimals just below, which leaves its
         // default unset.
         newPropertyDef = new PropDefinition("ExoItemLength", "System.Int32");
         newPropertyDef.DisplayName = "Length" ;
         newPropertyDef.Description = "Length" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 // The literal 8 is an int, so the stored default has the same runtime type as the
		 // System.Int32 declared above. Writing it as "8" or 8L would store a string or a long
		 // under an Int32 definition.
		 newPropertyDef.DefaultValue = 8;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemLength", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemDecimals", "System.Int32");
         newPropertyDef.DisplayName = "Decimals" ;
         newPropertyDef.Description = "Decimals" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemDecimals", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Signed and Collection below set no DefaultValue. Is Static further down sets false
         // explicitly, so of these three boolean definitions only Is Static has a stated default.
         newPropertyDef = new PropDefinition("ExoItemSigned", "System.Boolean");
         newPropertyDef.DisplayName = "Signed" ;
         newPropertyDef.Description = "Signed" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemSigned", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemIsCollection", "System.Boolean");
         newPropertyDef.DisplayName = "Collection" ;
         newPropertyDef.Description = "Collection" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemIsCollection", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemCollectionItemName", "System.String");
         newPropertyDef.DisplayName = "Collection Item Name" ;
         newPropertyDef.Description = "Collection Item Name" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 // SpecificationName attaches a second name that differs from the definition name: here
		 // ExoItemCollectionItemName carries CollectionItemName. Five definitions in this method
		 // carry this flag, each with its own value.
		 newPropertyDef.AddFlag("SpecificationName", "CollectionItemName");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemCollectionItemName", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Another custom type with an empty converter name. Its SpecificationName value below is
         // the lower-case basedon, which does not follow the casing of the definition name
         // ExoItemBasedOn; the value is passed exactly as written.
         newPropertyDef = new PropDefinition("ExoItemBasedOn", "CaldaTro.Common.CustomTypes.BasedOnReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "Based on" ;
         newPropertyDef.Description = "Based on" ;
         newPropertyDef.ConverterTypeName = "";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("SpecificationName", "basedon");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemBasedOn", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoMethodIsStatic", "System.Boolean");
         newPropertyDef.DisplayName = "Is Static" ;
         newPropertyDef.Description = "Is Static" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 // An explicit false, so this boolean has a stated default, unlike Signed and Collection
		 // above.
		 newPropertyDef.DefaultValue = false;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoMethodIsStatic", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoExternalMember", "System.String");
         newPropertyDef.DisplayName = "External Member Type" ;
         newPropertyDef.Description = "External Member Type" ;
         newPropertyDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 // Like the first definition, this pairs StandardValuesConverter with an id-style string
		 // default. The default is stored as given, and nothing here checks it against any list of
		 // allowed values.
		 newPropertyDef.DefaultValue = "idExoExternalMemberDefault";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoExternalMember", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Display name, description and definition name are the same text here. Together with
         // IDEnumDefinedValues, this definition carries the flag explained below.
         newPropertyDef = new PropDefinition("DataTypeString", "System.String");
         newPropertyDef.DisplayName = "DataTypeString" ;
         newPropertyDef.Description = "DataTypeString" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 // The Vallevan flag is added with an empty value, here and on IDEnumDefinedValues. Only
		 // these two definitions carry it.
		 newPropertyDef.AddFlag("Vallevan", "");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "DataTypeString", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The default is the int 1, matching the System.Int32 type. No converter other than the
         // framework Int32Converter is involved.
         newPropertyDef = new PropDefinition("UserMode", "System.Int32");
         newPropertyDef.DisplayName = "UserMode" ;
         newPropertyDef.Description = "UserMode" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 newPropertyDef.DefaultValue = 1;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "UserMode", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("IsEnumerated", "System.Boolean");
         newPropertyDef.DisplayName = "BasedOnEnumerated" ;
         newPropertyDef.Description = "BasedOnEnumerated" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 // The flag value "Based on Enumerated" differs from the DisplayName property
		 // "BasedOnEnumerated" set above. The two are separate settings and both are stored
		 // exactly as written.
		 newPropertyDef.AddFlag("DisplayName", "Based on Enumerated");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "IsEnumerated", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The type is another custom type given without Version or Culture. This block carries
         // more extra settings than any other: ShouldSerializeType plus two flags.
         newPropertyDef = new PropDefinition("IDEnumDefinedValues", "CaldaTro.Common.CustomTypes.EnumValues, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "EnumValues" ;
         newPropertyDef.Description = "EnumValues" ;
         newPropertyDef.ConverterTypeName = "";
		 // Set as the string "true", not a bool. This is the only definition in this method that
		 // assigns ShouldSerializeType.
		 newPropertyDef.ShouldSerializeType = "true";
         newPropertyDef.Category = @"\ExternalObjectProperty";
		 attrList = new List<Attribute>();
		 // Indexable appears on two definitions: this one and ControlWhere further down.
		 newPropertyDef.AddFlag("Indexable", "true");
		 newPropertyDef.AddFlag("Vallevan", "");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "IDEnumDefinedValues", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // First definition in the Control Info group; every block from here through
         // AutoCapitalization uses that category. Its converter is a custom type converter rather
         // than a framework one, and its default is the int 2.
         newPropertyDef = new PropDefinition("ControlType", "System.Int32");
         newPropertyDef.DisplayName = "ControlType" ;
         newPropertyDef.Description = "ControlType" ;
         newPropertyDef.ConverterTypeName = "CaldaTro.Common.Converters.ControlTypeTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = 2;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlType", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A boolean with no default and no flags. It does not get the SerializeToMetadata flag
         // that the three IsUserControlWith definitions below each carry.
         newPropertyDef = new PropDefinition("IsUserControl", "System.Boolean");
         newPropertyDef.DisplayName = "IsUserControl" ;
         newPropertyDef.Description = "IsUserControl" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "IsUserControl", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("IsUserControlWithFixedValues", "System.Boolean");
         newPropertyDef.DisplayName = "IsUserControlWithFixedValue" ;
         newPropertyDef.Description = "IsUserControlWithFixedValue" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 // Each of the three IsUserControlWith definitions carries SerializeToMetadata with the
		 // string value "false". IsUserControl above does not.
		 newPropertyDef.AddFlag("SerializeToMetadata", "false");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "IsUserControlWithFixedValues", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("IsUserControlWithDynamicValues", "System.Boolean");
         newPropertyDef.DisplayName = "IsUserControlWithDynamicValue" ;
         newPropertyDef.Description = "IsUserControlWithDynamicValue" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("SerializeToMetadata", "false");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "IsUserControlWithDynamicValues", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("IsUserControlWithCustomValues", "System.Boolean");
         newPropertyDef.DisplayName = "IsUserControlWithCustomValues" ;
         newPropertyDef.Description = "IsUserControlWithCustomValues" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("SerializeToMetadata", "false");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "IsUserControlWithCustomValues", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A string definition with its own custom converter and the string default "Values". The
         // default is stored as written.
         newPropertyDef = new PropDefinition("DataSourceFrom", "System.String");
         newPropertyDef.DisplayName = "Data Source From" ;
         newPropertyDef.Description = "Data Source From" ;
         newPropertyDef.ConverterTypeName = "CaldaTro.Common.Converters.DataSourceFromTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = "Values";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "DataSourceFrom", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The property type is a reference type from another assembly, with an empty converter
         // name like the other custom types.
         newPropertyDef = new PropDefinition("DataProvider", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "Data Provider" ;
         newPropertyDef.Description = "Data Provider" ;
         newPropertyDef.ConverterTypeName = "";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 // The only attribute added in this method, so this is the only definition with a
		 // non-empty Attributes array. CustomAttributeFactory.Create receives the attribute type,
		 // its AllowedType argument and the assembly as a single string. The compiler does not
		 // check that string; it is evaluated when Create runs during Accept. It must be added
		 // here, before the ToArray two lines down, to reach the definition.
		 attrList.Add(CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=2a9e9aba-d2de-4801-ae7f-5e3819222daf),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));

		 // Same order as every other block: resolvers are set first, then the attribute list is
		 // turned into the array.
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "DataProvider", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A custom type with an empty converter name and no flags or default.
         newPropertyDef = new PropDefinition("DataProviderParameters", "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "Parameters" ;
         newPropertyDef.Description = "Parameters" ;
         newPropertyDef.ConverterTypeName = "";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "DataProviderParameters", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ControlValues", "CaldaTro.Common.CustomTypes.CT_GXTXVAL_type, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "Values" ;
         newPropertyDef.Description = "Values" ;
         newPropertyDef.ConverterTypeName = "";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 // OnlyDefault with the value "IfReadonly" appears only on this definition.
		 newPropertyDef.AddFlag("OnlyDefault", "IfReadonly");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlValues", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The first definition whose Description differs from its DisplayName; every block before
         // this one repeats the same text in both. Its default, 0, is an int and matches
         // System.Int32, and it uses StandardValuesConverter rather than Int32Converter.
         newPropertyDef = new PropDefinition("InputType", "System.Int32");
         newPropertyDef.DisplayName = "InputType" ;
         newPropertyDef.Description = "Enter and show data as values or as descriptions" ;
         newPropertyDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = 0;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "InputType", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Same shape as InputType: an Int32 with StandardValuesConverter, an int default of 0 and
         // a Description that differs from its DisplayName.
         newPropertyDef = new PropDefinition("EditAutocomplete", "System.Int32");
         newPropertyDef.DisplayName = "Suggest" ;
         newPropertyDef.Description = "Offer suggestions while editing" ;
         newPropertyDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = 0;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "EditAutocomplete", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Typed as a custom attribute/variable reference. Its HideVariables flag is shared only
         // with ControlItemDescription.
         newPropertyDef = new PropDefinition("ControlItemValues", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "ItemValues" ;
         newPropertyDef.Description = "Load Values from this attribute" ;
         newPropertyDef.ConverterTypeName = "";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("HideVariables", "true");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlItemValues", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Shares the display name ItemValues with ControlItemValues above. The two differ in
         // definition name, type and description, so anything keyed on display name alone could
         // not tell them apart.
         newPropertyDef = new PropDefinition("DPItemValuesFieldSpecifier", "System.String");
         newPropertyDef.DisplayName = "ItemValues" ;
         newPropertyDef.Description = "Load Values from dataprovider using this field specifier" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "DPItemValuesFieldSpecifier", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Shares the display name ItemDescriptions with ControlItemDescription below, and pairs
         // with DPItemValuesFieldSpecifier in the same way the two attribute-reference definitions
         // pair with each other.
         newPropertyDef = new PropDefinition("DPItemDescriptionFieldSpecifier", "System.String");
         newPropertyDef.DisplayName = "ItemDescriptions" ;
         newPropertyDef.Description = "Load Descriptions from dataprovider using this field specifier" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "DPItemDescriptionFieldSpecifier", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ControlItemDescription", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "ItemDescriptions" ;
         newPropertyDef.Description = "Load Descriptions from this attribute" ;
         newPropertyDef.ConverterTypeName = "";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("HideVariables", "true");
		 // CanBeNone appears only here. ControlItemValues has HideVariables but not this flag.
		 newPropertyDef.AddFlag("CanBeNone", "true");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlItemDescription", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The default is the int 5, matching System.Int32 and set through the framework
         // Int32Converter.
         newPropertyDef = new PropDefinition("MaxItems", "System.Int32");
         newPropertyDef.DisplayName = "SuggestMaxItems" ;
         newPropertyDef.Description = "Maximum number of items in the suggestion list" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = 5;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "MaxItems", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A boolean with a true default; its Description repeats its DisplayName, unlike most of
         // its neighbours.
         newPropertyDef = new PropDefinition("ControlSortDescription", "System.Boolean");
         newPropertyDef.DisplayName = "SortDescriptions" ;
         newPropertyDef.Description = "SortDescriptions" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = true;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlSortDescription", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A boolean with a false default. Its Description differs from its DisplayName.
         newPropertyDef = new PropDefinition("CaseSensitive", "System.Boolean");
         newPropertyDef.DisplayName = "CaseSensitive" ;
         newPropertyDef.Description = "Whether to consider case when filtering suggestions" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = false;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "CaseSensitive", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // An Int32 with StandardValuesConverter and an int default of 1.
         newPropertyDef = new PropDefinition("ControlDirection", "System.Int32");
         newPropertyDef.DisplayName = "RadioDirection" ;
         newPropertyDef.Description = "RadioDirection" ;
         newPropertyDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = 1;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlDirection", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A plain string with no default or flags, like the two check-value definitions that
         // follow.
         newPropertyDef = new PropDefinition("ControlTitle", "System.String");
         newPropertyDef.DisplayName = "ControlTitle" ;
         newPropertyDef.Description = "ControlTitle" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlTitle", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Checked and unchecked values are separate string definitions with no defaults. Nothing
         // here ties their values to each other.
         newPropertyDef = new PropDefinition("ControlCheckValue", "System.String");
         newPropertyDef.DisplayName = "CheckedValue" ;
         newPropertyDef.Description = "CheckedValue" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlCheckValue", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ControlUnCheckValue", "System.String");
         newPropertyDef.DisplayName = "UncheckedValue" ;
         newPropertyDef.Description = "UncheckedValue" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlUnCheckValue", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A custom condition type with an empty converter name. It also carries the Indexable
         // flag shared with IDEnumDefinedValues.
         newPropertyDef = new PropDefinition("ControlWhere", "CaldaTro.Common.CustomTypes.ConditionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "Conditions" ;
         newPropertyDef.Description = "Filter conditions" ;
         newPropertyDef.ConverterTypeName = "";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("Indexable", "true");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlWhere", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A custom list type with an empty converter name and no flags or default.
         newPropertyDef = new PropDefinition("ControlRestrictedBy", "CaldaTro.Common.CustomTypes.ParseAttributesList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         newPropertyDef.DisplayName = "InstantiatedAttributes" ;
         newPropertyDef.Description = "Additional restrictions by instantiated attributes list" ;
         newPropertyDef.ConverterTypeName = "";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ControlRestrictedBy", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The definition name is lower-case count while the DisplayName is Count. The lower-case
         // string is what goes to both the constructor and SetResolvers, so the two copies agree.
         newPropertyDef = new PropDefinition("count", "System.Int32");
         newPropertyDef.DisplayName = "Count" ;
         newPropertyDef.Description = "Count" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "count", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A boolean default of false, set explicitly.
         newPropertyDef = new PropDefinition("AddEmptyItem", "System.Boolean");
         newPropertyDef.DisplayName = "EmptyItem" ;
         newPropertyDef.Description = "Adds an item for 'none/all' selection" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = false;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "AddEmptyItem", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The default is a string and is stored as written. This is the only definition with the
         // TranslatableString flag, and that flag is added with an empty value.
         newPropertyDef = new PropDefinition("EmptyItemText", "System.String");
         newPropertyDef.DisplayName = "EmptyItemText" ;
         newPropertyDef.Description = "Text associated with the empty item" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = "GX_EmptyItemText";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("TranslatableString", "");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "EmptyItemText", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A boolean default of true, set explicitly.
         newPropertyDef = new PropDefinition("AutoCorrection", "System.Boolean");
         newPropertyDef.DisplayName = "Auto correction" ;
         newPropertyDef.Description = "Auto correction" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = true;
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "AutoCorrection", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A string with StandardValuesConverter and a string default, following the same pattern
         // as the other id-style string choices in this method.
         newPropertyDef = new PropDefinition("AutoCapitalization", "System.String");
         newPropertyDef.DisplayName = "Auto capitalization" ;
         newPropertyDef.Description = "Auto capitalization" ;
         newPropertyDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         newPropertyDef.Category = @"\ExternalObjectProperty\Control Info";
		 newPropertyDef.DefaultValue = "FirstWord";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "AutoCapitalization", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // First of the XML Information group. This block and the next carry SpecificationName
         // values that differ from their definition names: ExoName carries XmlName and
         // ExoNamespace carries XmlNamespace.
         newPropertyDef = new PropDefinition("ExoName", "System.String");
         newPropertyDef.DisplayName = "XML Name" ;
         newPropertyDef.Description = "XML Name" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\XML Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("SpecificationName", "XmlName");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoName", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoNamespace", "System.String");
         newPropertyDef.DisplayName = "XML Namespace" ;
         newPropertyDef.Description = "XML Namespace" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\XML Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("SpecificationName", "XmlNamespace");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoNamespace", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Sits in the XML group but, unlike its neighbours, carries no SpecificationName flag.
         newPropertyDef = new PropDefinition("ExoItemExtType", "System.String");
         newPropertyDef.DisplayName = "Soap Type" ;
         newPropertyDef.Description = "Soap Type" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\XML Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemExtType", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The definition name is in mixed case with an upper-case tail, and its SpecificationName
         // is CollectionSerialization. Its string default is stored as given.
         newPropertyDef = new PropDefinition("ExoItemWRAPPEDCOLLECTION", "System.String");
         newPropertyDef.DisplayName = "Collection Serialization" ;
         newPropertyDef.Description = "Collection Serialization" ;
         newPropertyDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         newPropertyDef.Category = @"\ExternalObjectProperty\XML Information";
		 newPropertyDef.DefaultValue = "idXmlCollectionWrapped";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("SpecificationName", "CollectionSerialization");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemWRAPPEDCOLLECTION", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Starts the per-platform groups. Each group gets a separate category and a name
         // definition plus a type definition, and two of the groups also add set-method and
         // get-method definitions. Every one of these is a plain string with StringConverter and
         // no default.
         newPropertyDef = new PropDefinition("ExoNameCSHARP", "System.String");
         newPropertyDef.DisplayName = ".Net External Name" ;
         newPropertyDef.Description = ".Net External Name" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\.Net Information";
		 attrList = new List<Attribute>();
		 // Here the DisplayName flag repeats the DisplayName property exactly, unlike
		 // IsEnumerated, where the two differ. Only two of the platform groups carry this flag, on
		 // both their definitions.
		 newPropertyDef.AddFlag("DisplayName", ".Net External Name");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoNameCSHARP", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemExtTypeCSHARP", "System.String");
         newPropertyDef.DisplayName = ".Net External Type" ;
         newPropertyDef.Description = ".Net External Type" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\.Net Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("DisplayName", ".Net External Type");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemExtTypeCSHARP", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // No DisplayName flag in this group. Otherwise it follows the same template as the group
         // above.
         newPropertyDef = new PropDefinition("ExoNameJAVA", "System.String");
         newPropertyDef.DisplayName = "Java External Name" ;
         newPropertyDef.Description = "Java External Name" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Java Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoNameJAVA", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemExtTypeJAVA", "System.String");
         newPropertyDef.DisplayName = "Java External Type" ;
         newPropertyDef.Description = "Java External Type" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Java Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemExtTypeJAVA", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // One of the two groups with set and get method definitions. They are separate strings,
         // and nothing here links them to the name or type definitions.
         newPropertyDef = new PropDefinition("ExternalSetMethodJAVA", "System.String");
         newPropertyDef.DisplayName = "Java External Set Method" ;
         newPropertyDef.Description = "Java External Set Method" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Java Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExternalSetMethodJAVA", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExternalGetMethodJAVA", "System.String");
         newPropertyDef.DisplayName = "Java External Get Method" ;
         newPropertyDef.Description = "Java External Get Method" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Java Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExternalGetMethodJAVA", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // A group with only name and type definitions and no flags.
         newPropertyDef = new PropDefinition("ExoNameRuby", "System.String");
         newPropertyDef.DisplayName = "Ruby External Name" ;
         newPropertyDef.Description = "Ruby External Name" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Ruby Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoNameRuby", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemExtTypeRuby", "System.String");
         newPropertyDef.DisplayName = "Ruby External Type" ;
         newPropertyDef.Description = "Ruby External Type" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Ruby Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemExtTypeRuby", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // This group carries the DisplayName flag on both definitions, with values equal to the
         // DisplayName properties.
         newPropertyDef = new PropDefinition("ExoNameIOS", "System.String");
         newPropertyDef.DisplayName = "iOS External Name" ;
         newPropertyDef.Description = "iOS External Name" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\iOS Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("DisplayName", "iOS External Name");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoNameIOS", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemExtTypeIOS", "System.String");
         newPropertyDef.DisplayName = "iOS External Type" ;
         newPropertyDef.Description = "iOS External Type" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\iOS Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.AddFlag("DisplayName", "iOS External Type");
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemExtTypeIOS", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // Set and get method definitions follow the name and type ones in this group, in the same
         // order as in the earlier group that has them.
         newPropertyDef = new PropDefinition("ExoNameANDROID", "System.String");
         newPropertyDef.DisplayName = "Android External Name" ;
         newPropertyDef.Description = "Android External Name" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Android Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoNameANDROID", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemExtTypeANDROID", "System.String");
         newPropertyDef.DisplayName = "Android External Type" ;
         newPropertyDef.Description = "Android External Type" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Android Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemExtTypeANDROID", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExternalSetMethodANDROID", "System.String");
         newPropertyDef.DisplayName = "Android External Set Method" ;
         newPropertyDef.Description = "Android External Set Method" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Android Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExternalSetMethodANDROID", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExternalGetMethodANDROID", "System.String");
         newPropertyDef.DisplayName = "Android External Get Method" ;
         newPropertyDef.Description = "Android External Get Method" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\Android Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExternalGetMethodANDROID", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         // The last group. Its type definition below is the final Add, so any new block placed
         // after it becomes the last definition in the collection's order. Accept then returns
         // without checking what the collection now holds.
         newPropertyDef = new PropDefinition("ExoNameBLACKBERRY", "System.String");
         newPropertyDef.DisplayName = "BlackBerry External Name" ;
         newPropertyDef.Description = "BlackBerry External Name" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\BlackBerry Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoNameBLACKBERRY", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
         newPropertyDef = new PropDefinition("ExoItemExtTypeBLACKBERRY", "System.String");
         newPropertyDef.DisplayName = "BlackBerry External Type" ;
         newPropertyDef.Description = "BlackBerry External Type" ;
         newPropertyDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         newPropertyDef.Category = @"\ExternalObjectProperty\BlackBerry Information";
		 attrList = new List<Attribute>();
		 newPropertyDef.Resolvers.SetResolvers("EXOPROP", "ExoItemExtTypeBLACKBERRY", m_parentResolver, m_factory, false);
		 newPropertyDef.Attributes = attrList.ToArray();
         properties.Add(newPropertyDef);
        
      }
      #endregion
    }
}
