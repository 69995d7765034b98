/*
 * Registers the PostgreSQL datastore's editable settings in a PropDefinitionCollection. Accept
 * first gives the collection a context resolver from a shared static factory. It then builds each
 * setting in the same pattern: a PropDefinition with a key and a CLR type name, display text, a
 * converter that matches the type, a backslash-separated category path, an optional default,
 * optional flags and attributes, and resolvers bound under "DS_POSTGRESQL" and the same key.
 * Definitions are added one at a time in source order and grouped under Datastores and its nested
 * categories. The factory and the parent resolver are class-wide statics shared by every call.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// The property framework drives this loader through IDefinitionLoader.Accept. It has no
    /// instance fields, so any instance behaves the same as another.
    /// </summary>
    public sealed class DS_POSTGRESQLDefinitionLoader : IDefinitionLoader
    {
		/// <summary>
		/// Converters are named by assembly-qualified type name strings, so a PropDefinition can
		/// name one without referencing its type. Each constant is paired below with one CLR type;
		/// this one goes with every System.Int32 setting.
		/// </summary>
		private const string IntTypeConverter = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		/// <summary>
		/// Paired with every System.Boolean setting, such as MAIN_DS, JDBC_CUSTOM_URL and the
		/// pooling switches.
		/// </summary>
		private const string BooleanTypeConverter = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		/// <summary>
		/// Paired with free-text System.String settings such as names, URLs, the server port and
		/// the password.
		/// </summary>
		private const string StringTypeConverter = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		/// <summary>
		/// Converter from the Jalnora properties library, used only on System.String settings. Most
		/// of them have a named option as their default, such as ACCESS_TECHNO's "ADONET" or
		/// POOL_STARTUP's "No". JDBC_DRIVER and CS_CNTDLG use it with no default set here.
		/// </summary>
		private const string StandardValuesConverter = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

		/// <summary>
		/// Static, so one factory serves every loader instance and every Accept call. It supplies
		/// both the collection's context resolver and, through SetResolvers, each property's
		/// resolvers.
		/// </summary>
		static IResolverFactory m_factory = new DS_POSTGRESQLPropertyResolverFactory();
		/// <summary>
		/// Nothing in this class assigns this field, so every SetResolvers call below passes null
		/// as the parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		#region IDefinitionLoader Members

		/// <summary>
		/// Fills the given collection in place and returns nothing. This method does not check for
		/// keys already present, so what a second call on the same collection does depends on
		/// PropDefinitionCollection.Add.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Comes from the same static factory that every SetResolvers call below receives, so
			// the collection-level resolver and the per-property resolvers share one source.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Reused for every setting. Each block assigns a new PropDefinition, so no values
			// carry over from the previous setting.
			PropDefinition propDefinition = null;
			// Recreated for each setting before ToArray copies it into Attributes. This keeps
			// USER_PASSWORD's IsPasswordAttribute on that definition alone.
			List<Attribute> attributes;

			//////////////////////////////////////////////
			//			Datastores Section
			//////////////////////////////////////////////

			propDefinition = new PropDefinition("HelpKeyword", "System.Int32");
			// Every block runs in the same order: display text, converter, category, optional
			// default, a fresh attribute list, flags, resolvers, attributes, then Add. A
			// definition is therefore complete before it enters the collection. A new setting
			// should copy this order.
			propDefinition.DisplayName = "HelpKeyword";
			propDefinition.Description = "HelpKeyword";
			propDefinition.ConverterTypeName = IntTypeConverter; 
			// The C# literal "\\" is one backslash, so the path starts with a separator. Later
			// settings nest deeper; for example "\Datastores\Access technology settings\Connection
			// information" has three levels.
			propDefinition.Category = "\\Datastores";

			attributes = new List<Attribute>();

			// Binds resolvers by the "DS_POSTGRESQL" prefix and a key. In every block the key
			// repeats the one given to the PropDefinition constructor, so renaming a setting means
			// changing both.
			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "HelpKeyword", m_parentResolver, m_factory, false);

			// Assigned even when the list is empty, which gives a zero-length array. Only
			// USER_PASSWORD ends up with a non-empty one.
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("REORG_GEN", "System.Int32");
			propDefinition.DisplayName = "Reorganization generator";
			propDefinition.Description = "Reorganization generator";
			propDefinition.ConverterTypeName = IntTypeConverter; 
			propDefinition.Category = "\\Datastores";
			// Boxed as an int to agree with the declared System.Int32 type. Every default in this
			// method matches its declared type in the same way, for example true for the Boolean
			// MAIN_DS below.
			propDefinition.DefaultValue = 8;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "REORG_GEN", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("MAIN_DS", "System.Boolean");
			propDefinition.DisplayName = "Main datastore";
			propDefinition.Description = "Main datastore";
			propDefinition.ConverterTypeName = BooleanTypeConverter; 
			propDefinition.Category = "\\Datastores";
			propDefinition.DefaultValue = true;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "MAIN_DS", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			// No DefaultValue is set, as with HelpKeyword, and the value is plain text handled by
			// StringTypeConverter.
			propDefinition = new PropDefinition("DS_LAST_CHANGE", "System.String");
			propDefinition.DisplayName = "Timestamp last change";
			propDefinition.Description = "Timestamp last change";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "DS_LAST_CHANGE", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			// Category: Access technology settings

			propDefinition = new PropDefinition("ACCESS_TECHNO", "System.String");
			propDefinition.DisplayName = "Access technology to set";
			propDefinition.Description = "Access technology to set";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings";
			// A string option handled by StandardValuesConverter rather than a Boolean or Int32.
			propDefinition.DefaultValue = "ADONET";

			attributes = new List<Attribute>();

			// Flags are string name/value pairs. The pair OnlyDefault/IfReadonly appears here and
			// on DBMS_PORT, and on no other setting in this loader.
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "ACCESS_TECHNO", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			// A free-text string with no default and no flags.
			propDefinition = new PropDefinition("CS_RPCPGML", "System.String");
			propDefinition.DisplayName = "List of external stored procedures";
			propDefinition.Description = "List of external stored procedures";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_RPCPGML", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			// Category: Connection information

			propDefinition = new PropDefinition("CONNECT_METHOD", "System.String");
			propDefinition.DisplayName = "Connection method";
			propDefinition.Description = "Connection method";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			// All settings from CONNECT_METHOD through JDBC_DATASOURCE share this three-level
			// category.
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			// "OPSYS" is one of the named string defaults paired with StandardValuesConverter.
			propDefinition.DefaultValue = "OPSYS";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CONNECT_METHOD", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("JDBC_DRIVER", "System.String");
			// JDBC_DRIVER uses StandardValuesConverter but gets no DefaultValue.
			// JDBC_CUSTOM_DRIVER below is its free-text counterpart.
			propDefinition.DisplayName = "JDBC driver";
			propDefinition.Description = "JDBC driver";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "JDBC_DRIVER", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("JDBC_CUSTOM_DRIVER", "System.String");
			propDefinition.DisplayName = "Custom JDBC driver";
			propDefinition.Description = "Custom JDBC driver";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "JDBC_CUSTOM_DRIVER", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			// A Boolean switch with no DefaultValue. USE_JDBC_DATASOURCE, by contrast, gets an
			// explicit false. The URL text itself is the separate DB_URL string that follows.
			propDefinition = new PropDefinition("JDBC_CUSTOM_URL", "System.Boolean");
			propDefinition.DisplayName = "Use custom JDBC URL";
			propDefinition.Description = "Use custom JDBC URL";
			propDefinition.ConverterTypeName = BooleanTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "JDBC_CUSTOM_URL", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("DB_URL", "System.String");
			propDefinition.DisplayName = "Custom JDBC URL";
			propDefinition.Description = "Custom JDBC URL";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			// Export is set to "false" here and on CS_DBNAME, CS_SERVER, USER_ID and
			// USER_PASSWORD. No other setting here gets an Export flag.
			propDefinition.AddFlag("Export", "false");

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "DB_URL", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("CS_USETOCONNECT", "System.String");
			propDefinition.DisplayName = "Connect using";
			propDefinition.Description = "Connect using";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			// "Driver" is the default string option for CS_USETOCONNECT.
			propDefinition.DefaultValue = "Driver";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_USETOCONNECT", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("CS_DSNAME", "System.String");
			propDefinition.DisplayName = "Data source name";
			propDefinition.Description = "Data source name";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_DSNAME", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("CS_DRVNAME", "System.String");
			propDefinition.DisplayName = "Driver name";
			propDefinition.Description = "Driver name";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_DRVNAME", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("CS_FLEDSNAME", "System.String");
			propDefinition.DisplayName = "File data source name";
			propDefinition.Description = "File data source name";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_FLEDSNAME", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("CS_DBNAME", "System.String");
			propDefinition.DisplayName = "Database name";
			propDefinition.Description = "Database name";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.AddFlag("Export", "false");

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_DBNAME", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("CS_SERVER", "System.String");
			propDefinition.DisplayName = "Server name";
			propDefinition.Description = "Server name";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.AddFlag("Export", "false");

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_SERVER", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			// The port is declared System.String, not System.Int32 as POOLSIZE_RW is. It is held
			// as text through StringTypeConverter.
			propDefinition = new PropDefinition("DBMS_PORT", "System.String");
			propDefinition.DisplayName = "Server TCP/IP port";
			propDefinition.Description = "Server TCP/IP port";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			// The value of this DisplayName flag repeats the DisplayName property above. CS_CNTDLG
			// does the same.
			propDefinition.AddFlag("DisplayName", "Server TCP/IP port");

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "DBMS_PORT", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("CS_CONNECT", "System.String");
			propDefinition.DisplayName = "Connect to server";
			propDefinition.Description = "Connect to server";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			// "First" is the default string option for CS_CONNECT.
			propDefinition.DefaultValue = "First";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_CONNECT", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("CS_CNTDLG", "System.String");
			propDefinition.DisplayName = "Show connection dialog in WinForms";
			propDefinition.Description = "Show connection dialog in WinForms";
			// StandardValuesConverter with no DefaultValue, like JDBC_DRIVER.
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.AddFlag("DisplayName", "Show connection dialog in WinForms");

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_CNTDLG", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("USER_ID", "System.String");
			propDefinition.DisplayName = "User id";
			propDefinition.Description = "User id";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			// ShowInRequiredWizard is added with an empty value. Only USER_ID and USER_PASSWORD
			// carry it.
			propDefinition.AddFlag("ShowInRequiredWizard", "");
			propDefinition.AddFlag("Export", "false");

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "USER_ID", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("USER_PASSWORD", "System.String");
			propDefinition.DisplayName = "User password";
			propDefinition.Description = "User password";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			// IsPasswordAttribute is the only attribute that any definition in this loader
			// receives. It reaches the definition when the list is copied into Attributes below.
			attributes.Add(new IsPasswordAttribute());

			propDefinition.AddFlag("ShowInRequiredWizard", "");
			propDefinition.AddFlag("Export", "false");

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "USER_PASSWORD", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("DS_DBMS_ADDINFO", "System.String");
			propDefinition.DisplayName = "Additional connection string attributes";
			propDefinition.Description = "Additional connection string attributes";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "DS_DBMS_ADDINFO", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("USE_JDBC_DATASOURCE", "System.Boolean");
			propDefinition.DisplayName = "Use datasource for web based applications";
			propDefinition.Description = "Use datasource for web based applications";
			propDefinition.ConverterTypeName = BooleanTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			// An explicit false default, unlike JDBC_CUSTOM_URL, which has none.
			propDefinition.DefaultValue = false;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "USE_JDBC_DATASOURCE", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("JDBC_DATASOURCE", "System.String");
			propDefinition.DisplayName = "JDBC datasource";
			propDefinition.Description = "JDBC datasource";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "JDBC_DATASOURCE", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			// Category: Server connection pooling

			propDefinition = new PropDefinition("PoolRWEnabled", "System.Boolean");
			propDefinition.DisplayName = "Enable connection pooling";
			propDefinition.Description = "Enable connection pooling";
			propDefinition.ConverterTypeName = BooleanTypeConverter; 
			// This category covers PoolRWEnabled through RecycleRWMin.
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			// Three pooling switches default to true: this one, UnlimitedRWPool and RecycleRW.
			propDefinition.DefaultValue = true;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "PoolRWEnabled", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("UnlimitedRWPool", "System.Boolean");
			propDefinition.DisplayName = "Unlimited size";
			propDefinition.Description = "Unlimited size";
			propDefinition.ConverterTypeName = BooleanTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propDefinition.DefaultValue = true;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "UnlimitedRWPool", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("POOLSIZE_RW", "System.Int32");
			propDefinition.DisplayName = "Size";
			propDefinition.Description = "Size";
			propDefinition.ConverterTypeName = IntTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			// The default of 10 is a boxed int, matching System.Int32. LOCK_RETRY uses the same
			// figure.
			propDefinition.DefaultValue = 10;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "POOLSIZE_RW", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("POOL_STARTUP", "System.String");
			propDefinition.DisplayName = "Create all pool connections at startup";
			propDefinition.Description = "Create all pool connections at startup";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			// Unlike the Boolean pooling switches, this setting is a System.String with
			// StandardValuesConverter. Its default is therefore the text "No", not false.
			// DCL_REF_INT_DB and COMMENT_ON follow the same pattern.
			propDefinition.DefaultValue = "No";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "POOL_STARTUP", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("RecycleRW", "System.Boolean");
			propDefinition.DisplayName = "Recycle pool connections";
			propDefinition.Description = "Recycle pool connections";
			propDefinition.ConverterTypeName = BooleanTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propDefinition.DefaultValue = true;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "RecycleRW", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("RecycleRWType", "System.String");
			propDefinition.DisplayName = "Recycle type";
			propDefinition.Description = "Recycle type";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			// The default is the string "1", not the number 1, because the setting is declared
			// System.String. This keeps the default's type in line with the declared type.
			propDefinition.DefaultValue = "1";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "RecycleRWType", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("RecycleRWMin", "System.Int32");
			propDefinition.DisplayName = "Recycle time (minutes)";
			propDefinition.Description = "Recycle time (minutes)";
			propDefinition.ConverterTypeName = IntTypeConverter; 
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			// A boxed int 30. The display name gives the unit as minutes.
			propDefinition.DefaultValue = 30;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "RecycleRWMin", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			// Category: Creation/Reorganization information

			propDefinition = new PropDefinition("CS_SCHEMA", "System.String");
			propDefinition.DisplayName = "Database schema";
			propDefinition.Description = "Database schema";
			propDefinition.ConverterTypeName = StringTypeConverter; 
			// This category covers CS_SCHEMA through COMMENT_ON.
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "CS_SCHEMA", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("PRIMARY_KEY_TYPE", "System.String");
			propDefinition.DisplayName = "Primary key definition";
			propDefinition.Description = "Primary key definition";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			// "PK" is the default string option for PRIMARY_KEY_TYPE.
			propDefinition.DefaultValue = "PK";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "PRIMARY_KEY_TYPE", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("DCL_REF_INT_DB", "System.String");
			propDefinition.DisplayName = "Declare referential integrity";
			propDefinition.Description = "Declare referential integrity";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			propDefinition.DefaultValue = "Yes";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "DCL_REF_INT_DB", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("COMMENT_ON", "System.String");
			propDefinition.DisplayName = "Generate COMMENT ON statements";
			propDefinition.Description = "Generate COMMENT ON statements";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			propDefinition.DefaultValue = "No";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "COMMENT_ON", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			// Category: Database information

			propDefinition = new PropDefinition("POSTGRESQL_VERSION", "System.String");
			propDefinition.DisplayName = "PostgreSQL version";
			propDefinition.Description = "PostgreSQL version";
			propDefinition.ConverterTypeName = StandardValuesConverter; 
			propDefinition.Category = "\\Datastores\\Database information";
			// The default is the text "8_3", stored as a string option and not parsed as a number.
			propDefinition.DefaultValue = "8_3";

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "POSTGRESQL_VERSION", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("WAIT_RECORD", "System.Int32");
			propDefinition.DisplayName = "Lock time-out (seconds)";
			propDefinition.Description = "Lock time-out (seconds)";
			propDefinition.ConverterTypeName = IntTypeConverter; 
			propDefinition.Category = "\\Datastores\\Database information";
			// A boxed int 0. The display name gives the unit as seconds.
			propDefinition.DefaultValue = 0;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "WAIT_RECORD", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("LOCK_RETRY", "System.Int32");
			propDefinition.DisplayName = "Lock retry count";
			propDefinition.Description = "Lock retry count";
			propDefinition.ConverterTypeName = IntTypeConverter; 
			propDefinition.Category = "\\Datastores\\Database information";
			// A boxed int 10. This is the last setting the loader adds.
			propDefinition.DefaultValue = 10;

			attributes = new List<Attribute>();

			propDefinition.Resolvers.SetResolvers("DS_POSTGRESQL", "LOCK_RETRY", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
		}

		#endregion
	}
}
