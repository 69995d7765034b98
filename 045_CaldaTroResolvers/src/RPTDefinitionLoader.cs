/*
 * Builds the complete list of property definitions that the "RPT" resolvers serve and pushes them
 * into a caller-supplied PropDefinitionCollection. Accept first attaches a context resolver taken
 * from a static RPTPropertyResolverFactory. It then runs one fixed block per property: construct a
 * PropDefinition from a name and a type name, set display text, converter and category path,
 * optionally set a default value and flags, wire resolvers, turn the attribute list into an array
 * and add the definition. The factory and the parent resolver are static, so every instance and
 * every call shares them, and the parent resolver stays null. Nothing is read back from the
 * collection.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   #region RPTDefinitionLoader class
   /// <summary>
   /// Holds no per-instance state, so any number of instances add identical definitions. Because it
   /// is sealed, the set of definitions can only change by editing Accept itself.
   /// </summary>
   public sealed class RPTDefinitionLoader : IDefinitionLoader
   {
      #region Private members
      /// <summary>
      /// Created once, when the type is first used, and then shared by every instance and every
      /// call. It supplies the collection's context resolver and is also passed to every
      /// SetResolvers call, so replacing it changes how every property below resolves.
      /// </summary>
      private static IResolverFactory m_factory = new RPTPropertyResolverFactory();
      /// <summary>
      /// Given as the parent argument to every SetResolvers call below. Nothing in this class
      /// assigns it after initialization, so each property is wired with a null parent.
      /// </summary>
      private static IParentResolver m_parentResolver = null;
      #endregion 

      #region Interface implementation
      /// <summary>
      /// Fills the given collection in place and returns nothing. A null argument fails on the
      /// first statement, before any definition is added. Calling Accept twice on the same
      /// collection calls Add again with the same names, and how duplicates turn out is up to the
      /// collection. Work happens strictly in source order, so the order of the blocks is the order
      /// of the Add calls.
      /// </summary>
      public void Accept(PropDefinitionCollection properties)
      {
        // Runs before any Add, so the collection already has its context resolver when the first
        // definition arrives. The factory is asked once for each Accept call.
        properties.ContextResolver = m_factory.GetContextResolver();

        #region Name
        // Each block starts the same way: a new definition whose second argument is the type name
        // as a string. For example, typeof(System.String).ToString() yields "System.String", so
        // the type is stored by name and not as a Type object.
        PropDefinition propertyDefinition = new PropDefinition("Name", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Name";
        propertyDefinition.Description = "Name";
        // AssemblyQualifiedName carries the assembly identity along with the type name, so the
        // converter can be located from this string alone when it is needed later.
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        // Set to the string "true", not to a bool. Only Name and Description set this in this
        // loader.
        propertyDefinition.ShouldSerializeType = "true"; 
        // Verbatim strings keep the backslashes literal. Name and Description sit under the "\Base
        // properties" path, while every later block uses a path that begins with "\RPT".
        propertyDefinition.Category = @"\Base properties";
        // The list is created empty, and in this block nothing is ever added to it, so the
        // Attributes array assigned below has length zero. Only the Theme block puts an entry into
        // its list.
        List<Attribute> attributes = new List<Attribute>();
        // Flags are key and value pairs. Three flags in this block are added with an empty value,
        // so only their key tells them apart, while SpecificationName carries the name "ObjName".
        propertyDefinition.AddFlag(PropertyDescriptors.Specificable, "");
        propertyDefinition.AddFlag(PropertyDescriptors.SpecificationName, "ObjName");
        propertyDefinition.AddFlag(PropertyDescriptors.AssertSDTProperty, "");
				propertyDefinition.AddFlag(PropertyDescriptors.Vallevan, "");				
        // Resolvers are keyed by the fixed string "RPT" plus a property name. In every block that
        // name repeats the PropDefinition name exactly, so renaming a property means changing both
        // strings together.
        propertyDefinition.Resolvers.SetResolvers("RPT", "Name", m_parentResolver, m_factory);
        // Assigned only after the flags and resolvers are set, once the list is complete. ToArray
        // makes a separate array, so anything added to the list afterwards would not appear in
        // Attributes.
        propertyDefinition.Attributes = attributes.ToArray();
        // The definition is handed over only when fully configured, and the variable is reused by
        // the next block.
        properties.Add(propertyDefinition);
        #endregion
        #region Description
        // Reuses the propertyDefinition and attributes variables, but assigns new objects before
        // touching them. The setters that follow therefore affect only this new definition, and
        // the one already added is left as it was at Add time.
        propertyDefinition = new PropDefinition("Description", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Description";
        propertyDefinition.Description = "Description";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.ShouldSerializeType = "true"; 
        propertyDefinition.Category = @"\Base properties";
        attributes = new List<Attribute>();
        propertyDefinition.AddFlag(PropertyDescriptors.Specificable, "");
        // Same flag set as Name. The only difference is the specification name "ObjDesc" in place
        // of "ObjName".
        propertyDefinition.AddFlag(PropertyDescriptors.SpecificationName, "ObjDesc");
        propertyDefinition.AddFlag(PropertyDescriptors.AssertSDTProperty, "");
        propertyDefinition.AddFlag(PropertyDescriptors.Vallevan, "");
        propertyDefinition.Resolvers.SetResolvers("RPT", "Description", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region Key
        // Uses FullName instead of ToString. For a non-generic type such as Int32 both return
        // "System.Int32", so the stored name matches the other Int32 blocks.
        propertyDefinition = new PropDefinition("Key", typeof(System.Int32).FullName);
        // The property key remains "Key" for the collection and the resolvers, while the display
        // text is "ObjId". The two strings are independent, so changing one does not change the
        // other.
        propertyDefinition.DisplayName = "ObjId";
        propertyDefinition.Description = "ObjId";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
        // Sets no DefaultValue, so this definition keeps whatever PropDefinition starts with. The
        // same is true of every block in this loader that skips that setter.
        propertyDefinition.Category = @"\RPT";
        attributes = new List<Attribute>();
    propertyDefinition.Resolvers.SetResolvers("RPT", "Key", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
    #region ObjIsStyle
     // The Boolean properties pair BooleanConverter with a boolean default, here false. Every
     // Boolean property declared in this loader sets a default.
     propertyDefinition = new PropDefinition("ObjIsStyle", typeof(System.Boolean).ToString());
        propertyDefinition.DisplayName = "IsStyle";
        propertyDefinition.Description = "IsStyle";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
          propertyDefinition.Category = @"\RPT";
         // DefaultValue receives bools, ints and strings in different blocks, so the boxed type
         // comes from the literal written. It must be a bool here to agree with the declared
         // System.Boolean.
         propertyDefinition.DefaultValue = false;
        attributes = new List<Attribute>();
    propertyDefinition.Resolvers.SetResolvers("RPT", "ObjIsStyle", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region Folder
        // The type is named by an assembly-qualified string, not by typeof. The compiler does not
        // check this string, so its spelling has to match that assembly exactly for the name to
        // resolve.
        propertyDefinition = new PropDefinition("Folder", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
        propertyDefinition.DisplayName = "Folder";
        propertyDefinition.Description = "Folder";
        // Folder, Theme and AppGenerator all use an assembly-qualified type string and set an
        // empty converter name instead of a converter type.
        propertyDefinition.ConverterTypeName = "";
        propertyDefinition.Category = @"\RPT";
        attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "Folder", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
      #region sessiontype
        // The property name is lowercase and is repeated exactly, with the same case, as the
        // resolver key below.
        propertyDefinition = new PropDefinition("sessiontype", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Session Type";
        propertyDefinition.Description = "Session Type";
        // The StandardValuesConverter from the common properties library is used by the string
        // options in this loader and by the two caching integers. The default here, "RW", is kept
        // exactly as written.
        propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "RW";
        attributes = new List<Attribute>();
    propertyDefinition.Resolvers.SetResolvers("RPT", "sessiontype", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region IsMain
         propertyDefinition = new PropDefinition("IsMain", typeof(System.Boolean).ToString());
        propertyDefinition.DisplayName = "Main program";
        propertyDefinition.Description = "Main program";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = false;
        attributes = new List<Attribute>();
        // RedundantValue is set with the non-empty value "true" here and also on CALL_PROTOCOL and
        // GenerateObject. Those are the only three blocks that carry it.
        propertyDefinition.AddFlag(PropertyDescriptors.RedundantValue, "true");
        propertyDefinition.Resolvers.SetResolvers("RPT", "IsMain", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region Signatures
         // The string properties given a default of "" start out holding an empty string, which is
         // not the same as setting no default, the way Name and AppTitle are left.
         propertyDefinition = new PropDefinition("Signatures", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Signatures";
        propertyDefinition.Description = "Signatures";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "";
        attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "Signatures", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region PublicMethods
       propertyDefinition = new PropDefinition("PublicMethods", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Public Methods";
       propertyDefinition.Description = "Public Methods";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT";
       propertyDefinition.DefaultValue = "";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "PublicMethods", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region CALL_PROTOCOL
       // Defaults to "INTERNAL" through a StandardValuesConverter and carries the same
       // RedundantValue flag as IsMain.
       propertyDefinition = new PropDefinition("CALL_PROTOCOL", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Call protocol";
        propertyDefinition.Description = "Call protocol";
        propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "INTERNAL";
       attributes = new List<Attribute>();
        propertyDefinition.AddFlag(PropertyDescriptors.RedundantValue, "true");
       propertyDefinition.Resolvers.SetResolvers("RPT", "CALL_PROTOCOL", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region HelpKeyword
       // Declared Int32 with an Int32Converter, but unlike VALLEVAN_TYPE, DKL_VERSION or
       // DKL_COMMAND_TIMEOUT it gets no default.
       propertyDefinition = new PropDefinition("HelpKeyword", typeof(System.Int32).ToString());
        propertyDefinition.DisplayName = "HelpKeyword";
        propertyDefinition.Description = "HelpKeyword";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "HelpKeyword", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region VALLEVAN_METADATA
       // The display text differs from the key only in casing and underscores. Lookups and
       // resolvers use "VALLEVAN_METADATA".
       propertyDefinition = new PropDefinition("VALLEVAN_METADATA", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "VallevanMetadata";
       propertyDefinition.Description = "VallevanMetadata";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT";
       propertyDefinition.DefaultValue = "";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "VALLEVAN_METADATA", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
        #endregion
        #region OBJECT_METADATA
       // Of the string properties in the "\RPT" category that default to "", this is the only one
       // flagged Specificable.
       propertyDefinition = new PropDefinition("OBJECT_METADATA", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "ObjectMetadata";
       propertyDefinition.Description = "ObjectMetadata";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT";
       propertyDefinition.DefaultValue = "";
       attributes = new List<Attribute>();
       propertyDefinition.AddFlag(PropertyDescriptors.Specificable, "");
       propertyDefinition.Resolvers.SetResolvers("RPT", "OBJECT_METADATA", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
         properties.Add(propertyDefinition);
        #endregion
        #region DKL_DEPENDENCIES_PROPS
         // The DKL and metadata string blocks that follow share one shape: StringConverter, a
         // default of "", and no flags or attributes. They differ only in key and display text.
         propertyDefinition = new PropDefinition("DKL_DEPENDENCIES_PROPS", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "DklDependenciesProps";
        propertyDefinition.Description = "DklDependenciesProps";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "";
        attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_DEPENDENCIES_PROPS", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region DKL_LAYOUT
        // The key is "DKL_LAYOUT" but the display text is "VallevanLayout". Resolvers use the key.
        propertyDefinition = new PropDefinition("DKL_LAYOUT", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "VallevanLayout";
        propertyDefinition.Description = "VallevanLayout";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "";
        attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_LAYOUT", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region VALLEVAN_TYPE
        // The default -1 is an int literal, so it boxes as Int32 and matches the declared type.
        // Writing "-1" in quotes would store a string default under an Int32 property.
        propertyDefinition = new PropDefinition("VALLEVAN_TYPE", typeof(System.Int32).ToString());
        propertyDefinition.DisplayName = "VallevanType";
        propertyDefinition.Description = "VallevanType";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = -1;
        attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "VALLEVAN_TYPE", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region WORKFLOW_METADATA
         // A string metadata property with a default of "", the same as USER_METADATA below.
         propertyDefinition = new PropDefinition("WORKFLOW_METADATA", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "WorkflowMetadata";
        propertyDefinition.Description = "WorkflowMetadata";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "";
        attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "WORKFLOW_METADATA", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region USER_METADATA
         propertyDefinition = new PropDefinition("USER_METADATA", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "UserMetadata";
        propertyDefinition.Description = "UserMetadata";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "";
        attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "USER_METADATA", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region DKL_CUSTOM_PROPERTIES
         // Display text and description simply repeat the key, as they do for
         // DKL_BUILTIN_PROPERTIES, DKL_VERSION, DKL_DATASET_TOUSE and DKL_ACTIONS.
         propertyDefinition = new PropDefinition("DKL_CUSTOM_PROPERTIES", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "DKL_CUSTOM_PROPERTIES";
        propertyDefinition.Description = "DKL_CUSTOM_PROPERTIES";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "";
        attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_CUSTOM_PROPERTIES", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region DKL_BUILTIN_PROPERTIES
         propertyDefinition = new PropDefinition("DKL_BUILTIN_PROPERTIES", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "DKL_BUILTIN_PROPERTIES";
        propertyDefinition.Description = "DKL_BUILTIN_PROPERTIES";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "";
        attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_BUILTIN_PROPERTIES", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region DKL_VERSION
        propertyDefinition = new PropDefinition("DKL_VERSION", typeof(System.Int32).ToString());
        propertyDefinition.DisplayName = "DKL_VERSION";
        propertyDefinition.Description = "DKL_VERSION";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        // The integer defaults in this loader are 2100, 30, 2001, 2, 1 and -1. All are int
        // literals, so each boxed default matches its declared System.Int32.
        propertyDefinition.DefaultValue = 2100;
        attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_VERSION", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region DKL_COMMAND_TIMEOUT
        // The display text is "Command Timeout", but the key the resolvers use is
        // "DKL_COMMAND_TIMEOUT". The default 30 is an int literal.
        propertyDefinition = new PropDefinition("DKL_COMMAND_TIMEOUT", typeof(System.Int32).ToString());
        propertyDefinition.DisplayName = "Command Timeout";
        propertyDefinition.Description = "Command Timeout";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = 30;
        attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_COMMAND_TIMEOUT", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region DKL_DATASET_TOUSE
        // Defaults to an empty string, and no converter beyond StringConverter restricts its
        // values.
        propertyDefinition = new PropDefinition("DKL_DATASET_TOUSE", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "DKL_DATASET_TOUSE";
        propertyDefinition.Description = "DKL_DATASET_TOUSE";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "";
        attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_DATASET_TOUSE", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region DKL_READ_UNCOMMITED_DP
        // Here the display name and the description differ; the description adds the SELECT
        // detail. The default "No" uses that exact casing.
        propertyDefinition = new PropDefinition("DKL_READ_UNCOMMITED_DP", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Read Uncommited For DataProvider";
        propertyDefinition.Description = "Use Read Uncommited for SELECT statements";
        propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "No";
        attributes = new List<Attribute>();
        // NoSearchable is referenced through its full namespace, unlike the other flags, which use
        // the short PropertyDescriptors name.
        propertyDefinition.AddFlag(Jalnora.Common.Properties.PropertyDescriptors.NoSearchable, "");
      propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_READ_UNCOMMITED_DP", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region DKL_ACTIONS
        // The last block in the main "\RPT" group. From Theme on, the category paths grow deeper.
        propertyDefinition = new PropDefinition("DKL_ACTIONS", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "DKL_ACTIONS";
        propertyDefinition.Description = "DKL_ACTIONS";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT";
        propertyDefinition.DefaultValue = "";
        attributes = new List<Attribute>();
         propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_ACTIONS", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region Theme
        // Like Folder, its type comes from an assembly-qualified string. This one names a
        // CaldaTro.Common type, the same assembly AppGenerator uses.
        propertyDefinition = new PropDefinition("Theme", "CaldaTro.Common.CustomTypes.ThemeWebReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
        propertyDefinition.DisplayName = "Theme";
        propertyDefinition.Description = "Theme";
        propertyDefinition.ConverterTypeName = "";
        propertyDefinition.Category = @"\RPT";
        attributes = new List<Attribute>();
        // The only attribute added anywhere in this loader. CustomAttributeFactory builds it from
        // a text description that names an attribute type, an AllowedType setting and an assembly.
        // The compiler does not check this string, so a mistake in it can only show up at run
        // time.
        attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C804FDBD-7C0B-440d-8527-4316C92649A6),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
        propertyDefinition.AddFlag(PropertyDescriptors.Specificable, "");
      propertyDefinition.Resolvers.SetResolvers("RPT", "Theme", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
       #region COMPRESS_HTML
       // The category adds a level, "\RPT\Web information". The Categories flag below is a
       // separate value, "Web:Advanced", with two names joined by a colon.
       propertyDefinition = new PropDefinition("COMPRESS_HTML", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Auto compress http traffic";
       propertyDefinition.Description = "Auto compress http traffic";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Web information";
       propertyDefinition.DefaultValue = "Yes";
       attributes = new List<Attribute>();
       propertyDefinition.AddFlag(PropertyDescriptors.Categories, "Web:Advanced"); //Must be in 2 categories
      propertyDefinition.Resolvers.SetResolvers("RPT", "COMPRESS_HTML", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
        #region USE_ENCRYPTION
        // Carries three flags: Categories "Web", Specificable and ModelIniIfApply. HTTP_PROTOCOL
        // and WEB_SECURITY_LEVEL share ModelIniIfApply but not Specificable.
        propertyDefinition = new PropDefinition("USE_ENCRYPTION", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Encrypt URL parameters";
        propertyDefinition.Description = "Encrypt URL parameters";
        propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT\Web information\Security";
        // Written as "NO" in capitals, while other defaults here use "No", "Yes" or "YES". Each
        // string is stored as written, so a case-sensitive comparison treats "NO" and "No" as
        // different values.
        propertyDefinition.DefaultValue = "NO";
        attributes = new List<Attribute>();
        propertyDefinition.AddFlag(PropertyDescriptors.Categories, "Web"); 
        propertyDefinition.AddFlag(PropertyDescriptors.Specificable, ""); 
        propertyDefinition.AddFlag(PropertyDescriptors.ModelIniIfApply, ""); 
      propertyDefinition.Resolvers.SetResolvers("RPT", "USE_ENCRYPTION", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
       #region HTTP_PROTOCOL
       // Sits in the same "\RPT\Web information\Security" path as USE_ENCRYPTION, with the default
       // "Unsecure".
       propertyDefinition = new PropDefinition("HTTP_PROTOCOL", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Protocol specification";
       propertyDefinition.Description = "Protocol specification";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Web information\Security";
       propertyDefinition.DefaultValue = "Unsecure";
       attributes = new List<Attribute>();
       propertyDefinition.AddFlag(PropertyDescriptors.Categories, "Web"); 
       propertyDefinition.AddFlag(PropertyDescriptors.ModelIniIfApply, "");
      propertyDefinition.Resolvers.SetResolvers("RPT", "HTTP_PROTOCOL", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
       #region WEB_SECURITY_LEVEL
       // Its Categories value, "Web:AdvancedSecurity", uses the same colon form as COMPRESS_HTML.
       // The default "High" is kept as written.
       propertyDefinition = new PropDefinition("WEB_SECURITY_LEVEL", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Web Security Level";
       propertyDefinition.Description = "Web Security Level";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Web information\Security";
       propertyDefinition.DefaultValue = "High";
       attributes = new List<Attribute>();
       propertyDefinition.AddFlag(PropertyDescriptors.Categories, "Web:AdvancedSecurity");
       propertyDefinition.AddFlag(PropertyDescriptors.ModelIniIfApply, "");
      propertyDefinition.Resolvers.SetResolvers("RPT", "WEB_SECURITY_LEVEL", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
       #region ExposeUsingNativeSoapSupport
       // Opens the "\RPT\Main object properties" group. The default "UMPV" is kept exactly as
       // written and appears again as the default of STD_FUNC_OBJECT.
       propertyDefinition = new PropDefinition("ExposeUsingNativeSoapSupport", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Use Native Soap";
       propertyDefinition.Description = "Use Native Soap";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Main object properties";
       propertyDefinition.DefaultValue = "UMPV";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "ExposeUsingNativeSoapSupport", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
      #endregion
       #region AppTitle
       // AppTitle, AppIcon and AppLocation are plain strings with no default and no flags. They
       // differ only in key and display text.
       propertyDefinition = new PropDefinition("AppTitle", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Application title";
       propertyDefinition.Description = "Application title";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Main object properties";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "AppTitle", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
      #endregion
       #region AppIcon
       propertyDefinition = new PropDefinition("AppIcon", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Application icon";
       propertyDefinition.Description = "Application icon";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Main object properties";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "AppIcon", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
      #endregion
       #region AppLocation
       // The key is "AppLocation", while the display text is just "Location".
       propertyDefinition = new PropDefinition("AppLocation", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Location";
       propertyDefinition.Description = "Location";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Main object properties";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "AppLocation", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
     #endregion
       #region AppGenerator
       // The third property whose type comes from an assembly-qualified string and whose converter
       // name is empty. It names a CaldaTro.Common type, like Theme.
       propertyDefinition = new PropDefinition("AppGenerator", "CaldaTro.Common.CustomTypes.EnvironmentCategoryReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
       propertyDefinition.DisplayName = "Generator";
       propertyDefinition.Description = "Generator";
       propertyDefinition.ConverterTypeName = "";
       propertyDefinition.Category = @"\RPT\Main object properties";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "AppGenerator", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
       #endregion
        #region ObjAlreadyPrivate
        // Both privacy Booleans default to false. Only PrivateObject carries a SpecificationName,
        // and its value differs from the property key.
        propertyDefinition = new PropDefinition("ObjAlreadyPrivate", typeof(System.Boolean).ToString());
        propertyDefinition.DisplayName = "Was private object";
        propertyDefinition.Description = "Was private object";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT\Privacy";
        propertyDefinition.DefaultValue = false;
        attributes = new List<Attribute>();
     propertyDefinition.Resolvers.SetResolvers("RPT", "ObjAlreadyPrivate", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region PrivateObject
        propertyDefinition = new PropDefinition("PrivateObject", typeof(System.Boolean).ToString());
        propertyDefinition.DisplayName = "Private object";
        propertyDefinition.Description = "Private object";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT\Privacy";
        propertyDefinition.DefaultValue = false;
        attributes = new List<Attribute>();
        // The specification name "ObjIsPrivate" is separate from the key "PrivateObject".
        // Resolvers still use the key.
        propertyDefinition.AddFlag(PropertyDescriptors.SpecificationName, "ObjIsPrivate");
        propertyDefinition.Resolvers.SetResolvers("RPT", "PrivateObject", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region ObjCopyright
        // ObjCopyright, ObjBuyer and ObjPurpose share the "\RPT\Privacy" path and set no default,
        // so unlike the metadata strings they do not start as "".
        propertyDefinition = new PropDefinition("ObjCopyright", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Copyright";
        propertyDefinition.Description = "Copyright";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT\Privacy";
        attributes = new List<Attribute>();
         propertyDefinition.Resolvers.SetResolvers("RPT", "ObjCopyright", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region ObjBuyer
       propertyDefinition = new PropDefinition("ObjBuyer", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Buyer";
        propertyDefinition.Description = "Buyer";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT\Privacy";
        attributes = new List<Attribute>();
         propertyDefinition.Resolvers.SetResolvers("RPT", "ObjBuyer", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region ObjPurpose
       propertyDefinition = new PropDefinition("ObjPurpose", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Purpose";
        propertyDefinition.Description = "Purpose";
        propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT\Privacy";
        attributes = new List<Attribute>();
          propertyDefinition.Resolvers.SetResolvers("RPT", "ObjPurpose", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
       #region DKL_CACHE_PRIORITY
       // Of the properties that use StandardValuesConverter, only this one and DKL_CACHE_FREQUENCY
       // are Int32; all the others are strings. Their defaults, 2 and 1, are int literals to
       // match.
       propertyDefinition = new PropDefinition("DKL_CACHE_PRIORITY", typeof(System.Int32).ToString());
       propertyDefinition.DisplayName = "Cache Priority";
       propertyDefinition.Description = "Cache Priority";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Caching";
       propertyDefinition.DefaultValue = 2;
       attributes = new List<Attribute>();
      propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_CACHE_PRIORITY", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
       #region DKL_CACHE_FREQUENCY
       // The key mentions frequency, while the display text reads "Data Change Frequency". The
       // default 1 is boxed as Int32.
       propertyDefinition = new PropDefinition("DKL_CACHE_FREQUENCY", typeof(System.Int32).ToString());
       propertyDefinition.DisplayName = "Data Change Frequency";
       propertyDefinition.Description = "Data Change Frequency";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Caching";
       propertyDefinition.DefaultValue = 1;
       attributes = new List<Attribute>();
      propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_CACHE_FREQUENCY", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
       #region DKL_PERMISSION_BASE_ID
       // The "\RPT\Authorization" path groups this property with DKL_ROLES. The default 2001 is an
       // int literal.
       propertyDefinition = new PropDefinition("DKL_PERMISSION_BASE_ID", typeof(System.Int32).ToString());
       propertyDefinition.DisplayName = "Parmission Base Id";
       propertyDefinition.Description = "Parmission Base Id";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Authorization";
       propertyDefinition.DefaultValue = 2001;
       attributes = new List<Attribute>();
      propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_PERMISSION_BASE_ID", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
       #region DKL_ROLES
       // The display name "Security" is shorter than the description "Security Roles". Both are
       // independent of the key DKL_ROLES.
       propertyDefinition = new PropDefinition("DKL_ROLES", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Security";
       propertyDefinition.Description = "Security Roles";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Authorization";
       propertyDefinition.DefaultValue = "";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "DKL_ROLES", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
       #region OUTPUT
       // The only converter-backed string option in "\RPT\Options" that sets no DefaultValue.
       propertyDefinition = new PropDefinition("OUTPUT", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Report output";
       propertyDefinition.Description = "Report output";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "OUTPUT", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
     #endregion
       #region OUTPUT_DEV_LOC
       // Defaults to "SERVER" in capitals, through a StandardValuesConverter.
       propertyDefinition = new PropDefinition("OUTPUT_DEV_LOC", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Output device location";
       propertyDefinition.Description = "Output device location";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options";
       propertyDefinition.DefaultValue = "SERVER";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "OUTPUT_DEV_LOC", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
       #region ConfirmTransaction
     // SpecificationName and ModelIniName both carry "TRNCFM", so one short name serves both
     // mappings while the key stays "ConfirmTransaction".
     propertyDefinition = new PropDefinition("ConfirmTransaction", typeof(System.String).ToString());
     propertyDefinition.DisplayName = "Confirmation";
     propertyDefinition.Description = "Set confirmation option";
     propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
     propertyDefinition.Category = @"\RPT\Options";
     propertyDefinition.DefaultValue = "None";
     attributes = new List<Attribute>();
     propertyDefinition.AddFlag(PropertyDescriptors.SpecificationName, "TRNCFM");
     propertyDefinition.AddFlag(PropertyDescriptors.ModelIniName, "TRNCFM");
    propertyDefinition.Resolvers.SetResolvers("RPT", "ConfirmTransaction", m_parentResolver, m_factory);
     propertyDefinition.Attributes = attributes.ToArray();
     properties.Add(propertyDefinition);
     #endregion
       #region CONFIRM
     // Shares the description "Set confirmation option" with ConfirmTransaction but is a separate
     // property, with its own key, the default "Yes" and the Specificable flag. Nothing here links
     // the two.
     propertyDefinition = new PropDefinition("CONFIRM", typeof(System.String).ToString());
     propertyDefinition.DisplayName = "Compatibility confirmation";
     propertyDefinition.Description = "Set confirmation option";
     propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
     propertyDefinition.Category = @"\RPT\Options";
     propertyDefinition.DefaultValue = "Yes";
     attributes = new List<Attribute>();
     propertyDefinition.AddFlag(PropertyDescriptors.Specificable, "");
    propertyDefinition.Resolvers.SetResolvers("RPT", "CONFIRM", m_parentResolver, m_factory);
     propertyDefinition.Attributes = attributes.ToArray();
     properties.Add(propertyDefinition);
     #endregion
     #region CANCEL
     // Defaults to "YES" in capitals, the same as LSTPFOOT and SOAP_CANCELERROR.
     propertyDefinition = new PropDefinition("CANCEL", typeof(System.String).ToString());
     propertyDefinition.DisplayName = "Allow user to cancel processing";
     propertyDefinition.Description = "Allow user to cancel processing";
     propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
     propertyDefinition.Category = @"\RPT\Options";
     propertyDefinition.DefaultValue = "YES";
     attributes = new List<Attribute>();
     propertyDefinition.Resolvers.SetResolvers("RPT", "CANCEL", m_parentResolver, m_factory);
     propertyDefinition.Attributes = attributes.ToArray();
     properties.Add(propertyDefinition);
     #endregion

       #region LSTPFOOT
     // The display text spells out what the key LSTPFOOT abbreviates. Resolvers use the key.
     propertyDefinition = new PropDefinition("LSTPFOOT", typeof(System.String).ToString());
     propertyDefinition.DisplayName = "Footer on last page";
     propertyDefinition.Description = "Footer on last page";
     propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
     propertyDefinition.Category = @"\RPT\Options";
     propertyDefinition.DefaultValue = "YES";
     attributes = new List<Attribute>();
     propertyDefinition.Resolvers.SetResolvers("RPT", "LSTPFOOT", m_parentResolver, m_factory);
     propertyDefinition.Attributes = attributes.ToArray();
     properties.Add(propertyDefinition);
     #endregion
       #region AUTOCENTER
       // The display text contains "(0,0)". The default "No" uses mixed case.
       propertyDefinition = new PropDefinition("AUTOCENTER", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Autocenter objects in (0,0)";
       propertyDefinition.Description = "Autocenter objects in (0,0)";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options";
       propertyDefinition.DefaultValue = "No";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "AUTOCENTER", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
      #region SOAP_CANCELERROR
      // Defaults to "YES" and, like the other SOAP-named keys, sits in "\RPT\Options" rather than
      // in a Web path.
      propertyDefinition = new PropDefinition("SOAP_CANCELERROR", typeof(System.String).ToString());
      propertyDefinition.DisplayName = "Cancel caller execution on error";
      propertyDefinition.Description = "Cancel caller execution on error";
      propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
      propertyDefinition.Category = @"\RPT\Options";
      propertyDefinition.DefaultValue = "YES";
      attributes = new List<Attribute>();
      propertyDefinition.Resolvers.SetResolvers("RPT", "SOAP_CANCELERROR", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
       #region SOAP_NAMESPACE
       // A free-text string with no default, unlike the converter-backed options around it.
       propertyDefinition = new PropDefinition("SOAP_NAMESPACE", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Exposed namespace";
       propertyDefinition.Description = "Exposed namespace";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options";
       attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "SOAP_NAMESPACE", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
      #endregion
      #region EXECUTE_IN_NEW_UTL
      // The key ends in UTL while the display text says LUW. Lookups and resolvers use the key
      // "EXECUTE_IN_NEW_UTL".
      propertyDefinition = new PropDefinition("EXECUTE_IN_NEW_UTL", typeof(System.Boolean).ToString());
      propertyDefinition.DisplayName = "Execute in new LUW";
      propertyDefinition.Description = "Execute in new LUW";
      propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
      propertyDefinition.Category = @"\RPT\Options";
      propertyDefinition.DefaultValue = false;
      attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "EXECUTE_IN_NEW_UTL", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
      #region IS_CS_SCRIPT
       // A string with a StandardValuesConverter and the default "No", although its neighbors
       // idISPRCWEBSERVICE and SOAP are Booleans.
       propertyDefinition = new PropDefinition("IS_CS_SCRIPT", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Expose as Client Side Script";
       propertyDefinition.Description = "Expose as Client Side Script";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options";
       propertyDefinition.DefaultValue = "No";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "IS_CS_SCRIPT", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
        #endregion
      #region idISPRCWEBSERVICE
      // A Boolean defaulting to false. The SOAP and REST Booleans that follow sit one category
      // level deeper.
      propertyDefinition = new PropDefinition("idISPRCWEBSERVICE", typeof(System.Boolean).ToString());
       propertyDefinition.DisplayName = "Expose as Web Service";
       propertyDefinition.Description = "Expose as Web Service";
      propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options";
      propertyDefinition.DefaultValue = false;
      attributes = new List<Attribute>();
      propertyDefinition.Resolvers.SetResolvers("RPT", "idISPRCWEBSERVICE", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
      #region SOAP
      // SOAP and REST both default to true, so both protocols start enabled unless one is changed.
      propertyDefinition = new PropDefinition("SOAP", typeof(System.Boolean).ToString());
       propertyDefinition.DisplayName = "SOAP Protocol";
       propertyDefinition.Description = "SOAP Protocol";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options\Web Service Protocol";
       propertyDefinition.DefaultValue = true;
      attributes = new List<Attribute>();
      propertyDefinition.Resolvers.SetResolvers("RPT", "SOAP", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
       #endregion
       #region REST
       propertyDefinition = new PropDefinition("REST", typeof(System.Boolean).ToString());
       propertyDefinition.DisplayName = "REST Protocol";
       propertyDefinition.Description = "REST Protocol";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options\Web Service Protocol";
       propertyDefinition.DefaultValue = true;
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "REST", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
       #endregion
       #region idISBCEJB
       // Begins the "\RPT\Options\Java specific" branch. The id-prefixed blocks after it nest one
       // level deeper per group, ending in "Session Bean specific" and "Message Bean specific".
       propertyDefinition = new PropDefinition("idISBCEJB", typeof(System.Boolean).ToString());
       propertyDefinition.DisplayName = "Expose as Enterprise Java Bean";
       propertyDefinition.Description = "Expose as Enterprise Java Bean";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options\Java specific";
       propertyDefinition.DefaultValue = false;
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "idISBCEJB", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
       #endregion
       #region idTRN_Type
       // The default reuses the key as a prefix, "idTRN_Type" plus "_CONTAINER". idTRN_Attribute
       // and idDEST_Type follow the same pattern.
       propertyDefinition = new PropDefinition("idTRN_Type", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Transaction Type";
       propertyDefinition.Description = "Transaction Type";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options\Java specific\EJB specific";
       propertyDefinition.DefaultValue = "idTRN_Type_CONTAINER";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "idTRN_Type", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
       #endregion
       #region idTRN_Attribute
       propertyDefinition = new PropDefinition("idTRN_Attribute", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Transaction Attribute";
       propertyDefinition.Description = "Transaction Attribute";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options\Java specific\EJB specific";
       propertyDefinition.DefaultValue = "idTRN_Attribute_REQUIRED";
       attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "idTRN_Attribute", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
        #endregion
       #region idJNDI_Name
       // The only property at the "Session Bean specific" level. It is a plain string with no
       // default.
       propertyDefinition = new PropDefinition("idJNDI_Name", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "JNDI Name";
       propertyDefinition.Description = "JNDI Name";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options\Java specific\EJB specific\Session Bean specific";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "idJNDI_Name", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
       #endregion
       #region idDEST_Type
       // Defaults to "idDEST_Type_QUEUE", which follows the key-prefix pattern of the transaction
       // defaults.
       propertyDefinition = new PropDefinition("idDEST_Type", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Destination Type";
       propertyDefinition.Description = "Destination Type";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options\Java specific\EJB specific\Message Bean specific";
       propertyDefinition.DefaultValue = "idDEST_Type_QUEUE";
       attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "idDEST_Type", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
        #endregion
       #region idCON_FACTORY_JNDI_Name
        // Together with idDEST_JNDI_Name, a defaultless string at the "Message Bean specific"
        // level.
        propertyDefinition = new PropDefinition("idCON_FACTORY_JNDI_Name", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Connection Factory JNDI Name";
        propertyDefinition.Description = "Connection Factory JNDI Name";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options\Java specific\EJB specific\Message Bean specific";
        attributes = new List<Attribute>();
      propertyDefinition.Resolvers.SetResolvers("RPT", "idCON_FACTORY_JNDI_Name", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
       #endregion
       #region idDEST_JNDI_Name
       propertyDefinition = new PropDefinition("idDEST_JNDI_Name", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Destination JNDI Name";
       propertyDefinition.Description = "Destination JNDI Name";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Options\Java specific\EJB specific\Message Bean specific";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "idDEST_JNDI_Name", m_parentResolver, m_factory);
      propertyDefinition.Attributes = attributes.ToArray();
      properties.Add(propertyDefinition);
      #endregion
       #region SPC_WARNINGS_DISABLED
       // The description asks for a space-separated list of codes, but the value is a plain string
       // with a StringConverter, so nothing in this code splits or checks it.
       propertyDefinition = new PropDefinition("SPC_WARNINGS_DISABLED", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Disabled warnings";
       propertyDefinition.Description = "Type a space separated list of warning message codes you want to be disabled.";
       propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Warning messages";
       attributes = new List<Attribute>();
       // Adds the Categories flag "Output", which is unrelated to its "\RPT\Warning messages"
       // category path.
       propertyDefinition.AddFlag(PropertyDescriptors.Categories, "Output");
       propertyDefinition.Resolvers.SetResolvers("RPT", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
       #region STD_FUNC_OBJECT
       // The Categories flag "Compatibility" matches the last segment of its category path. The
       // default "UMPV" is the same string ExposeUsingNativeSoapSupport uses.
       propertyDefinition = new PropDefinition("STD_FUNC_OBJECT", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Standard Functions";
       propertyDefinition.Description = "Standard functions checking";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Compatibility";
       propertyDefinition.DefaultValue = "UMPV";
       attributes = new List<Attribute>();
       propertyDefinition.AddFlag(PropertyDescriptors.Categories, "Compatibility");
       propertyDefinition.Resolvers.SetResolvers("RPT", "STD_FUNC_OBJECT", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
       #endregion
        #region PRT_DDS
       // Begins the "\RPT\iSeries specific" group, with the default "No".
       propertyDefinition = new PropDefinition("PRT_DDS", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Print using DDSs";
        propertyDefinition.Description = "Print using DDSs";
        propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT\iSeries specific";
        propertyDefinition.DefaultValue = "No";
        attributes = new List<Attribute>();
        propertyDefinition.Resolvers.SetResolvers("RPT", "PRT_DDS", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
        #region GENERATE_ILE
        propertyDefinition = new PropDefinition("GENERATE_ILE", typeof(System.String).ToString());
        propertyDefinition.DisplayName = "Generate ILE RPG for iSeries";
        propertyDefinition.Description = "Generate ILE RPG for iSeries";
        propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
        propertyDefinition.Category = @"\RPT\iSeries specific";
        propertyDefinition.DefaultValue = "No";
        attributes = new List<Attribute>();
        // The same text is set both as DisplayName and as a DisplayName flag. They are two
        // separate copies, so editing one leaves the other unchanged.
        propertyDefinition.AddFlag(PropertyDescriptors.DisplayName, "Generate ILE RPG for iSeries");
        propertyDefinition.Resolvers.SetResolvers("RPT", "GENERATE_ILE", m_parentResolver, m_factory);
        propertyDefinition.Attributes = attributes.ToArray();
        properties.Add(propertyDefinition);
        #endregion
       #region BEEPONMSG
       // Nests one level below the iSeries group, in "User interface".
       propertyDefinition = new PropDefinition("BEEPONMSG", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Beep on messages";
       propertyDefinition.Description = "Beep on messages";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\iSeries specific\User interface";
       propertyDefinition.DefaultValue = "No";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "BEEPONMSG", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
       #endregion
       #region DBMS_JOINS
       // In "Client/Server specific" the forward slash is ordinary text within a segment; only
       // backslashes stand between segments in these paths.
       propertyDefinition = new PropDefinition("DBMS_JOINS", typeof(System.String).ToString());
       propertyDefinition.DisplayName = "Join management";
       propertyDefinition.Description = "Join management";
       propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
       propertyDefinition.Category = @"\RPT\Client/Server specific";
       propertyDefinition.DefaultValue = "Yes";
       attributes = new List<Attribute>();
       propertyDefinition.Resolvers.SetResolvers("RPT", "DBMS_JOINS", m_parentResolver, m_factory);
       propertyDefinition.Attributes = attributes.ToArray();
       properties.Add(propertyDefinition);
     #endregion
     #region JOIN_TYPE
     // Shares the Client/Server path with DBMS_JOINS and defaults to "Default".
     propertyDefinition = new PropDefinition("JOIN_TYPE", typeof(System.String).ToString());
     propertyDefinition.DisplayName = "Join type";
     propertyDefinition.Description = "Join type";
     propertyDefinition.ConverterTypeName = typeof(Jalnora.Common.Properties.StandardValuesConverter).AssemblyQualifiedName;
     propertyDefinition.Category = @"\RPT\Client/Server specific";
     propertyDefinition.DefaultValue = "Default";
     attributes = new List<Attribute>();
     propertyDefinition.Resolvers.SetResolvers("RPT", "JOIN_TYPE", m_parentResolver, m_factory);
     propertyDefinition.Attributes = attributes.ToArray();
     properties.Add(propertyDefinition);
     #endregion
     #region GenerateObject
     // The last definition added. It is a Boolean defaulting to true, carries RedundantValue
     // "true", and is the only property under "\RPT\Miscellaneous".
     propertyDefinition = new PropDefinition("GenerateObject", typeof(System.Boolean).ToString());
     propertyDefinition.DisplayName = "GenerateObject";
     propertyDefinition.Description = "Generate object";
     propertyDefinition.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
     propertyDefinition.Category = @"\RPT\Miscellaneous";
     propertyDefinition.DefaultValue = true;
     attributes = new List<Attribute>();
     propertyDefinition.AddFlag(PropertyDescriptors.RedundantValue, "true");
     propertyDefinition.Resolvers.SetResolvers("RPT", "GenerateObject", m_parentResolver, m_factory);
     propertyDefinition.Attributes = attributes.ToArray();
     properties.Add(propertyDefinition);
     #endregion
      }
    #endregion
  }
  #endregion
}
