/*
 * Registers a fixed catalogue of 86 generator settings with a property-definition collection and
 * binds each one to a shared resolver factory. Accept first sets the collection's context resolver
 * from the static factory. It then runs 86 brace-scoped blocks, one per setting. Each block builds
 * a PropDefinition from a name and a type-name string, then fills in display text, a converter
 * type name, a backslash category path, and an optional default and flags. It binds resolvers
 * under the group "VFPCS" with the same name and appends the definition. The static factory and
 * the null parent resolver are the only state, and every block passes both.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// The class holds no instance fields, so any two instances behave the same. It is sealed, so
    /// the definitions cannot be changed by subclassing and are edited only in Accept below.
    /// </summary>
    public sealed class VFPCSDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// A static initializer creates this factory once for the type. It then serves two roles in
        /// every Accept call: it supplies the collection-wide context resolver and is handed to
        /// each definition's SetResolvers. A replacement factory has to work for both uses, because
        /// the code never splits them.
        /// </summary>
        static IResolverFactory m_factory = new VFPCSPropertyResolverFactory();
        /// <summary>
        /// The field is explicitly null and nothing in this class assigns it again. Every one of
        /// the 86 SetResolvers calls therefore receives null as its parent resolver. Giving one
        /// property a parent would need a separate argument in that block, because changing this
        /// field affects them all at once.
        /// </summary>
        static IParentResolver m_parentResolver = null;
        
        /// <summary>
        /// Each call creates new PropDefinition objects and appends them to the given collection.
        /// It returns nothing and keeps no record of earlier calls, so a second call on the same
        /// collection offers all 86 names again. A null collection fails with a
        /// NullReferenceException at the first statement, before anything is added.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // This runs before any definition is added, so the collection has its context resolver
            // before the first Add. It replaces whatever ContextResolver the collection held
            // before. A fresh resolver object is requested from the shared factory on each Accept
            // call.
            properties.ContextResolver = m_factory.GetContextResolver();
            {
                // Each definition sits in its own brace block so that the locals pd and atts can
                // be declared again without a name clash. The constructor takes the property name
                // and its value type as strings, not Type objects, so a misspelled type name here
                // cannot be caught when this file compiles. Here "MAIN_GEN" is declared as
                // "System.Boolean".
                PropDefinition pd = new PropDefinition("MAIN_GEN", "System.Boolean");
                pd.DisplayName = "Main generator";
                pd.Description = "Main generator";
                // The converter is named by an assembly-qualified string, not a typeof expression.
                // It has to match the value type declared above, so a Boolean property gets
                // BooleanConverter from the System assembly. Changing the type in the constructor
                // without changing this string leaves the two out of step.
                pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                // The category is a verbatim string because a normal literal would read "\V" as an
                // escape sequence, which C# rejects. Every category in this method starts with
                // "\VFPCS". Deeper settings add further backslash-separated segments, for example
                // "\VFPCS\Client server information\Optimization".
                pd.Category = @"\VFPCS";
                // The default is the bool literal true, matching the declared System.Boolean. A
                // string such as "true" here would give a default whose runtime type differs from
                // the declared one.
                pd.DefaultValue =true;
                // The attribute list starts empty in every block of this method. A new attribute
                // for one setting goes inside that block's initializer braces, and the ToArray
                // call further down carries it into the definition.
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                // The arguments are the group name "VFPCS", the property name, the shared parent
                // resolver (null), the shared factory, and false. The second argument repeats the
                // constructor's name. Every block keeps the two equal, so renaming a property
                // means editing both strings.
                pd.Resolvers.SetResolvers("VFPCS", "MAIN_GEN", m_parentResolver, m_factory, false);
                // Attributes are assigned after SetResolvers in every block. Because atts is
                // always empty here, each definition receives a zero-length array rather than
                // null.
                pd.Attributes = atts.ToArray();
                // Definitions are appended in the order the blocks appear. So this Boolean is the
                // first of the 86 calls to Add, and VFPPath at the end is the last.
                properties.Add(pd);
            }
            {
                // MAIN_DBMS is declared as System.Int32 but, unlike MAIN_GEN above, never sets
                // DefaultValue. Whatever PropDefinition holds for an unset default is what this
                // property carries.
                PropDefinition pd = new PropDefinition("MAIN_DBMS", "System.Int32");
                pd.DisplayName = "Main DBMS";
                pd.Description = "Main DBMS";
                // Int32 properties name Int32Converter from the System assembly. The same string
                // appears for MAIN_DBMS, HelpKeyword, WORKFILE_LINES and YEAR_LIMIT, which are all
                // four Int32 properties in this method.
                pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "MAIN_DBMS", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // IS_WEB_GEN and MAIN_GEN are the two System.Boolean properties in this method,
                // and both default to true. Both sit directly in the "\VFPCS" category with no
                // subcategory.
                PropDefinition pd = new PropDefinition("IS_WEB_GEN", "System.Boolean");
                pd.DisplayName = "Is web generator";
                pd.Description = "Is web generator";
                pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS";
                pd.DefaultValue =true;
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "IS_WEB_GEN", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // HelpKeyword uses mixed case, unlike the upper-case names around it. Its display
                // name and description repeat the name unchanged. It is an Int32 with no default.
                PropDefinition pd = new PropDefinition("HelpKeyword", "System.Int32");
                pd.DisplayName = "HelpKeyword";
                pd.Description = "HelpKeyword";
                pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "HelpKeyword", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // SQL_TABLES is the first System.String property and the first to name
                // StandardValuesConverter from the Jalnora.Common.Properties assembly imported at
                // the top. From here the category moves one level down into "Client server
                // information". Its default is the text "All".
                PropDefinition pd = new PropDefinition("SQL_TABLES", "System.String");
                pd.DisplayName = "Tables in server";
                pd.Description = "Tables in server";
				// This converter string carries its own version and public key token, different
				// from the System ones. Moving to another build of that library means updating the
				// identical string in every block that uses it. That is most of the string
				// properties here, because the text is repeated rather than shared through a
				// constant.
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information";
                pd.DefaultValue =@"All";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "SQL_TABLES", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // LOCAL_TABLES names System.ComponentModel.StringConverter instead of the library
                // converter its neighbours use, and sets no default. The other string properties
                // built this way are CS_NAMESPACE_RPC400, CS_BLOB_PATH, CS_RPCLOC, TMP_FILES and
                // the two warning lists.
                PropDefinition pd = new PropDefinition("LOCAL_TABLES", "System.String");
                pd.DisplayName = "Local tables";
                pd.Description = "Local tables";
                pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS\Client server information";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "LOCAL_TABLES", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // CS_REORG is declared as System.String, so its default "Yes" is text and not a
                // Boolean. Code reading the value has to compare strings. Many later settings
                // follow the same string "Yes"/"No" form.
                PropDefinition pd = new PropDefinition("CS_REORG", "System.String");
                pd.DisplayName = "Reorganize server tables";
                pd.Description = "Reorganize server tables";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "CS_REORG", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // DBMS_JOINS repeats the CS_REORG pattern exactly: library converter, "Client
                // server information" category, and default "Yes". Only the name and display text
                // differ.
                PropDefinition pd = new PropDefinition("DBMS_JOINS", "System.String");
                pd.DisplayName = "Join management";
                pd.Description = "Join management";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "DBMS_JOINS", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // JOIN_TYPE defaults to the literal "Default". That is an ordinary string value,
                // not a request for some other default.
                PropDefinition pd = new PropDefinition("JOIN_TYPE", "System.String");
                pd.DisplayName = "Join type";
                pd.Description = "Join type";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information";
                pd.DefaultValue =@"Default";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "JOIN_TYPE", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // COMMITMENT defaults to "Yes" and shows the display name "Transactional
                // integrity". Its display text is chosen separately from the internal name.
                PropDefinition pd = new PropDefinition("COMMITMENT", "System.String");
                pd.DisplayName = "Transactional integrity";
                pd.Description = "Transactional integrity";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "COMMITMENT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // ISOLATION_LEVEL's default "CR" is stored exactly as written. Nothing in this
                // method checks it against a list of allowed values.
                PropDefinition pd = new PropDefinition("ISOLATION_LEVEL", "System.String");
                pd.DisplayName = "Isolation level";
                pd.Description = "Isolation level";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information";
                pd.DefaultValue =@"CR";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "ISOLATION_LEVEL", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // INITIALIZE_NEW defaults to "Yes". Its display name and description are the same
                // sentence, as they are for most properties in this method.
                PropDefinition pd = new PropDefinition("INITIALIZE_NEW", "System.String");
                pd.DisplayName = "Initialize not referenced attributes";
                pd.Description = "Initialize not referenced attributes";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "INITIALIZE_NEW", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // Unlike the plain "Yes"/"No" defaults nearby, this default embeds the property's
                // own name with an "id" prefix and a "_No" suffix. Renaming the property leaves
                // this literal unchanged, so it has to be edited by hand to stay in step.
                PropDefinition pd = new PropDefinition("NULLVALUE_AS_NULL", "System.String");
                pd.DisplayName = "Generate null for nullvalue()";
                pd.Description = "Generate null for nullvalue()";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information";
                pd.DefaultValue =@"idNULLVALUE_AS_NULL_No";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "NULLVALUE_AS_NULL", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // CS_NAMESPACE_RPC400 uses the plain StringConverter and sets no default, the same
                // way LOCAL_TABLES does.
                PropDefinition pd = new PropDefinition("CS_NAMESPACE_RPC400", "System.String");
                pd.DisplayName = "RPC declarations prefix";
                pd.Description = "RPC declarations prefix";
                pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS\Client server information";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "CS_NAMESPACE_RPC400", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // CS_BLOB_PATH is one of the places where DisplayName and Description differ: the
                // description adds the word "Temporary". Its default is the literal
                // "PublicTempStorage".
                PropDefinition pd = new PropDefinition("CS_BLOB_PATH", "System.String");
                pd.DisplayName = "Blob local storage directory";
                pd.Description = "Temporary blob data storage directory";
                pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS\Client server information";
                pd.DefaultValue =@"PublicTempStorage";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "CS_BLOB_PATH", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // CS_RPCLOC takes the same StringConverter-without-default form as
                // CS_NAMESPACE_RPC400. It closes the run of settings filed directly under "Client
                // server information".
                PropDefinition pd = new PropDefinition("CS_RPCLOC", "System.String");
                pd.DisplayName = "Default remote procedure location";
                pd.Description = "Default remote procedure location";
                pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS\Client server information";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "CS_RPCLOC", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // Optimize_copy adds a third path segment, "Optimization", below "Client server
                // information". Its default is "IfNoUniqueIndex".
                PropDefinition pd = new PropDefinition("Optimize_copy", "System.String");
                pd.DisplayName = "Copy table groups";
                pd.Description = "Copy table groups";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information\Optimization";
                pd.DefaultValue =@"IfNoUniqueIndex";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "Optimize_copy", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // Hint_firstrows has the deepest client-server path here: VFPCS, Client server
                // information, Optimization, Hints, which is four segments. It defaults to "Yes".
                PropDefinition pd = new PropDefinition("Hint_firstrows", "System.String");
                pd.DisplayName = "Fast first rows";
                pd.Description = "Fast first rows";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information\Optimization\Hints";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "Hint_firstrows", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // LOCAL_IDX_TYPE sits under a separate "FOX specific" segment, not the "VFP
                // specific" ones used later. The two spellings give different category strings.
                // Its default is "IDX".
                PropDefinition pd = new PropDefinition("LOCAL_IDX_TYPE", "System.String");
                pd.DisplayName = "Index type for local tables";
                pd.Description = "Index type for local tables";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Client server information\FOX specific";
                pd.DefaultValue =@"IDX";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "LOCAL_IDX_TYPE", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // PSEUDO_CHECK starts the "\VFPCS\General" group and defaults to "Yes".
                PropDefinition pd = new PropDefinition("PSEUDO_CHECK", "System.String");
                pd.DisplayName = "Transaction's dialog locking scheme";
                pd.Description = "Transaction's dialog locking scheme";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\General";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "PSEUDO_CHECK", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("CONFIRM", "System.String");
                pd.DisplayName = "Compatibility confirmation";
                // This description is the same text that ConfirmTransaction uses further down,
                // although the two properties have different names and display names. Editing one
                // description does not change the other.
                pd.Description = "Set confirmation option";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\General";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                // This is the first AddFlag call. It attaches the flag "Specificable" with an
                // empty value, and CONFIRM is the one property that gets it. As in every flagged
                // block here, flags are added before SetResolvers.
                pd.AddFlag("Specificable", "");
                pd.Resolvers.SetResolvers("VFPCS", "CONFIRM", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // SET_EXACT defaults to upper-case "ON". These defaults are stored with their
                // exact casing and this method does not normalise them, so "ON" and "On" would be
                // different values.
                PropDefinition pd = new PropDefinition("SET_EXACT", "System.String");
                pd.DisplayName = "Set exact";
                pd.Description = "Set exact";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\General\VFP specific";
                pd.DefaultValue =@"ON";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "SET_EXACT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // INDEX_CHK is in "\VFPCS\General\VFP specific" and defaults to "No". It is one of
                // the fewer "No" defaults among these Yes/No-style strings.
                PropDefinition pd = new PropDefinition("INDEX_CHK", "System.String");
                pd.DisplayName = "Check indices existence";
                pd.Description = "Check indices existence";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\General\VFP specific";
                pd.DefaultValue =@"No";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "INDEX_CHK", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // MAIN_CALL_TYPE defaults to "Dir". It is the last entry in the "General\VFP
                // specific" group before the user-interface settings begin.
                PropDefinition pd = new PropDefinition("MAIN_CALL_TYPE", "System.String");
                pd.DisplayName = "Main objects build";
                pd.Description = "Main objects build";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\General\VFP specific";
                pd.DefaultValue =@"Dir";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "MAIN_CALL_TYPE", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // ConfirmTransaction opens "\VFPCS\User interface" with default "None". It keeps
                // the internal name in mixed case, unlike the upper-case CONFIRM defined earlier.
                PropDefinition pd = new PropDefinition("ConfirmTransaction", "System.String");
                pd.DisplayName = "Confirmation";
                pd.Description = "Set confirmation option";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"None";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                // This block attaches two flags with the same value "TRNCFM", one named
                // "SpecificationName" and one "ModelIniName". Changing that value means editing
                // both calls so they stay identical.
                pd.AddFlag("SpecificationName", "TRNCFM");
                pd.AddFlag("ModelIniName", "TRNCFM");
                pd.Resolvers.SetResolvers("VFPCS", "ConfirmTransaction", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // AUTOCENTER defaults to "No". Its parentheses and comma in the display text are
                // plain characters inside a normal string literal.
                PropDefinition pd = new PropDefinition("AUTOCENTER", "System.String");
                pd.DisplayName = "Autocenter objects in (0,0)";
                pd.Description = "Autocenter objects in (0,0)";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"No";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "AUTOCENTER", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("AttWidthScale", "System.String");
                pd.DisplayName = "Automatic width scale factor";
                pd.Description = "Automatic width scale factor";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                // AttWidthScale is declared System.String, so its default "1" is text even though
                // it reads as a number. Any arithmetic on it needs a parse after the value is
                // read.
                pd.DefaultValue =@"1";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "AttWidthScale", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // FormClassSelector is declared with an assembly-qualified custom type from
                // CaldaTro.Common. Unlike the System type names above, this name has no Version
                // part, only a public key token.
                PropDefinition pd = new PropDefinition("FormClassSelector", "CaldaTro.Common.CustomTypes.FormClassSelector, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                pd.DisplayName = "Form Class";
                pd.Description = "Form Class";
                // The converter name is set to an empty verbatim string, not a type name. The
                // other custom-typed property, VFPPath, does the same.
                pd.ConverterTypeName = @"";
                pd.Category = @"\VFPCS\User interface";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "FormClassSelector", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // STATUSBAR's default "when_needed" uses lower case with an underscore. The style
                // of these literals varies from block to block, so each has to be copied exactly
                // when edited.
                PropDefinition pd = new PropDefinition("STATUSBAR", "System.String");
                pd.DisplayName = "Show status bar";
                pd.Description = "Show status bar";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"when_needed";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "STATUSBAR", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // TAB_PAGE_EXIT defaults to "next_page", another lower-case underscore literal in
                // the "User interface" category.
                PropDefinition pd = new PropDefinition("TAB_PAGE_EXIT", "System.String");
                pd.DisplayName = "End tab page action";
                pd.Description = "End tab page action";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"next_page";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "TAB_PAGE_EXIT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // SHOW_FRM defaults to upper-case "BEFORE".
                PropDefinition pd = new PropDefinition("SHOW_FRM", "System.String");
                pd.DisplayName = "Show form";
                pd.Description = "Show form";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"BEFORE";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "SHOW_FRM", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // FC_READONLY defaults to "GRAYED". Its display name and description are "Color in
                // read-only fields".
                PropDefinition pd = new PropDefinition("FC_READONLY", "System.String");
                pd.DisplayName = "Color in read-only fields";
                pd.Description = "Color in read-only fields";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"GRAYED";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "FC_READONLY", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // SUBFILE_ORDER uses the single letter "Y" as its default, where nearby settings
                // spell out "Yes". The two strings are not equal.
                PropDefinition pd = new PropDefinition("SUBFILE_ORDER", "System.String");
                pd.DisplayName = "Click to sort in grid";
                pd.Description = "Click to sort in grid";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"Y";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "SUBFILE_ORDER", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("WP_SKIP", "System.String");
                pd.DisplayName = "Skip read-only columns";
                pd.Description = "Skip read-only columns";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "WP_SKIP", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // SHOW_M and SHOW_T below both default to upper-case "YES", which is a different
                // string from the mixed-case "Yes" used by WP_SKIP just above.
                PropDefinition pd = new PropDefinition("SHOW_M", "System.String");
                pd.DisplayName = "Show menu bar";
                pd.Description = "Show menu bar";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"YES";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "SHOW_M", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("SHOW_T", "System.String");
                pd.DisplayName = "Show toolbar";
                pd.Description = "Show toolbar";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"YES";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "SHOW_T", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // WORKFILE_LINES is an Int32 whose default is the integer literal 10000, not the
                // text "10000". So the default's runtime type matches the declared System.Int32,
                // unlike AttWidthScale, whose number is kept as text.
                PropDefinition pd = new PropDefinition("WORKFILE_LINES", "System.Int32");
                pd.DisplayName = "Maximum workFile lines";
                pd.Description = "Maximum workFile lines";
                pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =10000;
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "WORKFILE_LINES", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // WP_RESIZE defaults to "Yes" and is the last entry filed directly under
                // "\VFPCS\User interface".
                PropDefinition pd = new PropDefinition("WP_RESIZE", "System.String");
                pd.DisplayName = "Allow column resizing";
                pd.Description = "Allow column resizing";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "WP_RESIZE", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // idUSE_WEB_DATEPICKER keeps an "id" prefix in its name, and the SetResolvers call
                // below repeats that exact spelling. It opens the four-segment "User interface\Web
                // interface\Datepicker" path under VFPCS.
                PropDefinition pd = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
                pd.DisplayName = "Enable Datepicker";
                pd.Description = "Enable datepicker calendar generation";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Web interface\Datepicker";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // WNUM_DATEPICKER defaults to "No". Its description, "Show calendar week numbers",
                // is longer than its display name.
                PropDefinition pd = new PropDefinition("WNUM_DATEPICKER", "System.String");
                pd.DisplayName = "Show week numbers";
                pd.Description = "Show calendar week numbers";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Web interface\Datepicker";
                pd.DefaultValue =@"No";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // FIRST_WD_DATEPICKER stores the day as the English word "Sunday". The default is
                // a string, not a DayOfWeek value.
                PropDefinition pd = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
                pd.DisplayName = "First day of week";
                pd.Description = "Select first day of week for calendar";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Web interface\Datepicker";
                pd.DefaultValue =@"Sunday";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // FIELD_EXIT starts the "Key configuration" subcategory with default "Tab".
                PropDefinition pd = new PropDefinition("FIELD_EXIT", "System.String");
                pd.DisplayName = "Field exit";
                pd.Description = "Field exit";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration";
                pd.DefaultValue =@"Tab";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "FIELD_EXIT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // ESCAPE_FUNCTION defaults to "Exit_form", with the first letter capitalised
                // exactly as written.
                PropDefinition pd = new PropDefinition("ESCAPE_FUNCTION", "System.String");
                pd.DisplayName = "Esc key action";
                pd.Description = "Esc key action";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration";
                pd.DefaultValue =@"Exit_form";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "ESCAPE_FUNCTION", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // ASSIGNED_FNC_KEYS is filed under "Key configuration\Key assignment" like the
                // KEY_ settings after it. It defaults to "No" and gets none of their flags.
                PropDefinition pd = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
                pd.DisplayName = "Assign Function Keys to Standard Events";
                pd.Description = "Assign Function Keys to Standard Events";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                pd.DefaultValue =@"No";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // KEY_HELP begins a run of 19 KEY_ definitions, through KEY_MOREKEYS. They share
                // one converter and category, and each attaches the "ModelIniIfApply" flag.
                PropDefinition pd = new PropDefinition("KEY_HELP", "System.String");
                pd.DisplayName = "Help key";
                pd.Description = "Help key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                // The flag is added with an empty value, and the same call appears in all 19 KEY_
                // blocks. A new key setting written in this style would need the line too to match
                // its siblings.
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_HELP", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_CHECK", "System.String");
                pd.DisplayName = "Check key";
                pd.Description = "Check key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_CHECK", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_EXIT", "System.String");
                pd.DisplayName = "Exit key";
                pd.Description = "Exit key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_EXIT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // KEY_PROMPT is the one key in this run that sets a default. Its value is the
                // string "4", not an integer, because the property is declared System.String.
                PropDefinition pd = new PropDefinition("KEY_PROMPT", "System.String");
                pd.DisplayName = "Prompt key";
                pd.Description = "Prompt key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                pd.DefaultValue =@"4";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_PROMPT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // KEY_REFRESH has no default, like the key definitions around it except
                // KEY_PROMPT.
                PropDefinition pd = new PropDefinition("KEY_REFRESH", "System.String");
                pd.DisplayName = "Refresh key";
                pd.Description = "Refresh key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_REFRESH", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_INSERT", "System.String");
                pd.DisplayName = "Insert key";
                pd.Description = "Insert key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_INSERT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // KEY_PREVIOUS and KEY_NEXT use display names ending in "record key", as KEY_FIRST
                // and KEY_LAST do further on.
                PropDefinition pd = new PropDefinition("KEY_PREVIOUS", "System.String");
                pd.DisplayName = "Previous record key";
                pd.Description = "Previous record key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_PREVIOUS", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_NEXT", "System.String");
                pd.DisplayName = "Next record key";
                pd.Description = "Next record key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_NEXT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_RETRIEVE", "System.String");
                pd.DisplayName = "Retrieve key";
                pd.Description = "Retrieve key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_RETRIEVE", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // KEY_MENU repeats the shared key-block layout: library converter, Key assignment
                // category, empty-valued flag, and no default.
                PropDefinition pd = new PropDefinition("KEY_MENU", "System.String");
                pd.DisplayName = "Menu key";
                pd.Description = "Menu key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_MENU", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_UPDATE", "System.String");
                pd.DisplayName = "Update key";
                pd.Description = "Update key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_UPDATE", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_CANCEL", "System.String");
                pd.DisplayName = "Cancel key";
                pd.Description = "Cancel key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_CANCEL", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // KEY_DELETE differs from the neighbouring key blocks only in its name and display
                // text.
                PropDefinition pd = new PropDefinition("KEY_DELETE", "System.String");
                pd.DisplayName = "Delete key";
                pd.Description = "Delete key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_DELETE", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_DISPLAY", "System.String");
                pd.DisplayName = "Display key";
                pd.Description = "Display key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_DISPLAY", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_SELECT", "System.String");
                pd.DisplayName = "Select key";
                pd.Description = "Select key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_SELECT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // KEY_FIRST is defined after KEY_SELECT, not next to KEY_PREVIOUS and KEY_NEXT.
                // Add order follows this block order, not any grouping by meaning.
                PropDefinition pd = new PropDefinition("KEY_FIRST", "System.String");
                pd.DisplayName = "First record key";
                pd.Description = "First record key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_FIRST", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_LAST", "System.String");
                pd.DisplayName = "Last record key";
                pd.Description = "Last record key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_LAST", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("KEY_ENTER", "System.String");
                pd.DisplayName = "Enter key";
                pd.Description = "Enter key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_ENTER", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // KEY_MOREKEYS closes the 19 flagged key definitions. Its display name repeats the
                // word "key" as "More keys key".
                PropDefinition pd = new PropDefinition("KEY_MOREKEYS", "System.String");
                pd.DisplayName = "More keys key";
                pd.Description = "More keys key";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Key configuration\Key assignment";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("ModelIniIfApply", "");
                pd.Resolvers.SetResolvers("VFPCS", "KEY_MOREKEYS", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // PRN_DLG starts the "\VFPCS\User interface\Printing" category and defaults to
                // "Yes".
                PropDefinition pd = new PropDefinition("PRN_DLG", "System.String");
                pd.DisplayName = "Show printer dialog on reports";
                pd.Description = "Show printer dialog on reports";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Printing";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "PRN_DLG", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // PRINT_METHOD defaults to "RV", stored as a plain string.
                PropDefinition pd = new PropDefinition("PRINT_METHOD", "System.String");
                pd.DisplayName = "Print method";
                pd.Description = "Print method";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Printing";
                pd.DefaultValue =@"RV";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "PRINT_METHOD", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // RV_MAXIMIZE begins the "Printing\Report viewer" subcategory and defaults to
                // "No".
                PropDefinition pd = new PropDefinition("RV_MAXIMIZE", "System.String");
                pd.DisplayName = "Maximized";
                pd.Description = "Maximized";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Printing\Report viewer";
                pd.DefaultValue =@"No";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "RV_MAXIMIZE", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // RV_ONTOP defaults to "No". The display text "Always on top" is plain description
                // and does not change the value.
                PropDefinition pd = new PropDefinition("RV_ONTOP", "System.String");
                pd.DisplayName = "Always on top";
                pd.Description = "Always on top";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Printing\Report viewer";
                pd.DefaultValue =@"No";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "RV_ONTOP", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // RV_MODAL differs from its two Report viewer neighbours by defaulting to "Yes".
                PropDefinition pd = new PropDefinition("RV_MODAL", "System.String");
                pd.DisplayName = "Modal";
                pd.Description = "Modal";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Printing\Report viewer";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "RV_MODAL", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // PRN_ROW_HEIGHT is shown as "Text grid size", so its display name says nothing
                // about the internal name. It defaults to "GXGRID" under "Printing\VFP specific".
                PropDefinition pd = new PropDefinition("PRN_ROW_HEIGHT", "System.String");
                pd.DisplayName = "Text grid size";
                pd.Description = "Text grid size";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Printing\VFP specific";
                pd.DefaultValue =@"GXGRID";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "PRN_ROW_HEIGHT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // CALC and CALENDAR below are the two settings under "User interface\Right
                // button", and both default to "Yes".
                PropDefinition pd = new PropDefinition("CALC", "System.String");
                pd.DisplayName = "Calculator on numeric fields";
                pd.Description = "Calculator on numeric fields";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Right button";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "CALC", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("CALENDAR", "System.String");
                pd.DisplayName = "Calendar on date fields";
                pd.Description = "Calendar on date fields";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Right button";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "CALENDAR", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // CTOD_FMT defaults to the single letter "L" in the "User interface\Format"
                // category.
                PropDefinition pd = new PropDefinition("CTOD_FMT", "System.String");
                pd.DisplayName = "Date format in CTOD function";
                pd.Description = "Date format in CTOD function";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\Format";
                pd.DefaultValue =@"L";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "CTOD_FMT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // YEAR_LIMIT is the last Int32 property. Its default is the integer literal 40,
                // again matching the declared System.Int32.
                PropDefinition pd = new PropDefinition("YEAR_LIMIT", "System.Int32");
                pd.DisplayName = "First year of 20th century";
                pd.Description = "First year of 20th century";
                pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS\User interface\Format";
                pd.DefaultValue =40;
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "YEAR_LIMIT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // The category segment "VFP/VB specific" contains a forward slash inside its text.
                // In these paths only backslashes come between segments. GRID_COMBO defaults to
                // "NC".
                PropDefinition pd = new PropDefinition("GRID_COMBO", "System.String");
                pd.DisplayName = "Combo style";
                pd.Description = "Combo style";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\VFP/VB specific";
                pd.DefaultValue =@"NC";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "GRID_COMBO", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // GRID_LISTBOX defaults to "NC_LB" in the same "VFP/VB specific" category as
                // GRID_COMBO.
                PropDefinition pd = new PropDefinition("GRID_LISTBOX", "System.String");
                pd.DisplayName = "Listbox style";
                pd.Description = "Listbox style";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\VFP/VB specific";
                pd.DefaultValue =@"NC_LB";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "GRID_LISTBOX", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // CANCEL_FUNCTION defaults to "exit_form", starting with a lower-case letter. It
                // is filed under "User interface\VFP specific".
                PropDefinition pd = new PropDefinition("CANCEL_FUNCTION", "System.String");
                pd.DisplayName = "Cancel button action";
                pd.Description = "Cancel button action";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\VFP specific";
                pd.DefaultValue =@"exit_form";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "CANCEL_FUNCTION", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // OUT_RANGE_ERROR defaults to "Yes" in the same "User interface\VFP specific"
                // category.
                PropDefinition pd = new PropDefinition("OUT_RANGE_ERROR", "System.String");
                pd.DisplayName = "Error if control value invalid";
                pd.Description = "Error if control value invalid";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\VFP specific";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "OUT_RANGE_ERROR", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // SIZE_CORRECT defaults to "Normal" and is shown as "Interface size".
                PropDefinition pd = new PropDefinition("SIZE_CORRECT", "System.String");
                pd.DisplayName = "Interface size";
                pd.Description = "Interface size";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\User interface\VFP specific";
                pd.DefaultValue =@"Normal";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "SIZE_CORRECT", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // TMP_FILES uses the plain StringConverter with no default. It is the one property
                // in "\VFPCS\Temporary files\VFP specific".
                PropDefinition pd = new PropDefinition("TMP_FILES", "System.String");
                pd.DisplayName = "Temp. files environment variable";
                pd.Description = "Temp. files environment variable";
                pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS\Temporary files\VFP specific";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "TMP_FILES", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // EXPAND_DYNAMIC_CALL opens "\VFPCS\Specification". Its description is a full
                // sentence, unlike the short repeated labels used by most properties.
                PropDefinition pd = new PropDefinition("EXPAND_DYNAMIC_CALL", "System.String");
                pd.DisplayName = "Expand dynamic calls";
                pd.Description = "Convert dynamic calls to static calls to every possible object.";
                pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Specification";
                pd.DefaultValue =@"No";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "EXPAND_DYNAMIC_CALL", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // AutomaticPrompts names the library converter but, unlike EXPAND_DYNAMIC_CALL
                // just before it, sets no default.
                PropDefinition pd = new PropDefinition("AutomaticPrompts", "System.String");
                pd.DisplayName = "Generate prompt programs";
                pd.Description = "Controls whether prompt objects are generated automatically or not.";
                pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Specification";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "AutomaticPrompts", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // TYPE_ERRORS starts "Specification\Type checking" with default "Yes".
                PropDefinition pd = new PropDefinition("TYPE_ERRORS", "System.String");
                pd.DisplayName = "Check type errors";
                pd.Description = "Check type errors";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Specification\Type checking";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.Resolvers.SetResolvers("VFPCS", "TYPE_ERRORS", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                PropDefinition pd = new PropDefinition("STD_FUNC", "System.String");
                pd.DisplayName = "Standard Functions";
                pd.Description = "Standard Functions";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                pd.Category = @"\VFPCS\Specification\Type checking";
                pd.DefaultValue =@"Yes";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                // STD_FUNC is the one property given the "OnlyDefault" flag, with an empty value.
                // As elsewhere, the flag is added before SetResolvers.
                pd.AddFlag("OnlyDefault", "");
                pd.Resolvers.SetResolvers("VFPCS", "STD_FUNC", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // SPC_WARNINGS_DISABLED is a System.String with StringConverter and no default.
                // The description asks for space-separated codes, but nothing here splits or
                // checks that text.
                PropDefinition pd = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
                pd.DisplayName = "Disabled warnings";
                pd.Description = "Type a space separated list of warning message codes you want to be disabled.";
                pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS\Specification\Warning messages";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                // The "Categories" flag carries the value "Output". SPC_WARNINGS_AS_ERRORS below
                // gets the identical flag, so the two warning lists stay tagged alike.
                pd.AddFlag("Categories", "Output");
                pd.Resolvers.SetResolvers("VFPCS", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // SPC_WARNINGS_AS_ERRORS mirrors SPC_WARNINGS_DISABLED in type, converter,
                // category and flag. Only the name and wording differ.
                PropDefinition pd = new PropDefinition("SPC_WARNINGS_AS_ERRORS", "System.String");
                pd.DisplayName = "Warnings treated as errors";
                pd.Description = "Type a space separated list of warning message codes you want to be treated as errors.";
                pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                pd.Category = @"\VFPCS\Specification\Warning messages";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                pd.AddFlag("Categories", "Output");
                pd.Resolvers.SetResolvers("VFPCS", "SPC_WARNINGS_AS_ERRORS", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                properties.Add(pd);
            }
            {
                // VFPPath is the second custom-typed property and is declared with ExeFileType
                // from CaldaTro.Common. Like FormClassSelector, it has an empty converter name and
                // no default.
                PropDefinition pd = new PropDefinition("VFPPath", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                pd.DisplayName = "Visual Foxpro Path";
                pd.Description = "Visual Foxpro Path";
                pd.ConverterTypeName = @"";
                pd.Category = @"\VFPCS\Execution";
                List<System.Attribute> atts = new List<System.Attribute>()
                {
                };
                // VFPPath is the one definition with two flags of different names:
                // "StoreValueByUser" with an empty value, then "Export" with the text "false".
                // That "false" is a string argument, not a Boolean.
                pd.AddFlag("StoreValueByUser", "");
                pd.AddFlag("Export", "false");
                pd.Resolvers.SetResolvers("VFPCS", "VFPPath", m_parentResolver, m_factory, false);
                pd.Attributes = atts.ToArray();
                // This is the last Add in Accept. After it returns, the collection holds every
                // definition from this call, appended after whatever it already contained.
                properties.Add(pd);
            }
        }
    }
}
