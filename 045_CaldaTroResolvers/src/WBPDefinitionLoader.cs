/*
 * Registers the property definitions for the WBP object kind into a PropDefinitionCollection that
 * the caller passes to Accept. Accept first installs a context resolver taken from a shared static
 * factory. It then builds each PropDefinition in the same order of steps: internal name and value
 * type name, display text, converter, category path, optional default, flags, resolvers and
 * attributes, and finally adds it to the collection. Every definition is wired to the same two
 * static objects, the factory and a parent resolver that stays null, so all instances of the
 * loader share them. Definitions reach the collection in source order, and nothing here checks for
 * a repeated name.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
   /// <summary>
   /// Holds no instance state; everything Accept needs lives in the two static fields, so every
   /// instance behaves the same. Each call to Accept creates new PropDefinition objects, so two
   /// collections filled by separate calls never share a definition object.
   /// </summary>
   public sealed class WBPDefinitionLoader : IDefinitionLoader
   {
      /// <summary>
      /// Created once when the type is initialized and shared by every instance and every call.
      /// Accept uses it twice over: once to get the collection's context resolver, and again as an
      /// argument to every SetResolvers call. Replacing this one object therefore changes how every
      /// WBP property is wired.
      /// </summary>
      static IResolverFactory m_factory = new WBPPropertyResolverFactory();
      /// <summary>
      /// Nothing in this class ever assigns it, so it keeps its null initializer. As a result,
      /// every SetResolvers call below receives null as its parent resolver argument.
      /// </summary>
      static IParentResolver m_parentResolver = null;

      /// <summary>
      /// Appends to the given collection without clearing it first. Calling Accept twice on the
      /// same collection passes every definition to Add a second time, and the outcome is up to the
      /// collection. A null collection throws a NullReferenceException on the first statement,
      /// before any definition is built.
      /// </summary>
      public void Accept(PropDefinitionCollection properties)
      {
         // The context resolver is set before any definition is added, so it is already on the
         // collection when the first Add runs. The factory is asked for it once per Accept call,
         // not once per property.
         properties.ContextResolver = m_factory.GetContextResolver();
         // Every block below reuses this variable. The collection keeps the object passed to Add,
         // so each block must start with new PropDefinition. Setting fields without that line
         // would change the definition that was already added instead of making a new one.
         PropDefinition property;
         // A fresh list is created at the start of each block, so attributes of one property never
         // carry over to the next. At the end of each block, ToArray copies the list's current
         // contents into the definition.
         List<Attribute> attributes;

         // The first constructor argument is the property's internal name. The second is its value
         // type, given as a type-name string rather than a Type object. The same internal name
         // must be repeated in the SetResolvers call at the end of the block.
         property = new PropDefinition("Name", "System.String");
         property.DisplayName = "Name";
         property.Description = "Name";
         // Framework converters are named with full assembly names that include version, culture
         // and public key token. The text has to match the real assembly exactly for the name to
         // refer to it.
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         // Name and Description are the only two definitions that set ShouldSerializeType, and
         // both set it to the string "true", not a Boolean.
         property.ShouldSerializeType = "true";
         // Category values are backslash-separated paths written with C# escapes. For example,
         // "\\Base properties" is the text \Base properties. Name and Description are the only
         // definitions in this category; every later one starts with \WBP.
         property.Category = "\\Base properties";
         attributes = new List<Attribute>();
         // Flags are pairs of name and string value. Several are added with an empty value, so
         // only the flag's presence carries meaning. Name and Description are the only definitions
         // given the AssertSDTProperty and Vallevan flags.
         property.AddFlag("Specificable", "");
         // SpecificationName links this definition to ObjName. Only two other definitions set it:
         // Description, with ObjDesc, and PrivateObject, with ObjIsPrivate.
         property.AddFlag("SpecificationName", "ObjName");
         property.AddFlag("AssertSDTProperty", "");
         property.AddFlag("Vallevan", "");


         // The arguments are the object-kind tag "WBP", the internal name again, the null parent
         // resolver, the shared factory and false. Every block in this method passes the same
         // arguments apart from the name, so a new block should follow the same pattern.
         property.Resolvers.SetResolvers("WBP", "Name", m_parentResolver, m_factory, false);
         // Attributes are assigned after SetResolvers and just before Add. Here the list is empty,
         // so the definition gets an empty array, not null.
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // Matches the Name block setting for setting. The only differences are the internal and
         // display names and the SpecificationName value, ObjDesc.
         property = new PropDefinition("Description", "System.String");
         property.DisplayName = "Description";
         property.Description = "Description";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.ShouldSerializeType = "true";
         property.Category = "\\Base properties";
         attributes = new List<Attribute>();
         property.AddFlag("Specificable", "");
         property.AddFlag("SpecificationName", "ObjDesc");
         property.AddFlag("AssertSDTProperty", "");
         property.AddFlag("Vallevan", "");


         property.Resolvers.SetResolvers("WBP", "Description", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The internal name Key differs from its display text ObjId. SetResolvers and the
         // collection receive "Key", while DisplayName and Description read ObjId. No DefaultValue
         // is assigned.
         property = new PropDefinition("Key", "System.Int32");
         property.DisplayName = "ObjId";
         property.Description = "ObjId";
         property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         // From here on, every category path begins with \WBP, sometimes with deeper segments
         // added.
         property.Category = "\\WBP";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "Key", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The value type is a reference type from another assembly, named without a version.
         // ConverterTypeName is an empty string rather than a converter class name. Theme,
         // MasterPage and AppGenerator are set up the same way.
         property = new PropDefinition("Folder", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         property.DisplayName = "Folder";
         property.Description = "Folder";
         property.ConverterTypeName = "";
         property.Category = "\\WBP";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "Folder", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The internal name ObjIsStyle is shown as IsStyle. Most Boolean definitions in this
         // loader default to false. GenerateObject is the only one that defaults to true, and
         // SHOWMASTERPAGE_POPUP sets no default.
         property = new PropDefinition("ObjIsStyle", "System.Boolean");
         property.DisplayName = "IsStyle";
         property.Description = "IsStyle";
         property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.Boolean)false;
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "ObjIsStyle", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // Theme is one of only two definitions whose attribute is built from text. The other is
         // PMPTAssocTable. CustomAttributeFactory.Create receives an attribute type with a named
         // AllowedType argument, followed by the assembly name. The identifier is passed through
         // as text and is not examined here.
         property = new PropDefinition("Theme", "CaldaTro.Common.CustomTypes.ThemeWebReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         property.DisplayName = "Theme";
         property.Description = "Theme";
         property.ConverterTypeName = "";
         property.Category = "\\WBP";
         attributes = new List<Attribute>();
         attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C804FDBD-7C0B-440d-8527-4316C92649A6),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
         // Theme is marked Specificable but, unlike Name and Description, has no SpecificationName
         // flag.
         property.AddFlag("Specificable", "");


         property.Resolvers.SetResolvers("WBP", "Theme", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The internal name WEB_COMP is shown as Type, with the longer description Web Panel
         // Type. Its converter is StandardValuesConverter, which many string definitions below
         // also use. The default is the literal text "No".
         property = new PropDefinition("WEB_COMP", "System.String");
         property.DisplayName = "Type";
         property.Description = "Web Panel Type";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"No";
         attributes = new List<Attribute>();
         // RedundantValue, always with the value "true", appears on exactly three definitions:
         // WEB_COMP, IsMain and GenerateObject.
         property.AddFlag("RedundantValue", "true");


         property.Resolvers.SetResolvers("WBP", "WEB_COMP", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // Same setup as WEB_COMP: a string using StandardValuesConverter that defaults to "No".
         // The difference is that it has no RedundantValue flag.
         property = new PropDefinition("URLAccess", "System.String");
         property.DisplayName = "URL access";
         property.Description = "Object can be accessed through the URL";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"No";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "URLAccess", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // MasterPage holds a web panel reference, names no converter and sets no default value.
         property = new PropDefinition("MasterPage", "CaldaTro.Common.CustomTypes.WebPanelReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         property.DisplayName = "Master Page";
         property.Description = "The Master Page containing this object";
         property.ConverterTypeName = "";
         property.Category = "\\WBP";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "MasterPage", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The related Boolean for pop-ups sets no DefaultValue. Its starting value is whatever
         // PropDefinition holds when DefaultValue is never assigned.
         property = new PropDefinition("SHOWMASTERPAGE_POPUP", "System.Boolean");
         property.DisplayName = "Show Master Page when Pop-up";
         property.Description = "Show Master Page when Pop-up";
         property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         attributes = new List<Attribute>();
         // The Categories flag is separate from the Category property. Category is the backslash
         // path, while this flag holds colon-separated text. In this loader the flag takes the
         // values Web, Web:Advanced, Web:AdvancedSecurity, Output and Compatibility.
         property.AddFlag("Categories", "Web:Advanced");


         property.Resolvers.SetResolvers("WBP", "SHOWMASTERPAGE_POPUP", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The internal name sessiontype is all lower case. SetResolvers repeats it with the same
         // spelling. Its default is the literal "RW".
         property = new PropDefinition("sessiontype", "System.String");
         property.DisplayName = "Session Type";
         property.Description = "Session Type";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"RW";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "sessiontype", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // IsMain defaults to false and, like WEB_COMP, carries the RedundantValue flag.
         property = new PropDefinition("IsMain", "System.Boolean");
         property.DisplayName = "Main program";
         property.Description = "Main program";
         property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.Boolean)false;
         attributes = new List<Attribute>();
         property.AddFlag("RedundantValue", "true");


         property.Resolvers.SetResolvers("WBP", "IsMain", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // Signatures and PublicMethods are plain strings. Their default is explicitly set to an
         // empty string, unlike string definitions such as CACHE_EXPIRES that set no default at
         // all.
         property = new PropDefinition("Signatures", "System.String");
         property.DisplayName = "Signatures";
         property.Description = "Signatures";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "Signatures", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("PublicMethods", "System.String");
         property.DisplayName = "Public Methods";
         property.Description = "Public Methods";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "PublicMethods", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // IsPrompt and IsUserPrompt are separate Booleans, both false by default. Nothing in this
         // loader ties one value to the other.
         property = new PropDefinition("IsPrompt", "System.Boolean");
         property.DisplayName = "IsPrompt";
         property.Description = "IsPrompt";
         property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.Boolean)false;
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "IsPrompt", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("IsUserPrompt", "System.Boolean");
         property.DisplayName = "Is User Prompt";
         property.Description = "Prompt was modified by user, it will not be generated automatically if associated table changes";
         property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.Boolean)false;
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "IsUserPrompt", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // PMPTAssocTable is the only reference-typed definition that names a converter,
         // TableCompositionConverter. Its attribute text is also the only one that adds
         // DeclareReferences=Weak alongside AllowedType.
         property = new PropDefinition("PMPTAssocTable", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         property.DisplayName = "Associated table";
         property.Description = "Associated table";
         property.ConverterTypeName = "CaldaTro.Common.Converters.TableCompositionConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP";
         attributes = new List<Attribute>();
         attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=857CA50E-7905-0000-0007-C5D9FF2975EC,DeclareReferences=Weak),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));


         property.Resolvers.SetResolvers("WBP", "PMPTAssocTable", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // An Int32 that uses Int32Converter. Like Key, it sets no default value.
         property = new PropDefinition("HelpKeyword", "System.Int32");
         property.DisplayName = "HelpKeyword";
         property.Description = "HelpKeyword";
         property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "HelpKeyword", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The VALLEVAN_, OBJECT_, WORKFLOW_, USER_ and DKL_ metadata entries are all strings that
         // default to an empty string. Only OBJECT_METADATA is flagged Specificable.
         property = new PropDefinition("VALLEVAN_METADATA", "System.String");
         property.DisplayName = "VallevanMetadata";
         property.Description = "VallevanMetadata";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "VALLEVAN_METADATA", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("OBJECT_METADATA", "System.String");
         property.DisplayName = "ObjectMetadata";
         property.Description = "ObjectMetadata";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();
         property.AddFlag("Specificable", "");


         property.Resolvers.SetResolvers("WBP", "OBJECT_METADATA", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // Another empty-default string, placed between the metadata entries. Like every other
         // definition, it is registered under its exact internal name.
         property = new PropDefinition("DKL_DEPENDENCIES_PROPS", "System.String");
         property.DisplayName = "DklDependenciesProps";
         property.Description = "DklDependenciesProps";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "DKL_DEPENDENCIES_PROPS", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // VALLEVAN_TYPE is the one integer among the metadata entries. Its default is negative,
         // unlike the empty-string defaults around it.
         property = new PropDefinition("VALLEVAN_TYPE", "System.Int32");
         property.DisplayName = "VallevanType";
         property.Description = "VallevanType";
         property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         // The extra parentheses are required. With the qualified name System.Int32 instead of the
         // int keyword, (System.Int32)-1 would be read as System.Int32 minus 1, a subtraction
         // rather than a cast, and would not compile.
         property.DefaultValue = (System.Int32)(-1);
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "VALLEVAN_TYPE", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("WORKFLOW_METADATA", "System.String");
         property.DisplayName = "WorkflowMetadata";
         property.Description = "WorkflowMetadata";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "WORKFLOW_METADATA", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("USER_METADATA", "System.String");
         property.DisplayName = "UserMetadata";
         property.Description = "UserMetadata";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "USER_METADATA", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // DKL_CUSTOM_PROPERTIES and DKL_BUILTIN_PROPERTIES use their internal names as display
         // text. The earlier metadata entries show mixed-case names such as WorkflowMetadata
         // instead.
         property = new PropDefinition("DKL_CUSTOM_PROPERTIES", "System.String");
         property.DisplayName = "DKL_CUSTOM_PROPERTIES";
         property.Description = "DKL_CUSTOM_PROPERTIES";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "DKL_CUSTOM_PROPERTIES", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("DKL_BUILTIN_PROPERTIES", "System.String");
         property.DisplayName = "DKL_BUILTIN_PROPERTIES";
         property.Description = "DKL_BUILTIN_PROPERTIES";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "DKL_BUILTIN_PROPERTIES", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // OnSessionTimeout defaults to the literal "Ignore". Along with USE_ENCRYPTION, it
         // carries both a Categories flag and the Specificable flag.
         property = new PropDefinition("OnSessionTimeout", "System.String");
         property.DisplayName = "On session timeout";
         property.Description = "Action to perform on session timeout";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"Ignore";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:Advanced");
         property.AddFlag("Specificable", "");


         property.Resolvers.SetResolvers("WBP", "OnSessionTimeout", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // Defaults to "Yes" and sits in the Web:Advanced flag group, like COMPRESS_HTML further
         // down.
         property = new PropDefinition("WEB_AUTO_FOCUS", "System.String");
         property.DisplayName = "Focus control";
         property.Description = "Focus control";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"Yes";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:Advanced");


         property.Resolvers.SetResolvers("WBP", "WEB_AUTO_FOCUS", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // CACHE_EXPIRES is free text through StringConverter with no default. Any string,
         // including an empty one, can be stored, and this loader does not check its format.
         property = new PropDefinition("CACHE_EXPIRES", "System.String");
         property.DisplayName = "Cache expiration lapse";
         property.Description = "Cache expiration lapse";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:Advanced");


         property.Resolvers.SetResolvers("WBP", "CACHE_EXPIRES", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // AUTO_REFRESH uses StandardValuesConverter but, unlike COMPRESS_HTML and WEB_AUTO_FOCUS,
         // sets no default.
         property = new PropDefinition("AUTO_REFRESH", "System.String");
         property.DisplayName = "Automatic refresh";
         property.Description = "Automatically refresh grids when their dependencies are changed";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:Advanced");


         property.Resolvers.SetResolvers("WBP", "AUTO_REFRESH", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("COMPRESS_HTML", "System.String");
         property.DisplayName = "Auto compress http traffic";
         property.Description = "Auto compress http traffic";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP";
         property.DefaultValue = (System.String)"Yes";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:Advanced");


         property.Resolvers.SetResolvers("WBP", "COMPRESS_HTML", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The five Integrated Security definitions share the category path \WBP\Integrated
         // Security, and none of them sets a default. IntegratedSecurityLevel is the only
         // definition in the loader flagged NoCacheDefault.
         property = new PropDefinition("IntegratedSecurityLevel", "System.String");
         property.DisplayName = "Integrated Security Level";
         property.Description = "Integrated Security Level";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Integrated Security";
         attributes = new List<Attribute>();
         property.AddFlag("NoCacheDefault", "");
         // SerializeToMetadata with the value "false" appears only on IntegratedSecurityLevel and
         // IntegratedSecurityPermissionPrefix.
         property.AddFlag("SerializeToMetadata", "false");


         property.Resolvers.SetResolvers("WBP", "IntegratedSecurityLevel", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("IntegratedSecurityPermissionPrefix", "System.String");
         property.DisplayName = "Permission Prefix";
         property.Description = "Permission Prefix";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Integrated Security";
         attributes = new List<Attribute>();
         property.AddFlag("SerializeToMetadata", "false");


         property.Resolvers.SetResolvers("WBP", "IntegratedSecurityPermissionPrefix", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The client ID names its validator type as an assembly-qualified string inside a
         // UIValidResolver flag. Renaming or moving that validator class means changing this text
         // by hand.
         property = new PropDefinition("IntegratedSecurityObjClientID", "System.String");
         property.DisplayName = "Security Client ID";
         property.Description = "This property identifies an SD application in GAM. The Client Id can be used by more than one SD application, note that to reuse the Client Id implies that just one application will exist in GAM.";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Integrated Security";
         attributes = new List<Attribute>();
         property.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientIdUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         // Export with the value "false" marks exactly three definitions: the client ID, the
         // client secret and the encryption key.
         property.AddFlag("Export", "false");


         property.Resolvers.SetResolvers("WBP", "IntegratedSecurityObjClientID", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The client secret is set up like the client ID. It names its own validator in a
         // UIValidResolver flag and is also flagged Export "false".
         property = new PropDefinition("IntegratedSecurityObjClientSecret", "System.String");
         property.DisplayName = "Security Client Secret";
         property.Description = "The Client Secret is a key used, in conjuntion with Client Id, to identify and to authorize an application when an user is authenticated.";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Integrated Security";
         attributes = new List<Attribute>();
         property.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientSecretUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         property.AddFlag("Export", "false");


         property.Resolvers.SetResolvers("WBP", "IntegratedSecurityObjClientSecret", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The encryption key is the only definition whose attribute is created directly, with new
         // IsPasswordAttribute(), rather than through CustomAttributeFactory. It has no
         // UIValidResolver flag.
         property = new PropDefinition("IntegratedSecurityObjClientEncriptionKey", "System.String");
         property.DisplayName = "Security Client Encription Key";
         property.Description = "Security Client Encription Key";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Integrated Security";
         attributes = new List<Attribute>();
         attributes.Add(new IsPasswordAttribute());
         property.AddFlag("Export", "false");


         property.Resolvers.SetResolvers("WBP", "IntegratedSecurityObjClientEncriptionKey", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // AppLocation and AppGenerator make up the \WBP\Main object properties category. Neither
         // sets a default.
         property = new PropDefinition("AppLocation", "System.String");
         property.DisplayName = "Location";
         property.Description = "Location";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Main object properties";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "AppLocation", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // AppGenerator holds a reference type and names no converter, the same as Folder, Theme
         // and MasterPage.
         property = new PropDefinition("AppGenerator", "CaldaTro.Common.CustomTypes.EnvironmentCategoryReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
         property.DisplayName = "Generator";
         property.Description = "Generator";
         property.ConverterTypeName = "";
         property.Category = "\\WBP\\Main object properties";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "AppGenerator", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // This starts the five definitions under \WBP\Privacy: two false-defaulting Booleans
         // followed by three free-text strings with no defaults.
         property = new PropDefinition("ObjAlreadyPrivate", "System.Boolean");
         property.DisplayName = "Was private object";
         property.Description = "Was private object";
         property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Privacy";
         property.DefaultValue = (System.Boolean)false;
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "ObjAlreadyPrivate", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("PrivateObject", "System.Boolean");
         property.DisplayName = "Private object";
         property.Description = "Private object";
         property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Privacy";
         property.DefaultValue = (System.Boolean)false;
         attributes = new List<Attribute>();
         // The internal name PrivateObject is linked to the different SpecificationName
         // ObjIsPrivate.
         property.AddFlag("SpecificationName", "ObjIsPrivate");


         property.Resolvers.SetResolvers("WBP", "PrivateObject", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("ObjCopyright", "System.String");
         property.DisplayName = "Copyright";
         property.Description = "Copyright";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Privacy";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "ObjCopyright", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("ObjBuyer", "System.String");
         property.DisplayName = "Buyer";
         property.Description = "Buyer";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Privacy";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "ObjBuyer", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("ObjPurpose", "System.String");
         property.DisplayName = "Purpose";
         property.Description = "Purpose";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Privacy";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "ObjPurpose", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // An Int32 under \WBP\Authorization that defaults to 2001. It is the only positive
         // numeric default in this loader.
         property = new PropDefinition("DKL_PERMISSION_BASE_ID", "System.Int32");
         property.DisplayName = "Parmission Base Id";
         property.Description = "Parmission Base Id";
         property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Authorization";
         property.DefaultValue = (System.Int32)2001;
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "DKL_PERMISSION_BASE_ID", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // DKL_ROLES is shown simply as Security, described as Security Roles, and defaults to an
         // empty string.
         property = new PropDefinition("DKL_ROLES", "System.String");
         property.DisplayName = "Security";
         property.Description = "Security Roles";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Authorization";
         property.DefaultValue = (System.String)"";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "DKL_ROLES", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The description asks for a space-separated list of warning codes. The loader stores
         // whatever text is entered through StringConverter, so splitting it into codes is up to
         // the code that reads the value.
         property = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
         property.DisplayName = "Disabled warnings";
         property.Description = "Type a space separated list of warning message codes you want to be disabled.";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Warning messages";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Output");


         property.Resolvers.SetResolvers("WBP", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The default is the literal "UMPV", and the value is read through
         // StandardValuesConverter. This is the only definition under \WBP\Compatibility.
         property = new PropDefinition("STD_FUNC_OBJECT", "System.String");
         property.DisplayName = "Standard Functions";
         property.Description = "Standard functions checking";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Compatibility";
         property.DefaultValue = (System.String)"UMPV";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Compatibility");


         property.Resolvers.SetResolvers("WBP", "STD_FUNC_OBJECT", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // WebUX uses StandardValuesConverter and sets no default.
         property = new PropDefinition("WebUX", "System.String");
         property.DisplayName = "Web User Experience";
         property.Description = "Web user experience";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Web interface";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:Advanced");


         property.Resolvers.SetResolvers("WBP", "WebUX", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The three datepicker definitions are nested one level deeper, under \WBP\Web
         // interface\Datepicker. Their defaults are "Yes", "No" and "Sunday" in that order. Note
         // that this internal name begins with a lower-case "id".
         property = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
         property.DisplayName = "Enable Datepicker";
         property.Description = "Enable datepicker calendar generation";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Web interface\\Datepicker";
         property.DefaultValue = (System.String)"Yes";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:Advanced");


         property.Resolvers.SetResolvers("WBP", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("WNUM_DATEPICKER", "System.String");
         property.DisplayName = "Show week numbers";
         property.Description = "Show calendar week numbers";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Web interface\\Datepicker";
         property.DefaultValue = (System.String)"No";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:Advanced");


         property.Resolvers.SetResolvers("WBP", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
         property.DisplayName = "First day of week";
         property.Description = "Select first day of week for calendar";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Web interface\\Datepicker";
         property.DefaultValue = (System.String)"Sunday";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:Advanced");


         property.Resolvers.SetResolvers("WBP", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // The default is the upper-case text "NO", which differs in spelling from the "No" used
         // by WEB_COMP and URLAccess. Code that compares against this default has to use this
         // exact text.
         property = new PropDefinition("USE_ENCRYPTION", "System.String");
         property.DisplayName = "Encrypt URL parameters";
         property.Description = "Encrypt URL parameters";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Web information\\Security";
         property.DefaultValue = (System.String)"NO";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web");
         property.AddFlag("Specificable", "");
         // ModelIniIfApply, always added with an empty value, marks seven definitions: the three
         // under \WBP\Web information\Security and the four KEY_ definitions below.
         property.AddFlag("ModelIniIfApply", "");


         property.Resolvers.SetResolvers("WBP", "USE_ENCRYPTION", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("HTTP_PROTOCOL", "System.String");
         property.DisplayName = "Protocol specification";
         property.Description = "Protocol specification";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Web information\\Security";
         property.DefaultValue = (System.String)"Unsecure";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web");
         property.AddFlag("ModelIniIfApply", "");


         property.Resolvers.SetResolvers("WBP", "HTTP_PROTOCOL", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // WEB_SECURITY_LEVEL defaults to "High". It is the only definition whose Categories flag
         // is Web:AdvancedSecurity.
         property = new PropDefinition("WEB_SECURITY_LEVEL", "System.String");
         property.DisplayName = "Web Security Level";
         property.Description = "Web Security Level";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Web information\\Security";
         property.DefaultValue = (System.String)"High";
         attributes = new List<Attribute>();
         property.AddFlag("Categories", "Web:AdvancedSecurity");
         property.AddFlag("ModelIniIfApply", "");


         property.Resolvers.SetResolvers("WBP", "WEB_SECURITY_LEVEL", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // ASSIGNED_FNC_KEYS defaults to "No". The four key definitions that follow share its
         // category but set no defaults.
         property = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
         property.DisplayName = "Assign Function Keys to Standard Events";
         property.Description = "Assign Function Keys to Standard Events";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Key configuration\\Key assignment";
         property.DefaultValue = (System.String)"No";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("KEY_HELP", "System.String");
         property.DisplayName = "Help key";
         property.Description = "Help key";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Key configuration\\Key assignment";
         attributes = new List<Attribute>();
         property.AddFlag("ModelIniIfApply", "");


         property.Resolvers.SetResolvers("WBP", "KEY_HELP", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("KEY_REFRESH", "System.String");
         property.DisplayName = "Refresh key";
         property.Description = "Refresh key";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Key configuration\\Key assignment";
         attributes = new List<Attribute>();
         property.AddFlag("ModelIniIfApply", "");


         property.Resolvers.SetResolvers("WBP", "KEY_REFRESH", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("KEY_CANCEL", "System.String");
         property.DisplayName = "Cancel key";
         property.Description = "Cancel key";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Key configuration\\Key assignment";
         attributes = new List<Attribute>();
         property.AddFlag("ModelIniIfApply", "");


         property.Resolvers.SetResolvers("WBP", "KEY_CANCEL", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("KEY_ENTER", "System.String");
         property.DisplayName = "Enter key";
         property.Description = "Enter key";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Key configuration\\Key assignment";
         attributes = new List<Attribute>();
         property.AddFlag("ModelIniIfApply", "");


         property.Resolvers.SetResolvers("WBP", "KEY_ENTER", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // REFRESH_TOUT is free text through StringConverter with no default. Its companion
         // REFRESH_TOUT_TRIG uses StandardValuesConverter and defaults to "ALL".
         property = new PropDefinition("REFRESH_TOUT", "System.String");
         property.DisplayName = "Lapse";
         property.Description = "Lapse";
         property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Refresh timeout";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "REFRESH_TOUT", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("REFRESH_TOUT_TRIG", "System.String");
         property.DisplayName = "Triggers";
         property.Description = "Triggers";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Refresh timeout";
         property.DefaultValue = (System.String)"ALL";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "REFRESH_TOUT_TRIG", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // DBMS_JOINS defaults to "Yes". The next definition's default is the literal word
         // "Default", a real stored value rather than a missing one.
         property = new PropDefinition("DBMS_JOINS", "System.String");
         property.DisplayName = "Join management";
         property.Description = "Join management";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Client/Server specific";
         property.DefaultValue = (System.String)"Yes";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "DBMS_JOINS", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         property = new PropDefinition("JOIN_TYPE", "System.String");
         property.DisplayName = "Join type";
         property.Description = "Join type";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Client/Server specific";
         property.DefaultValue = (System.String)"Default";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "JOIN_TYPE", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // This is the deepest category path in the loader, \WBP\Client/Server
         // specific\Optimization\Hints, four levels in all. The slash in Client/Server is part of
         // a segment name; only backslashes separate the levels.
         property = new PropDefinition("Hint_firstrows", "System.String");
         property.DisplayName = "Fast first rows";
         property.Description = "Fast first rows";
         property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
         property.Category = "\\WBP\\Client/Server specific\\Optimization\\Hints";
         property.DefaultValue = (System.String)"Yes";
         attributes = new List<Attribute>();


         property.Resolvers.SetResolvers("WBP", "Hint_firstrows", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);

         // GenerateObject is the last definition added and the only Boolean that defaults to true.
         // After its Add, Accept returns without reporting what it registered.
         property = new PropDefinition("GenerateObject", "System.Boolean");
         property.DisplayName = "GenerateObject";
         property.Description = "Generate object";
         property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
         property.Category = "\\WBP\\Miscellaneous";
         property.DefaultValue = (System.Boolean)true;
         attributes = new List<Attribute>();
         property.AddFlag("RedundantValue", "true");


         property.Resolvers.SetResolvers("WBP", "GenerateObject", m_parentResolver, m_factory, false);
         property.Attributes = attributes.ToArray();
         properties.Add(property);
      }
   }
}
