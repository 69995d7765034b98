/*
 * Fills a property-definition collection with the fixed set of settings registered under the
 * "DS_DB2400" key, for use by the surrounding property framework. Accept first gives the
 * collection a context resolver from a shared static factory. It then builds each definition in
 * turn: name and type name, display text, converter type name, category path, an optional default,
 * optional flags, resolvers and an attribute array. Only then is the definition added. Every
 * definition is wired through SetResolvers with the same static factory and the same static parent
 * resolver, so all of them share one resolution setup.
 */
using System;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Loader with no instance fields: its state lives in static fields, so every instance fills a
	/// collection in exactly the same way and instances can be created freely.
	/// </summary>
	public sealed class DS_DB2400DefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the type is initialised and shared by every instance and every Accept
		/// call. It supplies both the collection's context resolver and the resolver wiring of each
		/// definition, so replacing it changes how every property below is resolved.
		/// </summary>
		private static IResolverFactory m_factory = new DS_DB2400PropertyResolverFactory();
		/// <summary>
		/// Nothing in this class assigns this field after its initialiser, so each SetResolvers
		/// call below passes null as the parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Does not clear or check the collection first; it only sets the context resolver and
		/// appends definitions. What a second call on the same collection does with names already
		/// present is decided by PropDefinitionCollection.Add, not here.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, so the collection already carries its context
			// resolver when the first Add runs. Calling Accept again overwrites this value with
			// whatever the factory returns at that time.
			properties.ContextResolver = m_factory.GetContextResolver();

			// One variable is reused for every block. Each block starts by assigning a fresh
			// PropDefinition, so later setter calls never touch a definition that was already
			// added; a new block must keep that first assignment or it would change the previous
			// property.
			PropDefinition definition;

			// Each block follows the same pattern: the constructor takes the property name and the
			// CLR type name as a string, and the same name is repeated in the SetResolvers call.
			// No DefaultValue is assigned to this property, so its default is whatever
			// PropDefinition starts with.
			definition = new PropDefinition("HelpKeyword", "System.Int32");
			// DisplayName and Description carry the same text in every block except the last one,
			// where the description differs.
			definition.DisplayName = @"HelpKeyword";
			definition.Description = @"HelpKeyword";
			// The converter is named by an assembly-qualified string rather than a Type, so the
			// compiler cannot check it. A misspelt name surfaces only when something resolves the
			// string. Every Int32 property in this method uses Int32Converter and every Boolean
			// one uses BooleanConverter.
			definition.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Verbatim strings keep the backslashes literal, so the category is a path; deeper
			// paths such as "\Datastores\Access technology settings\Connection information" nest
			// under their shorter prefixes.
			definition.Category = @"\Datastores";
			// Every block creates its own list, and all of them stay empty except the one for
			// USER_PASSWORD. ToArray on an empty list yields a zero-length array, so Attributes is
			// never left null by this method.
			List<Attribute> attributes_17 = new List<Attribute>();
			// The arguments are the shared "DS_DB2400" key, the property name (matching the
			// constructor argument), the shared parent resolver, the shared factory and false.
			// Every block in this method passes the same false, so a new property copied from here
			// should keep those arguments and change only the name.
			definition.Resolvers.SetResolvers("DS_DB2400", "HelpKeyword", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_17.ToArray();
			// Add is the last step of each block, so the collection only receives a definition
			// after all its settings, flags and resolvers have been applied.
			properties.Add(definition);

			definition = new PropDefinition("REORG_GEN", "System.Int32");
			definition.DisplayName = @"Reorganization generator";
			definition.Description = @"Reorganization generator";
			definition.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores";
			// The boxed int 8 matches the declared "System.Int32" type. In each block the
			// default's literal kind agrees with the type name (int for Int32, bool for Boolean,
			// string for String), and a changed type name should bring a matching default.
			definition.DefaultValue = 8;
			List<Attribute> attributes_118 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "REORG_GEN", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_118.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("MAIN_DS", "System.Boolean");
			definition.DisplayName = @"Main datastore";
			definition.Description = @"Main datastore";
			definition.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores";
			// A bool literal matches the "System.Boolean" type name given in the constructor.
			definition.DefaultValue = true;
			List<Attribute> attributes_119 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "MAIN_DS", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_119.ToArray();
			properties.Add(definition);

			// The value is typed as a plain string with StringConverter, so this code imposes no
			// timestamp format; any text is accepted as far as this definition goes.
			definition = new PropDefinition("DS_LAST_CHANGE", "System.String");
			definition.DisplayName = @"Timestamp last change";
			definition.Description = @"Timestamp last change";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores";
			List<Attribute> attributes_120 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "DS_LAST_CHANGE", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_120.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("ACCESS_TECHNO", "System.String");
			definition.DisplayName = @"Access technology to set";
			definition.Description = @"Access technology to set";
			// String properties here use one of two converters, StringConverter or the properties
			// library's StandardValuesConverter; the choice is made per property by this string
			// alone.
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// First property in a second-level category; the remaining blocks move down through
			// deeper category paths rather than staying in "\Datastores".
			definition.Category = @"\Datastores\Access technology settings";
			// The default is a string because the declared type is System.String.
			definition.DefaultValue = "ADONET";
			List<Attribute> attributes_121 = new List<Attribute>();
			// ACCESS_TECHNO is the only property in this method that gets the "OnlyDefault" flag.
			// It is added before SetResolvers, which matches the order used in every other block
			// that has flags.
			definition.AddFlag("OnlyDefault", "IfReadonly");
			definition.Resolvers.SetResolvers("DS_DB2400", "ACCESS_TECHNO", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_121.ToArray();
			properties.Add(definition);

			// A plain string property with no default and no flags, so only its name, text,
			// converter and category set it apart.
			definition = new PropDefinition("CS_RPCPGML", "System.String");
			definition.DisplayName = @"List of external stored procedures";
			definition.Description = @"List of external stored procedures";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings";
			List<Attribute> attributes_122 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_RPCPGML", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_122.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("DTALIB", "System.String");
			definition.DisplayName = @"Data library name";
			definition.Description = @"Data library name";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings";
			List<Attribute> attributes_123 = new List<Attribute>();
			// "Export" with the value "false" is added to seven properties in this method: DTALIB,
			// PGMLIB, DB_URL, CS_DBNAME, CS_SERVER, USER_ID and USER_PASSWORD.
			definition.AddFlag("Export", "false");
			// Only DTALIB and PGMLIB carry this flag. Here it is given with an empty value, so its
			// name is what sets it apart.
			definition.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			definition.Resolvers.SetResolvers("DS_DB2400", "DTALIB", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_123.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("PGMLIB", "System.String");
			definition.DisplayName = @"Programs library name";
			definition.Description = @"Programs library name";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings";
			List<Attribute> attributes_124 = new List<Attribute>();
			// Same two flags as DTALIB, in the same order, so these two properties are flagged
			// identically.
			definition.AddFlag("Export", "false");
			definition.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			definition.Resolvers.SetResolvers("DS_DB2400", "PGMLIB", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_124.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CREATE_SAVF", "System.String");
			definition.DisplayName = @"Create save file";
			definition.Description = @"Create save file";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Access technology settings";
			// "Yes" is stored as a string, not a bool, because the declared type is System.String
			// and the converter is StandardValuesConverter. The same is true for the "Yes" and
			// "No" defaults of SORT_ATTRIBUTES, POOL_STARTUP, DCL_REF_INT_DB and COMMENT_ON.
			definition.DefaultValue = "Yes";
			List<Attribute> attributes_125 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CREATE_SAVF", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_125.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("JRN400", "System.String");
			definition.DisplayName = @"Name of journal";
			definition.Description = @"Name of journal";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings";
			// The verbatim @ prefix makes no difference for a string without backslashes or
			// quotes; @"QSQJRN" and "QSQJRN" are the same value.
			definition.DefaultValue = @"QSQJRN";
			List<Attribute> attributes_126 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "JRN400", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_126.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("SORT_ATTRIBUTES", "System.String");
			definition.DisplayName = @"Order attributes in file";
			definition.Description = @"Order attributes in file";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Access technology settings";
			definition.DefaultValue = "Yes";
			List<Attribute> attributes_127 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "SORT_ATTRIBUTES", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_127.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CONNECT_METHOD", "System.String");
			definition.DisplayName = @"Connection method";
			definition.Description = @"Connection method";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// First property of the third-level "Connection information" category, which holds
			// every block from here through JDBC_DATASOURCE.
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			definition.DefaultValue = "OPSYS";
			List<Attribute> attributes_128 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CONNECT_METHOD", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_128.ToArray();
			properties.Add(definition);

			// Uses StandardValuesConverter but sets no default, unlike most other
			// StandardValuesConverter properties in this method; ADONET_DRIVER and CS_CNTDLG are
			// the other two without one.
			definition = new PropDefinition("JDBC_DRIVER", "System.String");
			definition.DisplayName = @"JDBC driver";
			definition.Description = @"JDBC driver";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_129 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "JDBC_DRIVER", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_129.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("ADONET_DRIVER", "System.String");
			definition.DisplayName = @"ADO.NET provider";
			definition.Description = @"ADO.NET provider";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_130 = new List<Attribute>();
			// The "DisplayName" flag repeats the DisplayName text set above. Renaming this
			// property means changing both strings, as it does for CS_CNTDLG and OS400_VERSION,
			// the other two properties with this flag.
			definition.AddFlag("DisplayName", @"ADO.NET provider");
			definition.Resolvers.SetResolvers("DS_DB2400", "ADONET_DRIVER", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_130.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("JDBC_CUSTOM_DRIVER", "System.String");
			definition.DisplayName = @"Custom JDBC driver";
			definition.Description = @"Custom JDBC driver";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_131 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "JDBC_CUSTOM_DRIVER", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_131.ToArray();
			properties.Add(definition);

			// Boolean with no DefaultValue assigned, unlike USE_JDBC_DATASOURCE further down,
			// which sets false explicitly.
			definition = new PropDefinition("JDBC_CUSTOM_URL", "System.Boolean");
			definition.DisplayName = @"Use custom JDBC URL";
			definition.Description = @"Use custom JDBC URL";
			definition.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_132 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "JDBC_CUSTOM_URL", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_132.ToArray();
			properties.Add(definition);

			// DB_URL is typed as String and stands next to the Boolean JDBC_CUSTOM_URL, whose
			// display name refers to a custom JDBC URL. This method itself creates no link between
			// the two values.
			definition = new PropDefinition("DB_URL", "System.String");
			definition.DisplayName = @"Custom JDBC URL";
			definition.Description = @"Custom JDBC URL";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_133 = new List<Attribute>();
			// This property gets only the "Export" flag, not the wizard flags used for DTALIB and
			// PGMLIB.
			definition.AddFlag("Export", "false");
			definition.Resolvers.SetResolvers("DS_DB2400", "DB_URL", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_133.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_USETOCONNECT", "System.String");
			definition.DisplayName = @"Connect using";
			definition.Description = @"Connect using";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			// String default picked from StandardValuesConverter values; it is a plain string
			// literal, so changing it here is not checked against any list at compile time.
			definition.DefaultValue = "Driver";
			List<Attribute> attributes_134 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_USETOCONNECT", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_134.ToArray();
			properties.Add(definition);

			// CS_DSNAME, CS_DRVNAME, CS_FLEDSNAME and CS_CATALOG share one shape: String type,
			// StringConverter, the "Connection information" category, no default and no flags.
			definition = new PropDefinition("CS_DSNAME", "System.String");
			definition.DisplayName = @"Data source name";
			definition.Description = @"Data source name";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_135 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_DSNAME", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_135.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_DRVNAME", "System.String");
			definition.DisplayName = @"Driver name";
			definition.Description = @"Driver name";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_136 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_DRVNAME", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_136.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_FLEDSNAME", "System.String");
			definition.DisplayName = @"File data source name";
			definition.Description = @"File data source name";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_137 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_FLEDSNAME", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_137.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_CATALOG", "System.String");
			definition.DisplayName = @"Initial catalog";
			definition.Description = @"Initial catalog";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_138 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_CATALOG", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_138.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_DBNAME", "System.String");
			definition.DisplayName = @"Database name";
			definition.Description = @"Database name";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_139 = new List<Attribute>();
			// CS_DBNAME and CS_SERVER carry the "Export" flag, while the neighbouring CS_CATALOG
			// does not.
			definition.AddFlag("Export", "false");
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_DBNAME", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_139.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_SERVER", "System.String");
			definition.DisplayName = @"Server name";
			definition.Description = @"Server name";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_140 = new List<Attribute>();
			definition.AddFlag("Export", "false");
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_SERVER", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_140.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_CONNECT", "System.String");
			definition.DisplayName = @"Connect to server";
			definition.Description = @"Connect to server";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			// "First" is the string default of a StandardValuesConverter property; as with the
			// other defaults, nothing here checks it against the converter's values.
			definition.DefaultValue = "First";
			List<Attribute> attributes_141 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_CONNECT", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_141.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_CNTDLG", "System.String");
			definition.DisplayName = @"Show connection dialog in WinForms";
			definition.Description = @"Show connection dialog in WinForms";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_142 = new List<Attribute>();
			// Second use of the "DisplayName" flag; its text matches the DisplayName property
			// exactly.
			definition.AddFlag("DisplayName", @"Show connection dialog in WinForms");
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_CNTDLG", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_142.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("USER_ID", "System.String");
			definition.DisplayName = @"User id";
			definition.Description = @"User id";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_143 = new List<Attribute>();
			// "ShowInRequiredWizard" appears only on USER_ID and USER_PASSWORD. Each of them also
			// gets "Export" with "false", added after the wizard flag.
			definition.AddFlag("ShowInRequiredWizard", "");
			definition.AddFlag("Export", "false");
			definition.Resolvers.SetResolvers("DS_DB2400", "USER_ID", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_143.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("USER_PASSWORD", "System.String");
			definition.DisplayName = @"User password";
			definition.Description = @"User password";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_144 = new List<Attribute>();
			// The only block that puts an attribute in its list, so USER_PASSWORD is the only
			// definition whose Attributes array is not empty. The attribute is added before
			// ToArray is called; an attribute added after that line would not reach the
			// definition.
			attributes_144.Add(new IsPasswordAttribute());
			// The flags repeat USER_ID's in the same order, so the two credential properties
			// differ only by the password attribute above.
			definition.AddFlag("ShowInRequiredWizard", "");
			definition.AddFlag("Export", "false");
			definition.Resolvers.SetResolvers("DS_DB2400", "USER_PASSWORD", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_144.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("DS_DBMS_ADDINFO", "System.String");
			definition.DisplayName = @"Additional connection string attributes";
			definition.Description = @"Additional connection string attributes";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_145 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "DS_DBMS_ADDINFO", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_145.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("USE_JDBC_DATASOURCE", "System.Boolean");
			definition.DisplayName = @"Use datasource for web based applications";
			definition.Description = @"Use datasource for web based applications";
			definition.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			// An explicit false default, written as a bool to match the System.Boolean type.
			definition.DefaultValue = false;
			List<Attribute> attributes_146 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "USE_JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_146.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("JDBC_DATASOURCE", "System.String");
			definition.DisplayName = @"JDBC datasource";
			definition.Description = @"JDBC datasource";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Connection information";
			List<Attribute> attributes_147 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_147.ToArray();
			properties.Add(definition);

			// Start of the "Server connection pooling" category, which covers the blocks through
			// RecycleRWMin. Their defaults are true, true, 10, "No", true, "1" and 30, in source
			// order.
			definition = new PropDefinition("PoolRWEnabled", "System.Boolean");
			definition.DisplayName = @"Enable connection pooling";
			definition.Description = @"Enable connection pooling";
			definition.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Server connection pooling";
			definition.DefaultValue = true;
			List<Attribute> attributes_148 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "PoolRWEnabled", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_148.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("UnlimitedRWPool", "System.Boolean");
			definition.DisplayName = @"Unlimited size";
			definition.Description = @"Unlimited size";
			definition.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Server connection pooling";
			definition.DefaultValue = true;
			List<Attribute> attributes_149 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "UnlimitedRWPool", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_149.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("POOLSIZE_RW", "System.Int32");
			definition.DisplayName = @"Size";
			definition.Description = @"Size";
			definition.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Server connection pooling";
			// Int32 default of 10, boxed as an int to match "System.Int32".
			definition.DefaultValue = 10;
			List<Attribute> attributes_150 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "POOLSIZE_RW", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_150.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("POOL_STARTUP", "System.String");
			definition.DisplayName = @"Create all pool connections at startup";
			definition.Description = @"Create all pool connections at startup";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Access technology settings\Server connection pooling";
			// String "No" rather than a bool, since the type is System.String with
			// StandardValuesConverter.
			definition.DefaultValue = "No";
			List<Attribute> attributes_151 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "POOL_STARTUP", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_151.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("RecycleRW", "System.Boolean");
			definition.DisplayName = @"Recycle pool connections";
			definition.Description = @"Recycle pool connections";
			definition.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Server connection pooling";
			definition.DefaultValue = true;
			List<Attribute> attributes_152 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "RecycleRW", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_152.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("RecycleRWType", "System.String");
			definition.DisplayName = @"Recycle type";
			definition.Description = @"Recycle type";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Access technology settings\Server connection pooling";
			// The default is the string "1", not the int 1, because the declared type is
			// System.String. Assigning an int here would break the pattern that every default
			// matches its declared type.
			definition.DefaultValue = "1";
			List<Attribute> attributes_153 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "RecycleRWType", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_153.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("RecycleRWMin", "System.Int32");
			definition.DisplayName = @"Recycle time (minutes)";
			definition.Description = @"Recycle time (minutes)";
			definition.ConverterTypeName = @"System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Access technology settings\Server connection pooling";
			// An int default of 30; the display name gives the unit as minutes.
			definition.DefaultValue = 30;
			List<Attribute> attributes_154 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "RecycleRWMin", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_154.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("PRIMARY_KEY_TYPE", "System.String");
			definition.DisplayName = @"Primary key definition";
			definition.Description = @"Primary key definition";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// Start of the "Creation/Reorganization information" category. The slash is an
			// ordinary character inside the category name; only backslashes separate levels.
			definition.Category = @"\Datastores\Creation/Reorganization information";
			// "PK" is a string default of a StandardValuesConverter property, like the "Yes" and
			// "No" defaults that follow in this category.
			definition.DefaultValue = "PK";
			List<Attribute> attributes_155 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "PRIMARY_KEY_TYPE", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_155.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("DCL_REF_INT_DB", "System.String");
			definition.DisplayName = @"Declare referential integrity";
			definition.Description = @"Declare referential integrity";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Creation/Reorganization information";
			definition.DefaultValue = "Yes";
			List<Attribute> attributes_156 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "DCL_REF_INT_DB", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_156.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("COMMENT_ON", "System.String");
			definition.DisplayName = @"Generate COMMENT ON statements";
			definition.Description = @"Generate COMMENT ON statements";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Creation/Reorganization information";
			definition.DefaultValue = "No";
			List<Attribute> attributes_157 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "COMMENT_ON", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_157.ToArray();
			properties.Add(definition);

			// First property of the "Database information" category, which holds the blocks
			// through the end of the method. This one has no default.
			definition = new PropDefinition("CS_LIBL400", "System.String");
			definition.DisplayName = @"Library list";
			definition.Description = @"Library list";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Database information";
			List<Attribute> attributes_158 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_LIBL400", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_158.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("OS400_VERSION", "System.String");
			definition.DisplayName = @"OS for iSeries version";
			definition.Description = @"OS for iSeries version";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Database information";
			definition.DefaultValue = "V5R4";
			List<Attribute> attributes_159 = new List<Attribute>();
			// Third and last use of the "DisplayName" flag, again equal to the DisplayName text.
			definition.AddFlag("DisplayName", @"OS for iSeries version");
			definition.Resolvers.SetResolvers("DS_DB2400", "OS400_VERSION", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_159.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_PACKAGE400", "System.String");
			definition.DisplayName = @"SQL package name";
			definition.Description = @"SQL package name";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Database information";
			// CS_PACKAGE400 and CS_PACKGLIB400 use StringConverter but still carry string
			// defaults, so a default here does not depend on StandardValuesConverter being used.
			definition.DefaultValue = @"gxjava";
			List<Attribute> attributes_160 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_PACKAGE400", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_160.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("CS_PACKGLIB400", "System.String");
			definition.DisplayName = @"SQL package library";
			definition.Description = @"SQL package library";
			definition.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = @"\Datastores\Database information";
			definition.DefaultValue = @"QGPL";
			List<Attribute> attributes_161 = new List<Attribute>();
			definition.Resolvers.SetResolvers("DS_DB2400", "CS_PACKGLIB400", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_161.ToArray();
			properties.Add(definition);

			definition = new PropDefinition("DB2400_DATE_DATATYPE", "System.String");
			definition.DisplayName = @"Date data type definition";
			// The only block whose Description differs from its DisplayName; every other block
			// passes the same text to both.
			definition.Description = @"Sets the DBMS data type to use for EldeRen' Date data type";
			definition.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.Category = @"\Datastores\Database information";
			definition.DefaultValue = "Character";
			List<Attribute> attributes_162 = new List<Attribute>();
			// Last definition added. Accept returns nothing, so a caller sees the result only
			// through the collection passed in.
			definition.Resolvers.SetResolvers("DS_DB2400", "DB2400_DATE_DATATYPE", m_parentResolver, m_factory, false);
			definition.Attributes = attributes_162.ToArray();
			properties.Add(definition);
		}
	}
}
