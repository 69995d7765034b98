/*
 * Fills a caller-supplied PropDefinitionCollection with a fixed list of 52 property definitions,
 * each bound to resolvers under the key DS_INFORMIX. Accept first installs a context resolver
 * taken from a static factory. It then builds each PropDefinition in the same sequence: type name,
 * display text, converter type name, category path, an optional default, optional flags, resolvers
 * and an attribute array. Each definition is appended to the collection in the order written. The
 * static factory and a null parent resolver are the only state shared across definitions,
 * instances and calls.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance fields, so every instance behaves the same. All of its work happens in
	/// Accept, through the two static fields below.
	/// </summary>
	public sealed class DS_INFORMIXDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Created once when the type is initialized and shared by every instance and every call to
		/// Accept. Accept uses it to supply the collection's context resolver and passes it to each
		/// definition's SetResolvers, so the collection and all 52 definitions see one factory
		/// object.
		/// </summary>
		private static IResolverFactory m_factory = new DS_INFORMIXPropertyResolverFactory();
		/// <summary>
		/// Nothing in this class assigns this field, so it stays null. Every SetResolvers call
		/// below receives that null as its parent resolver argument.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Works only by changing the collection passed in and returns nothing. There is no null
		/// check: a null argument throws on the first statement, before any definition is added.
		/// Each call builds fresh PropDefinition objects rather than reusing earlier ones.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, from the same factory that is later handed to
			// each definition's resolvers.
			properties.ContextResolver = m_factory.GetContextResolver();
			
			// Reused for every block below. Each block assigns a new PropDefinition before
			// touching it, and the previous object is already in the collection by then.
			PropDefinition pd;
			// Replaced with a new list in every block. An attribute added for one definition, as
			// happens only for USER_PASSWORD, therefore cannot carry over into the next one.
			List<Attribute> attrs;

			// First definition. It is an Int32 with no default set, so its DefaultValue stays
			// whatever the PropDefinition constructor leaves.
			pd = new PropDefinition("HelpKeyword", "System.Int32");
			pd.DisplayName = @"HelpKeyword";
			pd.Description = @"HelpKeyword";
			// Converter named by an assembly-qualified string rather than a Type, so the compiler
			// does not check it. A misspelled name only surfaces when something later loads the
			// type from this text.
			pd.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Verbatim string so the backslashes stay literal. In a regular literal, "\D" is not a
			// valid escape sequence and would fail to compile. Every category in this file starts
			// with a backslash and nests further groups after more backslashes.
			pd.Category = @"\Datastores";

			attrs = new List<Attribute>();
			// In every block, the second argument repeats the name given to the PropDefinition
			// constructor, and the last three arguments are always the shared null parent, the
			// shared factory and false. A copied block must change both occurrences of the name
			// together.
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "HelpKeyword", m_parentResolver, m_factory, false);
			// ToArray on an empty list yields a zero-length array, so Attributes is set to an
			// empty array rather than left null.
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("REORG_GEN", "System.Int32");
			pd.DisplayName = @"Reorganization generator";
			pd.Description = @"Reorganization generator";
			pd.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores";

			// The literal 8 boxes as an Int32, matching the "System.Int32" type name given to the
			// constructor. A literal such as 8L or "8" would box a different type than the one
			// declared.
			pd.DefaultValue = 8;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "REORG_GEN", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// Boolean definitions use BooleanConverter and, when a default is set, a bool literal
			// such as the true below.
			pd = new PropDefinition("MAIN_DS", "System.Boolean");
			pd.DisplayName = @"Main datastore";
			pd.Description = @"Main datastore";
			pd.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores";

			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "MAIN_DS", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// String property with no default set.
			pd = new PropDefinition("DS_LAST_CHANGE", "System.String");
			pd.DisplayName = @"Timestamp last change";
			pd.Description = @"Timestamp last change";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "DS_LAST_CHANGE", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("ACCESS_TECHNO", "System.String");
			pd.DisplayName = @"Access technology to set";
			pd.Description = @"Access technology to set";
			// First definition that uses StandardValuesConverter from the
			// Jalnora.Common.Properties assembly instead of one of the System.ComponentModel
			// converters. The list of values it offers is not supplied anywhere in this method.
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings";

			// The default is a string, matching the declared System.String type.
			pd.DefaultValue = "ADONET";
			attrs = new List<Attribute>();
			// Flags are name/value string pairs. This same OnlyDefault/IfReadonly pair is also
			// given to DBMS_PORT, and to no other definition here.
			pd.AddFlag("OnlyDefault", "IfReadonly");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "ACCESS_TECHNO", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CS_RPCPGML", "System.String");
            pd.DisplayName = @"List of external stored procedures";
            pd.Description = @"List of external stored procedures";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_RPCPGML", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("DTALIB", "System.String");
			pd.DisplayName = @"Data library name";
			pd.Description = @"Data library name";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings";

			attrs = new List<Attribute>();
			// DTALIB and PGMLIB are the only two definitions that carry both Export=false and
			// ExcludeInRequiredWizardIfInvisible, the latter added with an empty value.
			pd.AddFlag("Export", "false");
			pd.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "DTALIB", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("PGMLIB", "System.String");
			pd.DisplayName = @"Programs library name";
			pd.Description = @"Programs library name";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings";

			attrs = new List<Attribute>();
			pd.AddFlag("Export", "false");
			pd.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "PGMLIB", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// The Yes/No choices in this file are declared as System.String with the
			// StandardValuesConverter, not as System.Boolean. Their defaults must therefore be
			// strings such as "Yes" rather than true.
			pd = new PropDefinition("CREATE_SAVF", "System.String");
			pd.DisplayName = @"Create save file";
			pd.Description = @"Create save file";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings";

			pd.DefaultValue = "Yes";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CREATE_SAVF", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// Default given as a plain string; it is stored as written.
			pd = new PropDefinition("JRN400", "System.String");
			pd.DisplayName = @"Name of journal";
			pd.Description = @"Name of journal";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings";

			pd.DefaultValue = "QSQJRN";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "JRN400", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("SORT_ATTRIBUTES", "System.String");
			pd.DisplayName = @"Order attributes in file";
			pd.Description = @"Order attributes in file";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings";

			pd.DefaultValue = "Yes";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "SORT_ATTRIBUTES", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// First definition in the deeper "Connection information" group under Access
			// technology settings. The definitions that follow, through JDBC_DATASOURCE, share
			// this category text exactly.
			pd = new PropDefinition("CONNECT_METHOD", "System.String");
			pd.DisplayName = @"Connection method";
			pd.Description = @"Connection method";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			pd.DefaultValue = "OPSYS";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CONNECT_METHOD", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("JDBC_DRIVER", "System.String");
			pd.DisplayName = @"JDBC driver";
			pd.Description = @"JDBC driver";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "JDBC_DRIVER", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("JDBC_CUSTOM_DRIVER", "System.String");
			pd.DisplayName = @"Custom JDBC driver";
			pd.Description = @"Custom JDBC driver";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "JDBC_CUSTOM_DRIVER", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// Boolean with no default set. The String definition DB_URL that follows is a separate
			// property; nothing in this method links the two.
			pd = new PropDefinition("JDBC_CUSTOM_URL", "System.Boolean");
			pd.DisplayName = @"Use custom JDBC URL";
			pd.Description = @"Use custom JDBC URL";
			pd.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "JDBC_CUSTOM_URL", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("DB_URL", "System.String");
			pd.DisplayName = @"Custom JDBC URL";
			pd.Description = @"Custom JDBC URL";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			// DB_URL, CS_DBNAME, CS_SERVER, USER_ID and USER_PASSWORD also carry Export=false,
			// besides DTALIB and PGMLIB.
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "DB_URL", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CS_USETOCONNECT", "System.String");
			pd.DisplayName = @"Connect using";
			pd.Description = @"Connect using";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			// String default for a StandardValuesConverter property, as with ACCESS_TECHNO and
			// CONNECT_METHOD above.
			pd.DefaultValue = "Driver";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_USETOCONNECT", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CS_DSNAME", "System.String");
			pd.DisplayName = @"Data source name";
			pd.Description = @"Data source name";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_DSNAME", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CS_DRVNAME", "System.String");
			pd.DisplayName = @"Driver name";
			pd.Description = @"Driver name";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_DRVNAME", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CS_FLEDSNAME", "System.String");
			pd.DisplayName = @"File data source name";
			pd.Description = @"File data source name";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_FLEDSNAME", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CS_DBNAME", "System.String");
			pd.DisplayName = @"Database name";
			pd.Description = @"Database name";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_DBNAME", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CS_SERVER", "System.String");
			pd.DisplayName = @"Server name";
			pd.Description = @"Server name";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_SERVER", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// Declared as System.String with StringConverter, not Int32, so its value is handled
			// as text like the other connection fields.
			pd = new PropDefinition("DBMS_PORT", "System.String");
			// Not a verbatim string, unlike most of its neighbours. The text has no backslash, so
			// the result is the same.
			pd.DisplayName = "Server TCP/IP port";
            pd.Description = @"Server TCP/IP port";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.AddFlag("OnlyDefault", "IfReadonly");
			// The DisplayName flag repeats the text already assigned to DisplayName. CS_CNTDLG is
			// the only other definition given this flag, with its own display text.
			pd.AddFlag("DisplayName", "Server TCP/IP port");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "DBMS_PORT", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CS_CONNECT", "System.String");
			pd.DisplayName = @"Connect to server";
			pd.Description = @"Connect to server";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			// String default for a StandardValuesConverter property.
			pd.DefaultValue = "First";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_CONNECT", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CS_CNTDLG", "System.String");
			pd.DisplayName = "Show connection dialog in WinForms";
			pd.Description = @"Show connection dialog in WinForms";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			// Same pattern as DBMS_PORT: the flag value is identical to the DisplayName set above.
			pd.AddFlag("DisplayName", "Show connection dialog in WinForms");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_CNTDLG", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("USER_ID", "System.String");
			pd.DisplayName = @"User id";
			pd.Description = @"User id";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			// USER_ID and USER_PASSWORD are the only definitions flagged ShowInRequiredWizard.
			// Both also carry Export=false.
			pd.AddFlag("ShowInRequiredWizard", "");
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "USER_ID", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("USER_PASSWORD", "System.String");
			pd.DisplayName = @"User password";
			pd.Description = @"User password";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			// The only place in Accept where an attribute is added. Every other definition ends up
			// with an empty Attributes array.
			attrs.Add(new IsPasswordAttribute());
			pd.AddFlag("ShowInRequiredWizard", "");
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "USER_PASSWORD", m_parentResolver, m_factory, false);
			// ToArray copies the list contents at this moment. The IsPasswordAttribute must
			// therefore be added before this line; anything added to attrs afterwards would not
			// reach pd.Attributes.
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("DS_DBMS_ADDINFO", "System.String");
			pd.DisplayName = "Additional connection string attributes";
			pd.Description = @"Additional connection string attributes";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "DS_DBMS_ADDINFO", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("IFX_SERVER_INST", "System.String");
			pd.DisplayName = @"Informix server instance";
			pd.Description = @"Informix server instance";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "IFX_SERVER_INST", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// Boolean with an explicit false default, unlike JDBC_CUSTOM_URL above, which sets
			// none.
			pd = new PropDefinition("USE_JDBC_DATASOURCE", "System.Boolean");
			pd.DisplayName = @"Use datasource for web based applications";
			pd.Description = @"Use datasource for web based applications";
			pd.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "USE_JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("JDBC_DATASOURCE", "System.String");
			pd.DisplayName = @"JDBC datasource";
			pd.Description = @"JDBC datasource";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Connection information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// Starts the "Server connection pooling" group, which holds seven definitions through
			// RecycleRWMin. Its two booleans, PoolRWEnabled and UnlimitedRWPool, both default to
			// true.
			pd = new PropDefinition("PoolRWEnabled", "System.Boolean");
			pd.DisplayName = "Enable connection pooling";
			pd.Description = @"Enable connection pooling";
			pd.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Server connection pooling";

			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "PoolRWEnabled", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("UnlimitedRWPool", "System.Boolean");
			pd.DisplayName = @"Unlimited size";
			pd.Description = @"Unlimited size";
			pd.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Server connection pooling";

			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "UnlimitedRWPool", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("POOLSIZE_RW", "System.Int32");
			pd.DisplayName = @"Size";
			pd.Description = @"Size";
			pd.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Server connection pooling";

			// Int32 default of 10 boxes as Int32, matching the declared type.
			pd.DefaultValue = 10;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "POOLSIZE_RW", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("POOL_STARTUP", "System.String");
			pd.DisplayName = @"Create all pool connections at startup";
			pd.Description = @"Create all pool connections at startup";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings\Server connection pooling";

			// String default "No" rather than a bool, since this property is declared
			// System.String.
			pd.DefaultValue = "No";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "POOL_STARTUP", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("RecycleRW", "System.Boolean");
			pd.DisplayName = @"Recycle pool connections";
			pd.Description = @"Recycle pool connections";
			pd.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Server connection pooling";

			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "RecycleRW", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// The default below is the string "1", not the integer 1. The property is declared
			// System.String, and an int literal would box an Int32 that does not match.
			pd = new PropDefinition("RecycleRWType", "System.String");
			pd.DisplayName = @"Recycle type";
			pd.Description = @"Recycle type";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Access technology settings\Server connection pooling";

			pd.DefaultValue = "1";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "RecycleRWType", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("RecycleRWMin", "System.Int32");
			pd.DisplayName = @"Recycle time (minutes)";
			pd.Description = @"Recycle time (minutes)";
			pd.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Access technology settings\Server connection pooling";

			// Int32 default 30. The display text gives the unit as minutes.
			pd.DefaultValue = 30;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "RecycleRWMin", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// Starts the "Creation/Reorganization information" group, which runs through
			// COMMENT_ON. Several of its String definitions set no default.
			pd = new PropDefinition("CS_SCHEMA", "System.String");
			pd.DisplayName = @"Database schema";
			pd.Description = @"Database schema";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Creation/Reorganization information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CS_SCHEMA", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("PRIMARY_KEY_TYPE", "System.String");
			pd.DisplayName = @"Primary key definition";
			pd.Description = @"Primary key definition";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Creation/Reorganization information";

			pd.DefaultValue = "PK";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "PRIMARY_KEY_TYPE", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("CLUSTERED_PRIMARY_KEY", "System.String");
			pd.DisplayName = @"Primary key index clustering";
			// The only definition in Accept whose Description differs from its DisplayName. Every
			// other block repeats the same text in both.
			pd.Description = @"Select the type of clustering you need for the primary key index";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Creation/Reorganization information";

			// No default is set for this StandardValuesConverter property, unlike PRIMARY_KEY_TYPE
			// just above.
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "CLUSTERED_PRIMARY_KEY", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("DCL_REF_INT_DB", "System.String");
			pd.DisplayName = @"Declare referential integrity";
			pd.Description = @"Declare referential integrity";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Creation/Reorganization information";

			pd.DefaultValue = "Yes";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "DCL_REF_INT_DB", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// DFT_TBL_TBLSPACE, DFT_IDX_TBLSPACE and DFT_TMP_TBLSPACE are three separate String
			// properties with the same shape and no defaults.
			pd = new PropDefinition("DFT_TBL_TBLSPACE", "System.String");
			pd.DisplayName = @"Default tables storage area";
			pd.Description = @"Default tables storage area";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Creation/Reorganization information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "DFT_TBL_TBLSPACE", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("DFT_IDX_TBLSPACE", "System.String");
			pd.DisplayName = @"Default indices storage area";
			pd.Description = @"Default indices storage area";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Creation/Reorganization information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "DFT_IDX_TBLSPACE", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("DFT_TMP_TBLSPACE", "System.String");
			pd.DisplayName = @"Default temporary storage area";
			pd.Description = @"Default temporary storage area";
			pd.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Creation/Reorganization information";

			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "DFT_TMP_TBLSPACE", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("COMMENT_ON", "System.String");
			pd.DisplayName = @"Generate COMMENT ON statements";
			pd.Description = @"Generate COMMENT ON statements";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Creation/Reorganization information";

			pd.DefaultValue = "No";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "COMMENT_ON", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			// Starts the final "Database information" group, which runs through LOCK_RETRY.
			pd = new PropDefinition("INFORMIX_SERVER", "System.String");
			pd.DisplayName = @"Server";
			pd.Description = @"Server";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Database information";

			// String default for a StandardValuesConverter property, stored exactly as written.
			pd.DefaultValue = "ol";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "INFORMIX_SERVER", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("INFORMIX_DB", "System.String");
			pd.DisplayName = @"Database type";
			pd.Description = @"Database type";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Database information";

			pd.DefaultValue = "ANSI";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "INFORMIX_DB", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("INFX_LOCK", "System.String");
			pd.DisplayName = @"Lock mode";
			pd.Description = @"Lock mode";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Database information";

			pd.DefaultValue = "NONE";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "INFX_LOCK", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("INFORMIX_VERSION", "System.String");
			pd.DisplayName = @"Informix Version";
			pd.Description = @"Informix Version";
			pd.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Datastores\Database information";

			// Default is the string "9", matching the declared System.String type, not an Int32.
			pd.DefaultValue = "9";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "INFORMIX_VERSION", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("WAIT_RECORD", "System.Int32");
			pd.DisplayName = @"Lock time-out (seconds)";
			pd.Description = @"Lock time-out (seconds)";
			pd.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Database information";

			// An explicit default of 0 is set here, which differs from leaving DefaultValue unset
			// as HelpKeyword does. The display text gives the unit as seconds.
			pd.DefaultValue = 0;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "WAIT_RECORD", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("LOCK_RETRY", "System.Int32");
			pd.DisplayName = @"Lock retry count";
			pd.Description = @"Lock retry count";
			pd.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Datastores\Database information";

			// Int32 default 10, the same value as POOLSIZE_RW but a separate property.
			pd.DefaultValue = 10;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers(@"DS_INFORMIX", "LOCK_RETRY", m_parentResolver, m_factory, false);
			pd.Attributes = attrs.ToArray();
			// Last definition added. The collection now holds every definition from this method,
			// in the order written, after whatever it held before the call.
			properties.Add(pd);
		}
	}
}
