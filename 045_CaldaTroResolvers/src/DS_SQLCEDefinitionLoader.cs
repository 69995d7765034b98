/*
 * Builds the property definitions for the DS_SQLCE datastore and hands them to the caller's
 * collection. Accept first installs the context resolver from the shared static factory. It then
 * repeats one recipe per property: create the definition with its name and CLR type name, set
 * labels, a converter type name, a category path and sometimes a default and flags, bind resolvers
 * keyed by "DS_SQLCE" and the property name, attach attributes, and add it. The factory and parent
 * resolver are static, so every instance and every definition uses the same two objects.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using System.Drawing.Design;
using CaldaTro.Common.Resolvers;
using System.Reflection.Emit;
using System.Drawing;
using System.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Stateless apart from its two static fields, so any number of instances produce identical
	/// definitions; Accept can be called on several collections.
	/// </summary>
	public sealed class DS_SQLCEDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Created once when the type is initialized and passed to every SetResolvers call below
		/// and to GetContextResolver, so all resolvers for these properties come from this single
		/// factory.
		/// </summary>
		static IResolverFactory m_factory = new DS_SQLCEPropertyResolverFactory();
		/// <summary>
		/// Stays null here and is passed as the parent argument to every SetResolvers call in
		/// Accept.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Appends the DS_SQLCE properties to the given collection in a fixed order: HelpKeyword
		/// through COMMENT_ON, nineteen definitions in all. Calling it twice on the same collection
		/// adds the same names twice, so it expects a collection that does not already hold them.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
		    // Sets the collection-level resolver from the same factory before any definition is
		    // added, so the collection and its properties share one resolver source.
		    properties.ContextResolver = m_factory.GetContextResolver();
		 					// The first argument is the property name used as the lookup key in
		 					// SetResolvers; the second is a type name string that every
		 					// DefaultValue and converter below must agree with.
		 					PropDefinition HelpKeyword = new PropDefinition("HelpKeyword","System.Int32");
					HelpKeyword.DisplayName = "HelpKeyword";
					HelpKeyword.Description = "HelpKeyword";
					// Converters are named by assembly-qualified type name rather than by Type
					// objects, so the string must match a loadable type exactly; a typo fails only
					// when the name is resolved, not at compile time.
					HelpKeyword.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// Categories are backslash-separated paths; properties that share a path
					// string fall into the same group, so a changed spelling splits the group.
					HelpKeyword.Category = @"\Datastores";
					// Each property gets its own attribute list, even when it stays empty, so that
					// Attributes is set to an empty array rather than left unset.
					List<Attribute> HelpKeywordAttributes = new List<Attribute>();
					// The false argument is identical for every property in this method; the
					// "DS_SQLCE" prefix and the property name together select which resolvers the
					// factory supplies.
					HelpKeyword.Resolvers.SetResolvers("DS_SQLCE","HelpKeyword", m_parentResolver,m_factory, false);
					// Copied to an array only after every attribute has been added to the list,
					// which is why the list is filled before this line in each block.
					HelpKeyword.Attributes = HelpKeywordAttributes.ToArray();
					// Adding last means the definition is fully configured before the collection
					// can see it.
					properties.Add(HelpKeyword);
 					// Declared System.Int32, so its default is the int literal 8, not a string.
 					PropDefinition REORG_GEN = new PropDefinition("REORG_GEN","System.Int32");
					REORG_GEN.DisplayName = "Reorganization generator";
					REORG_GEN.Description = "Reorganization generator";
					REORG_GEN.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					REORG_GEN.Category = @"\Datastores";
					// The default type must match the declared type: an int here, a bool for the
					// Boolean properties, and a string for the String ones.
					REORG_GEN.DefaultValue = 8;
					List<Attribute> REORG_GENAttributes = new List<Attribute>();
					REORG_GEN.Resolvers.SetResolvers("DS_SQLCE","REORG_GEN", m_parentResolver,m_factory, false);
					REORG_GEN.Attributes = REORG_GENAttributes.ToArray();
					properties.Add(REORG_GEN);
 					// A Boolean property that uses BooleanConverter; its default true is a bool
 					// literal.
 					PropDefinition MAIN_DS = new PropDefinition("MAIN_DS","System.Boolean");
					MAIN_DS.DisplayName = "Main datastore";
					MAIN_DS.Description = "Main datastore";
					MAIN_DS.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					MAIN_DS.Category = @"\Datastores";
					MAIN_DS.DefaultValue = true;
					List<Attribute> MAIN_DSAttributes = new List<Attribute>();
					MAIN_DS.Resolvers.SetResolvers("DS_SQLCE","MAIN_DS", m_parentResolver,m_factory, false);
					MAIN_DS.Attributes = MAIN_DSAttributes.ToArray();
					properties.Add(MAIN_DS);
 					// Has no DefaultValue, unlike most properties here, so it starts without a
 					// value unless its resolvers supply one.
 					PropDefinition DS_LAST_CHANGE = new PropDefinition("DS_LAST_CHANGE","System.String");
					DS_LAST_CHANGE.DisplayName = "Timestamp last change";
					DS_LAST_CHANGE.Description = "Timestamp last change";
					DS_LAST_CHANGE.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					DS_LAST_CHANGE.Category = @"\Datastores";
					List<Attribute> DS_LAST_CHANGEAttributes = new List<Attribute>();
					DS_LAST_CHANGE.Resolvers.SetResolvers("DS_SQLCE","DS_LAST_CHANGE", m_parentResolver,m_factory, false);
					DS_LAST_CHANGE.Attributes = DS_LAST_CHANGEAttributes.ToArray();
					properties.Add(DS_LAST_CHANGE);
 					// The first property in the "Connection information" subcategory; the next
 					// three share that path.
 					PropDefinition CONNECT_METHOD = new PropDefinition("CONNECT_METHOD","System.String");
					CONNECT_METHOD.DisplayName = "Connection method";
					CONNECT_METHOD.Description = "Connection method";
					// Uses the library's StandardValuesConverter instead of StringConverter; the
					// same converter is used on every other string property below whose default is
					// a code such as "OPSYS", "No", "1", "PK" or "Yes".
					CONNECT_METHOD.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					CONNECT_METHOD.Category = @"\Datastores\Access technology settings\Connection information";
					// "OPSYS" is stored as a string code, matching the System.String type declared
					// for this property.
					CONNECT_METHOD.DefaultValue = @"OPSYS";
					List<Attribute> CONNECT_METHODAttributes = new List<Attribute>();
					CONNECT_METHOD.Resolvers.SetResolvers("DS_SQLCE","CONNECT_METHOD", m_parentResolver,m_factory, false);
					CONNECT_METHOD.Attributes = CONNECT_METHODAttributes.ToArray();
					properties.Add(CONNECT_METHOD);
 					// Has no default and carries the Export flag set to "false", the same flag
 					// USER_PASSWORD gets.
 					PropDefinition CS_DBNAME = new PropDefinition("CS_DBNAME","System.String");
					CS_DBNAME.DisplayName = "Database name";
					CS_DBNAME.Description = "Database name";
					CS_DBNAME.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					CS_DBNAME.Category = @"\Datastores\Access technology settings\Connection information";
					List<Attribute> CS_DBNAMEAttributes = new List<Attribute>();
						// Flags are name/value string pairs added before SetResolvers; only this
						// property and USER_PASSWORD receive flags in this method.
						CS_DBNAME.AddFlag("Export", "false");
CS_DBNAME.Resolvers.SetResolvers("DS_SQLCE","CS_DBNAME", m_parentResolver,m_factory, false);
					CS_DBNAME.Attributes = CS_DBNAMEAttributes.ToArray();
					properties.Add(CS_DBNAME);
 					// The only definition in this method that gets a non-empty attribute list.
 					PropDefinition USER_PASSWORD = new PropDefinition("USER_PASSWORD","System.String");
					USER_PASSWORD.DisplayName = "User password";
					USER_PASSWORD.Description = "User password";
					USER_PASSWORD.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					USER_PASSWORD.Category = @"\Datastores\Access technology settings\Connection information";
					List<Attribute> USER_PASSWORDAttributes = new List<Attribute>();
					// IsPasswordAttribute is the single attribute added anywhere in Accept, so
					// USER_PASSWORD is the only property whose Attributes array is not empty.
					USER_PASSWORDAttributes.Add(new IsPasswordAttribute());
						// This flag is set with an empty string as its value, so only its presence
						// is recorded.
						USER_PASSWORD.AddFlag("ShowInRequiredWizard", "");
						// Shares the Export "false" flag with CS_DBNAME; both are the connection
						// fields with no default.
						USER_PASSWORD.AddFlag("Export", "false");
USER_PASSWORD.Resolvers.SetResolvers("DS_SQLCE","USER_PASSWORD", m_parentResolver,m_factory, false);
					USER_PASSWORD.Attributes = USER_PASSWORDAttributes.ToArray();
					properties.Add(USER_PASSWORD);
 					// A plain string with no default and no flags, grouped with the other
 					// connection fields.
 					PropDefinition DS_DBMS_ADDINFO = new PropDefinition("DS_DBMS_ADDINFO","System.String");
					DS_DBMS_ADDINFO.DisplayName = "Additional connection string attributes";
					DS_DBMS_ADDINFO.Description = "Additional connection string attributes";
					DS_DBMS_ADDINFO.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					DS_DBMS_ADDINFO.Category = @"\Datastores\Access technology settings\Connection information";
					List<Attribute> DS_DBMS_ADDINFOAttributes = new List<Attribute>();
					DS_DBMS_ADDINFO.Resolvers.SetResolvers("DS_SQLCE","DS_DBMS_ADDINFO", m_parentResolver,m_factory, false);
					DS_DBMS_ADDINFO.Attributes = DS_DBMS_ADDINFOAttributes.ToArray();
					properties.Add(DS_DBMS_ADDINFO);
 					// The first of the six properties under "Server connection pooling";
 					// PoolRWEnabled, UnlimitedRWPool and RecycleRW all default to true.
 					PropDefinition PoolRWEnabled = new PropDefinition("PoolRWEnabled","System.Boolean");
					PoolRWEnabled.DisplayName = "Enable connection pooling";
					PoolRWEnabled.Description = "Enable connection pooling";
					PoolRWEnabled.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					PoolRWEnabled.Category = @"\Datastores\Access technology settings\Server connection pooling";
					PoolRWEnabled.DefaultValue = true;
					List<Attribute> PoolRWEnabledAttributes = new List<Attribute>();
					PoolRWEnabled.Resolvers.SetResolvers("DS_SQLCE","PoolRWEnabled", m_parentResolver,m_factory, false);
					PoolRWEnabled.Attributes = PoolRWEnabledAttributes.ToArray();
					properties.Add(PoolRWEnabled);
 					// Defaults to true alongside POOLSIZE_RW defaulting to 10; both defaults are
 					// set independently and nothing in this method relates them.
 					PropDefinition UnlimitedRWPool = new PropDefinition("UnlimitedRWPool","System.Boolean");
					UnlimitedRWPool.DisplayName = "Unlimited size";
					UnlimitedRWPool.Description = "Unlimited size";
					UnlimitedRWPool.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					UnlimitedRWPool.Category = @"\Datastores\Access technology settings\Server connection pooling";
					UnlimitedRWPool.DefaultValue = true;
					List<Attribute> UnlimitedRWPoolAttributes = new List<Attribute>();
					UnlimitedRWPool.Resolvers.SetResolvers("DS_SQLCE","UnlimitedRWPool", m_parentResolver,m_factory, false);
					UnlimitedRWPool.Attributes = UnlimitedRWPoolAttributes.ToArray();
					properties.Add(UnlimitedRWPool);
 					// An Int32 property whose default of 10 is an int literal.
 					PropDefinition POOLSIZE_RW = new PropDefinition("POOLSIZE_RW","System.Int32");
					POOLSIZE_RW.DisplayName = "Size";
					POOLSIZE_RW.Description = "Size";
					POOLSIZE_RW.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					POOLSIZE_RW.Category = @"\Datastores\Access technology settings\Server connection pooling";
					POOLSIZE_RW.DefaultValue = 10;
					List<Attribute> POOLSIZE_RWAttributes = new List<Attribute>();
					POOLSIZE_RW.Resolvers.SetResolvers("DS_SQLCE","POOLSIZE_RW", m_parentResolver,m_factory, false);
					POOLSIZE_RW.Attributes = POOLSIZE_RWAttributes.ToArray();
					properties.Add(POOLSIZE_RW);
 					// Although the label reads like a yes/no choice, this is declared
 					// System.String with StandardValuesConverter, so its default is the string
 					// "No", not a bool.
 					PropDefinition POOL_STARTUP = new PropDefinition("POOL_STARTUP","System.String");
					POOL_STARTUP.DisplayName = "Create all pool connections at startup";
					POOL_STARTUP.Description = "Create all pool connections at startup";
					POOL_STARTUP.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					POOL_STARTUP.Category = @"\Datastores\Access technology settings\Server connection pooling";
					// A string "No", which is consistent with the declared System.String type; a
					// bool false here would not match.
					POOL_STARTUP.DefaultValue = @"No";
					List<Attribute> POOL_STARTUPAttributes = new List<Attribute>();
					POOL_STARTUP.Resolvers.SetResolvers("DS_SQLCE","POOL_STARTUP", m_parentResolver,m_factory, false);
					POOL_STARTUP.Attributes = POOL_STARTUPAttributes.ToArray();
					properties.Add(POOL_STARTUP);
 					// A Boolean toggle whose two companions, RecycleRWType and RecycleRWMin,
 					// follow it.
 					PropDefinition RecycleRW = new PropDefinition("RecycleRW","System.Boolean");
					RecycleRW.DisplayName = "Recycle pool connections";
					RecycleRW.Description = "Recycle pool connections";
					RecycleRW.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					RecycleRW.Category = @"\Datastores\Access technology settings\Server connection pooling";
					RecycleRW.DefaultValue = true;
					List<Attribute> RecycleRWAttributes = new List<Attribute>();
					RecycleRW.Resolvers.SetResolvers("DS_SQLCE","RecycleRW", m_parentResolver,m_factory, false);
					RecycleRW.Attributes = RecycleRWAttributes.ToArray();
					properties.Add(RecycleRW);
 					// Declared System.String, so the code "1" is stored as text rather than as the
 					// integer 1.
 					PropDefinition RecycleRWType = new PropDefinition("RecycleRWType","System.String");
					RecycleRWType.DisplayName = "Recycle type";
					RecycleRWType.Description = "Recycle type";
					RecycleRWType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					RecycleRWType.Category = @"\Datastores\Access technology settings\Server connection pooling";
					// Quoted deliberately: the property type is String, so "1" must be a string
					// value.
					RecycleRWType.DefaultValue = @"1";
					List<Attribute> RecycleRWTypeAttributes = new List<Attribute>();
					RecycleRWType.Resolvers.SetResolvers("DS_SQLCE","RecycleRWType", m_parentResolver,m_factory, false);
					RecycleRWType.Attributes = RecycleRWTypeAttributes.ToArray();
					properties.Add(RecycleRWType);
 					// The display name states the unit is minutes, so the default of 30 means
 					// thirty minutes.
 					PropDefinition RecycleRWMin = new PropDefinition("RecycleRWMin","System.Int32");
					RecycleRWMin.DisplayName = "Recycle time (minutes)";
					RecycleRWMin.Description = "Recycle time (minutes)";
					RecycleRWMin.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					RecycleRWMin.Category = @"\Datastores\Access technology settings\Server connection pooling";
					RecycleRWMin.DefaultValue = 30;
					List<Attribute> RecycleRWMinAttributes = new List<Attribute>();
					RecycleRWMin.Resolvers.SetResolvers("DS_SQLCE","RecycleRWMin", m_parentResolver,m_factory, false);
					RecycleRWMin.Attributes = RecycleRWMinAttributes.ToArray();
					properties.Add(RecycleRWMin);
 					// Starts the "Creation/Reorganization information" category; the three
 					// properties there all use StandardValuesConverter with string codes as
 					// defaults.
 					PropDefinition PRIMARY_KEY_TYPE = new PropDefinition("PRIMARY_KEY_TYPE","System.String");
					PRIMARY_KEY_TYPE.DisplayName = "Primary key definition";
					PRIMARY_KEY_TYPE.Description = "Primary key definition";
					PRIMARY_KEY_TYPE.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					PRIMARY_KEY_TYPE.Category = @"\Datastores\Creation/Reorganization information";
					PRIMARY_KEY_TYPE.DefaultValue = @"PK";
					List<Attribute> PRIMARY_KEY_TYPEAttributes = new List<Attribute>();
					PRIMARY_KEY_TYPE.Resolvers.SetResolvers("DS_SQLCE","PRIMARY_KEY_TYPE", m_parentResolver,m_factory, false);
					PRIMARY_KEY_TYPE.Attributes = PRIMARY_KEY_TYPEAttributes.ToArray();
					properties.Add(PRIMARY_KEY_TYPE);
 					// Defaults to the string "Yes", not a bool, since it is declared
 					// System.String.
 					PropDefinition DCL_REF_INT_DB = new PropDefinition("DCL_REF_INT_DB","System.String");
					DCL_REF_INT_DB.DisplayName = "Declare referential integrity";
					DCL_REF_INT_DB.Description = "Declare referential integrity";
					DCL_REF_INT_DB.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					DCL_REF_INT_DB.Category = @"\Datastores\Creation/Reorganization information";
					DCL_REF_INT_DB.DefaultValue = @"Yes";
					List<Attribute> DCL_REF_INT_DBAttributes = new List<Attribute>();
					DCL_REF_INT_DB.Resolvers.SetResolvers("DS_SQLCE","DCL_REF_INT_DB", m_parentResolver,m_factory, false);
					DCL_REF_INT_DB.Attributes = DCL_REF_INT_DBAttributes.ToArray();
					properties.Add(DCL_REF_INT_DB);
 					// The last definition added; its default "No" is again a string code.
 					PropDefinition COMMENT_ON = new PropDefinition("COMMENT_ON","System.String");
					COMMENT_ON.DisplayName = "Generate COMMENT ON statements";
					COMMENT_ON.Description = "Generate COMMENT ON statements";
					COMMENT_ON.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					COMMENT_ON.Category = @"\Datastores\Creation/Reorganization information";
					COMMENT_ON.DefaultValue = @"No";
					List<Attribute> COMMENT_ONAttributes = new List<Attribute>();
					COMMENT_ON.Resolvers.SetResolvers("DS_SQLCE","COMMENT_ON", m_parentResolver,m_factory, false);
					COMMENT_ON.Attributes = COMMENT_ONAttributes.ToArray();
					// After this line the collection holds the nineteen definitions in the order
					// they were built.
					properties.Add(COMMENT_ON);
		}
	}
}
