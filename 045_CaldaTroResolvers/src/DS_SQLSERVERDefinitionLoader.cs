/*
 * Fills a PropDefinitionCollection with the editable settings of a DS_SQLSERVER datastore. Each
 * setting becomes a PropDefinition with a key, a CLR type name, display and description texts, a
 * type converter name and a backslash-separated category path, and sometimes a default value,
 * flags and attributes. Accept is the only entry point: it first gives the collection a context
 * resolver from the shared factory, then builds and adds the definitions one block at a time in a
 * fixed order. Two static fields are shared by every instance and every call: a resolver factory
 * created once at type initialization, and a parent resolver that stays null. No other state
 * exists, so each call builds brand-new definition objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implements IDefinitionLoader. It is sealed and has no instance fields, so every instance
	/// produces the same definitions from the same two static fields.
	/// </summary>
	public sealed class DS_SQLSERVERDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the type is initialized and shared by all instances. It supplies the
		/// collection-level context resolver in Accept and is also handed to every per-property
		/// SetResolvers call, so both levels draw on the same factory object.
		/// </summary>
		private static IResolverFactory m_factory
			= new DS_SQLSERVERPropertyResolverFactory();

		/// <summary>
		/// Initialized to null and only read in this class. Every SetResolvers call below therefore
		/// passes null as the parent resolver; what that null means is decided inside the resolvers
		/// API, not here.
		/// </summary>
		private static IParentResolver m_parentResolver
			= null;

		/// <summary>
		/// Adds the whole DS_SQLSERVER definition set to properties. A null argument throws
		/// NullReferenceException on the first statement, before anything is added. Each call
		/// allocates new PropDefinition objects, so calling it twice on one collection repeats
		/// every Add with the same keys; whether that replaces, duplicates or fails is up to
		/// PropDefinitionCollection.Add. If a later block throws, the blocks before it have already
		/// been added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added, so the collection already holds its context
			// resolver when Add receives the first definition. The resolver comes from the same
			// shared factory that the per-property resolvers use.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Every block in this method follows the same recipe: construct with a key and a CLR
			// type name, set texts, converter and category, optionally set a default and flags,
			// build an attribute list, wire resolvers, copy the attributes into an array, and add.
			// HelpKeyword is an Int32 setting with no default value, placed directly under the
			// top-level Datastores category.
			PropDefinition propHelpKeyword = new PropDefinition("HelpKeyword", "System.Int32");
			propHelpKeyword.DisplayName = "HelpKeyword";
			propHelpKeyword.Description = "HelpKeyword";
			// The converter is given as an assembly-qualified type name string, not a Type object.
			// Keep it paired with the declared type: in this method System.Int32 goes with
			// Int32Converter, System.Boolean with BooleanConverter, and System.String with either
			// StringConverter or the library's StandardValuesConverter.
			propHelpKeyword.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Each doubled backslash in the C# literal is one character, so the stored path is
			// \Datastores. Deeper categories below extend this path one segment at a time, for
			// example \Datastores\Access technology settings\Connection information.
			propHelpKeyword.Category = "\\Datastores";
			// Starts empty. In this method only the two password entries put anything into such a
			// list before it becomes an array.
			List<Attribute> attrsHelpKeyword = new List<Attribute>();
			// Arguments are the datastore kind DS_SQLSERVER, a key equal to the definition's own
			// name, the shared null parent resolver, the shared factory and false. Every block
			// repeats this call with only the key changed, so a new setting must pass its own name
			// here as well.
			propHelpKeyword.Resolvers.SetResolvers("DS_SQLSERVER", "HelpKeyword", m_parentResolver, m_factory, false);
			// List.ToArray returns a new array, so an empty list gives the definition a
			// zero-length array rather than null.
			propHelpKeyword.Attributes = attrsHelpKeyword.ToArray();
			// Add is always the final step of a block, so the collection only receives a
			// definition after its texts, converter, category, default, flags, resolvers and
			// attributes are all set.
			properties.Add(propHelpKeyword);




			// Int32 setting with default 8. The default is an int literal, so the boxed value's
			// runtime type matches the declared System.Int32 and its Int32Converter.
			PropDefinition propREORG_GEN = new PropDefinition("REORG_GEN", "System.Int32");
			propREORG_GEN.DisplayName = "Reorganization generator";
			propREORG_GEN.Description = "Reorganization generator";
			propREORG_GEN.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propREORG_GEN.Category = "\\Datastores";
			propREORG_GEN.DefaultValue = 8;
			List<Attribute> attrsREORG_GEN = new List<Attribute>();
			propREORG_GEN.Resolvers.SetResolvers("DS_SQLSERVER", "REORG_GEN", m_parentResolver, m_factory, false);
			propREORG_GEN.Attributes = attrsREORG_GEN.ToArray();
			properties.Add(propREORG_GEN);




			// Boolean setting defaulting to true. The bool literal keeps DefaultValue consistent
			// with System.Boolean and BooleanConverter.
			PropDefinition propMAIN_DS = new PropDefinition("MAIN_DS", "System.Boolean");
			propMAIN_DS.DisplayName = "Main datastore";
			propMAIN_DS.Description = "Main datastore";
			propMAIN_DS.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propMAIN_DS.Category = "\\Datastores";
			propMAIN_DS.DefaultValue = true;
			List<Attribute> attrsMAIN_DS = new List<Attribute>();
			propMAIN_DS.Resolvers.SetResolvers("DS_SQLSERVER", "MAIN_DS", m_parentResolver, m_factory, false);
			propMAIN_DS.Attributes = attrsMAIN_DS.ToArray();
			properties.Add(propMAIN_DS);




			// Declared as System.String with StringConverter and no default, so its value is held
			// as text, not as a date or time type.
			PropDefinition propDS_LAST_CHANGE = new PropDefinition("DS_LAST_CHANGE", "System.String");
			propDS_LAST_CHANGE.DisplayName = "Timestamp last change";
			propDS_LAST_CHANGE.Description = "Timestamp last change";
			propDS_LAST_CHANGE.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDS_LAST_CHANGE.Category = "\\Datastores";
			List<Attribute> attrsDS_LAST_CHANGE = new List<Attribute>();
			propDS_LAST_CHANGE.Resolvers.SetResolvers("DS_SQLSERVER", "DS_LAST_CHANGE", m_parentResolver, m_factory, false);
			propDS_LAST_CHANGE.Attributes = attrsDS_LAST_CHANGE.ToArray();
			properties.Add(propDS_LAST_CHANGE);




			// First entry of the \Datastores\Access technology settings group. It uses the
			// library's StandardValuesConverter and has the text default ADONET.
			PropDefinition propACCESS_TECHNO = new PropDefinition("ACCESS_TECHNO", "System.String");
			propACCESS_TECHNO.DisplayName = "Access technology to set";
			propACCESS_TECHNO.Description = "Access technology to set";
			propACCESS_TECHNO.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propACCESS_TECHNO.Category = "\\Datastores\\Access technology settings";
			propACCESS_TECHNO.DefaultValue = "ADONET";
			List<Attribute> attrsACCESS_TECHNO = new List<Attribute>();
			// Adds the flag key OnlyDefault with the value IfReadonly. DBMS_PORT further down gets
			// the same pair; how the flag is acted on is decided by the code that reads the flags.
			propACCESS_TECHNO.AddFlag("OnlyDefault", "IfReadonly");
			propACCESS_TECHNO.Resolvers.SetResolvers("DS_SQLSERVER", "ACCESS_TECHNO", m_parentResolver, m_factory, false);
			propACCESS_TECHNO.Attributes = attrsACCESS_TECHNO.ToArray();
			properties.Add(propACCESS_TECHNO);




			// Plain text setting with no default, no flags and no attributes; the block is the
			// bare recipe.
			PropDefinition propCS_RPCPGML = new PropDefinition("CS_RPCPGML", "System.String");
			propCS_RPCPGML.DisplayName = "List of external stored procedures";
			propCS_RPCPGML.Description = "List of external stored procedures";
			propCS_RPCPGML.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCS_RPCPGML.Category = "\\Datastores\\Access technology settings";
			List<Attribute> attrsCS_RPCPGML = new List<Attribute>();
			propCS_RPCPGML.Resolvers.SetResolvers("DS_SQLSERVER", "CS_RPCPGML", m_parentResolver, m_factory, false);
			propCS_RPCPGML.Attributes = attrsCS_RPCPGML.ToArray();
			properties.Add(propCS_RPCPGML);




			PropDefinition propDTALIB = new PropDefinition("DTALIB", "System.String");
			propDTALIB.DisplayName = "Data library name";
			propDTALIB.Description = "Data library name";
			propDTALIB.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDTALIB.Category = "\\Datastores\\Access technology settings";
			List<Attribute> attrsDTALIB = new List<Attribute>();
			// DTALIB and PGMLIB carry the same two flags. Export is given the text false, not a
			// Boolean. ExcludeInRequiredWizardIfInvisible is given string.Empty as its value, so
			// the key is the only data supplied for that flag.
			propDTALIB.AddFlag("Export", "false");
			propDTALIB.AddFlag("ExcludeInRequiredWizardIfInvisible", string.Empty);
			propDTALIB.Resolvers.SetResolvers("DS_SQLSERVER", "DTALIB", m_parentResolver, m_factory, false);
			propDTALIB.Attributes = attrsDTALIB.ToArray();
			properties.Add(propDTALIB);




			// Set up exactly like DTALIB above, with the same two flags and no default.
			PropDefinition propPGMLIB = new PropDefinition("PGMLIB", "System.String");
			propPGMLIB.DisplayName = "Programs library name";
			propPGMLIB.Description = "Programs library name";
			propPGMLIB.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propPGMLIB.Category = "\\Datastores\\Access technology settings";
			List<Attribute> attrsPGMLIB = new List<Attribute>();
			propPGMLIB.AddFlag("Export", "false");
			propPGMLIB.AddFlag("ExcludeInRequiredWizardIfInvisible", string.Empty);
			propPGMLIB.Resolvers.SetResolvers("DS_SQLSERVER", "PGMLIB", m_parentResolver, m_factory, false);
			propPGMLIB.Attributes = attrsPGMLIB.ToArray();
			properties.Add(propPGMLIB);




			// Choice-style settings in this method, such as this one, are declared as strings with
			// a StandardValuesConverter rather than as Booleans. Its default is the text Yes, so
			// code reading the value gets a string, not a bool.
			PropDefinition propCREATE_SAVF = new PropDefinition("CREATE_SAVF", "System.String");
			propCREATE_SAVF.DisplayName = "Create save file";
			propCREATE_SAVF.Description = "Create save file";
			propCREATE_SAVF.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propCREATE_SAVF.Category = "\\Datastores\\Access technology settings";
			propCREATE_SAVF.DefaultValue = "Yes";
			List<Attribute> attrsCREATE_SAVF = new List<Attribute>();
			propCREATE_SAVF.Resolvers.SetResolvers("DS_SQLSERVER", "CREATE_SAVF", m_parentResolver, m_factory, false);
			propCREATE_SAVF.Attributes = attrsCREATE_SAVF.ToArray();
			properties.Add(propCREATE_SAVF);




			// Free-text setting that still has a default, QSQJRN. Most StringConverter entries in
			// this method have none.
			PropDefinition propJRN400 = new PropDefinition("JRN400", "System.String");
			propJRN400.DisplayName = "Name of journal";
			propJRN400.Description = "Name of journal";
			propJRN400.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propJRN400.Category = "\\Datastores\\Access technology settings";
			propJRN400.DefaultValue = "QSQJRN";
			List<Attribute> attrsJRN400 = new List<Attribute>();
			propJRN400.Resolvers.SetResolvers("DS_SQLSERVER", "JRN400", m_parentResolver, m_factory, false);
			propJRN400.Attributes = attrsJRN400.ToArray();
			properties.Add(propJRN400);




			// Another string choice with the text default Yes under the access technology group.
			PropDefinition propSORT_ATTRIBUTES = new PropDefinition("SORT_ATTRIBUTES", "System.String");
			propSORT_ATTRIBUTES.DisplayName = "Order attributes in file";
			propSORT_ATTRIBUTES.Description = "Order attributes in file";
			propSORT_ATTRIBUTES.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propSORT_ATTRIBUTES.Category = "\\Datastores\\Access technology settings";
			propSORT_ATTRIBUTES.DefaultValue = "Yes";
			List<Attribute> attrsSORT_ATTRIBUTES = new List<Attribute>();
			propSORT_ATTRIBUTES.Resolvers.SetResolvers("DS_SQLSERVER", "SORT_ATTRIBUTES", m_parentResolver, m_factory, false);
			propSORT_ATTRIBUTES.Attributes = attrsSORT_ATTRIBUTES.ToArray();
			properties.Add(propSORT_ATTRIBUTES);






			// Starts the \Datastores\Access technology settings\Connection information group. With
			// twenty entries it is the largest group in this method. CONNECT_METHOD defaults to
			// the text OPSYS.
			PropDefinition propCONNECT_METHOD = new PropDefinition("CONNECT_METHOD", "System.String");
			propCONNECT_METHOD.DisplayName = "Connection method";
			propCONNECT_METHOD.Description = "Connection method";
			propCONNECT_METHOD.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propCONNECT_METHOD.Category = "\\Datastores\\Access technology settings\\Connection information";
			propCONNECT_METHOD.DefaultValue = "OPSYS";
			List<Attribute> attrsCONNECT_METHOD = new List<Attribute>();
			propCONNECT_METHOD.Resolvers.SetResolvers("DS_SQLSERVER", "CONNECT_METHOD", m_parentResolver, m_factory, false);
			propCONNECT_METHOD.Attributes = attrsCONNECT_METHOD.ToArray();
			properties.Add(propCONNECT_METHOD);




			// Uses StandardValuesConverter but sets no DefaultValue. In this method only this
			// entry, CS_CNTDLG and CLUSTERED_PRIMARY_KEY combine that converter with no default.
			PropDefinition propJDBC_DRIVER = new PropDefinition("JDBC_DRIVER", "System.String");
			propJDBC_DRIVER.DisplayName = "JDBC driver";
			propJDBC_DRIVER.Description = "JDBC driver";
			propJDBC_DRIVER.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propJDBC_DRIVER.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsJDBC_DRIVER = new List<Attribute>();
			propJDBC_DRIVER.Resolvers.SetResolvers("DS_SQLSERVER", "JDBC_DRIVER", m_parentResolver, m_factory, false);
			propJDBC_DRIVER.Attributes = attrsJDBC_DRIVER.ToArray();
			properties.Add(propJDBC_DRIVER);




			// Plain text setting next to JDBC_DRIVER. The two are separate definitions, and
			// nothing here links their values.
			PropDefinition propJDBC_CUSTOM_DRIVER = new PropDefinition("JDBC_CUSTOM_DRIVER", "System.String");
			propJDBC_CUSTOM_DRIVER.DisplayName = "Custom JDBC driver";
			propJDBC_CUSTOM_DRIVER.Description = "Custom JDBC driver";
			propJDBC_CUSTOM_DRIVER.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propJDBC_CUSTOM_DRIVER.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsJDBC_CUSTOM_DRIVER = new List<Attribute>();
			propJDBC_CUSTOM_DRIVER.Resolvers.SetResolvers("DS_SQLSERVER", "JDBC_CUSTOM_DRIVER", m_parentResolver, m_factory, false);
			propJDBC_CUSTOM_DRIVER.Attributes = attrsJDBC_CUSTOM_DRIVER.ToArray();
			properties.Add(propJDBC_CUSTOM_DRIVER);




			// Boolean with no DefaultValue. The other Boolean entries in this method each set one
			// (true or false).
			PropDefinition propJDBC_CUSTOM_URL = new PropDefinition("JDBC_CUSTOM_URL", "System.Boolean");
			propJDBC_CUSTOM_URL.DisplayName = "Use custom JDBC URL";
			propJDBC_CUSTOM_URL.Description = "Use custom JDBC URL";
			propJDBC_CUSTOM_URL.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propJDBC_CUSTOM_URL.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsJDBC_CUSTOM_URL = new List<Attribute>();
			propJDBC_CUSTOM_URL.Resolvers.SetResolvers("DS_SQLSERVER", "JDBC_CUSTOM_URL", m_parentResolver, m_factory, false);
			propJDBC_CUSTOM_URL.Attributes = attrsJDBC_CUSTOM_URL.ToArray();
			properties.Add(propJDBC_CUSTOM_URL);




			// Separate definition from the Boolean JDBC_CUSTOM_URL above, and nothing in this
			// method ties the two together. This one carries the Export flag with the text false.
			PropDefinition propDB_URL = new PropDefinition("DB_URL", "System.String");
			propDB_URL.DisplayName = "Custom JDBC URL";
			propDB_URL.Description = "Custom JDBC URL";
			propDB_URL.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDB_URL.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsDB_URL = new List<Attribute>();
			propDB_URL.AddFlag("Export", "false");
			propDB_URL.Resolvers.SetResolvers("DS_SQLSERVER", "DB_URL", m_parentResolver, m_factory, false);
			propDB_URL.Attributes = attrsDB_URL.ToArray();
			properties.Add(propDB_URL);




			// String choice with the text default Driver.
			PropDefinition propCS_USETOCONNECT = new PropDefinition("CS_USETOCONNECT", "System.String");
			propCS_USETOCONNECT.DisplayName = "Connect using";
			propCS_USETOCONNECT.Description = "Connect using";
			propCS_USETOCONNECT.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propCS_USETOCONNECT.Category = "\\Datastores\\Access technology settings\\Connection information";
			propCS_USETOCONNECT.DefaultValue = "Driver";
			List<Attribute> attrsCS_USETOCONNECT = new List<Attribute>();
			propCS_USETOCONNECT.Resolvers.SetResolvers("DS_SQLSERVER", "CS_USETOCONNECT", m_parentResolver, m_factory, false);
			propCS_USETOCONNECT.Attributes = attrsCS_USETOCONNECT.ToArray();
			properties.Add(propCS_USETOCONNECT);




			// Free-text setting with no default or flags.
			PropDefinition propCS_DSNAME = new PropDefinition("CS_DSNAME", "System.String");
			propCS_DSNAME.DisplayName = "Data source name";
			propCS_DSNAME.Description = "Data source name";
			propCS_DSNAME.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCS_DSNAME.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsCS_DSNAME = new List<Attribute>();
			propCS_DSNAME.Resolvers.SetResolvers("DS_SQLSERVER", "CS_DSNAME", m_parentResolver, m_factory, false);
			propCS_DSNAME.Attributes = attrsCS_DSNAME.ToArray();
			properties.Add(propCS_DSNAME);




			// Free-text setting with no default or flags.
			PropDefinition propCS_DRVNAME = new PropDefinition("CS_DRVNAME", "System.String");
			propCS_DRVNAME.DisplayName = "Driver name";
			propCS_DRVNAME.Description = "Driver name";
			propCS_DRVNAME.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCS_DRVNAME.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsCS_DRVNAME = new List<Attribute>();
			propCS_DRVNAME.Resolvers.SetResolvers("DS_SQLSERVER", "CS_DRVNAME", m_parentResolver, m_factory, false);
			propCS_DRVNAME.Attributes = attrsCS_DRVNAME.ToArray();
			properties.Add(propCS_DRVNAME);




			// Free-text setting with no default or flags.
			PropDefinition propCS_FLEDSNAME = new PropDefinition("CS_FLEDSNAME", "System.String");
			propCS_FLEDSNAME.DisplayName = "File data source name";
			propCS_FLEDSNAME.Description = "File data source name";
			propCS_FLEDSNAME.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCS_FLEDSNAME.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsCS_FLEDSNAME = new List<Attribute>();
			propCS_FLEDSNAME.Resolvers.SetResolvers("DS_SQLSERVER", "CS_FLEDSNAME", m_parentResolver, m_factory, false);
			propCS_FLEDSNAME.Attributes = attrsCS_FLEDSNAME.ToArray();
			properties.Add(propCS_FLEDSNAME);




			// Text setting with the Export flag set to false and no default.
			PropDefinition propCS_DBNAME = new PropDefinition("CS_DBNAME", "System.String");
			propCS_DBNAME.DisplayName = "Database name";
			propCS_DBNAME.Description = "Database name";
			propCS_DBNAME.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCS_DBNAME.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsCS_DBNAME = new List<Attribute>();
			propCS_DBNAME.AddFlag("Export", "false");
			propCS_DBNAME.Resolvers.SetResolvers("DS_SQLSERVER", "CS_DBNAME", m_parentResolver, m_factory, false);
			propCS_DBNAME.Attributes = attrsCS_DBNAME.ToArray();
			properties.Add(propCS_DBNAME);




			// Text setting with the Export flag set to false and no default.
			PropDefinition propCS_SERVER = new PropDefinition("CS_SERVER", "System.String");
			propCS_SERVER.DisplayName = "Server name";
			propCS_SERVER.Description = "Server name";
			propCS_SERVER.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCS_SERVER.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsCS_SERVER = new List<Attribute>();
			propCS_SERVER.AddFlag("Export", "false");
			propCS_SERVER.Resolvers.SetResolvers("DS_SQLSERVER", "CS_SERVER", m_parentResolver, m_factory, false);
			propCS_SERVER.Attributes = attrsCS_SERVER.ToArray();
			properties.Add(propCS_SERVER);




			// The port is declared as System.String with StringConverter, not as an integer. The
			// stored value is text, and the converter does no numeric check or range check. It has
			// no default.
			PropDefinition propDBMS_PORT = new PropDefinition("DBMS_PORT", "System.String");
			propDBMS_PORT.DisplayName = "Server TCP/IP port";
			propDBMS_PORT.Description = "Server TCP/IP port";
			propDBMS_PORT.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDBMS_PORT.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsDBMS_PORT = new List<Attribute>();
			propDBMS_PORT.AddFlag("OnlyDefault", "IfReadonly");
			// The display text is set twice: once through the DisplayName property above and once
			// as a flag with identical text. Keep both texts the same when renaming.
			propDBMS_PORT.AddFlag("DisplayName", "Server TCP/IP port");
			propDBMS_PORT.Resolvers.SetResolvers("DS_SQLSERVER", "DBMS_PORT", m_parentResolver, m_factory, false);
			propDBMS_PORT.Attributes = attrsDBMS_PORT.ToArray();
			properties.Add(propDBMS_PORT);




			// String choice with the text default First.
			PropDefinition propCS_CONNECT = new PropDefinition("CS_CONNECT", "System.String");
			propCS_CONNECT.DisplayName = "Connect to server";
			propCS_CONNECT.Description = "Connect to server";
			propCS_CONNECT.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propCS_CONNECT.Category = "\\Datastores\\Access technology settings\\Connection information";
			propCS_CONNECT.DefaultValue = "First";
			List<Attribute> attrsCS_CONNECT = new List<Attribute>();
			propCS_CONNECT.Resolvers.SetResolvers("DS_SQLSERVER", "CS_CONNECT", m_parentResolver, m_factory, false);
			propCS_CONNECT.Attributes = attrsCS_CONNECT.ToArray();
			properties.Add(propCS_CONNECT);




			// Standard-values choice with no default. Like DBMS_PORT, it repeats its display text
			// as a DisplayName flag.
			PropDefinition propCS_CNTDLG = new PropDefinition("CS_CNTDLG", "System.String");
			propCS_CNTDLG.DisplayName = "Show connection dialog in WinForms";
			propCS_CNTDLG.Description = "Show connection dialog in WinForms";
			propCS_CNTDLG.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propCS_CNTDLG.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsCS_CNTDLG = new List<Attribute>();
			propCS_CNTDLG.AddFlag("DisplayName", "Show connection dialog in WinForms");
			propCS_CNTDLG.Resolvers.SetResolvers("DS_SQLSERVER", "CS_CNTDLG", m_parentResolver, m_factory, false);
			propCS_CNTDLG.Attributes = attrsCS_CNTDLG.ToArray();
			properties.Add(propCS_CNTDLG);




			// String choice defaulting to Yes. It is flagged ShowInRequiredWizard, with an empty
			// value, and Export set to false. USER_ID and USER_PASSWORD below carry the same two
			// flags in the same order.
			PropDefinition propTRUSTED_CONNECTION = new PropDefinition("TRUSTED_CONNECTION", "System.String");
			propTRUSTED_CONNECTION.DisplayName = "Use trusted connection";
			propTRUSTED_CONNECTION.Description = "Use trusted connection";
			propTRUSTED_CONNECTION.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propTRUSTED_CONNECTION.Category = "\\Datastores\\Access technology settings\\Connection information";
			propTRUSTED_CONNECTION.DefaultValue = "Yes";
			List<Attribute> attrsTRUSTED_CONNECTION = new List<Attribute>();
			propTRUSTED_CONNECTION.AddFlag("ShowInRequiredWizard", string.Empty);
			propTRUSTED_CONNECTION.AddFlag("Export", "false");
			propTRUSTED_CONNECTION.Resolvers.SetResolvers("DS_SQLSERVER", "TRUSTED_CONNECTION", m_parentResolver, m_factory, false);
			propTRUSTED_CONNECTION.Attributes = attrsTRUSTED_CONNECTION.ToArray();
			properties.Add(propTRUSTED_CONNECTION);




			// Text setting with the same ShowInRequiredWizard and Export flags as the entry above.
			PropDefinition propUSER_ID = new PropDefinition("USER_ID", "System.String");
			propUSER_ID.DisplayName = "User id";
			propUSER_ID.Description = "User id";
			propUSER_ID.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propUSER_ID.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsUSER_ID = new List<Attribute>();
			propUSER_ID.AddFlag("ShowInRequiredWizard", string.Empty);
			propUSER_ID.AddFlag("Export", "false");
			propUSER_ID.Resolvers.SetResolvers("DS_SQLSERVER", "USER_ID", m_parentResolver, m_factory, false);
			propUSER_ID.Attributes = attrsUSER_ID.ToArray();
			properties.Add(propUSER_ID);




			PropDefinition propUSER_PASSWORD = new PropDefinition("USER_PASSWORD", "System.String");
			propUSER_PASSWORD.DisplayName = "User password";
			propUSER_PASSWORD.Description = "User password";
			propUSER_PASSWORD.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propUSER_PASSWORD.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsUSER_PASSWORD = new List<Attribute>();
			// The only attribute added in the connection-information group. With one element in
			// the list, this definition's Attributes array has length one, while the arrays of the
			// other connection entries are empty.
			attrsUSER_PASSWORD.Add(new IsPasswordAttribute());
			propUSER_PASSWORD.AddFlag("ShowInRequiredWizard", string.Empty);
			propUSER_PASSWORD.AddFlag("Export", "false");
			propUSER_PASSWORD.Resolvers.SetResolvers("DS_SQLSERVER", "USER_PASSWORD", m_parentResolver, m_factory, false);
			propUSER_PASSWORD.Attributes = attrsUSER_PASSWORD.ToArray();
			properties.Add(propUSER_PASSWORD);




			// Free-text setting with no default or flags.
			PropDefinition propDS_DBMS_ADDINFO = new PropDefinition("DS_DBMS_ADDINFO", "System.String");
			propDS_DBMS_ADDINFO.DisplayName = "Additional connection string attributes";
			propDS_DBMS_ADDINFO.Description = "Additional connection string attributes";
			propDS_DBMS_ADDINFO.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDS_DBMS_ADDINFO.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsDS_DBMS_ADDINFO = new List<Attribute>();
			propDS_DBMS_ADDINFO.Resolvers.SetResolvers("DS_SQLSERVER", "DS_DBMS_ADDINFO", m_parentResolver, m_factory, false);
			propDS_DBMS_ADDINFO.Attributes = attrsDS_DBMS_ADDINFO.ToArray();
			properties.Add(propDS_DBMS_ADDINFO);




			// Boolean defaulting to false, the only Boolean in this method with a false default.
			PropDefinition propUSE_JDBC_DATASOURCE = new PropDefinition("USE_JDBC_DATASOURCE", "System.Boolean");
			propUSE_JDBC_DATASOURCE.DisplayName = "Use datasource for web based applications";
			propUSE_JDBC_DATASOURCE.Description = "Use datasource for web based applications";
			propUSE_JDBC_DATASOURCE.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propUSE_JDBC_DATASOURCE.Category = "\\Datastores\\Access technology settings\\Connection information";
			propUSE_JDBC_DATASOURCE.DefaultValue = false;
			List<Attribute> attrsUSE_JDBC_DATASOURCE = new List<Attribute>();
			propUSE_JDBC_DATASOURCE.Resolvers.SetResolvers("DS_SQLSERVER", "USE_JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			propUSE_JDBC_DATASOURCE.Attributes = attrsUSE_JDBC_DATASOURCE.ToArray();
			properties.Add(propUSE_JDBC_DATASOURCE);




			// Free-text setting paired by name with USE_JDBC_DATASOURCE above; the two are
			// independent definitions.
			PropDefinition propJDBC_DATASOURCE = new PropDefinition("JDBC_DATASOURCE", "System.String");
			propJDBC_DATASOURCE.DisplayName = "JDBC datasource";
			propJDBC_DATASOURCE.Description = "JDBC datasource";
			propJDBC_DATASOURCE.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propJDBC_DATASOURCE.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attrsJDBC_DATASOURCE = new List<Attribute>();
			propJDBC_DATASOURCE.Resolvers.SetResolvers("DS_SQLSERVER", "JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			propJDBC_DATASOURCE.Attributes = attrsJDBC_DATASOURCE.ToArray();
			properties.Add(propJDBC_DATASOURCE);






			// Starts the \Datastores\Access technology settings\Server connection pooling group.
			// PoolRWEnabled defaults to true.
			PropDefinition propPoolRWEnabled = new PropDefinition("PoolRWEnabled", "System.Boolean");
			propPoolRWEnabled.DisplayName = "Enable connection pooling";
			propPoolRWEnabled.Description = "Enable connection pooling";
			propPoolRWEnabled.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propPoolRWEnabled.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propPoolRWEnabled.DefaultValue = true;
			List<Attribute> attrsPoolRWEnabled = new List<Attribute>();
			propPoolRWEnabled.Resolvers.SetResolvers("DS_SQLSERVER", "PoolRWEnabled", m_parentResolver, m_factory, false);
			propPoolRWEnabled.Attributes = attrsPoolRWEnabled.ToArray();
			properties.Add(propPoolRWEnabled);




			// Boolean defaulting to true. It is a separate definition from the pool size below.
			PropDefinition propUnlimitedRWPool = new PropDefinition("UnlimitedRWPool", "System.Boolean");
			propUnlimitedRWPool.DisplayName = "Unlimited size";
			propUnlimitedRWPool.Description = "Unlimited size";
			propUnlimitedRWPool.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propUnlimitedRWPool.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propUnlimitedRWPool.DefaultValue = true;
			List<Attribute> attrsUnlimitedRWPool = new List<Attribute>();
			propUnlimitedRWPool.Resolvers.SetResolvers("DS_SQLSERVER", "UnlimitedRWPool", m_parentResolver, m_factory, false);
			propUnlimitedRWPool.Attributes = attrsUnlimitedRWPool.ToArray();
			properties.Add(propUnlimitedRWPool);




			// Int32 pool size defaulting to 10. Int32Converter accepts any Int32 text, including
			// negatives, and this method sets no range and no link to UnlimitedRWPool.
			PropDefinition propPOOLSIZE_RW = new PropDefinition("POOLSIZE_RW", "System.Int32");
			propPOOLSIZE_RW.DisplayName = "Size";
			propPOOLSIZE_RW.Description = "Size";
			propPOOLSIZE_RW.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propPOOLSIZE_RW.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propPOOLSIZE_RW.DefaultValue = 10;
			List<Attribute> attrsPOOLSIZE_RW = new List<Attribute>();
			propPOOLSIZE_RW.Resolvers.SetResolvers("DS_SQLSERVER", "POOLSIZE_RW", m_parentResolver, m_factory, false);
			propPOOLSIZE_RW.Attributes = attrsPOOLSIZE_RW.ToArray();
			properties.Add(propPOOLSIZE_RW);




			// String choice defaulting to the text No.
			PropDefinition propPOOL_STARTUP = new PropDefinition("POOL_STARTUP", "System.String");
			propPOOL_STARTUP.DisplayName = "Create all pool connections at startup";
			propPOOL_STARTUP.Description = "Create all pool connections at startup";
			propPOOL_STARTUP.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propPOOL_STARTUP.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propPOOL_STARTUP.DefaultValue = "No";
			List<Attribute> attrsPOOL_STARTUP = new List<Attribute>();
			propPOOL_STARTUP.Resolvers.SetResolvers("DS_SQLSERVER", "POOL_STARTUP", m_parentResolver, m_factory, false);
			propPOOL_STARTUP.Attributes = attrsPOOL_STARTUP.ToArray();
			properties.Add(propPOOL_STARTUP);




			// Boolean defaulting to true.
			PropDefinition propRecycleRW = new PropDefinition("RecycleRW", "System.Boolean");
			propRecycleRW.DisplayName = "Recycle pool connections";
			propRecycleRW.Description = "Recycle pool connections";
			propRecycleRW.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propRecycleRW.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propRecycleRW.DefaultValue = true;
			List<Attribute> attrsRecycleRW = new List<Attribute>();
			propRecycleRW.Resolvers.SetResolvers("DS_SQLSERVER", "RecycleRW", m_parentResolver, m_factory, false);
			propRecycleRW.Attributes = attrsRecycleRW.ToArray();
			properties.Add(propRecycleRW);




			// The default is the one-character string 1, not the int 1, to match the declared
			// System.String.
			PropDefinition propRecycleRWType = new PropDefinition("RecycleRWType", "System.String");
			propRecycleRWType.DisplayName = "Recycle type";
			propRecycleRWType.Description = "Recycle type";
			propRecycleRWType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propRecycleRWType.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propRecycleRWType.DefaultValue = "1";
			List<Attribute> attrsRecycleRWType = new List<Attribute>();
			propRecycleRWType.Resolvers.SetResolvers("DS_SQLSERVER", "RecycleRWType", m_parentResolver, m_factory, false);
			propRecycleRWType.Attributes = attrsRecycleRWType.ToArray();
			properties.Add(propRecycleRWType);




			// Int32 defaulting to 30. The minutes unit appears only in the display text, so the
			// stored value is a plain number.
			PropDefinition propRecycleRWMin = new PropDefinition("RecycleRWMin", "System.Int32");
			propRecycleRWMin.DisplayName = "Recycle time (minutes)";
			propRecycleRWMin.Description = "Recycle time (minutes)";
			propRecycleRWMin.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propRecycleRWMin.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propRecycleRWMin.DefaultValue = 30;
			List<Attribute> attrsRecycleRWMin = new List<Attribute>();
			propRecycleRWMin.Resolvers.SetResolvers("DS_SQLSERVER", "RecycleRWMin", m_parentResolver, m_factory, false);
			propRecycleRWMin.Attributes = attrsRecycleRWMin.ToArray();
			properties.Add(propRecycleRWMin);




			// Starts the \Datastores\Access technology settings\Compile time connection
			// information group. Its four entries use CC_ keys that are separate from the CS_ and
			// USER_ keys of the run-time group, and unlike those entries they carry no Export or
			// ShowInRequiredWizard flags.
			PropDefinition propCC_DBNAME = new PropDefinition("CC_DBNAME", "System.String");
			propCC_DBNAME.DisplayName = "Database name (Compile time)";
			propCC_DBNAME.Description = "Database name (Compile time)";
			propCC_DBNAME.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCC_DBNAME.Category = "\\Datastores\\Access technology settings\\Compile time connection information";
			List<Attribute> attrsCC_DBNAME = new List<Attribute>();
			propCC_DBNAME.Resolvers.SetResolvers("DS_SQLSERVER", "CC_DBNAME", m_parentResolver, m_factory, false);
			propCC_DBNAME.Attributes = attrsCC_DBNAME.ToArray();
			properties.Add(propCC_DBNAME);




			// Text setting with no default or flags.
			PropDefinition propCC_SERVER = new PropDefinition("CC_SERVER", "System.String");
			propCC_SERVER.DisplayName = "Server name (Compile time)";
			propCC_SERVER.Description = "Server name (Compile time)";
			propCC_SERVER.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCC_SERVER.Category = "\\Datastores\\Access technology settings\\Compile time connection information";
			List<Attribute> attrsCC_SERVER = new List<Attribute>();
			propCC_SERVER.Resolvers.SetResolvers("DS_SQLSERVER", "CC_SERVER", m_parentResolver, m_factory, false);
			propCC_SERVER.Attributes = attrsCC_SERVER.ToArray();
			properties.Add(propCC_SERVER);




			// Text setting with no default or flags.
			PropDefinition propCC_USER_ID = new PropDefinition("CC_USER_ID", "System.String");
			propCC_USER_ID.DisplayName = "User id (Compile time)";
			propCC_USER_ID.Description = "User id (Compile time)";
			propCC_USER_ID.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCC_USER_ID.Category = "\\Datastores\\Access technology settings\\Compile time connection information";
			List<Attribute> attrsCC_USER_ID = new List<Attribute>();
			propCC_USER_ID.Resolvers.SetResolvers("DS_SQLSERVER", "CC_USER_ID", m_parentResolver, m_factory, false);
			propCC_USER_ID.Attributes = attrsCC_USER_ID.ToArray();
			properties.Add(propCC_USER_ID);




			PropDefinition propCC_USER_PASS = new PropDefinition("CC_USER_PASS", "System.String");
			propCC_USER_PASS.DisplayName = "User password (Compile time)";
			propCC_USER_PASS.Description = "User password (Compile time)";
			propCC_USER_PASS.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCC_USER_PASS.Category = "\\Datastores\\Access technology settings\\Compile time connection information";
			List<Attribute> attrsCC_USER_PASS = new List<Attribute>();
			// Same attribute as USER_PASSWORD. This is the second and last place in this method
			// where a list is not left empty.
			attrsCC_USER_PASS.Add(new IsPasswordAttribute());
			propCC_USER_PASS.Resolvers.SetResolvers("DS_SQLSERVER", "CC_USER_PASS", m_parentResolver, m_factory, false);
			propCC_USER_PASS.Attributes = attrsCC_USER_PASS.ToArray();
			properties.Add(propCC_USER_PASS);




			// Starts the \Datastores\Creation/Reorganization information group with a free-text
			// schema setting.
			PropDefinition propCS_SCHEMA = new PropDefinition("CS_SCHEMA", "System.String");
			propCS_SCHEMA.DisplayName = "Database schema";
			propCS_SCHEMA.Description = "Database schema";
			propCS_SCHEMA.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propCS_SCHEMA.Category = "\\Datastores\\Creation/Reorganization information";
			List<Attribute> attrsCS_SCHEMA = new List<Attribute>();
			propCS_SCHEMA.Resolvers.SetResolvers("DS_SQLSERVER", "CS_SCHEMA", m_parentResolver, m_factory, false);
			propCS_SCHEMA.Attributes = attrsCS_SCHEMA.ToArray();
			properties.Add(propCS_SCHEMA);




			// String choice with the text default PK.
			PropDefinition propPRIMARY_KEY_TYPE = new PropDefinition("PRIMARY_KEY_TYPE", "System.String");
			propPRIMARY_KEY_TYPE.DisplayName = "Primary key definition";
			propPRIMARY_KEY_TYPE.Description = "Primary key definition";
			propPRIMARY_KEY_TYPE.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propPRIMARY_KEY_TYPE.Category = "\\Datastores\\Creation/Reorganization information";
			propPRIMARY_KEY_TYPE.DefaultValue = "PK";
			List<Attribute> attrsPRIMARY_KEY_TYPE = new List<Attribute>();
			propPRIMARY_KEY_TYPE.Resolvers.SetResolvers("DS_SQLSERVER", "PRIMARY_KEY_TYPE", m_parentResolver, m_factory, false);
			propPRIMARY_KEY_TYPE.Attributes = attrsPRIMARY_KEY_TYPE.ToArray();
			properties.Add(propPRIMARY_KEY_TYPE);




			// The only entry in this method whose Description differs from its DisplayName; every
			// other block sets both to the same text.
			PropDefinition propCLUSTERED_PRIMARY_KEY = new PropDefinition("CLUSTERED_PRIMARY_KEY", "System.String");
			propCLUSTERED_PRIMARY_KEY.DisplayName = "Primary key index clustering";
			propCLUSTERED_PRIMARY_KEY.Description = "Select the type of clustering you need for the primary key index";
			propCLUSTERED_PRIMARY_KEY.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propCLUSTERED_PRIMARY_KEY.Category = "\\Datastores\\Creation/Reorganization information";
			List<Attribute> attrsCLUSTERED_PRIMARY_KEY = new List<Attribute>();
			propCLUSTERED_PRIMARY_KEY.Resolvers.SetResolvers("DS_SQLSERVER", "CLUSTERED_PRIMARY_KEY", m_parentResolver, m_factory, false);
			propCLUSTERED_PRIMARY_KEY.Attributes = attrsCLUSTERED_PRIMARY_KEY.ToArray();
			properties.Add(propCLUSTERED_PRIMARY_KEY);




			// String choice defaulting to the text Yes.
			PropDefinition propDCL_REF_INT_DB = new PropDefinition("DCL_REF_INT_DB", "System.String");
			propDCL_REF_INT_DB.DisplayName = "Declare referential integrity";
			propDCL_REF_INT_DB.Description = "Declare referential integrity";
			propDCL_REF_INT_DB.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDCL_REF_INT_DB.Category = "\\Datastores\\Creation/Reorganization information";
			propDCL_REF_INT_DB.DefaultValue = "Yes";
			List<Attribute> attrsDCL_REF_INT_DB = new List<Attribute>();
			propDCL_REF_INT_DB.Resolvers.SetResolvers("DS_SQLSERVER", "DCL_REF_INT_DB", m_parentResolver, m_factory, false);
			propDCL_REF_INT_DB.Attributes = attrsDCL_REF_INT_DB.ToArray();
			properties.Add(propDCL_REF_INT_DB);




			// First of three storage-area settings. All three are free-text entries with no
			// default or flags.
			PropDefinition propDFT_TBL_TBLSPACE = new PropDefinition("DFT_TBL_TBLSPACE", "System.String");
			propDFT_TBL_TBLSPACE.DisplayName = "Default tables storage area";
			propDFT_TBL_TBLSPACE.Description = "Default tables storage area";
			propDFT_TBL_TBLSPACE.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDFT_TBL_TBLSPACE.Category = "\\Datastores\\Creation/Reorganization information";
			List<Attribute> attrsDFT_TBL_TBLSPACE = new List<Attribute>();
			propDFT_TBL_TBLSPACE.Resolvers.SetResolvers("DS_SQLSERVER", "DFT_TBL_TBLSPACE", m_parentResolver, m_factory, false);
			propDFT_TBL_TBLSPACE.Attributes = attrsDFT_TBL_TBLSPACE.ToArray();
			properties.Add(propDFT_TBL_TBLSPACE);




			// Same setup as the tables storage-area entry above.
			PropDefinition propDFT_IDX_TBLSPACE = new PropDefinition("DFT_IDX_TBLSPACE", "System.String");
			propDFT_IDX_TBLSPACE.DisplayName = "Default indices storage area";
			propDFT_IDX_TBLSPACE.Description = "Default indices storage area";
			propDFT_IDX_TBLSPACE.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDFT_IDX_TBLSPACE.Category = "\\Datastores\\Creation/Reorganization information";
			List<Attribute> attrsDFT_IDX_TBLSPACE = new List<Attribute>();
			propDFT_IDX_TBLSPACE.Resolvers.SetResolvers("DS_SQLSERVER", "DFT_IDX_TBLSPACE", m_parentResolver, m_factory, false);
			propDFT_IDX_TBLSPACE.Attributes = attrsDFT_IDX_TBLSPACE.ToArray();
			properties.Add(propDFT_IDX_TBLSPACE);




			// Same setup as the two storage-area entries above.
			PropDefinition propDFT_TMP_TBLSPACE = new PropDefinition("DFT_TMP_TBLSPACE", "System.String");
			propDFT_TMP_TBLSPACE.DisplayName = "Default temporary storage area";
			propDFT_TMP_TBLSPACE.Description = "Default temporary storage area";
			propDFT_TMP_TBLSPACE.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDFT_TMP_TBLSPACE.Category = "\\Datastores\\Creation/Reorganization information";
			List<Attribute> attrsDFT_TMP_TBLSPACE = new List<Attribute>();
			propDFT_TMP_TBLSPACE.Resolvers.SetResolvers("DS_SQLSERVER", "DFT_TMP_TBLSPACE", m_parentResolver, m_factory, false);
			propDFT_TMP_TBLSPACE.Attributes = attrsDFT_TMP_TBLSPACE.ToArray();
			properties.Add(propDFT_TMP_TBLSPACE);




			// String choice defaulting to the text No.
			PropDefinition propCOMMENT_ON = new PropDefinition("COMMENT_ON", "System.String");
			propCOMMENT_ON.DisplayName = "Generate COMMENT ON statements";
			propCOMMENT_ON.Description = "Generate COMMENT ON statements";
			propCOMMENT_ON.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propCOMMENT_ON.Category = "\\Datastores\\Creation/Reorganization information";
			propCOMMENT_ON.DefaultValue = "No";
			List<Attribute> attrsCOMMENT_ON = new List<Attribute>();
			propCOMMENT_ON.Resolvers.SetResolvers("DS_SQLSERVER", "COMMENT_ON", m_parentResolver, m_factory, false);
			propCOMMENT_ON.Attributes = attrsCOMMENT_ON.ToArray();
			properties.Add(propCOMMENT_ON);




			// Starts the \Datastores\Database information group. The default is the string 9, held
			// as text, not an int, to match System.String and the standard-values converter.
			PropDefinition propSQLSERVER_VERSION = new PropDefinition("SQLSERVER_VERSION", "System.String");
			propSQLSERVER_VERSION.DisplayName = "SQL server version";
			propSQLSERVER_VERSION.Description = "SQL server version";
			propSQLSERVER_VERSION.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propSQLSERVER_VERSION.Category = "\\Datastores\\Database information";
			propSQLSERVER_VERSION.DefaultValue = "9";
			List<Attribute> attrsSQLSERVER_VERSION = new List<Attribute>();
			propSQLSERVER_VERSION.Resolvers.SetResolvers("DS_SQLSERVER", "SQLSERVER_VERSION", m_parentResolver, m_factory, false);
			propSQLSERVER_VERSION.Attributes = attrsSQLSERVER_VERSION.ToArray();
			properties.Add(propSQLSERVER_VERSION);




			// Int32 with default 0. The literal is an int, so the boxed default is an Int32. The
			// seconds unit appears only in the display text.
			PropDefinition propWAIT_RECORD = new PropDefinition("WAIT_RECORD", "System.Int32");
			propWAIT_RECORD.DisplayName = "Lock time-out (seconds)";
			propWAIT_RECORD.Description = "Lock time-out (seconds)";
			propWAIT_RECORD.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propWAIT_RECORD.Category = "\\Datastores\\Database information";
			propWAIT_RECORD.DefaultValue = 0;
			List<Attribute> attrsWAIT_RECORD = new List<Attribute>();
			propWAIT_RECORD.Resolvers.SetResolvers("DS_SQLSERVER", "WAIT_RECORD", m_parentResolver, m_factory, false);
			propWAIT_RECORD.Attributes = attrsWAIT_RECORD.ToArray();
			properties.Add(propWAIT_RECORD);




			// Last definition added, with an Int32 default of 10. A new DS_SQLSERVER setting added
			// after it should follow the same block recipe and end with properties.Add.
			PropDefinition propLOCK_RETRY = new PropDefinition("LOCK_RETRY", "System.Int32");
			propLOCK_RETRY.DisplayName = "Lock retry count";
			propLOCK_RETRY.Description = "Lock retry count";
			propLOCK_RETRY.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propLOCK_RETRY.Category = "\\Datastores\\Database information";
			propLOCK_RETRY.DefaultValue = 10;
			List<Attribute> attrsLOCK_RETRY = new List<Attribute>();
			propLOCK_RETRY.Resolvers.SetResolvers("DS_SQLSERVER", "LOCK_RETRY", m_parentResolver, m_factory, false);
			propLOCK_RETRY.Attributes = attrsLOCK_RETRY.ToArray();
			properties.Add(propLOCK_RETRY);
		}
	}
}
