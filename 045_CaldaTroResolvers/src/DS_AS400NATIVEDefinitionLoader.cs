/*
 * Registers the editable property definitions of the DS_AS400NATIVE datastore into the
 * PropDefinitionCollection passed to Accept. Accept first installs the context resolver from the
 * shared static factory. It then builds one PropDefinition after another with the same steps: name
 * and declared type, display text, a converter named by assembly-qualified type name, a
 * backslash-separated category path, an optional default, optional flags, resolvers bound by
 * datastore and property name, and an attribute array, before adding it to the collection. The
 * factory and the null parent resolver are static fields shared by every instance and every call.
 * Definitions are added in source order, and each category's entries sit together.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state, only the two static fields at the bottom. Each Accept call builds
	/// new PropDefinition objects, so what happens when the same names are added twice to one
	/// collection is up to PropDefinitionCollection.Add.
	/// </summary>
	public sealed class DS_AS400NATIVEDefinitionLoader : IDefinitionLoader
	{
		#region Implementation of IDefinitionLoader
		/// <summary>
		/// Expects a non-null collection: the first statement dereferences properties, so a null
		/// argument fails before any definition is built.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is set before any definition is added. It comes from the same
			// factory instance that is later passed to every SetResolvers call, so the collection
			// and all its definitions resolve through one factory.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One variable is reused by every block. Each block starts by assigning a new
			// PropDefinition, so the settings of one property never carry over into the next.
			PropDefinition propDef ;
			// The second argument is the value type as a type-name string. It has to agree with
			// the converter (Int32 with Int32Converter here) and with any DefaultValue the block
			// sets, such as the int 10 given to POOLSIZE_RW.
			propDef = new PropDefinition("HelpKeyword","System.Int32");
			propDef.DisplayName = "HelpKeyword";
			propDef.Description = "HelpKeyword";
			// The converter is named by its assembly-qualified type name, so the string must stay
			// loadable as written. The StandardValuesConverter blocks below name the Jalnora
			// properties assembly the same way.
			propDef.ConverterTypeName ="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Categories are verbatim strings, so the backslashes stay literal. Each backslash
			// starts a deeper level, so \Datastores\Access technology settings nests under
			// \Datastores.
			propDef.Category = @"\Datastores";
			// A fresh list is made for each block. Nothing is added to it here, so the array
			// assigned two lines down is empty.
			List<Attribute> lstAttributes = new List<Attribute>();
			// Binds resolvers by the datastore key DS_AS400NATIVE and a property key that matches
			// the PropDefinition name in every block. Renaming a property means changing both
			// strings together.
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","HelpKeyword", m_parentResolver, m_factory, false);
			// ToArray copies the list, so the definition keeps its own array and later changes to
			// lstAttributes never reach it.
			propDef.Attributes = lstAttributes.ToArray();
			// Add is the last step in every block, after the resolvers and attributes are in
			// place.
			properties.Add(propDef);

			// Stays in the top-level \Datastores category together with HelpKeyword. The next
			// definition opens the Access technology settings level.
			propDef = new PropDefinition("DS_LAST_CHANGE","System.String");
			propDef.DisplayName = "Timestamp last change";
			propDef.Description = "Timestamp last change";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","DS_LAST_CHANGE", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// Opens the Access technology settings level, which holds the entries from here
			// through SORT_ATTRIBUTES.
			propDef = new PropDefinition("ACCESS_TECHNO","System.String");
			propDef.DisplayName = "Access technology to set";
			propDef.Description = "Access technology to set";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings";
			// The default is a string, matching the declared System.String type. In every block
			// that has a default, it is set before the flags and the resolver binding.
			propDef.DefaultValue = "ADONET";
			lstAttributes = new List<Attribute>();
			// Flags are name/value string pairs. OnlyDefault with IfReadonly is set on this
			// definition alone.
			propDef.AddFlag("OnlyDefault", "IfReadonly");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","ACCESS_TECHNO", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// A plain string with no default and no flags, so it takes only the steps common to
			// every block.
			propDef = new PropDefinition("CS_RPCPGML","System.String");
			propDef.DisplayName = "List of external stored procedures";
			propDef.Description = "List of external stored procedures";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_RPCPGML", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("DTALIB","System.String");
			propDef.DisplayName = "Data library name";
			propDef.Description = "Data library name";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings";
			lstAttributes = new List<Attribute>();
			// DTALIB and PGMLIB carry the same two flags: Export with false, and
			// ExcludeInRequiredWizardIfInvisible with an empty value, which is passed as is.
			propDef.AddFlag("Export", "false");
			propDef.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","DTALIB", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("PGMLIB","System.String");
			propDef.DisplayName = "Programs library name";
			propDef.Description = "Programs library name";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings";
			lstAttributes = new List<Attribute>();
			propDef.AddFlag("Export", "false");
			propDef.AddFlag("ExcludeInRequiredWizardIfInvisible", "");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","PGMLIB", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// CREATE_SAVF, SORT_ATTRIBUTES and POOL_STARTUP keep Yes/No style answers as
			// System.String through StandardValuesConverter rather than as System.Boolean. Their
			// defaults are therefore the strings Yes or No, not true or false.
			propDef = new PropDefinition("CREATE_SAVF","System.String");
			propDef.DisplayName = "Create save file";
			propDef.Description = "Create save file";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings";
			propDef.DefaultValue = "Yes";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CREATE_SAVF", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("JRN400","System.String");
			propDef.DisplayName = "Name of journal";
			propDef.Description = "Name of journal";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings";
			// JRN400 uses the plain StringConverter and still has a default, so setting a default
			// does not depend on which converter is used.
			propDef.DefaultValue = "QSQJRN";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","JRN400", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("SORT_ATTRIBUTES","System.String");
			propDef.DisplayName = "Order attributes in file";
			propDef.Description = "Order attributes in file";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings";
			propDef.DefaultValue = "Yes";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","SORT_ATTRIBUTES", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// Opens the Connection information level, which holds the definitions from here
			// through JDBC_DATASOURCE.
			propDef = new PropDefinition("CONNECT_METHOD","System.String");
			propDef.DisplayName = "Connection method";
			propDef.Description = "Connection method";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			propDef.DefaultValue = "OPSYS";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CONNECT_METHOD", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// Uses StandardValuesConverter but sets no default. JDBC_CUSTOM_DRIVER, the next
			// definition, is free text through StringConverter.
			propDef = new PropDefinition("JDBC_DRIVER","System.String");
			propDef.DisplayName = "JDBC driver";
			propDef.Description = "JDBC driver";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","JDBC_DRIVER", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("JDBC_CUSTOM_DRIVER","System.String");
			propDef.DisplayName = "Custom JDBC driver";
			propDef.Description = "Custom JDBC driver";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","JDBC_CUSTOM_DRIVER", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// A System.Boolean with BooleanConverter but no default. DB_URL, which follows, holds
			// the URL text itself as a string.
			propDef = new PropDefinition("JDBC_CUSTOM_URL","System.Boolean");
			propDef.DisplayName = "Use custom JDBC URL";
			propDef.Description = "Use custom JDBC URL";
			propDef.ConverterTypeName ="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","JDBC_CUSTOM_URL", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("DB_URL","System.String");
			propDef.DisplayName = "Custom JDBC URL";
			propDef.Description = "Custom JDBC URL";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			// Export is set to false on DTALIB, PGMLIB, DB_URL, CS_DBNAME, CS_SERVER, USER_ID and
			// USER_PASSWORD, and on no other definition.
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","DB_URL", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("CS_USETOCONNECT","System.String");
			propDef.DisplayName = "Connect using";
			propDef.Description = "Connect using";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			// The default is the string Driver. CS_DSNAME, CS_DRVNAME and CS_FLEDSNAME follow as
			// plain strings with no default.
			propDef.DefaultValue = "Driver";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_USETOCONNECT", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("CS_DSNAME","System.String");
			propDef.DisplayName = "Data source name";
			propDef.Description = "Data source name";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_DSNAME", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("CS_DRVNAME","System.String");
			propDef.DisplayName = "Driver name";
			propDef.Description = "Driver name";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_DRVNAME", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("CS_FLEDSNAME","System.String");
			propDef.DisplayName = "File data source name";
			propDef.Description = "File data source name";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_FLEDSNAME", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("CS_DBNAME","System.String");
			propDef.DisplayName = "Database name";
			propDef.Description = "Database name";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_DBNAME", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("CS_SERVER","System.String");
			propDef.DisplayName = "Server name";
			propDef.Description = "Server name";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_SERVER", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("CS_CONNECT","System.String");
			propDef.DisplayName = "Connect to server";
			propDef.Description = "Connect to server";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			// First is a string default for a property that goes through StandardValuesConverter,
			// just as OPSYS is for CONNECT_METHOD above.
			propDef.DefaultValue = "First";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_CONNECT", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("CS_CNTDLG","System.String");
			propDef.DisplayName = "Show connection dialog in WinForms";
			propDef.Description = "Show connection dialog in WinForms";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			// This DisplayName flag repeats the DisplayName text set above. OS400_VERSION is the
			// only other definition that does the same.
			propDef.AddFlag("DisplayName", "Show connection dialog in WinForms");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_CNTDLG", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("USER_ID","System.String");
			propDef.DisplayName = "User id";
			propDef.Description = "User id";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			// USER_ID and USER_PASSWORD are the only definitions flagged ShowInRequiredWizard,
			// each with an empty value, and both also get Export false.
			propDef.AddFlag("ShowInRequiredWizard", "");
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","USER_ID", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("USER_PASSWORD","System.String");
			propDef.DisplayName = "User password";
			propDef.Description = "User password";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			// The only attribute added anywhere in Accept. The list is rebuilt in the next block,
			// so IsPasswordAttribute ends up on USER_PASSWORD alone.
			lstAttributes.Add(new IsPasswordAttribute());
			propDef.AddFlag("ShowInRequiredWizard", "");
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","USER_PASSWORD", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// Gets an empty attribute array because its list is new, even though it comes straight
			// after the one block that added an attribute.
			propDef = new PropDefinition("DS_DBMS_ADDINFO","System.String");
			propDef.DisplayName = "Additional connection string attributes";
			propDef.Description = "Additional connection string attributes";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","DS_DBMS_ADDINFO", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("USE_JDBC_DATASOURCE","System.Boolean");
			propDef.DisplayName = "Use datasource for web based applications";
			propDef.Description = "Use datasource for web based applications";
			propDef.ConverterTypeName ="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			// Boolean defaults are real bool values: false here, and true for PoolRWEnabled,
			// UnlimitedRWPool and RecycleRW.
			propDef.DefaultValue = false;
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","USE_JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// A string with no default of its own, following the USE_JDBC_DATASOURCE boolean.
			propDef = new PropDefinition("JDBC_DATASOURCE","System.String");
			propDef.DisplayName = "JDBC datasource";
			propDef.Description = "JDBC datasource";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Connection information";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","JDBC_DATASOURCE", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// Opens the Server connection pooling level, which covers the definitions through
			// RecycleRWMin.
			propDef = new PropDefinition("PoolRWEnabled","System.Boolean");
			propDef.DisplayName = "Enable connection pooling";
			propDef.Description = "Enable connection pooling";
			propDef.ConverterTypeName ="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Server connection pooling";
			propDef.DefaultValue = true;
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","PoolRWEnabled", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("UnlimitedRWPool","System.Boolean");
			propDef.DisplayName = "Unlimited size";
			propDef.Description = "Unlimited size";
			propDef.ConverterTypeName ="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Server connection pooling";
			propDef.DefaultValue = true;
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","UnlimitedRWPool", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("POOLSIZE_RW","System.Int32");
			propDef.DisplayName = "Size";
			propDef.Description = "Size";
			propDef.ConverterTypeName ="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Server connection pooling";
			// The int 10 is boxed into DefaultValue. A string such as "10" would not match the
			// declared System.Int32.
			propDef.DefaultValue = 10;
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","POOLSIZE_RW", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("POOL_STARTUP","System.String");
			propDef.DisplayName = "Create all pool connections at startup";
			propDef.Description = "Create all pool connections at startup";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings\Server connection pooling";
			propDef.DefaultValue = "No";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","POOL_STARTUP", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// RecycleRW, RecycleRWType and RecycleRWMin come one after another with three declared
			// types: Boolean, String and Int32. Each has a default of its own type.
			propDef = new PropDefinition("RecycleRW","System.Boolean");
			propDef.DisplayName = "Recycle pool connections";
			propDef.Description = "Recycle pool connections";
			propDef.ConverterTypeName ="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Server connection pooling";
			propDef.DefaultValue = true;
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","RecycleRW", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("RecycleRWType","System.String");
			propDef.DisplayName = "Recycle type";
			propDef.Description = "Recycle type";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Access technology settings\Server connection pooling";
			// RecycleRWType is declared System.String, so its default is the string 1, not the
			// integer 1. Changing the literal to an int would break that match.
			propDef.DefaultValue = "1";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","RecycleRWType", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("RecycleRWMin","System.Int32");
			propDef.DisplayName = "Recycle time (minutes)";
			propDef.Description = "Recycle time (minutes)";
			propDef.ConverterTypeName ="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Access technology settings\Server connection pooling";
			// The int 30 matches the Int32 declaration, as with POOLSIZE_RW.
			propDef.DefaultValue = 30;
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","RecycleRWMin", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// Opens the Database information level, which holds the remaining definitions up to
			// the end of Accept.
			propDef = new PropDefinition("CS_LIBL400","System.String");
			propDef.DisplayName = "Library list";
			propDef.Description = "Library list";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Database information";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_LIBL400", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("OS400_VERSION","System.String");
			propDef.DisplayName = "OS for iSeries version";
			propDef.Description = "OS for iSeries version";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Database information";
			propDef.DefaultValue = "V5R4";
			lstAttributes = new List<Attribute>();
			// The flag again repeats the DisplayName text, as for CS_CNTDLG. The default V5R4 set
			// above is a string for a StandardValuesConverter property.
			propDef.AddFlag("DisplayName", "OS for iSeries version");
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","OS400_VERSION", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			// CS_PACKAGE400 and CS_PACKGLIB400 both default to fixed strings through the plain
			// StringConverter.
			propDef = new PropDefinition("CS_PACKAGE400","System.String");
			propDef.DisplayName = "SQL package name";
			propDef.Description = "SQL package name";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Database information";
			propDef.DefaultValue = "gxjava";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_PACKAGE400", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("CS_PACKGLIB400","System.String");
			propDef.DisplayName = "SQL package library";
			propDef.Description = "SQL package library";
			propDef.ConverterTypeName ="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Database information";
			propDef.DefaultValue = "QGPL";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","CS_PACKGLIB400", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("WAIT_RECORD","System.Int32");
			propDef.DisplayName = "Lock time-out (seconds)";
			propDef.Description = "Lock time-out (seconds)";
			propDef.ConverterTypeName ="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Database information";
			// WAIT_RECORD defaults to the int 0 and LOCK_RETRY to the int 10. Both are Int32 with
			// Int32Converter.
			propDef.DefaultValue = 0;
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","WAIT_RECORD", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("LOCK_RETRY","System.Int32");
			propDef.DisplayName = "Lock retry count";
			propDef.Description = "Lock retry count";
			propDef.ConverterTypeName ="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Datastores\Database information";
			propDef.DefaultValue = 10;
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","LOCK_RETRY", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("DB2400_DATE_DATATYPE","System.String");
			propDef.DisplayName = "Date data type definition";
			// The only definition whose Description differs from its DisplayName; every other
			// block passes the same text to both.
			propDef.Description = "Sets the DBMS data type to use for EldeRen' Date data type";
			propDef.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = @"\Datastores\Database information";
			propDef.DefaultValue = "Character";
			lstAttributes = new List<Attribute>();
			propDef.Resolvers.SetResolvers("DS_AS400NATIVE","DB2400_DATE_DATATYPE", m_parentResolver, m_factory, false);
			propDef.Attributes = lstAttributes.ToArray();
			// The last Add in Accept. Nothing is returned: the collection passed in is the only
			// output.
			properties.Add(propDef);
		}
		#endregion

		#region Private fields

		/// <summary>
		/// Static, so one factory is created at type initialization and shared by every instance
		/// and every call. It supplies the context resolver and is also the factory passed to each
		/// SetResolvers call.
		/// </summary>
		private static IResolverFactory m_factory = (IResolverFactory) new DS_AS400NATIVEPropertyResolverFactory();
		/// <summary>
		/// Stays null and is passed unchanged to every SetResolvers call, so no definition receives
		/// a parent resolver from this class.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
		#endregion
	}
}
