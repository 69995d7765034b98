/*
 * Fills a PropDefinitionCollection with a fixed set of setting definitions that all sit under the
 * RUBY category tree. Accept first gives the collection a context resolver from the shared static
 * factory. It then builds one PropDefinition per setting from a name and a value type name. Each
 * definition gets display text, a converter type name, a category path and usually a default, plus
 * any flags. Resolvers are bound through SetResolvers, an attribute array is assigned, and the
 * definition is appended. The two static fields are shared by every instance and every call, so
 * all definitions from all calls are bound to the same factory object and the same parent resolver
 * value.
 */
using Jalnora.Common.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance fields, only the two statics below, so any instance of the loader produces
	/// the same definitions as any other.
	/// </summary>
	public sealed class RUBYDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the class is initialised and reused by every call. Accept asks it for
		/// the collection's context resolver and hands it to every SetResolvers call, so each
		/// definition's resolvers come from this one factory.
		/// </summary>
		static IResolverFactory m_factory = new RUBYPropertyResolverFactory();
		/// <summary>
		/// Starts as null and is never assigned anywhere in this class, so every SetResolvers call
		/// in Accept passes null as its parent resolver argument.
		/// </summary>
		static IParentResolver m_parentResolver = null;
		#region IDefinitionLoader Members

        /// <summary>
        /// Only appends to the collection it is given. It neither clears it nor checks whether a
        /// name is already present, so calling it twice on one collection calls Add twice for each
        /// name. A null argument throws NullReferenceException at the first statement, before any
        /// definition is built.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
 				// The context resolver is assigned before any definition is added. Keep it ahead
 				// of the Add calls so the collection already carries the factory's resolver when
 				// definitions arrive.
 				properties.ContextResolver = m_factory.GetContextResolver();
//--MAIN_GEN--------------------------
   					PropDefinition def_MAIN_GEN = new PropDefinition("MAIN_GEN", "System.Boolean");
   					// Each block follows the same steps in the same order. It sets display text
   					// and description, then converter, category and default, then an empty
   					// attribute list and any flags. After that come SetResolvers, the attribute
   					// array and finally Add. A new setting should copy the whole sequence.
   					def_MAIN_GEN.DisplayName = "Main generator";
   					def_MAIN_GEN.Description = "Main generator";
					// The converter is named by an assembly-qualified type string rather than a
					// Type object. It matches the declared value type: BooleanConverter for
					// System.Boolean here, Int32Converter for System.Int32, and StringConverter or
					// StandardValuesConverter for System.String.
					def_MAIN_GEN.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// In C# source "\\RUBY" is the text \RUBY, one backslash followed by the group
					// name. Every definition in this loader has a category that starts with this
					// root.
					def_MAIN_GEN.Category = "\\RUBY";
					// The default is a boxed bool, matching the System.Boolean type given to the
					// constructor. If the declared type changes, this literal must change with it.
					def_MAIN_GEN.DefaultValue = true;
				    // Each definition gets its own new list, so adding an Attribute to one block's
				    // list affects only that definition. In every block shown the list stays
				    // empty, so each definition receives an empty array.
				    List<Attribute> atts_MAIN_GEN = new List<Attribute>();
					// The first argument is the group name, matching the \RUBY category root. The
					// second repeats the constructor's name exactly. Then come the null static
					// parent resolver, the shared factory and false. Renaming a setting means
					// changing both strings together.
					def_MAIN_GEN.Resolvers.SetResolvers("RUBY", "MAIN_GEN", m_parentResolver, m_factory, false);
					// List<T>.ToArray copies the current elements into a new array. Any Attribute
					// must therefore be added to the list before this assignment; adding one
					// afterwards would not reach the definition.
					def_MAIN_GEN.Attributes = atts_MAIN_GEN.ToArray();
					// The finished definition is appended here, and the local variable is not used
					// again. Definitions enter the collection in the order the blocks appear in
					// this method.
					properties.Add(def_MAIN_GEN);
//--MAIN_DBMS--------------------------
					PropDefinition def_MAIN_DBMS = new PropDefinition("MAIN_DBMS", "System.Int32");
					// MAIN_DBMS is declared as System.Int32 and paired with Int32Converter below.
					// Unlike MAIN_GEN, this block assigns no DefaultValue.
					def_MAIN_DBMS.DisplayName = "Main DBMS";
					def_MAIN_DBMS.Description = "Main DBMS";
					def_MAIN_DBMS.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// Same root category as MAIN_GEN, so both sit directly under \RUBY rather than
					// in a subcategory.
					def_MAIN_DBMS.Category = "\\RUBY";
				    List<Attribute> atts_MAIN_DBMS = new List<Attribute>();
					def_MAIN_DBMS.Resolvers.SetResolvers("RUBY", "MAIN_DBMS", m_parentResolver, m_factory, false);
					def_MAIN_DBMS.Attributes = atts_MAIN_DBMS.ToArray();
					properties.Add(def_MAIN_DBMS);
//--LOG_LEVEL--------------------------
					PropDefinition def_LOG_LEVEL = new PropDefinition("LOG_LEVEL", "System.String");
					def_LOG_LEVEL.DisplayName = "Log level";
					def_LOG_LEVEL.Description = "Log level";
					// The string settings that use this converter from the
					// Jalnora.Common.Properties library are declared as System.String all the
					// same. Only the converter name differs from the free-text settings such as
					// APP_NAMESPACE, which use StringConverter.
					def_LOG_LEVEL.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_LOG_LEVEL.Category = "\\RUBY";
					// A string default for a System.String setting. The literal "NONE" is stored
					// exactly as written.
					def_LOG_LEVEL.DefaultValue = "NONE";
				    List<Attribute> atts_LOG_LEVEL = new List<Attribute>();
					def_LOG_LEVEL.Resolvers.SetResolvers("RUBY", "LOG_LEVEL", m_parentResolver, m_factory, false);
					def_LOG_LEVEL.Attributes = atts_LOG_LEVEL.ToArray();
					properties.Add(def_LOG_LEVEL);
//--APP_NAMESPACE--------------------------
					PropDefinition def_APP_NAMESPACE = new PropDefinition("APP_NAMESPACE", "System.String");
					def_APP_NAMESPACE.DisplayName = "Code Namespace";
					def_APP_NAMESPACE.Description = "Code Namespace";
					// Free-text string setting, so the plain framework StringConverter is named
					// rather than StandardValuesConverter.
					def_APP_NAMESPACE.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_APP_NAMESPACE.Category = "\\RUBY";
					def_APP_NAMESPACE.DefaultValue = "";
				    List<Attribute> atts_APP_NAMESPACE = new List<Attribute>();
					def_APP_NAMESPACE.Resolvers.SetResolvers("RUBY", "APP_NAMESPACE", m_parentResolver, m_factory, false);
					def_APP_NAMESPACE.Attributes = atts_APP_NAMESPACE.ToArray();
					properties.Add(def_APP_NAMESPACE);
//--IS_WEB_GEN--------------------------
					PropDefinition def_IS_WEB_GEN = new PropDefinition("IS_WEB_GEN", "System.Boolean");
					def_IS_WEB_GEN.DisplayName = "Is web generator";
					def_IS_WEB_GEN.Description = "Is web generator";
					def_IS_WEB_GEN.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_IS_WEB_GEN.Category = "\\RUBY";
					// Second Boolean setting; like MAIN_GEN it defaults to true and uses
					// BooleanConverter.
					def_IS_WEB_GEN.DefaultValue = true;
				    List<Attribute> atts_IS_WEB_GEN = new List<Attribute>();
					def_IS_WEB_GEN.Resolvers.SetResolvers("RUBY", "IS_WEB_GEN", m_parentResolver, m_factory, false);
					def_IS_WEB_GEN.Attributes = atts_IS_WEB_GEN.ToArray();
					properties.Add(def_IS_WEB_GEN);
//--CS_REORG--------------------------	
					PropDefinition def_CS_REORG = new PropDefinition("CS_REORG", "System.String");
					def_CS_REORG.DisplayName = "Reorganize server tables";
					def_CS_REORG.Description = "Reorganize server tables";
					def_CS_REORG.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// "\\RUBY\\Client server information" becomes the text \RUBY\Client server
					// information, a two-level path. This and the following blocks up to
					// CS_BLOB_PATH share that exact path and so sit together under one
					// subcategory.
					def_CS_REORG.Category = "\\RUBY\\Client server information";
					def_CS_REORG.DefaultValue = "Yes";
				    List<Attribute> atts_CS_REORG = new List<Attribute>();
					def_CS_REORG.Resolvers.SetResolvers("RUBY", "CS_REORG", m_parentResolver, m_factory, false);
					def_CS_REORG.Attributes = atts_CS_REORG.ToArray();
					properties.Add(def_CS_REORG);
//--DBMS_JOINS--------------------------	
					PropDefinition def_DBMS_JOINS = new PropDefinition("DBMS_JOINS", "System.String");
					def_DBMS_JOINS.DisplayName = "Join management";
					def_DBMS_JOINS.Description = "Join management";
					def_DBMS_JOINS.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_DBMS_JOINS.Category = "\\RUBY\\Client server information";
					// Defaults in this group are plain words such as "Yes" or "Default", stored as
					// System.String values exactly as written.
					def_DBMS_JOINS.DefaultValue = "Yes";
				    List<Attribute> atts_DBMS_JOINS = new List<Attribute>();
					def_DBMS_JOINS.Resolvers.SetResolvers("RUBY", "DBMS_JOINS", m_parentResolver, m_factory, false);
					def_DBMS_JOINS.Attributes = atts_DBMS_JOINS.ToArray();
					properties.Add(def_DBMS_JOINS);
//--JOIN_TYPE--------------------------	
					PropDefinition def_JOIN_TYPE = new PropDefinition("JOIN_TYPE", "System.String");
					def_JOIN_TYPE.DisplayName = "Join type";
					def_JOIN_TYPE.Description = "Join type";
					def_JOIN_TYPE.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_JOIN_TYPE.Category = "\\RUBY\\Client server information";
					// JOIN_TYPE uses "Default" as its default text rather than "Yes" or "No",
					// still a plain string value.
					def_JOIN_TYPE.DefaultValue = "Default";
				    List<Attribute> atts_JOIN_TYPE = new List<Attribute>();
					def_JOIN_TYPE.Resolvers.SetResolvers("RUBY", "JOIN_TYPE", m_parentResolver, m_factory, false);
					def_JOIN_TYPE.Attributes = atts_JOIN_TYPE.ToArray();
					properties.Add(def_JOIN_TYPE);
//--COMMITMENT--------------------------	
					PropDefinition def_COMMITMENT = new PropDefinition("COMMITMENT", "System.String");
					def_COMMITMENT.DisplayName = "Transactional integrity";
					def_COMMITMENT.Description = "Transactional integrity";
					def_COMMITMENT.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_COMMITMENT.Category = "\\RUBY\\Client server information";
					def_COMMITMENT.DefaultValue = "Yes";
				    List<Attribute> atts_COMMITMENT = new List<Attribute>();
					def_COMMITMENT.Resolvers.SetResolvers("RUBY", "COMMITMENT", m_parentResolver, m_factory, false);
					def_COMMITMENT.Attributes = atts_COMMITMENT.ToArray();
					properties.Add(def_COMMITMENT);
//--INITIALIZE_NEW--------------------------	
					PropDefinition def_INITIALIZE_NEW = new PropDefinition("INITIALIZE_NEW", "System.String");
					def_INITIALIZE_NEW.DisplayName = "Initialize not referenced attributes";
					def_INITIALIZE_NEW.Description = "Initialize not referenced attributes";
					def_INITIALIZE_NEW.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_INITIALIZE_NEW.Category = "\\RUBY\\Client server information";
					// Same shape as COMMITMENT: StandardValuesConverter, the client server
					// category and a "Yes" default.
					def_INITIALIZE_NEW.DefaultValue = "Yes";
				    List<Attribute> atts_INITIALIZE_NEW = new List<Attribute>();
					def_INITIALIZE_NEW.Resolvers.SetResolvers("RUBY", "INITIALIZE_NEW", m_parentResolver, m_factory, false);
					def_INITIALIZE_NEW.Attributes = atts_INITIALIZE_NEW.ToArray();
					properties.Add(def_INITIALIZE_NEW);
//--NULLVALUE_AS_NULL--------------------------	
					PropDefinition def_NULLVALUE_AS_NULL = new PropDefinition("NULLVALUE_AS_NULL", "System.String");
					def_NULLVALUE_AS_NULL.DisplayName = "Generate null for nullvalue()";
					def_NULLVALUE_AS_NULL.Description = "Generate null for nullvalue()";
					def_NULLVALUE_AS_NULL.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_NULLVALUE_AS_NULL.Category = "\\RUBY\\Client server information";
					// This default is the literal "idNULLVALUE_AS_NULL_No", not the plain "No"
					// used by neighbouring definitions. Keep the exact text if the block is
					// edited.
					def_NULLVALUE_AS_NULL.DefaultValue = "idNULLVALUE_AS_NULL_No";
				    List<Attribute> atts_NULLVALUE_AS_NULL = new List<Attribute>();
					def_NULLVALUE_AS_NULL.Resolvers.SetResolvers("RUBY", "NULLVALUE_AS_NULL", m_parentResolver, m_factory, false);
					def_NULLVALUE_AS_NULL.Attributes = atts_NULLVALUE_AS_NULL.ToArray();
					properties.Add(def_NULLVALUE_AS_NULL);
//--CS_BLOB_PATH--------------------------	
					PropDefinition def_CS_BLOB_PATH = new PropDefinition("CS_BLOB_PATH", "System.String");
					def_CS_BLOB_PATH.DisplayName = "Blob local storage directory";
					// Here the description differs from the display name, unlike most blocks,
					// where both strings are identical.
					def_CS_BLOB_PATH.Description = "Temporary blob data storage directory";
					def_CS_BLOB_PATH.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_CS_BLOB_PATH.Category = "\\RUBY\\Client server information";
					// A free-text path setting with StringConverter whose default is the word
					// "PublicTempStorage". Compare TMPMEDIA_DIR, which defaults to
					// "PrivateTempStorage".
					def_CS_BLOB_PATH.DefaultValue = "PublicTempStorage";
				    List<Attribute> atts_CS_BLOB_PATH = new List<Attribute>();
					def_CS_BLOB_PATH.Resolvers.SetResolvers("RUBY", "CS_BLOB_PATH", m_parentResolver, m_factory, false);
					def_CS_BLOB_PATH.Attributes = atts_CS_BLOB_PATH.ToArray();
					properties.Add(def_CS_BLOB_PATH);
//--Optimize_copy--------------------------
					PropDefinition def_Optimize_copy = new PropDefinition("Optimize_copy", "System.String");
					def_Optimize_copy.DisplayName = "Copy table groups";
					def_Optimize_copy.Description = "Copy table groups";
					def_Optimize_copy.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// A three-level path, \RUBY\Client server information\Optimization, nesting
					// this setting one level below the client server group.
					def_Optimize_copy.Category = "\\RUBY\\Client server information\\Optimization";
					// Default text "IfNoUniqueIndex" is a single word stored as a System.String.
					def_Optimize_copy.DefaultValue = "IfNoUniqueIndex";
				    List<Attribute> atts_Optimize_copy = new List<Attribute>();
					def_Optimize_copy.Resolvers.SetResolvers("RUBY", "Optimize_copy", m_parentResolver, m_factory, false);
					def_Optimize_copy.Attributes = atts_Optimize_copy.ToArray();
					properties.Add(def_Optimize_copy);
//--ConfirmTransaction--------------------------
					PropDefinition def_ConfirmTransaction = new PropDefinition("ConfirmTransaction", "System.String");
					def_ConfirmTransaction.DisplayName = "Confirmation";
					def_ConfirmTransaction.Description = "Set confirmation option";
					def_ConfirmTransaction.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// Starts the \RUBY\User interface group; the datepicker, key and format
					// settings that follow are nested beneath it.
					def_ConfirmTransaction.Category = "\\RUBY\\User interface";
					def_ConfirmTransaction.DefaultValue = "None";
				    List<Attribute> atts_ConfirmTransaction = new List<Attribute>();
					// Two flags are added with the same value under different keys. In every block
					// that has flags they are added before SetResolvers; keep new flags in that
					// position.
					def_ConfirmTransaction.AddFlag("SpecificationName", "TRNCFM");
					def_ConfirmTransaction.AddFlag("ModelIniName", "TRNCFM");
					def_ConfirmTransaction.Resolvers.SetResolvers("RUBY", "ConfirmTransaction", m_parentResolver, m_factory, false);
					def_ConfirmTransaction.Attributes = atts_ConfirmTransaction.ToArray();
					properties.Add(def_ConfirmTransaction);
//--idUSE_WEB_DATEPICKER--------------------------	
					PropDefinition def_idUSE_WEB_DATEPICKER = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
					def_idUSE_WEB_DATEPICKER.DisplayName = "Enable Datepicker";
					def_idUSE_WEB_DATEPICKER.Description = "Enable datepicker calendar generation";
					def_idUSE_WEB_DATEPICKER.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// A four-level path, \RUBY\User interface\Web interface\Datepicker. The three
					// datepicker settings share it exactly.
					def_idUSE_WEB_DATEPICKER.Category = "\\RUBY\\User interface\\Web interface\\Datepicker";
					def_idUSE_WEB_DATEPICKER.DefaultValue = "Yes";
				    List<Attribute> atts_idUSE_WEB_DATEPICKER = new List<Attribute>();
					def_idUSE_WEB_DATEPICKER.Resolvers.SetResolvers("RUBY", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);
					def_idUSE_WEB_DATEPICKER.Attributes = atts_idUSE_WEB_DATEPICKER.ToArray();
					properties.Add(def_idUSE_WEB_DATEPICKER);
//--WNUM_DATEPICKER--------------------------	
					PropDefinition def_WNUM_DATEPICKER = new PropDefinition("WNUM_DATEPICKER", "System.String");
					def_WNUM_DATEPICKER.DisplayName = "Show week numbers";
					def_WNUM_DATEPICKER.Description = "Show calendar week numbers";
					def_WNUM_DATEPICKER.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_WNUM_DATEPICKER.Category = "\\RUBY\\User interface\\Web interface\\Datepicker";
					// Same converter and category as idUSE_WEB_DATEPICKER but defaults to "No".
					def_WNUM_DATEPICKER.DefaultValue = "No";
				    List<Attribute> atts_WNUM_DATEPICKER = new List<Attribute>();
					def_WNUM_DATEPICKER.Resolvers.SetResolvers("RUBY", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);
					def_WNUM_DATEPICKER.Attributes = atts_WNUM_DATEPICKER.ToArray();
					properties.Add(def_WNUM_DATEPICKER);
//--FIRST_WD_DATEPICKER--------------------------	
					PropDefinition def_FIRST_WD_DATEPICKER = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
					def_FIRST_WD_DATEPICKER.DisplayName = "First day of week";
					def_FIRST_WD_DATEPICKER.Description = "Select first day of week for calendar";
					def_FIRST_WD_DATEPICKER.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_FIRST_WD_DATEPICKER.Category = "\\RUBY\\User interface\\Web interface\\Datepicker";
					// The default is the day name "Sunday" as a plain string, not a DayOfWeek
					// value, because the declared type is System.String.
					def_FIRST_WD_DATEPICKER.DefaultValue = "Sunday";
				    List<Attribute> atts_FIRST_WD_DATEPICKER = new List<Attribute>();
					def_FIRST_WD_DATEPICKER.Resolvers.SetResolvers("RUBY", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);
					def_FIRST_WD_DATEPICKER.Attributes = atts_FIRST_WD_DATEPICKER.ToArray();
					properties.Add(def_FIRST_WD_DATEPICKER);
//--FIELD_EXIT--------------------------	
					PropDefinition def_FIELD_EXIT = new PropDefinition("FIELD_EXIT", "System.String");
					def_FIELD_EXIT.DisplayName = "Field exit";
					def_FIELD_EXIT.Description = "Field exit";
					def_FIELD_EXIT.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// \RUBY\User interface\Key configuration is the parent of the Key assignment
					// path used by the next five blocks.
					def_FIELD_EXIT.Category = "\\RUBY\\User interface\\Key configuration";
					def_FIELD_EXIT.DefaultValue = "Tab";
				    List<Attribute> atts_FIELD_EXIT = new List<Attribute>();
					def_FIELD_EXIT.Resolvers.SetResolvers("RUBY", "FIELD_EXIT", m_parentResolver, m_factory, false);
					def_FIELD_EXIT.Attributes = atts_FIELD_EXIT.ToArray();
					properties.Add(def_FIELD_EXIT);
//--ASSIGNED_FNC_KEYS--------------------------	
					PropDefinition def_ASSIGNED_FNC_KEYS = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
					def_ASSIGNED_FNC_KEYS.DisplayName = "Assign Function Keys to Standard Events";
					def_ASSIGNED_FNC_KEYS.Description = "Assign Function Keys to Standard Events";
					def_ASSIGNED_FNC_KEYS.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// One level deeper than FIELD_EXIT's category; the function-key setting and
					// the four key settings after it share this path.
					def_ASSIGNED_FNC_KEYS.Category = "\\RUBY\\User interface\\Key configuration\\Key assignment";
					// Defaults to "No"; the four key settings after it assign no default at all.
					def_ASSIGNED_FNC_KEYS.DefaultValue = "No";
				    List<Attribute> atts_ASSIGNED_FNC_KEYS = new List<Attribute>();
					def_ASSIGNED_FNC_KEYS.Resolvers.SetResolvers("RUBY", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
					def_ASSIGNED_FNC_KEYS.Attributes = atts_ASSIGNED_FNC_KEYS.ToArray();
					properties.Add(def_ASSIGNED_FNC_KEYS);
//--KEY_HELP--------------------------	
					PropDefinition def_KEY_HELP = new PropDefinition("KEY_HELP", "System.String");
					def_KEY_HELP.DisplayName = "Help key";
					def_KEY_HELP.Description = "Help key";
					def_KEY_HELP.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// KEY_HELP, KEY_REFRESH, KEY_CANCEL and KEY_ENTER have the same shape. Each is
					// a string with StandardValuesConverter and this category, with no
					// DefaultValue and one ModelIniIfApply flag.
					def_KEY_HELP.Category = "\\RUBY\\User interface\\Key configuration\\Key assignment";
				    List<Attribute> atts_KEY_HELP = new List<Attribute>();
					// The flag is added with an empty value string; only the key carries
					// information here.
					def_KEY_HELP.AddFlag("ModelIniIfApply", "");
					def_KEY_HELP.Resolvers.SetResolvers("RUBY", "KEY_HELP", m_parentResolver, m_factory, false);
					def_KEY_HELP.Attributes = atts_KEY_HELP.ToArray();
					properties.Add(def_KEY_HELP);
//--KEY_REFRESH--------------------------	
					PropDefinition def_KEY_REFRESH = new PropDefinition("KEY_REFRESH", "System.String");
					def_KEY_REFRESH.DisplayName = "Refresh key";
					def_KEY_REFRESH.Description = "Refresh key";
					def_KEY_REFRESH.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_KEY_REFRESH.Category = "\\RUBY\\User interface\\Key configuration\\Key assignment";
				    List<Attribute> atts_KEY_REFRESH = new List<Attribute>();
					def_KEY_REFRESH.AddFlag("ModelIniIfApply", "");
					def_KEY_REFRESH.Resolvers.SetResolvers("RUBY", "KEY_REFRESH", m_parentResolver, m_factory, false);
					def_KEY_REFRESH.Attributes = atts_KEY_REFRESH.ToArray();
					properties.Add(def_KEY_REFRESH);
//--KEY_CANCEL--------------------------	
					PropDefinition def_KEY_CANCEL = new PropDefinition("KEY_CANCEL", "System.String");
					def_KEY_CANCEL.DisplayName = "Cancel key";
					def_KEY_CANCEL.Description = "Cancel key";
					def_KEY_CANCEL.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_KEY_CANCEL.Category = "\\RUBY\\User interface\\Key configuration\\Key assignment";
				    List<Attribute> atts_KEY_CANCEL = new List<Attribute>();
					def_KEY_CANCEL.AddFlag("ModelIniIfApply", "");
					def_KEY_CANCEL.Resolvers.SetResolvers("RUBY", "KEY_CANCEL", m_parentResolver, m_factory, false);
					def_KEY_CANCEL.Attributes = atts_KEY_CANCEL.ToArray();
					properties.Add(def_KEY_CANCEL);
//--KEY_ENTER--------------------------	
					PropDefinition def_KEY_ENTER = new PropDefinition("KEY_ENTER", "System.String");
					def_KEY_ENTER.DisplayName = "Enter key";
					def_KEY_ENTER.Description = "Enter key";
					def_KEY_ENTER.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_KEY_ENTER.Category = "\\RUBY\\User interface\\Key configuration\\Key assignment";
				    List<Attribute> atts_KEY_ENTER = new List<Attribute>();
					def_KEY_ENTER.AddFlag("ModelIniIfApply", "");
					def_KEY_ENTER.Resolvers.SetResolvers("RUBY", "KEY_ENTER", m_parentResolver, m_factory, false);
					def_KEY_ENTER.Attributes = atts_KEY_ENTER.ToArray();
					properties.Add(def_KEY_ENTER);
//--CTOD_FMT--------------------------	
					PropDefinition def_CTOD_FMT = new PropDefinition("CTOD_FMT", "System.String");
					def_CTOD_FMT.DisplayName = "Date format in CTOD function";
					def_CTOD_FMT.Description = "Date format in CTOD function";
					def_CTOD_FMT.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// \RUBY\User interface\Format groups the date-related settings CTOD_FMT,
					// YEAR_LIMIT and BLANK_EMPTY_DATE.
					def_CTOD_FMT.Category = "\\RUBY\\User interface\\Format";
					// A one-character default string for a System.String setting, stored exactly
					// as written.
					def_CTOD_FMT.DefaultValue = "L";
				    List<Attribute> atts_CTOD_FMT = new List<Attribute>();
					def_CTOD_FMT.Resolvers.SetResolvers("RUBY", "CTOD_FMT", m_parentResolver, m_factory, false);
					def_CTOD_FMT.Attributes = atts_CTOD_FMT.ToArray();
					properties.Add(def_CTOD_FMT);
//--YEAR_LIMIT--------------------------	
					PropDefinition def_YEAR_LIMIT = new PropDefinition("YEAR_LIMIT", "System.Int32");
					def_YEAR_LIMIT.DisplayName = "First year of 20th century";
					def_YEAR_LIMIT.Description = "First year of 20th century";
					def_YEAR_LIMIT.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_YEAR_LIMIT.Category = "\\RUBY\\User interface\\Format";
					// The default is an int literal to match the System.Int32 declared type and
					// Int32Converter. A long or string literal here would not match the declared
					// type.
					def_YEAR_LIMIT.DefaultValue = 40;
				    List<Attribute> atts_YEAR_LIMIT = new List<Attribute>();
					def_YEAR_LIMIT.Resolvers.SetResolvers("RUBY", "YEAR_LIMIT", m_parentResolver, m_factory, false);
					def_YEAR_LIMIT.Attributes = atts_YEAR_LIMIT.ToArray();
					properties.Add(def_YEAR_LIMIT);
//--BLANK_EMPTY_DATE--------------------------	
					PropDefinition def_BLANK_EMPTY_DATE = new PropDefinition("BLANK_EMPTY_DATE", "System.Boolean");
					def_BLANK_EMPTY_DATE.DisplayName = "Blank when empty";
					def_BLANK_EMPTY_DATE.Description = "Blank when empty";
					def_BLANK_EMPTY_DATE.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_BLANK_EMPTY_DATE.Category = "\\RUBY\\User interface\\Format";
					// Boolean default false, unlike MAIN_GEN and IS_WEB_GEN, which default to
					// true.
					def_BLANK_EMPTY_DATE.DefaultValue = false;
				    List<Attribute> atts_BLANK_EMPTY_DATE = new List<Attribute>();
					def_BLANK_EMPTY_DATE.Resolvers.SetResolvers("RUBY", "BLANK_EMPTY_DATE", m_parentResolver, m_factory, false);
					def_BLANK_EMPTY_DATE.Attributes = atts_BLANK_EMPTY_DATE.ToArray();
					properties.Add(def_BLANK_EMPTY_DATE);
//--EXPAND_DYNAMIC_CALL--------------------------
					PropDefinition def_EXPAND_DYNAMIC_CALL = new PropDefinition("EXPAND_DYNAMIC_CALL", "System.String");
					def_EXPAND_DYNAMIC_CALL.DisplayName = "Expand dynamic calls";
					// Here the description is a full sentence that differs from the display name.
					def_EXPAND_DYNAMIC_CALL.Description = "Convert dynamic calls to static calls to every possible object.";
					def_EXPAND_DYNAMIC_CALL.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// Starts the \RUBY\Specification group; type checking and warning messages
					// form subcategories below it.
					def_EXPAND_DYNAMIC_CALL.Category = "\\RUBY\\Specification";
					def_EXPAND_DYNAMIC_CALL.DefaultValue = "No";
				    List<Attribute> atts_EXPAND_DYNAMIC_CALL = new List<Attribute>();
					def_EXPAND_DYNAMIC_CALL.Resolvers.SetResolvers("RUBY", "EXPAND_DYNAMIC_CALL", m_parentResolver, m_factory, false);
					def_EXPAND_DYNAMIC_CALL.Attributes = atts_EXPAND_DYNAMIC_CALL.ToArray();
					properties.Add(def_EXPAND_DYNAMIC_CALL);
//--AutomaticPrompts--------------------------
					PropDefinition def_AutomaticPrompts = new PropDefinition("AutomaticPrompts", "System.String");
					def_AutomaticPrompts.DisplayName = "Generate prompt programs";
					def_AutomaticPrompts.Description = "Controls whether prompt objects are generated automatically or not.";
					def_AutomaticPrompts.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_AutomaticPrompts.Category = "\\RUBY\\Specification";
				    // AutomaticPrompts assigns no DefaultValue, unlike EXPAND_DYNAMIC_CALL above
				    // it in the same category.
				    List<Attribute> atts_AutomaticPrompts = new List<Attribute>();
					def_AutomaticPrompts.Resolvers.SetResolvers("RUBY", "AutomaticPrompts", m_parentResolver, m_factory, false);
					def_AutomaticPrompts.Attributes = atts_AutomaticPrompts.ToArray();
					properties.Add(def_AutomaticPrompts);
//--TYPE_ERRORS--------------------------	
					PropDefinition def_TYPE_ERRORS = new PropDefinition("TYPE_ERRORS", "System.String");
					def_TYPE_ERRORS.DisplayName = "Check type errors";
					def_TYPE_ERRORS.Description = "Check type errors";
					def_TYPE_ERRORS.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// \RUBY\Specification\Type checking holds TYPE_ERRORS and STD_FUNC.
					def_TYPE_ERRORS.Category = "\\RUBY\\Specification\\Type checking";
					def_TYPE_ERRORS.DefaultValue = "Yes";
				    List<Attribute> atts_TYPE_ERRORS = new List<Attribute>();
					def_TYPE_ERRORS.Resolvers.SetResolvers("RUBY", "TYPE_ERRORS", m_parentResolver, m_factory, false);
					def_TYPE_ERRORS.Attributes = atts_TYPE_ERRORS.ToArray();
					properties.Add(def_TYPE_ERRORS);
//--STD_FUNC--------------------------	
					PropDefinition def_STD_FUNC = new PropDefinition("STD_FUNC", "System.String");
					def_STD_FUNC.DisplayName = "Standard Functions";
					def_STD_FUNC.Description = "Standard Functions";
					def_STD_FUNC.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_STD_FUNC.Category = "\\RUBY\\Specification\\Type checking";
					def_STD_FUNC.DefaultValue = "Yes";
				    List<Attribute> atts_STD_FUNC = new List<Attribute>();
					// OnlyDefault is added here with an empty value. DEPLOY_WEBROOT adds the same
					// key with the value "IfReadonly", so the two uses carry different values.
					def_STD_FUNC.AddFlag("OnlyDefault", "");
					def_STD_FUNC.Resolvers.SetResolvers("RUBY", "STD_FUNC", m_parentResolver, m_factory, false);
					def_STD_FUNC.Attributes = atts_STD_FUNC.ToArray();
					properties.Add(def_STD_FUNC);
//--SPC_WARNINGS_DISABLED--------------------------	
					PropDefinition def_SPC_WARNINGS_DISABLED = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
					def_SPC_WARNINGS_DISABLED.DisplayName = "Disabled warnings";
					// The description asks for a space separated list. The value is still one
					// plain System.String with StringConverter, so nothing in this loader splits
					// or checks the codes.
					def_SPC_WARNINGS_DISABLED.Description = "Type a space separated list of warning message codes you want to be disabled.";
					def_SPC_WARNINGS_DISABLED.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_SPC_WARNINGS_DISABLED.Category = "\\RUBY\\Specification\\Warning messages";
				    List<Attribute> atts_SPC_WARNINGS_DISABLED = new List<Attribute>();
					// The Categories flag is separate from the Category property set above. Here
					// it carries "Output"; COMPRESS_HTML gives the same key "Web:Advanced".
					def_SPC_WARNINGS_DISABLED.AddFlag("Categories", "Output");
					def_SPC_WARNINGS_DISABLED.Resolvers.SetResolvers("RUBY", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
					def_SPC_WARNINGS_DISABLED.Attributes = atts_SPC_WARNINGS_DISABLED.ToArray();
					properties.Add(def_SPC_WARNINGS_DISABLED);
//--SPC_WARNINGS_AS_ERRORS--------------------------	
					PropDefinition def_SPC_WARNINGS_AS_ERRORS = new PropDefinition("SPC_WARNINGS_AS_ERRORS", "System.String");
					def_SPC_WARNINGS_AS_ERRORS.DisplayName = "Warnings treated as errors";
					def_SPC_WARNINGS_AS_ERRORS.Description = "Type a space separated list of warning message codes you want to be treated as errors.";
					def_SPC_WARNINGS_AS_ERRORS.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_SPC_WARNINGS_AS_ERRORS.Category = "\\RUBY\\Specification\\Warning messages";
				    List<Attribute> atts_SPC_WARNINGS_AS_ERRORS = new List<Attribute>();
					// Mirrors SPC_WARNINGS_DISABLED: same converter, category and Categories flag,
					// with no DefaultValue.
					def_SPC_WARNINGS_AS_ERRORS.AddFlag("Categories", "Output");
					def_SPC_WARNINGS_AS_ERRORS.Resolvers.SetResolvers("RUBY", "SPC_WARNINGS_AS_ERRORS", m_parentResolver, m_factory, false);
					def_SPC_WARNINGS_AS_ERRORS.Attributes = atts_SPC_WARNINGS_AS_ERRORS.ToArray();
					properties.Add(def_SPC_WARNINGS_AS_ERRORS);
//--TMPMEDIA_DIR--------------------------	
					PropDefinition def_TMPMEDIA_DIR = new PropDefinition("TMPMEDIA_DIR", "System.String");
					def_TMPMEDIA_DIR.DisplayName = "Temp media directory";
					def_TMPMEDIA_DIR.Description = "Temporary media content directory";
					def_TMPMEDIA_DIR.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// \RUBY\Web information holds the temporary media, session, script,
					// interpreter, compression and help settings that follow.
					def_TMPMEDIA_DIR.Category = "\\RUBY\\Web information";
					def_TMPMEDIA_DIR.DefaultValue = "PrivateTempStorage";
				    List<Attribute> atts_TMPMEDIA_DIR = new List<Attribute>();
					def_TMPMEDIA_DIR.Resolvers.SetResolvers("RUBY", "TMPMEDIA_DIR", m_parentResolver, m_factory, false);
					def_TMPMEDIA_DIR.Attributes = atts_TMPMEDIA_DIR.ToArray();
					properties.Add(def_TMPMEDIA_DIR);
//--WEBSESSION_EXPIRATION--------------------------	
					PropDefinition def_WEBSESSION_EXPIRATION = new PropDefinition("WEBSESSION_EXPIRATION", "System.Int32");
					def_WEBSESSION_EXPIRATION.DisplayName = "Web session expiration";
					// The description gives the unit as seconds. The value is an Int32 with
					// default 0, set by the int literal below.
					def_WEBSESSION_EXPIRATION.Description = "Maximum web session duration in seconds";
					def_WEBSESSION_EXPIRATION.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_WEBSESSION_EXPIRATION.Category = "\\RUBY\\Web information";
					def_WEBSESSION_EXPIRATION.DefaultValue = 0;
				    List<Attribute> atts_WEBSESSION_EXPIRATION = new List<Attribute>();
					def_WEBSESSION_EXPIRATION.Resolvers.SetResolvers("RUBY", "WEBSESSION_EXPIRATION", m_parentResolver, m_factory, false);
					def_WEBSESSION_EXPIRATION.Attributes = atts_WEBSESSION_EXPIRATION.ToArray();
					properties.Add(def_WEBSESSION_EXPIRATION);
//--JAVASCRIPT_DEBUG_MODE--------------------------	
					PropDefinition def_JAVASCRIPT_DEBUG_MODE = new PropDefinition("JAVASCRIPT_DEBUG_MODE", "System.String");
					def_JAVASCRIPT_DEBUG_MODE.DisplayName = "Javascript debug mode";
					def_JAVASCRIPT_DEBUG_MODE.Description = "Javascript debug mode";
					def_JAVASCRIPT_DEBUG_MODE.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_JAVASCRIPT_DEBUG_MODE.Category = "\\RUBY\\Web information";
					// Another "No" default on a StandardValuesConverter string.
					def_JAVASCRIPT_DEBUG_MODE.DefaultValue = "No";
				    List<Attribute> atts_JAVASCRIPT_DEBUG_MODE = new List<Attribute>();
					def_JAVASCRIPT_DEBUG_MODE.Resolvers.SetResolvers("RUBY", "JAVASCRIPT_DEBUG_MODE", m_parentResolver, m_factory, false);
					def_JAVASCRIPT_DEBUG_MODE.Attributes = atts_JAVASCRIPT_DEBUG_MODE.ToArray();
					properties.Add(def_JAVASCRIPT_DEBUG_MODE);
//--JAVA_EXE_PATH--------------------------
					PropDefinition def_JAVA_EXE_PATH = new PropDefinition("JAVA_EXE_PATH", "CaldaTro.Common.CustomTypes.ExeFileType, "  + "CaldaTro.Common" + ", PublicKeyToken=6f5bf81c27b6b8aa");
					// The declared type comes from a concatenated string,
					// "CaldaTro.Common.CustomTypes.ExeFileType, " + "CaldaTro.Common" + ",
					// PublicKeyToken=…". It yields one name of the form type, assembly,
					// PublicKeyToken, with no Version or Culture part. The converter type name
					// below is set to an empty string.
					def_JAVA_EXE_PATH.DisplayName = "Java interpreter path";
					def_JAVA_EXE_PATH.Description = "Java interpreter path";
					def_JAVA_EXE_PATH.ConverterTypeName = "";
					def_JAVA_EXE_PATH.Category = "\\RUBY\\Web information";
				    List<Attribute> atts_JAVA_EXE_PATH = new List<Attribute>();
					// StoreValueByUser is added with an empty value. Export gets the text "false",
					// a string rather than a bool, since AddFlag is called with two strings.
					def_JAVA_EXE_PATH.AddFlag("StoreValueByUser", "");
					def_JAVA_EXE_PATH.AddFlag("Export", "false");
					def_JAVA_EXE_PATH.Resolvers.SetResolvers("RUBY", "JAVA_EXE_PATH", m_parentResolver, m_factory, false);
					def_JAVA_EXE_PATH.Attributes = atts_JAVA_EXE_PATH.ToArray();
					properties.Add(def_JAVA_EXE_PATH);				
//--COMPRESS_HTML--------------------------
				PropDefinition def_COMPRESS_HTML = new PropDefinition("COMPRESS_HTML", "System.String");
				// Indented differently from its neighbours but runs the same sequence of steps.
				def_COMPRESS_HTML.DisplayName = "Auto compress http traffic";
				def_COMPRESS_HTML.Description = "Auto compress http traffic";
				def_COMPRESS_HTML.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def_COMPRESS_HTML.Category = "\\RUBY\\Web information";
				def_COMPRESS_HTML.DefaultValue = "Yes";
				List<Attribute> atts_COMPRESS_HTML = new List<Attribute>();
				// Categories flag with the value "Web:Advanced". It is added before SetResolvers,
				// as in every block with flags.
				def_COMPRESS_HTML.AddFlag("Categories", "Web:Advanced");
				def_COMPRESS_HTML.Resolvers.SetResolvers("RUBY", "COMPRESS_HTML", m_parentResolver, m_factory, false);
				def_COMPRESS_HTML.Attributes = atts_COMPRESS_HTML.ToArray();
					properties.Add(def_COMPRESS_HTML); 
//--HELPURL--------------------------
				PropDefinition def_HELPURL = new PropDefinition("HELPURL", "System.String");
				def_HELPURL.DisplayName = "Help files base URL";
				def_HELPURL.Description = "Help files base URL";
				def_HELPURL.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def_HELPURL.Category = "\\RUBY\\Web information";
				// A free-text default "Help" with StringConverter, stored as written.
				def_HELPURL.DefaultValue = "Help";
				List<Attribute> atts_HELPURL = new List<Attribute>();
				def_HELPURL.Resolvers.SetResolvers("RUBY", "HELPURL", m_parentResolver, m_factory, false);
				def_HELPURL.Attributes = atts_HELPURL.ToArray();
					properties.Add(def_HELPURL); 
//--ReorganizationOptions--------------------------
					PropDefinition def_ReorganizationOptions = new PropDefinition("ReorganizationOptions", "System.String");
					def_ReorganizationOptions.DisplayName = "Reorganization Options";
					def_ReorganizationOptions.Description = "Reorganization Options";
					def_ReorganizationOptions.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_ReorganizationOptions.Category = "\\RUBY\\Build Process\\Advanced";
					// The default is an option string "-nogui" kept as one System.String; nothing
					// here parses the options.
					def_ReorganizationOptions.DefaultValue = "-nogui";
				    List<Attribute> atts_ReorganizationOptions = new List<Attribute>();
					def_ReorganizationOptions.Resolvers.SetResolvers("RUBY", "ReorganizationOptions", m_parentResolver, m_factory, false);
					def_ReorganizationOptions.Attributes = atts_ReorganizationOptions.ToArray();
					properties.Add(def_ReorganizationOptions);
//--CreateDataBaseOptions--------------------------
					PropDefinition def_CreateDataBaseOptions = new PropDefinition("CreateDataBaseOptions", "System.String");
					def_CreateDataBaseOptions.DisplayName = "Create Database Options";
					def_CreateDataBaseOptions.Description = "Create Database Options";
					def_CreateDataBaseOptions.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_CreateDataBaseOptions.Category = "\\RUBY\\Build Process\\Advanced";
					// Two space-separated options in one default string. Adding an option means
					// editing this literal.
					def_CreateDataBaseOptions.DefaultValue = "-nogui -noverifydatabaseschema";
				    List<Attribute> atts_CreateDataBaseOptions = new List<Attribute>();
					def_CreateDataBaseOptions.Resolvers.SetResolvers("RUBY", "CreateDataBaseOptions", m_parentResolver, m_factory, false);
					def_CreateDataBaseOptions.Attributes = atts_CreateDataBaseOptions.ToArray();
					properties.Add(def_CreateDataBaseOptions);
//--DEPLOY_CLOUD--------------------------
				    PropDefinition def_DEPLOY_CLOUD = new PropDefinition("DEPLOY_CLOUD", "System.String");
				    def_DEPLOY_CLOUD.DisplayName = "Deploy to cloud";
					def_DEPLOY_CLOUD.Description = "Automatic cloud deployment.";
					def_DEPLOY_CLOUD.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					// \RUBY\Execution holds the deployment and web server settings from
					// DEPLOY_CLOUD through WEB_DEPLOY_DIR.
					def_DEPLOY_CLOUD.Category = "\\RUBY\\Execution";
					def_DEPLOY_CLOUD.DefaultValue = "No";
					// The list is named atts_DEPLOY_WEB_TO_AZURE although the definition is
					// def_DEPLOY_CLOUD. It is used only in this block and is assigned to
					// def_DEPLOY_CLOUD below.
					List<Attribute> atts_DEPLOY_WEB_TO_AZURE = new List<Attribute>();
					// Both Export and Import are given "false" here. The two DEPLOY_* blocks and
					// DeployCloudSettingsChanged after it add the same pair.
					def_DEPLOY_CLOUD.AddFlag("Export", "false");
					def_DEPLOY_CLOUD.AddFlag("Import", "false");
				    def_DEPLOY_CLOUD.Resolvers.SetResolvers("RUBY", "DEPLOY_CLOUD", m_parentResolver, m_factory, false);
				    def_DEPLOY_CLOUD.Attributes = atts_DEPLOY_WEB_TO_AZURE.ToArray();
				    properties.Add(def_DEPLOY_CLOUD);
//--DeployCloudSettingsChanged------------
                    PropDefinition def_DeployCloudSettingsChanged = new PropDefinition("DeployCloudSettingsChanged", "System.Boolean");
                    def_DeployCloudSettingsChanged.DisplayName = "Deploy To Cloud Settings Changed";
                    // A Boolean with BooleanConverter and default false, carrying the same Export
                    // and Import flags as DEPLOY_CLOUD.
                    def_DeployCloudSettingsChanged.Description = "Used to specify if the deploy to cloud settings has changed and synchronization between EldeRen and the cloud is needed.";
                    def_DeployCloudSettingsChanged.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                    def_DeployCloudSettingsChanged.Category = "\\RUBY\\Execution";
                    def_DeployCloudSettingsChanged.DefaultValue = false;
                    List<Attribute> atts_DeployCloudSettingsChanged = new List<Attribute>();
                    def_DeployCloudSettingsChanged.AddFlag("Export", "false");
                    def_DeployCloudSettingsChanged.AddFlag("Import", "false");
                    def_DeployCloudSettingsChanged.Resolvers.SetResolvers("RUBY", "DeployCloudSettingsChanged", m_parentResolver, m_factory, false);
                    def_DeployCloudSettingsChanged.Attributes = atts_DeployCloudSettingsChanged.ToArray();
                    properties.Add(def_DeployCloudSettingsChanged);
//--DEPLOY_WEBROOT--------------------------
					PropDefinition def_DEPLOY_WEBROOT = new PropDefinition("DEPLOY_WEBROOT", "System.String");
					def_DEPLOY_WEBROOT.DisplayName = "Deploy Server URL";
					def_DEPLOY_WEBROOT.Description = "Deploy Server URL";
					def_DEPLOY_WEBROOT.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_DEPLOY_WEBROOT.Category = "\\RUBY\\Execution";
					List<Attribute> atts_DEPLOY_WEBROOT = new List<Attribute>();
					// OnlyDefault with the value "IfReadonly", plus Export and Import "false". No
					// DefaultValue is assigned in this block.
					def_DEPLOY_WEBROOT.AddFlag("OnlyDefault", "IfReadonly");
					def_DEPLOY_WEBROOT.AddFlag("Export", "false");
					def_DEPLOY_WEBROOT.AddFlag("Import", "false");
					def_DEPLOY_WEBROOT.Resolvers.SetResolvers("RUBY", "DEPLOY_WEBROOT", m_parentResolver, m_factory, false);
					def_DEPLOY_WEBROOT.Attributes = atts_DEPLOY_WEBROOT.ToArray();
					properties.Add(def_DEPLOY_WEBROOT);				
//--DEPLOY_CLOUD_VIRTUAL_DIRECTORY--------------------------
					PropDefinition def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY = new PropDefinition("DEPLOY_CLOUD_VIRTUAL_DIRECTORY", "System.String");
					def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY.DisplayName = "Deploy Virtual Directory";
					def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY.Description = "Deploy Virtual Directory";
					def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// Same category and Export/Import pair as DEPLOY_WEBROOT, but without an
					// OnlyDefault flag or a default value.
					def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY.Category = "\\RUBY\\Execution";
					List<Attribute> atts_DEPLOY_CLOUD_VIRTUAL_DIRECTORY = new List<Attribute>();
					def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY.AddFlag("Export", "false");
					def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY.AddFlag("Import", "false");
					def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY.Resolvers.SetResolvers("RUBY", "DEPLOY_CLOUD_VIRTUAL_DIRECTORY", m_parentResolver, m_factory, false);
					def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY.Attributes = atts_DEPLOY_CLOUD_VIRTUAL_DIRECTORY.ToArray();
					properties.Add(def_DEPLOY_CLOUD_VIRTUAL_DIRECTORY);				
//--idWebServer--------------------------
					PropDefinition def_idWebServer = new PropDefinition("idWebServer", "System.String");
					def_idWebServer.DisplayName = "Web Server";
					def_idWebServer.Description = "Web Server";
					def_idWebServer.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_idWebServer.Category = "\\RUBY\\Execution";
					List<Attribute> atts_idWebServer = new List<Attribute>();
					// StoreValueByUser and Export "false" but no Import flag, unlike the DEPLOY_*
					// blocks above it.
					def_idWebServer.AddFlag("StoreValueByUser", "");
					def_idWebServer.AddFlag("Export", "false");
					def_idWebServer.Resolvers.SetResolvers("RUBY", "idWebServer", m_parentResolver, m_factory, false);
					def_idWebServer.Attributes = atts_idWebServer.ToArray();
					properties.Add(def_idWebServer);				
//--WebRoot--------------------------
					PropDefinition def_WebRoot = new PropDefinition("WebRoot", "System.String");
					def_WebRoot.DisplayName = "Web Root";
					def_WebRoot.Description = "Web Root";
					def_WebRoot.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_WebRoot.Category = "\\RUBY\\Execution";
					// WebRoot is the one execution setting with a URL string default. Like
					// idWebServer it carries StoreValueByUser and Export "false".
					def_WebRoot.DefaultValue = "http://localhost/services/";
					List<Attribute> atts_WebRoot = new List<Attribute>();
					def_WebRoot.AddFlag("StoreValueByUser", "");
					def_WebRoot.AddFlag("Export", "false");
					def_WebRoot.Resolvers.SetResolvers("RUBY", "WebRoot", m_parentResolver, m_factory, false);
					def_WebRoot.Attributes = atts_WebRoot.ToArray();
					properties.Add(def_WebRoot);					
//--WEB_DEPLOY_DIR--------------------------
					PropDefinition def_WEB_DEPLOY_DIR = new PropDefinition("WEB_DEPLOY_DIR", "CaldaTro.Common.CustomTypes.DirectoryType, "  + "CaldaTro.Common" + ", PublicKeyToken=6f5bf81c27b6b8aa");
					// Like JAVA_EXE_PATH, the declared type is a custom type given by a
					// concatenated assembly-qualified name (DirectoryType here), and the converter
					// type name is empty.
					def_WEB_DEPLOY_DIR.DisplayName = "Site directory seen from server";
					def_WEB_DEPLOY_DIR.Description = "Site directory seen from server";
					def_WEB_DEPLOY_DIR.ConverterTypeName = "";
					def_WEB_DEPLOY_DIR.Category = "\\RUBY\\Execution";
				    List<Attribute> atts_WEB_DEPLOY_DIR = new List<Attribute>();
					// Only Export "false" is added; there is no StoreValueByUser or Import flag
					// here.
					def_WEB_DEPLOY_DIR.AddFlag("Export", "false");
					def_WEB_DEPLOY_DIR.Resolvers.SetResolvers("RUBY", "WEB_DEPLOY_DIR", m_parentResolver, m_factory, false);
					def_WEB_DEPLOY_DIR.Attributes = atts_WEB_DEPLOY_DIR.ToArray();
					properties.Add(def_WEB_DEPLOY_DIR);
//--SEARCHABLE--------------------------
				PropDefinition def_Search = new PropDefinition("SEARCHABLE", "System.String");
				// The local variable is def_Search, but the registered name is "SEARCHABLE" both
				// in the constructor and in SetResolvers. Renaming the setting means changing both
				// strings, not the variable. No DefaultValue is assigned.
				def_Search.DisplayName = "Searchable";
				def_Search.Description = "Searchable";
				def_Search.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				// \RUBY\Full text search options holds the last three settings.
				def_Search.Category = "\\RUBY\\Full text search options";
				List<Attribute> atts_Search = new List<Attribute>();
				def_Search.Resolvers.SetResolvers("RUBY", "SEARCHABLE", m_parentResolver, m_factory, false);
				def_Search.Attributes = atts_Search.ToArray();
					properties.Add(def_Search);
//--SEARCH_ENGINE--------------------------
					PropDefinition def_SearchEngine = new PropDefinition("SEARCH_ENGINE", "System.String");
					def_SearchEngine.DisplayName = "Search engine";
					def_SearchEngine.Description = "Search engine";
					def_SearchEngine.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					def_SearchEngine.Category = "\\RUBY\\Full text search options";
					// The default is the literal "SEARCH_ENGINE_LUCENE", a prefixed form like
					// NULLVALUE_AS_NULL's default rather than a plain word.
					def_SearchEngine.DefaultValue = "SEARCH_ENGINE_LUCENE";
				    List<Attribute> atts_SearchEngine = new List<Attribute>();
					def_SearchEngine.Resolvers.SetResolvers("RUBY", "SEARCH_ENGINE", m_parentResolver, m_factory, false);
					def_SearchEngine.Attributes = atts_SearchEngine.ToArray();
					properties.Add(def_SearchEngine);
//--LUCENE_INDEX_DIRECTORY--------------------------
					PropDefinition def_LUCENE_INDEX_DIRECTORY = new PropDefinition("LUCENE_INDEX_DIRECTORY", "System.String");
					def_LUCENE_INDEX_DIRECTORY.DisplayName = "Index directory";
					def_LUCENE_INDEX_DIRECTORY.Description = "Index directory";
					def_LUCENE_INDEX_DIRECTORY.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					def_LUCENE_INDEX_DIRECTORY.Category = "\\RUBY\\Full text search options";
					// Free-text directory setting with StringConverter and the default
					// "LuceneIndex", stored as written.
					def_LUCENE_INDEX_DIRECTORY.DefaultValue = "LuceneIndex";
				    List<Attribute> atts_LUCENE_INDEX_DIRECTORY = new List<Attribute>();
					def_LUCENE_INDEX_DIRECTORY.Resolvers.SetResolvers("RUBY", "LUCENE_INDEX_DIRECTORY", m_parentResolver, m_factory, false);
					def_LUCENE_INDEX_DIRECTORY.Attributes = atts_LUCENE_INDEX_DIRECTORY.ToArray();
					// Last definition appended; Accept returns after this. A new setting placed
					// after this block is appended last.
					properties.Add(def_LUCENE_INDEX_DIRECTORY);
//-------------------------
		}
		#endregion
	}
}
