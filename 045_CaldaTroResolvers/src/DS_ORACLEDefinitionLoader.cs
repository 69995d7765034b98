/*
 * Builds the property definitions for the DS_ORACLE datastore and hands them to a
 * PropDefinitionCollection through the IDefinitionLoader Accept method. Accept first gives the
 * collection its ContextResolver from a statically held factory. It then builds each
 * PropDefinition the same way: name and CLR type name, display text, an assembly-qualified
 * converter, a backslash-separated category, an optional default, optional name/value flags, a
 * resolver binding and an attribute array. Every SetResolvers call receives the same static
 * factory and the same static parent resolver, which is null here, so all definitions share them.
 * Each finished definition is appended to the collection in the order the blocks are written.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.ComponentModel;
using Jalnora.Common.Properties.PropertiesResolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Instances hold no fields of their own, only the two static ones, so every instance fills a
	/// collection with the same definitions in the same order.
	/// </summary>
	public sealed class DS_ORACLEDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is initialized, and shared by every instance and every
		/// Accept call. It supplies both the collection's context resolver and, through
		/// SetResolvers, the resolvers of each definition.
		/// </summary>
		private static IResolverFactory m_factory = new DS_ORACLEPropertyResolverFactory();
		/// <summary>
		/// Nothing in this class assigns this field, so it stays null and every SetResolvers call
		/// below passes a null parent resolver. Giving it a value would change the parent for all
		/// definitions at once.
		/// </summary>
		private static IParentResolver  m_parentResolver = null;

		/// <summary>
		/// The properties argument must not be null: the first statement dereferences it and would
		/// throw NullReferenceException. Nothing here checks whether a definition with the same
		/// name is already present, so a second call on the same collection leaves the outcome to
		/// PropDefinitionCollection.Add.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added, so the collection already has its context
			// resolver when the first Add happens.
			properties.ContextResolver = m_factory.GetContextResolver();
			// Both locals are reused for every definition. Each block assigns a new PropDefinition
			// and a new list before touching them, so no setting carries over from the previous
			// property.
			PropDefinition prop;
			List<Attribute> attributes;
			// The second argument is the CLR type name as text. Every System.Int32 definition in
			// this method is paired with Int32Converter, and every System.Boolean definition with
			// BooleanConverter.
			prop = new PropDefinition("HelpKeyword", "System.Int32");
			// DisplayName and Description carry the same text for every property except the three
			// DS_ODBCDRV_ blocks further down, where the Description is longer.
			prop.DisplayName = "HelpKeyword";
			prop.Description = "HelpKeyword";
			// The converter is named by a string holding an assembly-qualified type name, not by a
			// Type reference, so a misspelled name is not caught when this file compiles.
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The doubled backslash is a C# escape, so the stored category is \Datastores. Deeper
			// categories add levels the same way: "\\Datastores\\Access technology settings"
			// becomes \Datastores\Access technology settings.
			prop.Category = "\\Datastores";
			// A fresh empty list for this definition. Nothing is added to it, so the Attributes
			// array set below has length 0.
			attributes = new List<Attribute>();
			// Binds the resolvers to "DS_ORACLE" and to a name spelled exactly like the
			// PropDefinition name, case included (PoolRWEnabled further down is an example). Every
			// call in this method keeps that pairing, so renaming a property means changing both
			// strings. The last argument is false in every call.
			prop.Resolvers.SetResolvers("DS_ORACLE", "HelpKeyword", m_parentResolver, m_factory, false);
			// List.ToArray copies the list, so the definition's attributes are fixed here. An
			// attribute added to the list after this line would not reach the definition, which is
			// why USER_PASSWORD adds its attribute before this step.
			prop.Attributes = attributes.ToArray();
			// Appends the finished definition. Each block ends with this call, so the collection
			// receives definitions in the order they appear in this method.
			properties.Add(prop);
			// Built with the same steps as HelpKeyword, but it also receives a default value.
			prop = new PropDefinition("REORG_GEN", "System.Int32");
			prop.DisplayName = "Reorganization generator";
			prop.Description = "Reorganization generator";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores";
			// 8 is boxed as an int, which matches the System.Int32 type name. A default such as 8L
			// or "8" would box a long or a string and no longer match the declared type.
			prop.DefaultValue = 8;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "REORG_GEN", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Pairs System.Boolean with BooleanConverter and sets a default of true below.
			prop = new PropDefinition("MAIN_DS", "System.Boolean");
			prop.DisplayName = "Main datastore";
			prop.Description = "Main datastore";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores";
			// true is boxed as a bool, which matches the System.Boolean type name given above.
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "MAIN_DS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// No DefaultValue is assigned to this string property, so it keeps whatever
			// PropDefinition holds after construction.
			prop = new PropDefinition("DS_LAST_CHANGE", "System.String");
			prop.DisplayName = "Timestamp last change";
			prop.Description = "Timestamp last change";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DS_LAST_CHANGE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Opens the \Datastores\Access technology settings category. Every block from here
			// through SORT_ATTRIBUTES uses it.
			prop = new PropDefinition("ACCESS_TECHNO", "System.String");
			prop.DisplayName = "Access technology to set";
			prop.Description = "Access technology to set";
			// StandardValuesConverter comes from Jalnora.Common.Properties, not System. The
			// allowed values it offers are not listed here, so the defaults given for these
			// properties, such as "ADONET", must be among the values it supplies.
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings";
			// The default is a string because the declared type is System.String.
			prop.DefaultValue = "ADONET";
			attributes = new List<Attribute>();
			// AddFlag takes a flag name and a value, here OnlyDefault with IfReadonly. The flag is
			// added before the definition reaches the collection, so it is already present once
			// the definition is added. DBMS_PORT is the only other definition given this pair.
			prop.AddFlag("OnlyDefault", "IfReadonly");
			prop.Resolvers.SetResolvers("DS_ORACLE", "ACCESS_TECHNO", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// A plain text property with no default and no flags. Like most string properties
			// here, it uses StringConverter rather than StandardValuesConverter.
			prop = new PropDefinition("CS_RPCPGML", "System.String");
			prop.DisplayName = "List of external stored procedures";
			prop.Description = "List of external stored procedures";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_RPCPGML", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("DTALIB", "System.String");
			prop.DisplayName = "Data library name";
			prop.Description = "Data library name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings";
			attributes = new List<Attribute>();
			// Export is set to false here and on PGMLIB, DB_URL, CS_DBNAME, CS_SERVER,
			// TRUSTED_CONNECTION, USER_ID, USER_PASSWORD and CS_SCHEMA. The value is the text
			// "false", not a bool.
			prop.AddFlag("Export", "false");
			// A second flag on the same definition. A definition can carry several flags, each
			// added by its own AddFlag call.
			prop.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			prop.Resolvers.SetResolvers("DS_ORACLE", "DTALIB", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Receives the same two flags as DTALIB, in the same order.
			prop = new PropDefinition("PGMLIB", "System.String");
			prop.DisplayName = "Programs library name";
			prop.Description = "Programs library name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings";
			attributes = new List<Attribute>();
			prop.AddFlag("Export", "false");
			prop.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			prop.Resolvers.SetResolvers("DS_ORACLE", "PGMLIB", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Typed as System.String even though its default reads "Yes", so the value stays text.
			// Boolean definitions such as MAIN_DS use true and false instead, and assigning true
			// here would not match the declared type.
			prop = new PropDefinition("CREATE_SAVF", "System.String");
			prop.DisplayName = "Create save file";
			prop.Description = "Create save file";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "CREATE_SAVF", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Uses the plain StringConverter with a text default. StringConverter offers no list
			// of standard values, unlike the StandardValuesConverter properties.
			prop = new PropDefinition("JRN400", "System.String");
			prop.DisplayName = "Name of journal";
			prop.Description = "Name of journal";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings";
			prop.DefaultValue = "QSQJRN";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "JRN400", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The last definition in \Datastores\Access technology settings itself. The next block
			// opens the Connection information subcategory.
			prop = new PropDefinition("SORT_ATTRIBUTES", "System.String");
			prop.DisplayName = "Order attributes in file";
			prop.Description = "Order attributes in file";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "SORT_ATTRIBUTES", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Opens \Datastores\Access technology settings\Connection information. Every block
			// from here through JDBC_DATASOURCE uses that category.
			prop = new PropDefinition("CONNECT_METHOD", "System.String");
			prop.DisplayName = "Connection method";
			prop.Description = "Connection method";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			prop.DefaultValue = "OPSYS";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "CONNECT_METHOD", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Gets no DefaultValue, unlike CONNECT_METHOD just above, although both use
			// StandardValuesConverter.
			prop = new PropDefinition("JDBC_DRIVER", "System.String");
			prop.DisplayName = "JDBC driver";
			prop.Description = "JDBC driver";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "JDBC_DRIVER", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ADONET_DRIVER", "System.String");
			prop.DisplayName = "ADO.NET provider";
			prop.Description = "ADO.NET provider";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			// The DisplayName flag repeats the text of the DisplayName property set above, so
			// changing the label means editing both strings. CS_CNTDLG and DBMS_PORT follow the
			// same pattern.
			prop.AddFlag("DisplayName", "ADO.NET provider");
			prop.Resolvers.SetResolvers("DS_ORACLE", "ADONET_DRIVER", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// JDBC_CUSTOM_DRIVER, JDBC_CUSTOM_URL and DB_URL are three separate definitions. This
			// loader sets no link between the Boolean switch and the URL text.
			prop = new PropDefinition("JDBC_CUSTOM_DRIVER", "System.String");
			prop.DisplayName = "Custom JDBC driver";
			prop.Description = "Custom JDBC driver";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "JDBC_CUSTOM_DRIVER", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The only Boolean definition here without a DefaultValue. MAIN_DS,
			// USE_JDBC_DATASOURCE, PoolRWEnabled, UnlimitedRWPool and RecycleRW all assign true or
			// false.
			prop = new PropDefinition("JDBC_CUSTOM_URL", "System.Boolean");
			prop.DisplayName = "Use custom JDBC URL";
			prop.Description = "Use custom JDBC URL";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "JDBC_CUSTOM_URL", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("DB_URL", "System.String");
			prop.DisplayName = "Custom JDBC URL";
			prop.Description = "Custom JDBC URL";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			// DB_URL is one of the definitions with Export set to false.
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("DS_ORACLE", "DB_URL", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The default "Driver" is text. The blocks that follow for the data source name and
			// the driver name are declared independently of this choice.
			prop = new PropDefinition("CS_USETOCONNECT", "System.String");
			prop.DisplayName = "Connect using";
			prop.Description = "Connect using";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			prop.DefaultValue = "Driver";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_USETOCONNECT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("CS_DSNAME", "System.String");
			prop.DisplayName = "Data source name";
			prop.Description = "Data source name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_DSNAME", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("CS_DRVNAME", "System.String");
			prop.DisplayName = "Driver name";
			prop.Description = "Driver name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_DRVNAME", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// "ORACLI" is stored as an unparsed string, matching the System.String type.
			prop = new PropDefinition("DS_CS_ORADRVTYPE", "System.String");
			prop.DisplayName = "Driver communication method";
			prop.Description = "Driver communication method";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			prop.DefaultValue = "ORACLI";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DS_CS_ORADRVTYPE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("CS_FLEDSNAME", "System.String");
			prop.DisplayName = "File data source name";
			prop.Description = "File data source name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_FLEDSNAME", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// CS_DBNAME and CS_SERVER both carry Export set to false and have no default.
			prop = new PropDefinition("CS_DBNAME", "System.String");
			prop.DisplayName = "Database name";
			prop.Description = "Database name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_DBNAME", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("CS_SERVER", "System.String");
			prop.DisplayName = "Server name";
			prop.Description = "Server name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_SERVER", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Held as System.String with StringConverter, so the port stays text. The
			// Int32Converter used by numeric definitions such as POOLSIZE_RW does not apply to it.
			prop = new PropDefinition("DBMS_PORT", "System.String");
			prop.DisplayName = "Server TCP/IP port";
			prop.Description = "Server TCP/IP port";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			// OnlyDefault=IfReadonly is added before the DisplayName flag. The same pair appears
			// on ACCESS_TECHNO.
			prop.AddFlag("OnlyDefault", "IfReadonly");
			prop.AddFlag("DisplayName", "Server TCP/IP port");
			prop.Resolvers.SetResolvers("DS_ORACLE", "DBMS_PORT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The default "First" is plain text, matching System.String.
			prop = new PropDefinition("CS_CONNECT", "System.String");
			prop.DisplayName = "Connect to server";
			prop.Description = "Connect to server";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			prop.DefaultValue = "First";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_CONNECT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// No DefaultValue is set; the only flag is DisplayName, which repeats the label.
			prop = new PropDefinition("CS_CNTDLG", "System.String");
			prop.DisplayName = "Show connection dialog in WinForms";
			prop.Description = "Show connection dialog in WinForms";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.AddFlag("DisplayName", "Show connection dialog in WinForms");
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_CNTDLG", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Typed as System.String with the text default "Yes", not as System.Boolean, so a bool
			// default would not match the declared type.
			prop = new PropDefinition("TRUSTED_CONNECTION", "System.String");
			prop.DisplayName = "Use trusted connection";
			prop.Description = "Use trusted connection";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			// ShowInRequiredWizard appears on exactly three definitions: this one, USER_ID and
			// USER_PASSWORD. In each, it comes before Export=false.
			prop.AddFlag("ShowInRequiredWizard", "");
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("DS_ORACLE", "TRUSTED_CONNECTION", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("USER_ID", "System.String");
			prop.DisplayName = "User id";
			prop.Description = "User id";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.AddFlag("ShowInRequiredWizard", "");
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("DS_ORACLE", "USER_ID", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Built like USER_ID, except for one attribute. This is the only definition in the
			// method whose attribute list is not empty.
			prop = new PropDefinition("USER_PASSWORD", "System.String");
			prop.DisplayName = "User password";
			prop.Description = "User password";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			// The attribute must be added before the ToArray call below, which puts
			// IsPasswordAttribute into prop.Attributes. Added after that line, it would be lost,
			// because the array is a copy.
			attributes.Add(new IsPasswordAttribute());
			prop.AddFlag("ShowInRequiredWizard", "");
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("DS_ORACLE", "USER_PASSWORD", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("DS_DBMS_ADDINFO", "System.String");
			prop.DisplayName = "Additional connection string attributes";
			prop.Description = "Additional connection string attributes";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DS_DBMS_ADDINFO", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The three DS_ODBCDRV_ blocks each give a text default for a connection string
			// attribute name, and they are the only definitions whose Description differs from the
			// DisplayName.
			prop = new PropDefinition("DS_ODBCDRV_CNTSTR_DBATT", "System.String");
			prop.DisplayName = "Database name attribute";
			prop.Description = "Connection string attribute for Database Name (odbc driver dependant)";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			// The default is a plain string, as the type is System.String. Nothing in this method
			// checks it against other values.
			prop.DefaultValue = "SID";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DS_ODBCDRV_CNTSTR_DBATT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("DS_ODBCDRV_CNTSTR_ORASVC", "System.String");
			prop.DisplayName = "Service name attribute";
			prop.Description = "Connection string attribute for Oracle Service Name (odbc driver dependant)";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			prop.DefaultValue = "DBQ";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DS_ODBCDRV_CNTSTR_ORASVC", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("DS_ODBCDRV_CNT_SRV_SRVATT", "System.String");
			prop.DisplayName = "Server name attribute";
			prop.Description = "Connection string attribute for Server Name (odbc driver dependant)";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			prop.DefaultValue = "HOST";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DS_ODBCDRV_CNT_SRV_SRVATT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// USE_JDBC_DATASOURCE defaults to false, and JDBC_DATASOURCE below has no default.
			// They are declared separately, and this method does not tie one to the other.
			prop = new PropDefinition("USE_JDBC_DATASOURCE", "System.Boolean");
			prop.DisplayName = "Use datasource for web based applications";
			prop.Description = "Use datasource for web based applications";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			prop.DefaultValue = false;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "USE_JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("JDBC_DATASOURCE", "System.String");
			prop.DisplayName = "JDBC datasource";
			prop.Description = "JDBC datasource";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Connection information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Opens \Datastores\Access technology settings\Server connection pooling, which runs
			// through RecycleRWMin.
			prop = new PropDefinition("PoolRWEnabled", "System.Boolean");
			prop.DisplayName = "Enable connection pooling";
			prop.Description = "Enable connection pooling";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "PoolRWEnabled", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("UnlimitedRWPool", "System.Boolean");
			prop.DisplayName = "Unlimited size";
			prop.Description = "Unlimited size";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "UnlimitedRWPool", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// 10 is boxed as an int, matching System.Int32. This loader sets no relation between
			// the size and the UnlimitedRWPool switch above.
			prop = new PropDefinition("POOLSIZE_RW", "System.Int32");
			prop.DisplayName = "Size";
			prop.Description = "Size";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			prop.DefaultValue = 10;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "POOLSIZE_RW", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Unlike the Boolean pool switches around it, POOL_STARTUP is a System.String with the
			// text default "No".
			prop = new PropDefinition("POOL_STARTUP", "System.String");
			prop.DisplayName = "Create all pool connections at startup";
			prop.Description = "Create all pool connections at startup";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "POOL_STARTUP", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("RecycleRW", "System.Boolean");
			prop.DisplayName = "Recycle pool connections";
			prop.Description = "Recycle pool connections";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "RecycleRW", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The default "1" is the string "1", not the integer 1, because the declared type is
			// System.String. Writing DefaultValue = 1 would box an int that does not match.
			prop = new PropDefinition("RecycleRWType", "System.String");
			prop.DisplayName = "Recycle type";
			prop.Description = "Recycle type";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			prop.DefaultValue = "1";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "RecycleRWType", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// 30 is boxed as an int and paired with Int32Converter, like the other Int32
			// definitions.
			prop = new PropDefinition("RecycleRWMin", "System.Int32");
			prop.DisplayName = "Recycle time (minutes)";
			prop.Description = "Recycle time (minutes)";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			prop.DefaultValue = 30;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "RecycleRWMin", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Opens \Datastores\Creation/Reorganization information. The slash belongs to the
			// category text; the levels in this method are separated only by backslashes.
			// CS_SCHEMA through COMMENT_ON use this category.
			prop = new PropDefinition("CS_SCHEMA", "System.String");
			prop.DisplayName = "Database schema";
			prop.Description = "Database schema";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Creation/Reorganization information";
			attributes = new List<Attribute>();
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_SCHEMA", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The text default "PK" matches the System.String type and goes with
			// StandardValuesConverter.
			prop = new PropDefinition("PRIMARY_KEY_TYPE", "System.String");
			prop.DisplayName = "Primary key definition";
			prop.Description = "Primary key definition";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Creation/Reorganization information";
			prop.DefaultValue = "PK";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "PRIMARY_KEY_TYPE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("DCL_REF_INT_DB", "System.String");
			prop.DisplayName = "Declare referential integrity";
			prop.Description = "Declare referential integrity";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Creation/Reorganization information";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DCL_REF_INT_DB", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The three DFT_*_TBLSPACE definitions have no default and no flags. Each is free text
			// through StringConverter.
			prop = new PropDefinition("DFT_TBL_TBLSPACE", "System.String");
			prop.DisplayName = "Default tables storage area";
			prop.Description = "Default tables storage area";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Creation/Reorganization information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DFT_TBL_TBLSPACE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("DFT_IDX_TBLSPACE", "System.String");
			prop.DisplayName = "Default indices storage area";
			prop.Description = "Default indices storage area";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Creation/Reorganization information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DFT_IDX_TBLSPACE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("DFT_TMP_TBLSPACE", "System.String");
			prop.DisplayName = "Default temporary storage area";
			prop.Description = "Default temporary storage area";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Creation/Reorganization information";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "DFT_TMP_TBLSPACE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The last definition in the Creation/Reorganization category; its default "No" is
			// text.
			prop = new PropDefinition("COMMENT_ON", "System.String");
			prop.DisplayName = "Generate COMMENT ON statements";
			prop.Description = "Generate COMMENT ON statements";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Creation/Reorganization information";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "COMMENT_ON", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Opens \Datastores\Database information, which holds the remaining definitions down
			// to LOCK_RETRY.
			prop = new PropDefinition("CS_ORA_FORUPD", "System.String");
			prop.DisplayName = "Generate FOR UPDATE clause";
			prop.Description = "Generate FOR UPDATE clause";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Database information";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "CS_ORA_FORUPD", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("SVCHAR_AS_VARCHAR2", "System.String");
			prop.DisplayName = "Declare Varchar as Varchar2";
			prop.Description = "Declare Varchar as Varchar2";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Database information";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "SVCHAR_AS_VARCHAR2", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The default "9" is a string, as for every System.String definition here.
			prop = new PropDefinition("ORACLE_VERSION", "System.String");
			prop.DisplayName = "Oracle version";
			prop.Description = "Oracle version";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Datastores\\Database information";
			prop.DefaultValue = "9";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "ORACLE_VERSION", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// WAIT_RECORD defaults to 0 and LOCK_RETRY to 10. Both are boxed ints matching
			// System.Int32.
			prop = new PropDefinition("WAIT_RECORD", "System.Int32");
			prop.DisplayName = "Lock time-out (seconds)";
			prop.Description = "Lock time-out (seconds)";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Database information";
			prop.DefaultValue = 0;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "WAIT_RECORD", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The final definition. After its Add, Accept returns, leaving the collection with
			// every block above in the order written.
			prop = new PropDefinition("LOCK_RETRY", "System.Int32");
			prop.DisplayName = "Lock retry count";
			prop.Description = "Lock retry count";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Datastores\\Database information";
			prop.DefaultValue = 10;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("DS_ORACLE", "LOCK_RETRY", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
		}
	}
}
