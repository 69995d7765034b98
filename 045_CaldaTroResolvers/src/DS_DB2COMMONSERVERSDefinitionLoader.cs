/*
 * Registers a fixed list of property definitions with a caller-supplied collection, one definition
 * per setting, grouped into categories for the owner key "DS_DB2COMMONSERVERS". The caller passes
 * a PropDefinitionCollection to Accept, which first installs a context resolver from the shared
 * factory and then builds and adds each definition in turn. Every definition is wired to the same
 * static factory and static parent-resolver field, so both are shared by all instances and all
 * calls. The list and the order of definitions are fixed in code; nothing is read from outside.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implements IDefinitionLoader with a single entry point, Accept, and holds no per-instance
	/// state. Any number of instances behave identically because both fields are static. It is
	/// sealed, so the definition list cannot be extended by subclassing; a new setting means a new
	/// block inside Accept.
	/// </summary>
	public sealed class DS_DB2COMMONSERVERSDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is initialized, and shared by every Accept call on every
		/// instance. Accept uses it for the collection's context resolver and passes it to each
		/// SetResolvers call.
		/// </summary>
		static IResolverFactory m_factory = new DS_DB2COMMONSERVERSPropertyResolverFactory();
		/// <summary>
		/// Starts as null and is never assigned in this class, so each SetResolvers call below
		/// receives null as its parent-resolver argument. Because the field is static and not
		/// readonly, any assignment would affect every later Accept call on every instance.
		/// </summary>
		static IParentResolver m_parentResolver = null;
		/// <summary>
		/// Mutates the given collection: it sets ContextResolver and then adds fifty definitions in
		/// the order written, so anything that lists them by insertion order sees that order. Each
		/// call builds new PropDefinition objects. What the collection does with a name it already
		/// holds, for example when Accept runs twice on the same collection, depends on Add. If a
		/// step throws partway, the definitions added so far and the new ContextResolver stay on
		/// the collection.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added, so the collection already has its context
			// resolver when the first Add call reaches it.
			properties.ContextResolver = m_factory.GetContextResolver();
			// Reused for every definition. Each block creates a new object before setting fields,
			// so no setting carries over from the previous definition.
			PropDefinition propDefinition;
			// The second argument names the value type as a string, not a Type. Every other block
			// follows the same order: construct, set display text, set the converter name, set the
			// category, optionally set a default, then set flags, resolvers and attributes, and
			// finally call Add.
			propDefinition = new PropDefinition("HelpKeyword", "System.Int32");
			propDefinition.DisplayName = "HelpKeyword";
			propDefinition.Description = "HelpKeyword";
			// The converter is named by its assembly-qualified type name as a string, so the
			// compiler does not check it. A typo here is not caught at build time. The converter
			// named should match the value type given to the constructor, and this one does: an
			// Int32Converter for "System.Int32".
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// In C#, "\\" is one backslash, so the category is the path \Datastores. Later blocks
			// add deeper levels such as \Datastores\Access technology settings\Connection
			// information. Properties that share a path string are grouped together.
			propDefinition.Category = "\\Datastores";
			// This and every later block start from a fresh, empty list. Without that, an
			// IsPasswordAttribute added for a password field would carry over into the attributes
			// of every definition after it.
			List<Attribute> attributes = new List<Attribute>();
			// The first two arguments are the owner key and the property name. The name repeats
			// the one given to the constructor, so a rename must change both strings. The last
			// argument is the literal false in all fifty calls.
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "HelpKeyword", m_parentResolver, m_factory, false);
			// Converts the list to an array after the flags and resolvers are set. An empty list
			// gives a zero-length array rather than null, so Attributes is never left unset by
			// this method.
			propDefinition.Attributes = attributes.ToArray();
			// Adds the finished definition. Each definition is added only after all of its fields
			// are filled in, so the collection never holds a partly configured one from this
			// method.
			properties.Add(propDefinition);
			// HelpKeyword above sets no DefaultValue. This block does, so the two show both
			// shapes: with and without a default.
			propDefinition = new PropDefinition("REORG_GEN", "System.Int32");
			propDefinition.DisplayName = "Reorganization generator";
			propDefinition.Description = "Reorganization generator";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores";
			// The literal 8 boxes as an Int32, matching the "System.Int32" type name. Writing "8"
			// would store a string default on an integer property, which is what DB2UDB_VERSION
			// does deliberately because that property is declared as a string.
			propDefinition.DefaultValue = 8;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "REORG_GEN", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The first Boolean definition. The pattern is the same, with BooleanConverter and a
			// boxed bool default.
			propDefinition = new PropDefinition("MAIN_DS", "System.Boolean");
			propDefinition.DisplayName = "Main datastore";
			propDefinition.Description = "Main datastore";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores";
			// Boxes a bool, consistent with the "System.Boolean" type name above.
			propDefinition.DefaultValue = true;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "MAIN_DS", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// This block and the three before it make up all the definitions in the top-level
			// \Datastores category. Everything after this one sits in a subcategory.
			propDefinition = new PropDefinition("DS_LAST_CHANGE", "System.String");
			propDefinition.DisplayName = "Timestamp last change";
			propDefinition.Description = "Timestamp last change";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DS_LAST_CHANGE", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Opens the \Datastores\Access technology settings group. It holds seven definitions,
			// from ACCESS_TECHNO through SORT_ATTRIBUTES.
			propDefinition = new PropDefinition("ACCESS_TECHNO", "System.String");
			propDefinition.DisplayName = "Access technology to set";
			propDefinition.Description = "Access technology to set";
			// Unlike the System.ComponentModel converters, this one comes from the imported
			// Jalnora.Common.Properties assembly. The string-typed choices in this file (for
			// example ACCESS_TECHNO, CREATE_SAVF, CONNECT_METHOD, POOL_STARTUP) use it. Where its
			// candidate values come from is not defined in this method.
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// The backslash inside the literal adds a nested level under \Datastores.
			propDefinition.Category = "\\Datastores\\Access technology settings";
			// A plain string default. With StandardValuesConverter, this text is stored as given;
			// nothing here checks it against any list of allowed values.
			propDefinition.DefaultValue = "ADONET";
			attributes = new List<Attribute>();
			// Flags are name/value string pairs. Only this definition and DBMS_PORT carry the
			// "OnlyDefault" flag, both with the value "IfReadonly".
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "ACCESS_TECHNO", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A plain string with no default and no flags; the minimal form of a block.
			propDefinition = new PropDefinition("CS_RPCPGML", "System.String");
			propDefinition.DisplayName = "List of external stored procedures";
			propDefinition.Description = "List of external stored procedures";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_RPCPGML", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// DTALIB and PGMLIB are set up the same way: string type, no default, and the same two
			// flags added in the same order.
			propDefinition = new PropDefinition("DTALIB", "System.String");
			propDefinition.DisplayName = "Data library name";
			propDefinition.Description = "Data library name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings";
			attributes = new List<Attribute>();
			// The value is the string "false", not a bool. It is passed through AddFlag as text.
			// The same "Export" flag with "false" appears on DTALIB, PGMLIB, DB_URL, CS_DBNAME,
			// CS_SERVER, USER_ID and USER_PASSWORD.
			propDefinition.AddFlag("Export", "false");
			// Only DTALIB and PGMLIB carry this flag. The value passed is the empty literal.
			propDefinition.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DTALIB", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("PGMLIB", "System.String");
			propDefinition.DisplayName = "Programs library name";
			propDefinition.Description = "Programs library name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings";
			attributes = new List<Attribute>();
			propDefinition.AddFlag("Export", "false");
			propDefinition.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "PGMLIB", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// One of three definitions in this group that use StandardValuesConverter, each with a
			// string default.
			propDefinition = new PropDefinition("CREATE_SAVF", "System.String");
			propDefinition.DisplayName = "Create save file";
			propDefinition.Description = "Create save file";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Access technology settings";
			// A string default on a string property. "Yes" is also the default for SORT_ATTRIBUTES
			// and DCL_REF_INT_DB.
			propDefinition.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CREATE_SAVF", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A plain StringConverter property that still has a default, showing that a default
			// does not depend on the converter kind.
			propDefinition = new PropDefinition("JRN400", "System.String");
			propDefinition.DisplayName = "Name of journal";
			propDefinition.Description = "Name of journal";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings";
			// The only default in this group set on a plain StringConverter property.
			propDefinition.DefaultValue = "QSQJRN";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "JRN400", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Last definition in the Access technology settings group; the next block moves one
			// level deeper.
			propDefinition = new PropDefinition("SORT_ATTRIBUTES", "System.String");
			propDefinition.DisplayName = "Order attributes in file";
			propDefinition.Description = "Order attributes in file";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Access technology settings";
			propDefinition.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "SORT_ATTRIBUTES", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Opens \Datastores\Access technology settings\Connection information, the largest
			// group. It holds twenty definitions, from CONNECT_METHOD through JDBC_DATASOURCE.
			propDefinition = new PropDefinition("CONNECT_METHOD", "System.String");
			propDefinition.DisplayName = "Connection method";
			propDefinition.Description = "Connection method";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// The category path now has three levels. Every definition through JDBC_DATASOURCE
			// repeats this exact string, and a small difference in spelling would put a property
			// in a separate group.
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			propDefinition.DefaultValue = "OPSYS";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CONNECT_METHOD", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A StandardValuesConverter property with no DefaultValue, unlike the other
			// standard-value properties in this group.
			propDefinition = new PropDefinition("JDBC_DRIVER", "System.String");
			propDefinition.DisplayName = "JDBC driver";
			propDefinition.Description = "JDBC driver";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "JDBC_DRIVER", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The string that holds a custom driver name. This method records no link between it
			// and JDBC_DRIVER; each is defined and added independently.
			propDefinition = new PropDefinition("JDBC_CUSTOM_DRIVER", "System.String");
			propDefinition.DisplayName = "Custom JDBC driver";
			propDefinition.Description = "Custom JDBC driver";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "JDBC_CUSTOM_DRIVER", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A Boolean toggle that sits next to the string DB_URL. As with every pair in this
			// file, no dependency between the two is expressed here.
			propDefinition = new PropDefinition("JDBC_CUSTOM_URL", "System.Boolean");
			propDefinition.DisplayName = "Use custom JDBC URL";
			propDefinition.Description = "Use custom JDBC URL";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "JDBC_CUSTOM_URL", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The display name differs from the property name given to the constructor. Lookups
			// elsewhere would use "DB_URL", while "Custom JDBC URL" is only display text.
			propDefinition = new PropDefinition("DB_URL", "System.String");
			propDefinition.DisplayName = "Custom JDBC URL";
			propDefinition.Description = "Custom JDBC URL";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			// The only flag on DB_URL; it does not carry the wizard-exclusion flag that DTALIB and
			// PGMLIB have.
			propDefinition.AddFlag("Export", "false");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DB_URL", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A StandardValuesConverter string with the default "Driver". The next three
			// definitions, CS_DSNAME, CS_DRVNAME and CS_FLEDSNAME, are plain strings with no
			// defaults.
			propDefinition = new PropDefinition("CS_USETOCONNECT", "System.String");
			propDefinition.DisplayName = "Connect using";
			propDefinition.Description = "Connect using";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			propDefinition.DefaultValue = "Driver";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_USETOCONNECT", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The same plain-string shape as CS_DRVNAME and CS_FLEDSNAME that follow. The three
			// differ only in their names and display text.
			propDefinition = new PropDefinition("CS_DSNAME", "System.String");
			propDefinition.DisplayName = "Data source name";
			propDefinition.Description = "Data source name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_DSNAME", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("CS_DRVNAME", "System.String");
			propDefinition.DisplayName = "Driver name";
			propDefinition.Description = "Driver name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_DRVNAME", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("CS_FLEDSNAME", "System.String");
			propDefinition.DisplayName = "File data source name";
			propDefinition.Description = "File data source name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_FLEDSNAME", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("CS_DBNAME", "System.String");
			propDefinition.DisplayName = "Database name";
			propDefinition.Description = "Database name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.AddFlag("Export", "false");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_DBNAME", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// CS_DBNAME and CS_SERVER each add only the Export flag, with no defaults.
			propDefinition = new PropDefinition("CS_SERVER", "System.String");
			propDefinition.DisplayName = "Server name";
			propDefinition.Description = "Server name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.AddFlag("Export", "false");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_SERVER", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Declared as a string with StringConverter, not Int32, so a port value is kept as
			// text and no numeric range is enforced by this definition.
			propDefinition = new PropDefinition("DBMS_PORT", "System.String");
			propDefinition.DisplayName = "Server TCP/IP port";
			propDefinition.Description = "Server TCP/IP port";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			// The second and last use of the "OnlyDefault"/"IfReadonly" flag in this file, after
			// ACCESS_TECHNO.
			propDefinition.AddFlag("OnlyDefault", "IfReadonly");
			// The flag repeats exactly the text set on DisplayName above. The two are stored
			// separately, so changing one does not change the other.
			propDefinition.AddFlag("DisplayName", "Server TCP/IP port");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DBMS_PORT", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A StandardValuesConverter string whose default is "First".
			propDefinition = new PropDefinition("CS_CONNECT", "System.String");
			propDefinition.DisplayName = "Connect to server";
			propDefinition.Description = "Connect to server";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			propDefinition.DefaultValue = "First";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_CONNECT", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A StandardValuesConverter string with no default.
			propDefinition = new PropDefinition("CS_CNTDLG", "System.String");
			propDefinition.DisplayName = "Show connection dialog in WinForms";
			propDefinition.Description = "Show connection dialog in WinForms";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			// As with DBMS_PORT, this flag holds the same text as the DisplayName property. A
			// change to the display text needs both places updated to keep them equal.
			propDefinition.AddFlag("DisplayName", "Show connection dialog in WinForms");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_CNTDLG", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// USER_ID and USER_PASSWORD are the only two definitions that add the
			// "ShowInRequiredWizard" flag, each alongside "Export" set to "false".
			propDefinition = new PropDefinition("USER_ID", "System.String");
			propDefinition.DisplayName = "User id";
			propDefinition.Description = "User id";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			// Added before "Export", the same order as in USER_PASSWORD. The flag value is the
			// empty literal.
			propDefinition.AddFlag("ShowInRequiredWizard", "");
			propDefinition.AddFlag("Export", "false");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "USER_ID", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The value type stays String; marking it as a password is done through the attribute
			// below, not through the type or the converter.
			propDefinition = new PropDefinition("USER_PASSWORD", "System.String");
			propDefinition.DisplayName = "User password";
			propDefinition.Description = "User password";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			// One of only two definitions whose attribute list is not empty; the other is
			// CC_USER_PASS. The fresh list created just above keeps this attribute from leaking
			// into DS_DBMS_ADDINFO.
			attributes.Add(new IsPasswordAttribute());
			propDefinition.AddFlag("ShowInRequiredWizard", "");
			propDefinition.AddFlag("Export", "false");
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "USER_PASSWORD", m_parentResolver, m_factory, false);
			// Here ToArray yields a one-element array holding the IsPasswordAttribute, instead of
			// the empty array every other block produces except CC_USER_PASS.
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A plain string with no default or flags.
			propDefinition = new PropDefinition("DS_DBMS_ADDINFO", "System.String");
			propDefinition.DisplayName = "Additional connection string attributes";
			propDefinition.Description = "Additional connection string attributes";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DS_DBMS_ADDINFO", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The only definition whose Description text differs from its DisplayName; every other
			// block sets the two to the same string.
			propDefinition = new PropDefinition("DS_ODBC_CNT_SRV_NAME", "System.String");
			propDefinition.DisplayName = "Service name or number";
			// The description adds a word that the display name omits. Code that shows Description
			// sees the longer text.
			propDefinition.Description = "DB2 service name or number";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			// A string default, not an integer. Although it looks numeric, it is stored and
			// returned as text because the property is declared as "System.String".
			propDefinition.DefaultValue = "50000";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DS_ODBC_CNT_SRV_NAME", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A Boolean with an explicit false default. JDBC_CUSTOM_URL, in contrast, sets no
			// DefaultValue at all.
			propDefinition = new PropDefinition("USE_JDBC_DATASOURCE", "System.Boolean");
			propDefinition.DisplayName = "Use datasource for web based applications";
			propDefinition.Description = "Use datasource for web based applications";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			propDefinition.DefaultValue = false;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "USE_JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The last definition in the Connection information group; it pairs by name with
			// USE_JDBC_DATASOURCE above, though no link is set here.
			propDefinition = new PropDefinition("JDBC_DATASOURCE", "System.String");
			propDefinition.DisplayName = "JDBC datasource";
			propDefinition.Description = "JDBC datasource";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Opens \Datastores\Access technology settings\Server connection pooling, which holds
			// seven definitions from PoolRWEnabled through RecycleRWMin.
			propDefinition = new PropDefinition("PoolRWEnabled", "System.Boolean");
			propDefinition.DisplayName = "Enable connection pooling";
			propDefinition.Description = "Enable connection pooling";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Every definition in this group repeats this category path exactly.
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propDefinition.DefaultValue = true;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "PoolRWEnabled", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A Boolean defaulting to true, placed right before the integer POOLSIZE_RW. Nothing
			// in this method makes one depend on the other.
			propDefinition = new PropDefinition("UnlimitedRWPool", "System.Boolean");
			propDefinition.DisplayName = "Unlimited size";
			propDefinition.Description = "Unlimited size";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propDefinition.DefaultValue = true;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "UnlimitedRWPool", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The Int32 properties in this file are HelpKeyword, REORG_GEN, POOLSIZE_RW and
			// RecycleRWMin; each uses Int32Converter.
			propDefinition = new PropDefinition("POOLSIZE_RW", "System.Int32");
			propDefinition.DisplayName = "Size";
			propDefinition.Description = "Size";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			// Boxes the int 10 to match the "System.Int32" declaration.
			propDefinition.DefaultValue = 10;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "POOLSIZE_RW", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A StandardValuesConverter string whose default is the text "No", not a bool, even
			// though the display text reads like a yes/no question.
			propDefinition = new PropDefinition("POOL_STARTUP", "System.String");
			propDefinition.DisplayName = "Create all pool connections at startup";
			propDefinition.Description = "Create all pool connections at startup";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propDefinition.DefaultValue = "No";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "POOL_STARTUP", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("RecycleRW", "System.Boolean");
			propDefinition.DisplayName = "Recycle pool connections";
			propDefinition.Description = "Recycle pool connections";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			propDefinition.DefaultValue = true;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "RecycleRW", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Declared as a string with StandardValuesConverter even though its default looks
			// numeric.
			propDefinition = new PropDefinition("RecycleRWType", "System.String");
			propDefinition.DisplayName = "Recycle type";
			propDefinition.Description = "Recycle type";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			// The default is the one-character string "1", not the integer 1. Code reading it gets
			// a string.
			propDefinition.DefaultValue = "1";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "RecycleRWType", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// An Int32 property whose display text gives the unit as minutes.
			propDefinition = new PropDefinition("RecycleRWMin", "System.Int32");
			propDefinition.DisplayName = "Recycle time (minutes)";
			propDefinition.Description = "Recycle time (minutes)";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			// Boxes the int 30 as an Int32, consistent with the declared type.
			propDefinition.DefaultValue = 30;
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "RecycleRWMin", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Opens \Datastores\Access technology settings\Compile time connection information, a
			// group of four definitions, CC_DBNAME through CC_USER_PASS, that parallel CS_DBNAME,
			// CS_SERVER, USER_ID and USER_PASSWORD but carry none of their flags.
			propDefinition = new PropDefinition("CC_DBNAME", "System.String");
			propDefinition.DisplayName = "Database name (Compile time)";
			propDefinition.Description = "Database name (Compile time)";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Compile time connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CC_DBNAME", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("CC_SERVER", "System.String");
			propDefinition.DisplayName = "Server name (Compile time)";
			propDefinition.Description = "Server name (Compile time)";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Compile time connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CC_SERVER", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("CC_USER_ID", "System.String");
			propDefinition.DisplayName = "User id (Compile time)";
			propDefinition.Description = "User id (Compile time)";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Compile time connection information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CC_USER_ID", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Marked with IsPasswordAttribute like USER_PASSWORD, but without the
			// ShowInRequiredWizard or Export flags.
			propDefinition = new PropDefinition("CC_USER_PASS", "System.String");
			propDefinition.DisplayName = "User password (Compile time)";
			propDefinition.Description = "User password (Compile time)";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Access technology settings\\Compile time connection information";
			attributes = new List<Attribute>();
			// The list was recreated just above, so this definition ends up with exactly one
			// attribute and CS_SCHEMA after it gets none.
			attributes.Add(new IsPasswordAttribute());
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CC_USER_PASS", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// Opens \Datastores\Creation/Reorganization information. The forward slash is ordinary
			// text within one level; only backslashes separate levels. The group holds seven
			// definitions.
			propDefinition = new PropDefinition("CS_SCHEMA", "System.String");
			propDefinition.DisplayName = "Database schema";
			propDefinition.Description = "Database schema";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "CS_SCHEMA", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// A StandardValuesConverter string with the default "PK".
			propDefinition = new PropDefinition("PRIMARY_KEY_TYPE", "System.String");
			propDefinition.DisplayName = "Primary key definition";
			propDefinition.Description = "Primary key definition";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			propDefinition.DefaultValue = "PK";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "PRIMARY_KEY_TYPE", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DCL_REF_INT_DB", "System.String");
			propDefinition.DisplayName = "Declare referential integrity";
			propDefinition.Description = "Declare referential integrity";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			propDefinition.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DCL_REF_INT_DB", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// DFT_TBL_TBLSPACE, DFT_IDX_TBLSPACE and DFT_TMP_TBLSPACE are identical in shape:
			// plain strings, no default, no flags.
			propDefinition = new PropDefinition("DFT_TBL_TBLSPACE", "System.String");
			propDefinition.DisplayName = "Default tables storage area";
			propDefinition.Description = "Default tables storage area";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DFT_TBL_TBLSPACE", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DFT_IDX_TBLSPACE", "System.String");
			propDefinition.DisplayName = "Default indices storage area";
			propDefinition.Description = "Default indices storage area";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DFT_IDX_TBLSPACE", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DFT_TMP_TBLSPACE", "System.String");
			propDefinition.DisplayName = "Default temporary storage area";
			propDefinition.Description = "Default temporary storage area";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DFT_TMP_TBLSPACE", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The last definition in the Creation/Reorganization group, a StandardValuesConverter
			// string defaulting to "No".
			propDefinition = new PropDefinition("COMMENT_ON", "System.String");
			propDefinition.DisplayName = "Generate COMMENT ON statements";
			propDefinition.Description = "Generate COMMENT ON statements";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Creation/Reorganization information";
			propDefinition.DefaultValue = "No";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "COMMENT_ON", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
			// The only definition in \Datastores\Database information, and the last one added, so
			// it ends up after all others in insertion order.
			propDefinition = new PropDefinition("DB2UDB_VERSION", "System.String");
			propDefinition.DisplayName = "DB2UDB version";
			propDefinition.Description = "DB2UDB version";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Datastores\\Database information";
			// Stored as the string "8", unlike REORG_GEN's boxed integer 8, because this property
			// is declared as "System.String".
			propDefinition.DefaultValue = "8";
			attributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DS_DB2COMMONSERVERS", "DB2UDB_VERSION", m_parentResolver, m_factory, false);
			propDefinition.Attributes = attributes.ToArray();
			properties.Add(propDefinition);
		}
	}
}
